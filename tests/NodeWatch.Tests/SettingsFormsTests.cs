/*
 * Tests that open FormBasisConfig, FormSNMP and FormSNMPInfo against a freshly created database
 * and check what they show and store. WithDatabase points both the typed adapters (through the
 * settings' connection string) and scSettings' own adapter at the new database and reloads the
 * settings, so every form and adapter in a test reads and writes the same place. The forms are
 * found by control name with Find and driven by setting control values and calling PerformClick.
 * Timers poll Application.OpenForms to answer or close the modal windows a click opens, because
 * those windows block the test's code. Execute and Scalar seed template and node rows with plain
 * SQL before a form is opened.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// FormBasisConfig, FormSNMP and FormSNMPInfo against the SQL Server stand-in and the SNMP test
    /// agent (snmpd on udp 127.0.0.1:16100, community "public", fixed values from
    /// tests/snmpd/snmpd.conf). Each test uses a database of its own; the forms need a display
    /// (xvfb-run).
    /// </summary>
    public class SettingsFormsTests
    {
        /// <summary>
        /// Used both for FormSNMP's port field and for the node row's SNMPPort, so both forms query
        /// the same agent.
        /// </summary>
        private const int AgentPort = 16100;
        private const string SysDescr = "1.3.6.1.2.1.1.1.0";
        private const string FixedInteger = "1.3.6.1.4.1.8072.9999.9999.1.1.0";   // Integer32 42
        private const string SysName = "1.3.6.1.2.1.1.5.0";   // nodewatch-test

        [Fact]
        public void FormBasisConfig_SavesOnTheDefaults_AndShowsTheValuesAgain()
        {
            // The prefix only names the database; WithDatabase appends a GUID part so each run
            // gets a new one.
            WithDatabase("NWBasis", connectionString =>
            {
                // A fresh database keeps the built-in defaults, among them a directory interval (2 minutes)
                // and a directory logon (0) that the form's lists do not hold.
                scSettings.WatchIntervallADUsersComputers = 120 * 1000;
                scSettings.AuthenticationAD = 0;
                // The form is created after the settings are set, so its Load sees these values.
                using (FormBasisConfig form = new FormBasisConfig())
                {
                    form.Show();
                    Application.DoEvents();

                    // Load shows the stored interval (seconds) in the combo box.
                    ComboBox ping = Find<ComboBox>(form, "cbWatchIntervallPing");
                    // The combo box holds seconds and the setting holds milliseconds, e.g. a
                    // stored 60000 shows as 60.
                    Assert.Equal(scSettings.WatchIntervallPing / 1000, (int)ping.SelectedValue);
                    Assert.Equal(connectionString, Find<TextBox>(form, "txtConnectionString").Text);

                    ping.SelectedValue = 300;
                    // 300 seconds per ping gives 86400 / 300 = 288 runs a day, which is the
                    // expected label text.
                    Assert.Equal("288 X täglich!", Find<Label>(form, "lblFaktorPing").Text);
                    Find<TextBox>(form, "txtCommunityRead").Text = "nwread";
                    Find<TextBox>(form, "txtButton1").Text = "Intranet";
                    Find<Button>(form, "btnOK").PerformClick();
                }

                // The in-memory values are cleared, so the second form can only show the earlier
                // entries if OK stored them.
                scSettings.WatchIntervallPing = 0;
                scSettings.SNMPCommunityRead = scSettings.LinkText1 = null;
                using (FormBasisConfig form = new FormBasisConfig())
                {
                    form.Show();
                    Application.DoEvents();
                    // The 300 chosen before OK, read back as seconds.
                    Assert.Equal(300, (int)Find<ComboBox>(form, "cbWatchIntervallPing").SelectedValue);
                    Assert.Equal("nwread", Find<TextBox>(form, "txtCommunityRead").Text);
                    Assert.Equal("Intranet", Find<TextBox>(form, "txtButton1").Text);
                }
            });
        }

        [Fact]
        public void FormBasisConfig_OK_KeepsTheSettingsInUserConfig()
        {
            WithDatabase("NWBasisColours", connectionString =>
            {
                using (FormBasisConfig form = new FormBasisConfig())
                {
                    form.Show();
                    Application.DoEvents();
                    // OK is pressed with nothing changed, so the stored values are the ones the
                    // form loaded.
                    Find<Button>(form, "btnOK").PerformClick();
                }
                // The next start reads the settings from user.config.
                Properties.Settings next = new Properties.Settings();
                // The colour settings, checked again below to make sure none reads back as
                // Color.Empty.
                string[] colours = { "colAbort", "colBackground", "colError", "colGood", "colNotification", "colUnknown", "colWarning" };
                string[] names = colours.Concat(new[] { "ErrorProtocol", "ErrorSource", "SNMPCommunityRead", "SNMPCommunityWrite" }).ToArray();
                // A new Settings instance reads the persisted user settings, so every named value
                // must equal the one in the running Default.
                Assert.Equal(names.Select(n => Properties.Settings.Default[n]), names.Select(n => next[n]));
                Assert.DoesNotContain(System.Drawing.Color.Empty, colours.Select(c => (System.Drawing.Color)next[c]));
            });
        }

        [Fact]
        public void FormBasisConfig_OK_SavesTheUnusedUserBox_AndKeepsTheAppErrorLog()
        {
            // These are static settings shared with other tests; they are saved here and put back
            // in the finally block.
            bool userOutdated = scSettings.ADUserOutdated, computerOutdated = scSettings.ADComputerOutdated, appErrorLog = scSettings.AppErrorLog;
            try
            {
                WithDatabase("NWBasisAD", connectionString =>
                {
                    // The starting state: both outdated boxes off and the application error log
                    // on.
                    scSettings.ADUserOutdated = scSettings.ADComputerOutdated = false;
                    scSettings.AppErrorLog = true;
                    using (FormBasisConfig form = new FormBasisConfig())
                    {
                        form.Show();
                        Application.DoEvents();
                        // The box reflects the false set above.
                        Assert.False(Find<CheckBox>(form, "cbADUnusedUser").Checked);
                        Find<CheckBox>(form, "cbADUnusedUser").Checked = true;
                        Find<Button>(form, "btnOK").PerformClick();
                    }
                    // Only the user box was ticked; the computer box stays off and the error log
                    // stays on.
                    Assert.True(scSettings.ADUserOutdated);
                    Assert.False(scSettings.ADComputerOutdated);
                    Assert.True(scSettings.AppErrorLog);

                    // The next opening reads the stored values.
                    scSettings.ADUserOutdated = scSettings.AppErrorLog = false;
                    // The in-memory values were cleared just before, so this form's boxes must
                    // come from what OK stored.
                    using (FormBasisConfig form = new FormBasisConfig())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.True(Find<CheckBox>(form, "cbADUnusedUser").Checked);
                        Assert.False(Find<CheckBox>(form, "cbADUnusedComputer").Checked);
                        Assert.True(Find<CheckBox>(form, "cbAppErrorLog").Checked);
                    }
                });
            }
            finally
            {
                // Runs after WithDatabase's own restore, so the in-memory values end up as they
                // were before the test.
                scSettings.ADUserOutdated = userOutdated;
                scSettings.ADComputerOutdated = computerOutdated;
                scSettings.AppErrorLog = appErrorLog;
            }
        }

        [Fact]
        public void FormBasisConfig_TabsPaintAfterTheDocumentPathIsChanged()
        {
            WithDatabase("NWBasisDoc", connectionString =>
            {
                scSettings.DocumentPath = System.IO.Path.GetTempPath();
                // Holds the exception the UI thread reports through Application.ThreadException
                // while the dialog runs; it stays null if none occurs.
                Exception painted = null;
                System.Threading.ThreadExceptionEventHandler caught = (s, e) => painted = e.Exception;
                Application.ThreadException += caught;
                FormBasisConfig form = new FormBasisConfig();
                // As FormStart shows it: "Ändern ...", Yes to the warning, OK to the folder dialog, then "Abbrechen".
                List<string> answered = new List<string>();
                // Two timers: one presses the form's buttons, the other answers the windows those
                // buttons open.
                Timer click = new Timer { Interval = 300 }, answer = new Timer { Interval = 300 };
                int clicks = 0;
                click.Tick += (s, e) =>
                {
                    // No button is pressed while another modal window is open; the answer timer
                    // handles that window first.
                    if (Application.OpenForms.Cast<Form>().Any(f => f.Modal && f != form)) return;
                    // The first free tick opens the document-folder change, the second, after its
                    // dialogs are closed, presses Cancel, which ends ShowDialog.
                    if (++clicks == 1) Find<Button>(form, "btnChangeDocumentFolder").PerformClick();
                    else if (clicks == 2) Find<Button>(form, "btnCancel").PerformClick();
                };
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != form).ToList())
                    {
                        answered.Add(f.Text);
                        // Setting DialogResult on a modal form closes it; a message box gets Yes,
                        // any other window OK.
                        f.DialogResult = f.GetType().Name.Contains("MessageBox") ? DialogResult.Yes : DialogResult.OK;
                    }
                };
                try
                {
                    click.Start();
                    answer.Start();
                    // ShowDialog runs its own message loop, so both timers keep ticking inside it
                    // until Cancel closes the form.
                    form.ShowDialog();
                    form.Dispose();
                }
                finally
                {
                    click.Dispose();
                    answer.Dispose();
                    Application.ThreadException -= caught;
                }
                // Two answered windows with different titles: the warning and the folder dialog.
                Assert.Equal(2, answered.Distinct().Count());
                // Painting the tabs after the change raised no exception.
                Assert.Null(painted);
            });
        }

        [Fact]
        public void FormSNMP_GetFillsResultGrid_AndAddTemplateStoresTemplate()
        {
            WithDatabase("NWSnmpEdit", connectionString =>
            {
                using (FormSNMP form = new FormSNMP())
                {
                    form.Show();
                    Application.DoEvents();

                    TargetTheAgent(form);
                    Find<ComboBox>(form, "cbOID").Text = SysDescr;
                    Button get = Find<Button>(form, "btnGet");
                    // The button's Tag holds the request kind, which must be GET for this check.
                    Assert.Equal("GET", get.Tag);
                    get.PerformClick();
                    // Lets the form process the reply and fill the grid.
                    Application.DoEvents();

                    DataGridView result = Find<DataGridView>(form, "dgvResult");
                    // One OID asked, one row.
                    Assert.Equal(1, result.Rows.Count);
                    Assert.Equal(SysDescr, result.Rows[0].Cells["dgvOID"].Value.ToString());
                    Assert.Equal("NodeWatch SNMP Testagent", result.Rows[0].Cells["dgvValue"].Value.ToString());

                    // The selected result becomes a template of the device type "-" (no type).
                    result.ClearSelection();
                    result.Rows[0].Selected = true;
                    Find<TextBox>(form, "txtLabel").Text = "Systembeschreibung";
                    // Index 0 of both lists is the "-" entry.
                    Find<ComboBox>(form, "cbDeviceType").SelectedIndex = 0;
                    Find<ComboBox>(form, "cbManufacturer").SelectedIndex = 0;
                    Find<Button>(form, "btnAddTemplate").PerformClick();

                    Find<Button>(form, "btnOK").PerformClick();   // saves and closes
                }
                // The "-" of the lists is no manufacturer of its own.
                Assert.Empty(TestDatabase.Query(connectionString, "SELECT [Manufacturer] FROM [dbo].[DIM_Manufacturer]"));

                var templates = new SNMPDataSet.tbl_SNMP_TemplateDataTable();
                using (var adapter = new SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter())
                {
                    // The adapter uses the settings' connection string, which WithDatabase set to
                    // this test's database.
                    adapter.Fill(templates);
                }
                DataRow template = Assert.Single(templates.Rows.Cast<DataRow>());
                Assert.Equal(SysDescr, template["OID"]);
                Assert.Equal("Systembeschreibung", template["AREA"]);
                Assert.Equal("NodeWatch SNMP Testagent", template["COMMENT"]);
                // DTIDFK 0 is the "-" device type chosen above.
                Assert.Equal(0, (int)template["DTIDFK"]);
            });
        }

        [Fact]
        public void FormSNMP_ImportOfExportedValues_ShowsOnlyTheFilesValues()
        {
            WithDatabase("NWSnmpImport", connectionString =>
            {
                // A unique temp file name keeps separate runs from using the same file.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nw-snmp-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xml");
                using (FormSNMP form = new FormSNMP())
                using (Timer timer = new Timer { Interval = 200 })
                {
                    // The file dialogs get the file's path typed into their name box and confirmed.
                    timer.Tick += delegate
                    {
                        // The first visible modal form with an accept button is taken as the open
                        // file dialog; otherwise the tick does nothing.
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.AcceptButton != null);
                        if (dialog == null) return;
                        // The name box is found as the only DropDown-style combo box in the
                        // dialog's control tree; Single throws if there is none or more than one.
                        Controls(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        ((Button)dialog.AcceptButton).PerformClick();
                    };
                    timer.Start();
                    form.Show();
                    Application.DoEvents();
                    TargetTheAgent(form);
                    DataGridView result = Find<DataGridView>(form, "dgvResult");
                    Find<ComboBox>(form, "cbOID").Text = SysName;
                    Find<Button>(form, "btnGet").PerformClick();
                    // Exports the grid as it is now: only the SysName row.
                    Find<Button>(form, "btnExportValues").PerformClick();

                    Find<ComboBox>(form, "cbOID").Text = SysDescr;
                    // A new GET leaves only the SysDescr row, so the import below has something to
                    // replace.
                    Find<Button>(form, "btnGet").PerformClick();
                    Application.DoEvents();
                    Assert.Equal(new[] { SysDescr }, result.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dgvOID"].Value.ToString()));

                    // Importing the file must replace the grid's rows with the exported one, not
                    // add to them.
                    Find<Button>(form, "btnImportValues").PerformClick();
                    Application.DoEvents();
                    Assert.Equal(new[] { SysName }, result.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dgvOID"].Value.ToString()));
                    Assert.Equal("nodewatch-test", result.Rows[0].Cells["dgvValue"].Value.ToString());
                }
                // Deleted only after the form is disposed and its dialogs are closed.
                System.IO.File.Delete(file);
            });
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            // Depth first: each child followed by all of its descendants; the parent itself is not
            // included.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        [Fact]
        public void FormSNMP_TestOfATemplate_OpensFormSNMPInfoWithTheDevicesValue()
        {
            WithDatabase("NWSnmpTest", connectionString =>
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    // Two templates, the system name with a rule "= nodewatch-test: OK", and the fixed integer.
                    Execute(connection, "INSERT INTO [dbo].[tbl_SNMP_Template] ([AREA], [OID], [Dynamic], [STATE], [DSORT]) VALUES (@area, @oid, '0', 1, 1)", "@area", "Systemname", "@oid", SysName);
                    // In the new database the template just inserted has the highest SPID.
                    int spid = Scalar(connection, "SELECT MAX([SPID]) FROM [dbo].[tbl_SNMP_Template]");
                    // The rule compares the value for equality with 'nodewatch-test' and gives its
                    // description "Name stimmt".
                    Execute(connection, "INSERT INTO [dbo].[tbl_SNMP_TempVal] ([SPIDFK], [COMPARE], [FROM], [TO], [DESC], [STATE]) VALUES (@spid, @compare, 'nodewatch-test', '', @desc, 1)",
                        "@spid", spid, "@compare", scCompare.Equal, "@desc", "Name stimmt");
                    // DSORT 2 places this template after the system-name template, which the click
                    // below expects in row 0.
                    Execute(connection, "INSERT INTO [dbo].[tbl_SNMP_Template] ([AREA], [OID], [Dynamic], [STATE], [DSORT]) VALUES ('Testwert', @oid, '0', 1, 2)", "@oid", FixedInteger);
                }
                DataRowView shown = null;
                string title = null;
                using (FormSNMP form = new FormSNMP())
                using (Timer timer = new Timer { Interval = 200 })
                {
                    form.Show();
                    Application.DoEvents();
                    TargetTheAgent(form);
                    timer.Tick += delegate
                    {
                        // The tick waits for the info window, records its title and its single
                        // value row, and closes it so the test can go on.
                        FormSNMPInfo info = Application.OpenForms.OfType<FormSNMPInfo>().FirstOrDefault(f => f.Visible);
                        if (info == null) return;
                        title = Find<Label>(info, "lblTitle").Text;
                        // SingleOrDefault gives null if the grid has no row, and the assertions on
                        // shown then fail.
                        shown = Find<DataGridView>(info, "dgvValues").Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem).SingleOrDefault();
                        info.Close();
                    };
                    timer.Start();
                    // The click on the "Test" button of the first template, as the grid raises it.
                    DataGridView templates = Find<DataGridView>(form, "dgvSNMPTemp");
                    // OnCellClick is protected, so it is called by reflection with the Test column
                    // and row 0, as a click on that button cell would.
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(templates, new object[] { new DataGridViewCellEventArgs(templates.Columns["Test"].Index, 0) });
                }
                Assert.Equal("SNMP Info TEST OID: " + SysName, title);
                // Value and unit are shown together; with no unit the trailing part is removed by
                // Trim.
                Assert.Equal("nodewatch-test", shown["Wert"].ToString().Trim());   // value and unit (none)
                Assert.Equal("Name stimmt", shown["Bedeutung"]);
                Assert.Equal(ProtocolStatus.getStatustext(ProtocolStatus.OK), shown["Status"]);
            });
        }

        [Fact]
        public void FormSNMPInfo_NodeWithTemplate_ShowsValueAndTheStateOfItsRule()
        {
            WithDatabase("NWSnmpInfo", connectionString =>
            {
                int spid, nodeID;
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    // A template for the fixed Integer32 42: above 40 is an error.
                    Execute(connection, "INSERT INTO [dbo].[tbl_SNMP_Template] ([Active], [AREA], [OID], [Dynamic], [UNIT], [STATE], [TypeVal], [TypeName], [DSORT]) VALUES (1, @area, @oid, '0', '%', 1, 2, 'Integer32', 1)",
                        "@area", "Testwert", "@oid", FixedInteger);
                    // The template just inserted, which the rule and the node's SNMP row refer to.
                    spid = Scalar(connection, "SELECT MAX([SPID]) FROM [dbo].[tbl_SNMP_Template]");
                    // The rule described above; the agent's fixed 42 meets it, so Error is
                    // expected below.
                    Execute(connection, "INSERT INTO [dbo].[tbl_SNMP_TempVal] ([SPIDFK], [COMPARE], [FROM], [TO], [DESC], [STATE]) VALUES (@spid, '10', '40', '', @desc, 3)",
                        "@spid", spid, "@desc", "über 40");
                    // The node points at the test agent: community public, AgentPort and SNMP v2c.
                    Execute(connection, "INSERT INTO [dbo].[tbl_Nodes] ([Nodename], [Active], [ReadCommunity], [SNMPPort], [SNMPVersion]) VALUES (@name, 1, 'public', @port, @version)",
                        "@name", "snmptest", "@port", AgentPort, "@version", (int)SnmpSharpNet.SnmpVersion.Ver2);
                    // The node just inserted, whose SNMP row follows.
                    nodeID = Scalar(connection, "SELECT MAX([NodeID]) FROM [dbo].[tbl_Nodes]");
                    // The node's SNMP row takes the template's fields and refers to it by TEMPID.
                    Execute(connection, "INSERT INTO [dbo].[tbl_SNMP] ([NodeID], [Active], [AREA], [OID], [Dynamic], [UNIT], [STATE], [TypeVal], [TypeName], [DSORT], [TEMPID]) VALUES (@node, 1, @area, @oid, '0', '%', 1, 2, 'Integer32', 1, @spid)",
                        "@node", nodeID, "@area", "Testwert", "@oid", FixedInteger, "@spid", spid);
                }

                var nodes = new NodeWatchDataSet.tbl_NodesDataTable();
                using (var adapter = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter())
                {
                    // FormSNMPInfo takes the node's row, so it is loaded through the typed adapter
                    // first.
                    adapter.FillByNodeID(nodes, nodeID);
                }

                // The address is loopback, where the agent listens.
                using (FormSNMPInfo form = new FormSNMPInfo("snmptest", IPAddress.Loopback, nodeID, nodes.Rows[0]))
                {
                    form.Show();
                    Application.DoEvents();

                    DataGridView values = Find<DataGridView>(form, "dgvValues");
                    DataRowView value = Assert.Single(values.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem));
                    Assert.Equal("Testwert", value["Bezeichnung"]);
                    // The agent's 42 joined with the template's unit "%".
                    Assert.Equal("42 %", value["Wert"]);
                    Assert.Equal("über 40", value["Bedeutung"]);
                    Assert.Equal(ProtocolStatus.getStatustext(ProtocolStatus.Error), value["Status"]);
                    // The window's overall state follows the rule's Error.
                    Assert.Equal("Status: " + ProtocolStatus.getStatustext(ProtocolStatus.Error), Find<Label>(form, "lblState").Text);

                    DataGridView system = Find<DataGridView>(form, "dgvSystem");
                    // The system grid also holds the agent's system description.
                    Assert.Contains(system.Rows.Cast<DataGridViewRow>(), r => "NodeWatch SNMP Testagent".Equals(r.Cells["colSystemValue"].Value));
                }
            });
        }

        /// <summary>
        /// Parameters come as name/value pairs; an odd count makes parameters[i + 1] out of range.
        /// </summary>
        private static void Execute(SqlConnection connection, string sql, params object[] parameters)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // i steps by two over the pairs: 0 is the first name, 1 its value.
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }
                command.ExecuteNonQuery();
            }
        }

        private static int Scalar(SqlConnection connection, string sql)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // On an empty table MAX returns NULL, and Convert.ToInt32 throws on DBNull.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Runs the test with a new database as the settings' database, for the adapters and for
        /// scSettings' own adapter, and restores both afterwards.
        /// </summary>
        /// <summary>FormSNMP's query fields set to the test agent (snmpd on 127.0.0.1, v2c, community public).</summary>
        internal static void TargetTheAgent(Form form)
        {
            // The agent runs on the local machine.
            Find<TextBox>(form, "txtTarget").Text = "127.0.0.1";
            Find<NumericUpDown>(form, "numPort").Value = AgentPort;
            // The version list takes the SnmpVersion value as an int.
            Find<ComboBox>(form, "cbSNMPVersion").SelectedValue = (int)SnmpSharpNet.SnmpVersion.Ver2;
            Find<TextBox>(form, "txtCommunity").Text = "public";
        }

        private static void WithDatabase(string prefix, Action<string> test)
        {
            // Sets up the SQL Server test instance before a database is created on it.
            TestDatabase.Use();
            // Both connections are saved, as each is changed below.
            string saved = Properties.Settings.Default.NodeWatchConnectionString;
            SqlConnection savedSettings = scSettings.daTblSettings.Connection;
            try
            {
                // The GUID part makes each database name new.
                string connectionString = TestDatabase.Create(prefix + Guid.NewGuid().ToString("N").Substring(0, 12));
                Properties.Settings.Default["NodeWatchConnectionString"] = connectionString;
                // scSettings keeps an adapter of its own, so it is pointed at the new database
                // separately.
                scSettings.daTblSettings.Connection = new SqlConnection(connectionString);
                // the settings as stored there, as the program loads them after a change of database
                scSettings.Load();
                // The test gets the connection string to compare with or query directly.
                test(connectionString);
            }
            finally
            {
                // Both connections are restored and the settings reloaded, so later tests see the
                // original database's settings.
                Properties.Settings.Default["NodeWatchConnectionString"] = saved;
                scSettings.daTblSettings.Connection = savedSettings;
                scSettings.Load();
            }
        }
    }
}
