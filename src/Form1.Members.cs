using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The values of nodeIcon.location.NodeType that the check loops look for: a node tile, and a
        /// container (page) that holds its own table of node tiles.
        /// </summary>
        private enum NodeTypeEnum
        {
            GROUPNode = 3,
            DynamicNode = 4
        }

        private bool blAutoWatch;
        private bool blADGroupEvents;
        private bool blShowWatchCount;

        private nodeIcon basisPanelx;
        /// <summary>The tile whose info panel is open (a nodeIcon), or null.</summary>
        private object currentObject;
        private knoten objDynNode;
        private DCADEntries DCADE;
        private clAgent SNMPTrapAgent = new clAgent();
        private NetScan ns = new NetScan();

        private ActionWhenReady EndState;
        /// <summary>Watch state before the last stop request; a restart resumes watching if it was Run.</summary>
        private ActionWhenReady LastState = ActionWhenReady.StopWatch;
        private bool FlipMode;
        private int FormHeight;
        private int intStartDay;
        private int WatchNodeCount;

        // AD group tiles built by Draw
        private int intElementID;
        private int ADShapeCount;
        private Panel[] dynPanel;
        private PictureBox[] dynPictureBox;
        private Label[] dynlblCount;

        // Timer intervals (ms) and, per check, the number of timer ticks between two runs
        private int WatchIntervallFrequencyNode = 10000;
        private int WatchIntervallFrequencyAD = 60000;
        private int Intervall_EventLogStartCount;
        private int Intervall_DiskStartCount;
        private int Intervall_ServiceStartCount;
        private int Intervall_ProcessStartCount;
        private int Intervall_PortStartCount;
        private int Intervall_SNMPStartCount;
        private int Intervall_PingStartCount;
        private int Intervall_ADUserLockedStartCount;
        private int Intervall_ADUserWatchStartCount;
        private int Intervall_ADUserComputerStartCount;
        private int Intervall_ADGroupStartCount;
        private int Intervall_SQLServerStartCount;

        // Countdowns; a check is due when its count drops below 1 (startCheck, timerADWatch_Tick)
        private int NODE_WMI_EventLog_COUNT;
        private int NODE_WMI_Disk_COUNT;
        private int NODE_WMI_Service_COUNT;
        private int NODE_WMI_Process_COUNT;
        private int NODE_Port_COUNT;
        private int NODE_SNMP_COUNT;
        private int NODE_Ping_COUNT;
        private int ADUserComputer_Count;
        private int ADUserLocked_Count;
        private int ADUserWatch_Count;
        private int ADGroup_Count;
        private int SQLServer_Count;

        /// <summary>
        /// Each timer ticks at the shortest interval of the checks it drives (at least one second);
        /// a check with a longer interval runs every interval/tick ticks.
        /// </summary>
        private void setIntervalls()
        {
            WatchIntervallFrequencyNode = Math.Max(1000, Math.Min(Math.Min(Math.Min(scSettings.WatchIntervallPing, scSettings.WatchIntervallPort),
                Math.Min(scSettings.WatchIntervallDisk, scSettings.WatchIntervallService)),
                Math.Min(Math.Min(scSettings.WatchIntervallProcess, scSettings.WatchIntervallEventLog), scSettings.WatchIntervallSNMP)));
            WatchIntervallFrequencyAD = Math.Max(1000, Math.Min(Math.Min(Math.Min(scSettings.WatchIntervallADUsersComputers, scSettings.WatchIntervallADUsersLocked),
                Math.Min(scSettings.WatchIntervallADUserWatch, scSettings.WatchIntervallADGroups)), scSettings.WatchIntervallSQLServer));

            Intervall_PingStartCount = StartCount(scSettings.WatchIntervallPing, WatchIntervallFrequencyNode);
            Intervall_PortStartCount = StartCount(scSettings.WatchIntervallPort, WatchIntervallFrequencyNode);
            Intervall_DiskStartCount = StartCount(scSettings.WatchIntervallDisk, WatchIntervallFrequencyNode);
            Intervall_ServiceStartCount = StartCount(scSettings.WatchIntervallService, WatchIntervallFrequencyNode);
            Intervall_ProcessStartCount = StartCount(scSettings.WatchIntervallProcess, WatchIntervallFrequencyNode);
            Intervall_EventLogStartCount = StartCount(scSettings.WatchIntervallEventLog, WatchIntervallFrequencyNode);
            Intervall_SNMPStartCount = StartCount(scSettings.WatchIntervallSNMP, WatchIntervallFrequencyNode);
            Intervall_ADUserComputerStartCount = StartCount(scSettings.WatchIntervallADUsersComputers, WatchIntervallFrequencyAD);
            Intervall_ADUserLockedStartCount = StartCount(scSettings.WatchIntervallADUsersLocked, WatchIntervallFrequencyAD);
            Intervall_ADUserWatchStartCount = StartCount(scSettings.WatchIntervallADUserWatch, WatchIntervallFrequencyAD);
            Intervall_ADGroupStartCount = StartCount(scSettings.WatchIntervallADGroups, WatchIntervallFrequencyAD);
            Intervall_SQLServerStartCount = StartCount(scSettings.WatchIntervallSQLServer, WatchIntervallFrequencyAD);
        }

        private static int StartCount(int intervall, int frequency)
        {
            return Math.Max(1, intervall / frequency);
        }

        /// <summary>
        /// Loads what the node checks read, in the order clCheckNodes loads it. The page row 0 "-"
        /// stands for "no page".
        /// </summary>
        private void loadData()
        {
            dIM_GroupTableAdapter.FillWithStandardGroup(nodeWatchDataSet1.DIM_Group);
            dIM_LocationTableAdapter.FillWithStandardLocation(nodeWatchDataSet1.DIM_Location);
            dIM_PageTableAdapter.ClearBeforeFill = false;
            nodeWatchDataSet1.DIM_Page.Clear();
            nodeWatchDataSet1.AcceptChanges();
            nodeWatchDataSet1.DIM_Page.Rows.Add(new object[] { 0, "-", 0 });
            dIM_PageTableAdapter.Fill(nodeWatchDataSet1.DIM_Page);
            dIM_PageTableAdapter.ClearBeforeFill = true;
            tbl_TimeTableTableAdapter.Fill(nodeWatchDataSet1.tbl_TimeTable);
            tbl_TimeTable_TimespanTableAdapter.Fill(nodeWatchDataSet1.tbl_TimeTable_Timespan);
            tbl_NodesTableAdapter1.Fill(nodeWatchDataSet1.tbl_Nodes);
            tbl_IPAddressTableAdapter1.Fill(nodeWatchDataSet1.tbl_IPAddress);
            diM_PortgroupTableAdapter1.Fill(nodeWatchDataSet1.DIM_Portgroup);
            tbl_PortGroupTableAdapter1.Fill(nodeWatchDataSet1.tbl_PortGroup);
            tbl_PortsTableAdapter1.Fill(nodeWatchDataSet1.tbl_Ports);
            tbl_DisksTableAdapter1.Fill(nodeWatchDataSet1.tbl_Disks);
            tbl_ServicesTableAdapter1.Fill(nodeWatchDataSet1.tbl_Services);
            tbl_EventLogProtocolTableAdapter1.Fill(nodeWatchDataSet1.tbl_EventLogProtocol);
            tbl_EventLogTableAdapter1.Fill(nodeWatchDataSet1.tbl_EventLog);
            tbl_ProcessesTableAdapter1.Fill(nodeWatchDataSet1.tbl_Processes);
            new clSNMPTableTools().load_SNMP_Tables(nodeWatchDataSet1);
            Authority.refreshAuthTable();
        }

        /// <summary>
        /// Builds the basis panel and one tile per active node in NSort order, with the location,
        /// group and page headers the nodes need. As in clCheckNodes, only the licensed number of
        /// nodes (NodeCount + NodeKulanzCount, 20 in demo mode) gets a tile and is checked.
        /// </summary>
        private void buildNodes()
        {
            basisPanelx = new nodeIcon(this, new nodeIcon.nodeLocation(), 0, 0, null, null, "BasisPanel", "", 0, nodeWatchDataSet1);
            basisPanelx.panel1.Location = new Point(0, 0);
            basisPanelx.panel1.Size = new Size(ClientSize.Width, ClientSize.Height - pbMenu.Height - 2);
            basisPanelx.panel1.Click += new EventHandler(BasisPanel_Click);
            basisPanelx.panel1.DoubleClick += new EventHandler(ResizeWindow);
            basisPanelx.panel1.MouseDown += new MouseEventHandler(evtNOdeMouseDown);
            basisPanelx.panel1.MouseUp += new MouseEventHandler(evtNodeMouseUp);
            basisPanelx.panel1.MouseMove += new MouseEventHandler(evtNodeMouseMove);

            int maxNodes = NodeWatchLicence.NodeCount + NodeWatchLicence.NodeKulanzCount;
            var containers = new HashSet<nodeIcon>();
            WatchNodeCount = 0;
            foreach (DataRow row in nodeWatchDataSet1.tbl_Nodes.Select("Active=true", "NSort"))
            {
                if (WatchNodeCount >= maxNodes) break;
                nodeIcon icon = basisPanelx.AddNodeObject((int)row["NodeID"], row["Nodename"].ToString(), dbInt(row["Nodetype"]),
                    dbInt(row["LocationFK"]), dbInt(row["GroupFK"]), dbInt(row["PageFK"]), dbInt(row["NSort"]));
                if (icon == null) continue;
                WatchNodeCount++;
                icon.evtNodeClick += new nodeIcon.del_NodeClick(evt_NodeClick);
                icon.evtNodeRemove += new nodeIcon.del_NodeRemove(evt_NodeRemove);
                if (icon.parentNodeType == (int)NodeTypeEnum.GROUPNode)
                {
                    icon.panel1.Click += new EventHandler(NodeGroup_Node_Click);
                    if (containers.Add(icon.ParentIcon)) icon.ParentIcon.panel1.Click += new EventHandler(NodeGroupPanel_Click);
                }
            }
            refreshNodeCount();
        }

        private static int dbInt(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>Column headers (subject, value 1 to 6) of each check row's results, as the checks fill them.</summary>
        private static readonly string[][] CheckDetailHeaders =
        {
            new[] { "Adresse", "Ergebnis", "", "Antwortzeit (ms)", "", "", "" },
            new[] { "Port", "Zustand", "", "Ausschluss", "", "", "" },
            new[] { "Laufwerk", "Größe", "Belegt", "Frei", "Grenze 1", "Grenze 2", "Dateisystem" },
            new[] { "Dienst", "Gestartet", "Status", "Benutzer", "Startart", "Diensttyp", "" },
            new[] { "Ereignisprotokoll", "Anzahl", "", "", "", "", "" },
            new[] { "Prozess", "Zustand", "Hinweis", "", "", "", "" },
            new[] { "Bereich", "OID", "Wert", "Bedeutung", "Typ", "Prüfung", "" },
            new[] { "Abfrage", "Wert 1", "Wert 2", "Wert 3", "Wert 4", "Wert 5", "Wert 6" },
            new[] { "Verbindung", "", "", "", "", "", "" }
        };

        /// <summary>
        /// A click on an active check row of the info panel (Tag = row, in the order of the
        /// captions) shows the results of that check that knoten keeps for the node: one row per
        /// subject with its values and status, in panelDetail beside the info panel.
        /// </summary>
        private void evt_CheckRowClick(object sender, EventArgs e)
        {
            int row = (int)((Control)sender).Tag;
            knoten.CustomEventArgs.check c = evt_NodeAction.Check;
            knoten.CustomEventArgs.check.scope check = new[] { c.Ping, c.Port, c.Disk, c.Service, c.EventLog, c.Process, c.SNMP, c.PowerQuery, c.SFTPSSH }[row - 1];
            if (!check.CheckOn) return;
            string[] h = CheckDetailHeaders[row - 1];
            dgvDetail.DataSource = check.tblResult;
            setObjectColumnHeader(h[0], h[1], h[2], h[3], h[4], h[5], h[6], h[0]);
            panelDetail.Visible = true;
            panelDetail.BringToFront();
        }

        /// <summary>
        /// Power symbol on while watching. It also notes whether watching ran, so that a restart
        /// (EndState Restart, then StopCheck) knows whether to resume it.
        /// </summary>
        private void setPowerImage()
        {
            LastState = (EndState == ActionWhenReady.Run || timerNodeWatch.Enabled) ? ActionWhenReady.Run : ActionWhenReady.StopWatch;
            pbPower.Image = EndState == ActionWhenReady.Run ? Properties.Resources.sym50_Power_ON : Properties.Resources.sym50_Power_OFF;
        }

        private void setMoveImage()
        {
            pbMove.Image = FlipMode ? Properties.Resources.sym50_HAND_ON : Properties.Resources.sym50_HAND_OFF;
        }

        private void setTimeImage()
        {
            pbTime.Image = lblTime.Visible ? Properties.Resources.sym50_Time_ON : Properties.Resources.sym50_Time_OFF;
        }

        /// <summary>
        /// The count switch shows the licensed number of nodes, or, switched over, the number of
        /// nodes watched in this window.
        /// </summary>
        private void refreshNodeCount()
        {
            btnNodeCountSwitch.Text = (blShowWatchCount ? WatchNodeCount : NodeWatchLicence.NodeCount).ToString();
            btnNodeCountSwitch.ForeColor = blShowWatchCount ? Color.Orange : Color.White;
        }

        private void btnNodeCountSwitch_Click(object sender, EventArgs e)
        {
            blShowWatchCount = !blShowWatchCount;
            refreshNodeCount();
        }

        private void pbPower_Click(object sender, EventArgs e)
        {
            if (timerNodeWatch.Enabled)
                überwachungBeendenToolStripMenuItem_Click(sender, e);
            else
                überwachungStartenToolStripMenuItem_Click(sender, e);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            if (blAutoWatch && !timerNodeWatch.Enabled)
                überwachungStartenToolStripMenuItem_Click(this, EventArgs.Empty);
            else if (timerNodeWatch.Enabled && scSettings.SNMPTrapAgent && !SNMPTrapAgent.state())
                SNMPTrapAgent.start();   // watching was started by AutostartCheck in Form1_Load
        }

        /// <summary>
        /// Searches for new devices in the background and adds them, with the sources the
        /// Grundeinstellungen choose (ScanAD, ScanDNS, ScanNET with its ranges). The ring of
        /// lblScanNetwork shows the progress. Also called by the daily AutoScan in timer1_Tick.
        /// </summary>
        private void btnSCAN_Click(object sender, EventArgs e)
        {
            if (ns.Busy) return;
            scControl.CycleCycleColor(lblScanNetwork, Color.Orange);
            ns.NewDeviceActive = true;
            ns.StartScan_Asynchron(scSettings.ScanAD, scSettings.ScanDNS, scSettings.ScanNET, true);
        }

        private void evt_NetworkScanProgress(NetScan sender)
        {
            if (ns.Abort || IsDisposed || !IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(() => scControl.CycleSetVal(lblScanNetwork, sender.Progress)));
        }

        private void evt_NetworkScanEnd(NetScan sender)
        {
            if (ns.Abort || IsDisposed || !IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(() =>
            {
                scControl.CycleCycleColor(lblScanNetwork, Color.DarkGray);
                scControl.CycleSetVal(lblScanNetwork, 0f);
            }));
        }
    }
}
