/*
 * Runs the live monitor window through real check cycles against the configured database, with
 * every node on the loopback range. The constructor records and switches off all active nodes,
 * opens one listening loopback port, takes a second port from Loopback.ClosedPort, and turns off
 * every setting that reaches beyond the machine. Dispose deletes the nodes the tests added,
 * switches the recorded ones back on and restores the settings, so nodes of other tests never take
 * part. RunOneCycle shows Form1 modally and uses a WinForms timer on the same message loop to do
 * three things: answer other modal dialogs, wait for each expected node's NodeChecked event, and
 * compare the tile colours before it runs the test's own steps. The edit and scan tests drive
 * Form1 non-modally with the same timer pattern.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The live monitor Form1, opened as FormStart opens it (new Form1(false)), against the SQL Server
    /// stand-in of the settings' connection string, with nodes on 127.0.0.0/8 only. Nodes of other
    /// tests are switched off for the run and switched on again afterwards. Needs a display
    /// (xvfb-run); without a licence key the program runs in demo mode, whose message box is closed.
    /// </summary>
    public class MonitorTests : IDisposable
    {
        /// <summary>
        /// Every query of these tests uses the program's own connection string, so the tests read
        /// and write the same tables the monitor loads.
        /// </summary>
        private static readonly string ConnectionString = Properties.Settings.Default.NodeWatchConnectionString;
        /// <summary>
        /// IDs of the nodes that were active before the test. They are used only in Dispose, to
        /// switch exactly those nodes on again.
        /// </summary>
        private readonly List<int> deactivated;
        /// <summary>
        /// Nodes inserted by AddNode or found by the scan test. Dispose deletes each one's ports,
        /// then its addresses, then the node row, so child rows go before the row they refer to.
        /// </summary>
        private readonly List<int> created = new List<int>();
        /// <summary>
        /// A listening loopback socket. A node's TCP check against its port is expected to come
        /// back OK, shown as "offen".
        /// </summary>
        private readonly TcpListener openPort;
        /// <summary>
        /// Port used for the node whose port check the tests expect to end in Error.
        /// </summary>
        private readonly int closedPort;
        /// <summary>
        /// Field initialisers run before the constructor body overwrites these settings, so the
        /// values captured here are the ones that were in place before the test. Dispose writes
        /// them back.
        /// </summary>
        private readonly bool autostartCheck = scSettings.AutostartCheck, autoScan = scSettings.AutoScan, trapAgent = scSettings.SNMPTrapAgent,
            notification = scSettings.NotificationActive, adComputer = scSettings.WatchADComputer, adUser = scSettings.WatchADUser,
            adGroup = scSettings.WatchADGroupMember, sqlServer = scSettings.WatchSQLServer;

        public MonitorTests()
        {
            // The database is created only when the check reports it missing, so a repeated run
            // keeps its tables and data.
            EnsureDatabase();
            // The query must run before the UPDATE below. Run afterwards, it would find no active
            // node, and Dispose would restore nothing.
            deactivated = Ints("SELECT NodeID FROM tbl_Nodes WHERE Active = 1");
            Exec("UPDATE tbl_Nodes SET Active = 0 WHERE Active = 1");

            // Port 0 lets the system pick a free port. The tests read the real number from
            // LocalEndpoint.
            openPort = new TcpListener(IPAddress.Loopback, 0);
            openPort.Start();
            closedPort = Loopback.ClosedPort();

            // The first cycle starts in Form1_Load; nothing of the run leaves 127.0.0.1.
            scSettings.AutostartCheck = true;
            scSettings.AutoScan = false;
            scSettings.SNMPTrapAgent = false;
            scSettings.NotificationActive = false;
            // AD and SQL Server watching are all off. The timer test turns WatchSQLServer on again
            // for its own run only.
            scSettings.WatchADComputer = scSettings.WatchADUser = scSettings.WatchADGroupMember = scSettings.WatchSQLServer = false;
        }

        public void Dispose()
        {
            foreach (int id in created)
            {
                Exec("DELETE FROM tbl_Ports WHERE NodeID = @p0", id);
                Exec("DELETE FROM tbl_IPAddress WHERE NodeID = @p0", id);
                Exec("DELETE FROM tbl_Nodes WHERE NodeID = @p0", id);
            }
            // Only nodes that were active at the start are switched on again. Nodes that were
            // already inactive stay inactive.
            foreach (int id in deactivated) Exec("UPDATE tbl_Nodes SET Active = 1 WHERE NodeID = @p0", id);
            openPort.Stop();
            // The static settings outlive this instance, so every value the constructor changed is
            // put back here.
            scSettings.AutostartCheck = autostartCheck;
            scSettings.AutoScan = autoScan;
            scSettings.SNMPTrapAgent = trapAgent;
            scSettings.NotificationActive = notification;
            scSettings.WatchADComputer = adComputer;
            scSettings.WatchADUser = adUser;
            scSettings.WatchADGroupMember = adGroup;
            scSettings.WatchSQLServer = sqlServer;
        }

        /// <summary>
        /// Demo mode allows 20 nodes, the sum of NodeCount and NodeKulanzCount. The test adds 22
        /// nodes with NSort 1 to 22 and no port, so only the ping runs. RunOneCycle's keys are the
        /// tiles' nodes, so equal key sets prove that nodes 21 and 22 got no tile.
        /// </summary>
        [Fact]
        public void Form1_DemoMode_ChecksAtMostTwentyNodes()
        {
            Assert.True(NodeWatchLicence.Demomode);
            Assert.Equal(20, NodeWatchLicence.NodeCount + NodeWatchLicence.NodeKulanzCount);
            int[] ids = Enumerable.Range(1, 22).Select(i => AddNode("MonDemo" + i, i, "127.0.0." + i, 0)).ToArray();

            // Only the first 20 IDs are awaited. The last two never report, so waiting for them
            // would run into the time limit.
            Dictionary<int, NodeState> states = RunOneCycle(null, ids.Take(20).ToArray());

            // The first 20 in NSort order get a tile and are checked; the last two get neither.
            Assert.Equal(ids.Take(20).OrderBy(i => i), states.Keys.OrderBy(i => i));
            Assert.All(states.Values, s => Assert.Equal(NodeState.OK, s));
        }

        /// <summary>
        /// One node uses the listening port and one the closed port. clCheckNodes, which checks
        /// without a window, must then reach the same two states as the tiles.
        /// </summary>
        [Fact]
        public void Form1_OneCycle_TilesShowTheStatesOfPingAndPortCheck_AndClCheckNodesGivesTheSame()
        {
            int nodeOK = AddNode("MonOffen", 10, "127.0.0.1", ((IPEndPoint)openPort.LocalEndpoint).Port);
            int nodeError = AddNode("MonZu", 20, "127.0.0.1", closedPort);
            Dictionary<int, NodeState> monitor = RunOneCycle(null, nodeOK, nodeError);
            Assert.Equal(NodeState.OK, monitor[nodeOK]);
            Assert.Equal(NodeState.Error, monitor[nodeError]);

            // clCheckNodes loads the active nodes itself. Only the two nodes added here are
            // active, which is why exactly two are expected.
            clCheckNodes headless = new clCheckNodes();
            DateTime start = DateTime.Now;
            headless.startCheck();
            // NodesSort is private, so it is read by reflection. Rows without a knoten in
            // NodeObject are skipped.
            knoten[] nodes = ((DataRow[])typeof(clCheckNodes).GetField("NodesSort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(headless))
                .Select(r => r["NodeObject"] as knoten).Where(n => n != null).ToArray();
            Assert.Equal(2, nodes.Length);
            // A node counts as done once its checkEndTime is at or after start and neither busy
            // nor bgActive is set. Wait pumps messages while it polls.
            Wait(() => nodes.All(n => n.checkEndTime >= start && !n.busy && !n.bgActive), "clCheckNodes");

            foreach (knoten node in nodes)
                Assert.Equal(monitor[node.NodeID], node.NodeStatus);
        }

        /// <summary>
        /// Clicking the tile's label1 selects the node. The value, arrow and caption labels then
        /// decide which check's results panelDetail and dgvDetail show.
        /// </summary>
        [Fact]
        public void Form1_ClickOnACheckRowOfANode_ShowsTheResultsOfThatCheck()
        {
            int port = ((IPEndPoint)openPort.LocalEndpoint).Port;
            int node = AddNode("MonDetail", 10, "127.0.0.1", port);
            RunOneCycle(form =>
            {
                Click(Find<Label>(Find<Panel>(form, "Node" + node), "label1"));
                Panel detail = Find<Panel>(form, "panelDetail");
                Click(Find<Label>(form, "lblValue3"));   // the disk check is off: nothing to show
                Assert.False(detail.Visible);

                // lblArrow2 opens the port check. Its single row shows status OK, subject
                // "port/TCP" (for example "5000/TCP") and "offen", under the visible headers Port,
                // Zustand and Ausschluss.
                Click(Find<Label>(form, "lblArrow2"));
                Assert.True(detail.Visible);
                DataGridView grid = Find<DataGridView>(form, "dgvDetail");
                DataGridViewRow row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal(new object[] { ProtocolStatus.OK, port + "/TCP", "offen" }, new[] { "Status", "Subject", "Value1" }.Select(c => row.Cells[c].Value));
                Assert.Equal(new[] { "Port", "Zustand", "Ausschluss" },
                             grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));

                // lblCaption1 switches the grid to the ping check, whose single row names the
                // node's address.
                Click(Find<Label>(form, "lblCaption1"));
                Assert.Equal("127.0.0.1", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["Subject"].Value);
            }, node);
        }

        /// <summary>
        /// Closing the protocol window opened from a tile must leave Form1 open and visible.
        /// </summary>
        [Fact]
        public void Form1_ProtocolOfANodeClosed_LeavesForm1Open()
        {
            int node = AddNode("MonProtokoll", 10, "127.0.0.1", 0);
            RunOneCycle(form =>
            {
                Click(Find<Label>(Find<Panel>(form, "Node" + node), "label1"));
                bool closed = false;
                // If the PROTOCOL click shows FormProtocol modally, Click returns only after that
                // window closes. This timer's ticks still run inside that modal loop and close the
                // first visible FormProtocol.
                using (Timer close = new Timer { Interval = 300 })
                {
                    close.Tick += (s, e) =>
                    {
                        FormProtocol protocol = Application.OpenForms.OfType<FormProtocol>().FirstOrDefault(f => f.Visible);
                        // Ticks that fire before the protocol window exists do nothing.
                        if (protocol == null) return;
                        protocol.Close();
                        closed = true;
                    };
                    close.Start();
                    Click(Find<PictureBox>(form, "pbButton2"));   // PROTOCOL
                }
                // Form1 stays open (RunOneCycle checks it once more in Form1's own loop).
                Assert.True(closed);
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            }, node);
        }

        /// <summary>
        /// Among the AD and SQL settings, only WatchSQLServer is on. After the first cycle, the
        /// private timerADWatch, read by reflection, must be running.
        /// </summary>
        [Fact]
        public void Form1_AutostartWithOnlyTheSqlServerWatched_RunsTheAdAndSqlTimer()
        {
            int node = AddNode("MonSql", 1, "127.0.0.1", 0);
            scSettings.WatchSQLServer = true;
            RunOneCycle(form =>
                Assert.True(((Timer)typeof(Form1).GetField("timerADWatch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Enabled), node);
        }

        /// <summary>A user's click on the control (its Click and MouseClick handlers).</summary>
        private static void Click(Control control)
        {
            // Both methods are protected, so reflection calls them on the control. The mouse event
            // is one left click at (5, 5) in client coordinates.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Form1 is shown non-modally and editNode is called on the node's knoten. The timer then
        /// fills FormNode: it adds a port row, types 8080 as the start port and presses OK.
        /// answered keeps this from repeating on later ticks, and any other modal form is confirmed
        /// with OK.
        /// </summary>
        [Fact]
        public void Form1_EditOfANode_SavesAPortAddedInTheNodeDialog()
        {
            int id = AddNode("MonEdit", 1, "127.0.0.1", 0);
            FormDesignerTests.SetDocumentPath();
            using (Form1 form = new Form1(false))
            using (Timer answer = new Timer { Interval = 200 })
            {
                bool answered = false;
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        if (open is FormNode && open.Visible && !answered)
                        {
                            answered = true;
                            FormDesignerTests.Click(open, "btnAddPort");
                            FormDesignerTests.Type(open, "tbl_PortsDataGridView", 0, "portsStartPort", "8080");
                            FormDesignerTests.Click(open, "btnOK");
                        }
                        else if (open != form && open.Modal) open.DialogResult = DialogResult.OK;
                };
                answer.Start();
                form.Show();
                // DoEvents lets Form1's load and first layout run before the tile is edited.
                Application.DoEvents();
                // EDIT of the node's tile, as Form1's menu calls it
                nodeIcon basis = (nodeIcon)typeof(Form1).GetField("basisPanelx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                basis.getNodes().Single(n => n.NodeID == id).editNode();
                form.Close();
                Application.DoEvents();
            }
            // StartPort is stored as text, as AddNode's ToString also shows, so the expected value
            // is the string "8080".
            Assert.Equal(new object[] { "8080" }, TestDatabase.Query(ConnectionString, "SELECT StartPort FROM tbl_Ports WHERE NodeID = @p0", id));
        }

        /// <summary>
        /// Clearing "Aktiv" in the node dialog must remove the node's tile, and the next node by
        /// NSort must move to that tile's place. The node's row remains, with Active false.
        /// </summary>
        [Fact]
        public void Form1_EditOfANodeOnTheBasis_SetInactive_RemovesItsTileAndTheNextTakesItsPlace()
        {
            int id = AddNode("MonInaktiv", 1, "127.0.0.1", 0);
            int next = AddNode("MonAktiv", 2, "127.0.0.1", 0);
            FormDesignerTests.SetDocumentPath();
            using (Form1 form = new Form1(false))
            using (Timer answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        if (open is FormNode && open.Visible && Find<Label>(open, "lblActive").Text == "X")
                        {
                            Click(Find<Label>(open, "lblActive"));   // "Aktiv" off
                            FormDesignerTests.Click(open, "btnOK");
                        }
                        else if (open != form && open.Modal) open.DialogResult = DialogResult.OK;
                };
                answer.Start();
                form.Show();
                Application.DoEvents();
                // The edited tile's location before the edit, which node next must occupy
                // afterwards.
                Point place = form.Controls.Find("Node" + id, true).Single().Location;
                // EDIT of the node's tile, as Form1's menu calls it
                nodeIcon basis = (nodeIcon)typeof(Form1).GetField("basisPanelx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                basis.getNodes().Single(n => n.NodeID == id).editNode();
                Application.DoEvents();
                // DoEvents above lets Form1 rebuild its tiles after the dialog closes, before the
                // tiles are searched.
                Assert.Empty(form.Controls.Find("Node" + id, true));
                Assert.Equal(place, form.Controls.Find("Node" + next, true).Single().Location);
                form.Close();
                Application.DoEvents();
            }
            Assert.Equal(new object[] { false }, TestDatabase.Query(ConnectionString, "SELECT Active FROM tbl_Nodes WHERE NodeID = @p0", id));
        }

        [Fact]
        public void Form1_Scan_WithScanNetOn_AddsTheAddressesOfTheRangeThatAnswer()
        {
            // These settings are not among the ones the constructor saves, so they are saved here
            // and restored in finally.
            bool ad = scSettings.ScanAD, dns = scSettings.ScanDNS, net = scSettings.ScanNET, autoDns = scSettings.AutoDNS;
            string dnsServer = scSettings.DNSServer;
            // The Grundeinstellungen: only the ping sweep, from 127.0.0.250 to .255; the DNS data asks 127.0.0.1 only.
            scSettings.ScanAD = scSettings.ScanDNS = scSettings.AutoDNS = false;
            scSettings.ScanNET = true;
            scSettings.DNSServer = "127.0.0.1";
            // The filter row is tagged with Caption 'xunit', so finally can delete just this row.
            Exec("INSERT INTO tbl_Netscan_Filter (Scanarea, Active, Caption, IPAddress_Start, IPAddress_End) VALUES ('NET', 1, 'xunit', '127.0.0.250', '127.0.0.255')");
            string[] range = Enumerable.Range(250, 6).Select(i => "127.0.0." + i).ToArray();
            try
            {
                using (Form1 form = new Form1(false))
                using (Timer closeDialogs = new Timer { Interval = 200 })
                {
                    closeDialogs.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                            if (open != form && open.Modal) open.DialogResult = DialogResult.OK;
                    };
                    closeDialogs.Start();
                    form.Show();
                    Application.DoEvents();
                    // The private NetScan is read by reflection so its Busy flag can be polled.
                    NetScan scan = (NetScan)typeof(Form1).GetField("ns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // "Netzwerk nach neuen Geräten durchsuchen"
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls.Find("lblScanNetwork", true).Single(), new object[] { EventArgs.Empty });
                    // Wait pumps messages, so scan work that depends on the UI thread can go on
                    // until Busy clears.
                    Wait(() => !scan.Busy, "SCAN");
                    form.Close();
                    Application.DoEvents();
                }
                // Each range address is pinged once with a one-second timeout. At least one must
                // answer, or the comparison below would prove nothing.
                List<string> answered = range.Where(a => new System.Net.NetworkInformation.Ping().Send(a, 1000).Status == System.Net.NetworkInformation.IPStatus.Success).ToList();
                Assert.NotEmpty(answered);
                // Every node holding a range address goes into created, so Dispose also deletes
                // the nodes the scan added.
                foreach (string address in range)
                    created.AddRange(Ints("SELECT NodeID FROM tbl_IPAddress WHERE IPAddress = @p0", address));
                Assert.Equal(answered, range.Where(a => Ints("SELECT n.NodeID FROM tbl_Nodes n JOIN tbl_IPAddress i ON i.NodeID = n.NodeID WHERE i.IPAddress = @p0 AND n.Nodename = @p0", a).Count == 1));
            }
            finally
            {
                Exec("DELETE FROM tbl_Netscan_Filter WHERE Caption = 'xunit'");
                scSettings.ScanAD = ad; scSettings.ScanDNS = dns; scSettings.ScanNET = net; scSettings.AutoDNS = autoDns; scSettings.DNSServer = dnsServer;
            }
        }

        /// <summary>
        /// Opens Form1, lets the first check cycle of Form1_Load run and returns the state of each
        /// tile's node once all expected nodes have reported. Each tile must then show its node's
        /// state colour; then does what the test asks with the form.
        /// </summary>
        private static Dictionary<int, NodeState> RunOneCycle(Action<Form1> then, params int[] expected)
        {
            // new Form1(false) is the same call FormStart makes.
            using (Form1 form = new Form1(false))
            {
                nodeIcon basis = (nodeIcon)typeof(Form1).GetField("basisPanelx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The tiles' nodes are read and their handlers attached before ShowDialog, so no
                // NodeChecked event of the first cycle is missed.
                knoten[] nodes = basis.getNodes();
                HashSet<int> reported = new HashSet<int>();
                foreach (knoten node in nodes)
                    node.NodeChecked += (n, e) => reported.Add(n.NodeID);

                Dictionary<int, NodeState> states = null;
                Exception error = null;
                bool closedHere = false;
                // The whole cycle, including the test's steps, has 180 seconds.
                DateTime until = DateTime.Now.AddSeconds(180);
                using (Timer drive = new Timer { Interval = 200 })
                {
                    // Form1 is modal, as FormStart shows it. The demo-mode notice of Form1_Load is modal too; it
                    // is answered like a user would. Once the cycle has ended, the test's steps run in Form1's loop.
                    drive.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                            if (open != form && open.Modal) open.DialogResult = DialogResult.OK;
                        // A non-null states means an earlier tick already ran the checks and the
                        // test's steps. This tick proves Form1 survived them, then closes it.
                        if (states != null)
                        {
                            // One tick after the test's steps, Form1 must still be open; it is closed here.
                            drive.Stop();
                            closedHere = true;
                            form.Close();
                            return;
                        }
                        // The timer keeps waiting while an expected node has not reported and time
                        // remains. Past the limit, the assert below fails with its message.
                        if (!expected.All(reported.Contains) && DateTime.Now < until) return;
                        // The timer stops while the checks and the test's steps run, so a modal
                        // window opened by those steps cannot start a second pass of this handler.
                        drive.Stop();
                        try
                        {
                            Assert.True(expected.All(reported.Contains), "Form1: the check cycle did not end in time");
                            states = nodes.ToDictionary(n => n.NodeID, n => n.NodeStatus);
                            foreach (knoten node in nodes)
                            {
                                Control[] tile = form.Controls.Find("Node" + node.NodeID, true);
                                Assert.Single(tile);
                                // Colors are compared by ARGB because Color equality also compares
                                // names, so a named colour and an ARGB colour of the same value
                                // would differ.
                                Assert.True(node.NodeStatusColor.ToArgb() == tile[0].BackColor.ToArgb(),
                                    "tile " + node.NodeID + " (" + node.NodeStatus + "): " + tile[0].BackColor + " instead of " + node.NodeStatusColor);
                            }
                            // The test's steps run inside Form1's modal loop, so their clicks and
                            // any windows they open behave as they would for a user.
                            then?.Invoke(form);
                        }
                        catch (Exception ex) { error = ex; }
                        // states is set even after a failure, empty if the failure came first, so
                        // the next tick closes the form instead of waiting again. The stored
                        // exception is rethrown after ShowDialog returns.
                        states = states ?? new Dictionary<int, NodeState>();
                        drive.Start();
                    };
                    drive.Start();
                    form.ShowDialog();
                }
                // ExceptionDispatchInfo rethrows the failure with its original stack trace.
                if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
                // closedHere is false if Form1 closed itself, for example through a test's steps,
                // before the timer closed it.
                Assert.True(closedHere, "Form1 closed before the test closed it");
                return states;
            }
        }

        private static void Wait(Func<bool> done, string what)
        {
            // Polls done every 20 ms and pumps messages in between. The 180-second limit fails the
            // assert with the given name.
            DateTime until = DateTime.Now.AddSeconds(180);
            while (!done())
            {
                Assert.True(DateTime.Now < until, what + ": the check cycle did not end in time");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>An active node with one address (ping on) and, if port > 0, one TCP port to check.</summary>
        private int AddNode(string name, int sort, string address, int port)
        {
            // The node gets fixed location, group and page keys of 0 and notification off.
            // ProtocolID is the upper-cased name.
            Exec("INSERT INTO tbl_Nodes (Nodename, LocationFK, GroupFK, PageFK, Active, NSort, Notification, ProtocolID) VALUES (@p0, 0, 0, 0, 1, @p1, 0, @p2)",
                name, sort, name.ToUpper());
            // Max picks the newest node if an earlier run left an active node with the same name.
            int id = Ints("SELECT NodeID FROM tbl_Nodes WHERE Nodename = @p0 AND Active = 1", name).Max();
            created.Add(id);
            Exec("INSERT INTO tbl_IPAddress (NodeID, IPAddress, Active, CheckICMP) VALUES (@p0, @p1, 1, 1)", id, address);
            if (port > 0)
            {
                // Single holds because the node was given exactly one address just above.
                int ipId = Ints("SELECT IPId FROM tbl_IPAddress WHERE NodeID = @p0", id).Single();
                // StartPort and EndPort are both the port as text, so exactly one port is checked.
                Exec("INSERT INTO tbl_Ports (NodeID, IPId, Active, [Group], Protocol, Exclude, StartPort, EndPort) VALUES (@p0, @p1, 1, 0, 'TCP', 0, @p2, @p2)",
                    id, ipId, port.ToString());
            }
            return id;
        }

        private static void EnsureDatabase()
        {
            if (DBOperation.check_Database_exist(ConnectionString) == SQLCheck.SQLDatabaseMissing)
                TestDatabase.Create(new SqlConnectionStringBuilder(ConnectionString).InitialCatalog);
        }

        private static void Exec(string sql, params object[] values)
        {
            TestDatabase.Exec(ConnectionString, sql, values);
        }

        private static List<int> Ints(string sql, params object[] values)
        {
            // Every value returned must be an int, or the cast throws InvalidCastException.
            return TestDatabase.Query(ConnectionString, sql, values).Cast<int>().ToList();
        }
    }
}
