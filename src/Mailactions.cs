/*
 * Handles administrator commands sent back by mail for directory accounts. AddUserAction registers
 * an account under a random one-time code and mails the notification recipient a table of mailto
 * links; each link's subject carries that code plus a command. Replies are picked up either by a
 * background thread polling a POP3 mailbox or by an Exchange Web Services subscription that raises
 * an event for each new mail, depending on scSettings.EWS. Every subject goes through
 * StartCommand, which looks up the code in dictAction and runs the matching ADAction call, after
 * which SendAnswerMessage mails a confirmation; dictUser and dictAction are shared by the
 * registering caller and the polling thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.DirectoryServices;

using MailKit;
using MailKit.Net.Pop3;
using MailKit.Net.Imap;
using MimeKit;

using Microsoft.Exchange.WebServices.Data;

using System.DirectoryServices.ActiveDirectory;


namespace NodeWatch
{
public class Mailactions : IDisposable
{

    /// <summary>
    /// Data kept for each pending code: objectGUID is what the ADAction calls receive, while
    /// sAMAccountName and Name only appear in message text. Trigger is not set anywhere in this
    /// class; the trigger text goes into the mail subject instead.
    /// </summary>
    public class MailActionInfo
    {
        public string objectGUID = string.Empty;
        public string sAMAccountName = string.Empty;
        public string Name = string.Empty;
        public string Trigger = string.Empty;
    }

    /// <summary>
    /// Maps an account GUID to its current action code. Its Count gates polling in StartCheck, and
    /// a GUID already present makes AddUserAction refuse a second registration.
    /// </summary>
    public Dictionary<string, string> dictUser = new Dictionary<string, string>();
    /// <summary>
    /// Reverse map from action code to account details, searched by StartCommand with the first
    /// '?'-separated part of a mail subject; every key here is also a value in dictUser.
    /// </summary>
    public Dictionary<string, MailActionInfo> dictAction = new Dictionary<string, MailActionInfo>();
    private NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter tbl_NotificationTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter();
    private BindingSource tbl_NotificationBindingSource = new BindingSource();
    /// <summary>
    /// Notification recipients, loaded once in the constructor. SendAnswerMessage and AddUserAction
    /// take the row whose NoID equals scSettings.ADNotificationRecipient and split its address
    /// field on ';'.
    /// </summary>
    private NodeWatchDataSet.tbl_NotificationDataTable tbl_Notification = new NodeWatchDataSet.tbl_NotificationDataTable();
    private cl_Mail EWSMail = new cl_Mail();
    private Thread pop3Thread;
    /// <summary>
    /// Set when the first account is registered and cleared when the last is removed; while false,
    /// the polling thread keeps sleeping without contacting the server.
    /// </summary>
    public bool mailcheckOn = false;
    /// <summary>
    /// One shared cryptographic generator, used by NextRandom for every character of an action
    /// code.
    /// </summary>
    private static readonly RandomNumberGenerator rng = RandomNumberGenerator.Create();

    public delegate void del_CommandEnd(Mailactions mailactions);
    /// <summary>
    /// Raised after a mail check in which StartCommand accepted a command, passing this instance to
    /// handlers; in POP3 mode it fires on the polling thread, not the UI thread.
    /// </summary>
    public event del_CommandEnd evt_CommandEnd;
    /// <summary>
    /// HTML body built by AddUserAction and rebuilt from scratch on every registration.
    /// </summary>
    private string mailMessage = "";
    private string headerColor = "#ffaaaa";

    private bool _disposed = false; // to detect redundant calls
    private bool _disposing = false;
    /// <summary>
    /// Marks disposal as in progress, runs the cleanup overload, then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        _disposing = true;
        Dispose(_disposing);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// In POP3 mode the polling thread is aborted, which CheckPOP3Mail absorbs through its
    /// ThreadAbortException handler. In EWS mode the subscription is deactivated before the mail
    /// object is released, and the field is cleared afterwards.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing && !_disposed)
        {
            if (!scSettings.EWS)
            {
                pop3Thread?.Abort();
            }
            else
            {
                EWSMail.DeactivateSubscription();
                EWSMail.Dispose();
            }
            EWSMail.Dispose();
            EWSMail = null;
        }
    }
    /// <summary>
    /// Loads the recipients, then appends an in-memory row with NoID 0 that stands for sending no
    /// notification; this class never writes that row back through the adapter. In POP3 mode the
    /// polling thread starts immediately. In EWS mode with subscriptions enabled, the service is
    /// configured from scSettings and a push subscription is opened.
    /// </summary>
    public Mailactions()
    {
        tbl_NotificationBindingSource.DataSource = tbl_Notification;
        tbl_NotificationTableAdapter.Fill(tbl_Notification);
        // The sort applies to the binding source only; FindByNoID later locates rows by key
        // regardless of order.
        tbl_NotificationBindingSource.Sort = "NoID asc";

        System.Data.DataRow drNew = tbl_Notification.NewRow();
        drNew["NoID"] = 0;
        drNew["Recipient"] = "Aus";
        drNew["EMailAddress"] = "Keine Benachrichtigung senden";
        drNew["Subject"] = "";
        tbl_Notification.Rows.Add(drNew);

        if (!scSettings.EWS)
        {
            pop3Thread = new Thread(StartCheck);
            pop3Thread.Start();
        }
        else if (scSettings.EWSSubscription == true)
        {
            EWSMail.ServiceURL = scSettings.EWSURL;
            EWSMail.UseTLS = scSettings.POP3TLS;
            // The mailbox password is stored encrypted in the settings and decrypted here; the
            // same POP3 credentials and TLS flag serve the EWS connection.
            EWSMail.Password = clEncryption.DecryptString(scSettings.POP3Password.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            EWSMail.Username = scSettings.POP3Username;
            EWSMail.Domain = "";
            EWSMail.IgnoreCertificateError = scSettings.EWSIgnoreCertError;
            EWSMail.ServiceURL = scSettings.EWSURL;
            // Starts from the operating system's protocol choice and ORs in TLS 1.2 and TLS 1.3
            // when their settings are on, so enabling both yields SystemDefault | Tls12 | Tls13.
            EWSMail.ProtocolType = SecurityProtocolType.SystemDefault;
            if (scSettings.EWSTLS12) 
                EWSMail.ProtocolType = EWSMail.ProtocolType | SecurityProtocolType.Tls12;
            if (scSettings.EWSTLS13)
#pragma warning disable CA1416 // Plattformkompatibilität überprüfen
                EWSMail.ProtocolType = EWSMail.ProtocolType | SecurityProtocolType.Tls13;
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen
            EWSMail.CheckEWSSettings();
            EWSMail.DeactivateSubscription();
            EWSMail.ActivateSubscription();
            // The handler is attached only when getRegisteredEvents reports zero, which keeps
            // OnNewMail_Incomming from being subscribed twice.
            if (EWSMail.getRegisteredEvents() == 0)
                EWSMail.OnNewMailIncomming += new System.EventHandler<MailEventArgs>(OnNewMail_Incomming);
        }
    }
    
    /// <summary>
    /// Push path for EWS. Each new mail's subject goes through StartCommand, the mail is
    /// hard-deleted whether or not it held a valid command, and a confirmation goes out only if a
    /// command ran. Any exception ends the handler silently, and evt_CommandEnd fires only when
    /// bActionExecuted is true.
    /// </summary>
    void OnNewMail_Incomming(object sender, MailEventArgs e)
    {
        string sMailText = string.Empty;
        bool bActionExecuted = false;
        try
        {
            //Command in Subject: <ActionCode>?<Argument><Code>
            //Code U: Entsperren
            //Code P: Entsperren Passwort setzen
            //Code D: Konto deaktivieren

            bActionExecuted = StartCommand(e.Email.Subject, out sMailText);
            // Deletion comes before the reply, so a failure while sending the answer still leaves
            // the command mail removed.
            e.Email.Delete(DeleteMode.HardDelete);
            SendAnswerMessage(bActionExecuted, sMailText);
        }
        catch (Exception) { }
        finally
        {
            if (bActionExecuted)
                evt_CommandEnd?.Invoke(this);
        }
    }

    /// <summary>
    /// Body of the polling thread. The loop condition is rechecked after every sleep, so clearing
    /// NotificationActive or SMTPandPOP3TestOK ends the thread after the current interval; if
    /// either is false at start, the thread exits at once.
    /// </summary>
    void StartCheck()
    {
        //Dieser Code ist der Thread
        while ((scSettings.NotificationActive && scSettings.SMTPandPOP3TestOK))
        {
            if (mailcheckOn && dictUser.Count > 0)
            {
                if (!scSettings.EWS)
                {
                    CheckPOP3Mail();
                }
                else
                {
                    CheckEWSMail();
                }
            }
            // POP3Intervall is in seconds, so a value of 60 waits 60000 ms. The sleep runs even
            // when no check was made, so polling begins at most one interval after mailcheckOn is
            // set.
            Thread.Sleep(scSettings.POP3Intervall * 1000);
        }
    }


    /// <summary>
    /// Pull variant for EWS: fetches messages through getEmails(true) and treats each one as
    /// OnNewMail_Incomming does, namely command, hard delete, then reply.
    /// </summary>
    private void CheckEWSMail()
    {
        //Command in Subject: <ActionCode>?<Argument><Code>
        //Code U: Entsperren
        //Code P: Entsperren Passwort setzen
        //Code D: Konto deaktivieren

        string sMailText=string.Empty;
        bool bActionExecuted = false;
        try
        {
            EmailMessage[] emails = EWSMail.getEmails(true);
            // A null array means there is nothing to process; the loop is skipped and no event
            // fires.
            if (emails != null)
            {
                foreach (EmailMessage em in emails)
                {
                    bActionExecuted = StartCommand(em.Subject, out sMailText);
                    em.Delete(DeleteMode.HardDelete);
                    SendAnswerMessage(bActionExecuted, sMailText);
                }
            }
        }
        catch (Exception) { }
        finally
        {
            if (bActionExecuted)
                evt_CommandEnd?.Invoke(this);
        }
    }

    /// <summary>
    /// Opens a fresh POP3 session for each check, runs StartCommand on every message subject and
    /// deletes each message. A single answer is sent after disconnecting, and the event fires from
    /// the finally block when bActionExecuted is set.
    /// </summary>
    private void CheckPOP3Mail()
    {       
        string sMailText = string.Empty;
        bool bActionExecuted = false;
        try
        {
            using (var client = new Pop3Client())
            {
                // Accepts the server certificate only when validation reported no policy errors at
                // all.
                client.ServerCertificateValidationCallback = (s, c, h, e) => e == SslPolicyErrors.None;
                // SecureSocketOptions.Auto lets MailKit choose the TLS mode from the port, for
                // example implicit TLS on 995 or STARTTLS on 110 when the server offers it.
                client.Connect(scSettings.POP3Server, scSettings.POP3Port, MailKit.Security.SecureSocketOptions.Auto);
                client.Authenticate(scSettings.POP3Username, clEncryption.DecryptString(scSettings.POP3Password.ToString(), "ENCRYPTION_KEY_PLACEHOLDER"));
                for (int i = 0; i < client.Count; i++)
                {
                    var message = client.GetMessage(i);
                    bActionExecuted = StartCommand(message.Subject, out sMailText);
                    // POP3 only marks messages for deletion at this point. Disconnect(true) sends
                    // QUIT, which makes the server remove them, so an exception before
                    // disconnecting leaves the messages in the mailbox.
                    client.DeleteMessage(i);
                }
                client.Disconnect(true);
                SendAnswerMessage(bActionExecuted, sMailText);
            }
        }
        catch (ThreadAbortException) { }
        catch (Exception em)
        {
            Console.WriteLine(em.Message);
        }
        finally
        {
            if (bActionExecuted)
                evt_CommandEnd?.Invoke(this);
        }
    }

    /// <summary>
    /// Returns a value from minValue up to maxValue - 1: four random bytes form an unsigned integer
    /// that is reduced modulo the range width. For NextRandom(1, 4) the width is 3, so the results
    /// are 1, 2 or 3. maxValue must exceed minValue; equal bounds divide by zero.
    /// </summary>
    private static int NextRandom(int minValue, int maxValue)
    {
        byte[] buffer = new byte[4];
        rng.GetBytes(buffer);
        uint value = BitConverter.ToUInt32(buffer, 0);
        return minValue + (int)(value % (uint)(maxValue - minValue));
    }

    /// <summary>
    /// Builds a 40-character code. At each position NextRandom(1, 4) returns 1 one time in three,
    /// which picks a digit character; otherwise a lowercase letter is chosen. AddUserAction appends
    /// the result to a timestamp to form the key of dictAction.
    /// </summary>
    public string GetActionCode()
    {
        string sCode = string.Empty;
        for (int i = 0; i < 40; i++)
        {
            if (NextRandom(1, 4) == 1)
            {
                sCode += ((char)NextRandom(48, 57)).ToString();
            }
            else
            {
                sCode += ((char)NextRandom(97, 122)).ToString();
            }
        }
        return sCode;
    }

    /// <summary>
    /// Parses a subject of the form code?command or code?EX?n. The first part must be a key of
    /// dictAction and mail commands must be allowed in the settings; otherwise the method returns
    /// false and nothing runs. For the subject 'abc?ex?2', param1 becomes 'EX' after upper-casing
    /// and param2 is '2', compared unchanged. Once the code matches, the method returns true even
    /// for an unknown command, with Mailtext left empty.
    /// </summary>
    public bool StartCommand(string CommandString, out string Mailtext)
    {
        MailActionInfo mi = new MailActionInfo();
        string emailMessage = string.Empty;
        Mailtext = "";

        // A null subject becomes an empty string, and Split always yields at least one element, so
        // Command[0] can always be read.
        string[] Command = (CommandString ?? string.Empty).Split('?');
        string param1 = string.Empty;
        string param2 = string.Empty;
        // param2 is only taken when there are exactly three parts; a subject with more '?'
        // segments leaves it empty.
        if (Command.Length == 3)
            param2 = Command[2];

        //Command is available in Dictionary ActionCode
        if (Command.GetUpperBound(0) >= 0 && (dictAction.TryGetValue(Command[0], out mi))
            && scSettings.ADAllowMailCommand)
        {
            // Without a second part, param1 stays empty and none of the branches below match.
            if (Command.GetUpperBound(0) > 0)
                param1 = Command[1].ToUpper();

            #region Unlock or Unlock and Change password
            if (param1 == "U")
            {
                ADAction.entsperren(mi.objectGUID, scSettings.Authentication);
                emailMessage += "Benutzerkonto: " + mi.sAMAccountName + " (" + mi.Name + ") wurde entsperrt<br>\n";
            }
            else if (param1 == "P")
            {
                ADAction.entsperren(mi.objectGUID, scSettings.Authentication);
                // The account is unlocked first and then given the configured initial password, or
                // a built-in default when that setting is empty.
                ADAction.ChangePassword(mi.objectGUID, scSettings.ADInitialPassword == string.Empty ? "DEFAULT_PASSWORD_PLACEHOLDER" : scSettings.ADInitialPassword, scSettings.Authentication);
                emailMessage += "Benutzerkonto: " + mi.sAMAccountName + " (" + mi.Name + ") wurde entsperrt und Standardpasswort gesetzt<br>\n";
            }
            else if (param1 == "D")
            {
                ADAction.AccountDisable(mi.objectGUID, scSettings.Authentication);
                emailMessage += "Benutzerkonto: " + mi.sAMAccountName + " (" + mi.Name + ") wurde deaktiviert<br>\n";
            }
            else if (param1 == "EX")
            {
                // dt is the date shown in the reply, while AccoountExpires receives the following
                // day. An unrecognised param2 sets nothing, and the method still returns true with
                // an empty reply.
                bool blnAction = false;

                DateTime dtNow = DateTime.Today;
                DateTime dt = dtNow.AddDays(14);

                if (param2 == "0")
                {
                    dt = DateTime.Today;
                    blnAction = true;
                }
                else if (param2 == "1")
                {
                    dtNow = DateTime.Today;
                    // Subtracting the day of the month and adding 15 lands on the 15th of the
                    // current month: on day 20 this moves 20 back and 15 forward, five days
                    // earlier in total.
                    dt = dtNow.AddDays(-DateTime.Today.Day + 15);
                    blnAction = true;
                }
                else if (param2 == "2")
                {
                    dtNow = DateTime.Today;
                    // Moving one month ahead, then back by today's day of the month, gives the
                    // last day of the current month. From day 10, going ten days back from day 10
                    // of next month reaches the final day of this month.
                    dtNow = dtNow.AddMonths(1);
                    dt = dtNow.AddDays(-DateTime.Today.Day);
                    blnAction = true;
                }
                else if (param2 == "3")
                {
                    dtNow = DateTime.Today;
                    // Same arithmetic two months ahead, giving the last day of next month.
                    dtNow = dtNow.AddMonths(2);
                    dt = dtNow.AddDays(-DateTime.Today.Day);
                    blnAction = true;
                }
                if (blnAction)
                {
                    ADAction.AccoountExpires(mi.objectGUID, dt.AddDays(1), scSettings.Authentication);
                    emailMessage += "Benutzerkonto: " + mi.sAMAccountName + " (" + mi.Name + ") Ablaufdatum " + dt.ToShortDateString() + " wurde gesetzt!<br>\n";
                }
            }
            else if (param1 == "NE")
            {
                ADAction.AccountDontExpires(mi.objectGUID, scSettings.Authentication);
                emailMessage += "Benutzerkonto: " + mi.sAMAccountName + " (" + mi.Name + ") Ablaufdatum wurde entfernt!<br>\n";
            }

            #endregion
            Mailtext = emailMessage;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Mails the collected HTML text to the configured recipient only when a command ran. It
    /// returns true without sending when CommandExecuted is false, and returns false only when
    /// sending throws.
    /// </summary>
    public bool SendAnswerMessage(bool CommandExecuted, string mailtext)
    {

        if (CommandExecuted == true)
        {
            System.Data.DataRow drNot = tbl_Notification.FindByNoID(scSettings.ADNotificationRecipient);
            string sPW = string.Empty;
            try
            {
                // A password that cannot be decrypted leaves sPW empty, and sending is still
                // attempted, for example with default credentials.
                sPW = clEncryption.DecryptString(scSettings.SMTPPasswort.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch { }
            string msgBody = "<!DOCTYPE html> <html> <head> </head> <body><font face=Arial size=4>" + mailtext + "</body></html>";
            SendMail SMail = new SendMail()
            {
                Absender = scSettings.SMTPMailFrom.ToString(),
                Empfänger = drNot["EmailAddress"].ToString().Split(';').ToList(),
                Betreff = "Commando für AD-Benutzer wurde durchgeführt!",
                Nachricht = msgBody,
                Servername = scSettings.SMTPServer.ToString(),
                Port = scSettings.SMTPPort.ToString(),
                Username = scSettings.SMTPBenutzername.ToString(),
                Passwort = sPW,
                SSL = scSettings.SMTPSSL,
                UseDefaultCredentials = scSettings.SMTPDefaultCredentials
            };
            try
            {
                SMail.Send();
            }
            catch (Exception ) { return false;}
            finally
            {
                // The mailer is disposed whether Send succeeded or threw, and this runs before the
                // false from the catch is returned.
                SMail.Dispose();
                SMail = null;
            }
        }
        return true;
    }

    /// <summary>
    /// Registers an account once; a second call for the same GUID returns false and sends nothing.
    /// The code joins the current UTC file time to 40 random characters, and both maps are filled
    /// before the mail is sent, so any reply can already be matched. Each enabled setting adds a
    /// mailto link whose subject is the code plus a command that StartCommand parses, and Trigger
    /// becomes the mail subject. Send failures are swallowed, and the method still returns true.
    /// </summary>
    public bool AddUserAction(string guid, System.DirectoryServices.DirectoryEntry deUser, string Trigger, string detail = "")
    {
        if (!dictUser.ContainsKey(guid))
        {
            // Setting this lets the polling thread check the mailbox on its next pass.
            mailcheckOn = true;
            string sCode = DateTime.UtcNow.ToFileTimeUtc().ToString() + GetActionCode();
            MailActionInfo mai = new MailActionInfo
            {
                objectGUID = guid,
                sAMAccountName = deUser.Properties["sAMAccountName"].Value.ToString(),
                Name = deUser.Properties["displayName"].Value?.ToString() ?? string.Empty
            };
            dictUser.Add(guid, sCode);
            dictAction.Add(sCode, mai);

            string sPW = string.Empty;
            try
            {
                sPW = clEncryption.DecryptString(scSettings.SMTPPasswort.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch { }

            string msgCommands = string.Empty;
            if (scSettings.ADCommandUnlock)
            {
                // Only the link subject matters to StartCommand, which splits it on '?' and
                // upper-cases the command; the body text is merely a label for the person
                // replying.
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 > <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?U&body=AD Konto entsperren\">Konto entsperren</a></td> </tr>";
            }
            if (scSettings.ADCommandSetPassword)
            {
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >  <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?P&body=Kennwort zurücksetzen\">Kennwort zurücksetzen</a></td></tr>";
            }
            if (scSettings.ADCommandDisable)
            {
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >      <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?D&body=Konto deaktivieren\">Konto deaktivieren</a></td></tr>";
            }
            // The dated links repeat the arithmetic of StartCommand's EX branch for n = 1, 2 and
            // 3, so each label shows the same date the reply will report.
            if (scSettings.ADCommandExpirerationDate)
            {
                DateTime dtNow = DateTime.Today.AddDays(-1);
                string sDate = dtNow.ToShortDateString();
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >      <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?EX?0&body=Command: Benutzerkonto ist abgelaufen\">Ablaufdatum gestern</a></td></tr>";
                dtNow = DateTime.Today.AddDays(-DateTime.Today.Day + 15);
                sDate = dtNow.ToShortDateString();
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >      <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?EX?1&body=Command: läuft ab am " + sDate + " \">Ablaufdatum " + sDate + " </a></td></tr>";
                dtNow = DateTime.Today.AddMonths(1);
                dtNow = dtNow.AddDays(-DateTime.Today.Day);
                sDate = dtNow.ToShortDateString();
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >      <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?EX?2&body=Command: läuft ab am " + sDate + " \">Ablaufdatum " + sDate + " </a></td></tr>";
                dtNow = DateTime.Today.AddMonths(2);
                dtNow = dtNow.AddDays(-DateTime.Today.Day);
                sDate = dtNow.ToShortDateString();
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >      <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?EX?3&body=Command: läuft ab am " + sDate + " \">Ablaufdatum " + sDate + " </a></td></tr>";
                msgCommands += " <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >      <td><a href=\"mailto:" + scSettings.POP3Mailaddress + "?subject=" + sCode + "?NE&body=Command: Ablaufdatum entfernen\">Kein Ablaufdatum</a></td></tr>";
            }
            // Changed attributes, when given, are placed as a first row above the command links.
            if (detail != "")
            {
                msgCommands = " <tr bgcolor=#333333 valign=top cellspacing=0 cellpadding=0 >      <td> <font color=#888888><b>Veränderte Attribute:</b><br>  <font color=#EEEEEE>" + detail + " </td></tr>" + msgCommands;
            }


            mailMessage = "<!DOCTYPE html> <html> <head> </head> <body><font face=Arial size=4><table width=100% border = 0 cellspacing = 0 cellpadding = 3><font face=Verdana size=5>" +
            "     <tr bgcolor=#" + headerColor + " valign=top cellspacing=0 cellpadding=0 >         <td  colspan=2   bgcolor=" + headerColor + " width=500px cellpadding=0 cellspacing=0><b>Benutzerkonto: " + mai.sAMAccountName + " (" + mai.Name + ")</b></td>" +
            "        <td width=100px  bgcolor=" + headerColor + " align=right cellspacing=0 cellpadding=0 ><b>";


            mailMessage += "</b></td>     </tr></table><table width=100% border=1 cellspacing=1 cellpadding = 2><font face=Verdana size=5>";
            mailMessage += msgCommands;
            mailMessage += "</table>";

            // distinguishedName is always written; the mail address is added only when the entry
            // has that property.
            mailMessage += "<br>DistinguishedName: " + deUser.Properties["distinguishedName"].Value.ToString();
            if (deUser.Properties.Contains("mail"))
                mailMessage += "<br>Mail: " + deUser.Properties["mail"].Value.ToString();

            mailMessage += "</body></html>";


            // Same recipient lookup and SMTP settings as SendAnswerMessage, with Trigger as the
            // subject.
            System.Data.DataRow drNot = tbl_Notification.FindByNoID(scSettings.ADNotificationRecipient);
            SendMail SMail = new SendMail()
            {
                Absender = scSettings.SMTPMailFrom.ToString(),
                Empfänger = drNot["EmailAddress"].ToString().Split(';').ToList(),
                Betreff = Trigger,
                Nachricht = mailMessage,
                Servername = scSettings.SMTPServer.ToString(),
                Port = scSettings.SMTPPort.ToString(),
                Username = scSettings.SMTPBenutzername.ToString(),
                Passwort = sPW,
                SSL = scSettings.SMTPSSL,
                UseDefaultCredentials = scSettings.SMTPDefaultCredentials
            };
            try
            {
                SMail.Send();
            }
            catch (Exception) { }
            finally
            {
                SMail.Dispose();
                SMail = null;
            }


            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Removes the GUID and its code together so the two maps stay paired; afterwards a reply
    /// carrying the old code no longer matches in StartCommand. When the last entry goes,
    /// mailcheckOn is cleared and polling pauses, though the thread keeps running.
    /// </summary>
    public bool RemoveUserAction(string guid)
    {
        if (dictUser.ContainsKey(guid))
        {
            string sCode = "";
            dictUser.TryGetValue(guid, out sCode);
            dictAction.Remove(sCode);
            dictUser.Remove(guid);
            if (dictUser.Count == 0)
            {
                mailcheckOn = false;
            }
            return true;
        }
        return false;
    }


    /// <summary>
    /// Standalone MailKit sample routines with fixed hosts and credentials; they use nothing from
    /// Mailactions.
    /// </summary>
    public static class Pop3Examples
    {
        /// <summary>
        /// Logs the POP3 dialogue to pop3.log. A loop that runs once fetches the first and the last
        /// message and marks the first for deletion, which Disconnect(true) then commits.
        /// </summary>
        public static void DownloadMessages()
        {
            using (var client = new Pop3Client(new ProtocolLogger("pop3.log", true)))
            {
                client.ServerCertificateValidationCallback = (s, c, h, e) => e == SslPolicyErrors.None;
                client.Connect("pop3.strato.de", 110, false);
                client.Authenticate("user@mail.example", "PASSWORD_PLACEHOLDER");
                for (int i = 0; i < 1; i++)
                {
                    MimeMessage message=client.GetMessage(i);
                    message = client.GetMessage(client.Count - 1);
                    client.DeleteMessage(i);
                }
                client.Disconnect(true);
            }
        }

        /// <summary>
        /// Prints which optional POP3 features the server advertises. SASL mechanisms are listed
        /// before login, and the other flags are read after Authenticate, since servers may report
        /// more capabilities to a logged-in user.
        /// </summary>
        public static void PrintCapabilities()
        {
            using (var client = new Pop3Client())
            {
                client.Connect("172.16.1.30", 995, MailKit.Security.SecureSocketOptions.Auto);

                if ((client.Capabilities & Pop3Capabilities.Sasl) != 0)
                {
                    string mechanisms = string.Join(", ", client.AuthenticationMechanisms);
                    Console.WriteLine("The POP3 server supports the following SASL mechanisms: {0}", mechanisms);
                }

                client.Authenticate("username", "password");

                if ((client.Capabilities & Pop3Capabilities.Apop) != 0)
                    Console.WriteLine("The server supports APOP authentication.");

                if ((client.Capabilities & Pop3Capabilities.Expire) != 0)
                {
                    // ExpirePolicy is a number of days; zero or less is reported as never
                    // expiring.
                    if (client.ExpirePolicy > 0)
                        Console.WriteLine("The POP3 server automatically expires messages after {0} days", client.ExpirePolicy);
                    else
                        Console.WriteLine("The POP3 server will never expire messages.");
                }

                if ((client.Capabilities & Pop3Capabilities.LoginDelay) != 0)
                    Console.WriteLine("The minimum number of seconds between login attempts is {0}.", client.LoginDelay);

                if ((client.Capabilities & Pop3Capabilities.Pipelining) != 0)
                    Console.WriteLine("The POP3 server can pipeline commands, so using client.GetMessages() will be faster.");

                if ((client.Capabilities & Pop3Capabilities.Top) != 0)
                    Console.WriteLine("The POP3 server supports the TOP command, so it's possible to download message headers.");

                if ((client.Capabilities & Pop3Capabilities.UIDL) != 0)
                    Console.WriteLine("The POP3 server supports the UIDL command which means we can track messages by UID.");

                client.Disconnect(true);
            }
        }

        /// <summary>
        /// Downloads only messages whose UID is not in the given set, saving each one as
        /// '&lt;uid&gt;.msg' and adding its UID, so the caller's set grows and the next call skips
        /// those messages. A server without UIDL causes an exception before anything is fetched.
        /// </summary>
        public static void DownloadNewMessages(HashSet<string> previouslyDownloadedUids)
        {
            using (var client = new Pop3Client())
            {
                client.Connect("pop.gmail.com", 995, MailKit.Security.SecureSocketOptions.SslOnConnect);

                client.Authenticate("username", "password");

                if ((client.Capabilities & Pop3Capabilities.UIDL) == 0)
                    throw new Exception("The POP3 server does not support UIDs!");

                // The UID list is indexed in step with message numbers, so uids[i] names message
                // i.
                var uids = client.GetMessageUids();

                for (int i = 0; i < client.Count; i++)
                {
                    // Note: if the message already exists in your Inbox, then chances are
                    // that you don't need to download it again.
                    if (!previouslyDownloadedUids.Contains(uids[i]))
                    {
                        client.GetMessage(i).WriteTo(string.Format("{0}.msg", uids[i]));
                        previouslyDownloadedUids.Add(uids[i]);
                    }
                }
                client.Disconnect(true);
            }
        }
    }
}
}
