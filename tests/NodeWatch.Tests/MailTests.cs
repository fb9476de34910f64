/*
 * End-to-end tests of the program's mail paths against local servers: node checks and queued
 * messages sent through sendEmail, the SendMail class on its own, the notification forms, and
 * command mails fetched from a POP3 box that act on a directory user. Each test reads the mails
 * the sink wrote as .eml files through WaitForMails and checks envelope recipients
 * (X-Sink-Rcpt-To), subjects and HTML bodies. A field initializer snapshots the writable
 * scSettings fields, and the constructor then empties the sink, points SMTP at it and resets
 * sendEmail's static queue. Tests register undo actions in cleanup, which Dispose runs newest
 * first after restoring the settings. Form tests run through UiThread.Run and answer modal dialogs
 * with Answer.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// Mail through the program's classes against the mail servers tests/run.sh starts on 127.0.0.1:
    /// the SMTP sink (tests/mail/smtpsink.py, each mail a file in $NW_MAIL_SINK, its envelope in
    /// X-Sink-* lines) on $NW_SMTP_PORT and dovecot (tests/mail) with the user nwtest on
    /// $NW_POP3_PORT (POP3) and $NW_IMAP_PORT (IMAP). Runs set SMTPDefaultCredentials=false (Mono
    /// can't send default credentials). Every scSettings field is restored afterwards.
    /// </summary>
    public class MailTests : IDisposable
    {
        /// <summary>
        /// Sender written to SMTPMailFrom and compared with the From mailbox of the first test's
        /// mail.
        /// </summary>
        private const string From = "nodewatch@nodewatch.test";
        /// <summary>
        /// Null when the tests are not started by tests/run.sh; the constructor turns that into a
        /// failed assertion with a readable message.
        /// </summary>
        private static readonly string Sink = Environment.GetEnvironmentVariable("NW_MAIL_SINK");
        /// <summary>
        /// Taken when the test instance is created, before the constructor body changes anything.
        /// Readonly and const fields are left out because FieldInfo.SetValue cannot write them back
        /// in Dispose.
        /// </summary>
        private readonly Dictionary<FieldInfo, object> settings = typeof(scSettings).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
        /// <summary>
        /// Used by Exec and Ints and given to sendEmail's recipient adapter in the constructor.
        /// </summary>
        private readonly string connectionString = TestDatabase.Use();
        /// <summary>
        /// Undo steps added while a test creates rows or changes data; Dispose runs them in reverse
        /// order.
        /// </summary>
        private readonly List<Action> cleanup = new List<Action>();

        public MailTests()
        {
            // Fails here with a clear message instead of failing later inside Directory.GetFiles.
            Assert.True(Sink != null && Directory.Exists(Sink), "NW_MAIL_SINK is not set: the mail servers are started by tests/run.sh");
            // Removes earlier tests' mails so that WaitForMails counts only mails sent by this
            // test.
            foreach (string f in Directory.GetFiles(Sink)) File.Delete(f);
            // SMTP goes to the local sink with no TLS and no credentials.
            scSettings.NotificationActive = true;
            scSettings.SMTPServer = "127.0.0.1";
            scSettings.SMTPPort = Port("NW_SMTP_PORT");
            scSettings.SMTPSSL = false;
            scSettings.SMTPDefaultCredentials = false;
            scSettings.SMTPBenutzername = scSettings.SMTPPasswort = "";
            scSettings.SMTPMailFrom = From;
            // sendEmail is static: its recipient adapter keeps the database of the first test that used
            // it, and a delay window an earlier test opened would keep its delay.
            ((NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter)typeof(sendEmail).GetField("tbl_notificationTableAdapter", BindingFlags.NonPublic | BindingFlags.Static)
                .GetValue(null)).Connection = new System.Data.SqlClient.SqlConnection(connectionString);
            // Without this, a batch queued by an earlier test could be sent while this test is
            // running and reach its sink.
            sendEmail.timerMailQueue.Enabled = false;
            sendEmail.tblNotification.Clear();
        }

        /// <summary>
        /// Settings are restored first, then cleanup runs newest first. In the node test this
        /// deletes the test nodes before the earlier active nodes are switched back on.
        /// Enumerable.Reverse is called explicitly because List.Reverse would reverse the list in
        /// place and return void.
        /// </summary>
        public void Dispose()
        {
            foreach (KeyValuePair<FieldInfo, object> s in settings) s.Key.SetValue(null, s.Value);
            foreach (Action undo in Enumerable.Reverse(cleanup)) undo();
        }

        /// <summary>
        /// Three nodes are checked in one cycle: one fails a port check for "Technik", one stays up
        /// for "Leitung", and one fails with notification 0. Exactly one mail is expected,
        /// addressed to both "Technik" addresses.
        /// </summary>
        [Fact]
        public void NodeChangingState_SendsOneMailToEachRecipientOfItsNotification()
        {
            int technik = AddRecipient("Technik", "technik1@nodewatch.test;technik2@nodewatch.test", "NodeWatch: Störung");
            int leitung = AddRecipient("Leitung", "leitung@nodewatch.test", "NodeWatch: Leitung");
            // Kept listening until the finally block, so the port check of MailOffen succeeds.
            TcpListener open = new TcpListener(IPAddress.Loopback, 0);
            open.Start();
            int closed = Loopback.ClosedPort();
            try
            {
                // Only these nodes are active for the run: a port error for "Technik", a node that
                // stays OK for "Leitung" and a port error whose node sends no mail (0 = "Aus").
                foreach (int id in Ints("SELECT NodeID FROM tbl_Nodes WHERE Active = 1")) cleanup.Add(() => Exec("UPDATE tbl_Nodes SET Active = 1 WHERE NodeID = @p0", id));
                // The loop above has already recorded each node that was active, so cleanup
                // switches back on only those nodes.
                Exec("UPDATE tbl_Nodes SET Active = 0");
                AddNode("MailZu", technik, closed);
                AddNode("MailOffen", leitung, ((IPEndPoint)open.LocalEndpoint).Port);
                AddNode("MailAus", 0, closed);
                // A delay of one second; see the next test for how the delay is measured from the
                // first queued message.
                scSettings.SMTPDelayTime = 1;
                scSettings.NotifySendOnStateChanged = false;
                // Reloads sendEmail's recipient table so it contains the two recipients added
                // above.
                sendEmail.refreshNotificationTable();

                // The headless check cycle (FormStart's btnCheckNodes) on a thread of its own, so the
                // checks' BackgroundWorkers report on the thread pool, not to the test's context.
                Thread cycle = new Thread(() => new clCheckNodes().startCheck());
                cycle.Start();
                // Waits up to 60000 ms for the cycle to end and fails instead of hanging.
                Assert.True(cycle.Join(60000), "startCheck");

                MimeMessage mail = WaitForMails(1, 60).Single();
                // The extra three seconds give any mail for "Leitung" or MailAus time to arrive,
                // so the single-file assertion below proves no such mail was sent.
                Thread.Sleep(3000);
                Assert.Single(Directory.GetFiles(Sink, "*.eml"));
                // The sink writes one X-Sink-Rcpt-To header per envelope recipient. The
                // semicolon-separated addresses of "Technik" must therefore end up as two RCPT TO
                // commands in a single mail.
                Assert.Equal(new[] { "<technik1@nodewatch.test>", "<technik2@nodewatch.test>" }, mail.Headers.Where(h => h.Field == "X-Sink-Rcpt-To").Select(h => h.Value.Trim()));
                Assert.Equal("NodeWatch: Störung", mail.Subject);
                Assert.Equal(From, mail.From.Mailboxes.Single().Address);
                Assert.Equal(MessagePriority.Urgent, mail.Priority);
                // knoten's table for the node (name / address (group), the failed port check) and
                // sendEmail's "<br>" after each queued message
                string body = mail.HtmlBody;
                Assert.StartsWith("<font face=Arial size=4><table width=100% border = 0 cellspacing = 0 cellpadding = 3>", body);
                Assert.Contains("<b>MailZu /  (Standard)</b>", body);
                Assert.Contains("bgcolor=#ffaaaa", body);
                // The [^<]+ parts match the variable text before and after the port message. The $
                // anchor requires the node table to end the body, followed only by sendEmail's
                // "<br>".
                Assert.Matches("<tr><td width=100px> &bull; Portscan </td><td width=500px>[^<]+</BR>Port " + closed + "/TCP auf '127.0.0.1' geschlossen! - [^<]+<br></td></tr></table><br>$", body);
                Assert.DoesNotContain("MailOffen", body);
                Assert.DoesNotContain("MailAus", body);
            }
            finally
            {
                open.Stop();
            }
        }

        /// <summary>
        /// With a 4 s delay, a message is queued at t=0 and three more at about t=2 s. All of them
        /// must go out together at about t=4 s.
        /// </summary>
        [Fact]
        public void SMTPDelayTime_DelaysTheQueueAndGroupsItsMessagesPerNotification()
        {
            int technik = AddRecipient("Technik", "technik@nodewatch.test", "Technik");
            int leitung = AddRecipient("Leitung", "leitung@nodewatch.test", "Leitung");
            scSettings.SMTPDelayTime = 4;
            sendEmail.refreshNotificationTable();

            DateTime first = DateTime.Now;
            // The message time passed here is the same instant the elapsed time below is measured
            // from.
            sendEmail.AddMessage(technik, 1, Protocol.ICMP, "eins", true, first);
            Thread.Sleep(2000);
            // These join the batch already waiting: the timer is not started again.
            sendEmail.AddMessage(leitung, 2, Protocol.ICMP, "zwei", true, DateTime.Now);
            sendEmail.AddMessage(technik, 3, Protocol.ICMP, "drei", true, DateTime.Now);
            // No recipient with this NoID was added; the body assertions below show its message is
            // dropped.
            sendEmail.AddMessage(999999, 4, Protocol.ICMP, "niemand", true, DateTime.Now);
            Thread.Sleep(1000);
            // At about t=3 s the delay has not run out, so nothing may be in the sink yet.
            Assert.Empty(Directory.GetFiles(Sink, "*.eml"));

            List<MimeMessage> mails = WaitForMails(2, 30);
            double seconds = (DateTime.Now - first).TotalSeconds;
            // Example: a send at 4.3 s passes. If the messages added at t=2 s had restarted the 4
            // s timer, the send would come at about 6 s and fail the upper bound.
            Assert.True(seconds >= 4 && seconds < 5.9, "sent after " + seconds + " s, not SMTPDelayTime (4 s) after the first message");
            // One mail per notification, the newest message first; a message for no notification is dropped.
            Dictionary<string, string> bodies = mails.ToDictionary(m => m.Subject, m => m.HtmlBody.TrimEnd());
            Assert.Equal(2, bodies.Count);
            Assert.Equal("drei<br>eins<br>", bodies["Technik"]);
            Assert.Equal("zwei<br>", bodies["Leitung"]);
            // After sending, the queue table is empty and the timer is stopped again.
            Assert.Equal(0, sendEmail.tblNotification.Rows.Count);
            Assert.False(sendEmail.timerMailQueue.Enabled);
        }

        /// <summary>
        /// A change to a watched directory user is mailed to the AD recipient with command links. A
        /// reply carrying the "disable" link subject is placed in the POP3 box, and the program
        /// must disable the user, confirm by mail and delete both mails from the box.
        /// </summary>
        [Fact]
        public void CommandMailInThePop3Mailbox_ActsOnTheWatchedUserInTheDirectory()
        {
            int admin = AddRecipient("AD-Admin", "ad-admin@nodewatch.test", "");
            // With EWS off and the POP3 settings below, command mails are read from the dovecot
            // POP3 box as user nwtest.
            scSettings.EWS = false;
            scSettings.SMTPandPOP3TestOK = true;
            scSettings.POP3Server = "127.0.0.1";
            scSettings.POP3Port = Port("NW_POP3_PORT");
            scSettings.POP3Username = "nwtest";
            scSettings.POP3Password = clEncryption.EncryptString("nwtest", "ENCRYPTION_KEY_PLACEHOLDER");
            scSettings.POP3Intervall = 1;
            scSettings.ADAllowMailCommand = scSettings.ADCommandDisable = true;
            scSettings.ADNotificationRecipient = admin;
            // the test domain's Administrator, stored as FormAdminAccount stores it: the commands act with it
            int auth = scSettings.Authentication = Authority.saveAuth(0, "Domänen-Administrator", "Administrator", TestDomain.AdminPassword, "NODEWATCH", (int)scLogonType.LogonType.Windows, null, null);
            // The stored authentication is deleted in Dispose.
            cleanup.Add(() => Authority.deleteAuth(auth));
            // Declared outside Run so the finally block can delete the watch row; it stays null if
            // the test fails before the user is found.
            string guid = null;
            Run(() =>
            {
                // the watch's tiles on a window, as Form1 draws them (a done command updates them)
                Form monitor = new Form();
                monitor.Show();
                DCADEntries watch = new DCADEntries();
                watch.Draw(monitor, "AD", 0, 0);
                bool ended = false;
                // Set by the watch's command-end event; the loop near the end waits for it.
                watch.emailActions.evt_CommandEnd += a => ended = true;
                try
                {
                    // alice is watched (as FormADUserWatch does it), then her expiry is changed in the directory
                    watch.startCheck(false, true);
                    NodeWatchDataSet.tbl_ADObjectRow alice = watch.dsNodeWatch.tbl_ADObject.Cast<NodeWatchDataSet.tbl_ADObjectRow>().Single(r => r.sAMAccountName == "alice");
                    guid = alice.objectGUID;
                    watch.setADObjectWatch(alice);
                    // Changes the account in the test domain so the next check finds a difference.
                    TestDomain.Tool("user", "setexpiry", "alice", "--days=30");
                    // the watch's check mails the change to the AD recipient, with the command links
                    watch.startCheck();
                    MimeMessage notice = WaitForMails(1, 60).Single();
                    Assert.Equal("Am überwachten Benutzerkonto alice (CN=Alice Adler) wurden Änderungen vorgenommen!", notice.Subject);
                    // Takes the subject value of the link whose subject ends in "?D", up to the
                    // next quote or ampersand. The assertion after it fails if no such link is in
                    // the body.
                    string disable = System.Text.RegularExpressions.Regex.Match(notice.HtmlBody, "subject=([^\"&]+\\?D)&").Groups[1].Value;
                    Assert.NotEqual("", disable);

                    // the reply with the subject of the link "Konto deaktivieren" arrives in the POP3 box,
                    // after a mail without a subject
                    MimeMessage noSubject = new MimeMessage();
                    noSubject.From.Add(MailboxAddress.Parse("admin@nodewatch.test"));
                    noSubject.To.Add(MailboxAddress.Parse("nwtest@nodewatch.test"));
                    noSubject.Body = new TextPart("plain") { Text = "Hallo" };
                    noSubject.Headers.Remove(HeaderId.Subject);   // MimeKit gives a new message an empty one
                    MimeMessage command = new MimeMessage();
                    command.From.Add(MailboxAddress.Parse("admin@nodewatch.test"));
                    command.To.Add(MailboxAddress.Parse("nwtest@nodewatch.test"));
                    command.Subject = disable;
                    command.Body = new TextPart("plain") { Text = "Konto deaktivieren" };
                    // The SMTP port here is the sink, which only writes files, so both mails are
                    // placed directly in the inbox over IMAP.
                    using (ImapClient imap = new ImapClient())
                    {
                        imap.Connect("127.0.0.1", Port("NW_IMAP_PORT"), SecureSocketOptions.None);
                        imap.Authenticate("nwtest", "nwtest");
                        // The mail without a subject goes in first; the command after it must
                        // still be carried out, and the final POP3 check expects both mails gone.
                        imap.Inbox.Append(new MailKit.AppendRequest(noSubject));
                        imap.Inbox.Append(new MailKit.AppendRequest(command));
                        imap.Disconnect(true);
                    }
                    // DoEvents keeps this thread's message loop running while waiting, because the
                    // window and the watch were created on this thread. Index 1 is the
                    // confirmation; the mail at index 0 is the change notice.
                    MimeMessage answer = WaitForMails(2, 60, Application.DoEvents)[1];
                    Assert.Equal("Commando für AD-Benutzer wurde durchgeführt!", answer.Subject);
                    Assert.Contains("Benutzerkonto: alice (Alice Adler) wurde deaktiviert", answer.HtmlBody);
                    Assert.Contains("userAccountControl: 514", TestDomain.Tool("user", "show", "alice", "--attributes=userAccountControl"));
                    // the end of the command updates the tiles on this window's thread
                    for (int i = 0; i < 100 && !ended; i++) { Application.DoEvents(); Thread.Sleep(100); }
                    Assert.True(ended, "evt_CommandEnd");
                }
                finally
                {
                    watch.emailActions.evt_CommandEnd -= watch.evt_checkADUserLocked;
                    watch.Dispose();
                    monitor.Close();
                    // Returns the test account to enabled with no expiry, so later runs start from
                    // the same directory state.
                    TestDomain.Tool("user", "enable", "alice");
                    TestDomain.Tool("user", "setexpiry", "alice", "--noexpiry");
                    // The watch row is removed from the database here, not through cleanup,
                    // because guid is only known inside the test.
                    if (guid != null) Exec("DELETE FROM tbl_ADObjectToWatch WHERE objectGUID = @p0", guid);
                }
            });
            // both mails were deleted from the mailbox
            using (Pop3Client pop3 = new Pop3Client())
            {
                // Opened after Run has returned, so the program has finished with the mailbox.
                pop3.Connect("127.0.0.1", Port("NW_POP3_PORT"), SecureSocketOptions.None);
                pop3.Authenticate("nwtest", "nwtest");
                Assert.Equal(0, pop3.Count);
                pop3.Disconnect(true);
            }
        }

        /// <summary>
        /// Nothing listens on the port, so Send must report the failure as false; if it threw an
        /// exception, the test would fail.
        /// </summary>
        [Fact]
        public void SendMail_ToAPortWhereNothingListens_ReturnsFalse()
        {
            SendMail mail = new SendMail
            {
                Absender = From,
                Empfänger = new List<string> { "technik@nodewatch.test" },
                Betreff = "NodeWatch: Störung",
                Nachricht = "Ping fehlgeschlagen",
                Servername = "127.0.0.1",
                Port = Loopback.ClosedPort().ToString(),
                Username = "",
                Passwort = "",
                UseDefaultCredentials = false
            };
            // Disposed in finally, so the client is released even when the assertion fails.
            try { Assert.False(mail.Send()); }
            finally { mail.Dispose(); }
        }

        [Fact]
        public void FormNotification_AddsARecipientAndItsTestMailButtonSendsAMail_AndTheNextAlarm()
        {
            // A random six-character suffix keeps the name unique, so the Single lookups below
            // find only this test's row even if older rows remain.
            string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int noID = 0;
            // A long delay, so no queue timer fires during the 10 s waits; the last mail is sent
            // explicitly with startSend.
            scSettings.SMTPDelayTime = 60;
            UiThread.Run(() =>
            {
                using (FormNotification form = new FormNotification())
                {
                    form.Show();
                    Application.DoEvents();
                    // "Hinzufügen" opens FormNotificationDetail, answered as a user would.
                    Answer<FormNotificationDetail>(d =>
                    {
                        Find<TextBox>(d, "txtRecipient").Text = name;
                        Find<TextBox>(d, "txtEMailAddress").Text = "test1@nodewatch.test; test2@nodewatch.test";
                        Find<TextBox>(d, "txtSubject").Text = "Betreff " + name;
                        Find<Button>(d, "btnSave").PerformClick();
                    });
                    Find<Button>(form, "btnAddRecipient").PerformClick();
                    // The new row is found by its unique name, and its deletion is registered
                    // right away.
                    noID = Ints("SELECT NoID FROM tbl_Notification WHERE Recipient = @p0", name).Single();
                    cleanup.Add(() => Exec("DELETE FROM tbl_Notification WHERE NoID = @p0", noID));
                    DataGridView grid = Find<DataGridView>(form, "dgvNotification");
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["dgvNoID"].Value as int? == noID);
                    // The grid shows the addresses with the spaces after the semicolon removed.
                    Assert.Equal("test1@nodewatch.test;test2@nodewatch.test", row.Cells["dgvEmail"].Value);

                    // Selecting the row makes btnTest send to this recipient.
                    grid.CurrentCell = row.Cells["dgvRecipient"];
                    Button test = Find<Button>(form, "btnTest");
                    test.PerformClick();
                    // The button turns light green after the test mail was sent.
                    Assert.Equal(System.Drawing.Color.LightGreen, test.BackColor);
                    form.Close();
                }
            });
            MimeMessage mail = WaitForMails(1, 10).Single();
            Assert.Equal(new[] { "<test1@nodewatch.test>", "<test2@nodewatch.test>" }, mail.Headers.Where(h => h.Field == "X-Sink-Rcpt-To").Select(h => h.Value.Trim()));
            Assert.Equal("NodeWatch Testbenachrichtigung", mail.Subject);
            Assert.Equal("NodeWatch Testbenachrichtigung", mail.HtmlBody.TrimEnd());

            // sendEmail had loaded its recipients before the add (this class's constructor).
            sendEmail.AddMessage(noID, 1, Protocol.ICMP, "Ping fehlgeschlagen", false, DateTime.Now);
            sendEmail.startSend();
            Assert.Equal("Betreff " + name, WaitForMails(2, 10)[1].Subject);
        }

        /// <summary>
        /// Opening FormNotification and closing it with "Schließen" writes the form's values back
        /// into scSettings. The stored SMTP port and both test flags must survive that, and the
        /// alarm must still reach the sink.
        /// </summary>
        [Fact]
        public void AlarmMail_GoesToTheStoredSMTPPort_AfterFormNotificationWasOpenedAndClosed()
        {
            int admins = AddRecipient("Admins", "admins@nodewatch.test", "NodeWatch Alarm");
            sendEmail.refreshNotificationTable();
            // The two flags are given opposite values so that an overwrite of either one is
            // detected.
            scSettings.SMTPTestOK = false;
            scSettings.POP3TestOK = true;
            UiThread.Run(() =>
            {
                using (FormNotification form = new FormNotification())
                {
                    form.Show();
                    Application.DoEvents();
                    // "Eigene Anmeldeinformationen" clicked on and off: an SMTP field, back at its stored value
                    Label credentials = Find<Label>(form, "lblcbUseDefaultCredentials");
                    credentials.LabelClick();
                    credentials.LabelClick();
                    Find<Button>(form, "btnOK").PerformClick();   // "Schließen" stores what the form shows
                }
            });
            // If the form had stored a different port, the alarm below would not reach the sink.
            Assert.Equal(Port("NW_SMTP_PORT"), scSettings.SMTPPort);
            Assert.False(scSettings.SMTPTestOK, "the untested SMTP settings are marked tested");
            Assert.True(scSettings.POP3TestOK, "the SMTP field changed the POP3 test flag");
            // The host name in the message identifies this alarm in the body.
            sendEmail.AddMessage(admins, 1, Protocol.ICMP, "Ping zu Adresse nichtda.invalid fehlgeschlagen", false, DateTime.Now);
            sendEmail.startSend();
            Assert.Contains("nichtda.invalid", WaitForMails(1, 10).Single().HtmlBody);
        }

        /// <summary>
        /// The detail dialog opened by btnChange edits the selected recipient. Only the name and
        /// address change in the database; the subject keeps its value.
        /// </summary>
        [Fact]
        public void FormNotificationDetail_ChangesTheSelectedRecipient()
        {
            int noID = AddRecipient("Alt", "alt@nodewatch.test", "Alter Betreff");
            scSettings.SMTPDelayTime = 60;
            UiThread.Run(() =>
            {
                using (FormNotification form = new FormNotification())
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView grid = Find<DataGridView>(form, "dgvNotification");
                    // The row must be selected before btnChange, so the dialog opens for this
                    // recipient.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["dgvNoID"].Value as int? == noID).Cells["dgvRecipient"];
                    Answer<FormNotificationDetail>(d =>
                    {
                        // Shows the dialog was loaded with the selected recipient before it is
                        // edited.
                        Assert.Equal("alt@nodewatch.test", Find<TextBox>(d, "txtEMailAddress").Text);
                        Find<TextBox>(d, "txtRecipient").Text = "Neu";
                        Find<TextBox>(d, "txtEMailAddress").Text = "neu@nodewatch.test";
                        Find<Button>(d, "btnSave").PerformClick();
                    });
                    Find<Button>(form, "btnChange").PerformClick();
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["dgvNoID"].Value as int? == noID);
                    Assert.Equal("Neu", row.Cells["dgvRecipient"].Value);
                    form.Close();
                }
            });
            // A new adapter reads the database directly, so these checks cover what was saved and
            // not just what the grid shows.
            NodeWatchDataSet.tbl_NotificationDataTable stored = new NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter().GetData();
            Assert.Equal("neu@nodewatch.test", stored.FindByNoID(noID).EMailAddress);
            Assert.Equal("Alter Betreff", stored.FindByNoID(noID).Subject);
        }

        /// <summary>
        /// Inserts a notification row through the typed adapter and registers its deletion. NoID is
        /// read after Update, relying on the adapter writing the new key back into the row.
        /// </summary>
        private int AddRecipient(string name, string addresses, string subject)
        {
            NodeWatchDataSet.tbl_NotificationDataTable table = new NodeWatchDataSet.tbl_NotificationDataTable();
            NodeWatchDataSet.tbl_NotificationRow row = table.Newtbl_NotificationRow();
            row.Recipient = name;
            row.EMailAddress = addresses;
            row.Subject = subject;
            table.Addtbl_NotificationRow(row);
            new NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter().Update(table);
            int noID = row.NoID;
            cleanup.Add(() => Exec("DELETE FROM tbl_Notification WHERE NoID = @p0", noID));
            return noID;
        }

        /// <summary>An active node on 127.0.0.1 (ping) with one TCP port to check.</summary>
        private void AddNode(string name, int notification, int port)
        {
            // The node has location, group and page 0 and sort order 1; notification is the NoID
            // that gets its mails, with 0 for none.
            Exec("INSERT INTO tbl_Nodes (Nodename, LocationFK, GroupFK, PageFK, Active, NSort, Notification, ProtocolID) VALUES (@p0, 0, 0, 0, 1, 1, @p1, @p2)",
                name, notification, name.ToUpper());
            // Max picks the newest node if an older active node with the same name still exists.
            int id = Ints("SELECT NodeID FROM tbl_Nodes WHERE Nodename = @p0 AND Active = 1", name).Max();
            // Deletes ports and addresses before the node they belong to.
            cleanup.Add(() => { foreach (string table in new[] { "tbl_Ports", "tbl_IPAddress", "tbl_Nodes" }) Exec("DELETE FROM " + table + " WHERE NodeID = @p0", id); });
            Exec("INSERT INTO tbl_IPAddress (NodeID, IPAddress, Active, CheckICMP) VALUES (@p0, '127.0.0.1', 1, 1)", id);
            int ipId = Ints("SELECT IPId FROM tbl_IPAddress WHERE NodeID = @p0", id).Single();
            // Start and end port are both set to port, a range of one port, written as text.
            Exec("INSERT INTO tbl_Ports (NodeID, IPId, Active, [Group], Protocol, Exclude, StartPort, EndPort) VALUES (@p0, @p1, 1, 0, 'TCP', 0, @p2, @p2)",
                id, ipId, port.ToString());
        }

        /// <summary>Waits until the sink holds at least count mails (calling poll meanwhile) and returns them in arrival order.</summary>
        private static List<MimeMessage> WaitForMails(int count, int seconds, Action poll = null)
        {
            // The deadline for the whole wait; the assertion inside the loop fails with a count
            // such as "0 of 2 mails in 60 s".
            DateTime until = DateTime.Now.AddSeconds(seconds);
            string[] files;
            while ((files = Directory.GetFiles(Sink, "*.eml")).Length < count)
            {
                Assert.True(DateTime.Now < until, files.Length + " of " + count + " mails in " + seconds + " s");
                poll?.Invoke();
                Thread.Sleep(50);
            }
            // Sorts by the numeric file name, so "10" comes after "9", which plain string order
            // would not give. A name that is not a number makes int.Parse throw. All files are
            // returned, which can be more than count.
            return files.OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Select(f => MimeMessage.Load(f)).ToList();
        }

        private static int Port(string name)
        {
            // Throws with a message when the variable is missing; a value that is not a number
            // makes int.Parse throw.
            return int.Parse(Environment.GetEnvironmentVariable(name) ?? throw new InvalidOperationException(name + " is not set: the mail servers are started by tests/run.sh"));
        }

        /// <summary>Answers the next modal T once it shows; a dialog the answer left open is cancelled.</summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on the thread that pumps messages, including the modal loop
            // of ShowDialog, so the answer runs while the click that opened the dialog is still
            // blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Only a visible instance counts, so a form already closed but not yet removed
                // from OpenForms is not answered.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                // Stopped before answering, so only one dialog is answered per call.
                timer.Dispose();
                answer(dialog);
                // Ends ShowDialog when the answer did not close the dialog, so the test does not
                // hang.
                if (dialog.DialogResult == DialogResult.None) dialog.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
        }

        private void Exec(string sql, params object[] values)
        {
            TestDatabase.Exec(connectionString, sql, values);
        }

        private List<int> Ints(string sql, params object[] values)
        {
            // Cast<int> throws if the first column of the query is not an int.
            return TestDatabase.Query(connectionString, sql, values).Cast<int>().ToList();
        }
    }
}
