using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The PowerShell jobs with a local pwsh (found through PWSH, which tests/run.sh sets, PATH or
    /// ~/.dotnet/tools) through the System.Management.Automation stand-in: a stored query edited,
    /// saved and run against a node in FormPowerQuery, a script error, and a node's PowerScript
    /// check as knoten runs it (clPowerShell.StartCheck with the node's protocol). Needs the SQL
    /// Server stand-in and a display (Xvfb).
    /// </summary>
    public class PowerShellTests
    {
        // pwsh computes the values 7, 28 and 63; they are not in the script's text.
        private const string Script = "ECHO \"NODEWATCH-START:\"\r\n1..3 | ForEach-Object { [pscustomobject]@{ Name = \"Wert$_\"; Zahl = $_ * $_ * 7 } } | Format-Table\r\nECHO \"NODEWATCH-END:\"";

        private static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        private static List<object> Query(string sql, params object[] values)
        {
            return TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString, sql, values);
        }

        /// <summary>A node with the active address 127.0.0.1.</summary>
        private static int NewNode(string name)
        {
            int nodeID = Convert.ToInt32(Query("INSERT INTO [dbo].[tbl_Nodes] ([Nodename], [Description], [Active], [ProtocolID]) VALUES (@p0, 'xunit', 1, @p0); SELECT SCOPE_IDENTITY()", name).Single());
            Query("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress], [Active]) VALUES (@p0, '127.0.0.1', 1); SELECT SCOPE_IDENTITY()", nodeID);
            return nodeID;
        }

        /// <summary>
        /// A new query entered in FormPowerQuery ("Gruppieren" ticked or not), analysed with pwsh and saved with its result
        /// column Zahl and default state OK; the analysis finds the script's columns in their order.
        /// </summary>
        private static int NewQuery(string title, string script = Script, bool groupBy = false, string[] columns = null)
        {
            columns = columns ?? new[] { "Name", "Zahl" };
            using (FormPowerQuery form = new FormPowerQuery())
            {
                form.Show();
                Application.DoEvents();
                Click(form, "btnNew");
                Find<TextBox>(form, "txtTitle").Text = title;
                Find<TextBox>(form, "txtScript").Text = script;
                Find<CheckBox>(form, "cbGroupBy").Checked = groupBy;
                Click(form, "btnAnalyse");
                ComboBox resultColumn = Find<ComboBox>(form, "cbResultColumn");
                Assert.Equal(new object[] { "" }.Concat(columns), resultColumn.Items.Cast<object>());
                resultColumn.SelectedItem = "Zahl";
                Find<ComboBox>(form, "cbDefaultState").SelectedValue = ProtocolStatus.OK;
                Click(form, "btnSave");
            }
            int qsid = (int)Query("SELECT [QSID] FROM [dbo].[tbl_PowerQuery] WHERE [QueryTitle] = @p0", title).Single();
            Assert.Equal(columns.Concat(new[] { "colGroupCount" }), Query("SELECT [ColName] FROM [dbo].[tbl_PowerQueryColumns] WHERE [QSID] = @p0 ORDER BY [ID]", qsid));
            return qsid;
        }

        /// <summary>Clicks the query into view in the list of queries.</summary>
        private static void SelectQuery(FormPowerQuery form, int qsid)
        {
            DataGridView queries = Find<DataGridView>(form, "dgvQueries");
            queries.CurrentCell = queries.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["QSID"] == qsid).Cells[0];
            Application.DoEvents();
        }

        /// <summary>Opens FormPowerQuery, clicks the query into view and "Ausführen"; returns the result grid's table.</summary>
        private static DataTable Run(int qsid)
        {
            using (FormPowerQuery form = new FormPowerQuery())
            {
                form.Show();
                Application.DoEvents();
                SelectQuery(form, qsid);
                Click(form, "btnRun");
                return (DataTable)Find<DataGridView>(form, "dgvResult").DataSource;
            }
        }

        [Fact]
        public void A_stored_query_run_against_a_node_takes_the_values_pwsh_computed_into_tbl_PowerQueryValues()
        {
            TestDatabase.Use();
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            NewNode("PQ" + id);
            UiThread.Run(() =>
            {
                int qsid = NewQuery("Werte " + id);
                using (FormPowerQuery form = new FormPowerQuery())
                {
                    form.Show();
                    Application.DoEvents();
                    SelectQuery(form, qsid);
                    Assert.Equal(Script, Find<TextBox>(form, "txtScript").Text);
                    ComboBox node = Find<ComboBox>(form, "cbNode");
                    node.SelectedIndex = Enumerable.Range(0, node.Items.Count).Single(i => node.GetItemText(node.Items[i]) == "PQ" + id + " (127.0.0.1)");

                    Click(form, "btnRun");
                    Assert.Equal("OK", Find<Label>(form, "lblState").Text);
                    DataTable result = (DataTable)Find<DataGridView>(form, "dgvResult").DataSource;
                    Assert.Equal(new[] { 7, 28, 63 }, result.Rows.Cast<DataRow>().Select(r => (int)r["Zahl"]));
                    Assert.Equal(new[] { "Wert1", "Wert2", "Wert3" }, result.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));

                    // "Werte übernehmen" gives the rules the default state chosen now; a click on a rule
                    // leaves no blank rule.
                    Find<ComboBox>(form, "cbDefaultState").SelectedValue = ProtocolStatus.Warning;
                    Click(form, "btnTakeValues");
                    DataGridView rules = Find<DataGridView>(form, "dgvValues");
                    rules.CurrentCell = rules.Rows[0].Cells["colFrom"];
                    Click(form, "btnSave");
                }
                Assert.Equal(new object[] { "7", "28", "63" }, Query("SELECT [FROM] FROM [dbo].[tbl_PowerQueryValues] WHERE [QSID] = @p0 ORDER BY [ID]", qsid));
                Assert.Equal(new object[] { scCompare.Equal }, Query("SELECT DISTINCT [COMPARE] FROM [dbo].[tbl_PowerQueryValues] WHERE [QSID] = @p0", qsid));
                Assert.Equal(new object[] { ProtocolStatus.Warning }, Query("SELECT DISTINCT [STATE] FROM [dbo].[tbl_PowerQueryValues] WHERE [QSID] = @p0", qsid));
            });
        }

        [Fact]
        public void A_rule_typed_into_the_rules_grid_after_Regel_hinzufuegen_is_saved_and_rates_the_rows_of_Ausfuehren()
        {
            TestDatabase.Use();
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            UiThread.Run(() =>
            {
                int qsid = NewQuery("Regel " + id);
                using (FormPowerQuery form = new FormPowerQuery())
                {
                    form.Show();
                    Application.DoEvents();
                    SelectQuery(form, qsid);
                    // The rule "> 50 is Error", typed as the user does, the value typed into its cell twice.
                    Click(form, "btnAddRule");
                    FormDesignerTests.Type(form, "dgvValues", 0, "colFrom", "50");
                    FormDesignerTests.Type(form, "dgvValues", 0, "colCompare", ">");
                    FormDesignerTests.Type(form, "dgvValues", 0, "colState", "Error");
                    FormDesignerTests.Type(form, "dgvValues", 0, "colFrom", "50");
                    Click(form, "btnSave");
                }
                Assert.Equal(new object[] { scCompare.GreaterThan }, Query("SELECT [COMPARE] FROM [dbo].[tbl_PowerQueryValues] WHERE [QSID] = @p0", qsid));
                Assert.Equal(new object[] { "50" }, Query("SELECT [FROM] FROM [dbo].[tbl_PowerQueryValues] WHERE [QSID] = @p0", qsid));
                Assert.Equal(new object[] { ProtocolStatus.Error }, Query("SELECT [STATE] FROM [dbo].[tbl_PowerQueryValues] WHERE [QSID] = @p0", qsid));

                // Reopened, "Ausführen" rates 63 Error by the rule, 7 and 28 by the default state OK.
                using (FormPowerQuery form = new FormPowerQuery())
                {
                    form.Show();
                    Application.DoEvents();
                    SelectQuery(form, qsid);
                    Click(form, "btnRun");
                    Assert.Equal("Error", Find<Label>(form, "lblState").Text);
                    DataTable result = (DataTable)Find<DataGridView>(form, "dgvResult").DataSource;
                    Assert.Equal(new[] { ProtocolStatus.OK, ProtocolStatus.OK, ProtocolStatus.Error }, result.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["NWResultState"])));
                }
            });
        }

        [Fact]
        public void Ausfuehren_with_Gruppieren_sums_the_rows_of_a_name_and_counts_each_row_once_also_where_the_last_column_is_shorter()
        {
            TestDatabase.Use();
            string title = "Gruppen " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The last column, Name, is left-aligned: pwsh cuts the lines of "A" shorter than the first one.
            const string grouped = "ECHO \"NODEWATCH-START:\"\r\n@(@(1, 'Langer Name'), @(2, 'A'), @(4, 'A')) | ForEach-Object { [pscustomobject]@{ Zahl = $_[0]; Name = $_[1] } } | Format-Table\r\nECHO \"NODEWATCH-END:\"";
            UiThread.Run(() =>
            {
                DataTable result = Run(NewQuery(title, grouped, true, new[] { "Zahl", "Name" }));
                Assert.Equal(new[] { "A", "Langer Name" }, result.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
                Assert.Equal(new[] { 6, 1 }, result.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Zahl"])));
                Assert.Equal(new[] { 2, 1 }, result.Rows.Cast<DataRow>().Select(r => (int)r["colGroupCount"]));

                // Only a number column, so no column to group by: all rows make one group.
                int numbers = NewQuery(title + " Zahlen", "ECHO \"NODEWATCH-START:\"\r\n@(1, 2, 4) | ForEach-Object { [pscustomobject]@{ Zahl = $_ } } | Format-Table\r\nECHO \"NODEWATCH-END:\"", true, new[] { "Zahl" });
                DataRow sum = Run(numbers).Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { 7, 3 }, new[] { Convert.ToInt32(sum["Zahl"]), (int)sum["colGroupCount"] });
            });
        }

        [Fact]
        public void A_script_error_comes_back_as_Abort_with_the_error_text()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                using (FormPowerQuery form = new FormPowerQuery())
                {
                    form.Show();
                    Application.DoEvents();
                    Click(form, "btnNew");
                    Find<TextBox>(form, "txtScript").Text = "ECHO \"NODEWATCH-START:\"\r\nthrow \"Laufwerk X fehlt\"\r\nECHO \"NODEWATCH-END:\"";
                    Click(form, "btnAnalyse");
                    Assert.Equal("Abort", Find<Label>(form, "lblState").Text);
                    Assert.Contains("Error in script : Laufwerk X fehlt", Find<TextBox>(form, "txtOutput").Text);
                }
            });
        }

        [Fact]
        public void A_nodes_PowerScript_check_turns_the_script_result_into_the_node_state()
        {
            TestDatabase.Use();
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            int nodeID = NewNode("PS" + id);
            int qsid = 0;
            UiThread.Run(() => qsid = NewQuery("Schwelle " + id));
            Query("INSERT INTO [dbo].[tbl_PowerQueryValues] ([QSID], [COMPARE], [FROM], [TO], [DESC], [STATE]) VALUES (@p0, @p1, '50', '', 'zu groß', @p2); SELECT SCOPE_IDENTITY()",
                qsid, scCompare.GreaterThan, ProtocolStatus.Error);
            Query("INSERT INTO [dbo].[tbl_NodeToPowerQuery] ([QSID], [NodeID], [QueryType], [Active], [Interval], [User]) VALUES (@p0, @p1, 1, 1, 60, 0); SELECT 1", qsid, nodeID);

            // As knoten loads the node's scripts and runs them into the node's protocol (knoten does not
            // set HeaderRow, which RunScript reads; the constructor's row shows the first script loaded).
            using (clPowerShell check = new clPowerShell(""))
            {
                new NodeWatchDataSetTableAdapters.tbl_PowerQueryTableAdapter().FillByNodeID(check.tblScripts, nodeID);
                DataRow query = check.tblScripts.Rows.Cast<DataRow>().Single();
                new NodeWatchDataSetTableAdapters.tbl_PowerQueryColumnsTableAdapter().FillByQSID(check.tblColumns, qsid);
                new NodeWatchDataSetTableAdapters.tbl_PowerQueryValuesTableAdapter().FillByQSID(check.tblValues, qsid);
                StatusProtocol protocol = new StatusProtocol();
                protocol.add_Workstation("PS" + id);
                protocol.add_Scope(Protocol.PowerQuery, ProtocolStatus.OK, DateTime.Now, 0, 0);
                check.setIPAddress = "127.0.0.1";
                bool stopCheck = false;
                Assert.Equal(NodeState.Error, check.StartCheck(query, ref stopCheck, protocol).GetState);

                // 63 > 50 is the rule's error, 7 and 28 keep the query's default state.
                DataRow[] subjects = protocol.dsProtocol.tbl_Prtcl4Subject.Rows.Cast<DataRow>().ToArray();
                Assert.Equal(new[] { "Wert1", "Wert2", "Wert3" }, subjects.Select(s => (string)s["Value1"]));
                Assert.Equal(new[] { "7", "28", "63" }, subjects.Select(s => (string)s["Value6"]));
                Assert.Equal(new[] { ProtocolStatus.OK, ProtocolStatus.OK, ProtocolStatus.Error }, subjects.Select(s => (int)s["Status"]));

                // Without a result column no rule rates the rows: they are listed with the check's state.
                query["ResultColumn"] = "";
                Assert.Equal(NodeState.Undefined, check.StartCheck(query, ref stopCheck, protocol).GetState);
                Assert.Equal(6, protocol.dsProtocol.tbl_Prtcl4Subject.Rows.Count);
            }
        }
    }
}
