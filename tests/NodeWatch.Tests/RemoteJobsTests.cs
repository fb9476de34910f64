/*
 * Drives the program's SFTP checks and its SQL Server agent job reading through their own forms
 * and worker classes, against a local sshd on a fixed port and the msdb database of the test
 * server. Every form is created and clicked inside UiThread.Run, and controls are reached by name
 * through Find. NewSftpCheck fills FormSFTP to produce a tbl_SFTP row, and RunCheck hands that row
 * to clSFTP the way the monitor does, returning its clState. The SQL tests seed msdb job rows,
 * store a logon through Authority, enter the instance in FormSQLServer and read SQLTasks' protocol
 * table. Rows created on the server and in the database are removed in finally blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The remote jobs through the program's classes: an SFTP check of a node, edited in FormSFTP and
    /// run by clSFTP against Debian's sshd that tests/run.sh starts on 127.0.0.1:16022 (user and
    /// password as there, tests/sshd/sshd_config); the SQL Server job history that SQLTasks reads
    /// from the stand-in's msdb for an instance entered in FormSQLServer. Needs a display (Xvfb).
    /// </summary>
    public class RemoteJobsTests
    {
        /// <summary>
        /// Port and logon must match the test sshd's configuration, because every check built here
        /// connects with exactly these values.
        /// </summary>
        private const int SftpPort = 16022;
        private const string SftpUser = "nwsftp", SftpPassword = "nwsftp-Test1";

        /// <summary>A new SFTP check of the node, entered in FormSFTP as FormNode's "Neu" does.</summary>
        private static DataRow NewSftpCheck(NodeWatchDataSet ds, string title, string remotePath, string localPath, bool upload)
        {
            // The row is detached while FormSFTP edits it, and it is only added to tbl_SFTP after
            // OK has been accepted.
            DataRow row = ds.tbl_SFTP.NewRow();
            using (FormSFTP form = new FormSFTP(row, "127.0.0.1", "xunit-sftp"))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(".", Find<TextBox>(form, "txtHostname").Text);   // the default: the node's address
                Find<TextBox>(form, "txtTitle").Text = title;
                Find<NumericUpDown>(form, "numPort").Value = SftpPort;
                Find<TextBox>(form, "txtUsername").Text = SftpUser;
                Find<TextBox>(form, "txtPassword").Text = SftpPassword;
                // Only one of the two direction boxes is ticked; the other keeps the new row's
                // unticked state, which the upload assertions below depend on.
                Find<CheckBox>(form, upload ? "cbUpload" : "cbDownload").Checked = true;
                Find<TextBox>(form, "txtRemotePath").Text = remotePath;
                Find<TextBox>(form, "txtLocalPath").Text = localPath;
                Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // NodeID is set after the form closes, because the form is given only the node's
            // address and name.
            row["NodeID"] = 1;
            ds.tbl_SFTP.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Builds a fresh clSFTP with the same address and name the forms use; NodeName is the text
        /// that replaces &lt;nodeName&gt; in local paths, which is why downloads below start with
        /// "xunit-sftp_".
        /// </summary>
        private static clState RunCheck(DataRow row)
        {
            // as knoten runs a node's SFTP checks
            using (clSFTP sftp = new clSFTP { NodeAddress = "127.0.0.1", NodeName = "xunit-sftp" })
            {
                // False means the check is not asked to stop, so it runs to its end; the flag is
                // passed by ref so a running check can see it change.
                bool stopCheck = false;
                return sftp.StartCheck(row, ref stopCheck);
            }
        }

        [Fact]
        public void SftpCheckOfANodeFindsAFileAndMissesOne()
        {
            // Eight hex characters of a new GUID keep this run's remote and local file names apart
            // from any left over by earlier runs.
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            string dir = Path.Combine(Path.GetTempPath(), "nw-sftp-" + id);
            Directory.CreateDirectory(dir);
            string local = Path.Combine(dir, "report.txt"), copy = Path.Combine(dir, "copy.txt");
            // The content carries the id, so the downloaded copy can only match if the check
            // fetched this run's upload.
            File.WriteAllText(local, "NodeWatch SFTP " + id);
            try
            {
                UiThread.Run(() =>
                {
                    NodeWatchDataSet ds = new NodeWatchDataSet();

                    // the check puts a file into the test user's folder
                    DataRow upload = NewSftpCheck(ds, "Bericht hochladen", "report-" + id + ".txt", local, true);
                    Assert.Equal(".", upload["Hostname"]);
                    Assert.Equal(SftpPort, upload["Port"]);
                    Assert.Equal(SftpUser, upload["Username"]);
                    // The row does not keep the password as it was typed, yet FormSFTP shows it as
                    // typed when reopened further down.
                    Assert.NotEqual(SftpPassword, upload["Password"].ToString());   // stored encrypted
                    Assert.True((bool)upload["Upload"]);
                    Assert.False((bool)upload["Download"]);
                    Assert.Equal(NodeState.OK, RunCheck(upload).GetState);

                    // a check that fetches that file finds it
                    DataRow found = NewSftpCheck(ds, "Bericht holen", "report-" + id + ".txt", copy, false);
                    // Same remote name as the upload, but with Download ticked, so this check
                    // writes the server's file to copy.txt.
                    clState state = RunCheck(found);
                    Assert.Equal(NodeState.OK, state.GetState);
                    Assert.False(state.ErrorState);
                    Assert.Equal(File.ReadAllText(local), File.ReadAllText(copy));

                    // a check for a file that is not there: the transfer is aborted
                    DataRow missing = NewSftpCheck(ds, "Fehlender Bericht", "missing-" + id + ".txt", Path.Combine(dir, "missing.txt"), false);
                    state = RunCheck(missing);
                    // A remote file that does not exist ends as Abort with ErrorState set, not as
                    // a plain error.
                    Assert.Equal(NodeState.Abort, state.GetState);
                    Assert.True(state.ErrorState);

                    // FormSFTP's test runs the same check through clSFTP
                    using (FormSFTP form = new FormSFTP(found, "127.0.0.1", "xunit-sftp"))
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal(SftpPassword, Find<TextBox>(form, "txtPassword").Text);
                        // btnTest runs the row's settings through clSFTP and writes the outcome
                        // text into lblTestResult.
                        Find<Button>(form, "btnTest").PerformClick();
                        Assert.Equal("Prüfung erfolgreich", Find<Label>(form, "lblTestResult").Text);
                        Find<TextBox>(form, "txtRemotePath").Text = "missing-" + id + ".txt";
                        Find<Button>(form, "btnTest").PerformClick();
                        // The second test uses the edited remote path straight from the text box,
                        // and its label starts with the state name of the failed run.
                        Assert.StartsWith("Abort", Find<Label>(form, "lblTestResult").Text);
                    }
                    // The form was disposed without OK, and the row still holds the path it had
                    // before the edit.
                    Assert.Equal("report-" + id + ".txt", found["RemotePath"]);   // the test leaves the check as it was
                });
            }
            finally
            {
                // The recursive delete removes report.txt, copy.txt and the folder together.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SftpDownloadToTheFilenamePlaceholderWritesEachFileUnderItsOwnName()
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            string dir = Path.Combine(Path.GetTempPath(), "nw-sftp-" + id);
            // Separate up and down folders keep the files read back by the download apart from the
            // files the upload sent.
            string up = Path.Combine(dir, "up"), down = Path.Combine(dir, "down");
            Directory.CreateDirectory(up);
            Directory.CreateDirectory(down);
            File.WriteAllText(Path.Combine(up, "a-" + id + ".txt"), "Bericht A " + id);
            File.WriteAllText(Path.Combine(up, "b-" + id + ".txt"), "Bericht B " + id);
            try
            {
                UiThread.Run(() =>
                {
                    NodeWatchDataSet ds = new NodeWatchDataSet();
                    // a folder (path ending in /) puts each of its files into the test user's folder
                    Assert.Equal(NodeState.OK, RunCheck(NewSftpCheck(ds, "Berichte hochladen", "./", up + "/", true)).GetState);
                    // the download writes each remote file to the local path with <nodeName> and <filename> replaced
                    DataRow fetch = NewSftpCheck(ds, "Berichte holen", "./", Path.Combine(down, "<nodeName>_<filename>"), false);
                    Assert.Equal(NodeState.OK, RunCheck(fetch).GetState);
                });
                // Worked through: <nodeName> becomes "xunit-sftp" and <filename> becomes
                // "a-<id>.txt", which gives "xunit-sftp_a-<id>.txt" in the down folder.
                Assert.Equal("Bericht A " + id, File.ReadAllText(Path.Combine(down, "xunit-sftp_a-" + id + ".txt")));
                Assert.Equal("Bericht B " + id, File.ReadAllText(Path.Combine(down, "xunit-sftp_b-" + id + ".txt")));
                // The placeholder must be replaced for each file; a literal leftover name would
                // show up as this file.
                Assert.False(File.Exists(Path.Combine(down, "xunit-sftp_filename")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SftpTestTransferEndsOKAndLeavesNoTestFileOnTheServer()
        {
            UiThread.Run(() =>
            {
                // Empty remote and local paths are enough, because the test transfer brings its
                // own file.
                DataRow row = NewSftpCheck(new NodeWatchDataSet(), "Testübertragung", "", "", true);
                // "Testdatei übertragen" ticked in FormSFTP: its test and the monitor's run upload, fetch and delete the test file
                using (FormSFTP form = new FormSFTP(row, "127.0.0.1", "xunit-sftp"))
                {
                    form.Show();
                    Application.DoEvents();
                    Find<CheckBox>(form, "cbTestTransfer").Checked = true;
                    Find<Button>(form, "btnTest").PerformClick();
                    Assert.Equal("Prüfung erfolgreich", Find<Label>(form, "lblTestResult").Text);
                    // OK writes the ticked test-transfer box into the row, so the RunCheck below
                    // performs the same upload, fetch and delete.
                    Find<Button>(form, "btnOK").PerformClick();
                }
                Assert.Equal(NodeState.OK, RunCheck(row).GetState);
            });
            // A separate SSH.NET client lists the user's home folder after both runs and expects
            // that no test file was left behind.
            using (var client = new Renci.SshNet.SftpClient("127.0.0.1", SftpPort, SftpUser, SftpPassword))
            {
                client.Connect();
                Assert.DoesNotContain(client.ListDirectory("."), f => f.Name.Contains("SFTPTEST"));
            }
        }

        [Fact]
        public void SqlTasksReadsAFailedAndASucceededJobIntoItsProtocol()
        {
            // TestDatabase.Use() gives the connection string of the test server; its DataSource is
            // the instance name entered in FormSQLServer, and msdb is reached on that same server.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(TestDatabase.Use());
            string server = builder.DataSource;
            builder.InitialCatalog = "msdb";
            string msdb = builder.ConnectionString;

            // two jobs of the monitored server with their last run yesterday: one failed, one succeeded; the failed one's job_id sorts first
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            string failedJob = "xunit Sicherung " + id, succeededJob = "xunit Bereinigung " + id;
            // Fixed job ids make the failed job sort first and let the cleanup find both jobs by
            // id.
            Guid failed = new Guid("00000000-0000-0000-0000-000000000001"), succeeded = new Guid("00000000-0000-0000-0000-000000000002");
            // msdb stores days as integers in the form yyyyMMdd, so the dates are formatted that
            // way and parsed; the last run is yesterday and the next scheduled run is tomorrow.
            int runDate = int.Parse(DateTime.Today.AddDays(-1).ToString("yyyyMMdd")), nextDate = int.Parse(DateTime.Today.AddDays(1).ToString("yyyyMMdd"));
            // Each entry holds the job id, its name, its run_status (0 failed, 1 succeeded in
            // msdb) and the name of its single step.
            foreach (object[] job in new[] { new object[] { failed, failedJob, 0, "Datenbank sichern" }, new object[] { succeeded, succeededJob, 1, "Protokolle löschen" } })
            {
                TestDatabase.Exec(msdb, "INSERT INTO [msdb].[dbo].[sysjobs] (job_id, name, enabled, description) VALUES (@p0, @p1, 1, @p2)", job[0], job[1], "xunit");
                // The step row with step_id 1 carries the step name that appears later in
                // valErrorDetails.
                TestDatabase.Exec(msdb, "INSERT INTO [msdb].[dbo].[sysjobhistory] (job_id, step_id, step_name, message, run_status, run_date, run_time, run_duration) VALUES (@p0, 1, @p1, @p2, @p3, @p4, 93000, 12)",
                     job[0], job[3], (int)job[2] == 0 ? "Schritt fehlgeschlagen." : "Schritt erfolgreich.", job[2], runDate);
                // step_id 0 is msdb's row for the job's overall outcome and carries the same
                // run_status as the step.
                TestDatabase.Exec(msdb, "INSERT INTO [msdb].[dbo].[sysjobhistory] (job_id, step_id, step_name, message, run_status, run_date, run_time, run_duration) VALUES (@p0, 0, '(Auftragsergebnis)', @p1, @p2, @p3, 93000, 12)",
                     job[0], (int)job[2] == 0 ? "Der Auftrag ist fehlgeschlagen." : "Der Auftrag war erfolgreich.", job[2], runDate);
                // schedule_id 1 is shared by both jobs; each job gets its next run tomorrow.
                TestDatabase.Exec(msdb, "INSERT INTO [msdb].[dbo].[sysjobschedules] (schedule_id, job_id, next_run_date, next_run_time) VALUES (1, @p0, @p1, 93000)", job[0], nextDate);
            }
            // SQL Server logon (type 2) stored through Authority
            int authId = Authority.saveAuth(0, "xunit SQL-Agent " + id, "nwagent", "agent-" + id, "", 2, "", "");
            try
            {
                UiThread.Run(() =>
                {
                    using (FormSQLServer form = new FormSQLServer())
                    {
                        form.Show();
                        Application.DoEvents();
                        // The instance is added directly to the DataTable behind the grid's
                        // BindingSource instead of being typed into the form.
                        DataGridView grid = Find<DataGridView>(form, "dgvSQLServer");
                        BindingSource instances = (BindingSource)grid.DataSource;
                        DataTable table = ((DataView)instances.List).Table;
                        DataRow instance = table.NewRow();
                        instance["Servername"] = server;
                        instance["AuthFK"] = authId;
                        instance["Description"] = "xunit";
                        table.Rows.Add(instance);
                        Find<Button>(form, "btnSave").PerformClick();
                        // Rows.Find looks the row up by its primary key, Servername, in a fresh
                        // read of the database, so it proves that btnSave wrote the row.
                        DataRow stored = new NodeWatchDataSetTableAdapters.tbl_SQLServerTasksTableAdapter().GetData().Rows.Find(server);
                        Assert.NotNull(stored);
                        // Active is set although the test never assigns it, so a newly added
                        // instance starts active.
                        Assert.True((bool)stored["Active"]);
                        Assert.Equal(authId, stored["AuthFK"]);

                        // "Verbindung prüfen": SQLTasks.check logs on with the stored SQL logon and lists each job with its own result
                        instances.Position = instances.Find("Servername", server);
                        Find<Button>(form, "btnTest").PerformClick();
                        Assert.Equal(server + ": Auftragsverlauf gelesen.", Find<Label>(form, "lblState").Text);
                        // For each job, the single protocol row whose short description contains
                        // the job's name must carry valObject "Fehler" for the failed job and
                        // "Erfolgreich" for the one that succeeded.
                        Assert.Equal(new object[] { "Fehler", "Erfolgreich" }, new[] { failedJob, succeededJob }
                            .Select(job => SQLTasks.getProtocol.ProtocolInfo.Select().Single(r => ((string)r["valShortDescription"]).Contains(job))["valObject"]));

                        // "Auftragsverlauf": SQLTasks reads all active instances and Form2 shows its protocol
                        Find<Button>(form, "btnHistory").PerformClick();
                        // The two inserted jobs are the only entries expected for this server
                        // after the history run.
                        DataRow[] entries = SQLTasks.getProtocol.ProtocolInfo.Select("valElement = '" + server + "'");
                        Assert.Equal(2, entries.Length);
                        DataRow failedEntry = entries.Single(r => (string)r["valShortDescription"] == failedJob);
                        DataRow succeededEntry = entries.Single(r => (string)r["valShortDescription"] == succeededJob);
                        Assert.Equal("SQL-Task", failedEntry["valCheck"]);
                        Assert.Equal(NodeState.Error, (NodeState)failedEntry["valState"]);
                        Assert.Equal("Error", failedEntry["valCategory"]);
                        Assert.Equal(0L, failedEntry["valStatus"]);
                        // valErrorDetails holds one line per step: a marker ("<Fehler>" or "
                        // Erfolg  "), a tab, the step number with a dot, a tab and the step name.
                        // Only step 1 appears, not the outcome row with step_id 0.
                        Assert.Equal("<Fehler>\t1.\tDatenbank sichern\n", failedEntry["valErrorDetails"]);
                        Assert.Equal(NodeState.OK, (NodeState)succeededEntry["valState"]);
                        Assert.Equal("Erfolg", succeededEntry["valCategory"]);
                        Assert.Equal(1L, succeededEntry["valStatus"]);
                        Assert.Equal("   Erfolg  \t1.\tProtokolle löschen\n", succeededEntry["valErrorDetails"]);
                        // SQLTasks.chkSQLTask must read false once the history has been read.
                        Assert.False(SQLTasks.chkSQLTask);

                        // btnHistory leaves exactly one Form2 open; DoEvents lets it fill its
                        // overview list before the list is read.
                        Form2 protocol = Application.OpenForms.OfType<Form2>().Single();
                        Application.DoEvents();
                        ListViewItem overview = protocol.listViewOverview.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == server);
                        Assert.Equal(3, overview.ImageIndex);   // the instance has a failed job
                        protocol.Close();
                        form.Close();
                    }
                });
            }
            finally
            {
                // The instance row, the logon and the msdb rows are removed even if an assertion
                // failed; schedules and history go before sysjobs, whose job_id they reference.
                TestDatabase.Exec(TestDatabase.Use(), "DELETE FROM tbl_SQLServerTasks WHERE Servername = @p0", server);
                Authority.deleteAuth(authId);
                foreach (string table in new[] { "sysjobschedules", "sysjobhistory", "sysjobs" })
                    TestDatabase.Exec(msdb, "DELETE FROM [msdb].[dbo].[" + table + "] WHERE job_id IN (@p0, @p1)", failed, succeeded);
            }
        }

        [Fact]
        public void FormSQLServerSavesAnEnteredServerAndListsItOnReopening()
        {
            string db = TestDatabase.Use();
            // A unique instance name under a second loopback address keeps this test's rows apart
            // from rows left by other tests and lets the LIKE query below match only its own two
            // names.
            string server = "127.0.0.2\\XUNIT" + Guid.NewGuid().ToString("N").Substring(0, 8);
            UiThread.Run(() =>
            {
                using (FormSQLServer form = new FormSQLServer())
                {
                    form.Show();
                    Application.DoEvents();
                    // Both names go in through txtServername and btnAdd, the form's own way of
                    // adding an instance.
                    foreach (string name in new[] { server, server + "B" })
                    {
                        Find<TextBox>(form, "txtServername").Text = name;
                        Find<Button>(form, "btnAdd").PerformClick();
                    }
                    Find<Button>(form, "btnSave").PerformClick();
                    form.Close();
                }
                using (FormSQLServer form = new FormSQLServer())
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView grid = Find<DataGridView>(form, "dgvSQLServer");
                    // The reopened form must list every stored instance, not only the ones this
                    // test added.
                    Assert.Equal(TestDatabase.Query(db, "SELECT Servername FROM tbl_SQLServerTasks").Count, grid.Rows.Count);
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colServername"].Value == server + "B");
                    Assert.Equal(true, row.Cells["colActive"].Value);

                    // "Löschen" and "Speichern" remove it from the database.
                    grid.CurrentCell = row.Cells["colServername"];
                    Find<Button>(form, "btnDelete").PerformClick();
                    Find<Button>(form, "btnSave").PerformClick();
                    // After the delete and save, only the first name of this test remains in the
                    // table.
                    Assert.Equal(new object[] { server }, TestDatabase.Query(db, "SELECT Servername FROM tbl_SQLServerTasks WHERE Servername LIKE @p0", server + "%"));
                    form.Close();
                }
            });
            // Removes the instance that was kept, so later runs start from the same rows.
            TestDatabase.Exec(db, "DELETE FROM tbl_SQLServerTasks WHERE Servername = @p0", server);
        }
    }
}
