using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// FormProtocol on the program's own database (settings' connection string) in the SQL Server
    /// stand-in: the ping and port checks write their results through StatusProtocol, the window
    /// shows them for the node, narrows them by check type, and without a node lists every node's
    /// protocol. Needs a display (xvfb-run). A message box would mean an error in the window: a
    /// timer closes it and the test fails with its text.
    /// </summary>
    public class ProtocolFormTests
    {
        /// <summary>
        /// A ping check of 127.0.0.1 and a port check of a closed loopback port under the protocol
        /// name, stored the way knoten runs them (add_Scope, then the check, which saves).
        /// </summary>
        private static StatusProtocol RunChecks(string protocolName)
        {
            StatusProtocol protocol = new StatusProtocol();
            protocol.add_Workstation(protocolName);

            clCheckPing ping = new clCheckPing();
            ping.addNodeAddress("127.0.0.1", "lo");
            bool stop = false;
            protocol.add_Scope(Protocol.ICMP, ProtocolStatus.OK, DateTime.Now, 0, 0);
            Assert.Equal(NodeState.OK, ping.StartCheck(ref stop, protocol, 1).GetState);

            int closedPort = Loopback.ClosedPort();
            clCheckPort port = new clCheckPort();
            port.addPort(new clPortlist("127.0.0.1", "TCP", true, false, closedPort, closedPort, ""));
            protocol.add_Scope(Protocol.Port, ProtocolStatus.OK, DateTime.Now, 0, 0);
            Assert.Equal(NodeState.Error, port.StartCheck(protocol).GetState);
            return protocol;
        }

        private static DataRow NewNode(NodeWatchDataSet dataSet, int nodeID, string protocolName)
        {
            DataRow node = dataSet.tbl_Nodes.NewRow();
            node["NodeID"] = nodeID;
            node["Nodename"] = protocolName;
            node["ProtocolID"] = protocolName;
            return node;
        }

        /// <summary>Check type (as displayed), status and protocol name of each row of dgvScope.</summary>
        private static List<Tuple<string, int, string>> ScopeRows(Form form)
        {
            return Find<DataGridView>(form, "dgvScope").Rows.Cast<DataGridViewRow>()
                .Select(r => Tuple.Create((r.Cells["scScopeText"].FormattedValue ?? "").ToString(), (int)r.Cells["dgvScopeStatus"].Value,
                                          ((DataRowView)r.DataBoundItem).Row.GetParentRow("FK_tbl_Prtcl1_tbl_Prtcl2Scope")["NodePrtID"].ToString()))
                .ToList();
        }

        /// <summary>Shows the form and runs check with it; message boxes are closed and reported.</summary>
        private static void WithForm(FormProtocol form, Action<FormProtocol> check)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible && f.Modal).ToList())
                {
                    messages.Add(open.Text + ": " + string.Join(" ", open.Controls.Cast<Control>().Select(c => c.Text)));
                    open.Close();
                }
            };
            timer.Start();
            try
            {
                form.Show();
                Application.DoEvents();
                check(form);
                form.Close();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                form.Dispose();
            }
            Assert.Empty(messages);
        }

        [Fact]
        public void CheckResults_ShowForTheNode_FilterByCheckType_AndForAllNodesWithoutNode()
        {
            TestDatabase.Use();
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            string nameA = "PRTA" + suffix, nameB = "PRTB" + suffix;
            StatusProtocol protocolA = RunChecks(nameA);
            RunChecks(nameB);
            NodeWatchDataSet dataSet = new NodeWatchDataSet();

            // the node's window (knoten / Form4): its own two runs, ping OK and port Error
            WithForm(new FormProtocol(protocolA, dataSet, NewNode(dataSet, 1, nameA), nameA, new ConnectionOptions(), "127.0.0.1"), form =>
            {
                Assert.Equal("Protokoll - " + nameA, form.Text);
                Assert.Equal(new[] { "Protokoll", "Systeminformation", "Wartungsvertrag" },
                             Find<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                var rows = ScopeRows(form);
                Assert.Equal(2, rows.Count);
                Assert.All(rows, r => Assert.Equal(nameA, r.Item3));
                Assert.Contains(Tuple.Create("Ping", ProtocolStatus.OK, nameA), rows);
                Assert.Contains(Tuple.Create("Port", ProtocolStatus.Error, nameA), rows);

                // the current run's object and the check's message of its subject
                DataGridView scope = Find<DataGridView>(form, "dgvScope");
                DataGridViewRow portRow = scope.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["scTestScope"].Value == Protocol.Port);
                scope.CurrentCell = portRow.Cells["scScopeText"];
                Application.DoEvents();
                DataGridView objects = Find<DataGridView>(form, "dgvObject1");
                Assert.Equal(1, objects.Rows.Count);
                Assert.Equal(ProtocolStatus.Error, (int)objects.Rows[0].Cells["dgvObjectStatus"].Value);
                Assert.StartsWith("127.0.0.1 TCP ", objects.Rows[0].Cells["objOBJKEY"].Value.ToString());
                Assert.Contains("geschlossen", Find<RichTextBox>(form, "ProtocolTextBox").Text);

                // the check-type list in the order of its sort values
                DataGridView filter = Find<DataGridView>(form, "dgvFilter");
                Assert.Equal(new[] { "Ping", "Portscan", "SNMP", "Disk", "Service", "Process", "EventLog", "SQL-Task", "PowerQuery", "SFTP/SSH" },
                             filter.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["fiScopeText"].Value).ToArray());

                // only the ping check selected in the check-type list
                filter.ClearSelection();
                filter.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["fiScopeID"].Value == Protocol.ICMP).Selected = true;
                Application.DoEvents();
                Assert.Equal(new[] { Tuple.Create("Ping", ProtocolStatus.OK, nameA) }, ScopeRows(form));
            });

            // FormStart's way: every node's protocol
            WithForm(new FormProtocol(null, null, null, "", null, ""), form =>
            {
                Assert.Equal(new[] { "Protokoll", "Wartungsvertrag" },
                             Find<TabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                var rows = ScopeRows(form);
                foreach (string name in new[] { nameA, nameB })
                {
                    Assert.Contains(Tuple.Create("Ping", ProtocolStatus.OK, name), rows);
                    Assert.Contains(Tuple.Create("Port", ProtocolStatus.Error, name), rows);
                }
            });
        }

        /// <summary>
        /// The WMI host file of a Windows PC at the address with the given Win32_PhysicalMemory
        /// sections, booted 2 days, 2 hours and 15 minutes before its local time.
        /// </summary>
        private static void WindowsHost(string address, string memory)
        {
            string boot = ManagementDateTimeConverter.ToDmtfDateTime(new DateTime(2026, 12, 1, 8, 30, 0));
            string now = ManagementDateTimeConverter.ToDmtfDateTime(new DateTime(2026, 12, 3, 10, 45, 0));
            WmiTests.Host(address, @"
[Win32_ComputerSystem]
UserName=FIRMA\meier
[Win32_ComputerSystemProduct]
IdentifyingNumber=CZC1234XYZ
Vendor=HP
UUID=4C4C4544-0042-3510-8051-B4C04F4B4E31
Name=ProDesk 600 G6
[Win32_Processor]
Name=Intel(R) Core(TM) i5-10500 CPU @ 3.10GHz
[Win32_PhysicalMemoryArray]
MemoryDevices:uint16=2
" + memory + @"
[Win32_BIOS]
Caption=S07 Ver. 02.10.00
[Win32_OperatingSystem]
Caption=Microsoft Windows 10 Pro
BuildNumber=19045
NumberOfProcesses:uint32=143
NumberOfUsers:uint32=1
OSArchitecture=64-Bit
SystemDrive=C:
LastBootUpTime=" + boot + @"
LocalDateTime=" + now + @"
FreePhysicalMemory:uint64=4194304
[Win32_LogicalDisk]
DeviceID=C:
DriveType:uint32=3
Description=Lokale Festplatte
FileSystem=NTFS
Size:uint64=256060514304
FreeSpace:uint64=128030257152
[Win32_LogicalDisk]
DeviceID=Z:
DriveType:uint32=4
Description=Netzlaufwerk
[Win32_NetworkAdapterConfiguration]
IPEnabled:boolean=true
MACAddress=00:1A:2B:3C:4D:5E
IPAddress:string[]=127.0.0.25,fe80::1
[Win32_PerfFormattedData_PerfOS_Processor]
Name=_Total
PercentUserTime:uint64=12
");
        }

        [Fact]
        public void SystemInfo_ShowsTheValuesOfTheNodesWindowsHost()
        {
            TestDatabase.Use();
            WindowsHost("127.0.0.25", @"
[Win32_PhysicalMemory]
Capacity:uint64=8589934592
Tag=Physical Memory 0
[Win32_PhysicalMemory]
Capacity:uint64=8589934592
Tag=Physical Memory 1");
            NodeWatchDataSet dataSet = new NodeWatchDataSet();
            string name = "PRTW" + Guid.NewGuid().ToString("N").Substring(0, 8);
            StatusProtocol protocol = new StatusProtocol();
            protocol.add_Workstation(name);
            WithForm(new FormProtocol(protocol, dataSet, NewNode(dataSet, 1, name), name, new ConnectionOptions(), "127.0.0.25"), form =>
            {
                TabControl tabs = Find<TabControl>(form, "tabControl");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "Systeminformation");
                Application.DoEvents();
                Assert.Equal(@"FIRMA\meier", Find<TextBox>(form, "txtUser").Text);
                Assert.Equal("- aktiv -", Find<TextBox>(form, "txtWorkstate").Text);
                Assert.Equal("HP", Find<TextBox>(form, "txtVendor").Text);
                Assert.Equal("ProDesk 600 G6", Find<TextBox>(form, "txtName").Text);
                Assert.Equal("16 GB", Find<TextBox>(form, "txtRAM").Text);
                Assert.StartsWith("Tage: 2 \t\t Stunden: 2 \t\t Minuten: 15", Find<TextBox>(form, "txtRunTime").Text);
                Assert.Equal("Microsoft Windows 10 Pro (64-Bit) -  (19045)", Find<TextBox>(form, "txtOS").Text);
                // the local disk, not the network drive; one row per address of the adapter
                Assert.Equal(new[] { "C:" }, Find<DataGridView>(form, "dgvDisks").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value).ToArray());
                Assert.Equal(new[] { "127.0.0.25", "fe80::1" }, Find<DataGridView>(form, "dgvNetwork").Rows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow && (r.Cells[1].Value ?? "").ToString() == "00:1A:2B:3C:4D:5E").Select(r => r.Cells[2].Value).ToArray());
                // the CPU display polls the host's processor load
                DateTime until = DateTime.Now.AddSeconds(20);
                while (Find<TextBox>(form, "txtCPUpercent").Text != "12 %" && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal("12 %", Find<TextBox>(form, "txtCPUpercent").Text);
            });
        }

        [Fact]
        public void SystemInfo_WithAModuleWithoutCapacityAndUnder1GB_ShowsTheLaterSections()
        {
            TestDatabase.Use();
            // 512 MB in the first slot and a module that reports no capacity in the second.
            WindowsHost("127.0.0.26", @"
[Win32_PhysicalMemory]
Capacity:uint64=536870912
Tag=Physical Memory 0
[Win32_PhysicalMemory]
Tag=Physical Memory 1");
            NodeWatchDataSet dataSet = new NodeWatchDataSet();
            string name = "PRTM" + Guid.NewGuid().ToString("N").Substring(0, 8);
            StatusProtocol protocol = new StatusProtocol();
            protocol.add_Workstation(name);
            WithForm(new FormProtocol(protocol, dataSet, NewNode(dataSet, 1, name), name, new ConnectionOptions(), "127.0.0.26"), form =>
            {
                TabControl tabs = Find<TabControl>(form, "tabControl");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "Systeminformation");
                Application.DoEvents();
                Assert.Equal("0 GB", Find<TextBox>(form, "txtRAM").Text);
                Assert.Equal("Microsoft Windows 10 Pro (64-Bit) -  (19045)", Find<TextBox>(form, "txtOS").Text);
                Assert.Equal(new[] { "C:" }, Find<DataGridView>(form, "dgvDisks").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value).ToArray());
            });
        }
    }
}
