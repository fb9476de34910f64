/*
 * Checks the typed NodeWatchDataSet and its adapters the way the program uses them. scSettings
 * values must survive a save and load through tbl_Settings. TableAdapterManager must insert a new
 * node with its address and port in one UpdateAll, passing the server's keys on to the child rows.
 */
using NodeWatch.NodeWatchDataSetTableAdapters;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The typed NodeWatchDataSet and its adapters through the program's callers, on the SQL Server stand-in.
    /// </summary>
    public class DataSetTests
    {
        public DataSetTests()
        {
            // xUnit creates a new instance for every test, so this constructor points each test at
            // the test database.
            TestDatabase.Use();
        }

        [Fact]
        public void Settings_saved_by_scSettings_are_loaded_back_from_tbl_Settings()
        {
            // Loaded first, so the settings not changed here are written back by Save as they were
            // read.
            scSettings.Load();
            scSettings.SMTPServer = "mail.localhost";
            scSettings.NumberOfPings = 7;
            scSettings.Logging = true;
            scSettings.Save();

            // The values are overwritten in memory, so the asserts can pass only if Load really
            // reads them back from the table.
            scSettings.SMTPServer = "";
            scSettings.NumberOfPings = 1;
            scSettings.Logging = false;
            scSettings.Load();

            Assert.Equal("mail.localhost", scSettings.SMTPServer);
            Assert.Equal(7, scSettings.NumberOfPings);
            Assert.True(scSettings.Logging);
        }

        [Fact]
        public void UpdateAll_writes_a_new_node_before_its_addresses_and_ports()
        {
            NodeWatchDataSet ds = new NodeWatchDataSet();
            NodeWatchDataSet.tbl_NodesRow node = ds.tbl_Nodes.Newtbl_NodesRow();
            node.Nodename = "SRV01";
            ds.tbl_Nodes.Addtbl_NodesRow(node);
            NodeWatchDataSet.tbl_IPAddressRow ip = ds.tbl_IPAddress.Newtbl_IPAddressRow();
            // Before saving, the node's NodeID is a negative temporary key. The child rows take it
            // over so the relations link them together.
            ip.NodeID = node.NodeID;
            ip.IPAddress = "127.0.0.1";
            ds.tbl_IPAddress.Addtbl_IPAddressRow(ip);
            NodeWatchDataSet.tbl_PortsRow port = ds.tbl_Ports.Newtbl_PortsRow();
            port.NodeID = node.NodeID;
            port.IPId = ip.IPId;
            port.StartPort = "80";
            port.EndPort = "80";
            ds.tbl_Ports.Addtbl_PortsRow(port);
            Assert.True(node.NodeID < 0);

            TableAdapterManager manager = new TableAdapterManager();
            manager.tbl_NodesTableAdapter = new tbl_NodesTableAdapter();
            manager.tbl_IPAddressTableAdapter = new tbl_IPAddressTableAdapter();
            manager.tbl_PortsTableAdapter = new tbl_PortsTableAdapter();
            // InsertUpdateDelete writes parents before children. 3 is the number of rows written:
            // node, address and port.
            manager.UpdateOrder = TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            Assert.Equal(3, manager.UpdateAll(ds));

            // The keys the server gave cascade through the relations to the child rows.
            Assert.True(node.NodeID > 0);
            Assert.Equal(node.NodeID, ip.NodeID);
            Assert.Equal(ip.IPId, port.IPId);

            NodeWatchDataSet read = new NodeWatchDataSet();
            new tbl_NodesTableAdapter().Fill(read.tbl_Nodes);
            new tbl_IPAddressTableAdapter().Fill(read.tbl_IPAddress);
            new tbl_PortsTableAdapter().Fill(read.tbl_Ports);
            NodeWatchDataSet.tbl_NodesRow stored = read.tbl_Nodes.FindByNodeID(node.NodeID);
            Assert.Equal("127.0.0.1", stored.GetChildRows("FK_tbl_Nodes_tbl_IPAddress")[0]["IPAddress"]);
            Assert.Single(read.tbl_IPAddress.FindByIPId(ip.IPId).GetChildRows("FK_tbl_IPAddress_tbl_Ports"));
        }
    }
}
