using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The check helpers of the monitoring core through the program's own checks: the ping check,
    /// the port check and the network scan's ping sweep. Every target lies in 127.0.0.0/8; the
    /// unresolvable name is under .invalid, which never resolves.
    /// </summary>
    public class CheckHelperTests
    {
        [Fact]
        public void PingCheck_Loopback_IsOK()
        {
            clCheckPing check = new clCheckPing();
            check.addNodeAddress("127.0.0.1", "lo");
            bool stop = false;

            clState state = check.StartCheck(ref stop, null, 1);

            Assert.Equal(NodeState.OK, state.GetState);
            Assert.False(check.Notification.ErrorState);
            Assert.Equal("", check.Notification.mailmessage);
        }

        [Fact]
        public void PingCheck_UnresolvableName_IsError()
        {
            clCheckPing check = new clCheckPing();
            check.addNodeAddress("nosuchhost.invalid", "none");
            bool stop = false;

            clState state = check.StartCheck(ref stop, null, 3);

            Assert.Equal(NodeState.Error, state.GetState);
            Assert.True(check.Notification.ErrorState);
            Assert.Contains("nosuchhost.invalid", check.Notification.mailmessage);
            // The ping state gates the WMI checks in knoten (<= Good_Timeout): an error stays out.
            Assert.False(state.GetState <= NodeState.Good_Timeout);
        }

        [Fact]
        public void PortCheck_OpenAndClosedTcpPort_GiveOKAndError()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int openPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            int closedPort = Loopback.ClosedPort();
            try
            {
                clCheckPort check = new clCheckPort();
                check.addPort(new clPortlist("127.0.0.1", "TCP", true, false, openPort, openPort, ""));
                Assert.Equal(NodeState.OK, check.StartCheck().GetState);
                Assert.False(check.Notification.ErrorState);
                DataRow entry = check.getProtocol.ProtocolInfo.Rows.Cast<DataRow>().Single();
                Assert.Equal(Convert.ToInt64(true).ToString(), entry["valStatus"].ToString());

                check.clearPort();
                check.addPort(new clPortlist("127.0.0.1", "TCP", true, false, closedPort, closedPort, ""));
                Assert.Equal(NodeState.Error, check.StartCheck().GetState);
                Assert.True(check.Notification.ErrorState);
                Assert.Contains(closedPort.ToString(), check.Notification.mailmessage);
                Assert.Equal("Error", check.getProtocol.ProtocolInfo.Rows[0]["valCategory"]);

                // "Nicht" (Exclude): the closed port is what is expected, the open one is an error.
                check.clearPort();
                check.addPort(new clPortlist("127.0.0.1", "TCP", true, true, closedPort, closedPort, ""));
                Assert.Equal(NodeState.OK, check.StartCheck().GetState);
                check.clearPort();
                check.addPort(new clPortlist("127.0.0.1", "TCP", true, true, openPort, openPort, ""));
                Assert.Equal(NodeState.Error, check.StartCheck().GetState);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void NetScan_PingSweep_AddsLoopbackNodesToTblNodes()
        {
            string saved = Properties.Settings.Default.NodeWatchConnectionString;
            string savedDNS = scSettings.DNSServer;
            bool savedAutoDNS = scSettings.AutoDNS;
            try
            {
                Properties.Settings.Default["NodeWatchConnectionString"] = TestDatabase.Create("NWNetScan" + Guid.NewGuid().ToString("N").Substring(0, 12));
                // The DNS lookup of the scan goes to 127.0.0.1 only, never to the machine's resolver.
                scSettings.DNSServer = "127.0.0.1";
                scSettings.AutoDNS = false;

                // A location whose network holds 127.0.0.0/8: found nodes are placed there.
                int? locationID = 0;
                using (var locations = new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter())
                {
                    locations.InsertOutLCId("Loopback", 1, ref locationID);
                }
                using (var networks = new NodeWatchDataSetTableAdapters.tbl_NetworksTableAdapter())
                {
                    networks.Insert(locationID.Value, "127.0.0.0", 8);
                }
                clNetwork.refreshtblNetworks();

                // The sweep range: 127.0.0.250 up to "bis IP" .252.
                using (var filterAdapter = new NodeWatchDataSetTableAdapters.tbl_Netscan_FilterTableAdapter())
                {
                    var filters = new NodeWatchDataSet.tbl_Netscan_FilterDataTable();
                    filterAdapter.FillBySCANAREA(filters, "NET");
                    DataRow filter = filters.NewRow();
                    filter["Scanarea"] = "NET";
                    filter["Active"] = true;
                    filter["Caption"] = "Loopback";
                    filter["IPVersion"] = "IPV4";
                    filter["IPAddress_Start"] = "127.0.0.250";
                    filter["IPAddress_End"] = "127.0.0.252";
                    filter["LCID"] = 0;
                    filter["GPID"] = 0;
                    filter["PGID"] = 0;
                    filters.Rows.Add(filter);
                    filterAdapter.Update(filters);

                    // Nothing but loopback is ever swept.
                    filterAdapter.FillActiveBySCANAREA(filters, "NET");
                    Assert.All(filters.Rows.Cast<DataRow>(), r => Assert.StartsWith("127.", r["IPAddress_Start"].ToString()));
                }

                NetScan scan = new NetScan();
                scan.StartScan(AD: false, DNS: false, Net: true, AddDevice: true);
                Assert.False(scan.Busy);

                var nodes = new NodeWatchDataSet.tbl_NodesDataTable();
                using (var nodeAdapter = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter())
                {
                    nodeAdapter.Fill(nodes);
                }
                var addresses = new NodeWatchDataSet.tbl_IPAddressDataTable();
                using (var addressAdapter = new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter())
                {
                    addressAdapter.Fill(addresses);
                }
                for (int last = 250; last <= 252; last++)
                {
                    string ip = "127.0.0." + last;
                    DataRow node = nodes.Rows.Cast<DataRow>().Single(r => r["Nodename"].ToString() == ip);
                    Assert.Equal(locationID.Value, (int)node["LocationFK"]);
                    Assert.Contains(addresses.Rows.Cast<DataRow>(), r => r["IPAddress"].ToString() == ip && (int)r["NodeID"] == (int)node["NodeID"]);
                }
                Assert.Equal(3, nodes.Rows.Cast<DataRow>().Count(r => r["Nodename"].ToString().StartsWith("127.0.0.")));
            }
            finally
            {
                Properties.Settings.Default["NodeWatchConnectionString"] = saved;
                scSettings.DNSServer = savedDNS;
                scSettings.AutoDNS = savedAutoDNS;
            }
        }
        [Fact]
        public void NetScan_DnsScan_TakesTheARecordsOfTheFilteredZone()
        {
            string cs = TestDatabase.Use();
            string savedDNS = scSettings.DNSServer;
            bool savedAutoDNS = scSettings.AutoDNS;
            // The DNS server is a Windows host of the WMI stand-in: its A records in root\MicrosoftDNS.
            WmiTests.Host("127.0.0.53", string.Concat(new[] { "srv1.firma.test|127.0.0.31|firma.test", "srv2.firma.test|127.0.0.32|firma.test", "pc9.andere.test|127.0.0.33|andere.test" }
                .Select(r => r.Split('|')).Select(r => "[root\\MicrosoftDNS:MicrosoftDNS_AType]\nOwnerName=" + r[0] + "\nIPAddress=" + r[1] + "\nDomainName=" + r[2] + "\nContainerName=" + r[2] + "\n")));
            string zone = "firma.test";
            TestDatabase.Exec(cs, "INSERT INTO tbl_Netscan_Filter (Scanarea, Active, Caption, Zone, LCID, GPID, PGID) VALUES ('DNS', 1, 'xunit DNS', @p0, 0, 0, 0)", zone);
            try
            {
                scSettings.DNSServer = "127.0.0.53";
                scSettings.AutoDNS = false;
                NetScan scan = new NetScan();
                scan.StartScan(AD: false, DNS: true, Net: false);
                Assert.True(scan.getDNSStatus);
                Assert.Equal(new[] { "DNS|srv1|srv1.firma.test|127.0.0.31", "DNS|srv2|srv2.firma.test|127.0.0.32" },
                    scan.tbl_NetworkDevices.Rows.Cast<DataRow>().Select(r => r["ScanSource"] + "|" + r["Hostname"] + "|" + r["FQDN"].ToString().ToLower() + "|" + r["IPV4Address"]).OrderBy(r => r).ToArray());

                // the filter's host name takes the record's host name
                TestDatabase.Exec(cs, "UPDATE tbl_Netscan_Filter SET Hostname = 'SRV2' WHERE Caption = 'xunit DNS'");
                scan = new NetScan();
                scan.StartScan(AD: false, DNS: true, Net: false);
                Assert.Equal(new object[] { "srv2" }, scan.tbl_NetworkDevices.Rows.Cast<DataRow>().Select(r => r["Hostname"]));
            }
            finally
            {
                TestDatabase.Exec(cs, "DELETE FROM tbl_Netscan_Filter WHERE Caption = 'xunit DNS'");
                scSettings.DNSServer = savedDNS;
                scSettings.AutoDNS = savedAutoDNS;
            }
        }
    }
}
