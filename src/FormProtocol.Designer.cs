using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Status protocol window of a node (or of every node): constructor, controls and loading of
    /// the protocol. Tabs: Protokoll (check history), Systeminformation (WMI, loadSystemInfo) and
    /// Wartungsvertrag (initEmergency); the last two load once, on their first selection.
    /// </summary>
    partial class FormProtocol
    {
        private IContainer components = null;

        private int NodeID;
        private string NodeAddress = "";
        private string NodeProtocolName = "";
        private ConnectionOptions connection;
        private ManagementScope Scope;
        private ObjectQuery Query;
        private ManagementObjectSearcher Searcher;
        private int CPUpercent;
        // Shared with the CPU worker thread.
        private volatile bool bgWork;
        private volatile bool _shouldStop;
        private bool blSystemInfoLoaded;
        private bool blEmergencyLoaded;
        private bool blHistory = true;
        // The filter window [filterVonDat, filterBisDat): the days picked in dtpVon and dtpBis.
        private DateTime filterVonDat = DateTime.Today;
        private DateTime filterBisDat = DateTime.Today.AddDays(1);
        private string TestScope = "";
        private int PSCID, POID, intTestScope, SubjectIndex, ObjectIndex;

        /// <summary>
        /// Protocol of one node, or with Node null (FormStart) of every node. The node's protocol
        /// rows are those of its protocol name (StatusProtocol.ProtocolName, else the first 16
        /// characters of ProtocolID); a given NodeWatchDataSet takes the contract tables.
        /// </summary>
        public FormProtocol(StatusProtocol NodeProtocol, NodeWatchDataSet DataSet, DataRow Node, string NodeName, ConnectionOptions Connection, string Address)
        {
            InitializeComponent();
            if (DataSet != null) nodeWatchDataSet = DataSet;
            NodeID = Node == null ? 0 : Node["NodeID"] as int? ?? 0;
            NodeAddress = Address ?? "";
            connection = Connection ?? new ConnectionOptions();
            if (NodeProtocol != null && NodeProtocol.ProtocolName != "") NodeProtocolName = NodeProtocol.ProtocolName;
            else if (Node != null) NodeProtocolName = Node["ProtocolID"].ToString().Left(16);
            Text = NodeProtocolName == "" ? "Protokoll - alle Knoten" : "Protokoll - " + NodeName;
            if (NodeAddress == "") tabControl.TabPages.Remove(tabSystemInfo);
            loadProtocol();
        }

        /// <summary>
        /// The WMI system information of a node alone (FormSystemInfo): no protocol, no contracts.
        /// </summary>
        protected FormProtocol(string NodeName, string Address, ConnectionOptions Connection)
        {
            InitializeComponent();
            NodeAddress = Address ?? "";
            connection = Connection ?? new ConnectionOptions();
            Text = "Systeminformation - " + NodeName;
            tabControl.TabPages.Remove(tabProtocol);
            tabControl.TabPages.Remove(tabContract);
            Shown += evt_TabSelected;
        }

        /// <summary>
        /// Reads the protocol from the database into protocolDataSet: every table, or for a node
        /// its protocol rows, their scopes, objects and subjects, and the event log entries of its
        /// event log objects. The form only reads, so the dataset keeps no constraints.
        /// </summary>
        private void loadProtocol()
        {
            protocolDataSet.EnforceConstraints = false;
            if (NodeProtocolName == "")
            {
                tbl_Prtcl1TableAdapter.Fill(protocolDataSet.tbl_Prtcl1);
                tbl_Prtcl2ScopeTableAdapter.Fill(protocolDataSet.tbl_Prtcl2Scope);
                tbl_Prtcl3ObjectTableAdapter.Fill(protocolDataSet.tbl_Prtcl3Object);
                tbl_Prtcl4SubjectTableAdapter.Fill(protocolDataSet.tbl_Prtcl4Subject);
                tbl_EventLogsTableAdapter.Fill(protocolDataSet.tbl_EventLogs);
                return;
            }
            tbl_Prtcl1TableAdapter.Fill(protocolDataSet.tbl_Prtcl1);
            foreach (DataRow row in protocolDataSet.tbl_Prtcl1.Rows.Cast<DataRow>().ToList())
            {
                if (!string.Equals(row["NodePrtID"].ToString(), NodeProtocolName, StringComparison.OrdinalIgnoreCase)) row.Delete();
            }
            protocolDataSet.tbl_Prtcl1.AcceptChanges();
            tbl_Prtcl2ScopeTableAdapter.ClearBeforeFill = tbl_Prtcl3ObjectTableAdapter.ClearBeforeFill = false;
            tbl_Prtcl4SubjectTableAdapter.ClearBeforeFill = tbl_EventLogsTableAdapter.ClearBeforeFill = false;
            foreach (DataRow row in protocolDataSet.tbl_Prtcl1.Rows)
            {
                tbl_Prtcl2ScopeTableAdapter.FillByPID(protocolDataSet.tbl_Prtcl2Scope, (int)row["PID"]);
                tbl_Prtcl3ObjectTableAdapter.FillByPID(protocolDataSet.tbl_Prtcl3Object, (int)row["PID"]);
                tbl_Prtcl4SubjectTableAdapter.FillByPID(protocolDataSet.tbl_Prtcl4Subject, (int)row["PID"]);
            }
            foreach (string logfile in protocolDataSet.tbl_Prtcl3Object.Rows.Cast<DataRow>()
                .Where(r => r["TestScopeFK"] as int? == Protocol.EventLog).Select(r => r["OBJKEY"].ToString()).Distinct())
            {
                tbl_EventLogsTableAdapter.FillByLogfile(protocolDataSet.tbl_EventLogs, NodeProtocolName, logfile);
            }
        }

        /// <summary>
        /// Shows the check types (all selected), which filters the protocol for the first time.
        /// </summary>
        private void FormProtocol_Load(object sender, EventArgs e)
        {
            if (!tabControl.TabPages.Contains(tabProtocol)) return;
            dgvFilter.DataSource = new DataView(Protocol.getTable, "ID <> " + Protocol.Notification, "Sort, ID", DataViewRowState.CurrentRows);
            dgvFilter.SelectAll();
        }

        private void evt_TabSelected(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabSystemInfo && !blSystemInfoLoaded)
            {
                loadSystemInfo();
                if (Scope != null && Scope.IsConnected && !bgwCPU.IsBusy) bgwCPU.RunWorkerAsync();
            }
            else if (tabControl.SelectedTab == tabContract && !blEmergencyLoaded)
            {
                initEmergency();
            }
        }

        /// <summary>
        /// With "Zeitraum" the scopes are those overlapping the picked days, without it all of them.
        /// </summary>
        private void evt_FilterDateChanged(object sender, EventArgs e)
        {
            blHistory = chkHistory.Checked;
            dtpVon.Enabled = dtpBis.Enabled = blHistory;
            filterVonDat = blHistory ? dtpVon.Value.Date : new DateTime(1900, 1, 1);
            filterBisDat = blHistory ? dtpBis.Value.Date.AddDays(1) : new DateTime(9999, 12, 31);
            refresh_Filter(blHistory);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static DataGridView newGrid(string name, bool bound)
        {
            DataGridView dgv = new DataGridView();
            dgv.Name = name;
            dgv.AutoGenerateColumns = !bound;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MultiSelect = false;
            dgv.RowTemplate.Height = 20;
            dgv.ColumnHeadersHeight = 22;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            return dgv;
        }

        private static DataGridViewTextBoxColumn newColumn(string name, string header, string property, int width, bool visible = true)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = name;
            col.HeaderText = header;
            col.DataPropertyName = property;
            col.Width = width;
            col.Visible = visible;
            return col;
        }

        private static DataGridViewImageColumn newImageColumn(string name, string header = "")
        {
            DataGridViewImageColumn col = new DataGridViewImageColumn();
            col.Name = name;
            col.HeaderText = header;
            col.Width = 28;
            col.DefaultCellStyle.NullValue = null;
            return col;
        }

        /// <summary>
        /// A caption at (x, y) and its field 130 px to the right.
        /// </summary>
        private static void addField(Control parent, Label label, string name, string text, Control field, string fieldName, int x, int y, int width)
        {
            label.Name = name;
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(x, y + 3);
            field.Name = fieldName;
            field.Location = new Point(x + 130, y);
            field.Size = new Size(width, field is DateTimePicker || field is ComboBox ? 21 : 20);
            if (field is TextBox) ((TextBox)field).ReadOnly = true;
            parent.Controls.Add(label);
            parent.Controls.Add(field);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.protocolDataSet = new ProtocolDataSet();
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.tbl_Prtcl1TableAdapter = new ProtocolDataSetTableAdapters.tbl_Prtcl1TableAdapter();
            this.tbl_Prtcl2ScopeTableAdapter = new ProtocolDataSetTableAdapters.tbl_Prtcl2ScopeTableAdapter();
            this.tbl_Prtcl3ObjectTableAdapter = new ProtocolDataSetTableAdapters.tbl_Prtcl3ObjectTableAdapter();
            this.tbl_Prtcl4SubjectTableAdapter = new ProtocolDataSetTableAdapters.tbl_Prtcl4SubjectTableAdapter();
            this.tbl_EventLogsTableAdapter = new ProtocolDataSetTableAdapters.tbl_EventLogsTableAdapter();
            this.tbl_EmergencyTableAdapter = new NodeWatchDataSetTableAdapters.tbl_EmergencyTableAdapter();
            this.tbl_NodeToEmergencyTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter();
            this.tbl_AddressTableAdapter = new NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter();
            this.tbl_ContactTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter();
            this.tbl_Prtcl1BindingSource = new BindingSource(this.components);
            this.tbl_Prtcl2ScopeBindingSource = new BindingSource(this.components);
            this.tbl_Prtcl3ObjectBindingSource = new BindingSource(this.components);
            this.tbl_Prtcl4SubjectBindingSource = new BindingSource(this.components);
            this.tbl_EventLogsBindingSource = new BindingSource(this.components);
            this.tbl_EmergencyBindingSource = new BindingSource(this.components);
            this.tbl_NodeToEmergencyBindingSource = new BindingSource(this.components);
            this.tbl_AddressBindingSource = new BindingSource(this.components);
            this.bgwCPU = new BackgroundWorker();
            this.tabControl = new TabControl();
            this.tabProtocol = new TabPage();
            this.tabSystemInfo = new TabPage();
            this.tabContract = new TabPage();
            this.panelBottom = new Panel();
            this.btnClose = new Button();
            // Protokoll
            this.dgvFilter = newGrid("dgvFilter", true);
            this.panelFilter = new Panel();
            this.chkHistory = new CheckBox();
            this.dtpVon = new DateTimePicker();
            this.lblBis = new Label();
            this.dtpBis = new DateTimePicker();
            this.lblCountCaption = new Label();
            this.lblCount = new Label();
            this.dgvScope = newGrid("dgvScope", true);
            this.dgvObject1 = newGrid("dgvObject1", true);
            this.dgvSubject = newGrid("dgvSubject", true);
            this.dgvEventLog = newGrid("dgvEventLog", true);
            this.ProtocolTextBox = new RichTextBox();
            // Systeminformation
            this.panel2 = new Panel();
            this.lblTitle = new Label();
            this.lblWorkstation = new Label();
            this.txtUser = new TextBox();
            this.txtWorkstate = new TextBox();
            this.CPUChart = new ProgressBar();
            this.txtCPUpercent = new TextBox();
            this.dgvRDP = newGrid("dgvRDP", false);
            this.lblVendor = new Label(); this.txtVendor = new TextBox();
            this.lblSerial = new Label(); this.txtSerial = new TextBox();
            this.lblUUID = new Label(); this.txtUUID = new TextBox();
            this.lblName = new Label(); this.txtName = new TextBox();
            this.lblCPU = new Label(); this.txtCPU = new TextBox();
            this.lblRAM = new Label(); this.txtRAM = new TextBox();
            this.txtRAMused = new TextBox(); this.txtRAMfree = new TextBox();
            this.lblSlots = new Label(); this.txtSLOT = new TextBox();
            this.lblRunTime = new Label(); this.txtRunTime = new TextBox();
            this.lblBios = new Label(); this.txtBios = new TextBox();
            this.lblOS = new Label(); this.txtOS = new TextBox();
            this.lblProzesse = new Label(); this.txtProzesse = new TextBox();
            this.lblDisks = new Label(); this.dgvDisks = newGrid("dgvDisks", false);
            this.lblNetwork = new Label(); this.dgvNetwork = newGrid("dgvNetwork", false);
            this.lblServices = new Label(); this.dgvServices = newGrid("dgvServices", false);
            this.lblServiceUser = new Label(); this.dgvServiceUser = newGrid("dgvServiceUser", false);
            this.lblShares = new Label(); this.dgvShares = newGrid("dgvShares", false);
            this.lblProfile = new Label(); this.dgvProfile = newGrid("dgvProfile", false);
            this.lblNetworkConnection = new Label(); this.lvNetworkConnection = new ListView();
            this.lblEnde = new Label();
            // Wartungsvertrag
            this.dgvContract = newGrid("dgvContract", false);
            this.lblBack = new Label();
            this.lblContractCount = new Label();
            this.lblForward = new Label();
            this.btnAddContract = new Button();
            this.lblPartner = new Label(); this.Partner = new ComboBox();
            this.lblName1 = new Label(); this.name1TextBox = new TextBox();
            this.lblName2 = new Label(); this.name2TextBox = new TextBox();
            this.lblStrasse = new Label(); this.strasseTextBox = new TextBox();
            this.lblPLZ = new Label(); this.pLZTextBox = new TextBox();
            this.lblORT = new Label(); this.oRTTextBox = new TextBox();
            this.lblLand = new Label(); this.landTextBox = new TextBox();
            this.lblCustomerNr = new Label(); this.customerNrTextBox = new TextBox();
            this.lblTelHotline = new Label(); this.telHotlineTextBox = new TextBox();
            this.lblEMId = new Label(); this.eMIdTextBox1 = new TextBox();
            this.lblContractNr = new Label(); this.contractNrTextBox = new TextBox();
            this.lblServiceLevel = new Label(); this.serviceLevelTextBox = new TextBox();
            this.lblContractStart = new Label(); this.contractStartDateDateTimePicker = new DateTimePicker();
            this.lblContractEnd = new Label(); this.contractEndDateDateTimePicker = new DateTimePicker();
            this.lblPortalAddress = new Label(); this.portalAddressTextBox = new TextBox();
            this.lblPortalUser = new Label(); this.portalUserTextBox = new TextBox();
            this.lblPortalPassword = new Label(); this.portalPasswordTextBox = new TextBox();
            this.lblInfo = new Label(); this.infoTextBox = new TextBox();

            ((ISupportInitialize)this.protocolDataSet).BeginInit();
            ((ISupportInitialize)this.nodeWatchDataSet).BeginInit();
            foreach (BindingSource bs in new[] { tbl_Prtcl1BindingSource, tbl_Prtcl2ScopeBindingSource, tbl_Prtcl3ObjectBindingSource, tbl_Prtcl4SubjectBindingSource,
                                                 tbl_EventLogsBindingSource, tbl_EmergencyBindingSource, tbl_NodeToEmergencyBindingSource, tbl_AddressBindingSource })
                ((ISupportInitialize)bs).BeginInit();
            foreach (DataGridView dgv in new[] { dgvFilter, dgvScope, dgvObject1, dgvSubject, dgvEventLog, dgvRDP, dgvDisks, dgvNetwork, dgvServices, dgvServiceUser, dgvShares, dgvProfile, dgvContract })
                ((ISupportInitialize)dgv).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabProtocol.SuspendLayout();
            this.tabSystemInfo.SuspendLayout();
            this.tabContract.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // protocolDataSet, nodeWatchDataSet, table adapters
            // 
            this.protocolDataSet.DataSetName = "ProtocolDataSet";
            this.protocolDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tbl_Prtcl1TableAdapter.ClearBeforeFill = true;
            this.tbl_Prtcl2ScopeTableAdapter.ClearBeforeFill = true;
            this.tbl_Prtcl3ObjectTableAdapter.ClearBeforeFill = true;
            this.tbl_Prtcl4SubjectTableAdapter.ClearBeforeFill = true;
            this.tbl_EventLogsTableAdapter.ClearBeforeFill = true;
            this.tbl_EmergencyTableAdapter.ClearBeforeFill = true;
            this.tbl_NodeToEmergencyTableAdapter.ClearBeforeFill = true;
            this.tbl_AddressTableAdapter.ClearBeforeFill = true;
            this.tbl_ContactTableAdapter.ClearBeforeFill = true;
            // 
            // binding sources: the protocol levels are filtered separately (FormProtocol.Filter.cs);
            // the contract sources bind to their tables, which initEmergency sets again.
            // 
            this.tbl_Prtcl1BindingSource.DataMember = "tbl_Prtcl1";
            this.tbl_Prtcl1BindingSource.DataSource = this.protocolDataSet;
            this.tbl_Prtcl2ScopeBindingSource.DataMember = "tbl_Prtcl2Scope";
            this.tbl_Prtcl2ScopeBindingSource.DataSource = this.protocolDataSet;
            this.tbl_Prtcl2ScopeBindingSource.CurrentChanged += new EventHandler(this.tbl_Prtcl2ScopeBindingSource_CurrentChanged);
            this.tbl_Prtcl3ObjectBindingSource.DataMember = "tbl_Prtcl3Object";
            this.tbl_Prtcl3ObjectBindingSource.DataSource = this.protocolDataSet;
            this.tbl_Prtcl3ObjectBindingSource.CurrentChanged += new EventHandler(this.tbl_Prtcl3ObjectBindingSource_CurrentChanged);
            this.tbl_Prtcl4SubjectBindingSource.DataMember = "tbl_Prtcl4Subject";
            this.tbl_Prtcl4SubjectBindingSource.DataSource = this.protocolDataSet;
            this.tbl_Prtcl4SubjectBindingSource.CurrentChanged += new EventHandler(this.tbl_Prtcl4SubjectBindingSource_CurrentChanged);
            this.tbl_EventLogsBindingSource.DataMember = "tbl_EventLogs";
            this.tbl_EventLogsBindingSource.DataSource = this.protocolDataSet;
            this.tbl_EventLogsBindingSource.CurrentChanged += new EventHandler(this.tbl_Prtcl4SubjectBindingSource_CurrentChanged);
            this.tbl_EmergencyBindingSource.DataSource = this.nodeWatchDataSet.tbl_Emergency;
            this.tbl_NodeToEmergencyBindingSource.DataSource = this.nodeWatchDataSet.tbl_NodeToEmergency;
            this.tbl_AddressBindingSource.DataSource = this.nodeWatchDataSet.tbl_Address;
            // 
            // bgwCPU: the CPU load of the node while the system information is open
            // 
            this.bgwCPU.WorkerReportsProgress = true;
            this.bgwCPU.WorkerSupportsCancellation = true;
            this.bgwCPU.DoWork += new DoWorkEventHandler(this.Work);
            this.bgwCPU.ProgressChanged += new ProgressChangedEventHandler(this.UpdateProgressBar);
            this.bgwCPU.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.WorkerEnd);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabProtocol);
            this.tabControl.Controls.Add(this.tabSystemInfo);
            this.tabControl.Controls.Add(this.tabContract);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new Size(1170, 720);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new EventHandler(this.evt_TabSelected);
            // 
            // tabProtocol (docked from the last control to the first)
            // 
            this.tabProtocol.Controls.Add(this.dgvSubject);
            this.tabProtocol.Controls.Add(this.dgvEventLog);
            this.tabProtocol.Controls.Add(this.dgvObject1);
            this.tabProtocol.Controls.Add(this.dgvScope);
            this.tabProtocol.Controls.Add(this.ProtocolTextBox);
            this.tabProtocol.Controls.Add(this.panelFilter);
            this.tabProtocol.Controls.Add(this.dgvFilter);
            this.tabProtocol.Location = new Point(4, 22);
            this.tabProtocol.Name = "tabProtocol";
            this.tabProtocol.Size = new Size(1162, 694);
            this.tabProtocol.Padding = new Padding(3);
            this.tabProtocol.Text = "Protokoll";
            this.tabProtocol.UseVisualStyleBackColor = true;
            // 
            // dgvFilter: the check types; the selected ones filter the protocol
            // 
            this.dgvFilter.Columns.AddRange(new DataGridViewColumn[] {
                newColumn("fiScopeID", "ID", "ID", 40, false),
                newColumn("fiScopeText", "Prüfung", "Display", 150) });
            this.dgvFilter.Columns["fiScopeText"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvFilter.Dock = DockStyle.Left;
            this.dgvFilter.MultiSelect = true;
            this.dgvFilter.Width = 170;
            this.dgvFilter.SelectionChanged += new EventHandler(this.dgvFilter_SelectionChanged);
            // 
            // panelFilter
            // 
            this.chkHistory.AutoSize = true;
            this.chkHistory.Checked = true;
            this.chkHistory.Location = new Point(10, 7);
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.Text = "Zeitraum von";
            this.chkHistory.CheckedChanged += new EventHandler(this.evt_FilterDateChanged);
            this.dtpVon.Format = DateTimePickerFormat.Short;
            this.dtpVon.Location = new Point(120, 5);
            this.dtpVon.Name = "dtpVon";
            this.dtpVon.Size = new Size(110, 21);
            this.dtpVon.Value = DateTime.Today;
            this.dtpVon.ValueChanged += new EventHandler(this.evt_FilterDateChanged);
            this.lblBis.AutoSize = true;
            this.lblBis.Location = new Point(240, 8);
            this.lblBis.Name = "lblBis";
            this.lblBis.Text = "bis";
            this.dtpBis.Format = DateTimePickerFormat.Short;
            this.dtpBis.Location = new Point(270, 5);
            this.dtpBis.Name = "dtpBis";
            this.dtpBis.Size = new Size(110, 21);
            this.dtpBis.Value = DateTime.Today;
            this.dtpBis.ValueChanged += new EventHandler(this.evt_FilterDateChanged);
            this.lblCountCaption.AutoSize = true;
            this.lblCountCaption.Location = new Point(410, 8);
            this.lblCountCaption.Name = "lblCountCaption";
            this.lblCountCaption.Text = "Einträge:";
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(470, 8);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "0";
            this.panelFilter.Controls.AddRange(new Control[] { this.chkHistory, this.dtpVon, this.lblBis, this.dtpBis, this.lblCountCaption, this.lblCount });
            this.panelFilter.Dock = DockStyle.Top;
            this.panelFilter.Height = 32;
            this.panelFilter.Name = "panelFilter";
            // 
            // dgvScope: the runs of the checks (one row per status period)
            // 
            this.dgvScope.Columns.AddRange(new DataGridViewColumn[] {
                newColumn("scMarker", "", "", 20),
                newImageColumn("imgState"),
                newColumn("scScopeText", "Prüfung", "", 110),
                newColumn("scVonZeit", "von", "", 140),
                newColumn("scBisZeit", "bis", "", 140),
                newColumn("Statusdauer", "Dauer", "", 140),
                newColumn("scCheckInterval", "Intervall", "CheckInterval", 70),
                newColumn("scPSCID", "PSCID", "PSCID", 60, false),
                newColumn("scTestScope", "TestScope", "TestScope", 60, false),
                newColumn("dgvScopeStatus", "Status", "Status", 60, false),
                newColumn("scDateTime", "Beginn", "DateTime", 60, false),
                newColumn("scLastCheckTime", "Letzte Prüfung", "LastCheckTime", 60, false) });
            this.dgvScope.Columns["scVonZeit"].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
            this.dgvScope.Columns["scBisZeit"].DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
            this.dgvScope.DataSource = this.tbl_Prtcl2ScopeBindingSource;
            this.dgvScope.Dock = DockStyle.Top;
            this.dgvScope.Height = 200;
            this.dgvScope.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvScope_CellFormatting);
            // 
            // dgvObject1: the objects of the current run
            // 
            this.dgvObject1.Columns.AddRange(new DataGridViewColumn[] {
                newImageColumn("imgObjectState"),
                newColumn("objObject", "Objekt", "Object", 400),
                newColumn("objOBJKEY", "Schlüssel", "OBJKEY", 250),
                newColumn("dgvObjectStatus", "Status", "Status", 60, false) });
            this.dgvObject1.Columns["objObject"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvObject1.DataSource = this.tbl_Prtcl3ObjectBindingSource;
            this.dgvObject1.Dock = DockStyle.Top;
            this.dgvObject1.Height = 140;
            this.dgvObject1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvObject_CellFormatting);
            // 
            // dgvSubject: the subjects of the current object
            // 
            this.dgvSubject.Columns.AddRange(new DataGridViewColumn[] {
                newImageColumn("imgSubjectState"),
                newColumn("subjectSubject", "Subjekt", "Subject", 250),
                newColumn("subjectDatTim", "Zeit", "DatTim", 130),
                newColumn("subjectValue1", "Wert 1", "Value1", 90),
                newColumn("subjectValue2", "Wert 2", "Value2", 90),
                newColumn("subjectValue3", "Wert 3", "Value3", 90),
                newColumn("subjectValue4", "Wert 4", "Value4", 90),
                newColumn("subjectValue5", "Wert 5", "Value5", 90),
                newColumn("subjectValue6", "Wert 6", "Value6", 90),
                newColumn("dgvSubjectStatus", "Status", "Status", 60, false),
                newColumn("subjectMessage", "Meldung", "Message", 60, false) });
            this.dgvSubject.DataSource = this.tbl_Prtcl4SubjectBindingSource;
            this.dgvSubject.Dock = DockStyle.Fill;
            this.dgvSubject.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvSubject_CellFormatting);
            this.dgvSubject.SelectionChanged += new EventHandler(this.evt_dgvSubject_SelectionChanged);
            // 
            // dgvEventLog: in place of dgvSubject for event log objects
            // 
            this.dgvEventLog.Columns.AddRange(new DataGridViewColumn[] {
                newImageColumn("imgEventLogState"),
                newColumn("evtTimeGenerated", "Zeit", "TimeGenerated", 130),
                newColumn("evtSourceName", "Quelle", "SourceName", 200),
                newColumn("evtEventCode", "Ereignis-ID", "EventCode", 80),
                newColumn("evtType", "Typ", "Type", 90),
                newColumn("evtUser", "Benutzer", "User", 150),
                newColumn("evtGroupCount", "Anzahl", "GroupCount", 60),
                newColumn("evtEventType", "EventType", "EventType", 60, false),
                newColumn("evtMessage", "Meldung", "Message", 60, false) });
            this.dgvEventLog.DataSource = this.tbl_EventLogsBindingSource;
            this.dgvEventLog.Dock = DockStyle.Fill;
            this.dgvEventLog.Visible = false;
            this.dgvEventLog.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvEventLog_CellFormatting);
            this.dgvEventLog.SelectionChanged += new EventHandler(this.evt_dgvSubject_SelectionChanged);
            // 
            // ProtocolTextBox: the message of the current subject or event
            // 
            this.ProtocolTextBox.BackColor = SystemColors.Window;
            this.ProtocolTextBox.Dock = DockStyle.Bottom;
            this.ProtocolTextBox.Height = 110;
            this.ProtocolTextBox.Name = "ProtocolTextBox";
            this.ProtocolTextBox.ReadOnly = true;
            this.ProtocolTextBox.Text = "";
            // 
            // tabSystemInfo: panel2 scrolls; loadSystemInfo moves the sections below each other
            // 
            this.tabSystemInfo.Controls.Add(this.panel2);
            this.tabSystemInfo.Location = new Point(4, 22);
            this.tabSystemInfo.Name = "tabSystemInfo";
            this.tabSystemInfo.Size = new Size(1162, 694);
            this.tabSystemInfo.Padding = new Padding(3);
            this.tabSystemInfo.Text = "Systeminformation";
            this.tabSystemInfo.UseVisualStyleBackColor = true;
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = SystemColors.Window;
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1156, 688);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.lblTitle.Location = new Point(10, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblWorkstation.AutoSize = true;
            this.lblWorkstation.Location = new Point(230, 9);
            this.lblWorkstation.Name = "lblWorkstation";
            this.lblWorkstation.Text = "Angemeldet:";
            this.txtUser.Location = new Point(310, 6);
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            this.txtUser.Size = new Size(240, 20);
            this.txtWorkstate.Location = new Point(555, 6);
            this.txtWorkstate.Name = "txtWorkstate";
            this.txtWorkstate.ReadOnly = true;
            this.txtWorkstate.Size = new Size(110, 20);
            this.CPUChart.Location = new Point(700, 7);
            this.CPUChart.Name = "CPUChart";
            this.CPUChart.Size = new Size(150, 18);
            this.txtCPUpercent.Location = new Point(855, 6);
            this.txtCPUpercent.Name = "txtCPUpercent";
            this.txtCPUpercent.ReadOnly = true;
            this.txtCPUpercent.Size = new Size(60, 20);
            // The designer heights of dgvRDP and dgvDisks are the row height loadSystemInfo counts with.
            this.dgvRDP.Columns.AddRange(new DataGridViewColumn[] { newColumn("rdpUser", "RDP-Benutzer", "", 300), newColumn("rdpLogon", "Angemeldet seit", "", 160) });
            this.dgvRDP.Location = new Point(140, 32);
            this.dgvRDP.Size = new Size(500, 22);
            this.dgvRDP.Visible = false;
            addField(this.panel2, this.lblVendor, "lblVendor", "Hersteller", this.txtVendor, "txtVendor", 10, 60, 350);
            addField(this.panel2, this.lblSerial, "lblSerial", "Seriennummer", this.txtSerial, "txtSerial", 10, 85, 350);
            addField(this.panel2, this.lblUUID, "lblUUID", "UUID", this.txtUUID, "txtUUID", 10, 110, 350);
            addField(this.panel2, this.lblName, "lblName", "Modell", this.txtName, "txtName", 10, 135, 350);
            addField(this.panel2, this.lblCPU, "lblCPU", "Prozessor", this.txtCPU, "txtCPU", 10, 160, 350);
            addField(this.panel2, this.lblRAM, "lblRAM", "Arbeitsspeicher", this.txtRAM, "txtRAM", 10, 185, 350);
            this.txtRAMused.Location = new Point(645, 185);
            this.txtRAMused.Name = "txtRAMused";
            this.txtRAMused.ReadOnly = true;
            this.txtRAMused.Size = new Size(90, 20);
            this.txtRAMfree.Location = new Point(740, 185);
            this.txtRAMfree.Name = "txtRAMfree";
            this.txtRAMfree.ReadOnly = true;
            this.txtRAMfree.Size = new Size(90, 20);
            addField(this.panel2, this.lblSlots, "lblSlots", "Speicherplätze (GB)", this.txtSLOT, "txtSLOT", 10, 210, 350);
            addField(this.panel2, this.lblRunTime, "lblRunTime", "Laufzeit", this.txtRunTime, "txtRunTime", 10, 235, 600);
            addField(this.panel2, this.lblBios, "lblBios", "BIOS", this.txtBios, "txtBios", 10, 260, 600);
            addField(this.panel2, this.lblOS, "lblOS", "Betriebssystem", this.txtOS, "txtOS", 10, 285, 600);
            addField(this.panel2, this.lblProzesse, "lblProzesse", "Prozesse", this.txtProzesse, "txtProzesse", 10, 310, 100);
            DataGridViewColumn[] diskColumns = {
                newColumn("Drive", "Laufwerk", "", 70), newColumn("SystemDrive", "System", "", 50), newColumn("Size", "Größe", "", 90),
                newColumn("Used", "Belegt", "", 90), newImageColumn("Image", "Belegung"), newColumn("Free", "Frei", "", 90),
                newColumn("Description", "Beschreibung", "", 200), newColumn("FileSystem", "Dateisystem", "", 90) };
            diskColumns[4].Width = 110;
            foreach (string name in new[] { "Size", "Used", "Free" }) diskColumns.First(c => c.Name == name).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvDisks.Columns.AddRange(diskColumns);
            this.dgvNetwork.Columns.AddRange(new DataGridViewColumn[] {
                newColumn("nwAdapter", "Adapter", "", 120), newColumn("nwMAC", "MAC-Adresse", "", 150), newColumn("nwIP", "IP-Adresse", "", 280), newColumn("nwInfo", "", "", 100) });
            // Columns 0 to 8 get their captions from loadSystemInfo; Started, State and Status stay empty.
            this.dgvServices.Columns.AddRange(new DataGridViewColumn[] {
                newColumn("svName", "Name", "", 120), newColumn("svDisplayName", "DisplayName", "", 120), newColumn("svPathName", "Pfad", "", 200),
                newColumn("svCaption", "Caption", "", 120), newColumn("svDescription", "Description", "", 200), newColumn("svErrorControl", "ErrorControl", "", 80),
                newColumn("svProcessId", "ProcessID", "", 80), newColumn("svStartMode", "StartMode", "", 100), newColumn("svStartName", "StartName", "", 160),
                newColumn("svStarted", "Started", "", 60, false), newColumn("svState", "State", "", 60, false), newColumn("svStatus", "Status", "", 60, false) });
            this.dgvServiceUser.Columns.AddRange(new DataGridViewColumn[] {
                newColumn("suService", "ServiceName", "", 220), newColumn("suDisplayName", "DisplayName", "", 220), newColumn("suUser", "UserName", "", 260) });
            // RowCount counts the new-row line here, which loadSystemInfo allows for.
            this.dgvServiceUser.AllowUserToAddRows = true;
            this.dgvServiceUser.ReadOnly = false;
            this.dgvServiceUser.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgvShares.Columns.AddRange(new DataGridViewColumn[] {
                newColumn("shName", "Name", "", 120), newColumn("shPath", "Pfad", "", 250), newColumn("shCaption", "Beschreibung", "", 200),
                newColumn("shMaximumAllowed", "Max. Verbindungen", "", 110), newColumn("shStatus", "Status", "", 80) });
            this.dgvProfile.Columns.AddRange(new DataGridViewColumn[] {
                newColumn("profilePath", "Pfad", "", 250), newColumn("profileRoaming", "Roaming", "", 70), newColumn("profileStatus", "Geladen", "", 70),
                newColumn("profileSID", "SID", "", 300), newColumn("profileLastUsed", "Zuletzt verwendet", "", 120) });
            this.dgvProfile.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvProfile_CellFormatting);
            int gridTop = 340;
            foreach (var section in new[] {
                Tuple.Create(this.lblDisks, "lblDisks", "Laufwerke", (Control)this.dgvDisks),
                Tuple.Create(this.lblNetwork, "lblNetwork", "Netzwerk", (Control)this.dgvNetwork),
                Tuple.Create(this.lblServices, "lblServices", "Dienste", (Control)this.dgvServices),
                Tuple.Create(this.lblServiceUser, "lblServiceUser", "Dienstkonten", (Control)this.dgvServiceUser),
                Tuple.Create(this.lblShares, "lblShares", "Freigaben", (Control)this.dgvShares),
                Tuple.Create(this.lblProfile, "lblProfile", "Profile", (Control)this.dgvProfile),
                Tuple.Create(this.lblNetworkConnection, "lblNetworkConnection", "Netzwerkverbindungen", (Control)this.lvNetworkConnection) })
            {
                section.Item1.AutoSize = true;
                section.Item1.Location = new Point(10, gridTop);
                section.Item1.Name = section.Item2;
                section.Item1.Text = section.Item3;
                section.Item4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                section.Item4.Location = new Point(140, gridTop);
                section.Item4.Size = new Size(995, 22);
                this.panel2.Controls.Add(section.Item1);
                this.panel2.Controls.Add(section.Item4);
                gridTop += 30;
            }
            this.lvNetworkConnection.Columns.Add("Verbindung", 800);
            this.lvNetworkConnection.Name = "lvNetworkConnection";
            this.lvNetworkConnection.View = View.Details;
            this.lblEnde.Location = new Point(10, gridTop);
            this.lblEnde.Name = "lblEnde";
            this.lblEnde.Size = new Size(10, 20);
            this.lblEnde.Visible = false;
            this.panel2.Controls.AddRange(new Control[] { this.lblTitle, this.lblWorkstation, this.txtUser, this.txtWorkstate, this.CPUChart, this.txtCPUpercent,
                                                          this.dgvRDP, this.txtRAMused, this.txtRAMfree, this.lblEnde });
            // 
            // tabContract: a column per contract in dgvContract, the current contract below
            // 
            this.tabContract.Location = new Point(4, 22);
            this.tabContract.Name = "tabContract";
            this.tabContract.Size = new Size(1162, 694);
            this.tabContract.Padding = new Padding(3);
            this.tabContract.Text = "Wartungsvertrag";
            this.tabContract.UseVisualStyleBackColor = true;
            DataGridViewTextBoxColumn colContract = newColumn("colContract", "", "", 10);
            colContract.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvContract.Columns.Add(colContract);
            this.dgvContract.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvContract.ColumnHeadersVisible = false;
            this.dgvContract.Location = new Point(10, 10);
            this.dgvContract.ScrollBars = ScrollBars.Horizontal;
            this.dgvContract.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
            this.dgvContract.Size = new Size(1130, 64);
            this.dgvContract.CellClick += new DataGridViewCellEventHandler(this.evt_dgvContractClick);
            this.dgvContract.SelectionChanged += new EventHandler(this.evt_dgvSelectionChanged);
            foreach (Label nav in new[] { this.lblBack, this.lblForward })
            {
                nav.BorderStyle = BorderStyle.FixedSingle;
                nav.Size = new Size(30, 24);
                nav.TextAlign = ContentAlignment.MiddleCenter;
                nav.MouseDown += new MouseEventHandler(this.evt_lblMouseDown);
                nav.MouseUp += new MouseEventHandler(this.evt_lblMouseUp);
                nav.MouseLeave += new EventHandler(this.evt_lblMouseLeave);
            }
            this.lblBack.Location = new Point(10, 84);
            this.lblBack.Name = "lblBack";
            this.lblBack.Text = "<";
            this.lblBack.Click += new EventHandler(this.lblBack_Click);
            this.lblBack.Click += new EventHandler(this.evt_BindingNavigatorClick);
            this.lblContractCount.Location = new Point(45, 84);
            this.lblContractCount.Name = "lblContractCount";
            this.lblContractCount.Size = new Size(80, 24);
            this.lblContractCount.Text = "0 von 0";
            this.lblContractCount.TextAlign = ContentAlignment.MiddleCenter;
            this.lblForward.Location = new Point(130, 84);
            this.lblForward.Name = "lblForward";
            this.lblForward.Text = ">";
            this.lblForward.Click += new EventHandler(this.lblForward_Click);
            this.lblForward.Click += new EventHandler(this.evt_BindingNavigatorClick);
            this.btnAddContract.Location = new Point(180, 82);
            this.btnAddContract.Name = "btnAddContract";
            this.btnAddContract.Size = new Size(150, 28);
            this.btnAddContract.Text = "Vertrag hinzufügen";
            this.btnAddContract.Click += new EventHandler(this.btnAddContract_Click);
            this.tabContract.Controls.AddRange(new Control[] { this.dgvContract, this.lblBack, this.lblContractCount, this.lblForward, this.btnAddContract });
            addField(this.tabContract, this.lblPartner, "lblPartner", "Partner", this.Partner, "Partner", 10, 125, 300);
            addField(this.tabContract, this.lblName1, "lblName1", "Name 1", this.name1TextBox, "name1TextBox", 10, 153, 300);
            addField(this.tabContract, this.lblName2, "lblName2", "Name 2", this.name2TextBox, "name2TextBox", 10, 181, 300);
            addField(this.tabContract, this.lblStrasse, "lblStrasse", "Straße", this.strasseTextBox, "strasseTextBox", 10, 209, 300);
            addField(this.tabContract, this.lblPLZ, "lblPLZ", "PLZ", this.pLZTextBox, "pLZTextBox", 10, 237, 80);
            addField(this.tabContract, this.lblORT, "lblORT", "Ort", this.oRTTextBox, "oRTTextBox", 10, 265, 300);
            addField(this.tabContract, this.lblLand, "lblLand", "Land", this.landTextBox, "landTextBox", 10, 293, 300);
            addField(this.tabContract, this.lblCustomerNr, "lblCustomerNr", "Kundennummer", this.customerNrTextBox, "customerNrTextBox", 10, 321, 300);
            addField(this.tabContract, this.lblTelHotline, "lblTelHotline", "Hotline", this.telHotlineTextBox, "telHotlineTextBox", 10, 349, 300);
            addField(this.tabContract, this.lblEMId, "lblEMId", "Vertrags-ID", this.eMIdTextBox1, "eMIdTextBox1", 470, 125, 80);
            addField(this.tabContract, this.lblContractNr, "lblContractNr", "Vertragsnummer", this.contractNrTextBox, "contractNrTextBox", 470, 153, 300);
            addField(this.tabContract, this.lblServiceLevel, "lblServiceLevel", "Service-Level", this.serviceLevelTextBox, "serviceLevelTextBox", 470, 181, 300);
            addField(this.tabContract, this.lblContractStart, "lblContractStart", "Vertragsbeginn", this.contractStartDateDateTimePicker, "contractStartDateDateTimePicker", 470, 209, 120);
            addField(this.tabContract, this.lblContractEnd, "lblContractEnd", "Vertragsende", this.contractEndDateDateTimePicker, "contractEndDateDateTimePicker", 470, 237, 120);
            addField(this.tabContract, this.lblPortalAddress, "lblPortalAddress", "Portal", this.portalAddressTextBox, "portalAddressTextBox", 470, 265, 300);
            addField(this.tabContract, this.lblPortalUser, "lblPortalUser", "Portal-Benutzer", this.portalUserTextBox, "portalUserTextBox", 470, 293, 300);
            addField(this.tabContract, this.lblPortalPassword, "lblPortalPassword", "Portal-Kennwort", this.portalPasswordTextBox, "portalPasswordTextBox", 470, 321, 300);
            addField(this.tabContract, this.lblInfo, "lblInfo", "Info", this.infoTextBox, "infoTextBox", 470, 349, 300);
            this.portalPasswordTextBox.UseSystemPasswordChar = true;
            this.infoTextBox.Multiline = true;
            this.infoTextBox.ScrollBars = ScrollBars.Vertical;
            this.infoTextBox.Height = 80;
            this.Partner.DataSource = this.tbl_AddressBindingSource;
            this.Partner.DisplayMember = "DisplayName";
            this.Partner.ValueMember = "ADRId";
            this.Partner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Partner.Enabled = false;
            this.Partner.DataBindings.Add(new Binding("SelectedValue", this.tbl_EmergencyBindingSource, "ADRIdFK", true));
            this.eMIdTextBox1.DataBindings.Add(new Binding("Text", this.tbl_EmergencyBindingSource, "EMId", true));
            this.eMIdTextBox1.TextChanged += new EventHandler(this.evt_ContractTextChanged);
            this.contractNrTextBox.DataBindings.Add(new Binding("Text", this.tbl_EmergencyBindingSource, "ContractNr", true));
            this.serviceLevelTextBox.DataBindings.Add(new Binding("Text", this.tbl_EmergencyBindingSource, "ServiceLevel", true));
            this.portalUserTextBox.DataBindings.Add(new Binding("Text", this.tbl_EmergencyBindingSource, "PortalUser", true));
            this.infoTextBox.DataBindings.Add(new Binding("Text", this.tbl_EmergencyBindingSource, "Comment", true));
            this.contractStartDateDateTimePicker.DataBindings.Add(new Binding("Value", this.tbl_EmergencyBindingSource, "ContractStartDate", true, DataSourceUpdateMode.OnValidation, DateTimePicker.MinimumDateTime));
            this.contractEndDateDateTimePicker.DataBindings.Add(new Binding("Value", this.tbl_EmergencyBindingSource, "ContractEndDate", true, DataSourceUpdateMode.OnValidation, DateTimePicker.MinimumDateTime));
            this.contractStartDateDateTimePicker.Enabled = false;
            this.contractEndDateDateTimePicker.Enabled = false;
            this.contractStartDateDateTimePicker.Format = DateTimePickerFormat.Short;
            this.contractEndDateDateTimePicker.Format = DateTimePickerFormat.Short;
            this.name1TextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Name1", true));
            this.name2TextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Name2", true));
            this.strasseTextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Strasse", true));
            this.pLZTextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "PLZ", true));
            this.oRTTextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "ORT", true));
            this.landTextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Land", true));
            this.customerNrTextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "KdNr", true));
            this.telHotlineTextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Tel", true));
            this.portalAddressTextBox.DataBindings.Add(new Binding("Text", this.tbl_AddressBindingSource, "Internet", true));
            // 
            // panelBottom
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(1060, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.Text = "Schließen";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 720);
            this.panelBottom.Size = new Size(1170, 40);
            this.panelBottom.Name = "panelBottom";
            // 
            // FormProtocol
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1170, 760);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelBottom);
            this.MinimumSize = new Size(800, 500);
            this.Name = "FormProtocol";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Protokoll";
            this.FormClosing += new FormClosingEventHandler(this.evt_FomrClosing);
            this.Load += new EventHandler(this.FormProtocol_Load);
            ((ISupportInitialize)this.protocolDataSet).EndInit();
            ((ISupportInitialize)this.nodeWatchDataSet).EndInit();
            foreach (BindingSource bs in new[] { tbl_Prtcl1BindingSource, tbl_Prtcl2ScopeBindingSource, tbl_Prtcl3ObjectBindingSource, tbl_Prtcl4SubjectBindingSource,
                                                 tbl_EventLogsBindingSource, tbl_EmergencyBindingSource, tbl_NodeToEmergencyBindingSource, tbl_AddressBindingSource })
                ((ISupportInitialize)bs).EndInit();
            foreach (DataGridView dgv in new[] { dgvFilter, dgvScope, dgvObject1, dgvSubject, dgvEventLog, dgvRDP, dgvDisks, dgvNetwork, dgvServices, dgvServiceUser, dgvShares, dgvProfile, dgvContract })
                ((ISupportInitialize)dgv).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabContract.ResumeLayout(false);
            this.tabContract.PerformLayout();
            this.tabSystemInfo.ResumeLayout(false);
            this.tabProtocol.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ProtocolDataSet protocolDataSet;
        private NodeWatchDataSet nodeWatchDataSet;
        private ProtocolDataSetTableAdapters.tbl_Prtcl1TableAdapter tbl_Prtcl1TableAdapter;
        private ProtocolDataSetTableAdapters.tbl_Prtcl2ScopeTableAdapter tbl_Prtcl2ScopeTableAdapter;
        private ProtocolDataSetTableAdapters.tbl_Prtcl3ObjectTableAdapter tbl_Prtcl3ObjectTableAdapter;
        private ProtocolDataSetTableAdapters.tbl_Prtcl4SubjectTableAdapter tbl_Prtcl4SubjectTableAdapter;
        private ProtocolDataSetTableAdapters.tbl_EventLogsTableAdapter tbl_EventLogsTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_EmergencyTableAdapter tbl_EmergencyTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter tbl_NodeToEmergencyTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter tbl_AddressTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter tbl_ContactTableAdapter;
        private BindingSource tbl_Prtcl1BindingSource, tbl_Prtcl2ScopeBindingSource, tbl_Prtcl3ObjectBindingSource, tbl_Prtcl4SubjectBindingSource, tbl_EventLogsBindingSource;
        private BindingSource tbl_EmergencyBindingSource, tbl_NodeToEmergencyBindingSource, tbl_AddressBindingSource;
        private BackgroundWorker bgwCPU;
        private TabControl tabControl;
        private TabPage tabProtocol, tabSystemInfo, tabContract;
        private Panel panelBottom, panelFilter, panel2;
        private Button btnClose, btnAddContract;
        private CheckBox chkHistory;
        private DateTimePicker dtpVon, dtpBis;
        private Label lblBis, lblCountCaption, lblCount;
        private DataGridView dgvFilter, dgvScope, dgvObject1, dgvSubject, dgvEventLog;
        private RichTextBox ProtocolTextBox;
        private Label lblTitle, lblWorkstation, lblVendor, lblSerial, lblUUID, lblName, lblCPU, lblRAM, lblSlots, lblRunTime, lblBios, lblOS, lblProzesse;
        private TextBox txtUser, txtWorkstate, txtCPUpercent, txtVendor, txtSerial, txtUUID, txtName, txtCPU, txtRAM, txtRAMused, txtRAMfree, txtSLOT, txtRunTime, txtBios, txtOS, txtProzesse;
        private ProgressBar CPUChart;
        private Label lblDisks, lblNetwork, lblServices, lblServiceUser, lblShares, lblProfile, lblNetworkConnection, lblEnde;
        private DataGridView dgvRDP, dgvDisks, dgvNetwork, dgvServices, dgvServiceUser, dgvShares, dgvProfile;
        private ListView lvNetworkConnection;
        private DataGridView dgvContract;
        private Label lblBack, lblContractCount, lblForward;
        private Label lblPartner, lblName1, lblName2, lblStrasse, lblPLZ, lblORT, lblLand, lblCustomerNr, lblTelHotline;
        private Label lblEMId, lblContractNr, lblServiceLevel, lblContractStart, lblContractEnd, lblPortalAddress, lblPortalUser, lblPortalPassword, lblInfo;
        private ComboBox Partner;
        private TextBox name1TextBox, name2TextBox, strasseTextBox, pLZTextBox, oRTTextBox, landTextBox, customerNrTextBox, telHotlineTextBox;
        private TextBox eMIdTextBox1, contractNrTextBox, serviceLevelTextBox, portalAddressTextBox, portalUserTextBox, portalPasswordTextBox, infoTextBox;
        private DateTimePicker contractStartDateDateTimePicker, contractEndDateDateTimePicker;
    }
}
