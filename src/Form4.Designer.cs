namespace NodeWatch
{
    public partial class Form4
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbl_NodesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsNodeWatch = new NodeWatch.NodeWatchDataSet();
            this.tbl_NodesDataGridView = new System.Windows.Forms.DataGridView();
            this.nodesNodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Edit = new System.Windows.Forms.DataGridViewImageColumn();
            this.nodeInfo = new System.Windows.Forms.DataGridViewImageColumn();
            this.nodesActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nodesNodename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // scComboBoxColumn: Mono's combo cells show the stored id, not the name (scComboBoxColumn.cs).
            this.nodesLocationFK = new NodeWatch.scComboBoxColumn();
            this.dIM_LocationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nodesGroupFK = new NodeWatch.scComboBoxColumn();
            this.dIM_GroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nodesPageFK = new NodeWatch.scComboBoxColumn();
            this.dIM_PageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.NetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkImportant = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chkWMI = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nodesAuthFK = new NodeWatch.scComboBoxColumn();
            this.tbl_AuthBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ServiceTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notification = new NodeWatch.scComboBoxColumn();
            this.tbl_NotificationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodesEmergency = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Nodetype = new NodeWatch.scComboBoxColumn();
            this.bsNodeType = new System.Windows.Forms.BindingSource(this.components);
            this.CheckICMP = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CheckPort = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CheckDisk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CheckService = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CheckEventLog = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CheckSQLTasks = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nodesNSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTTIDFK = new NodeWatch.scComboBoxColumn();
            this.tbl_TimeTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.locationÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.containerÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.authenticationÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeNodestoolStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NodetypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offlineZeitplanÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.herstellerÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerätetypÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sNMPEinstellungenÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChangeSize = new System.Windows.Forms.Button();
            this.tbl_DisksDataGridView = new System.Windows.Forms.DataGridView();
            this.diskDiskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diskNodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diskIPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diskActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.diskDriveLetter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diskExclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dskValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dskentity1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dskValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dskentity2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbl_DisksBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_ServicesDataGridView = new System.Windows.Forms.DataGridView();
            this.svcServiceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.svcNodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.svcIPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.svcActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.svcServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.svcDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.svcStart = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tbl_ServicesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_EventLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_EventLogProtocolBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_PortsDataGridView = new System.Windows.Forms.DataGridView();
            this.portsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portsNodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portsIPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portsActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.portsGroup = new NodeWatch.scComboBoxColumn();
            this.dIMPortgroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.portsProtocol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.portsExclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.portsStartPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portsEndPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbl_PortsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_IPAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_IPAddressDataGridView = new System.Windows.Forms.DataGridView();
            this.ipaddressIPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipaddressNodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipaddressActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ipaddressIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipaddressICMP = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnServiceChoose = new System.Windows.Forms.Button();
            this.btnStartCheck = new System.Windows.Forms.Button();
            this.btnDiskChoose = new System.Windows.Forms.Button();
            this.btnAutoConfig = new System.Windows.Forms.Button();
            this.lblNode = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblPorts = new System.Windows.Forms.Label();
            this.lblDisks = new System.Windows.Forms.Label();
            this.lblServices = new System.Windows.Forms.Label();
            this.lblEventLog = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tbl_ProcessesDataGridView = new System.Windows.Forms.DataGridView();
            this.prcPRId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prcNodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prcIPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prcActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prcProcessName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prcProcCActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prcKillPRC = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prcProcessDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbl_ProcessesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnProcessChoose = new System.Windows.Forms.Button();
            this.lblProcesses = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.btnBeenden = new System.Windows.Forms.Button();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbl_EventLogProtocolDataGridView = new System.Windows.Forms.DataGridView();
            this.evtELPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evtNodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evtIPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evtActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.evtProtocolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evtWAId = new NodeWatch.scComboBoxColumn(); // Mono: shows the name, not the id, as the columns above
            this.dIMEventLogWatchBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.evtRecLastRead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evtEvents = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnEventProtChoose = new System.Windows.Forms.Button();
            this.tbl_NodesTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
            this.tableAdapterManager = new NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager();
            this.tbl_DisksTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter();
            this.tbl_EventLogProtocolTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter();
            this.tbl_EventLogTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter();
            this.tbl_IPAddressTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter();
            this.tbl_PortsTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter();
            this.tbl_ProcessesTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter();
            this.tbl_ServicesTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter();
            this.dIM_GroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
            this.dIM_LocationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
            this.dIM_PortgroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter();
            this.dIM_EventLogWatchTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_EventLogWatchTableAdapter();
            this.tbl_AuthTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
            this.btnNodeData = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.nodeWatchDataSet = new NodeWatch.NodeWatchDataSet();
            this.fKtblNodestblIPAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fKtblNodestblIPAddressBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.fKtblEventLogProtocoltblEventLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iPIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ExcludeEventID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EcxludeEventGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodeIDDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodenameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locationFKDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupFKDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pageFKDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkICMPDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkPortDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkDiskDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkServiceDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkEventLogDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checkSQLTasksDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.notificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceTagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emergencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nSortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.authFKDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkWMIDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chkImportantDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.errorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodetypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMACImport = new System.Windows.Forms.Button();
            this.btnAddNode = new System.Windows.Forms.Button();
            this.btnDeleteNode = new System.Windows.Forms.Button();
            this.btnDeleteIPAddress = new System.Windows.Forms.Button();
            this.btnAddIPAddress = new System.Windows.Forms.Button();
            this.btnDeletePort = new System.Windows.Forms.Button();
            this.btnAddPort = new System.Windows.Forms.Button();
            this.chkWMICheckBox = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWMI = new System.Windows.Forms.Label();
            this.wmiSwitch = new System.Windows.Forms.Panel();
            this.tbl_NotificationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter();
            this.lblIPCount = new System.Windows.Forms.Label();
            this.tbl_TimeTableTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter();
            this.dIM_PageTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PageTableAdapter();
            this.panelBody = new System.Windows.Forms.Panel();
            this.btnProtocol = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            // tbl_NodesBindingSource, tbl_IPAddressBindingSource and tbl_EventLogProtocolBindingSource
            // are the sources of relation-bound BindingSources and get no BeginInit: Mono's BindingSource
            // binds to its parent source itself, not the relation, when that parent is still initializing.
            ((System.ComponentModel.ISupportInitialize)(this.dsNodeWatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NodesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_PageBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_AuthBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NotificationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNodeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_TimeTableBindingSource)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_DisksDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_DisksBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ServicesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ServicesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_EventLogBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_PortsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIMPortgroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_PortsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_IPAddressDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ProcessesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ProcessesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_EventLogProtocolDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIMEventLogWatchBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKtblNodestblIPAddressBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKtblNodestblIPAddressBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKtblEventLogProtocoltblEventLogBindingSource)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(972, 347);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(39, 17);
            label1.TabIndex = 88;
            label1.Text = "Filter";
            // 
            // tbl_NodesBindingSource
            // 
            this.tbl_NodesBindingSource.DataMember = "tbl_Nodes";
            this.tbl_NodesBindingSource.DataSource = this.dsNodeWatch;
            // Mono: the sources chained to the nodes report the next node's list's columns as changed before its reset, and their grids rebuild
            // their rows at the position in the last node's list (out of range where the next node has fewer: the node change threw and the save
            // failed); so, as the current node changes and before they follow it, they start at the first row.
            this.tbl_NodesBindingSource.CurrentChanged += (s, e) => { foreach (System.Windows.Forms.BindingSource child in new[] { this.tbl_IPAddressBindingSource, this.tbl_DisksBindingSource, this.tbl_ServicesBindingSource, this.tbl_EventLogProtocolBindingSource, this.tbl_ProcessesBindingSource }) child.Position = 0; };
            // 
            // dsNodeWatch
            // 
            this.dsNodeWatch.DataSetName = "NodeWatchDataSet";
            this.dsNodeWatch.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbl_NodesDataGridView
            // 
            this.tbl_NodesDataGridView.AllowDrop = true;
            this.tbl_NodesDataGridView.AllowUserToAddRows = false;
            this.tbl_NodesDataGridView.AllowUserToOrderColumns = true;
            this.tbl_NodesDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbl_NodesDataGridView.AutoGenerateColumns = false;
            this.tbl_NodesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbl_NodesDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tbl_NodesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_NodesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nodesNodeID,
            this.Edit,
            this.nodeInfo,
            this.nodesActive,
            this.nodesNodename,
            this.nodesLocationFK,
            this.nodesGroupFK,
            this.nodesPageFK,
            this.NetName,
            this.chkImportant,
            this.chkWMI,
            this.nodesAuthFK,
            this.ServiceTag,
            this.Notification,
            this.Description,
            this.nodesEmergency,
            this.Nodetype,
            this.CheckICMP,
            this.CheckPort,
            this.CheckDisk,
            this.CheckService,
            this.CheckEventLog,
            this.CheckSQLTasks,
            this.nodesNSort,
            this.Error,
            this.dgvTTIDFK});
            this.tbl_NodesDataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.tbl_NodesDataGridView.DataSource = this.tbl_NodesBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tbl_NodesDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.tbl_NodesDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.tbl_NodesDataGridView.Location = new System.Drawing.Point(22, 22);
            this.tbl_NodesDataGridView.Name = "tbl_NodesDataGridView";
            this.tbl_NodesDataGridView.RowHeadersWidth = 20;
            this.tbl_NodesDataGridView.RowTemplate.Height = 25;
            this.tbl_NodesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tbl_NodesDataGridView.Size = new System.Drawing.Size(1335, 318);
            this.tbl_NodesDataGridView.TabIndex = 1;
            this.tbl_NodesDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtNodesCellClick);
            this.tbl_NodesDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tbl_NodesDataGridView_CellMouseDown);
            this.tbl_NodesDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtNodesCellValueChanged);
            this.tbl_NodesDataGridView.CurrentCellChanged += new System.EventHandler(this.evtNodeCurrentCellChanged);
            this.tbl_NodesDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.evtNodeCurrentCellDirtyStateChanged);
            this.tbl_NodesDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.evtNodesDataError);
            this.tbl_NodesDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtNodesDefaultValuesNeeded);
            this.tbl_NodesDataGridView.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtNodesRowLeave);
            this.tbl_NodesDataGridView.SelectionChanged += new System.EventHandler(this.evtNodeSelectionChange);
            this.tbl_NodesDataGridView.DoubleClick += new System.EventHandler(this.btnNodeData_Click);
            // 
            // nodesNodeID
            // 
            this.nodesNodeID.DataPropertyName = "NodeID";
            this.nodesNodeID.FillWeight = 20F;
            this.nodesNodeID.Frozen = true;
            this.nodesNodeID.HeaderText = "NodeID";
            this.nodesNodeID.Name = "nodesNodeID";
            this.nodesNodeID.ReadOnly = true;
            this.nodesNodeID.Visible = false;
            this.nodesNodeID.Width = 20;
            // 
            // Edit
            // 
            this.Edit.Frozen = true;
            this.Edit.HeaderText = "Edit";
            this.Edit.Image = global::NodeWatch.Properties.Resources.btnRoundEdit;
            this.Edit.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Edit.MinimumWidth = 30;
            this.Edit.Name = "Edit";
            this.Edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Edit.ToolTipText = "Node editieren";
            this.Edit.Width = 30;
            // 
            // nodeInfo
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle23.NullValue")));
            this.nodeInfo.DefaultCellStyle = dataGridViewCellStyle4;
            this.nodeInfo.Description = "Informationen zur Node";
            this.nodeInfo.HeaderText = "i";
            this.nodeInfo.Image = global::NodeWatch.Properties.Resources.btnRoundInfo;
            this.nodeInfo.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.nodeInfo.MinimumWidth = 30;
            this.nodeInfo.Name = "nodeInfo";
            this.nodeInfo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nodeInfo.ToolTipText = "Informationen zur Node";
            this.nodeInfo.Width = 30;
            // 
            // nodesActive
            // 
            this.nodesActive.DataPropertyName = "Active";
            this.nodesActive.HeaderText = "Aktiv";
            this.nodesActive.MinimumWidth = 40;
            this.nodesActive.Name = "nodesActive";
            this.nodesActive.Width = 40;
            // 
            // nodesNodename
            // 
            this.nodesNodename.DataPropertyName = "Nodename";
            this.nodesNodename.HeaderText = "Nodename";
            this.nodesNodename.MaxInputLength = 16;
            this.nodesNodename.Name = "nodesNodename";
            // 
            // nodesLocationFK
            // 
            this.nodesLocationFK.DataPropertyName = "LocationFK";
            this.nodesLocationFK.DataSource = this.dIM_LocationBindingSource;
            this.nodesLocationFK.DisplayMember = "LocationName";
            this.nodesLocationFK.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.nodesLocationFK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nodesLocationFK.HeaderText = "Standort";
            this.nodesLocationFK.Name = "nodesLocationFK";
            this.nodesLocationFK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nodesLocationFK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.nodesLocationFK.ValueMember = "LCId";
            // 
            // dIM_LocationBindingSource
            // 
            this.dIM_LocationBindingSource.DataMember = "DIM_Location";
            this.dIM_LocationBindingSource.DataSource = this.dsNodeWatch;
            // 
            // nodesGroupFK
            // 
            this.nodesGroupFK.DataPropertyName = "GroupFK";
            this.nodesGroupFK.DataSource = this.dIM_GroupBindingSource;
            this.nodesGroupFK.DisplayMember = "GroupName";
            this.nodesGroupFK.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.nodesGroupFK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nodesGroupFK.HeaderText = "Gruppe";
            this.nodesGroupFK.Name = "nodesGroupFK";
            this.nodesGroupFK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nodesGroupFK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.nodesGroupFK.ValueMember = "GPId";
            // 
            // dIM_GroupBindingSource
            // 
            this.dIM_GroupBindingSource.DataMember = "DIM_Group";
            this.dIM_GroupBindingSource.DataSource = this.dsNodeWatch;
            // 
            // nodesPageFK
            // 
            this.nodesPageFK.DataPropertyName = "PageFK";
            this.nodesPageFK.DataSource = this.dIM_PageBindingSource;
            this.nodesPageFK.DisplayMember = "Page";
            this.nodesPageFK.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.nodesPageFK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nodesPageFK.HeaderText = "Container";
            this.nodesPageFK.Name = "nodesPageFK";
            this.nodesPageFK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nodesPageFK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.nodesPageFK.ValueMember = "PGId";
            // 
            // dIM_PageBindingSource
            // 
            this.dIM_PageBindingSource.DataMember = "DIM_Page";
            this.dIM_PageBindingSource.DataSource = this.dsNodeWatch;
            // 
            // NetName
            // 
            this.NetName.DataPropertyName = "NetName";
            this.NetName.HeaderText = "Computername";
            this.NetName.Name = "NetName";
            // 
            // chkImportant
            // 
            this.chkImportant.DataPropertyName = "chkImportant";
            this.chkImportant.FillWeight = 40F;
            this.chkImportant.HeaderText = "Kritisch";
            this.chkImportant.Name = "chkImportant";
            this.chkImportant.Width = 40;
            // 
            // chkWMI
            // 
            this.chkWMI.DataPropertyName = "chkWMI";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle6.NullValue = false;
            this.chkWMI.DefaultCellStyle = dataGridViewCellStyle6;
            this.chkWMI.FillWeight = 40F;
            this.chkWMI.HeaderText = "WMI";
            this.chkWMI.Name = "chkWMI";
            this.chkWMI.ReadOnly = true;
            this.chkWMI.Width = 40;
            // 
            // nodesAuthFK
            // 
            this.nodesAuthFK.DataPropertyName = "AuthFK";
            this.nodesAuthFK.DataSource = this.tbl_AuthBindingSource;
            this.nodesAuthFK.DisplayMember = "Name";
            this.nodesAuthFK.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.nodesAuthFK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nodesAuthFK.HeaderText = "Auth";
            this.nodesAuthFK.Name = "nodesAuthFK";
            this.nodesAuthFK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nodesAuthFK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.nodesAuthFK.ValueMember = "AuthId";
            // 
            // tbl_AuthBindingSource
            // 
            this.tbl_AuthBindingSource.DataMember = "tbl_Auth";
            this.tbl_AuthBindingSource.DataSource = this.dsNodeWatch;
            // 
            // ServiceTag
            // 
            this.ServiceTag.DataPropertyName = "ServiceTag";
            this.ServiceTag.HeaderText = "ServiceTag";
            this.ServiceTag.Name = "ServiceTag";
            // 
            // Notification
            // 
            this.Notification.DataPropertyName = "Notification";
            this.Notification.DataSource = this.tbl_NotificationBindingSource;
            this.Notification.DisplayMember = "Recipient";
            this.Notification.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Notification.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Notification.HeaderText = "Notification";
            this.Notification.Name = "Notification";
            this.Notification.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Notification.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Notification.ToolTipText = "Send Notification when Error";
            this.Notification.ValueMember = "NoID";
            this.Notification.Width = 60;
            // 
            // tbl_NotificationBindingSource
            // 
            this.tbl_NotificationBindingSource.DataMember = "tbl_Notification";
            this.tbl_NotificationBindingSource.DataSource = this.dsNodeWatch;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Bechreibung";
            this.Description.Name = "Description";
            // 
            // nodesEmergency
            // 
            this.nodesEmergency.DataPropertyName = "Emergency";
            this.nodesEmergency.FillWeight = 50F;
            this.nodesEmergency.HeaderText = "SLA";
            this.nodesEmergency.Name = "nodesEmergency";
            this.nodesEmergency.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.nodesEmergency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.nodesEmergency.Text = "";
            this.nodesEmergency.Width = 50;
            // 
            // Nodetype
            // 
            this.Nodetype.DataPropertyName = "Nodetype";
            this.Nodetype.DataSource = this.bsNodeType;
            this.Nodetype.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Nodetype.HeaderText = "Nodetype";
            this.Nodetype.Name = "Nodetype";
            this.Nodetype.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CheckICMP
            // 
            this.CheckICMP.DataPropertyName = "CheckICMP";
            this.CheckICMP.HeaderText = "ICMP";
            this.CheckICMP.Name = "CheckICMP";
            this.CheckICMP.ToolTipText = "Ping";
            this.CheckICMP.Visible = false;
            this.CheckICMP.Width = 40;
            // 
            // CheckPort
            // 
            this.CheckPort.DataPropertyName = "CheckPort";
            this.CheckPort.HeaderText = "Port";
            this.CheckPort.Name = "CheckPort";
            this.CheckPort.ToolTipText = "Portscan";
            this.CheckPort.Visible = false;
            this.CheckPort.Width = 40;
            // 
            // CheckDisk
            // 
            this.CheckDisk.DataPropertyName = "CheckDisk";
            this.CheckDisk.HeaderText = "Disk";
            this.CheckDisk.Name = "CheckDisk";
            this.CheckDisk.ToolTipText = "Check Disk Drives";
            this.CheckDisk.Visible = false;
            this.CheckDisk.Width = 40;
            // 
            // CheckService
            // 
            this.CheckService.DataPropertyName = "CheckService";
            this.CheckService.HeaderText = "Svc";
            this.CheckService.Name = "CheckService";
            this.CheckService.ToolTipText = "Check Services";
            this.CheckService.Visible = false;
            this.CheckService.Width = 40;
            // 
            // CheckEventLog
            // 
            this.CheckEventLog.DataPropertyName = "CheckEventLog";
            this.CheckEventLog.HeaderText = "Log";
            this.CheckEventLog.Name = "CheckEventLog";
            this.CheckEventLog.ToolTipText = "Check Event Log Entries";
            this.CheckEventLog.Visible = false;
            this.CheckEventLog.Width = 40;
            // 
            // CheckSQLTasks
            // 
            this.CheckSQLTasks.DataPropertyName = "CheckSQLTasks";
            this.CheckSQLTasks.HeaderText = "SQL";
            this.CheckSQLTasks.Name = "CheckSQLTasks";
            this.CheckSQLTasks.ToolTipText = "Check SQL Tasks";
            this.CheckSQLTasks.Visible = false;
            this.CheckSQLTasks.Width = 40;
            // 
            // nodesNSort
            // 
            this.nodesNSort.DataPropertyName = "NSort";
            this.nodesNSort.FillWeight = 35F;
            this.nodesNSort.HeaderText = "Sort";
            this.nodesNSort.MaxInputLength = 4;
            this.nodesNSort.Name = "nodesNSort";
            this.nodesNSort.Width = 35;
            // 
            // Error
            // 
            this.Error.DataPropertyName = "Error";
            this.Error.HeaderText = "Error";
            this.Error.MaxInputLength = 5;
            this.Error.Name = "Error";
            this.Error.Visible = false;
            // 
            // dgvTTIDFK
            // 
            this.dgvTTIDFK.DataPropertyName = "TTIDFK";
            this.dgvTTIDFK.DataSource = this.tbl_TimeTableBindingSource;
            this.dgvTTIDFK.DisplayMember = "Name";
            this.dgvTTIDFK.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvTTIDFK.HeaderText = "Offline";
            this.dgvTTIDFK.Name = "dgvTTIDFK";
            this.dgvTTIDFK.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTTIDFK.ValueMember = "TTID";
            // 
            // tbl_TimeTableBindingSource
            // 
            this.tbl_TimeTableBindingSource.DataMember = "tbl_TimeTable";
            this.tbl_TimeTableBindingSource.DataSource = this.dsNodeWatch;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.locationÄndernToolStripMenuItem,
            this.toolStripMenuItem1,
            this.containerÄndernToolStripMenuItem,
            this.authenticationÄndernToolStripMenuItem,
            this.MergeNodestoolStripItem,
            this.NotificationToolStripMenuItem,
            this.NodetypeToolStripMenuItem,
            this.offlineZeitplanÄndernToolStripMenuItem,
            this.herstellerÄndernToolStripMenuItem,
            this.gerätetypÄndernToolStripMenuItem,
            this.sNMPEinstellungenÄndernToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(224, 246);
            // 
            // locationÄndernToolStripMenuItem
            // 
            this.locationÄndernToolStripMenuItem.Name = "locationÄndernToolStripMenuItem";
            this.locationÄndernToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.locationÄndernToolStripMenuItem.Text = "Location ändern";
            this.locationÄndernToolStripMenuItem.Click += new System.EventHandler(this.evtNodesChangeLocationClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(223, 22);
            this.toolStripMenuItem1.Text = "Gruppe ändern";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.evtNodesChangeGroupClick);
            // 
            // containerÄndernToolStripMenuItem
            // 
            this.containerÄndernToolStripMenuItem.Name = "containerÄndernToolStripMenuItem";
            this.containerÄndernToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.containerÄndernToolStripMenuItem.Text = "Container ändern";
            this.containerÄndernToolStripMenuItem.Click += new System.EventHandler(this.containerÄndernToolStripMenuItem_Click);
            // 
            // authenticationÄndernToolStripMenuItem
            // 
            this.authenticationÄndernToolStripMenuItem.Name = "authenticationÄndernToolStripMenuItem";
            this.authenticationÄndernToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.authenticationÄndernToolStripMenuItem.Text = "Authentication ändern";
            this.authenticationÄndernToolStripMenuItem.Click += new System.EventHandler(this.evtNodesChangeAuthentication);
            // 
            // MergeNodestoolStripItem
            // 
            this.MergeNodestoolStripItem.Name = "MergeNodestoolStripItem";
            this.MergeNodestoolStripItem.Size = new System.Drawing.Size(223, 22);
            this.MergeNodestoolStripItem.Text = "Knoten zusammenführen";
            this.MergeNodestoolStripItem.Click += new System.EventHandler(this.evtMergeNodesClick);
            // 
            // NotificationToolStripMenuItem
            // 
            this.NotificationToolStripMenuItem.Name = "NotificationToolStripMenuItem";
            this.NotificationToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.NotificationToolStripMenuItem.Text = "Benachrichtigung ändern";
            this.NotificationToolStripMenuItem.Click += new System.EventHandler(this.NotificationToolStripMenuItem_Click);
            // 
            // NodetypeToolStripMenuItem
            // 
            this.NodetypeToolStripMenuItem.Name = "NodetypeToolStripMenuItem";
            this.NodetypeToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.NodetypeToolStripMenuItem.Text = "Symbol ändern";
            this.NodetypeToolStripMenuItem.Click += new System.EventHandler(this.NodetypeToolStripMenuItem_Click);
            // 
            // offlineZeitplanÄndernToolStripMenuItem
            // 
            this.offlineZeitplanÄndernToolStripMenuItem.Name = "offlineZeitplanÄndernToolStripMenuItem";
            this.offlineZeitplanÄndernToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.offlineZeitplanÄndernToolStripMenuItem.Text = "Offline-Zeitplan ändern";
            this.offlineZeitplanÄndernToolStripMenuItem.Click += new System.EventHandler(this.OfflineTimeTable_Click);
            // 
            // herstellerÄndernToolStripMenuItem
            // 
            this.herstellerÄndernToolStripMenuItem.Name = "herstellerÄndernToolStripMenuItem";
            this.herstellerÄndernToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.herstellerÄndernToolStripMenuItem.Text = "Hersteller ändern";
            this.herstellerÄndernToolStripMenuItem.Click += new System.EventHandler(this.herstellerÄndernToolStripMenuItem_Click);
            // 
            // gerätetypÄndernToolStripMenuItem
            // 
            this.gerätetypÄndernToolStripMenuItem.Name = "gerätetypÄndernToolStripMenuItem";
            this.gerätetypÄndernToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.gerätetypÄndernToolStripMenuItem.Text = "Gerätetyp ändern";
            this.gerätetypÄndernToolStripMenuItem.Click += new System.EventHandler(this.gerätetypÄndernToolStripMenuItem_Click);
            // 
            // sNMPEinstellungenÄndernToolStripMenuItem
            // 
            this.sNMPEinstellungenÄndernToolStripMenuItem.Name = "sNMPEinstellungenÄndernToolStripMenuItem";
            this.sNMPEinstellungenÄndernToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.sNMPEinstellungenÄndernToolStripMenuItem.Text = "SNMP-Einstellungen ändern";
            this.sNMPEinstellungenÄndernToolStripMenuItem.Click += new System.EventHandler(this.sNMPEinstellungenÄndernToolStripMenuItem_Click);
            // 
            // btnChangeSize
            // 
            this.btnChangeSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeSize.Location = new System.Drawing.Point(1312, -2);
            this.btnChangeSize.Name = "btnChangeSize";
            this.btnChangeSize.Size = new System.Drawing.Size(44, 25);
            this.btnChangeSize.TabIndex = 294;
            this.btnChangeSize.Text = "▼";
            this.btnChangeSize.UseVisualStyleBackColor = true;
            this.btnChangeSize.Click += new System.EventHandler(this.btnChangeSize_Click);
            // 
            // tbl_DisksDataGridView
            // 
            this.tbl_DisksDataGridView.AllowUserToAddRows = false;
            this.tbl_DisksDataGridView.AutoGenerateColumns = false;
            this.tbl_DisksDataGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbl_DisksDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.tbl_DisksDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_DisksDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.diskDiskID,
            this.diskNodeID,
            this.diskIPId,
            this.diskActive,
            this.diskDriveLetter,
            this.diskExclude,
            this.dskValue1,
            this.dskentity1,
            this.dskValue2,
            this.dskentity2});
            this.tbl_DisksDataGridView.DataSource = this.tbl_DisksBindingSource;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tbl_DisksDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.tbl_DisksDataGridView.Location = new System.Drawing.Point(19, 58);
            this.tbl_DisksDataGridView.Name = "tbl_DisksDataGridView";
            this.tbl_DisksDataGridView.RowHeadersWidth = 20;
            this.tbl_DisksDataGridView.Size = new System.Drawing.Size(438, 143);
            this.tbl_DisksDataGridView.TabIndex = 13;
            this.tbl_DisksDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evt_DisksCellCLick);
            this.tbl_DisksDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtDevaultValuesNeededNodeID);
            this.tbl_DisksDataGridView.SelectionChanged += new System.EventHandler(this.evtWMISelectionChanged);
            // 
            // diskDiskID
            // 
            this.diskDiskID.DataPropertyName = "DiskId";
            this.diskDiskID.FillWeight = 10F;
            this.diskDiskID.HeaderText = "DiskId";
            this.diskDiskID.MaxInputLength = 5;
            this.diskDiskID.Name = "diskDiskID";
            this.diskDiskID.Visible = false;
            this.diskDiskID.Width = 10;
            // 
            // diskNodeID
            // 
            this.diskNodeID.DataPropertyName = "NodeID";
            this.diskNodeID.FillWeight = 10F;
            this.diskNodeID.HeaderText = "NodeID";
            this.diskNodeID.MaxInputLength = 5;
            this.diskNodeID.Name = "diskNodeID";
            this.diskNodeID.Visible = false;
            this.diskNodeID.Width = 10;
            // 
            // diskIPId
            // 
            this.diskIPId.DataPropertyName = "IPId";
            this.diskIPId.FillWeight = 10F;
            this.diskIPId.HeaderText = "IPId";
            this.diskIPId.MaxInputLength = 5;
            this.diskIPId.Name = "diskIPId";
            this.diskIPId.Visible = false;
            this.diskIPId.Width = 10;
            // 
            // diskActive
            // 
            this.diskActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.diskActive.DataPropertyName = "Active";
            this.diskActive.FillWeight = 40F;
            this.diskActive.HeaderText = "Aktiv";
            this.diskActive.Name = "diskActive";
            this.diskActive.Width = 44;
            // 
            // diskDriveLetter
            // 
            this.diskDriveLetter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.diskDriveLetter.DataPropertyName = "DriveLetter";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diskDriveLetter.DefaultCellStyle = dataGridViewCellStyle9;
            this.diskDriveLetter.HeaderText = "Disk";
            this.diskDriveLetter.MaxInputLength = 2;
            this.diskDriveLetter.Name = "diskDriveLetter";
            this.diskDriveLetter.ReadOnly = true;
            this.diskDriveLetter.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // diskExclude
            // 
            this.diskExclude.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.diskExclude.DataPropertyName = "Exclude";
            this.diskExclude.FillWeight = 40F;
            this.diskExclude.HeaderText = "Nicht";
            this.diskExclude.Name = "diskExclude";
            this.diskExclude.Width = 46;
            // 
            // dskValue1
            // 
            this.dskValue1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dskValue1.DataPropertyName = "ThresholdPercent1";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LemonChiffon;
            this.dskValue1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dskValue1.HeaderText = "Grenze";
            this.dskValue1.MaxInputLength = 14;
            this.dskValue1.Name = "dskValue1";
            this.dskValue1.ReadOnly = true;
            this.dskValue1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dskValue1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dskValue1.Width = 61;
            // 
            // dskentity1
            // 
            this.dskentity1.DataPropertyName = "Entity1";
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.LemonChiffon;
            this.dskentity1.DefaultCellStyle = dataGridViewCellStyle11;
            this.dskentity1.HeaderText = "GE";
            this.dskentity1.MaxInputLength = 2;
            this.dskentity1.Name = "dskEntity1";
            this.dskentity1.ReadOnly = true;
            this.dskentity1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dskentity1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dskentity1.ToolTipText = "Größeneinheit";
            this.dskentity1.Width = 40;
            // 
            // dskValue2
            // 
            this.dskValue2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dskValue2.DataPropertyName = "ThresholdPercent2";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.LemonChiffon;
            this.dskValue2.DefaultCellStyle = dataGridViewCellStyle13;
            this.dskValue2.FillWeight = 60F;
            this.dskValue2.HeaderText = "Grenze";
            this.dskValue2.MaxInputLength = 14;
            this.dskValue2.Name = "dskValue2";
            this.dskValue2.ReadOnly = true;
            this.dskValue2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dskValue2.Width = 61;
            // 
            // dskentity2
            // 
            this.dskentity2.DataPropertyName = "Entity2";
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.LemonChiffon;
            this.dskentity2.DefaultCellStyle = dataGridViewCellStyle14;
            this.dskentity2.HeaderText = "GE";
            this.dskentity2.MaxInputLength = 2;
            this.dskentity2.Name = "dskEntity2";
            this.dskentity2.ReadOnly = true;
            this.dskentity2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dskentity2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dskentity2.ToolTipText = "Größeneinheit";
            this.dskentity2.Width = 40;
            // 
            // tbl_DisksBindingSource
            // 
            this.tbl_DisksBindingSource.AllowNew = false;
            this.tbl_DisksBindingSource.DataMember = "FK_tbl_IPAddress_tbl_Disks";
            this.tbl_DisksBindingSource.DataSource = this.tbl_NodesBindingSource;
            // 
            // tbl_ServicesDataGridView
            // 
            this.tbl_ServicesDataGridView.AllowUserToAddRows = false;
            this.tbl_ServicesDataGridView.AutoGenerateColumns = false;
            this.tbl_ServicesDataGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbl_ServicesDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.tbl_ServicesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_ServicesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.svcServiceID,
            this.svcNodeID,
            this.svcIPId,
            this.svcActive,
            this.svcServiceName,
            this.svcDescription,
            this.svcStart});
            this.tbl_ServicesDataGridView.DataSource = this.tbl_ServicesBindingSource;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tbl_ServicesDataGridView.DefaultCellStyle = dataGridViewCellStyle16;
            this.tbl_ServicesDataGridView.Location = new System.Drawing.Point(18, 277);
            this.tbl_ServicesDataGridView.Name = "tbl_ServicesDataGridView";
            this.tbl_ServicesDataGridView.RowHeadersWidth = 20;
            this.tbl_ServicesDataGridView.Size = new System.Drawing.Size(439, 143);
            this.tbl_ServicesDataGridView.TabIndex = 17;
            this.tbl_ServicesDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtDevaultValuesNeededNodeID);
            this.tbl_ServicesDataGridView.SelectionChanged += new System.EventHandler(this.evtWMISelectionChanged);
            // 
            // svcServiceID
            // 
            this.svcServiceID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.svcServiceID.DataPropertyName = "ServiceIDId";
            this.svcServiceID.FillWeight = 10F;
            this.svcServiceID.HeaderText = "ServiceIDId";
            this.svcServiceID.MaxInputLength = 5;
            this.svcServiceID.Name = "svcServiceID";
            this.svcServiceID.Visible = false;
            // 
            // svcNodeID
            // 
            this.svcNodeID.DataPropertyName = "NodeID";
            this.svcNodeID.FillWeight = 10F;
            this.svcNodeID.HeaderText = "NodeID";
            this.svcNodeID.MaxInputLength = 5;
            this.svcNodeID.Name = "svcNodeID";
            this.svcNodeID.ReadOnly = true;
            this.svcNodeID.Visible = false;
            this.svcNodeID.Width = 10;
            // 
            // svcIPId
            // 
            this.svcIPId.DataPropertyName = "IPId";
            this.svcIPId.FillWeight = 10F;
            this.svcIPId.HeaderText = "IPId";
            this.svcIPId.MaxInputLength = 5;
            this.svcIPId.Name = "svcIPId";
            this.svcIPId.Visible = false;
            this.svcIPId.Width = 10;
            // 
            // svcActive
            // 
            this.svcActive.DataPropertyName = "Active";
            this.svcActive.FillWeight = 40F;
            this.svcActive.HeaderText = "Aktiv";
            this.svcActive.Name = "svcActive";
            this.svcActive.Width = 40;
            // 
            // svcServiceName
            // 
            this.svcServiceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.svcServiceName.DataPropertyName = "ServiceName";
            this.svcServiceName.HeaderText = "Dienstname";
            this.svcServiceName.Name = "svcServiceName";
            this.svcServiceName.ReadOnly = true;
            // 
            // svcDescription
            // 
            this.svcDescription.DataPropertyName = "SvcDescription";
            this.svcDescription.HeaderText = "Beschreibung";
            this.svcDescription.MaxInputLength = 255;
            this.svcDescription.Name = "svcDescription";
            this.svcDescription.Width = 200;
            // 
            // svcStart
            // 
            this.svcStart.DataPropertyName = "Start";
            this.svcStart.HeaderText = "Start";
            this.svcStart.Name = "svcStart";
            this.svcStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.svcStart.ToolTipText = "Dienst automatisch starten wenn er beendet wird";
            this.svcStart.Width = 45;
            // 
            // tbl_ServicesBindingSource
            // 
            this.tbl_ServicesBindingSource.AllowNew = false;
            this.tbl_ServicesBindingSource.DataMember = "FK_tbl_Nodes_tbl_Services";
            this.tbl_ServicesBindingSource.DataSource = this.tbl_NodesBindingSource;
            // 
            // tbl_EventLogBindingSource
            // 
            // Mono: chained to the relation-bound protocol source, its list was that source itself (DataMember read back ""), so the
            // ELPId filter of evtEventLogSelectionChanged filtered the protocols; bound to the table, that filter picks the protocol's events.
            this.tbl_EventLogBindingSource.DataMember = "tbl_EventLog";
            this.tbl_EventLogBindingSource.DataSource = this.dsNodeWatch;
            // 
            // tbl_EventLogProtocolBindingSource
            // 
            this.tbl_EventLogProtocolBindingSource.AllowNew = false;
            this.tbl_EventLogProtocolBindingSource.DataMember = "FK_tbl_Nodes_tbl_EventLogProtocol";
            this.tbl_EventLogProtocolBindingSource.DataSource = this.tbl_NodesBindingSource;
            // 
            // tbl_PortsDataGridView
            // 
            this.tbl_PortsDataGridView.AllowUserToAddRows = false;
            this.tbl_PortsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbl_PortsDataGridView.AutoGenerateColumns = false;
            this.tbl_PortsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbl_PortsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.tbl_PortsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_PortsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.portsID,
            this.portsNodeID,
            this.portsIPId,
            this.portsActive,
            this.portsGroup,
            this.portsProtocol,
            this.portsExclude,
            this.portsStartPort,
            this.portsEndPort});
            this.tbl_PortsDataGridView.DataSource = this.tbl_PortsBindingSource;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tbl_PortsDataGridView.DefaultCellStyle = dataGridViewCellStyle18;
            this.tbl_PortsDataGridView.Location = new System.Drawing.Point(23, 286);
            this.tbl_PortsDataGridView.Name = "tbl_PortsDataGridView";
            this.tbl_PortsDataGridView.RowHeadersWidth = 20;
            this.tbl_PortsDataGridView.Size = new System.Drawing.Size(433, 154);
            this.tbl_PortsDataGridView.TabIndex = 8;
            this.tbl_PortsDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.evtPortsCellBeginEdit);
            this.tbl_PortsDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtPortsCellEndEdit);
            this.tbl_PortsDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtDevaultValuesNeededNodeID);
            this.tbl_PortsDataGridView.SelectionChanged += new System.EventHandler(this.evtPortsSelectionChanged);
            // 
            // portsID
            // 
            this.portsID.DataPropertyName = "Id";
            this.portsID.FillWeight = 10F;
            this.portsID.HeaderText = "Id";
            this.portsID.MaxInputLength = 5;
            this.portsID.Name = "portsID";
            this.portsID.Visible = false;
            this.portsID.Width = 10;
            // 
            // portsNodeID
            // 
            this.portsNodeID.DataPropertyName = "NodeID";
            this.portsNodeID.FillWeight = 10F;
            this.portsNodeID.HeaderText = "NodeID";
            this.portsNodeID.MaxInputLength = 5;
            this.portsNodeID.Name = "portsNodeID";
            this.portsNodeID.Visible = false;
            this.portsNodeID.Width = 10;
            // 
            // portsIPId
            // 
            this.portsIPId.DataPropertyName = "IPId";
            this.portsIPId.FillWeight = 10F;
            this.portsIPId.HeaderText = "IPId";
            this.portsIPId.MaxInputLength = 5;
            this.portsIPId.Name = "portsIPId";
            this.portsIPId.Visible = false;
            this.portsIPId.Width = 10;
            // 
            // portsActive
            // 
            this.portsActive.DataPropertyName = "Active";
            this.portsActive.FillWeight = 40F;
            this.portsActive.HeaderText = "Aktiv";
            this.portsActive.MinimumWidth = 50;
            this.portsActive.Name = "portsActive";
            this.portsActive.Width = 50;
            // 
            // portsGroup
            // 
            this.portsGroup.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.portsGroup.DataPropertyName = "Group";
            this.portsGroup.DataSource = this.dIMPortgroupBindingSource;
            this.portsGroup.DisplayMember = "Gruppe";
            this.portsGroup.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.portsGroup.HeaderText = "Group";
            this.portsGroup.Name = "portsGroup";
            this.portsGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.portsGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.portsGroup.ValueMember = "PrtGPId";
            // 
            // dIMPortgroupBindingSource
            // 
            this.dIMPortgroupBindingSource.DataMember = "DIM_Portgroup";
            this.dIMPortgroupBindingSource.DataSource = this.dsNodeWatch;
            // 
            // portsProtocol
            // 
            this.portsProtocol.DataPropertyName = "Protocol";
            this.portsProtocol.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.portsProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.portsProtocol.HeaderText = "Protokoll";
            this.portsProtocol.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.portsProtocol.Name = "portsProtocol";
            this.portsProtocol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.portsProtocol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.portsProtocol.Width = 70;
            // 
            // portsExclude
            // 
            this.portsExclude.DataPropertyName = "Exclude";
            this.portsExclude.FillWeight = 45F;
            this.portsExclude.HeaderText = "Nicht";
            this.portsExclude.Name = "portsExclude";
            this.portsExclude.Width = 45;
            // 
            // portsStartPort
            // 
            this.portsStartPort.DataPropertyName = "StartPort";
            this.portsStartPort.FillWeight = 60F;
            this.portsStartPort.HeaderText = "von Port";
            this.portsStartPort.MaxInputLength = 5;
            this.portsStartPort.Name = "portsStartPort";
            this.portsStartPort.Width = 70;
            // 
            // portsEndPort
            // 
            this.portsEndPort.DataPropertyName = "EndPort";
            this.portsEndPort.FillWeight = 60F;
            this.portsEndPort.HeaderText = "bis Port";
            this.portsEndPort.MaxInputLength = 5;
            this.portsEndPort.Name = "portsEndPort";
            this.portsEndPort.Width = 70;
            // 
            // tbl_PortsBindingSource
            // 
            // Mono: a source chained to a chained source drops its relation while the middle list is still empty and
            // throws when that list is reset; so the ports are the current address's child view, made anew as .NET's chain follows it.
            // Mono's source reports the new list's columns as changed before its reset, and the grids rebuild their rows for it at the position
            // in the old list (out of range where the new list is shorter: the node change threw and the save failed); so it starts at the first row.
            this.tbl_IPAddressBindingSource.CurrentChanged += (s, e) => { this.tbl_PortsBindingSource.Position = 0; this.tbl_PortsBindingSource.DataSource = (this.tbl_IPAddressBindingSource.Current as System.Data.DataRowView)?.CreateChildView("FK_tbl_IPAddress_tbl_Ports"); };
            // 
            // tbl_IPAddressBindingSource
            // 
            this.tbl_IPAddressBindingSource.AllowNew = true;
            this.tbl_IPAddressBindingSource.DataMember = "FK_tbl_Nodes_tbl_IPAddress";
            this.tbl_IPAddressBindingSource.DataSource = this.tbl_NodesBindingSource;
            // 
            // tbl_IPAddressDataGridView
            // 
            this.tbl_IPAddressDataGridView.AllowUserToAddRows = false;
            this.tbl_IPAddressDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbl_IPAddressDataGridView.AutoGenerateColumns = false;
            this.tbl_IPAddressDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbl_IPAddressDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.tbl_IPAddressDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_IPAddressDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ipaddressIPId,
            this.ipaddressNodeID,
            this.ipaddressActive,
            this.ipaddressIPAddress,
            this.ipaddressICMP,
            this.MAC});
            this.tbl_IPAddressDataGridView.DataSource = this.tbl_IPAddressBindingSource;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tbl_IPAddressDataGridView.DefaultCellStyle = dataGridViewCellStyle20;
            this.tbl_IPAddressDataGridView.Location = new System.Drawing.Point(22, 67);
            this.tbl_IPAddressDataGridView.Name = "tbl_IPAddressDataGridView";
            this.tbl_IPAddressDataGridView.RowHeadersWidth = 20;
            this.tbl_IPAddressDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tbl_IPAddressDataGridView.Size = new System.Drawing.Size(433, 154);
            this.tbl_IPAddressDataGridView.TabIndex = 4;
            this.tbl_IPAddressDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtIPAddressDefaultValuesNeeded);
            this.tbl_IPAddressDataGridView.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtIPAddressRowLeave);
            this.tbl_IPAddressDataGridView.SelectionChanged += new System.EventHandler(this.evtIPAddressSelectionChange);
            // 
            // ipaddressIPId
            // 
            this.ipaddressIPId.DataPropertyName = "IPId";
            this.ipaddressIPId.FillWeight = 10F;
            this.ipaddressIPId.HeaderText = "IPId";
            this.ipaddressIPId.MaxInputLength = 5;
            this.ipaddressIPId.Name = "ipaddressIPId";
            this.ipaddressIPId.Visible = false;
            this.ipaddressIPId.Width = 10;
            // 
            // ipaddressNodeID
            // 
            this.ipaddressNodeID.DataPropertyName = "NodeID";
            this.ipaddressNodeID.FillWeight = 10F;
            this.ipaddressNodeID.HeaderText = "NodeID";
            this.ipaddressNodeID.MaxInputLength = 5;
            this.ipaddressNodeID.Name = "ipaddressNodeID";
            this.ipaddressNodeID.Visible = false;
            this.ipaddressNodeID.Width = 10;
            // 
            // ipaddressActive
            // 
            this.ipaddressActive.DataPropertyName = "Active";
            this.ipaddressActive.FillWeight = 40F;
            this.ipaddressActive.HeaderText = "Aktiv";
            this.ipaddressActive.Name = "ipaddressActive";
            this.ipaddressActive.Width = 40;
            // 
            // ipaddressIPAddress
            // 
            this.ipaddressIPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ipaddressIPAddress.DataPropertyName = "IPAddress";
            this.ipaddressIPAddress.FillWeight = 300F;
            this.ipaddressIPAddress.HeaderText = "IP-Addresse oder DNS-Name";
            this.ipaddressIPAddress.MaxInputLength = 100;
            this.ipaddressIPAddress.Name = "ipaddressIPAddress";
            // 
            // ipaddressICMP
            // 
            this.ipaddressICMP.DataPropertyName = "CheckICMP";
            this.ipaddressICMP.FillWeight = 40F;
            this.ipaddressICMP.HeaderText = "Ping";
            this.ipaddressICMP.Name = "ipaddressICMP";
            this.ipaddressICMP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ipaddressICMP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ipaddressICMP.Width = 40;
            // 
            // MAC
            // 
            this.MAC.DataPropertyName = "MAC";
            this.MAC.HeaderText = "MAC";
            this.MAC.MaxInputLength = 20;
            this.MAC.Name = "MAC";
            // 
            // btnServiceChoose
            // 
            this.btnServiceChoose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnServiceChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnServiceChoose.Location = new System.Drawing.Point(17, 422);
            this.btnServiceChoose.Name = "btnServiceChoose";
            this.btnServiceChoose.Size = new System.Drawing.Size(75, 30);
            this.btnServiceChoose.TabIndex = 18;
            this.btnServiceChoose.Text = "Select Services";
            this.btnServiceChoose.UseVisualStyleBackColor = false;
            this.btnServiceChoose.Click += new System.EventHandler(this.btnServiceChoose_Click);
            // 
            // btnStartCheck
            // 
            this.btnStartCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartCheck.BackColor = System.Drawing.Color.LightGreen;
            this.btnStartCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartCheck.Location = new System.Drawing.Point(674, 0);
            this.btnStartCheck.Name = "btnStartCheck";
            this.btnStartCheck.Size = new System.Drawing.Size(110, 45);
            this.btnStartCheck.TabIndex = 27;
            this.btnStartCheck.Text = "Test Check";
            this.btnStartCheck.UseVisualStyleBackColor = false;
            this.btnStartCheck.Click += new System.EventHandler(this.btnStartCheck_Click);
            // 
            // btnDiskChoose
            // 
            this.btnDiskChoose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnDiskChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiskChoose.Location = new System.Drawing.Point(18, 203);
            this.btnDiskChoose.Name = "btnDiskChoose";
            this.btnDiskChoose.Size = new System.Drawing.Size(75, 30);
            this.btnDiskChoose.TabIndex = 14;
            this.btnDiskChoose.Text = "Select Disks";
            this.btnDiskChoose.UseVisualStyleBackColor = false;
            this.btnDiskChoose.Click += new System.EventHandler(this.btnDiskChoose_Click);
            // 
            // btnAutoConfig
            // 
            this.btnAutoConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoConfig.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnAutoConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoConfig.Location = new System.Drawing.Point(477, 0);
            this.btnAutoConfig.Name = "btnAutoConfig";
            this.btnAutoConfig.Size = new System.Drawing.Size(190, 64);
            this.btnAutoConfig.TabIndex = 26;
            this.btnAutoConfig.Text = "Automatische &Konfiguration";
            this.btnAutoConfig.UseVisualStyleBackColor = false;
            this.btnAutoConfig.Click += new System.EventHandler(this.btnAutoConfig_Click);
            // 
            // lblNode
            // 
            this.lblNode.AutoSize = true;
            this.lblNode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNode.Location = new System.Drawing.Point(19, 3);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(211, 17);
            this.lblNode.TabIndex = 15;
            this.lblNode.Text = "Überwachte Netzwerkgeräte";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPAddress.Location = new System.Drawing.Point(20, 47);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(275, 17);
            this.lblIPAddress.TabIndex = 15;
            this.lblIPAddress.Text = "Zu überwachende Netzwerkadressen";
            // 
            // lblPorts
            // 
            this.lblPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPorts.AutoSize = true;
            this.lblPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorts.Location = new System.Drawing.Point(20, 266);
            this.lblPorts.Name = "lblPorts";
            this.lblPorts.Size = new System.Drawing.Size(245, 17);
            this.lblPorts.TabIndex = 15;
            this.lblPorts.Text = "Zu überwachende Netzwerkports";
            // 
            // lblDisks
            // 
            this.lblDisks.AutoSize = true;
            this.lblDisks.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisks.Location = new System.Drawing.Point(16, 38);
            this.lblDisks.Name = "lblDisks";
            this.lblDisks.Size = new System.Drawing.Size(177, 17);
            this.lblDisks.TabIndex = 15;
            this.lblDisks.Text = "Laufwerksüberwachung";
            // 
            // lblServices
            // 
            this.lblServices.AutoSize = true;
            this.lblServices.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServices.Location = new System.Drawing.Point(15, 257);
            this.lblServices.Name = "lblServices";
            this.lblServices.Size = new System.Drawing.Size(150, 17);
            this.lblServices.TabIndex = 15;
            this.lblServices.Text = "Dienstüberwachung";
            // 
            // lblEventLog
            // 
            this.lblEventLog.AutoSize = true;
            this.lblEventLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEventLog.Location = new System.Drawing.Point(463, 38);
            this.lblEventLog.Name = "lblEventLog";
            this.lblEventLog.Size = new System.Drawing.Size(168, 17);
            this.lblEventLog.TabIndex = 15;
            this.lblEventLog.Text = "EventLog überwachen";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "Fehler",
            "Warnung"});
            this.comboBox2.Location = new System.Drawing.Point(378, 205);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(79, 21);
            this.comboBox2.TabIndex = 15;
            this.comboBox2.Text = "Fehler";
            this.comboBox2.Visible = false;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "Fehler",
            "Warnung"});
            this.comboBox3.Location = new System.Drawing.Point(378, 228);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(79, 21);
            this.comboBox3.TabIndex = 16;
            this.comboBox3.Text = "Warnung";
            this.comboBox3.Visible = false;
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            "Fehler",
            "Warnung"});
            this.comboBox4.Location = new System.Drawing.Point(373, 425);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(84, 21);
            this.comboBox4.TabIndex = 19;
            this.comboBox4.Text = "Fehler";
            this.comboBox4.Visible = false;
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "Fehler",
            "Warnung"});
            this.comboBox5.Location = new System.Drawing.Point(782, 202);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(84, 21);
            this.comboBox5.TabIndex = 22;
            this.comboBox5.Text = "Warnung";
            this.comboBox5.Visible = false;
            // 
            // comboBox7
            // 
            this.comboBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox7.DisplayMember = "Fehler";
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Items.AddRange(new object[] {
            "Fehler",
            "Warnung"});
            this.comboBox7.Location = new System.Drawing.Point(371, 227);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(84, 21);
            this.comboBox7.TabIndex = 7;
            this.comboBox7.Text = "Fehler";
            this.comboBox7.Visible = false;
            // 
            // comboBox8
            // 
            this.comboBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "Fehler",
            "Warnung"});
            this.comboBox8.Location = new System.Drawing.Point(372, 922);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(84, 21);
            this.comboBox8.TabIndex = 11;
            this.comboBox8.Text = "Fehler";
            this.comboBox8.Visible = false;
            // 
            // tbl_ProcessesDataGridView
            // 
            this.tbl_ProcessesDataGridView.AllowUserToAddRows = false;
            this.tbl_ProcessesDataGridView.AutoGenerateColumns = false;
            this.tbl_ProcessesDataGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbl_ProcessesDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.tbl_ProcessesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_ProcessesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prcPRId,
            this.prcNodeID,
            this.prcIPId,
            this.prcActive,
            this.prcProcessName,
            this.prcProcCActive,
            this.prcKillPRC,
            this.prcProcessDescription});
            this.tbl_ProcessesDataGridView.DataSource = this.tbl_ProcessesBindingSource;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tbl_ProcessesDataGridView.DefaultCellStyle = dataGridViewCellStyle24;
            this.tbl_ProcessesDataGridView.Location = new System.Drawing.Point(466, 280);
            this.tbl_ProcessesDataGridView.Name = "tbl_ProcessesDataGridView";
            this.tbl_ProcessesDataGridView.RowHeadersWidth = 20;
            this.tbl_ProcessesDataGridView.Size = new System.Drawing.Size(400, 143);
            this.tbl_ProcessesDataGridView.TabIndex = 23;
            this.tbl_ProcessesDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtDevaultValuesNeededNodeID);
            this.tbl_ProcessesDataGridView.SelectionChanged += new System.EventHandler(this.evtWMISelectionChanged);
            // 
            // prcPRId
            // 
            this.prcPRId.DataPropertyName = "PRId";
            this.prcPRId.FillWeight = 10F;
            this.prcPRId.HeaderText = "PRId";
            this.prcPRId.MaxInputLength = 5;
            this.prcPRId.Name = "prcPRId";
            this.prcPRId.ReadOnly = true;
            this.prcPRId.Visible = false;
            this.prcPRId.Width = 10;
            // 
            // prcNodeID
            // 
            this.prcNodeID.DataPropertyName = "NodeID";
            this.prcNodeID.FillWeight = 10F;
            this.prcNodeID.HeaderText = "NodeID";
            this.prcNodeID.MaxInputLength = 5;
            this.prcNodeID.Name = "prcNodeID";
            this.prcNodeID.Visible = false;
            this.prcNodeID.Width = 10;
            // 
            // prcIPId
            // 
            this.prcIPId.DataPropertyName = "IPId";
            this.prcIPId.FillWeight = 10F;
            this.prcIPId.HeaderText = "IPId";
            this.prcIPId.MaxInputLength = 5;
            this.prcIPId.Name = "prcIPId";
            this.prcIPId.Visible = false;
            this.prcIPId.Width = 10;
            // 
            // prcActive
            // 
            this.prcActive.DataPropertyName = "Active";
            this.prcActive.FillWeight = 40F;
            this.prcActive.HeaderText = "Aktiv";
            this.prcActive.Name = "prcActive";
            this.prcActive.Width = 40;
            // 
            // prcProcessName
            // 
            this.prcProcessName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prcProcessName.DataPropertyName = "ProcessName";
            this.prcProcessName.HeaderText = "ProcessName";
            this.prcProcessName.Name = "prcProcessName";
            // 
            // prcProcCActive
            // 
            this.prcProcCActive.DataPropertyName = "ProcCActive";
            this.prcProcCActive.FillWeight = 60F;
            this.prcProcCActive.HeaderText = "Proz.Aktiv";
            this.prcProcCActive.Name = "prcProcCActive";
            this.prcProcCActive.ToolTipText = "Aktiv = warnen, wenn Prozess Aktiv ist!";
            this.prcProcCActive.Width = 60;
            // 
            // prcKillPRC
            // 
            this.prcKillPRC.DataPropertyName = "KillPRC";
            this.prcKillPRC.HeaderText = "Kill";
            this.prcKillPRC.MinimumWidth = 40;
            this.prcKillPRC.Name = "prcKillPRC";
            this.prcKillPRC.ReadOnly = true;
            this.prcKillPRC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.prcKillPRC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.prcKillPRC.ToolTipText = "Aktiv = Beendet einen Prozess, wenn er aktiv wird!";
            this.prcKillPRC.Width = 40;
            // 
            // prcProcessDescription
            // 
            this.prcProcessDescription.DataPropertyName = "ProcessDescription";
            this.prcProcessDescription.FillWeight = 150F;
            this.prcProcessDescription.HeaderText = "Beschreibung";
            this.prcProcessDescription.MaxInputLength = 255;
            this.prcProcessDescription.Name = "prcProcessDescription";
            this.prcProcessDescription.Width = 150;
            // 
            // tbl_ProcessesBindingSource
            // 
            this.tbl_ProcessesBindingSource.AllowNew = true;
            this.tbl_ProcessesBindingSource.DataMember = "FK_tbl_Nodes_tbl_Processes";
            this.tbl_ProcessesBindingSource.DataSource = this.tbl_NodesBindingSource;
            // 
            // btnProcessChoose
            // 
            this.btnProcessChoose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnProcessChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcessChoose.Location = new System.Drawing.Point(465, 425);
            this.btnProcessChoose.Name = "btnProcessChoose";
            this.btnProcessChoose.Size = new System.Drawing.Size(75, 30);
            this.btnProcessChoose.TabIndex = 24;
            this.btnProcessChoose.Text = "Select Process";
            this.btnProcessChoose.UseVisualStyleBackColor = false;
            this.btnProcessChoose.Click += new System.EventHandler(this.btnProcessChoose_Click);
            // 
            // lblProcesses
            // 
            this.lblProcesses.AutoSize = true;
            this.lblProcesses.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcesses.Location = new System.Drawing.Point(463, 260);
            this.lblProcesses.Name = "lblProcesses";
            this.lblProcesses.Size = new System.Drawing.Size(216, 17);
            this.lblProcesses.TabIndex = 15;
            this.lblProcesses.Text = "Aktive Prozesse überwachen";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 230);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Keine Antwort auf Ping anzeigen als:";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(204, 925);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Port nicht erreichbar anzeigen als:";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(153, 208);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(219, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Speichergrnze 1 unterschritten, anzeigen als:";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(153, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(219, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Speichergrnze 2 unterschritten, anzeigen als:";
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(210, 428);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Dienst nicht aktiv, anzeigen als:";
            this.label7.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(571, 205);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(205, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "EventLog Eintrag gefunden, anzeigen als:";
            this.label8.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(621, 428);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(164, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Prozess nicht aktiv, anzeigen als:";
            this.label9.Visible = false;
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            "Fehler",
            "Warnung"});
            this.comboBox6.Location = new System.Drawing.Point(782, 425);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(84, 21);
            this.comboBox6.TabIndex = 25;
            this.comboBox6.Text = "Fehler";
            this.comboBox6.Visible = false;
            // 
            // btnBeenden
            // 
            this.btnBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBeenden.BackColor = System.Drawing.Color.LightGreen;
            this.btnBeenden.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBeenden.Location = new System.Drawing.Point(1237, 21);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new System.Drawing.Size(110, 45);
            this.btnBeenden.TabIndex = 28;
            this.btnBeenden.Text = "&Schließen";
            this.btnBeenden.UseVisualStyleBackColor = false;
            this.btnBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
            // 
            // txtDomain
            // 
            this.txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDomain.BackColor = System.Drawing.SystemColors.Control;
            this.txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDomain.Location = new System.Drawing.Point(895, 4);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.ReadOnly = true;
            this.txtDomain.Size = new System.Drawing.Size(451, 19);
            this.txtDomain.TabIndex = 47;
            this.txtDomain.Text = "Domain.de";
            this.txtDomain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDomain.TextChanged += new System.EventHandler(this.txtDomain_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(392, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // tbl_EventLogProtocolDataGridView
            // 
            this.tbl_EventLogProtocolDataGridView.AllowUserToAddRows = false;
            this.tbl_EventLogProtocolDataGridView.AutoGenerateColumns = false;
            this.tbl_EventLogProtocolDataGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tbl_EventLogProtocolDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.tbl_EventLogProtocolDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_EventLogProtocolDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.evtELPId,
            this.evtNodeID,
            this.evtIPId,
            this.evtActive,
            this.evtProtocolName,
            this.evtWAId,
            this.evtRecLastRead,
            this.evtEvents});
            this.tbl_EventLogProtocolDataGridView.DataSource = this.tbl_EventLogProtocolBindingSource;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tbl_EventLogProtocolDataGridView.DefaultCellStyle = dataGridViewCellStyle26;
            this.tbl_EventLogProtocolDataGridView.Location = new System.Drawing.Point(466, 58);
            this.tbl_EventLogProtocolDataGridView.Name = "tbl_EventLogProtocolDataGridView";
            this.tbl_EventLogProtocolDataGridView.RowHeadersWidth = 20;
            this.tbl_EventLogProtocolDataGridView.Size = new System.Drawing.Size(400, 143);
            this.tbl_EventLogProtocolDataGridView.TabIndex = 20;
            this.tbl_EventLogProtocolDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtEventLogCellClick);
            this.tbl_EventLogProtocolDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtDevaultValuesNeededNodeID);
            this.tbl_EventLogProtocolDataGridView.SelectionChanged += new System.EventHandler(this.evtEventLogSelectionChanged);
            // 
            // evtELPId
            // 
            this.evtELPId.DataPropertyName = "ELPId";
            this.evtELPId.FillWeight = 10F;
            this.evtELPId.HeaderText = "ELPId";
            this.evtELPId.MaxInputLength = 5;
            this.evtELPId.Name = "evtELPId";
            this.evtELPId.ReadOnly = true;
            this.evtELPId.Visible = false;
            this.evtELPId.Width = 10;
            // 
            // evtNodeID
            // 
            this.evtNodeID.DataPropertyName = "NodeID";
            this.evtNodeID.FillWeight = 10F;
            this.evtNodeID.HeaderText = "NodeID";
            this.evtNodeID.MaxInputLength = 5;
            this.evtNodeID.Name = "evtNodeID";
            this.evtNodeID.Visible = false;
            this.evtNodeID.Width = 10;
            // 
            // evtIPId
            // 
            this.evtIPId.DataPropertyName = "IPId";
            this.evtIPId.FillWeight = 10F;
            this.evtIPId.HeaderText = "IPId";
            this.evtIPId.MaxInputLength = 5;
            this.evtIPId.Name = "evtIPId";
            this.evtIPId.Visible = false;
            this.evtIPId.Width = 10;
            // 
            // evtActive
            // 
            this.evtActive.DataPropertyName = "Active";
            this.evtActive.FillWeight = 40F;
            this.evtActive.HeaderText = "Aktiv";
            this.evtActive.Name = "evtActive";
            this.evtActive.Width = 40;
            // 
            // evtProtocolName
            // 
            this.evtProtocolName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.evtProtocolName.DataPropertyName = "ProtocolName";
            this.evtProtocolName.HeaderText = "Protokoll";
            this.evtProtocolName.MaxInputLength = 30;
            this.evtProtocolName.Name = "evtProtocolName";
            this.evtProtocolName.ReadOnly = true;
            // 
            // evtWAId
            // 
            this.evtWAId.DataPropertyName = "WAId";
            this.evtWAId.DataSource = this.dIMEventLogWatchBindingSource;
            this.evtWAId.DisplayMember = "Watch";
            this.evtWAId.HeaderText = "WAId";
            this.evtWAId.Name = "evtWAId";
            this.evtWAId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.evtWAId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.evtWAId.ValueMember = "WAId";
            // 
            // dIMEventLogWatchBindingSource
            // 
            this.dIMEventLogWatchBindingSource.DataMember = "DIM_EventLogWatch";
            this.dIMEventLogWatchBindingSource.DataSource = this.dsNodeWatch;
            // 
            // evtRecLastRead
            // 
            this.evtRecLastRead.DataPropertyName = "RecLastRead";
            this.evtRecLastRead.HeaderText = "RecLastRead";
            this.evtRecLastRead.Name = "evtRecLastRead";
            this.evtRecLastRead.Visible = false;
            // 
            // evtEvents
            // 
            this.evtEvents.HeaderText = "Events";
            this.evtEvents.Name = "evtEvents";
            this.evtEvents.Text = "Events";
            this.evtEvents.UseColumnTextForButtonValue = true;
            this.evtEvents.Width = 70;
            // 
            // btnEventProtChoose
            // 
            this.btnEventProtChoose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnEventProtChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEventProtChoose.Location = new System.Drawing.Point(465, 203);
            this.btnEventProtChoose.Name = "btnEventProtChoose";
            this.btnEventProtChoose.Size = new System.Drawing.Size(75, 30);
            this.btnEventProtChoose.TabIndex = 21;
            this.btnEventProtChoose.Text = "Select EventLogs";
            this.btnEventProtChoose.UseVisualStyleBackColor = false;
            this.btnEventProtChoose.Click += new System.EventHandler(this.btnEventProtocolInputHelp);
            // 
            // tbl_NodesTableAdapter
            // 
            this.tbl_NodesTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.DIM_DeviceTypeTableAdapter = null;
            this.tableAdapterManager.DIM_EventLogWatchTableAdapter = null;
            this.tableAdapterManager.DIM_GroupTableAdapter = null;
            this.tableAdapterManager.DIM_LocationTableAdapter = null;
            this.tableAdapterManager.DIM_LogonTypeTableAdapter = null;
            this.tableAdapterManager.DIM_MACListTableAdapter = null;
            this.tableAdapterManager.DIM_ManufacturerTableAdapter = null;
            this.tableAdapterManager.DIM_PageTableAdapter = null;
            this.tableAdapterManager.DIM_PortgroupTableAdapter = null;
            this.tableAdapterManager.DIM_SNMPDispCategoryTableAdapter = null;
            this.tableAdapterManager.DIM_SNMPQueryGroupTableAdapter = null;
            this.tableAdapterManager.DIM_SNMPTempGroupTableAdapter = null;
            this.tableAdapterManager.DIM_WatchGroupTableAdapter = null;
            this.tableAdapterManager.tbl_ADActiveSyncDeviceTableAdapter = null;
            this.tableAdapterManager.tbl_AddressTableAdapter = null;
            this.tableAdapterManager.tbl_ADEclObjectTableAdapter = null;
            this.tableAdapterManager.tbl_ADGroupsTableAdapter = null;
            this.tableAdapterManager.tbl_ADObjectTableAdapter = null;
            this.tableAdapterManager.tbl_ADObjectToWatchTableAdapter = null;
            this.tableAdapterManager.tbl_ADUsersTableAdapter = null;
            this.tableAdapterManager.tbl_AuthTableAdapter = null;
            this.tableAdapterManager.tbl_ContactTableAdapter = null;
            this.tableAdapterManager.tbl_DisksTableAdapter = this.tbl_DisksTableAdapter;
            this.tableAdapterManager.tbl_DocumentsTableAdapter = null;
            this.tableAdapterManager.tbl_DocumentVersionTableAdapter = null;
            this.tableAdapterManager.tbl_EmergencyTableAdapter = null;
            this.tableAdapterManager.tbl_EventLogProtocolTableAdapter = this.tbl_EventLogProtocolTableAdapter;
            this.tableAdapterManager.tbl_EventLogTableAdapter = this.tbl_EventLogTableAdapter;
            this.tableAdapterManager.tbl_IPAddressTableAdapter = this.tbl_IPAddressTableAdapter;
            this.tableAdapterManager.tbl_Netscan_FilterTableAdapter = null;
            this.tableAdapterManager.tbl_NetworksTableAdapter = null;
            this.tableAdapterManager.tbl_NodesTableAdapter = this.tbl_NodesTableAdapter;
            this.tableAdapterManager.tbl_NodeToDocumentTableAdapter = null;
            this.tableAdapterManager.tbl_NodeToEmergencyTableAdapter = null;
            this.tableAdapterManager.tbl_NodeToPowerQueryTableAdapter = null;
            this.tableAdapterManager.tbl_NotificationTableAdapter = null;
            this.tableAdapterManager.tbl_PortGroupTableAdapter = null;
            this.tableAdapterManager.tbl_PortsTableAdapter = this.tbl_PortsTableAdapter;
            this.tableAdapterManager.tbl_PowerQueryColumnsTableAdapter = null;
            this.tableAdapterManager.tbl_PowerQueryTableAdapter = null;
            this.tableAdapterManager.tbl_PowerQueryValuesTableAdapter = null;
            this.tableAdapterManager.tbl_ProcessesTableAdapter = this.tbl_ProcessesTableAdapter;
            this.tableAdapterManager.tbl_ServicesTableAdapter = this.tbl_ServicesTableAdapter;
            this.tableAdapterManager.tbl_SettingsTableAdapter = null;
            this.tableAdapterManager.tbl_SFTPTableAdapter = null;
            this.tableAdapterManager.tbl_SNMP_TemplateTableAdapter = null;
            this.tableAdapterManager.tbl_SNMP_TempValTableAdapter = null;
            this.tableAdapterManager.tbl_SNMP_ValueTableAdapter = null;
            this.tableAdapterManager.tbl_SNMPTableAdapter = null;
            this.tableAdapterManager.tbl_SQLServerTasksTableAdapter = null;
            this.tableAdapterManager.tbl_TimeTable_TimespanTableAdapter = null;
            this.tableAdapterManager.tbl_TimeTableTableAdapter = null;
            this.tableAdapterManager.UpdateOrder = NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // tbl_DisksTableAdapter
            // 
            this.tbl_DisksTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_EventLogProtocolTableAdapter
            // 
            this.tbl_EventLogProtocolTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_EventLogTableAdapter
            // 
            this.tbl_EventLogTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_IPAddressTableAdapter
            // 
            this.tbl_IPAddressTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_PortsTableAdapter
            // 
            this.tbl_PortsTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_ProcessesTableAdapter
            // 
            this.tbl_ProcessesTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_ServicesTableAdapter
            // 
            this.tbl_ServicesTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_GroupTableAdapter
            // 
            this.dIM_GroupTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_LocationTableAdapter
            // 
            this.dIM_LocationTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_PortgroupTableAdapter
            // 
            this.dIM_PortgroupTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_EventLogWatchTableAdapter
            // 
            this.dIM_EventLogWatchTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_AuthTableAdapter
            // 
            this.tbl_AuthTableAdapter.ClearBeforeFill = true;
            // 
            // btnNodeData
            // 
            this.btnNodeData.Location = new System.Drawing.Point(400, 5);
            this.btnNodeData.Name = "btnNodeData";
            this.btnNodeData.Size = new System.Drawing.Size(75, 23);
            this.btnNodeData.TabIndex = 51;
            this.btnNodeData.Text = "button1";
            this.btnNodeData.UseVisualStyleBackColor = true;
            this.btnNodeData.Visible = false;
            this.btnNodeData.Click += new System.EventHandler(this.btnNodeData_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter.BackColor = System.Drawing.SystemColors.Info;
            this.txtFilter.Location = new System.Drawing.Point(1020, 346);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(319, 20);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.TextChanged += new System.EventHandler(this.evtFilterChanged);
            // 
            // nodeWatchDataSet
            // 
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // fKtblNodestblIPAddressBindingSource
            // 
            this.fKtblNodestblIPAddressBindingSource.DataMember = "FK_tbl_Nodes_tbl_IPAddress";
            this.fKtblNodestblIPAddressBindingSource.DataSource = this.tbl_NodesBindingSource;
            // 
            // fKtblNodestblIPAddressBindingSource1
            // 
            this.fKtblNodestblIPAddressBindingSource1.DataMember = "FK_tbl_Nodes_tbl_IPAddress";
            this.fKtblNodestblIPAddressBindingSource1.DataSource = this.tbl_NodesBindingSource;
            // 
            // fKtblEventLogProtocoltblEventLogBindingSource
            // 
            this.fKtblEventLogProtocoltblEventLogBindingSource.DataMember = "FK_tbl_EventLogProtocol_tbl_EventLog";
            this.fKtblEventLogProtocoltblEventLogBindingSource.DataSource = this.tbl_EventLogProtocolBindingSource;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Id";
            this.Column1.HeaderText = "Id";
            this.Column1.Name = "Column1";
            // 
            // iPIdDataGridViewTextBoxColumn
            // 
            this.iPIdDataGridViewTextBoxColumn.DataPropertyName = "IPId";
            this.iPIdDataGridViewTextBoxColumn.HeaderText = "IPId";
            this.iPIdDataGridViewTextBoxColumn.Name = "iPIdDataGridViewTextBoxColumn";
            // 
            // nodeIDDataGridViewTextBoxColumn
            // 
            this.nodeIDDataGridViewTextBoxColumn.DataPropertyName = "NodeID";
            this.nodeIDDataGridViewTextBoxColumn.HeaderText = "NodeID";
            this.nodeIDDataGridViewTextBoxColumn.Name = "nodeIDDataGridViewTextBoxColumn";
            // 
            // activeDataGridViewCheckBoxColumn
            // 
            this.activeDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            this.activeDataGridViewCheckBoxColumn.HeaderText = "Active";
            this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
            // 
            // ExcludeEventID
            // 
            this.ExcludeEventID.DataPropertyName = "ExcludeEventID";
            this.ExcludeEventID.HeaderText = "ExcludeEventID";
            this.ExcludeEventID.Name = "ExcludeEventID";
            // 
            // EcxludeEventGroup
            // 
            this.EcxludeEventGroup.DataPropertyName = "EcxludeEventGroup";
            this.EcxludeEventGroup.HeaderText = "EcxludeEventGroup";
            this.EcxludeEventGroup.Name = "EcxludeEventGroup";
            // 
            // nodeIDDataGridViewTextBoxColumn2
            // 
            this.nodeIDDataGridViewTextBoxColumn2.DataPropertyName = "NodeID";
            this.nodeIDDataGridViewTextBoxColumn2.HeaderText = "NodeID";
            this.nodeIDDataGridViewTextBoxColumn2.Name = "nodeIDDataGridViewTextBoxColumn2";
            this.nodeIDDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // nodenameDataGridViewTextBoxColumn
            // 
            this.nodenameDataGridViewTextBoxColumn.DataPropertyName = "Nodename";
            this.nodenameDataGridViewTextBoxColumn.HeaderText = "Nodename";
            this.nodenameDataGridViewTextBoxColumn.Name = "nodenameDataGridViewTextBoxColumn";
            // 
            // locationFKDataGridViewTextBoxColumn
            // 
            this.locationFKDataGridViewTextBoxColumn.DataPropertyName = "LocationFK";
            this.locationFKDataGridViewTextBoxColumn.HeaderText = "LocationFK";
            this.locationFKDataGridViewTextBoxColumn.Name = "locationFKDataGridViewTextBoxColumn";
            // 
            // groupFKDataGridViewTextBoxColumn
            // 
            this.groupFKDataGridViewTextBoxColumn.DataPropertyName = "GroupFK";
            this.groupFKDataGridViewTextBoxColumn.HeaderText = "GroupFK";
            this.groupFKDataGridViewTextBoxColumn.Name = "groupFKDataGridViewTextBoxColumn";
            // 
            // activeDataGridViewCheckBoxColumn2
            // 
            this.activeDataGridViewCheckBoxColumn2.DataPropertyName = "Active";
            this.activeDataGridViewCheckBoxColumn2.HeaderText = "Active";
            this.activeDataGridViewCheckBoxColumn2.Name = "activeDataGridViewCheckBoxColumn2";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // pageFKDataGridViewTextBoxColumn
            // 
            this.pageFKDataGridViewTextBoxColumn.DataPropertyName = "PageFK";
            this.pageFKDataGridViewTextBoxColumn.HeaderText = "PageFK";
            this.pageFKDataGridViewTextBoxColumn.Name = "pageFKDataGridViewTextBoxColumn";
            // 
            // checkICMPDataGridViewCheckBoxColumn
            // 
            this.checkICMPDataGridViewCheckBoxColumn.DataPropertyName = "CheckICMP";
            this.checkICMPDataGridViewCheckBoxColumn.HeaderText = "CheckICMP";
            this.checkICMPDataGridViewCheckBoxColumn.Name = "checkICMPDataGridViewCheckBoxColumn";
            // 
            // checkPortDataGridViewCheckBoxColumn
            // 
            this.checkPortDataGridViewCheckBoxColumn.DataPropertyName = "CheckPort";
            this.checkPortDataGridViewCheckBoxColumn.HeaderText = "CheckPort";
            this.checkPortDataGridViewCheckBoxColumn.Name = "checkPortDataGridViewCheckBoxColumn";
            // 
            // checkDiskDataGridViewCheckBoxColumn
            // 
            this.checkDiskDataGridViewCheckBoxColumn.DataPropertyName = "CheckDisk";
            this.checkDiskDataGridViewCheckBoxColumn.HeaderText = "CheckDisk";
            this.checkDiskDataGridViewCheckBoxColumn.Name = "checkDiskDataGridViewCheckBoxColumn";
            // 
            // checkServiceDataGridViewCheckBoxColumn
            // 
            this.checkServiceDataGridViewCheckBoxColumn.DataPropertyName = "CheckService";
            this.checkServiceDataGridViewCheckBoxColumn.HeaderText = "CheckService";
            this.checkServiceDataGridViewCheckBoxColumn.Name = "checkServiceDataGridViewCheckBoxColumn";
            // 
            // checkEventLogDataGridViewCheckBoxColumn
            // 
            this.checkEventLogDataGridViewCheckBoxColumn.DataPropertyName = "CheckEventLog";
            this.checkEventLogDataGridViewCheckBoxColumn.HeaderText = "CheckEventLog";
            this.checkEventLogDataGridViewCheckBoxColumn.Name = "checkEventLogDataGridViewCheckBoxColumn";
            // 
            // checkSQLTasksDataGridViewCheckBoxColumn
            // 
            this.checkSQLTasksDataGridViewCheckBoxColumn.DataPropertyName = "CheckSQLTasks";
            this.checkSQLTasksDataGridViewCheckBoxColumn.HeaderText = "CheckSQLTasks";
            this.checkSQLTasksDataGridViewCheckBoxColumn.Name = "checkSQLTasksDataGridViewCheckBoxColumn";
            // 
            // notificationDataGridViewTextBoxColumn
            // 
            this.notificationDataGridViewTextBoxColumn.DataPropertyName = "Notification";
            this.notificationDataGridViewTextBoxColumn.HeaderText = "Notification";
            this.notificationDataGridViewTextBoxColumn.Name = "notificationDataGridViewTextBoxColumn";
            // 
            // netNameDataGridViewTextBoxColumn
            // 
            this.netNameDataGridViewTextBoxColumn.DataPropertyName = "NetName";
            this.netNameDataGridViewTextBoxColumn.HeaderText = "NetName";
            this.netNameDataGridViewTextBoxColumn.Name = "netNameDataGridViewTextBoxColumn";
            // 
            // serviceTagDataGridViewTextBoxColumn
            // 
            this.serviceTagDataGridViewTextBoxColumn.DataPropertyName = "ServiceTag";
            this.serviceTagDataGridViewTextBoxColumn.HeaderText = "ServiceTag";
            this.serviceTagDataGridViewTextBoxColumn.Name = "serviceTagDataGridViewTextBoxColumn";
            // 
            // emergencyDataGridViewTextBoxColumn
            // 
            this.emergencyDataGridViewTextBoxColumn.DataPropertyName = "Emergency";
            this.emergencyDataGridViewTextBoxColumn.HeaderText = "Emergency";
            this.emergencyDataGridViewTextBoxColumn.Name = "emergencyDataGridViewTextBoxColumn";
            // 
            // nSortDataGridViewTextBoxColumn
            // 
            this.nSortDataGridViewTextBoxColumn.DataPropertyName = "NSort";
            this.nSortDataGridViewTextBoxColumn.HeaderText = "NSort";
            this.nSortDataGridViewTextBoxColumn.Name = "nSortDataGridViewTextBoxColumn";
            // 
            // authFKDataGridViewTextBoxColumn
            // 
            this.authFKDataGridViewTextBoxColumn.DataPropertyName = "AuthFK";
            this.authFKDataGridViewTextBoxColumn.HeaderText = "AuthFK";
            this.authFKDataGridViewTextBoxColumn.Name = "authFKDataGridViewTextBoxColumn";
            // 
            // chkWMIDataGridViewCheckBoxColumn
            // 
            this.chkWMIDataGridViewCheckBoxColumn.DataPropertyName = "chkWMI";
            this.chkWMIDataGridViewCheckBoxColumn.HeaderText = "chkWMI";
            this.chkWMIDataGridViewCheckBoxColumn.Name = "chkWMIDataGridViewCheckBoxColumn";
            // 
            // chkImportantDataGridViewCheckBoxColumn
            // 
            this.chkImportantDataGridViewCheckBoxColumn.DataPropertyName = "chkImportant";
            this.chkImportantDataGridViewCheckBoxColumn.HeaderText = "chkImportant";
            this.chkImportantDataGridViewCheckBoxColumn.Name = "chkImportantDataGridViewCheckBoxColumn";
            // 
            // errorDataGridViewTextBoxColumn
            // 
            this.errorDataGridViewTextBoxColumn.DataPropertyName = "Error";
            this.errorDataGridViewTextBoxColumn.HeaderText = "Error";
            this.errorDataGridViewTextBoxColumn.Name = "errorDataGridViewTextBoxColumn";
            // 
            // nodetypeDataGridViewTextBoxColumn
            // 
            this.nodetypeDataGridViewTextBoxColumn.DataPropertyName = "Nodetype";
            this.nodetypeDataGridViewTextBoxColumn.HeaderText = "Nodetype";
            this.nodetypeDataGridViewTextBoxColumn.Name = "nodetypeDataGridViewTextBoxColumn";
            // 
            // btnMACImport
            // 
            this.btnMACImport.Location = new System.Drawing.Point(400, 34);
            this.btnMACImport.Name = "btnMACImport";
            this.btnMACImport.Size = new System.Drawing.Size(75, 23);
            this.btnMACImport.TabIndex = 58;
            this.btnMACImport.Text = "MAC import";
            this.btnMACImport.UseVisualStyleBackColor = true;
            this.btnMACImport.Visible = false;
            this.btnMACImport.Click += new System.EventHandler(this.btnMACImport_Click);
            // 
            // btnAddNode
            // 
            this.btnAddNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddNode.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnAddNode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNode.Location = new System.Drawing.Point(22, 342);
            this.btnAddNode.Name = "btnAddNode";
            this.btnAddNode.Size = new System.Drawing.Size(100, 30);
            this.btnAddNode.TabIndex = 2;
            this.btnAddNode.Text = "Neu";
            this.btnAddNode.UseVisualStyleBackColor = false;
            this.btnAddNode.Click += new System.EventHandler(this.btnAddNode_Click);
            // 
            // btnDeleteNode
            // 
            this.btnDeleteNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteNode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnDeleteNode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteNode.Location = new System.Drawing.Point(128, 342);
            this.btnDeleteNode.Name = "btnDeleteNode";
            this.btnDeleteNode.Size = new System.Drawing.Size(100, 30);
            this.btnDeleteNode.TabIndex = 3;
            this.btnDeleteNode.Text = "Löschen";
            this.btnDeleteNode.UseVisualStyleBackColor = false;
            this.btnDeleteNode.Click += new System.EventHandler(this.btnDeleteNode_Click);
            // 
            // btnDeleteIPAddress
            // 
            this.btnDeleteIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteIPAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnDeleteIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteIPAddress.Location = new System.Drawing.Point(54, 222);
            this.btnDeleteIPAddress.Name = "btnDeleteIPAddress";
            this.btnDeleteIPAddress.Size = new System.Drawing.Size(30, 30);
            this.btnDeleteIPAddress.TabIndex = 6;
            this.btnDeleteIPAddress.Text = "-";
            this.btnDeleteIPAddress.UseVisualStyleBackColor = false;
            this.btnDeleteIPAddress.Click += new System.EventHandler(this.btnDeleteIPAddress_Click);
            // 
            // btnAddIPAddress
            // 
            this.btnAddIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddIPAddress.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnAddIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddIPAddress.Location = new System.Drawing.Point(22, 222);
            this.btnAddIPAddress.Name = "btnAddIPAddress";
            this.btnAddIPAddress.Size = new System.Drawing.Size(30, 30);
            this.btnAddIPAddress.TabIndex = 5;
            this.btnAddIPAddress.Text = "+";
            this.btnAddIPAddress.UseVisualStyleBackColor = false;
            this.btnAddIPAddress.Click += new System.EventHandler(this.btnAddIPAddress_Click);
            // 
            // btnDeletePort
            // 
            this.btnDeletePort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeletePort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnDeletePort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeletePort.Location = new System.Drawing.Point(56, 442);
            this.btnDeletePort.Name = "btnDeletePort";
            this.btnDeletePort.Size = new System.Drawing.Size(30, 30);
            this.btnDeletePort.TabIndex = 10;
            this.btnDeletePort.Text = "-";
            this.btnDeletePort.UseVisualStyleBackColor = false;
            this.btnDeletePort.Click += new System.EventHandler(this.btnDeletePort_Click);
            // 
            // btnAddPort
            // 
            this.btnAddPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddPort.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnAddPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPort.Location = new System.Drawing.Point(24, 442);
            this.btnAddPort.Name = "btnAddPort";
            this.btnAddPort.Size = new System.Drawing.Size(30, 30);
            this.btnAddPort.TabIndex = 9;
            this.btnAddPort.Text = "+";
            this.btnAddPort.UseVisualStyleBackColor = false;
            this.btnAddPort.Click += new System.EventHandler(this.btnAddPort_Click);
            // 
            // chkWMICheckBox
            // 
            // Checked, not CheckState: Mono does not convert the bool column to a CheckState.
            this.chkWMICheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.tbl_NodesBindingSource, "chkWMI", true));
            this.chkWMICheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWMICheckBox.Location = new System.Drawing.Point(498, 19);
            this.chkWMICheckBox.Name = "chkWMICheckBox";
            this.chkWMICheckBox.Size = new System.Drawing.Size(121, 24);
            this.chkWMICheckBox.TabIndex = 85;
            this.chkWMICheckBox.Text = "WMI aktiv";
            this.chkWMICheckBox.UseVisualStyleBackColor = true;
            this.chkWMICheckBox.CheckedChanged += new System.EventHandler(this.chkWMICheckBox_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblWMI);
            this.panel2.Controls.Add(this.wmiSwitch);
            this.panel2.Controls.Add(this.btnEventProtChoose);
            this.panel2.Controls.Add(this.tbl_EventLogProtocolDataGridView);
            this.panel2.Controls.Add(this.tbl_ProcessesDataGridView);
            this.panel2.Controls.Add(this.btnProcessChoose);
            this.panel2.Controls.Add(this.comboBox3);
            this.panel2.Controls.Add(this.comboBox5);
            this.panel2.Controls.Add(this.comboBox6);
            this.panel2.Controls.Add(this.comboBox4);
            this.panel2.Controls.Add(this.comboBox2);
            this.panel2.Controls.Add(this.lblProcesses);
            this.panel2.Controls.Add(this.lblEventLog);
            this.panel2.Controls.Add(this.lblServices);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lblDisks);
            this.panel2.Controls.Add(this.btnDiskChoose);
            this.panel2.Controls.Add(this.btnServiceChoose);
            this.panel2.Controls.Add(this.tbl_ServicesDataGridView);
            this.panel2.Controls.Add(this.tbl_DisksDataGridView);
            this.panel2.Location = new System.Drawing.Point(481, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(877, 470);
            this.panel2.TabIndex = 90;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lblWMI
            // 
            this.lblWMI.AutoSize = true;
            this.lblWMI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWMI.Location = new System.Drawing.Point(55, 10);
            this.lblWMI.Name = "lblWMI";
            this.lblWMI.Size = new System.Drawing.Size(38, 17);
            this.lblWMI.TabIndex = 87;
            this.lblWMI.Text = "WMI";
            // 
            // wmiSwitch
            // 
            this.wmiSwitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wmiSwitch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wmiSwitch.Location = new System.Drawing.Point(19, 11);
            this.wmiSwitch.Name = "wmiSwitch";
            this.wmiSwitch.Size = new System.Drawing.Size(30, 16);
            this.wmiSwitch.TabIndex = 12;
            this.wmiSwitch.Paint += new System.Windows.Forms.PaintEventHandler(this.evtLabel2_Paint);
            this.wmiSwitch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.wmiSwitch_MouseClick);
            // 
            // tbl_NotificationTableAdapter
            // 
            this.tbl_NotificationTableAdapter.ClearBeforeFill = true;
            // 
            // lblIPCount
            // 
            this.lblIPCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIPCount.AutoSize = true;
            this.lblIPCount.Location = new System.Drawing.Point(398, 50);
            this.lblIPCount.Name = "lblIPCount";
            this.lblIPCount.Size = new System.Drawing.Size(57, 13);
            this.lblIPCount.TabIndex = 15;
            this.lblIPCount.Text = "IP Counter";
            // 
            // tbl_TimeTableTableAdapter
            // 
            this.tbl_TimeTableTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_PageTableAdapter
            // 
            this.dIM_PageTableAdapter.ClearBeforeFill = true;
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.Controls.Add(this.btnDeleteNode);
            this.panelBody.Controls.Add(this.btnProtocol);
            this.panelBody.Controls.Add(this.btnChangeSize);
            this.panelBody.Controls.Add(this.btnAddNode);
            this.panelBody.Controls.Add(this.tbl_NodesDataGridView);
            this.panelBody.Controls.Add(this.lblNode);
            this.panelBody.Controls.Add(this.txtFilter);
            this.panelBody.Controls.Add(label1);
            this.panelBody.Location = new System.Drawing.Point(0, 74);
            this.panelBody.Margin = new System.Windows.Forms.Padding(0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1359, 375);
            this.panelBody.TabIndex = 91;
            // 
            // btnProtocol
            // 
            this.btnProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProtocol.BackColor = System.Drawing.Color.LightGray;
            this.btnProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProtocol.Location = new System.Drawing.Point(234, 342);
            this.btnProtocol.Name = "btnProtocol";
            this.btnProtocol.Size = new System.Drawing.Size(100, 30);
            this.btnProtocol.TabIndex = 2;
            this.btnProtocol.Text = "Protokoll";
            this.btnProtocol.UseVisualStyleBackColor = false;
            this.btnProtocol.Click += new System.EventHandler(this.btnProtocol_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.Controls.Add(this.panel2);
            this.panelBottom.Controls.Add(this.btnDeletePort);
            this.panelBottom.Controls.Add(this.btnAddPort);
            this.panelBottom.Controls.Add(this.btnDeleteIPAddress);
            this.panelBottom.Controls.Add(this.btnAddIPAddress);
            this.panelBottom.Controls.Add(this.comboBox7);
            this.panelBottom.Controls.Add(this.comboBox8);
            this.panelBottom.Controls.Add(this.lblPorts);
            this.panelBottom.Controls.Add(this.label4);
            this.panelBottom.Controls.Add(this.lblIPCount);
            this.panelBottom.Controls.Add(this.label3);
            this.panelBottom.Controls.Add(this.lblIPAddress);
            this.panelBottom.Controls.Add(this.tbl_PortsDataGridView);
            this.panelBottom.Controls.Add(this.tbl_IPAddressDataGridView);
            this.panelBottom.Controls.Add(this.chkWMICheckBox);
            this.panelBottom.Location = new System.Drawing.Point(-1, 450);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1361, 494);
            this.panelBottom.TabIndex = 92;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnAutoConfig);
            this.panel1.Controls.Add(this.btnMACImport);
            this.panel1.Controls.Add(this.txtDomain);
            this.panel1.Controls.Add(this.btnNodeData);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnStartCheck);
            this.panel1.Controls.Add(this.btnBeenden);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1356, 74);
            this.panel1.TabIndex = 295;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1360, 977);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelBody);
            this.Name = "Form4";
            this.Text = "Daten erfassen";
            this.Load += new System.EventHandler(this.Form4_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsNodeWatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NodesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_PageBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_AuthBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NotificationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNodeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_TimeTableBindingSource)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbl_DisksDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_DisksBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ServicesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ServicesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_EventLogBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_PortsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIMPortgroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_PortsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_IPAddressDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ProcessesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ProcessesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_EventLogProtocolDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIMEventLogWatchBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKtblNodestblIPAddressBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKtblNodestblIPAddressBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKtblEventLogProtocoltblEventLogBindingSource)).EndInit();
            // Mono's BindingSource takes a sort order only after EndInit, and for a relation (the disks)
            // only while its list can be sorted.
            this.dIM_LocationBindingSource.Sort = "LSort ASC";
            this.dIM_GroupBindingSource.Sort = "GSort ASC";
            if (this.tbl_DisksBindingSource.SupportsSorting)
                this.tbl_DisksBindingSource.Sort = "DriveLetter ASC";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource tbl_NodesBindingSource;
        private NodeWatch.NodeWatchDataSet dsNodeWatch;
        private System.Windows.Forms.DataGridView tbl_NodesDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodesNodeID;
        private System.Windows.Forms.DataGridViewImageColumn Edit;
        private System.Windows.Forms.DataGridViewImageColumn nodeInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn nodesActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodesNodename;
        private System.Windows.Forms.DataGridViewComboBoxColumn nodesLocationFK;
        private System.Windows.Forms.BindingSource dIM_LocationBindingSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn nodesGroupFK;
        private System.Windows.Forms.BindingSource dIM_GroupBindingSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn nodesPageFK;
        private System.Windows.Forms.BindingSource dIM_PageBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkImportant;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkWMI;
        private System.Windows.Forms.DataGridViewComboBoxColumn nodesAuthFK;
        private System.Windows.Forms.BindingSource tbl_AuthBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn ServiceTag;
        private System.Windows.Forms.DataGridViewComboBoxColumn Notification;
        private System.Windows.Forms.BindingSource tbl_NotificationBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewButtonColumn nodesEmergency;
        private System.Windows.Forms.DataGridViewComboBoxColumn Nodetype;
        private System.Windows.Forms.BindingSource bsNodeType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckICMP;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckPort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckDisk;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckService;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckEventLog;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckSQLTasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodesNSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn Error;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvTTIDFK;
        private System.Windows.Forms.BindingSource tbl_TimeTableBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem locationÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem containerÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem authenticationÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MergeNodestoolStripItem;
        private System.Windows.Forms.ToolStripMenuItem NotificationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NodetypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem offlineZeitplanÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem herstellerÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gerätetypÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sNMPEinstellungenÄndernToolStripMenuItem;
        private System.Windows.Forms.Button btnChangeSize;
        private System.Windows.Forms.DataGridView tbl_DisksDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn diskDiskID;
        private System.Windows.Forms.DataGridViewTextBoxColumn diskNodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn diskIPId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn diskActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn diskDriveLetter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn diskExclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn dskValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dskentity1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dskValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dskentity2;
        private System.Windows.Forms.BindingSource tbl_DisksBindingSource;
        private System.Windows.Forms.DataGridView tbl_ServicesDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn svcServiceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn svcNodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn svcIPId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn svcActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn svcServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn svcDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn svcStart;
        private System.Windows.Forms.BindingSource tbl_ServicesBindingSource;
        private System.Windows.Forms.BindingSource tbl_EventLogBindingSource;
        private System.Windows.Forms.BindingSource tbl_EventLogProtocolBindingSource;
        private System.Windows.Forms.DataGridView tbl_PortsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn portsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn portsNodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn portsIPId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn portsActive;
        private System.Windows.Forms.DataGridViewComboBoxColumn portsGroup;
        private System.Windows.Forms.BindingSource dIMPortgroupBindingSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn portsProtocol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn portsExclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn portsStartPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn portsEndPort;
        private System.Windows.Forms.BindingSource tbl_PortsBindingSource;
        private System.Windows.Forms.BindingSource tbl_IPAddressBindingSource;
        private System.Windows.Forms.DataGridView tbl_IPAddressDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipaddressIPId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipaddressNodeID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ipaddressActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipaddressIPAddress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ipaddressICMP;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAC;
        private System.Windows.Forms.Button btnServiceChoose;
        private System.Windows.Forms.Button btnStartCheck;
        private System.Windows.Forms.Button btnDiskChoose;
        private System.Windows.Forms.Button btnAutoConfig;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblPorts;
        private System.Windows.Forms.Label lblDisks;
        private System.Windows.Forms.Label lblServices;
        private System.Windows.Forms.Label lblEventLog;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView tbl_ProcessesDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn prcPRId;
        private System.Windows.Forms.DataGridViewTextBoxColumn prcNodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn prcIPId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prcActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn prcProcessName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prcProcCActive;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prcKillPRC;
        private System.Windows.Forms.DataGridViewTextBoxColumn prcProcessDescription;
        private System.Windows.Forms.BindingSource tbl_ProcessesBindingSource;
        private System.Windows.Forms.Button btnProcessChoose;
        private System.Windows.Forms.Label lblProcesses;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Button btnBeenden;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView tbl_EventLogProtocolDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn evtELPId;
        private System.Windows.Forms.DataGridViewTextBoxColumn evtNodeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn evtIPId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn evtActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn evtProtocolName;
        private System.Windows.Forms.DataGridViewComboBoxColumn evtWAId;
        private System.Windows.Forms.BindingSource dIMEventLogWatchBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn evtRecLastRead;
        private System.Windows.Forms.DataGridViewButtonColumn evtEvents;
        private System.Windows.Forms.Button btnEventProtChoose;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter tbl_NodesTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter tbl_DisksTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter tbl_EventLogProtocolTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter tbl_EventLogTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter tbl_IPAddressTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter tbl_PortsTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter tbl_ProcessesTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter tbl_ServicesTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter dIM_GroupTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter dIM_PortgroupTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_EventLogWatchTableAdapter dIM_EventLogWatchTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter tbl_AuthTableAdapter;
        private System.Windows.Forms.Button btnNodeData;
        private System.Windows.Forms.TextBox txtFilter;
        private NodeWatch.NodeWatchDataSet nodeWatchDataSet;
        private System.Windows.Forms.BindingSource fKtblNodestblIPAddressBindingSource;
        private System.Windows.Forms.BindingSource fKtblNodestblIPAddressBindingSource1;
        private System.Windows.Forms.BindingSource fKtblEventLogProtocoltblEventLogBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn iPIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExcludeEventID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EcxludeEventGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodeIDDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodenameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationFKDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupFKDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pageFKDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkICMPDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkPortDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkDiskDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkServiceDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkEventLogDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkSQLTasksDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn notificationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn netNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serviceTagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emergencyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nSortDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn authFKDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkWMIDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkImportantDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodetypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnMACImport;
        private System.Windows.Forms.Button btnAddNode;
        private System.Windows.Forms.Button btnDeleteNode;
        private System.Windows.Forms.Button btnDeleteIPAddress;
        private System.Windows.Forms.Button btnAddIPAddress;
        private System.Windows.Forms.Button btnDeletePort;
        private System.Windows.Forms.Button btnAddPort;
        private System.Windows.Forms.CheckBox chkWMICheckBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblWMI;
        private System.Windows.Forms.Panel wmiSwitch;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter tbl_NotificationTableAdapter;
        private System.Windows.Forms.Label lblIPCount;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter tbl_TimeTableTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_PageTableAdapter dIM_PageTableAdapter;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Button btnProtocol;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panel1;
    }
}
