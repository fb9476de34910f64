using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// AutoWatch true starts the monitoring as soon as the window is shown, as "Überwachung
        /// starten" does (the "AutoWatch" that a restart passes on). With false the start is left
        /// to scSettings.AutostartCheck in Form1_Load. Both callers, FormStart and Form4, pass false.
        /// </summary>
        public Form1(bool AutoWatch)
        {
            blAutoWatch = AutoWatch;
            InitializeComponent();
            this.BackColor = scSettings.colBackground;
            lblTime.Text = DateTime.Now.ToShortTimeString();
            setIntervalls();
            loadData();
            buildNodes();

            SNMPTrapAgent.trapReceived += new clAgent.TrapReceived(evt_TrapReceived);
            SNMPTrapAgent.trapAgentStopped += new clAgent.TrapAgentStopped(evt_TrapAgentStopped);
            ns.ScanProgress += new NetScan.del_Progress(evt_NetworkScanProgress);
            ns.ScanEnd += new NetScan.del_ScanEnd(evt_NetworkScanEnd);

            // The tiles of the AD, group and SQL watch are drawn only where evtResposFormIcons moves
            // them, i.e. when the watch is switched on and its module licensed. DCADE itself always
            // exists, because the close path disposes it without a null check.
            DCADE = new DCADEntries();
            if ((scSettings.WatchADComputer || scSettings.WatchADUser) && NodeWatchLicence.ModuleLicenced.AD_User_Computer)
                DCADE.Draw(this, "Active Directory", (ClientSize.Width - pbNodeWatch.Width - 1108) / 2, ClientSize.Height - 50, scSettings.WatchADUser, scSettings.WatchADComputer);
            if (scSettings.WatchADGroupMember && NodeWatchLicence.ModuleLicenced.AD_Groupmenber)
            {
                ADGroup.initialisation(nodeWatchDataSet1);
                Draw("AD Gruppenmitglieder", ClientSize.Width - 100, 150);
                setCounter();
                ADGroup.OnADGroupCheckStart += ADGroup_OnADGroupCheckStart;
                ADGroup.OnADGroupCheckEnd += ADGroup_OnADGroupCheckEnd;
                blADGroupEvents = true;
            }
            if (scSettings.WatchSQLServer && NodeWatchLicence.ModuleLicenced.SQL_Server)
            {
                SQLTasks.initialisation();
                SQLTasks.Draw(this, "SQL Server Auftragsverlauf", ClientSize.Width - 100, 500);
                SQLTasks.setCounter();
            }
            // Wired last: the handler moves the tiles drawn above.
            this.Resize += new System.EventHandler(this.evtResposFormIcons);
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The group watch raises static events; the handlers go with the form.
                if (blADGroupEvents)
                {
                    ADGroup.OnADGroupCheckStart -= ADGroup_OnADGroupCheckStart;
                    ADGroup.OnADGroupCheckEnd -= ADGroup_OnADGroupCheckEnd;
                    blADGroupEvents = false;
                }
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nodeWatchDataSet1 = new NodeWatch.NodeWatchDataSet();
            this.tbl_NodesTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
            this.dIM_LocationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
            this.dIM_GroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
            this.dIM_PageTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PageTableAdapter();
            this.tbl_TimeTableTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter();
            this.tbl_TimeTable_TimespanTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter();
            this.tbl_IPAddressTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter();
            this.diM_PortgroupTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter();
            this.tbl_PortGroupTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortGroupTableAdapter();
            this.tbl_PortsTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter();
            this.tbl_DisksTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter();
            this.tbl_ServicesTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter();
            this.tbl_EventLogProtocolTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter();
            this.tbl_EventLogTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter();
            this.tbl_ProcessesTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter();
            this.timerNodeWatch = new System.Windows.Forms.Timer(this.components);
            this.timerADWatch = new System.Windows.Forms.Timer(this.components);
            this.timerTime = new System.Windows.Forms.Timer(this.components);
            this.timerWaitUntilStop = new System.Windows.Forms.Timer(this.components);
            this.timerTaeglich = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsMenubutton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.überwachungStartenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überwachungBeendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.neuPositionierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UhrzeitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SNMPQGROUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pbMenu = new System.Windows.Forms.PictureBox();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.pbPower = new System.Windows.Forms.PictureBox();
            this.pbMove = new System.Windows.Forms.PictureBox();
            this.pbTime = new System.Windows.Forms.PictureBox();
            this.pbFilter = new System.Windows.Forms.PictureBox();
            this.lblScanNetwork = new System.Windows.Forms.Label();
            this.btnSNMPInfo = new System.Windows.Forms.Label();
            this.btnNodeCountSwitch = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblNotification = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLink1 = new System.Windows.Forms.Label();
            this.lblLink2 = new System.Windows.Forms.Label();
            this.lblLink3 = new System.Windows.Forms.Label();
            this.lblLink4 = new System.Windows.Forms.Label();
            this.lblLink5 = new System.Windows.Forms.Label();
            this.pbNodeWatch = new System.Windows.Forms.PictureBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.panelNodeInfo = new System.Windows.Forms.Panel();
            this.lblNodename = new System.Windows.Forms.Label();
            this.lblImportant = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblgroup = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblLocationText = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCaption1 = new Label(); this.lblCaption2 = new Label(); this.lblCaption3 = new Label();
            this.lblCaption4 = new Label(); this.lblCaption5 = new Label(); this.lblCaption6 = new Label();
            this.lblCaption7 = new Label(); this.lblCaption8 = new Label(); this.lblCaption9 = new Label();
            this.lblCheck1 = new Label(); this.lblCheck2 = new Label(); this.lblCheck3 = new Label();
            this.lblCheck4 = new Label(); this.lblCheck5 = new Label(); this.lblCheck6 = new Label();
            this.lblCheck7 = new Label(); this.lblCheck8 = new Label(); this.lblCheck9 = new Label();
            this.lblValue1 = new Label(); this.lblValue2 = new Label(); this.lblValue3 = new Label();
            this.lblValue4 = new Label(); this.lblValue5 = new Label(); this.lblValue6 = new Label();
            this.lblValue7 = new Label(); this.lblValue8 = new Label(); this.lblValue9 = new Label();
            this.lblArrow1 = new Label(); this.lblArrow2 = new Label(); this.lblArrow3 = new Label();
            this.lblArrow4 = new Label(); this.lblArrow5 = new Label(); this.lblArrow6 = new Label();
            this.lblArrow7 = new Label(); this.lblArrow8 = new Label(); this.lblArrow9 = new Label();
            this.pbButton1 = new System.Windows.Forms.PictureBox();
            this.pbButton2 = new System.Windows.Forms.PictureBox();
            this.pbButton3 = new System.Windows.Forms.PictureBox();
            this.pbButton4 = new System.Windows.Forms.PictureBox();
            this.pbButton5 = new System.Windows.Forms.PictureBox();
            this.pbButton6 = new System.Windows.Forms.PictureBox();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADGroupPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet1)).BeginInit();
            this.cmsMenubutton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu)).BeginInit();
            this.panelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilter)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNodeWatch)).BeginInit();
            this.panelNodeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton6)).BeginInit();
            this.panelDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // nodeWatchDataSet1
            // 
            this.nodeWatchDataSet1.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TableAdapter
            // 
            this.tbl_NodesTableAdapter1.ClearBeforeFill = true;
            this.dIM_LocationTableAdapter.ClearBeforeFill = true;
            this.dIM_GroupTableAdapter.ClearBeforeFill = true;
            this.dIM_PageTableAdapter.ClearBeforeFill = true;
            this.tbl_TimeTableTableAdapter.ClearBeforeFill = true;
            this.tbl_TimeTable_TimespanTableAdapter.ClearBeforeFill = true;
            this.tbl_IPAddressTableAdapter1.ClearBeforeFill = true;
            this.diM_PortgroupTableAdapter1.ClearBeforeFill = true;
            this.tbl_PortGroupTableAdapter1.ClearBeforeFill = true;
            this.tbl_PortsTableAdapter1.ClearBeforeFill = true;
            this.tbl_DisksTableAdapter1.ClearBeforeFill = true;
            this.tbl_ServicesTableAdapter1.ClearBeforeFill = true;
            this.tbl_EventLogProtocolTableAdapter1.ClearBeforeFill = true;
            this.tbl_EventLogTableAdapter1.ClearBeforeFill = true;
            this.tbl_ProcessesTableAdapter1.ClearBeforeFill = true;
            // 
            // timerNodeWatch (Intervall aus den Einstellungen, siehe Form1_Load)
            // 
            this.timerNodeWatch.Interval = 10000;
            this.timerNodeWatch.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerADWatch
            // 
            this.timerADWatch.Interval = 60000;
            this.timerADWatch.Tick += new System.EventHandler(this.timerADWatch_Tick);
            // 
            // timerTime
            // 
            this.timerTime.Interval = 1000;
            this.timerTime.Tick += new System.EventHandler(this.timerTime_Tick);
            // 
            // timerWaitUntilStop
            // 
            this.timerWaitUntilStop.Interval = 500;
            this.timerWaitUntilStop.Tick += new System.EventHandler(this.timerWaitUntilStop_Tick);
            // 
            // timerTaeglich (einmal am Tag)
            // 
            this.timerTaeglich.Enabled = true;
            this.timerTaeglich.Interval = 86400000;
            this.timerTaeglich.Tick += new System.EventHandler(this.timerTaeglich_Tick);
            // 
            // cmsMenubutton (Eintrag 0 = starten, 1 = beenden, siehe pbMenu_Click)
            // 
            this.cmsMenubutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmsMenubutton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.überwachungStartenToolStripMenuItem,
            this.überwachungBeendenToolStripMenuItem,
            this.toolStripSeparator1,
            this.neuPositionierenToolStripMenuItem,
            this.UhrzeitToolStripMenuItem,
            this.SNMPQGROUPToolStripMenuItem,
            this.toolStripSeparator2,
            this.schließenToolStripMenuItem});
            this.cmsMenubutton.Name = "cmsMenubutton";
            this.cmsMenubutton.Size = new System.Drawing.Size(260, 170);
            this.cmsMenubutton.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.evtCmsMenubuttonClosed);
            this.überwachungStartenToolStripMenuItem.Name = "überwachungStartenToolStripMenuItem";
            this.überwachungStartenToolStripMenuItem.Text = "Überwachung starten";
            this.überwachungStartenToolStripMenuItem.Click += new System.EventHandler(this.überwachungStartenToolStripMenuItem_Click);
            this.überwachungBeendenToolStripMenuItem.Enabled = false;
            this.überwachungBeendenToolStripMenuItem.Name = "überwachungBeendenToolStripMenuItem";
            this.überwachungBeendenToolStripMenuItem.Text = "Überwachung beenden";
            this.überwachungBeendenToolStripMenuItem.Click += new System.EventHandler(this.überwachungBeendenToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.neuPositionierenToolStripMenuItem.Name = "neuPositionierenToolStripMenuItem";
            this.neuPositionierenToolStripMenuItem.Text = "Neu Positionieren";
            this.neuPositionierenToolStripMenuItem.Click += new System.EventHandler(this.neuPositionierenToolStripMenuItem_Click);
            this.UhrzeitToolStripMenuItem.Name = "UhrzeitToolStripMenuItem";
            this.UhrzeitToolStripMenuItem.Text = "Uhrzeit ausblenden";
            this.UhrzeitToolStripMenuItem.Click += new System.EventHandler(this.UhrzeitToolStripMenuItem_Click);
            this.SNMPQGROUPToolStripMenuItem.Name = "SNMPQGROUPToolStripMenuItem";
            this.SNMPQGROUPToolStripMenuItem.Text = "SNMP Abfragegruppen";
            this.SNMPQGROUPToolStripMenuItem.Click += new System.EventHandler(this.SNMPQGROUPToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // pbMenu (wird von evtResposFormIcons unten links gehalten)
            // 
            this.pbMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbMenu.BackColor = System.Drawing.Color.Transparent;
            this.pbMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMenu.Image = global::NodeWatch.Properties.Resources.Menu;
            this.pbMenu.Location = new System.Drawing.Point(1, 749);
            this.pbMenu.Name = "pbMenu";
            this.pbMenu.Size = new System.Drawing.Size(50, 50);
            this.pbMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMenu.TabIndex = 1;
            this.pbMenu.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMenu, "Menü");
            this.pbMenu.Click += new System.EventHandler(this.pbMenu_Click);
            // 
            // panelMenu
            // 
            this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelMenu.Controls.Add(this.pbPower);
            this.panelMenu.Controls.Add(this.pbMove);
            this.panelMenu.Controls.Add(this.pbTime);
            this.panelMenu.Controls.Add(this.pbFilter);
            this.panelMenu.Controls.Add(this.lblScanNetwork);
            this.panelMenu.Controls.Add(this.btnSNMPInfo);
            this.panelMenu.Controls.Add(this.btnNodeCountSwitch);
            this.panelMenu.Controls.Add(this.txtFilter);
            this.panelMenu.Location = new System.Drawing.Point(55, 749);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(560, 50);
            this.panelMenu.TabIndex = 2;
            // 
            // pbPower
            // 
            this.pbPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPower.Image = global::NodeWatch.Properties.Resources.sym50_Power_OFF;
            this.pbPower.Location = new System.Drawing.Point(3, 3);
            this.pbPower.Name = "pbPower";
            this.pbPower.Size = new System.Drawing.Size(44, 44);
            this.pbPower.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPower.TabStop = false;
            this.toolTip1.SetToolTip(this.pbPower, "Überwachung starten / beenden");
            this.pbPower.Click += new System.EventHandler(this.pbPower_Click);
            // 
            // pbMove
            // 
            this.pbMove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMove.Image = global::NodeWatch.Properties.Resources.sym50_HAND_OFF;
            this.pbMove.Location = new System.Drawing.Point(53, 3);
            this.pbMove.Name = "pbMove";
            this.pbMove.Size = new System.Drawing.Size(44, 44);
            this.pbMove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMove.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMove, "Neu Positionieren");
            this.pbMove.Click += new System.EventHandler(this.pbMove_Click);
            // 
            // pbTime
            // 
            this.pbTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbTime.Image = global::NodeWatch.Properties.Resources.sym50_Time_ON;
            this.pbTime.Location = new System.Drawing.Point(103, 3);
            this.pbTime.Name = "pbTime";
            this.pbTime.Size = new System.Drawing.Size(44, 44);
            this.pbTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTime.TabStop = false;
            this.toolTip1.SetToolTip(this.pbTime, "Uhrzeit ein- / ausblenden");
            this.pbTime.Click += new System.EventHandler(this.UhrzeitToolStripMenuItem_Click);
            // 
            // pbFilter
            // 
            this.pbFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFilter.Image = global::NodeWatch.Properties.Resources.FilterOff;
            this.pbFilter.Location = new System.Drawing.Point(153, 3);
            this.pbFilter.Name = "pbFilter";
            this.pbFilter.Size = new System.Drawing.Size(44, 44);
            this.pbFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFilter.TabStop = false;
            this.toolTip1.SetToolTip(this.pbFilter, "Filter ein- / ausschalten");
            this.pbFilter.Click += new System.EventHandler(this.pbFilter_Click);
            // 
            // lblScanNetwork
            // 
            this.lblScanNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScanNetwork.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            this.lblScanNetwork.ForeColor = System.Drawing.Color.White;
            this.lblScanNetwork.Location = new System.Drawing.Point(203, 3);
            this.lblScanNetwork.Name = "lblScanNetwork";
            this.lblScanNetwork.Size = new System.Drawing.Size(44, 44);
            this.lblScanNetwork.Text = "SCAN";
            this.lblScanNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblScanNetwork, "Netzwerk nach neuen Geräten durchsuchen");
            this.lblScanNetwork.Click += new System.EventHandler(this.btnSCAN_Click);
            // 
            // btnSNMPInfo
            // 
            this.btnSNMPInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSNMPInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            this.btnSNMPInfo.ForeColor = System.Drawing.Color.White;
            this.btnSNMPInfo.Location = new System.Drawing.Point(253, 3);
            this.btnSNMPInfo.Name = "btnSNMPInfo";
            this.btnSNMPInfo.Size = new System.Drawing.Size(44, 44);
            this.btnSNMPInfo.Text = "SNMP";
            this.btnSNMPInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.btnSNMPInfo, "SNMP Abfragegruppen");
            this.btnSNMPInfo.Click += new System.EventHandler(this.SNMPQGROUPToolStripMenuItem_Click);
            // 
            // btnNodeCountSwitch
            // 
            this.btnNodeCountSwitch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNodeCountSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.btnNodeCountSwitch.ForeColor = System.Drawing.Color.White;
            this.btnNodeCountSwitch.Location = new System.Drawing.Point(303, 3);
            this.btnNodeCountSwitch.Name = "btnNodeCountSwitch";
            this.btnNodeCountSwitch.Size = new System.Drawing.Size(44, 44);
            this.btnNodeCountSwitch.Text = "0";
            this.btnNodeCountSwitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNodeCountSwitch.Click += new System.EventHandler(this.btnNodeCountSwitch_Click);
            // 
            // txtFilter (Aktiv/Sichtbar = Filter ein, siehe pbFilter_Click)
            // 
            this.txtFilter.Enabled = false;
            this.txtFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.txtFilter.Location = new System.Drawing.Point(355, 11);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(200, 29);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.Visible = false;
            this.txtFilter.TextChanged += new System.EventHandler(this.evtFilterChanged);
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.evtFilterKeyPress);
            this.txtFilter.Enter += new System.EventHandler(this.evtFilterEnter);
            this.txtFilter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.evt_FilterMouseClick);
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.lblTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblTime.Location = new System.Drawing.Point(1130, 5);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(140, 40);
            this.lblTime.Text = "00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNotification
            // 
            this.lblNotification.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNotification.BackColor = System.Drawing.Color.LightYellow;
            this.lblNotification.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNotification.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblNotification.Location = new System.Drawing.Point(340, 300);
            this.lblNotification.Name = "lblNotification";
            this.lblNotification.Size = new System.Drawing.Size(600, 200);
            this.lblNotification.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNotification.Visible = false;
            // 
            // tableLayoutPanel2 (Link 5 in Zeile 0 ... Link 1 in Zeile 4, je 30 Pixel)
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblLink5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLink4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblLink3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblLink2, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblLink1, 0, 4);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1070, 560);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 150);
            this.tableLayoutPanel2.TabIndex = 3;
            setupLinkLabel(this.lblLink1, "lblLink1");
            setupLinkLabel(this.lblLink2, "lblLink2");
            setupLinkLabel(this.lblLink3, "lblLink3");
            setupLinkLabel(this.lblLink4, "lblLink4");
            setupLinkLabel(this.lblLink5, "lblLink5");
            // 
            // pbNodeWatch (Position: evtResposFormIcons)
            // 
            this.pbNodeWatch.BackColor = System.Drawing.Color.Transparent;
            this.pbNodeWatch.Image = global::NodeWatch.Properties.Resources.Watch;
            this.pbNodeWatch.Location = new System.Drawing.Point(1210, 720);
            this.pbNodeWatch.Name = "pbNodeWatch";
            this.pbNodeWatch.Size = new System.Drawing.Size(60, 60);
            this.pbNodeWatch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbNodeWatch.TabStop = false;
            // 
            // lblCopyright (Position: evtResposFormIcons)
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.lblCopyright.ForeColor = System.Drawing.Color.Gray;
            this.lblCopyright.Location = new System.Drawing.Point(1180, 785);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Text = "© nodeWATCH";
            this.lblCopyright.MouseHover += new System.EventHandler(this.evtLabel5MouseHover);
            this.lblCopyright.MouseLeave += new System.EventHandler(this.evtLabel5MouseLeave);
            // 
            // panelNodeInfo (Details des angeklickten Nodes, siehe evt_NodeClick)
            // 
            this.panelNodeInfo.BackColor = System.Drawing.SystemColors.Control;
            this.panelNodeInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNodeInfo.Location = new System.Drawing.Point(400, 150);
            this.panelNodeInfo.Name = "panelNodeInfo";
            this.panelNodeInfo.Size = new System.Drawing.Size(392, 330);
            this.panelNodeInfo.TabIndex = 4;
            this.panelNodeInfo.Visible = false;
            setupInfoLabel(this.lblNodename, "lblNodename", 5, 5, 300, 24);
            this.lblNodename.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblNodename.ForeColor = System.Drawing.Color.DarkBlue;
            setupInfoLabel(this.lblImportant, "lblImportant", 310, 5, 75, 24);
            this.lblImportant.Text = "WICHTIG";
            this.lblImportant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblImportant.Visible = false;
            setupInfoLabel(this.lblInfo, "lblInfo", 5, 32, 380, 20);
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            setupInfoLabel(this.lblLocation, "lblLocation", 5, 55, 185, 20);
            this.lblLocation.ForeColor = System.Drawing.Color.DarkBlue;
            setupInfoLabel(this.lblgroup, "lblgroup", 195, 55, 190, 20);
            setupInfoLabel(this.lblAddress, "lblAddress", 5, 78, 185, 20);
            setupInfoLabel(this.lblLocationText, "lblLocationText", 195, 78, 190, 20);
            setupInfoLabel(this.lblDescription, "lblDescription", 5, 101, 380, 36);
            // Eine Zeile je Prüfung: Bezeichnung, X wenn aktiv, Ergebnis, Pfeil
            setupCheckRow(1, this.lblCaption1, this.lblCheck1, this.lblValue1, this.lblArrow1);
            setupCheckRow(2, this.lblCaption2, this.lblCheck2, this.lblValue2, this.lblArrow2);
            setupCheckRow(3, this.lblCaption3, this.lblCheck3, this.lblValue3, this.lblArrow3);
            setupCheckRow(4, this.lblCaption4, this.lblCheck4, this.lblValue4, this.lblArrow4);
            setupCheckRow(5, this.lblCaption5, this.lblCheck5, this.lblValue5, this.lblArrow5);
            setupCheckRow(6, this.lblCaption6, this.lblCheck6, this.lblValue6, this.lblArrow6);
            setupCheckRow(7, this.lblCaption7, this.lblCheck7, this.lblValue7, this.lblArrow7);
            setupCheckRow(8, this.lblCaption8, this.lblCheck8, this.lblValue8, this.lblArrow8);
            setupCheckRow(9, this.lblCaption9, this.lblCheck9, this.lblValue9, this.lblArrow9);
            // 
            // pbButton1 ... pbButton6 (Tag = Aktion in pbButton1_Click)
            // 
            setupButton(this.pbButton1, "pbButton1", "REFRESH", global::NodeWatch.Properties.Resources.btnRoundRefresh, "Aktualisieren");
            setupButton(this.pbButton2, "pbButton2", "PROTOCOL", global::NodeWatch.Properties.Resources.btnRoundProtocol, "Protokoll");
            setupButton(this.pbButton3, "pbButton3", "SYSTEMINFO", global::NodeWatch.Properties.Resources.btnRoundSysteminfo, "Systeminformationen");
            setupButton(this.pbButton4, "pbButton4", "RESTART", global::NodeWatch.Properties.Resources.btnRoundRestart, "System neu starten");
            setupButton(this.pbButton5, "pbButton5", "EDIT", global::NodeWatch.Properties.Resources.btnRoundEdit, "Node bearbeiten");
            setupButton(this.pbButton6, "pbButton6", "EMERGENCY", global::NodeWatch.Properties.Resources.btnRoundInfo, "Notfallkontakte");
            // 
            // panelDetail
            // 
            this.panelDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDetail.Controls.Add(this.dgvDetail);
            this.panelDetail.Location = new System.Drawing.Point(792, 150);
            this.panelDetail.MaximumSize = new System.Drawing.Size(800, 600);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(450, 330);
            this.panelDetail.TabIndex = 5;
            this.panelDetail.Visible = false;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AutoGenerateColumns = false;
            this.dgvDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStatus, this.colSubject, this.colValue1, this.colValue2, this.colValue3, this.colValue4, this.colValue5, this.colValue6});
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.TabIndex = 0;
            this.dgvDetail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDetail_CellFormatting);
            setupColumn(this.colStatus, "Status", "Status");
            setupColumn(this.colSubject, "Subject", "Bezeichnung");
            setupColumn(this.colValue1, "Value1", "");
            setupColumn(this.colValue2, "Value2", "");
            setupColumn(this.colValue3, "Value3", "");
            setupColumn(this.colValue4, "Value4", "");
            setupColumn(this.colValue5, "Value5", "");
            setupColumn(this.colValue6, "Value6", "");
            // 
            // ADGroupPanel (wird von Draw auf das Formular gelegt)
            // 
            this.ADGroupPanel.Name = "ADGroupPanel";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.lblNotification);
            this.Controls.Add(this.panelDetail);
            this.Controls.Add(this.pbButton1);
            this.Controls.Add(this.pbButton2);
            this.Controls.Add(this.pbButton3);
            this.Controls.Add(this.pbButton4);
            this.Controls.Add(this.pbButton5);
            this.Controls.Add(this.pbButton6);
            this.Controls.Add(this.panelNodeInfo);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.pbNodeWatch);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.pbMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "nodeWATCH - Überwachung";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.evt_FormCLosed);
            this.Click += new System.EventHandler(this.Form1_Click);
            this.DoubleClick += new System.EventHandler(this.ResizeWindow);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.evtPaint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.evtForm1MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet1)).EndInit();
            this.cmsMenubutton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu)).EndInit();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilter)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbNodeWatch)).EndInit();
            this.panelNodeInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbButton6)).EndInit();
            this.panelDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void setupLinkLabel(Label lbl, string name)
        {
            lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lbl.ForeColor = System.Drawing.Color.DimGray;
            lbl.Name = name;
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbl.Visible = false;
        }

        private void setupInfoLabel(Label lbl, string name, int x, int y, int width, int height)
        {
            lbl.AutoSize = false;
            lbl.Location = new System.Drawing.Point(x, y);
            lbl.Name = name;
            lbl.Size = new System.Drawing.Size(width, height);
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelNodeInfo.Controls.Add(lbl);
        }

        private void setupCheckRow(int row, Label caption, Label check, Label value, Label arrow)
        {
            int y = 142 + (row - 1) * 20;
            setupInfoLabel(caption, "lblCaption" + row, 5, y, 110, 19);
            setupInfoLabel(check, "lblCheck" + row, 118, y, 20, 19);
            check.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            setupInfoLabel(value, "lblValue" + row, 141, y, 220, 19);
            setupInfoLabel(arrow, "lblArrow" + row, 364, y, 20, 19);
            arrow.Text = "►";
            arrow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // A click on the row shows the check's results beside the panel (evt_CheckRowClick).
            caption.Tag = value.Tag = arrow.Tag = row;
            caption.Click += evt_CheckRowClick; value.Click += evt_CheckRowClick; arrow.Click += evt_CheckRowClick;
        }

        private void setupButton(PictureBox pb, string name, string action, Image image, string toolTip)
        {
            pb.BackColor = System.Drawing.Color.White;
            pb.Cursor = System.Windows.Forms.Cursors.Hand;
            pb.Image = image;
            pb.Name = name;
            pb.Size = new System.Drawing.Size(60, 60);
            pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pb.TabStop = false;
            pb.Tag = action;
            pb.Visible = false;
            this.toolTip1.SetToolTip(pb, toolTip);
            pb.Click += new System.EventHandler(this.pbButton1_Click);
            pb.Paint += new System.Windows.Forms.PaintEventHandler(this.evt_PaintRoundImage);
        }

        private void setupColumn(DataGridViewTextBoxColumn col, string property, string header)
        {
            col.DataPropertyName = property;
            col.HeaderText = header;
            col.Name = property;
            col.ReadOnly = true;
        }

        #endregion

        private System.Windows.Forms.Timer timerNodeWatch;
        private System.Windows.Forms.Timer timerADWatch;
        private System.Windows.Forms.Timer timerTime;
        private System.Windows.Forms.Timer timerWaitUntilStop;
        private System.Windows.Forms.Timer timerTaeglich;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip cmsMenubutton;
        private System.Windows.Forms.ToolStripMenuItem überwachungStartenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem überwachungBeendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem neuPositionierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UhrzeitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SNMPQGROUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.PictureBox pbMenu;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.PictureBox pbPower;
        private System.Windows.Forms.PictureBox pbMove;
        private System.Windows.Forms.PictureBox pbTime;
        private System.Windows.Forms.PictureBox pbFilter;
        private System.Windows.Forms.Label lblScanNetwork;
        private System.Windows.Forms.Label btnSNMPInfo;
        private System.Windows.Forms.Label btnNodeCountSwitch;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblNotification;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblLink1;
        private System.Windows.Forms.Label lblLink2;
        private System.Windows.Forms.Label lblLink3;
        private System.Windows.Forms.Label lblLink4;
        private System.Windows.Forms.Label lblLink5;
        private System.Windows.Forms.PictureBox pbNodeWatch;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Panel panelNodeInfo;
        private System.Windows.Forms.Label lblNodename;
        private System.Windows.Forms.Label lblImportant;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblgroup;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblLocationText;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCaption1, lblCaption2, lblCaption3, lblCaption4, lblCaption5, lblCaption6, lblCaption7, lblCaption8, lblCaption9;
        private System.Windows.Forms.Label lblCheck1, lblCheck2, lblCheck3, lblCheck4, lblCheck5, lblCheck6, lblCheck7, lblCheck8, lblCheck9;
        private System.Windows.Forms.Label lblValue1, lblValue2, lblValue3, lblValue4, lblValue5, lblValue6, lblValue7, lblValue8, lblValue9;
        private System.Windows.Forms.Label lblArrow1, lblArrow2, lblArrow3, lblArrow4, lblArrow5, lblArrow6, lblArrow7, lblArrow8, lblArrow9;
        private System.Windows.Forms.PictureBox pbButton1;
        private System.Windows.Forms.PictureBox pbButton2;
        private System.Windows.Forms.PictureBox pbButton3;
        private System.Windows.Forms.PictureBox pbButton4;
        private System.Windows.Forms.PictureBox pbButton5;
        private System.Windows.Forms.PictureBox pbButton6;
        private System.Windows.Forms.Panel panelDetail;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue6;
        private System.Windows.Forms.Panel ADGroupPanel;
        private NodeWatch.NodeWatchDataSet nodeWatchDataSet1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter tbl_NodesTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter dIM_GroupTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_PageTableAdapter dIM_PageTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter tbl_TimeTableTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter tbl_TimeTable_TimespanTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter tbl_IPAddressTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter diM_PortgroupTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortGroupTableAdapter tbl_PortGroupTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter tbl_PortsTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter tbl_DisksTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter tbl_ServicesTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter tbl_EventLogProtocolTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter tbl_EventLogTableAdapter1;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter tbl_ProcessesTableAdapter1;
    }
}
