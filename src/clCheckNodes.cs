/*
 * Loads the monitoring database into one in-memory data set, creates a monitor object for each
 * active node within the licensed count, and drives their periodic checks. The constructor fills
 * the lookup and configuration tables. It attaches each created knoten to its tbl_Nodes row
 * through an added NodeObject column and subscribes console handlers to that knoten's events. Each
 * call to startCheck counts down per-kind interval counters, marks the kinds that are due on every
 * attached knoten, reloads that node's configuration and starts its background refresh. startCheck
 * walks only the NodesSort snapshot taken in the constructor, so rows added to tbl_Nodes later are
 * not visited.
 */
using System;
using System.Linq;
using System.Timers;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Owns the table adapters, the shared data set and the knoten objects it creates, and
    /// subscribes to those objects' check and status events.
    /// </summary>
    class clCheckNodes
    {

        clAgent SNMPTrapAgent = new clAgent();

        NodeWatch.NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter tbl_IPAddressTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter tbl_DisksTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter tbl_ServicesTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter tbl_EventLogTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter tbl_PortsTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter dIM_GroupTableAdapter;
        private System.Windows.Forms.BindingSource dIM_GroupBindingSource;
        private NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private BindingSource dIM_LocationBindingSource;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter tbl_ProcessesTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortGroupTableAdapter tbl_PortGroupTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter tbl_EventLogProtocolTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.vw_NodeViewTableAdapter vw_NodeViewTableAdapter1;
        public NodeWatch.NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter tbl_NodesTableAdapter1;
        /// <summary>
        /// The single data set filled here is passed to clSNMPTableTools and to every knoten, so
        /// all of them read the same in-memory tables.
        /// </summary>
        NodeWatchDataSet nodeWatchDataSet1;
        NodeWatch.NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter diM_PortgroupTableAdapter1;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter tbl_TimeTable_TimespanTableAdapter;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter tbl_TimeTableTableAdapter;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_SNMPTableAdapter tbl_SNMPTableAdapter;
        NodeWatch.NodeWatchDataSetTableAdapters.tbl_SNMP_ValueTableAdapter tbl_SNMP_ValueTableAdapter;
        NodeWatch.NodeWatchDataSetTableAdapters.DIM_PageTableAdapter dIM_PageTableAdapter;



        private int WatchIntervallFrequencyNode = 10000;
        private int WatchIntervallFrequencyAD = 60000;

        private int WatchNodeCount;
        private BindingSource dIM_PageBindingSource;
        private BindingSource tbl_SNMP_ValueBindingSource;
        /// <summary>
        /// Array of active tbl_Nodes rows ordered by NSort, taken once in the constructor;
        /// startCheck iterates it and reads each row's NodeObject.
        /// </summary>
        System.Data.DataRow[] NodesSort;

        /// <summary>
        /// Reload values for the countdown fields below: when a kind fires, its counter is set back
        /// to its start count, so a start count of N makes that kind fire once every N calls of
        /// startCheck.
        /// </summary>
        private int Intervall_EventLogStartCount;
        private int Intervall_DiskStartCount;
        private int Intervall_ServiceStartCount;
        private int Intervall_ProcessStartCount;
        private int Intervall_PortStartCount;
        private int Intervall_SNMPStartCount;
        private int Intervall_PingStartCount;
        private int Intervall_PowerQueryStartCount;
        private int Intervall_SFTPSSHStartCount;
        private int Intervall_ADUserLockedStartCount;
        private int Intervall_ADUserWatchStartCount;
        private int Intervall_ADUserComputerStartCount;
        private int Intervall_ADGroupStartCount;
        private int Intervall_SQLServerStartCount;

        /// <summary>
        /// Countdown per check kind, decremented once per startCheck call; all start at 0, so every
        /// counted kind fires on the first call.
        /// </summary>
        private int NODE_WMI_EventLog_COUNT;
        private int NODE_WMI_Disk_COUNT;
        private int NODE_WMI_Service_COUNT;
        private int NODE_WMI_Process_COUNT;
        private int NODE_Port_COUNT;
        private int NODE_SNMP_COUNT;
        private int NODE_Ping_COUNT;

        /// <summary>
        /// Order matters here: the lookup tables must be filled before nodes are walked, because
        /// each active node resolves its group, location and page ids against them.
        /// </summary>
        public clCheckNodes()
        {
                nodeWatchDataSet1 = new NodeWatchDataSet();
                tbl_NodesTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
                this.tbl_IPAddressTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter();
                this.tbl_DisksTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter();
                this.tbl_ServicesTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter();
                this.tbl_EventLogTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter();
                this.tbl_PortsTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter();
                this.dIM_GroupBindingSource = new System.Windows.Forms.BindingSource();
                this.dIM_GroupTableAdapter = new NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
                this.tableAdapterManager = new NodeWatchDataSetTableAdapters.TableAdapterManager();
                this.tbl_EventLogProtocolTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter();
                this.dIM_LocationBindingSource = new System.Windows.Forms.BindingSource();
                this.dIM_LocationTableAdapter = new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
                this.tbl_ProcessesTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter();
                this.tbl_PortGroupTableAdapter1 = new NodeWatchDataSetTableAdapters.tbl_PortGroupTableAdapter();
                this.diM_PortgroupTableAdapter1 = new NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter();
                this.tbl_TimeTable_TimespanTableAdapter = new NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter();
                this.tbl_TimeTableTableAdapter = new NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter();
                this.tbl_SNMPTableAdapter = new NodeWatchDataSetTableAdapters.tbl_SNMPTableAdapter();
                this.tbl_SNMP_ValueBindingSource = new System.Windows.Forms.BindingSource();
                this.tbl_SNMP_ValueTableAdapter = new NodeWatchDataSetTableAdapters.tbl_SNMP_ValueTableAdapter();
                this.dIM_PageBindingSource = new System.Windows.Forms.BindingSource();
                this.dIM_PageTableAdapter = new NodeWatchDataSetTableAdapters.DIM_PageTableAdapter();

            this.dIM_GroupTableAdapter.ClearBeforeFill = true;
            this.nodeWatchDataSet1.DIM_Group.Clear();
            // ClearBeforeFill is already true, so the explicit Clear before each Fill only empties
            // the table a second time.
            this.dIM_GroupTableAdapter.FillWithStandardGroup(nodeWatchDataSet1.DIM_Group);

            

            this.dIM_LocationTableAdapter.ClearBeforeFill = true;
            this.nodeWatchDataSet1.DIM_Location.Clear();
            this.dIM_LocationTableAdapter.FillWithStandardLocation(nodeWatchDataSet1.DIM_Location);


            // ClearBeforeFill is off for this one fill so the placeholder row added below survives
            // and the database rows are appended after it.
            this.dIM_PageTableAdapter.ClearBeforeFill = false;
            this.nodeWatchDataSet1.DIM_Page.Clear();
            // Commits pending changes across the whole data set before the placeholder row is
            // added.
            this.nodeWatchDataSet1.AcceptChanges();
            // Values 0, "-", 0 go into DIM_Page columns in column order; nodes with a null PageFK
            // are mapped to page id 0 further down and looked up with FindByPGId(0).
            this.nodeWatchDataSet1.DIM_Page.Rows.Add(new Object[] { 0, "-", 0 });

            this.dIM_PageTableAdapter.Fill(nodeWatchDataSet1.DIM_Page);
            // Restored so that any later Fill on this adapter clears DIM_Page first, removing the
            // placeholder too.
            this.dIM_PageTableAdapter.ClearBeforeFill = true;


            this.tbl_TimeTableTableAdapter.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_TimeTable.Clear();
            this.tbl_TimeTableTableAdapter.Fill(this.nodeWatchDataSet1.tbl_TimeTable);

            this.tbl_TimeTable_TimespanTableAdapter.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_TimeTable_Timespan.Clear();
            this.tbl_TimeTable_TimespanTableAdapter.Fill(this.nodeWatchDataSet1.tbl_TimeTable_Timespan);


            // tbl_Nodes has no explicit Clear; ClearBeforeFill alone empties it before loading.
            this.tbl_NodesTableAdapter1.ClearBeforeFill = true;
            this.tbl_NodesTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_Nodes);

            this.tbl_IPAddressTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_IPAddress.Clear();
            this.tbl_IPAddressTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_IPAddress);

            this.tbl_PortGroupTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.DIM_Portgroup.Clear();
            this.diM_PortgroupTableAdapter1.Fill(this.nodeWatchDataSet1.DIM_Portgroup);

            this.tbl_PortGroupTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_PortGroup.Clear();
            this.tbl_PortGroupTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_PortGroup);

            this.tbl_PortsTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_Ports.Clear();
            this.tbl_PortsTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_Ports);

            this.tbl_DisksTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_Disks.Clear(); 
            this.tbl_DisksTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_Disks);

            this.tbl_ServicesTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_Services.Clear();
            this.tbl_ServicesTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_Services);

            this.tbl_EventLogProtocolTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_EventLogProtocol.Clear();
            this.tbl_EventLogProtocolTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_EventLogProtocol);

            this.tbl_EventLogTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_EventLog.Clear();
            this.tbl_EventLogTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_EventLog);

            this.tbl_ProcessesTableAdapter1.ClearBeforeFill = true;
            this.nodeWatchDataSet1.tbl_Processes.Clear();
            this.tbl_ProcessesTableAdapter1.Fill(this.nodeWatchDataSet1.tbl_Processes);

            // The SNMP tables are loaded by a helper into the same data set rather than through
            // the adapters held here.
            clSNMPTableTools SNMPTools = new clSNMPTableTools();
            SNMPTools.load_SNMP_Tables(nodeWatchDataSet1);


            // Untyped column that holds the knoten instance for a node row, letting startCheck get
            // from a row to its monitor object.
            System.Data.DataColumn dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Object");
            dc.ColumnName = "NodeObject";
            dc.AutoIncrement = false;
            dc.Caption = "NodeObject";
            dc.ReadOnly = false;
            dc.Unique = false;
            // Added after the Fill, so every existing row starts with DBNull in this column; rows
            // that never receive a knoten keep DBNull and are skipped in startCheck.
            this.nodeWatchDataSet1.tbl_Nodes.Columns.Add(dc);

            // DataView
            NodesSort = nodeWatchDataSet1.tbl_Nodes.Select("Active=true", "NSort", System.Data.DataViewRowState.CurrentRows);

            int WatchID;
            int GroupId = 0;
            int LocationID = 0;
            int PageID = 0;
            Authority.refreshAuthTable();

            // Licence cap: with NodeCount 10 and NodeKulanzCount 2, only the first 12 active rows
            // in NSort order get a knoten, and the rest stay unmonitored.
            int ALLOW_NUM_NODES_COUNT = 0;
            foreach(System.Data.DataRow Node in NodesSort)
            {
                // NodesSort already holds only Active rows; the counter check is what limits how
                // many are attached.
                if ((bool)Node["Active"] == true && ALLOW_NUM_NODES_COUNT < (NodeWatchLicence.NodeCount+ NodeWatchLicence.NodeKulanzCount) )
                {
                    ALLOW_NUM_NODES_COUNT++;
                    // NodeID is read through ToString and parsed, so any column type whose text is
                    // an integer is accepted; non-numeric text throws FormatException.
                    WatchID = int.Parse(Node["NodeID"].ToString());
                    // A null foreign key becomes id 0, so the lookups below need a row with id 0
                    // in each of DIM_Group, DIM_Location and DIM_Page.
                    GroupId = Node["GroupFK"] != (object)(DBNull.Value) ? ((int)Node["GroupFK"]) : 0;
                    LocationID = Node["LocationFK"] != (object)(DBNull.Value) ? ((int)Node["LocationFK"]) : 0;
                    PageID = Node["PageFK"] != (object)(DBNull.Value) ? ((int)Node["PageFK"]) : 0;
                    // Find returns null when no row has the id, and reading GroupName,
                    // LocationName or Page from it then throws NullReferenceException, which ends
                    // the constructor.
                    string GroupName = this.nodeWatchDataSet1.DIM_Group.FindByGPId((int)GroupId).GroupName;
                    string LocationName = this.nodeWatchDataSet1.DIM_Location.FindByLCId((int)LocationID).LocationName;
                    string PageName = this.nodeWatchDataSet1.DIM_Page.FindByPGId((int)PageID).Page;


                    // Each knoten gets the shared data set and the logging setting; its NodeID is
                    // set before it is stored, so startCheck always finds an identified object.
                    knoten myPC = new knoten(nodeWatchDataSet1, scSettings.Logging);
                    myPC.NodeID = WatchID;
                    // Storing the object in the row is what makes the node visible to startCheck;
                    // rows skipped by the licence cap never get here.
                    Node["NodeObject"] = myPC;




                    // All four events go to the console handlers at the end of this class; node
                    // and argument objects come from knoten.
                    myPC.NodeCheckStart += new knoten.del_NodeCheckStart(DynNode_NodeCheckStart);
                    myPC.NodeChecked += new knoten.del_NodeChecked(DynNode_NodeChecked);
                    myPC.NodeMaintenance += new knoten.del_NodeMaintenance(DynNode_NodeMaintenance);
                    myPC.NodeOffline += new knoten.del_NodeOffline(DynNode_NodeOffline);
                }
            }

        }

        //
        // BACKGROUND
        //

        // CheckNodesThread
        public void startCheck()
        {

            // Status return only for Database Fill by next check
            bool CheckEventlog = false;
            // These stay false unless their counter fires below; PowerQuery and SFTPSSH have no
            // counter and are requested on every call.
            bool CheckDisk = false;
            bool CheckService = false;
            bool CheckProcess = false;
            bool CheckPort = false;
            bool CheckSNMP = false;
            bool CheckPing = false;
            bool CheckPowerQuery = true;
            bool CheckSFTPSSH = true;

            // Decrement Count
            NODE_WMI_EventLog_COUNT--;
            // Example with a start count of 3: the counter goes 0 to -1 and fires, is reset to 3,
            // then reads 2, 1, and reaches 0 on the fourth call, which fires again.
            NODE_WMI_Disk_COUNT--;
            NODE_WMI_Service_COUNT--;
            NODE_WMI_Process_COUNT--;
            NODE_Port_COUNT--;
            NODE_SNMP_COUNT--;
            NODE_Ping_COUNT--;

            // Checking Status
            //Setting Event and Systemrequest Intervall /INFO
            if (NODE_WMI_EventLog_COUNT < 1)
            {
                // Reset after firing, so with a start count of 0 or 1 the kind fires on every
                // call.
                NODE_WMI_EventLog_COUNT = Intervall_EventLogStartCount;
                CheckEventlog = true;
            }
            if (NODE_WMI_Disk_COUNT < 1)
            {
                NODE_WMI_Disk_COUNT = Intervall_DiskStartCount;
                CheckDisk = true;
            }
            if (NODE_WMI_Service_COUNT < 1)
            {
                NODE_WMI_Service_COUNT = Intervall_ServiceStartCount;
                CheckService = true;
            }
            if (NODE_WMI_Process_COUNT < 1)
            {
                NODE_WMI_Process_COUNT = Intervall_ProcessStartCount;
                CheckProcess = true;
            }
            if (NODE_Port_COUNT < 1)
            {
                NODE_Port_COUNT = Intervall_PortStartCount;
                CheckPort = true;
            }
            if (NODE_SNMP_COUNT < 1)
            {
                NODE_SNMP_COUNT = Intervall_SNMPStartCount;
                CheckSNMP = true;
            }
            if (NODE_Ping_COUNT < 1)
            {
                NODE_Ping_COUNT = Intervall_PingStartCount;
                CheckPing = true;
            }

            foreach (System.Data.DataRow NodeRow in NodesSort)
            {
               // The as cast gives null for DBNull, which covers inactive and over-licence rows as
               // well as any row without a knoten.
               knoten _knoten = (NodeRow["NodeObject"] as knoten);
               if (_knoten == null)
                   continue;

               // Check if not true, then next Statement false to get false if all false
               _knoten.blCheckWMIEventLog = CheckEventlog || _knoten.blCheckWMIEventLog;
               // Or-ing with the current flag keeps a request the node already holds; this method
               // sets flags but never clears one.
               _knoten.blCheckWMIDisk = CheckDisk || _knoten.blCheckWMIDisk;
               _knoten.blCheckWMIService = CheckService || _knoten.blCheckWMIService;
               _knoten.blCheckWMIProcess = CheckProcess || _knoten.blCheckWMIProcess;
               _knoten.blCheckSNMP = CheckSNMP || _knoten.blCheckSNMP;
               _knoten.blCheckPort = CheckPort || _knoten.blCheckPort;
               _knoten.blCheckPing = CheckPing || _knoten.blCheckPing;
               _knoten.blCheckPowerQuery = CheckPowerQuery || _knoten.blCheckPowerQuery;
               _knoten.blCheckSFTPSSH = CheckSFTPSSH || _knoten.blCheckSFTPSSH;



                // The start condition below is evaluated after LoadNodeConfig, so the flags as
                // they stand after the reload decide whether the node is started.
                _knoten.LoadNodeConfig(true);


                //Start check if at least one configuration item set or objectset is true is true
                if (_knoten.blCheckPing||_knoten.blCheckPort
                                       ||_knoten.blCheckWMIDisk
                                       ||_knoten.blCheckWMIService
                                       ||_knoten.blCheckWMIEventLog
                                       ||_knoten.blCheckWMIProcess
                                       ||_knoten.blCheckSNMP
                                       ||_knoten.blCheckPowerQuery
                                       ||_knoten.blCheckSFTPSSH) 
                {
                    // stopCheck is reset before starting so a node stopped earlier can run again
                    // on this call.
                    _knoten.stopCheck = false;
                    _knoten.StartBackgroundRefresh(false);

                }
            }
        }

        //
        // EVENT -> if Dynknoten is offline
        //
        void DynNode_NodeOffline(knoten node, knoten.CustomEventArgs e)
        {
            // The char ':' concatenated with a string yields ":ID-..."; this handler only writes
            // the node id, name and text with an offline marker to the console.
            System.Console.WriteLine(':' + "ID-" + e.NodeID + "\t\t" + e.NodeName + "\t\t" + e.NodeText + "\nO-F-F-L-I-N-E\n");
        }
        void DynNode_NodeMaintenance(knoten node, knoten.CustomEventArgs e)
        {
            // Same console format as the offline handler, with a different marker line.
            System.Console.WriteLine(':' + "ID-" + e.NodeID + "\t\t" + e.NodeName + "\t\t" + e.NodeText + "\nWARTUNGSMODUS!\n");
        }

        //
        // EVENT -> if Dynknoten is checked
        //
        void DynNode_NodeChecked(knoten node, knoten.CustomEventArgs e)
        {
                // Reads e.Check.Ping and e.Check.Disk, so a NodeChecked event must carry a Check
                // with both status objects filled in.
                System.Console.WriteLine(':' + "ID-" + e.NodeID + "\t\t" + e.NodeName + "\t\t" + e.NodeText +
                                                             "\nPING-Status" + e.Check.Ping.Status.GetState + 
                                                             "\t\tDisk:" + e.Check.Disk.Status.GetState + 
                                                             "\n");

        }

        //
        // EVENT -> if Dynknoten is check is started
        //
        void DynNode_NodeCheckStart(knoten node, knoten.CustomEventArgs e)
        {
            // Written when a node begins its check, without the leading ':' used by the other
            // handlers.
            System.Console.WriteLine("ID-" + e.NodeID + "\t\t" + e.NodeName + "\t\t" + e.NodeText + "\n");
        }

    }
}
