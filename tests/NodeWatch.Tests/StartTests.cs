using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// FormStart as Main runs it (Application.Run on an STA thread), on the SQL Server stand-in with
    /// a database that does not exist yet. A timer answers the modal boxes as a user would: Yes to
    /// creating the database, OK to the domain name the first run proposes (the test domain's), Cancel
    /// to everything else (the activation key box of the first run, and each window a button opens).
    /// </summary>
    public class StartTests : IClassFixture<StartTests.Started>
    {
        private static FormStart start;
        private static string database;
        private static readonly List<string> dialogs = new List<string>();
        /// <summary>While set, the timer leaves the monitor Form1 open (a test closes it through its menu).</summary>
        private static bool keepMonitor;

        /// <summary>
        /// FormStart runs on its UI thread for the tests of this class and is closed after them, so
        /// no other test's window shares Mono's X11 driver with it.
        /// </summary>
        public class Started : IDisposable
        {
            private readonly Thread ui;

            private readonly string connectionString = Properties.Settings.Default.NodeWatchConnectionString;

            public Started()
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Properties.Settings.Default.NodeWatchConnectionString);
                builder.InitialCatalog = database = "NWStart" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Properties.Settings.Default["NodeWatchConnectionString"] = builder.ConnectionString;

                ManualResetEvent shown = new ManualResetEvent(false);
                ui = new Thread(() =>
                {
                    FormStart form = new FormStart();
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (open == form || !open.Visible || !open.Modal || keepMonitor && open is Form1) continue;
                            lock (dialogs) dialogs.Add(open.GetType().Name + ": " + open.Text);
                            open.DialogResult = open.Text == "Datenbank erstellen" ? DialogResult.Yes : open.Text == "Domain Name" ? DialogResult.OK : DialogResult.Cancel;
                        }
                    };
                    answer.Start();
                    form.Shown += (s, e) => shown.Set();
                    start = form;
                    Application.Run(form);
                    answer.Dispose();
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                Assert.True(shown.WaitOne(120000), "FormStart was not shown");
                // The Shown handler checks the database and the licence; setLicence enables the module buttons.
                Assert.True(Wait(() => Button(start, "btnSNMP").Enabled), "the module buttons stayed disabled: " + string.Join("; ", dialogs));
            }

            public void Dispose()
            {
                // The window, its timers and its message loop end before the next test class opens its own.
                if (start.IsHandleCreated) start.Invoke((Action)(() => { start.Close(); Application.ExitThread(); }));
                Assert.True(ui.Join(30000), "FormStart's UI thread did not end");
                Properties.Settings.Default["NodeWatchConnectionString"] = connectionString;
            }
        }

        private static bool Wait(Func<bool> done, int seconds = 120)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < limit)
            {
                if ((bool)start.Invoke(done)) return true;
                Thread.Sleep(200);
            }
            return false;
        }

        private static Button Button(Form form, string name)
        {
            return (Button)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void FormStart_creates_the_missing_database_and_enables_its_buttons_in_demo_mode()
        {
            FormStart form = start;
            Assert.Contains(dialogs, d => d.EndsWith(": Datenbank erstellen"));
            Assert.Contains(dialogs, d => d.EndsWith(": Activation Key"));

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Properties.Settings.Default.NodeWatchConnectionString);
            Assert.Equal(database, builder.InitialCatalog);
            Assert.Equal(SQLCheck.OK, DBOperation.check_Database_exist(""));
            Assert.True(DBOperation.DatabaseConnectionCheck);
            form.Invoke((Action)(() =>
            {
                foreach (string name in new[] { "btnConfig", "btnStartCheck", "btnDimensions", "btnBasisConfig", "btnNotification", "btnTimeTable", "btnAuthentication", "btnLicence", "btnPowerQuery" })
                    Assert.True(Button(form, name).Enabled, name);
                Assert.Equal(NodeWatchLicence.Lizenztext, form.Controls.Find("txtLicenceInfo", true).Single().Text);
            }));
            Assert.True(NodeWatchLicence.Demomode);
        }

        [Fact]
        public void Form1_closed_through_its_menu_leaves_FormStart_answering()
        {
            // a node on 127.0.0.1 that the monitor watches from its start (ping)
            string connection = Properties.Settings.Default.NodeWatchConnectionString;
            TestDatabase.Exec(connection, "INSERT INTO tbl_Nodes (Nodename, LocationFK, GroupFK, PageFK, Active, NSort, Notification, ProtocolID) VALUES ('StartMon', 0, 0, 0, 1, 1, 0, 'STARTMON')");
            object node = TestDatabase.Query(connection, "SELECT NodeID FROM tbl_Nodes WHERE Nodename = 'StartMon'").Single();
            TestDatabase.Exec(connection, "INSERT INTO tbl_IPAddress (NodeID, IPAddress, Active, CheckICMP) VALUES (@p0, '127.0.0.1', 1, 1)", node);
            bool autostart = scSettings.AutostartCheck;
            keepMonitor = scSettings.AutostartCheck = true;
            try
            {
                IAsyncResult monitorRun = start.BeginInvoke((Action)(() => Click(start, "btnStartCheck")));
                Form1 monitor = null;
                Assert.True(Wait(() => (monitor = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible && f.Enabled)) != null), "Form1 not opened");
                // the menu button opens the menu, whose "Schließen" closes the monitor once its nodes are idle
                start.Invoke((Action)(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(monitor.Controls.Find("pbMenu", true).Single(), new object[] { EventArgs.Empty })));
                start.Invoke((Action)(() => ((ContextMenuStrip)typeof(Form1).GetField("cmsMenubutton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(monitor)).Items.Cast<ToolStripItem>().Single(i => i.Text == "Schließen").PerformClick()));
                Assert.True(monitorRun.AsyncWaitHandle.WaitOne(60000), "FormStart did not come back from Form1");
                Assert.True(monitor.IsDisposed);
            }
            finally
            {
                keepMonitor = false;
                scSettings.AutostartCheck = autostart;
            }

            // a button of FormStart works afterwards
            int before;
            lock (dialogs) before = dialogs.Count;
            Assert.True(start.BeginInvoke((Action)(() => Click(start, "btnUeber"))).AsyncWaitHandle.WaitOne(30000), "FormStart does not answer");
            lock (dialogs) Assert.Contains(dialogs.Skip(before), d => d.StartsWith("AboutBox1:"));
        }

        /// <summary>The button's Click handler, as a click runs it, whether the button is shown or hidden.</summary>
        private static void Click(FormStart form, string button)
        {
            typeof(FormStart).GetMethod(button + "_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { Button(form, button), EventArgs.Empty });
        }

        [Theory]
        [InlineData("btnDimensions", "FormStammdaten")]
        [InlineData("btnConfig", "Form4")]
        [InlineData("btnStartCheck", "Form1")]
        [InlineData("btnAuthentication", "FormAuth")]
        [InlineData("btnSLA", "FormContractSelect")]
        [InlineData("btnAddress", "FormAddresslist")]
        [InlineData("btnAssistent", "FormActiveDirectory")]
        [InlineData("btnGroups", "FormADGroups")]
        [InlineData("btnLicence", "FormLicenceKey")]
        [InlineData("btnBasisConfig", "FormBasisConfig")]
        [InlineData("btnADUserWatch", "FormADUserWatch")]
        [InlineData("btnSQLServer", "FormSQLServer")]
        [InlineData("btnLog", "FormProtocol")]
        [InlineData("btnNotification", "FormNotification")]
        [InlineData("btnTimeTable", "FormTimeTable")]
        [InlineData("btnSNMP", "FormSNMP")]
        [InlineData("btnPowerShell", "FormPowerShell")]
        [InlineData("btnPowerQuery", "FormPowerQuery")]
        [InlineData("btnDocuments", "FormDocumentList")]
        [InlineData("btnDatabaseSetup", "FormNWDatabase")]
        [InlineData("btnAuttest", "FormAdminAccount")]
        [InlineData("btnUeber", "AboutBox1")]
        [InlineData("btnPowerQuery2", "FormDiagnose")]
        [InlineData("button3", "FormPowerShellSample")]
        public void A_FormStart_button_opens_its_window(string button, string window)
        {
            FormStart form = start;
            int before;
            lock (dialogs) before = dialogs.Count;
            string shownModeless = null;
            // The document management asks for its folder first, as a user sets it once.
            if (button == "btnDocuments") scSettings.DocumentPath = System.IO.Path.GetTempPath();
            form.Invoke((Action)(() =>
            {
                Click(form, button);
                Form modeless = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.GetType().Name == window);
                if (modeless != null)
                {
                    shownModeless = window;
                    modeless.Close();
                }
            }));
            List<string> opened;
            lock (dialogs) opened = dialogs.Skip(before).ToList();
            Assert.True(shownModeless == window || opened.Any(d => d.StartsWith(window + ":")), window + " not opened; dialogs: " + string.Join("; ", opened));
        }
    

        [Fact]
        public void The_first_start_in_the_domain_detects_its_administrator_reads_the_domain_SID_and_finds_the_site()
        {
            // tests/run.sh runs the tests as the test domain's Administrator (USERDNSDOMAIN, USERNAME)
            FormStart form = start;
            form.Invoke((Action)(() => Assert.Equal("Admin", form.Controls.Find("lblSID", true).Single().Text)));
            Assert.True(scSettings.isDomainAdmin);
            Assert.Equal("nodewatch.test", scSettings.DOMAIN);
            Assert.Contains(dialogs, d => d.EndsWith(": Domain Name"));
            Assert.Contains("objectSid: " + environmentInfo.DomainSID + "-", TestDomain.Tool("user", "show", "alice", "--attributes=objectSid"));
            Assert.Contains("Default-First-Site-Name", TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString, "SELECT LocationName FROM DIM_Location"));
        }
    }
}
