/*
 * Queues monitoring notifications in an in-memory table and, after a delay, mails them grouped by
 * recipient entry. AddMessage appends a row and starts the countdown on timerMailQueue. When the
 * timer elapses, startSend stops it and walks the recipient rows loaded from the database. For
 * each row it gathers every queued message whose NID matches that row's NoID into one HTML body
 * and sends it through a fresh SendMail. AddMessage and startSend both lock tblNotification,
 * because the timer fires on a thread-pool thread. SendMail wraps a MailMessage and an SmtpClient,
 * builds the message from its properties in Send, and reports failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Timers;
using Renci.SshNet;
using System.Security.Cryptography;
using Microsoft.Exchange.WebServices.Data;
using System.Security;
using System.DirectoryServices;
using System.Threading;
using System.Management;
using MailKit;
using Renci.SshNet.Common;
using SnmpSharpNet;
using Microsoft.VisualBasic.PowerPacks;
using System.DirectoryServices.AccountManagement;

namespace NodeWatch
{
    /// <summary>
    /// The static constructor runs once, before the first member is used, so the recipient table
    /// and the queue schema exist before AddMessage or startSend can run.
    /// </summary>
    static class sendEmail
    {
        #region datasets

        /// <summary>
        /// Cached recipient configuration. startSend reads NoID, EmailAddress and Subject from its
        /// tbl_Notification rows and never reloads them itself.
        /// </summary>
        private static NodeWatchDataSet dsNodeWatch = new NodeWatchDataSet();
        private static NodeWatch.NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter tbl_notificationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter();

        #endregion 
        #region globals

        public static DateTime QueueStartTime = System.DateTime.Now;
        public static bool QueueStarted = false;

        #endregion

        #region emailfunctions

        private static SendMail mail = new SendMail();
        private static System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        /// <summary>
        /// AutoReset is true, but startSend disables the timer on every tick and AddMessage
        /// re-enables it, so it fires once per batch of queued messages.
        /// </summary>
        public static System.Timers.Timer timerMailQueue = new System.Timers.Timer();

        private static DataColumn[] PrimaryKeyColumns = new DataColumn[1];
        private static DataColumn column;
        /// <summary>
        /// The pending mail queue. Sent rows are deleted, and the whole table is cleared at the end
        /// of each startSend run while notifications are active.
        /// </summary>
        public static DataTable tblNotification = new DataTable();

        public static DateTime Startzeit = DateTime.MaxValue.ToUniversalTime();

        /// <summary>
        /// Loads the recipients first, then builds the queue columns. The timer is wired up here
        /// but left disabled, and its 60000 ms interval is replaced by AddMessage before the timer
        /// is ever started.
        /// </summary>
        static sendEmail()
        {
            refreshNotificationTable();

            Console.WriteLine("Init Mail-Queue");
            // MQID
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "MQID";
            column.AutoIncrement = false;
            column.Caption = "MQID";
            column.ReadOnly = false;
            column.Unique = false;
            // This later assignment wins over the false set above. With seed 0 and step 1, queued
            // rows get MQID 0, 1, 2 and so on, which keeps the primary key unique.
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 0;
            column.AutoIncrementStep = 1;
            tblNotification.Columns.Add(column);

            // NID
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "NID";
            column.AutoIncrement = false;
            column.Caption = "NID";
            column.ReadOnly = false;
            column.Unique = false;


            tblNotification.Columns.Add(column);

            // NodeID
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "NodeID";
            column.AutoIncrement = false;
            column.Caption = "NodeID";
            column.ReadOnly = false;
            column.Unique = false;
            tblNotification.Columns.Add(column);

            // ScopeID
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "ScopeID";
            column.AutoIncrement = false;
            column.Caption = "ScopeID";
            column.ReadOnly = false;
            column.Unique = false;
            tblNotification.Columns.Add(column);

            // Message
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "Message";
            column.AutoIncrement = false;
            column.Caption = "Message";
            column.ReadOnly = false;
            column.Unique = false;
            tblNotification.Columns.Add(column);

            // State
            column = new DataColumn();
            column.DataType = Type.GetType("System.Boolean");
            column.ColumnName = "State";
            column.AutoIncrement = false;
            column.Caption = "State";
            column.ReadOnly = false;
            column.Unique = false;
            tblNotification.Columns.Add(column);

            // Time
            column = new DataColumn();
            column.DataType = Type.GetType("System.DateTime");
            column.ColumnName = "Time";
            column.AutoIncrement = false;
            column.Caption = "Time";
            column.ReadOnly = false;
            column.Unique = false;
            tblNotification.Columns.Add(column);



            // Make the ID column the primary key column.
            PrimaryKeyColumns[0] = tblNotification.Columns["MQID"];
            tblNotification.PrimaryKey = PrimaryKeyColumns;

            timerMailQueue.Interval = 60000;
            timerMailQueue.Elapsed += new System.Timers.ElapsedEventHandler(timerMailQueue_Tick);
            timerMailQueue.AutoReset = true;
        }

        /// <summary>
        /// Reloads the recipient rows from the database. Call it after the notification settings
        /// change, because startSend works only from this cached copy.
        /// </summary>
        public static void refreshNotificationTable()
        {
            tbl_notificationTableAdapter.Fill(dsNodeWatch.tbl_Notification);
        }

        /// <summary>
        /// Add a message to the mail queue
        /// </summary>
        public static void AddMessage(int NotificationID, int NodeID, int ScopeID, string Message, bool State, DateTime CheckTime)
        {
            // While notifications are inactive, messages are dropped, not held for later.
            if (scSettings.NotificationActive)
            {
                if (!timerMailQueue.Enabled)
                {
                    // Only the first message of a batch sets the interval, so the delay counts
                    // from that message. For example, with SMTPDelayTime 30 the mail goes out
                    // 30000 ms after the first message, and later messages ride along.
                    timerMailQueue.Interval = scSettings.SMTPDelayTime * 1000;
                    timerMailQueue.Enabled = true;
                }

                lock (tblNotification)
                {
                DataRow tmpRow;
                tmpRow = tblNotification.NewRow();
                tmpRow["NID"] = NotificationID;
                tmpRow["NodeID"] = NodeID;
                tmpRow["ScopeID"] = ScopeID;
                tmpRow["Message"] = Message;
                tmpRow["State"] = State;
                tmpRow["Time"] = CheckTime;
                tblNotification.Rows.Add(tmpRow);

                // Commits the new row as Unchanged, so the Delete and AcceptChanges in startSend
                // remove it outright from Rows.
                tblNotification.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, which is why the queue table is locked.
        /// </summary>
        private static void timerMailQueue_Tick(object sender, EventArgs e)
        {
            startSend();
        }

        /// <summary>
        /// Accepts only addresses that MailAddress can parse and whose host has a dot, is at least
        /// 4 characters long and has no dot in its last two characters.
        /// </summary>
        public static bool checkMailAddress(string MailAddress)
        {
            //***********************
            // E-Mail-Adresse prüfen
            // mit ".NET-Klasse"
            //***********************
            System.Net.Mail.MailAddress Testadresse;
            try
            {
                Testadresse = new System.Net.Mail.MailAddress(MailAddress);

                if (Testadresse.Host.Contains('.'))
                {

                    // For example, host "b.c" fails on length and "host.d" fails because ".d"
                    // holds a dot, while "host.de" passes.
                    if ((Testadresse.Host.Length < 4) || (Testadresse.Host.Substring(Testadresse.Host.Length - 2, 2).Contains('.')))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch
            {
                // Any parse error, including null or malformed input, yields false rather than an
                // exception.
                return false;
            }
            finally
            {
                Testadresse = null;
            }
        }

        public static bool startSend()
        {
            // Senderoutine
            bool blnRetVal = false;
            Startzeit = DateTime.MaxValue.ToUniversalTime();


            // The timer is stopped first so that the next AddMessage restarts the countdown for a
            // new batch.
            timerMailQueue.Enabled = false;
            // The lock covers the whole if block, so AddMessage waits until the queue is drained
            // and cleared.
            lock (tblNotification)
            if (scSettings.NotificationActive)
            {
                foreach (DataRow drNotAdr in dsNodeWatch.tbl_Notification.Rows)
                {
                    // Reset for every recipient row, so the return value reports the outcome for
                    // the last row only.
                    blnRetVal = true;
                    string strText = string.Empty;

                    // Iterates backwards because Delete followed by AcceptChanges removes the row
                    // from Rows and shifts later indices. Queued A, B, C for one NID therefore
                    // become "C<br>B<br>A<br>", newest first.
                    for (int x = tblNotification.Rows.Count - 1; x >= 0; x--)
                    {
                        DataRow drNot = tblNotification.Rows[x];
                        if ((int)drNot["NID"] == (int)drNotAdr["NoID"])
                        {
                            // "<br>" separates messages because Send marks the body as HTML.
                            strText = strText + drNot["Message"].ToString() + "<br>";
                            drNot.Delete();
                        }
                        tblNotification.AcceptChanges();
                    }

                    // A recipient row with no matching queued messages sends nothing.
                    if (strText.Trim() != string.Empty)
                    {
                        //*****************************
                        //Sendemail mit Notification
                        //*****************************
                        string Pwd = string.Empty;
                        // If decryption fails, Pwd stays empty and the send is still attempted.
                        try { Pwd = clEncryption.DecryptString(scSettings.SMTPPasswort.ToString(), "ENCRYPTION_KEY_PLACEHOLDER"); }
                        catch { }

                        // The EmailAddress field is split on ';' and each part becomes a To
                        // address in Send. Any part that Send cannot parse makes the whole send
                        // return false.
                        SendMail msEmail = new SendMail
                        {
                            Absender = scSettings.SMTPMailFrom.ToString(),
                            Empfänger = drNotAdr["EmailAddress"].ToString().Split(';').ToList(),
                            Betreff = drNotAdr["Subject"].ToString(),
                            Nachricht = strText,
                            Servername = scSettings.SMTPServer.ToString(),
                            Port = scSettings.SMTPPort.ToString(),
                            Username = scSettings.SMTPBenutzername.ToString(),
                            Passwort = Pwd,
                            SSL = scSettings.SMTPSSL,
                            UseDefaultCredentials = scSettings.SMTPDefaultCredentials
                        };
                        try
                        {
                            // Send catches its own errors, but it parses Port before its try
                            // block, so this catch handles a non-numeric port.
                            if (!msEmail.Send())
                            {
                                blnRetVal = false;
                            }
                        }
                        catch (Exception)
                        {
                            blnRetVal = false;
                        }
                        finally
                        {
                            // Releases the MailMessage held by this SendMail instance.
                            msEmail.Dispose();
                            msEmail = null;
                        }
                    }
                }
                // Drops queued messages whose NID matched no recipient row, so they are never
                // sent.
                tblNotification.Clear();
                tblNotification.AcceptChanges();
            }
            // This is false when notifications are inactive or no recipient rows are loaded.
            return blnRetVal;
        }

        /// <summary>
        /// Blanks the static mail instance. The ?. is needed because Empfänger stays null until it
        /// is assigned.
        /// </summary>
        public static void clearSettings()
        {
            mail.Absender = "";
            mail.Empfänger?.Clear();
            mail.Betreff = "";
            mail.Nachricht = "";
            mail.Servername = "";
            mail.Port = "";
            mail.Username = "";
            mail.Passwort = "";
        }
        #endregion
    }

    /// <summary>
    /// Each instance builds a single MailMessage. startSend creates a new instance for every mail
    /// it sends.
    /// </summary>
    public class SendMail
    {
        private System.Net.Mail.MailMessage Email = new System.Net.Mail.MailMessage();

        /// <summary>
        /// The list properties are left null. Send skips a null Kopie, Blindkopie or Anhaenge but
        /// iterates Empfänger directly.
        /// </summary>
        public SendMail()
        {
            UseDefaultCredentials = true;
            SSL = false;
        }

        /// <summary>
        /// Blank all settings
        /// </summary>
        public void clearSettings()
        {
            // When Empfänger is set, Clear is called on every list, so Kopie, Blindkopie and
            // Anhaenge must be assigned as well.
            if (Empfänger != null)

            {
                Absender = "";
                Empfänger.Clear();
                Kopie.Clear();
                Blindkopie.Clear();
                Anhaenge.Clear();
                Betreff = "";
                Nachricht = "";
                Username = "";
                Passwort = "";
                SSL = false;
                UseDefaultCredentials = false;
            }

        }
        public string Absender { get; set; }
        public List<string> Empfänger { get; set; }
        public List<string> Kopie { get; set; }
        public List<string> Blindkopie { get; set; }
        public List<System.Net.Mail.Attachment> Anhaenge { get; set; }
        public string Betreff { get; set; }
        public string Nachricht { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// These are write-only outside the class and are read only in Send.
        /// </summary>
        public string Passwort { private get; set; }
        public bool SSL { private get; set; }
        public bool UseDefaultCredentials { get; set; }
        public string Servername { get; set; }
        public string Port { get; set; }





        public bool Send()
        {
            // int.Parse runs outside the try block, so a malformed or overflowing Port throws to
            // the caller. The using block disposes the client on every path.
            using (System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(Servername, int.Parse(Port)))
            {
                try
                {
                    //Email Body Setzen als HTML
                    Email.IsBodyHtml = true;

                    Email.Priority = System.Net.Mail.MailPriority.High;
                    System.Net.Mail.MailAddress Absenderadresse = new System.Net.Mail.MailAddress(Absender);
                    Email.From = Absenderadresse;

                    // Addresses are added to the existing collections of the held message, so they
                    // accumulate if Send is called again on the same instance.
                    foreach (string Recipient in Empfänger)
                    {
                        Email.To.Add(Recipient);
                    }
                    if (Kopie != null)
                    {
                        if (Kopie.Count != 0)
                        {
                            foreach (string CopyRecipient in Kopie)
                            {
                                Email.CC.Add(CopyRecipient);
                            }
                        }
                    }

                    if (Blindkopie != null)
                    {
                        if (Blindkopie.Count != 0)
                        {
                            foreach (string BlindCopyRecipient in Blindkopie)
                            {
                                Email.Bcc.Add(BlindCopyRecipient);
                            }
                        }
                    }
                    if (Anhaenge != null)
                    {
                        if (Anhaenge.Count != 0)
                        {
                            foreach (System.Net.Mail.Attachment myAttachment in Anhaenge)
                            {
                                Email.Attachments.Add(myAttachment);
                            }
                        }
                    }
                    Email.Subject = Betreff;
                    Email.Body = Nachricht;

                    smtp.EnableSsl = SSL;
                    // Explicit credentials are built from Username and Passwort only when default
                    // credentials are turned off.
                    if (!UseDefaultCredentials)
                    {
                        System.Net.NetworkCredential cred = new System.Net.NetworkCredential(Username, Passwort);
                        smtp.Credentials = cred;
                    }
                    else
                    {
                        smtp.UseDefaultCredentials = true;
                    }

                    smtp.Send(Email);
                    return true;
                }
                catch (Exception)
                {
                    // Every failure, whether address parsing, null recipients or the SMTP send
                    // itself, collapses to false with no detail kept.
                    return false;
                }
            }
        }
        public void Dispose()
        {
            // Disposing the MailMessage also disposes the attachments added to it. Afterwards
            // Email is null, so a later Send fails inside its try block and returns false.
            Email.Dispose();
            Email = null;
        }
    }
}
