using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The WMI checks of a node (disk, service, process, event log) as the monitor runs them: the
    /// node and its checks stored in the database, one knoten loaded and checked as clCheckNodes
    /// does, against a Windows host of the System.Management stand-in (a host file written here,
    /// on a 127.0.0.x address that the ping check reaches).
    /// </summary>
    public class WmiTests
    {
        /// <summary>The stand-in's host folder of this test run.</summary>
        public static readonly string Hosts = Path.Combine(Path.GetTempPath(), "nw-wmi-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        /// <summary>Writes the host file of the address (sections as the README describes).</summary>
        public static void Host(string address, string text)
        {
            Directory.CreateDirectory(Hosts);
            Environment.SetEnvironmentVariable("NODEWATCH_WMI_HOSTS", Hosts);
            File.WriteAllText(Path.Combine(Hosts, address + ".wmi"), text);
        }

        private static string Dmtf(DateTime time) { return ManagementDateTimeConverter.ToDmtfDateTime(time); }

        /// <summary>A node with one address (ping on) and its check rows (SQL with @p0 = NodeID), loaded into a knoten as clCheckNodes loads it.</summary>
        private static knoten Node(string address, params string[] checks)
        {
            string cs = TestDatabase.Use();
            string name = "xw" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int id = (int)TestDatabase.Query(cs, "INSERT INTO tbl_Nodes (Nodename, LocationFK, GroupFK, PageFK, Active, NSort, Notification, ProtocolID) VALUES (@p0, 0, 0, 0, 1, 0, 0, @p0); SELECT CAST(SCOPE_IDENTITY() AS int)", name).Single();
            TestDatabase.Exec(cs, "INSERT INTO tbl_IPAddress (NodeID, IPAddress, Active, CheckICMP) VALUES (@p0, @p1, 1, 1)", id, address);
            foreach (string sql in checks) TestDatabase.Exec(cs, sql, id);
            return Load(id);
        }

        /// <summary>The stored node loaded into a knoten as clCheckNodes loads it.</summary>
        internal static knoten Load(int id)
        {
            NodeWatchDataSet ds = new NodeWatchDataSet();
            new NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter().FillWithStandardGroup(ds.DIM_Group);
            new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter().FillWithStandardLocation(ds.DIM_Location);
            ds.DIM_Page.Rows.Add(new object[] { 0, "-", 0 });
            new NodeWatchDataSetTableAdapters.DIM_PageTableAdapter { ClearBeforeFill = false }.Fill(ds.DIM_Page);
            new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter().Fill(ds.tbl_Nodes);
            new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter().Fill(ds.tbl_IPAddress);
            new NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter().Fill(ds.tbl_Disks);
            new NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter().Fill(ds.tbl_Services);
            new NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter().Fill(ds.tbl_EventLogProtocol);
            new NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter().Fill(ds.tbl_EventLog);
            new NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter().Fill(ds.tbl_Processes);
            Authority.refreshAuthTable();
            knoten node = new knoten(ds) { NodeID = id };
            node.LoadNodeConfig(true);
            return node;
        }

        /// <summary>One check run of the node (manual: Form1's "Node prüfen"), as far as its NodeChecked event.</summary>
        internal static knoten.CustomEventArgs Cycle(knoten node, bool manual = false)
        {
            knoten.CustomEventArgs checkedArgs = null;
            knoten.del_NodeChecked handler = (n, e) => checkedArgs = e;
            node.NodeChecked += handler;
            // on a thread of its own, as the monitor's timer starts it: the worker reports to the thread pool
            UiThread.Run(() => node.StartBackgroundRefresh(manual));
            DateTime until = DateTime.Now.AddSeconds(60);
            while (checkedArgs == null)
            {
                Assert.True(DateTime.Now < until, "the check did not end");
                System.Threading.Thread.Sleep(20);
            }
            node.NodeChecked -= handler;
            return checkedArgs;
        }

        private static List<string> Subjects(DataTable table, string column = "Subject")
        {
            return table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();
        }

        [Fact]
        public void DiskCheck_TwoDisks_OneBelowItsThreshold_SetsTheNodeToError()
        {
            Host("127.0.0.21", @"
[root\cimv2:Win32_LogicalDisk]
DeviceID=C:
DriveType:uint32=3
FileSystem=NTFS
Size:uint64=107374182400
FreeSpace:uint64=53687091200
[Win32_LogicalDisk]
DeviceID=D:
DriveType:uint32=3
FileSystem=NTFS
Size:uint64=107374182400
FreeSpace:uint64=5368709120
[Win32_LogicalDisk]
DeviceID=E:
DriveType:uint32=5
FileSystem=CDFS
Size:uint64=0
FreeSpace:uint64=0
");
            knoten node = Node("127.0.0.21", "INSERT INTO tbl_Disks (NodeID, DriveLetter, Exclude, ThresholdPercent1, Entity1, ThresholdPercent2, Entity2, Active) VALUES (@p0, '*', 0, 10, '%', 0, '%', 1)");
            knoten.CustomEventArgs result = Cycle(node);
            Assert.Equal(NodeState.Error, result.Check.Disk.Status.GetState);
            Assert.Equal(NodeState.Error, node.NodeStatus);
            Assert.Equal("5", result.Check.Disk.ErrorValue);   // the lowest free space in percent: D:
            Assert.Equal(new[] { "C:", "D:" }, Subjects(node.getNodeInfo().Check.Disk.tblResult).OrderBy(s => s));
        }
        [Fact]
        public void DiskCheck_ThatFailedAndCouldNotWriteItsEventLogEntry_RunsAgainNextTime()
        {
            Func<string, string> disk = free => "[Win32_LogicalDisk]\nDeviceID=C:\nDriveType:uint32=3\nFileSystem=NTFS\nSize:uint64=107374182400\nFreeSpace" + free + "\n";
            Host("127.0.0.37", disk("=viel"));
            knoten node = Node("127.0.0.37", "INSERT INTO tbl_Disks (NodeID, DriveLetter, Exclude, ThresholdPercent1, Entity1, ThresholdPercent2, Entity2, Active) VALUES (@p0, '*', 0, 10, '%', 0, '%', 1)");
            bool appErrorLog = scSettings.AppErrorLog;
            try
            {
                // The error log is on, and its source can't be created, as without administrative rights.
                scSettings.AppErrorLog = true;
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:/proc/nodewatch-eventlog");
                // "viel" is no number: the check fails, and ends as Abort without its event log entry.
                Assert.Equal(NodeState.Abort, Cycle(node).Check.Disk.Status.GetState);
                Host("127.0.0.37", disk(":uint64=5368709120"));
                Assert.Equal(NodeState.Error, Cycle(node, true).Check.Disk.Status.GetState);   // 5 % free
            }
            finally
            {
                scSettings.AppErrorLog = appErrorLog;
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            }
        }

        [Fact]
        public void ServiceCheck_StartsAStoppedServiceThatItMustStart()
        {
            Host("127.0.0.22", @"
[Win32_Service]
Name=Spooler
DisplayName=Druckwarteschlange
Started:boolean=false
State=Stopped
StartMode=Auto
StartName=LocalSystem
ServiceType=Own Process
[Win32_Service]
Name=W32Time
Started:boolean=true
State=Running
StartMode=Manual
StartName=NT AUTHORITY\LocalService
ServiceType=Share Process
");
            knoten node = Node("127.0.0.22", "INSERT INTO tbl_Services (NodeID, Active, ServiceName, Start) VALUES (@p0, 1, 'Spooler', 1)");
            // the run that finds it stopped starts it and reports the stopped state it found
            Assert.Equal(NodeState.Error, Cycle(node).Check.Service.Status.GetState);
            Assert.Contains("Stopped", Subjects(node.getNodeInfo().Check.Service.tblResult, "Value2"));
            // the next run finds it running
            Assert.Equal(NodeState.OK, Cycle(node, true).Check.Service.Status.GetState);
            Assert.Equal(NodeState.OK, node.NodeStatus);
        }

        [Fact]
        public void ProcessCheck_FindsARunningProcess_AndTerminatesAForbiddenOne()
        {
            string started = Dmtf(DateTime.Now.AddHours(-2));
            Host("127.0.0.23", @"
[Win32_Process]
Name=notepad.exe
Handle=4711
CreationDate=" + started + @"
[Win32_Process]
Name=gameclient.exe
Handle=4712
CreationDate=" + started + @"
");
            knoten node = Node("127.0.0.23",
                "INSERT INTO tbl_Processes (NodeID, Active, ProcessName, ProcCActive, KillPRC) VALUES (@p0, 1, 'notepad.exe', 0, 0)",
                "INSERT INTO tbl_Processes (NodeID, Active, ProcessName, ProcCActive, KillPRC) VALUES (@p0, 1, 'game*', 1, 1)");
            Assert.Equal(NodeState.Error, Cycle(node).Check.Process.Status.GetState);
            Assert.Contains("gameclient.exe", Subjects(node.getNodeInfo().Check.Process.tblResult));
            // terminated by the first run: the second finds only notepad.exe
            Assert.Equal(NodeState.OK, Cycle(node, true).Check.Process.Status.GetState);
        }

        [Fact]
        public void ProcessCheck_TheSecondRunsMailHoldsOnlyItsOwnLines()
        {
            Host("127.0.0.41", "[Win32_Process]\nName=gameclient.exe\nHandle=4741\nCreationDate=" + Dmtf(DateTime.Now.AddHours(-2)) + "\n");
            knoten node = Node("127.0.0.41",
                "INSERT INTO tbl_Processes (NodeID, Active, ProcessName, ProcCActive, KillPRC) VALUES (@p0, 1, 'notepad.exe', 0, 0)",
                "INSERT INTO tbl_Processes (NodeID, Active, ProcessName, ProcCActive, KillPRC) VALUES (@p0, 1, 'game*', 1, 0)");
            // the forbidden process still runs at the second run: each run's mail names it and the missing one once
            for (int run = 0; run < 2; run++)
            {
                Assert.Equal(NodeState.Error, Cycle(node, run > 0).Check.Process.Status.GetState);
                string[] lines = node.WMIcheckProcess.Notification.mailmessage.Split(new[] { "<br>" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(new[] { "Der Prozess notepad.exe ist nicht gestartet!", "Achtung: Der Prozess game* wurde gestartet" }, lines.Select(l => l.Substring(0, l.LastIndexOf(" - "))));
            }
        }

        [Fact]
        public void ProcessCheck_AfterAnEditThatForbidsARunningProcess_TerminatesIt()
        {
            string started = Dmtf(DateTime.Now.AddHours(-2));
            Host("127.0.0.25", "[Win32_Process]\nName=notepad.exe\nHandle=4721\nCreationDate=" + started +
                "\n[Win32_Process]\nName=sqlservr.exe\nHandle=4722\nCreationDate=" + started + "\n");
            knoten node = Node("127.0.0.25",
                "INSERT INTO tbl_Processes (NodeID, Active, ProcessName, ProcCActive, KillPRC) VALUES (@p0, 1, 'notepad.exe', 0, 0)",
                "INSERT INTO tbl_Processes (NodeID, Active, ProcessName, ProcCActive, KillPRC) VALUES (@p0, 1, 'sqlservr.exe', 0, 0)");
            Assert.Equal(NodeState.OK, Cycle(node).Check.Process.Status.GetState);

            // Form1's EDIT: in the node dialog notepad.exe is ticked "terminate" and "Proz.Aktiv" (forbidden), OK reloads the checks
            Forbid(node, "notepad.exe");
            Assert.Equal(NodeState.Error, Cycle(node, true).Check.Process.Status.GetState);
            Assert.Contains("notepad.exe", Subjects(node.getNodeInfo().Check.Process.tblResult));
            // terminated by that run: the next finds only sqlservr.exe
            Assert.Equal(NodeState.OK, Cycle(node, true).Check.Process.Status.GetState);
        }

        /// <summary>Form1's EDIT of the node: in the node dialog the process is ticked "terminate" and "Proz.Aktiv" (forbidden), then OK.</summary>
        private static void Forbid(knoten node, string process)
        {
            FormDesignerTests.SetDocumentPath();
            bool answered = false;
            UiThread.Run(() =>
            {
                using (Timer answer = new Timer { Interval = 200 })
                {
                    answer.Tick += (s, e) =>
                    {
                        FormNode dialog = Application.OpenForms.OfType<FormNode>().FirstOrDefault(f => f.Visible);
                        if (dialog == null || answered) return;
                        answered = true;
                        DataGridView grid = UiThread.Find<DataGridView>(dialog, "tbl_ProcessesDataGridView");
                        int row = grid.Rows.Cast<DataGridViewRow>().Single(r => process.Equals(r.Cells["prcProcessName"].Value)).Index;
                        Tick(grid, row, "prcKillPRC");
                        Tick(grid, row, "prcProcCActive");
                        FormDesignerTests.Click(dialog, "btnOK");
                    };
                    answer.Start();
                    node.editNode();
                }
            });
            Assert.True(answered);
        }

        [Fact]
        public void ProcessCheck_FlagsTickedThroughEditAreStored()
        {
            // the row clicked last before OK (here the only one) is the one still in its edit
            knoten node = Node("127.0.0.28", "INSERT INTO tbl_Processes (NodeID, Active, ProcessName, ProcCActive, KillPRC) VALUES (@p0, 1, 'notepad.exe', 0, 0)");
            Forbid(node, "notepad.exe");
            Assert.Equal(new object[] { "notepad.exe" }, TestDatabase.Query(TestDatabase.Use(),
                "SELECT ProcessName FROM tbl_Processes WHERE NodeID = @p0 AND ProcCActive = 1 AND KillPRC = 1", node.NodeID));
        }

        /// <summary>Ticks a check box cell of the grid as the user's click does.</summary>
        private static void Tick(DataGridView grid, int row, string column)
        {
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true;
            grid.NotifyCurrentCellDirty(true);
        }

        [Fact]
        public void EventLogCheck_FindsTheErrorWrittenAfterTheGivenTime()
        {
            Func<string, int, int, double, string> entry = (log, record, type, hours) =>
                "[Win32_NTLogEvent]\nLogfile=" + log + "\nRecordNumber:uint32=" + record + "\nEventType:uint8=" + type + "\nEventCode:uint16=7000\nEventIdentifier:uint32=3221232472\n" +
                "Category:uint16=0\nComputerName=WS01\nSourceName=Service Control Manager\nMessage=Der Dienst Druckwarteschlange wurde unerwartet beendet.\nType=Fehler\n" +
                "TimeGenerated=" + Dmtf(DateTime.Now.AddHours(-hours)) + "\nTimeWritten=" + Dmtf(DateTime.Now.AddHours(-hours)) + "\n";
            Host("127.0.0.24", entry("System", 10, 1, 30) + entry("System", 11, 1, 1) + entry("System", 12, 3, 1) + entry("Application", 13, 1, 1));
            knoten node = Node("127.0.0.24", "INSERT INTO tbl_EventLogProtocol (NodeID, Active, ProtocolName, WAId) VALUES (@p0, 1, 'System', 1)");
            knoten.CustomEventArgs result = Cycle(node);
            Assert.Equal(NodeState.Warning, result.Check.EventLog.Status.GetState);
            // only the error of the last 24 hours in the System log (record 11)
            Assert.Equal(1, result.EventLogErrorCount);

            // two logs watched, the second with lower record numbers than the first: its errors count too
            Host("127.0.0.36", entry("System", 50, 1, 1) + entry("System", 51, 1, 1) + entry("Application", 3, 1, 1));
            node = Node("127.0.0.36", "INSERT INTO tbl_EventLogProtocol (NodeID, Active, ProtocolName, WAId) VALUES (@p0, 1, 'System', 1)",
                "INSERT INTO tbl_EventLogProtocol (NodeID, Active, ProtocolName, WAId) VALUES (@p0, 1, 'Application', 1)");
            Assert.Equal(3, Cycle(node).EventLogErrorCount);
        }
    }
}
