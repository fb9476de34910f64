/*
 * Tests for SNMP templates and the SNMP engine. SnmpTemplateTests stores a template group in the
 * shared test database and checks how clSNMPTableTools.load_SNMP_Tables turns a node's query rows
 * that refer to it into query rows with thresholds. SnmpTests run clSNMP against a local snmpd:
 * reads with v2c and v3, walks, failed logins, and threshold checks that write into a
 * StatusProtocol. The trap tests start clAgent directly or through FormSNMP on port 162 and send
 * traps with snmptrap until one arrives, because the listener binds its port on its own thread.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NodeWatch.NodeWatchDataSetTableAdapters;
using SnmpSharpNet;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// SNMP templates (SNMPDataSet, clSNMPTableTools) on the SQL Server stand-in: a template saved as the
    /// template editor saves it is expanded into a node's SNMP query rows and their thresholds.
    /// </summary>
    public class SnmpTemplateTests
    {
        /// <summary>
        /// A random group number of at least 100000 per test instance, so templates that other runs
        /// left in the same database are unlikely to share it.
        /// </summary>
        private readonly int group = new Random().Next(100000, int.MaxValue);
        /// <summary>
        /// Database keys of the two template rows (spid) and of their threshold rows (svid), in the
        /// order of the queries array: index 0 is Temperatur, index 1 is Status.
        /// </summary>
        private readonly int[] spid = new int[2];
        private readonly int[] svid = new int[2];
        private readonly int nodeID;

        /// <summary>A template group of two queries with one threshold each, and a node.</summary>
        public SnmpTemplateTests()
        {
            // Points the table adapters at the test database, so it must run before any Update.
            TestDatabase.Use();
            SNMPDataSet templates = new SNMPDataSet();
            // Each entry holds area, OID, compare operator, compare value and meaning. Entries 2
            // to 4 feed the threshold rows further down.
            string[][] queries = { new[] { "Temperatur", "1.3.6.1.4.1.8072.9999.9999.1.1.0", scCompare.GreaterThan, "40", "zu warm" },
                                   new[] { "Status", "1.3.6.1.4.1.8072.9999.9999.1.3.0", scCompare.NotEuqal, "OK", "gestoert" } };
            SNMPDataSet.tbl_SNMP_TemplateRow[] rows = queries.Select(q =>
            {
                SNMPDataSet.tbl_SNMP_TemplateRow row = templates.tbl_SNMP_Template.Newtbl_SNMP_TemplateRow();
                row.AREA = q[0];
                row.OID = q[1];
                row.TEMPLATE = group;
                row.STATE = ProtocolStatus.OK;
                templates.tbl_SNMP_Template.Addtbl_SNMP_TemplateRow(row);
                return row;
            }).ToArray();
            // The template rows are written first, so each row carries the SPID it was given when
            // the loop below reads it as the threshold's foreign key.
            new SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter().Update(templates.tbl_SNMP_Template);
            for (int i = 0; i < rows.Length; i++)
            {
                SNMPDataSet.tbl_SNMP_TempValRow rule = templates.tbl_SNMP_TempVal.Newtbl_SNMP_TempValRow();
                rule.SPIDFK = spid[i] = rows[i].SPID;
                rule.COMPARE = queries[i][2];
                rule.FROM = queries[i][3];
                rule.DESC = queries[i][4];
                rule.STATE = ProtocolStatus.Error;
                templates.tbl_SNMP_TempVal.Addtbl_SNMP_TempValRow(rule);
                // Each threshold row is written on its own, so its SVID can be read right after
                // the Update.
                new SNMPDataSetTableAdapters.tbl_SNMP_TempValTableAdapter().Update(rule);
                svid[i] = rule.SVID;
            }

            // The node is created inactive and only provides a NodeID for the query rows that
            // SaveQuery stores.
            NodeWatchDataSet nodes = new NodeWatchDataSet();
            NodeWatchDataSet.tbl_NodesRow node = nodes.tbl_Nodes.Newtbl_NodesRow();
            node.Nodename = "SNMPTEMP";
            node.Active = false;
            nodes.tbl_Nodes.Addtbl_NodesRow(node);
            new tbl_NodesTableAdapter().Update(nodes.tbl_Nodes);
            nodeID = node.NodeID;
        }

        /// <summary>Stores a query row of the node that refers to the templates (TEMPLATE: a group, TEMPID: one template).</summary>
        private int SaveQuery(int template, int tempID)
        {
            NodeWatchDataSet ds = new NodeWatchDataSet();
            NodeWatchDataSet.tbl_SNMPRow row = ds.tbl_SNMP.Newtbl_SNMPRow();
            row.NodeID = nodeID;
            row.TEMPLATE = template;
            row.TEMPID = tempID;
            // A group reference (tempID 0) gets an empty OID. A single-template reference gets the
            // Temperatur OID.
            row.OID = tempID == 0 ? "" : "1.3.6.1.4.1.8072.9999.9999.1.1.0";
            ds.tbl_SNMP.Addtbl_SNMPRow(row);
            new NodeWatchDataSetTableAdapters.tbl_SNMPTableAdapter().Update(ds.tbl_SNMP);
            return row.SNMPID;
        }

        [Fact]
        public void load_SNMP_Tables_expands_a_template_group_into_query_rows_of_the_node_with_their_thresholds()
        {
            // TEMPLATE = group with TEMPID 0 refers to the whole group, so the load should add one
            // query row per template in it.
            int groupRow = SaveQuery(group, 0);
            NodeWatchDataSet ds = new NodeWatchDataSet();
            new clSNMPTableTools().load_SNMP_Tables(ds);

            // The stored group row is excluded, and sorting by AREA gives Status first and
            // Temperatur second. So expanded[0] belongs to spid[1] and expanded[1] to spid[0].
            NodeWatchDataSet.tbl_SNMPRow[] expanded = ds.tbl_SNMP.Cast<NodeWatchDataSet.tbl_SNMPRow>().Where(r => r.NodeID == nodeID && r.SNMPID != groupRow).OrderBy(r => r.AREA).ToArray();
            Assert.Equal(new[] { "Status", "Temperatur" }, expanded.Select(r => r.AREA));
            Assert.Equal(new[] { "1.3.6.1.4.1.8072.9999.9999.1.3.0", "1.3.6.1.4.1.8072.9999.9999.1.1.0" }, expanded.Select(r => r.OID));
            Assert.All(expanded, r => Assert.Equal(0, r.TEMPID));
            // The expansion is kept in memory only: nothing of it is written back by an Update.
            Assert.All(expanded, r => Assert.Equal(DataRowState.Unchanged, r.RowState));

            // expanded[1] is Temperatur, so its single threshold must be copied from svid[0] and
            // carry the node's ID.
            DataRow rule = Assert.Single(expanded[1].GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value"));
            Assert.Equal(svid[0], rule["TMPVID"]);
            Assert.Equal(nodeID, rule["NodeID"]);
            Assert.Equal(scCompare.GreaterThan, rule["COMPARE"]);
            Assert.Equal("40", rule["FROM"]);
            Assert.Equal(ProtocolStatus.Error, rule["STATE"]);
            // The Status row's threshold carries the meaning of the second query.
            Assert.Equal("gestoert", Assert.Single(expanded[0].GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value"))["DESC"]);
        }

        [Fact]
        public void load_SNMP_Tables_gives_a_query_row_of_one_template_the_templates_thresholds()
        {
            // TEMPLATE 0 with TEMPID spid[1] refers to the single Status template instead of a
            // group.
            int query = SaveQuery(0, spid[1]);
            NodeWatchDataSet ds = new NodeWatchDataSet();
            new clSNMPTableTools().load_SNMP_Tables(ds);

            // A single-template reference adds no query rows: the node keeps exactly the one row
            // stored above.
            Assert.Single(ds.tbl_SNMP.Cast<NodeWatchDataSet.tbl_SNMPRow>().Where(r => r.NodeID == nodeID));
            DataRow rule = Assert.Single(ds.tbl_SNMP.FindBySNMPID(query).GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value"));
            Assert.Equal(svid[1], rule["TMPVID"]);
            Assert.Equal(scCompare.NotEuqal, rule["COMPARE"]);
            Assert.Equal("OK", rule["FROM"]);
        }
    }

    /// <summary>
    /// The SNMP engine (clSNMP, clAgent) with the SnmpSharpNet stand-in against Debian's snmpd, which
    /// tests/run.sh starts with tests/snmpd/snmpd.conf on udp 127.0.0.1:16100. The trap test binds udp
    /// port 162 (fixed in clAgent), so it runs as root as in CI, and sends its traps with snmptrap.
    /// </summary>
    public class SnmpTests
    {
        private const int Port = 16100;
        private const string SysName = "1.3.6.1.2.1.1.5.0";
        private const string Temperature = "1.3.6.1.4.1.8072.9999.9999.1.1.0"; // integer 42 (snmpd.conf)
        private const string Text = "1.3.6.1.4.1.8072.9999.9999.1.3.0"; // octet string "OK"
        private const string Braces = "1.3.6.1.4.1.8072.9999.9999.2.1.0"; // octet string "{Wert}"

        /// <summary>A clSNMP set up as knoten and FormSNMP set it up: setTarget, then Agent.</summary>
        private static clSNMP Connect(string community = "public", SnmpVersion version = SnmpVersion.Ver2, AuthenticationDigests auth = AuthenticationDigests.None,
            PrivacyProtocols privacy = PrivacyProtocols.None, string user = null, string password = null, string key = null)
        {
            clSNMP snmp = new clSNMP();
            // setTarget must come before Agent. Every request test uses the loopback address and
            // Port.
            snmp.setTarget(IPAddress.Loopback, Port, 1000, 1);
            // Agent returns true when the session could be set up. The assertion fails the test
            // early if it could not.
            Assert.True(snmp.Agent(community, version, 0, auth, privacy, user, password, key));
            return snmp;
        }

        /// <summary>A query row with one threshold rule, handed to clSNMP as knoten does (AddRow, AddValueRow).</summary>
        private static int AddQuery(NodeWatchDataSet ds, clSNMP snmp, string oid, string area, string compare, string from, int state, string meaning, Action<NodeWatchDataSet.tbl_SNMPRow> setup = null)
        {
            // Each query row starts as OK. The optional setup callback can change fields, such as
            // the range fields in the threshold test, before the row is added.
            NodeWatchDataSet.tbl_SNMPRow row = ds.tbl_SNMP.Newtbl_SNMPRow();
            row.OID = oid;
            row.AREA = area;
            row.STATE = ProtocolStatus.OK;
            setup?.Invoke(row);
            ds.tbl_SNMP.Addtbl_SNMPRow(row);
            NodeWatchDataSet.tbl_SNMP_ValueRow rule = ds.tbl_SNMP_Value.Newtbl_SNMP_ValueRow();
            // The threshold row is linked through SNMPIDFK to the row's key, which the DataSet
            // assigned when the row was added.
            rule.SNMPIDFK = row.SNMPID;
            rule.COMPARE = compare;
            rule.FROM = from;
            rule.STATE = state;
            rule.DESC = meaning;
            ds.tbl_SNMP_Value.Addtbl_SNMP_ValueRow(rule);
            // AddRow has to come before AddValueRow, because the threshold rows are handed over as
            // children of the query row that was just registered. The ID that AddRow returns is
            // the one checkValue takes later.
            int snmpID = snmp.AddRow(row);
            foreach (DataRow child in row.GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value")) snmp.AddValueRow(child);
            return snmpID;
        }

        [Fact]
        public void Get_with_v2c_reads_a_value_with_its_type()
        {
            clSNMP snmp = Connect();
            Assert.True(snmp.request(SysName, "", "", clSNMP.RequestType.Get, SnmpVersion.Ver2));
            // A single Get leaves exactly one entry in dicSNMPResult, holding the OID, the value
            // text and the SNMP type name.
            clSNMP.Result result = Assert.Single(snmp.dicSNMPResult.Values);
            Assert.Equal(SysName, result.OID);
            Assert.Equal("nodewatch-test", result.Value);
            Assert.Equal("OctetString", result.TypeName);
            snmp.closeTarget();
        }

        [Fact]
        public void A_tree_walk_with_v2c_returns_the_values_below_the_start_oid()
        {
            clSNMP snmp = Connect();
            // GetTree starts at the table OID with no range bounds. The walk should stop at the
            // end of that subtree.
            snmp.request("1.3.6.1.4.1.8072.9999.9999.1", "", "", clSNMP.RequestType.GetTree, SnmpVersion.Ver2, scConvert.Rule.None, 10);
            // The keys are compared without their common prefix. The four values come back in OID
            // order, so the dictionary keeps the order of the walk.
            Assert.Equal(new[] { "1.1.0", "1.2.0", "1.3.0", "1.4.0" }, snmp.dicSNMPResult.Keys.Select(k => k.Substring("1.3.6.1.4.1.8072.9999.9999.".Length)));
            Assert.Equal(new[] { "42", "75", "OK", "1500" }, snmp.dicSNMPResult.Values.Select(r => r.Value));
            Assert.Equal(new[] { "Integer32", "Gauge32", "OctetString", "Counter32" }, snmp.dicSNMPResult.Values.Select(r => r.TypeName));

            // A range whose end is no number ends the request with its error, as a failed request.
            Assert.False(snmp.request("1.3.6.1.4.1.8072.9999.9999.1", "1", "x", clSNMP.RequestType.GetRange, SnmpVersion.Ver2));
            // The single result holds the exception text. It is compared with the message that
            // int.Parse("x") itself throws, so the check holds in any UI language.
            Assert.Equal(Assert.Throws<FormatException>(() => int.Parse("x")).Message, Assert.Single(snmp.dicSNMPResult.Values).Value);
            snmp.closeTarget();
        }

        [Theory]
        [InlineData("nwMD5DES", AuthenticationDigests.MD5, "nwAuthMD5pw", PrivacyProtocols.DES, "nwPrivDESpw")]
        [InlineData("nwSHAAES", AuthenticationDigests.SHA1, "nwAuthSHApw", PrivacyProtocols.AES128, "nwPrivAESpw")]
        [InlineData("nwSHAAES256", AuthenticationDigests.SHA1, "nwAuthSHApw", PrivacyProtocols.AES256, "nwPrivAESpw")]
        public void Get_with_v3_authPriv_reads_a_value(string user, AuthenticationDigests auth, string password, PrivacyProtocols privacy, string key)
        {
            // v3 does not use the community, so it is empty. User, auth password and privacy key
            // must match a user in the snmpd configuration.
            clSNMP snmp = Connect("", SnmpVersion.Ver3, auth, privacy, user, password, key);
            Assert.True(snmp.request(Temperature, "", "", clSNMP.RequestType.Get, SnmpVersion.Ver3));
            Assert.Equal("42", Assert.Single(snmp.dicSNMPResult.Values).Value);
            snmp.closeTarget();
        }

        [Fact]
        public void A_wrong_community_ends_as_a_timeout_and_a_connection_error_of_the_node()
        {
            // snmpd does not know the community "falsch", so it sends no answer.
            clSNMP snmp = Connect("falsch");
            // snmpd does not answer an unknown community: the request reports the timeout as its result.
            Assert.False(snmp.request(SysName, "", "", clSNMP.RequestType.Get, SnmpVersion.Ver2));
            Assert.Equal("Request timed out", Assert.Single(snmp.dicSNMPResult.Values).Value);

            // The node's check with the same settings.
            clSNMP check = Connect("falsch");
            NodeWatchDataSet ds = new NodeWatchDataSet();
            // a numeric rule on the timeout's text does not end the check
            AddQuery(ds, check, Temperature, "Temperatur", scCompare.GreaterThan, "40", ProtocolStatus.Error, "zu warm");
            // With the same wrong community this row also gets no answer. The whole check then
            // reports ConnectionError rather than a threshold result.
            AddQuery(ds, check, SysName, "Name", scCompare.Equal, "nodewatch-test", ProtocolStatus.OK, "");
            Assert.Equal(NodeState.ConnectionError, check.StartCheck().GetState);
        }

        [Fact]
        public void A_wrong_v3_password_ends_as_an_authentication_error()
        {
            // Correct user and privacy key but a wrong auth password, which ends as an
            // authentication failure rather than a timeout.
            clSNMP snmp = Connect("", SnmpVersion.Ver3, AuthenticationDigests.SHA1, PrivacyProtocols.AES128, "nwSHAAES", "falschesPasswort", "nwPrivAESpw");
            Assert.False(snmp.request(Temperature, "", "", clSNMP.RequestType.Get, SnmpVersion.Ver3));
            Assert.Equal("Authentication failed", Assert.Single(snmp.dicSNMPResult.Values).Value);
            snmp.closeTarget();
        }

        [Fact]
        public void A_threshold_rule_turns_the_read_value_into_the_node_state_and_the_protocol()
        {
            // StartCheck writes to the protocol tables, so the test database is selected first.
            TestDatabase.Use();
            NodeWatchDataSet ds = new NodeWatchDataSet();
            clSNMP snmp = Connect();
            // "OK" equals "OK", so this rule keeps the Status row at OK.
            AddQuery(ds, snmp, Text, "Status", scCompare.Equal, "OK", ProtocolStatus.OK, "in Ordnung");
            int temperature = AddQuery(ds, snmp, Temperature, "Temperatur", scCompare.GreaterThan, "40", ProtocolStatus.Error, "zu warm");
            // a text with braces, and a range over the counter 1500 with OPERATION but no OIDMATH, then / 100
            AddQuery(ds, snmp, Braces, "Klammern", scCompare.Equal, "{Wert}", ProtocolStatus.OK, "");
            // RANGE with LFROM and LTO of 0 reads the counter below the given OID. Dividing 1500
            // by VALUE2 100 gives 15, which is above 14, so the row should end as Warning.
            int counter = AddQuery(ds, snmp, "1.3.6.1.4.1.8072.9999.9999.1.4", "Zaehler", scCompare.GreaterThan, "14", ProtocolStatus.Warning, "",
                r => { r.Dynamic = scDynamic.RANGE; r.LFROM = "0"; r.LTO = "0"; r.OPERATION = "/"; r.OPERATION2 = "/"; r.VALUE2 = "100"; });

            // As knoten runs the SNMP check of a node.
            StatusProtocol protocol = new StatusProtocol();
            // A workstation name with 10 hex digits of a new GUID, so protocols from earlier runs
            // do not mix with this one.
            protocol.add_Workstation("SNMP" + Guid.NewGuid().ToString("N").Substring(0, 10));
            protocol.add_Scope(Protocol.SNMP, ProtocolStatus.OK, DateTime.Now, 0, 0);
            // Temperatur 42 > 40 hits an Error rule, which is the worst state among the rows, so
            // the node ends as Error.
            Assert.Equal(NodeState.Error, snmp.StartCheck(protocol, true).GetState);

            // 42 > 40 gives the rule's state and meaning.
            Assert.Equal(ProtocolStatus.Error, snmp.checkValue(temperature, "42", ProtocolStatus.OK));
            // 40.5 is formatted with the current culture, the way a read value would arrive. It is
            // still above 40, so the same rule gives Error.
            Assert.Equal(ProtocolStatus.Error, snmp.checkValue(temperature, 40.5.ToString(), ProtocolStatus.OK));
            // The counter's subject key is the range OID plus an index. Its row should hold
            // Warning from 1500 / 100 = 15 > 14.
            Assert.Equal(ProtocolStatus.Warning, (int)protocol.dsProtocol.tbl_Prtcl4Subject.Rows.Cast<DataRow>().Single(r => r["SUBKEY"].ToString().StartsWith("1.3.6.1.4.1.8072.9999.9999.1.4."))["Status"]);
            Assert.Equal("zu warm", snmp.strMeaning);
            // Each query writes a subject row keyed by its OID. Value3 holds the meaning of the
            // rule that matched.
            DataRow subject = protocol.dsProtocol.tbl_Prtcl4Subject.Rows.Cast<DataRow>().Single(r => r["SUBKEY"].ToString() == Temperature);
            Assert.Equal(ProtocolStatus.Error, subject["Status"]);
            Assert.Equal("zu warm", subject["Value3"]);
            // The single SNMP scope row takes on the worst state of its subjects, here Error.
            Assert.Equal(ProtocolStatus.Error, protocol.dsProtocol.tbl_Prtcl2Scope.Rows.Cast<DataRow>().Single()["Status"]);
        }

        /// <summary>A node with a community and an active address 127.0.0.1: clAgent only listens to such senders.</summary>
        private static void AddTrapNode()
        {
            TestDatabase.Use();
            NodeWatchDataSet ds = new NodeWatchDataSet();
            NodeWatchDataSet.tbl_NodesRow node = ds.tbl_Nodes.Newtbl_NodesRow();
            node.Nodename = "TRAPNODE";
            node.Active = false;
            node.ReadCommunity = "public";
            ds.tbl_Nodes.Addtbl_NodesRow(node);
            new tbl_NodesTableAdapter().Update(ds.tbl_Nodes);
            NodeWatchDataSet.tbl_IPAddressRow ip = ds.tbl_IPAddress.Newtbl_IPAddressRow();
            ip.NodeID = node.NodeID;
            ip.IPAddress = "127.0.0.1";
            ds.tbl_IPAddress.Addtbl_IPAddressRow(ip);
            new tbl_IPAddressTableAdapter().Update(ds.tbl_IPAddress);
        }

        /// <summary>Sends a v1 or v2c trap with Text = "Hallo" to 127.0.0.1:162 with snmptrap.</summary>
        private static void SendTrap(string version = "2c")
        {
            // For v1 the arguments are enterprise OID, agent address, generic trap 6, specific
            // trap 17 and an empty uptime, then the varbind. For v2c they are an empty uptime and
            // the trap OID, then the same varbind of Text as string "Hallo".
            string args = version == "1"
                ? "-v 1 -c public 127.0.0.1:162 1.3.6.1.4.1.8072.9999 127.0.0.1 6 17 \"\" " + Text + " s Hallo"
                : "-v 2c -c public 127.0.0.1:162 \"\" 1.3.6.1.4.1.8072.9999.9999.0.1 " + Text + " s Hallo";
            // Waiting for snmptrap to exit makes each send finish before the caller starts its
            // timed wait.
            using (Process trap = Process.Start(new ProcessStartInfo("snmptrap", args) { UseShellExecute = false }))
                trap.WaitForExit();
        }

        [Theory]
        [InlineData("1")]
        [InlineData("2c")]
        public void clAgent_raises_trapReceived_for_a_trap_from_a_node_address(string version)
        {
            AddTrapNode();
            NodeWatchDataSet.tbl_IPAddressDataTable senders = new NodeWatchDataSet.tbl_IPAddressDataTable();
            new tbl_IPAddressTableAdapter().FillByCheckSNMP(senders, false);

            clAgent.TrapReceivedEventArgs trapEvent = null;
            clAgent agent = new clAgent();
            using (ManualResetEventSlim arrived = new ManualResetEventSlim())
            {
                // Only the first event is kept, because the loop below may send several traps
                // before one is seen.
                agent.trapReceived += (sender, e) => { if (!arrived.IsSet) { trapEvent = e; arrived.Set(); } };
                // start() launches tTrapAgent, so the field is only set after this call.
                agent.start();
                // A listener left blocked must not keep the test process alive.
                agent.tTrapAgent.IsBackground = true;
                try
                {
                    // The listener binds port 162 on its own thread: send until the first trap arrives
                    // ("" as uptime: snmptrap takes its own).
                    for (int i = 0; i < 20 && !arrived.IsSet; i++)
                    {
                        SendTrap(version);
                        // Each send is followed by a wait of up to 500 ms. Twenty rounds allow
                        // about ten seconds for the listener to bind and answer.
                        arrived.Wait(500);
                    }
                }
                finally
                {
                    // clAgent.stop() only ends a listener while it handles a packet; one that waits for a
                    // packet is aborted, as stop() does, which frees port 162.
                    agent.tTrapAgent.Abort();
                }
                // The check runs after the finally block, so the listener is aborted and port 162
                // freed even when no trap came.
                Assert.True(arrived.IsSet, "no trap received");
            }

            // trapEvent carries the sender address and the NodeID found for it among the node
            // addresses.
            Assert.Equal("127.0.0.1", trapEvent.IPAdr);
            Assert.Equal(senders.Cast<NodeWatchDataSet.tbl_IPAddressRow>().First(r => r.IPAddress == "127.0.0.1").NodeID, trapEvent.NodeID);
            Assert.Contains(trapEvent.SNMPVbCollection, vb => vb.Oid.ToString() == Text && vb.Value.ToString() == "Hallo");
            if (version == "1")
            {
                Assert.Equal(6, trapEvent.Generic);
                Assert.Equal(17, trapEvent.Specific);
                Assert.Equal("127.0.0.1", trapEvent.AgentAddress);
                Assert.Equal(1, trapEvent.BindCount);
            }
        }

        [Fact]
        public void FormSNMP_trap_agent_switched_off_and_on_again_receives_a_trap()
        {
            AddTrapNode();
            // The form is built, shown and clicked inside UiThread.Run. Application.DoEvents pumps
            // its messages while the test waits.
            UiThread.Run(() =>
            {
                using (FormSNMP form = new FormSNMP())
                {
                    form.Show();
                    Application.DoEvents();
                    UiThread.Find<TextBox>(form, "txtTarget").Text = "127.0.0.1";
                    Button trapAgent = UiThread.Find<Button>(form, "btnImportTrap");
                    // Reads the form's private SNMPTrapAgent field each time it is called, so it
                    // returns the listener thread that is current after the latest click.
                    Thread listener() => ((clAgent)typeof(FormSNMP).GetField("SNMPTrapAgent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).tTrapAgent;
                    // Each click toggles the trap agent. The sleep gives the first listener time
                    // to bind port 162 before it is switched off again.
                    trapAgent.PerformClick();   // aktiv
                    Thread.Sleep(500);          // the listener binds port 162
                    trapAgent.PerformClick();   // inaktiv
                    // The listener of the first activation must end within five seconds of being
                    // switched off. Otherwise the next activation could not bind port 162.
                    Assert.True(listener().Join(5000), "listener did not end");
                    trapAgent.PerformClick();   // aktiv
                    // After the third click the button text shows the agent as active again.
                    Assert.Equal("Trap Agent aktiv", trapAgent.Text);
                    // The new listener is made a background thread so it cannot keep the test
                    // process alive.
                    listener().IsBackground = true;

                    DataGridView result = UiThread.Find<DataGridView>(form, "dgvResult");
                    for (int i = 0; i < 20 && result.Rows.Count == 0; i++)
                    {
                        SendTrap();
                        // The form is pumped for about 500 ms after each send, so a received trap
                        // can reach the result grid.
                        for (int j = 0; j < 10; j++) { Application.DoEvents(); Thread.Sleep(50); }
                    }
                    // The agent is switched off before the assertion, so the listener is asked to
                    // stop even if the check fails.
                    trapAgent.PerformClick();   // inaktiv
                    // The grid must show a row with the trap's varbind OID and the value "Hallo".
                    Assert.Contains(result.Rows.Cast<DataGridViewRow>(), r => r.Cells["dgvOID"].Value.ToString() == Text && r.Cells["dgvValue"].Value.ToString() == "Hallo");
                }
            });
        }
    }
}
