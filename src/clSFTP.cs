/*
 * Runs an SFTP check against one node and reports the outcome as a clState, plus fields in
 * Notification and, optionally, entries in a StatusProtocol. StartCheck first takes its settings
 * either from the public properties or from a DataRow, which overwrites them and expands the
 * placeholders in the paths. It then connects with retries and does one of two things: a
 * round-trip test file transfer, or the configured upload or download. Every exit path, including
 * exceptions, ends in the finally block, which copies the resulting state into Notification and
 * clears Busy. CompareFileHashes decides both whether the test file arrived unchanged and whether
 * a single-file download needs a versioned backup. testSSH uses fixed connection data of its own
 * and shares no state with StartCheck.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace NodeWatch
{
    /// <summary>
    /// Holds one node's SFTP settings and the result of its last check; an instance is reused
    /// across checks, so each StartCheck call overwrites the previous call's settings and state.
    /// </summary>
    public class clSFTP : IDisposable
    {
        public string Title = "";
        public string Host { set; get; } = "";
        public int Port { set; get; } = 22;
        public string Username { set; get; } = "";
        /// <summary>
        /// Callers can only set this; inside the class it feeds the SftpClient constructor, and
        /// StartCheck replaces it with the decrypted value from the row.
        /// </summary>
        public string Password { set; private get; } = "";
        public string LocalPath = "";
        public string SourceFile = "";
        public string RemotePath = "";
        /// <summary>
        /// If both flags are set, Upload wins, because the download branch is only an else-if of
        /// the upload branch.
        /// </summary>
        public bool Upload = false, Download = false;
        public bool CompareMode = false;
        public string NodeAddress { set; get; } = "";
        public string NodeName { set; get; } = "";

        public class fname
        {
            public string Name { set; get; } = "";
        }
        /// <summary>
        /// StartCheck resets this same instance and returns it, so a caller keeping the reference
        /// sees it change on the next check.
        /// </summary>
        public clState Status = new clState();

        /// <summary>
        /// When true, StartCheck runs the round-trip test with a temporary file instead of the
        /// configured upload or download.
        /// </summary>
        public bool TestFiletransfer { set; get; }
        public bool CompareTestFiles { set; get; }
        public DataTable tblSFTP;
        /// <summary>
        /// Holds the message of the last failed Connect attempt and is cleared again when a later
        /// attempt succeeds.
        /// </summary>
        public string Errormessage { private set; get; } = "";
        /// <summary>
        /// StartCheck clears mailmessage, saves the previous ErrorState into LastErrorState,
        /// appends abort texts, and finally stores the new ErrorState and colour.
        /// </summary>
        public MailNotification Notification = new MailNotification();

        /// <summary>
        /// The maximum number of Connect tries; the retry loop is a do-while, so a value of 0 or
        /// less still makes one attempt.
        /// </summary>
        public int ConnectionAttempts = 3;
        /// <summary>
        /// Busy is set while a check runs and makes a second StartCheck call return Status without
        /// doing anything; Aborted is set when a check ends in one of the catch blocks.
        /// </summary>
        private bool Busy = false, Aborted = false;
        /// <summary>
        /// Reflects only the last connect attempt: true if it threw, false if it succeeded.
        /// </summary>
        public bool ConnectionError { private set; get; } = false;

        /// <summary>
        /// Checks with whatever properties are currently set, without a row or protocol; returns
        /// true only for NodeState.OK and turns any exception into false.
        /// </summary>
        public bool checkSFTPConnection()
        {
            try
            {
                bool stopCheck = false;
                if (StartCheck(null, ref stopCheck).GetState == NodeState.OK)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Stores the arguments in the instance's properties before checking, so they stay in
        /// effect for later parameterless calls.
        /// </summary>
        public bool checkSFTPConnection(string host, string username, string password, int port = 22, bool testFiletransfer = false, bool compareTestFiles = true, int connectionAttempts = 3)
        {
            try
            {
                Host = host;
                Username = username;
                Password = password;
                Port = port;
                TestFiletransfer = testFiletransfer;
                CompareTestFiles = compareTestFiles;
                ConnectionAttempts = connectionAttempts;
                bool stopCheck = false;
                if(StartCheck(null,ref stopCheck).GetState== NodeState.OK)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Pass HeaderRow whenever NodeProtocol is given, because every protocol entry reads the
        /// row's SSID and Title columns; HeaderRow is only indexed inside the NodeProtocol checks,
        /// so without a protocol a null row is fine.
        /// </summary>
        public clState StartCheck(DataRow HeaderRow, ref bool stopCheck, StatusProtocol NodeProtocol=null)
        {
            // Starts true, so a plain connection without a test transfer counts as OK; only the
            // test branch sets it false before its hash comparison.
            bool Result = true;
            try
            {
                //Operation gestartet
                if (Busy == false)
                {
                    //Statusvariablen zurücksetzen
                    Busy = true;
                    Aborted = false;
                    Notification.CheckTime = System.DateTime.Now;
                    Notification.mailmessage = String.Empty;
                    //Letzten Status anhand des Fehlercodes ermitteln (Flag zum Versenden von E-Mails)
                    Notification.LastErrorState = Notification.ErrorState;

                    Notification.CheckTime = System.DateTime.Now;
                    // Clears the state left by the previous check, so the state returned reflects
                    // this call only.
                    Status.ResetState();
                    Errormessage = "";
                    ConnectionError = false;
                    //Prüfen, ob die Node bereits überprüft wurde. Neue Port-Informationen auslesen.
                    if (HeaderRow != null)
                    {
                        this.Host = HeaderRow["Hostname"].ToString();
                        this.Username = HeaderRow["Username"].ToString();
                        // A host of "." means the node's own address, so one row definition can
                        // serve whichever node it is attached to.
                        if (this.Host == ".")
                        {
                            this.Host = this.NodeAddress;
                        }
                        // The column holds the encrypted form; only the decrypted text is handed
                        // to the SFTP client.
                        string tmpPasswd = (HeaderRow["Password"] ?? "").ToString() ;
                        this.Password = clEncryption.DecryptString(tmpPasswd, "<ENCRYPTION_KEY>");

                        this.ConnectionAttempts = (int)(HeaderRow["ConnAttempt"] ?? (int)3);
                        this.Port = (int)(HeaderRow["Port"] ?? 22);
                        this.TestFiletransfer = (bool)(HeaderRow["TestTransfer"] ?? false);
                        this.CompareMode = (bool)(HeaderRow["CompareMode"] ?? false);

                        this.LocalPath = (HeaderRow["LocalPath"] ?? "").ToString();
                        this.RemotePath = (HeaderRow["RemotePath"] ?? "").ToString();
                        if (this.LocalPath.Contains("<"))
                        // ACHTUNG GROSS- und klein-Schreibweise wird unterschieden
                        {
                            this.LocalPath = this.LocalPath.ReplaceVar("<date>", getDate(DateTimeFormat.Date));
                            this.LocalPath = this.LocalPath.ReplaceVar("<time>", getDate(DateTimeFormat.Time));
                            this.LocalPath = this.LocalPath.ReplaceVar("<datetime>", getDate(DateTimeFormat.DateTime));
                            // Dots and colons become hyphens so the host can sit in a path, e.g.
                            // host "a.b:c" gives "a-b-c".
                            this.LocalPath = this.LocalPath.ReplaceVar("<host>", this.Host.Replace(".", "-").Replace(":", "-"));
                            this.LocalPath = this.LocalPath.ReplaceVar("<hostname>", this.Host.Replace(".", "-").Replace(":", "-"));
                            this.LocalPath = this.LocalPath.ReplaceVar("<nodeIP>", this.NodeAddress.Replace(".", "-").Replace(":", "-"));
                            this.LocalPath = this.LocalPath.ReplaceVar("<nodeName>", this.NodeName.Replace(".", "-").Replace(":", "-"));
                            // <filename> is replaced per file below: it is kept from the cleaning, which removes '<' and '>'
                            this.LocalPath = this.LocalPath.ReplaceVar("<filename>", "\0").ToPathFilename().Replace("\0", "<filename>");
                        }
                        // Only the date and time placeholders are expanded in the remote path;
                        // host and node placeholders stay literal there.
                        if (this.RemotePath.Contains("<"))
                        // ACHTUNG GROSS- und klein-Schreibweise wird unterschieden
                        {
                            this.RemotePath = this.RemotePath.ReplaceVar("<date>", getDate(DateTimeFormat.Date));
                            this.RemotePath = this.RemotePath.ReplaceVar("<time>", getDate(DateTimeFormat.Time));
                            this.RemotePath = this.RemotePath.ReplaceVar("<datetime>", getDate(DateTimeFormat.DateTime));
                        }


                        Directory.Exists(LocalPath);
                        this.Upload = (bool)HeaderRow["Upload"];
                        this.Download = (bool)HeaderRow["Download"];
                        this.Title = (HeaderRow["Title"] ?? "").ToString();
                                     
                    }

                    // A new client is built for every check from the possibly row-overridden
                    // values and is disposed when the block ends.
                    using (var client = new SftpClient(Host, Port, Username, Password))
                    {
                        try
                        {
                            int retryCount = 0;
                            // Retries without any delay between attempts; e.g. with
                            // ConnectionAttempts 3, two failures and then a success leave
                            // ConnectionError false and Errormessage empty.
                            do
                            {
                                retryCount++;
                                try
                                {
                                    client.Connect();
                                    Errormessage = "";
                                    ConnectionError = false;
                                }
                                catch (Exception ex) {
                                    Errormessage = ex.Message;
                                    ConnectionError = true;
                                }
                            }
                            while (client.IsConnected == false && retryCount < ConnectionAttempts);
                             


                            // If every attempt failed, no transfer takes place and control falls
                            // through to the ConnectionError branch below.
                            if (client.IsConnected)
                            {
                                if (TestFiletransfer)
                                {
                                    // Die Datei besteht nur aus dem aktuellen Datum.
                                    string tmpFilename = "SFTPTEST.txt";
                                    string sftptest = DateTime.Now.ToString();
                                    // The test file holds only the current timestamp; it is
                                    // written with Path.Combine, but later lines build the same
                                    // path by plain concatenation, so CommonApplicationDataPath is
                                    // expected to end with a directory separator.
                                    using (StreamWriter sw = new StreamWriter(System.IO.Path.Combine(DBOperation.CommonApplicationDataPath, "SFTPTEST.txt"), false))
                                    {
                                        sw.WriteLine(sftptest);
                                        sw.Flush();
                                        sw.Close();
                                    }
                                    Result = false;
                                    FileStream TestFile = new FileStream(DBOperation.CommonApplicationDataPath + "SFTPTEST.txt", FileMode.Open);
                                    // The upload goes into the remote working directory under the
                                    // fixed name, and the local stream is released before the same
                                    // file is reopened for comparison.
                                    client.UploadFile(TestFile, tmpFilename);
                                    TestFile.Dispose();

                                    // Download Datei zum Vergleich
                                    using (var BackupFilestream = File.Create((DBOperation.CommonApplicationDataPath + "SFTPTEST2.txt")))
                                    {
                                        client.DownloadFile(tmpFilename, BackupFilestream);

                                        client.DeleteFile(tmpFilename);
                                    }

                                    foreach (var fsatt in File.ReadLines(DBOperation.CommonApplicationDataPath + "SFTPTEST.txt"))
                                    {
                                        if (fsatt != sftptest)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            Result = true;
                                            Console.WriteLine("OK");
                                            break;
                                        }
                                    }
                                    // The outcome is decided by comparing size and hash of the
                                    // original and the downloaded copy, so a mismatch leads to
                                    // Warning and a match to OK.
                                    Result = CompareFileHashes(DBOperation.CommonApplicationDataPath + "SFTPTEST.txt", DBOperation.CommonApplicationDataPath + "SFTPTEST2.txt");
                                    // Temp File löschen
                                    FileInfo settingsFile = new FileInfo(DBOperation.CommonApplicationDataPath + "SFTPTEST.txt");
                                    settingsFile.Delete();

                                }
                                else
                                {
                                    // A transfer needs both paths to be non-blank; otherwise the
                                    // check ends as a successful connect only.
                                    if (Upload == true && LocalPath.Trim() != "" && RemotePath.Trim() != "")
                                    {
                                        // A trailing separator selects directory mode: the
                                        // top-level files (no subfolders) go to RemotePath plus
                                        // file name, so RemotePath needs its own trailing slash,
                                        // e.g. "/in/" plus "a.txt" gives "/in/a.txt".
                                        if (LocalPath.TrimEnd().EndsWith("\\") || LocalPath.TrimEnd().EndsWith("/"))
                                        {
                                            // Alle Dateien in Unterverzeichnis hochladen
                                            DirectoryInfo dir = new DirectoryInfo(LocalPath);
                                            foreach (FileInfo file in dir.GetFiles())
                                            {
                                                using (FileStream fileStream = new FileStream(file.FullName, FileMode.Open))
                                                {
                                                    client.UploadFile(fileStream, RemotePath + file.Name);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Beliebige Datei hochladen
                                            using (FileStream fileStream = new FileStream(LocalPath, FileMode.Open))
                                            {
                                                // Without a trailing separator, RemotePath is the
                                                // full target path for this single file.
                                                client.UploadFile(fileStream, RemotePath );
                                            }
                                        }
                                    }
                                    else if (Download == true && LocalPath.Trim() != "" && RemotePath.Trim() != "")
                                    {
                                        // Directory download mirrors every plain remote file into
                                        // LocalPath under the same name.
                                        if (LocalPath.TrimEnd().EndsWith("\\") || LocalPath.TrimEnd().EndsWith("/"))
                                        {
                                            var dirList = client.ListDirectory(RemotePath);
                                            foreach (var file in dirList)
                                            {
                                                // Skips "." and ".." and any name containing
                                                // characters not valid in a local file name, which
                                                // include the directory separators, so each name
                                                // stays a single entry under LocalPath.
                                                if(!file.IsDirectory && IsPlainFileName(file.Name))
                                                {
                                                    // Deleted first because File.OpenWrite does not
                                                    // truncate: a shorter download would otherwise leave
                                                    // old bytes at the end of the file.
                                                    if(File.Exists(LocalPath + file.Name.ToString()))
                                                    {
                                                        File.Delete(LocalPath + file.Name.ToString());
                                                    }
                                                    using (var fileStream = File.OpenWrite(LocalPath + file.Name.ToString()))
                                                    {
                                                        client.DownloadFile(RemotePath + file.Name.ToString(), fileStream);
                                                    }
                                                }

                                            }
                                        }
                                        else
                                        {

                                            //  <Filename>
                                            if (LocalPath.ToUpper().Contains("<FILENAME>"))
                                            {
                                                var dirList = client.ListDirectory(RemotePath);
                                                foreach (var file in dirList)
                                                {
                                                    if (!file.IsDirectory && IsPlainFileName(file.Name))
                                                    {
                                                        if (File.Exists(LocalPath.ReplaceVar("<filename>", file.Name.ToString())))
                                                        {
                                                            File.Delete(LocalPath.ReplaceVar("<filename>", file.Name.ToString()));
                                                        }
                                                        using (var fileStream = File.OpenWrite(LocalPath.ReplaceVar("<filename>", file.Name.ToString())))
                                                        {
                                                            client.DownloadFile(RemotePath + file.Name.ToString(), fileStream);
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // Single-file mode takes the target name from the
                                                // remote path; if that name is empty, nothing is
                                                // downloaded.
                                                string filename = RemotePath.GetFilename();
                                                if (filename != "")
                                                {
                                                    // An existing local copy is versioned: the remote
                                                    // file goes first into a temp file in the same
                                                    // folder, and only if the hashes differ is the old
                                                    // file kept under a new name and the temp file moved
                                                    // into its place.
                                                    if (File.Exists(LocalPath.ReplaceVar("<filename>", filename)))
                                                    {
                                                        string stmpFileName = LocalPath.GetPath();
                                                        using (var fileStream = File.OpenWrite(stmpFileName + "tmpdownload"))
                                                        {
                                                            client.DownloadFile(RemotePath.ToString(), fileStream);
                                                        }
                                                        if (CompareFileHashes(LocalPath.ReplaceVar("<filename>", filename), stmpFileName + "tmpdownload"))
                                                        {
                                                            File.Delete(stmpFileName + "tmpdownload");
                                                        }
                                                        else
                                                        {
                                                            FileInfo fileCreationDate = new FileInfo(LocalPath.ReplaceVar("<filename>", filename));
                                                            DateTime fCreationDate = fileCreationDate.CreationTime;
                                                            // The backup name puts the old file's creation time,
                                                            // in getDate's DateTime form, in front, e.g.
                                                            // "<date>_<time>_" followed by the original file
                                                            // name.
                                                            File.Move(LocalPath.ReplaceVar("<filename>", filename), stmpFileName + this.getDate(DateTimeFormat.DateTime, fCreationDate) + "_" + LocalPath.ReplaceVar("<filename>", filename).GetFilename());
                                                            File.Move(stmpFileName + "tmpdownload", LocalPath.ReplaceVar("<filename>", filename));

                                                        }

                                                    }
                                                    // Runs whether or not a target existed; after the
                                                    // versioning step the target already holds the
                                                    // remote content, so this writes the same bytes over
                                                    // it again.
                                                    using (var fileStream = File.OpenWrite(LocalPath.ReplaceVar("<filename>", filename)))
                                                    {
                                                        client.DownloadFile(RemotePath.ToString(), fileStream);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }

                                // Client wieder trennen
                                try
                                {
                                    // Errors on disconnect are ignored, so a transfer that has
                                    // finished is not turned into an Abort.
                                    client.Disconnect();
                                }
                                catch
                                { }


                                // Result is false only after a failed test comparison; errors in
                                // an upload or download throw instead and end in the catch below
                                // as Abort.
                                if (Result == false)
                                {
                                    Status.SetState(NodeState.Warning);
                                    if (NodeProtocol != null)
                                    {
                                        NodeProtocol.add_Object(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Datei wurde beim Transfer verändert!", ProtocolStatus.Warning);
                                        NodeProtocol.add_Subject(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Testdatei wurde verändert!", ProtocolStatus.Warning, "Die Verbindung zum Remotehost war erfolgreich, jedoch weist die Testdatei nach der Übertragung einen \n unterschiedlichen HASH-Wert auf, d.h. die Datei wurde verändert.\n");
                                    }
                                }
                                else
                                {
                                    Status.SetState(NodeState.OK);
                                    if (NodeProtocol != null)
                                    {
                                        NodeProtocol.add_Object(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die SFTP-Verbindung konnte erfolgreich hergestellt werden!", ProtocolStatus.OK);
                                        NodeProtocol.add_Subject(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die SFTP-Verbindung konnte erfolgreich hergestellt werden!", ProtocolStatus.OK);
                                    }
                                }
                            }

                            //Wenn keine Verbindung hergestellt werden konnte, wird der State auf Connection-Error gesetzt.
                            if (this.ConnectionError == true)
                            {
                                Status.SetState(NodeState.ConnectionError);
                                if (NodeProtocol != null)
                                {
                                    NodeProtocol.add_Object(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die SFTP-Verbindung konnte NICHT hergestellt werden!", ProtocolStatus.ConnectionError);
                                    NodeProtocol.add_Subject(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die SFTP-Verbindung konnte NICHT hergestellt werden!", ProtocolStatus.ConnectionError, this.Errormessage);
                                }

                            }
                        }
                        catch (Exception ex)
                        {

                            // Handles failures during the connect or transfer steps; the mail text
                            // gets an HTML line break, and the finally block still runs after this
                            // return.
                            Status.SetState(NodeState.Abort);
                            Notification.mailmessage += "Abbruch - " + ex.Message.ToString() + "<br>";
                            if (NodeProtocol != null)
                            {
                                NodeProtocol.add_Object(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die Verbindung zum SFTP-Server wurde abgebrochen!", ProtocolStatus.Abort);
                                NodeProtocol.add_Subject(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die Verbindung zum SFTP-Server wurde abgebrochen!", ProtocolStatus.Abort, ex.Message);
                            }
                            this.Aborted = true;
                            this.Busy = false;
                            return Status;
                        }
                    }

                }
                // Also reached when Busy was already set on entry, in which case Status is
                // returned without a new check.
                return Status;

            }
            catch (Exception ex)
            {
                // Handles failures outside the client block, such as a bad column cast or the
                // decryption; writing to the Windows event log is optional, and creating a missing
                // source needs admin rights.
                Status.SetState(NodeState.Abort);
                if (scSettings.AppErrorLog != false)
                {
                    // Application-Log schreiben.
                    string source = scSettings.ErrorSource;
                    string logName = scSettings.ErrorProtocol;
                    try
                    {
                        if (!EventLog.SourceExists(source))
                        { EventLog.CreateEventSource(source, logName); }
                        EventLog.WriteEntry(source, "SFTP - \n" + ex.Message, EventLogEntryType.FailureAudit, 36346, 1);
                    }
                    catch { }   // without the right to create the source the entry is left out
                }
                Notification.mailmessage += "Abbruch - " + ex.Message.ToString() + "<br>";
                if (NodeProtocol != null)
                {
                    NodeProtocol.add_Object(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die Verbindung zum SFTP-Server wurde abgebrochen!", ProtocolStatus.Abort);
                    NodeProtocol.add_Subject(HeaderRow["SSID"].ToString(), HeaderRow["Title"].ToString() + " " + Host + " \t\t Die Verbindung zum SFTP-Server wurde abgebrochen!", ProtocolStatus.Abort, ex.Message);
                }
                this.Aborted = true;
                this.Busy = false;
                return Status;
            }
            finally
            {
                //Notification-Status zur Report-Erstellung holen.
                Notification.ErrorState = Status.ErrorState;
                Notification.StateColor = Status.GetColor();
                this.Busy = false;
            }
        }



        /// <summary>
        /// Sizes are compared first so files of different length skip hashing; both files must
        /// exist, since FileMode.Open throws otherwise, and the hashes are compared as hex strings.
        /// </summary>
        private static bool CompareFileHashes(string fileName1, string fileName2)
        {
            if (CompareFileSizes(fileName1, fileName2))
            {
                HashAlgorithm hash = HashAlgorithm.Create();
                byte[] hashValue1;
                byte[] hashValue2;
                using (FileStream fileStream1 = new FileStream(fileName1, FileMode.Open))
                using (FileStream fileStream2 = new FileStream(fileName2, FileMode.Open))
                {
                    hashValue1 = hash.ComputeHash(fileStream1);
                    hashValue2 = hash.ComputeHash(fileStream2);
                }
                return BitConverter.ToString(hashValue1) == BitConverter.ToString(hashValue2);
            }

            return false;
        }

        /// <summary>
        /// FileInfo.Length throws for a file that does not exist, so callers must make sure both
        /// paths are present.
        /// </summary>
        private static bool CompareFileSizes(string fileName1, string fileName2)
        {
            bool returnResult = true;
            FileInfo file1 = new FileInfo(fileName1);
            FileInfo file2 = new FileInfo(fileName2);

            if (file1.Length != file2.Length)
            {
                returnResult = false;
            }
            return returnResult;
        }

        /// <summary>
        /// Accepts a listed remote name only if it can be used as a single local file name.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name != "."
                && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Uses fixed hosts and accounts instead of the instance properties and touches none of
        /// StartCheck's state.
        /// </summary>
        public void testSSH()
        {

            var connectionInfo = new PasswordConnectionInfo("203.0.113.11", "Admin", "<PASSWORD>");

            string fingerprint = "";

            using (var client = new SftpClient(connectionInfo))
            {
                client.Connect();
                if (client.IsConnected)
                {
                    using (var BackupFilestream = File.OpenWrite((DBOperation.CommonApplicationDataPath + "SwitchBackup.txt")))
                    {
                        client.DownloadFile("/cfg/startup-config", BackupFilestream);
                    }
                }
            }


            using (StreamWriter sw = new StreamWriter(System.IO.Path.Combine(DBOperation.CommonApplicationDataPath, "SwitchBackup.txt"),false))
            {
                using (var client = new ScpClient(connectionInfo))
                {
                    client.Connect();
                    FileInfo fileInfo = new FileInfo(DBOperation.CommonApplicationDataPath + "SwitchBackup.txt");
                    DirectoryInfo localDirectoryInfo = new DirectoryInfo(DBOperation.CommonApplicationDataPath);
                    // Downloads the remote "." over SCP into the local application data folder.
                    client.Download(".", localDirectoryInfo);
                }


                sw.Flush();
                sw.Close();
                sw.Dispose();
            }



            using (var client = new SshClient(new PasswordConnectionInfo("203.0.113.11", "Admin", "<PASSWORD>") { Timeout = TimeSpan.FromSeconds(30) }))
            {
                // The handler fires during Connect, so it has to be attached before Connect; each
                // byte is written in hex without zero padding and joined with ':', e.g. bytes 0x0A
                // and 0xFF give "a:ff" once Remove drops the trailing colon.
                client.HostKeyReceived += (sender, e) =>
                {
                    var sb = new StringBuilder();
                    foreach (var b in e.FingerPrint)
                    {
                        sb.AppendFormat("{0:x}:", b);
                    }
                    var fpstr = sb.ToString().Remove(sb.ToString().Length - 1);
                    Console.WriteLine("Fingerprint: " + e.HostKeyName + " " + e.KeyLength + " " + fpstr);
                    fingerprint = e.HostKeyName + " " + e.KeyLength + " " + fpstr;
                };



                client.Connect();
            }


            using (var client = new SshClient(new PasswordConnectionInfo("203.0.113.224", "pi", "<PASSWORD>") { Timeout = TimeSpan.FromSeconds(30) }))
            {


                client.Connect();
                if (client.IsConnected)
                {
                   object x =  client.GetHashCode();

                    // The arguments are terminal name, columns, rows, pixel width, pixel height
                    // and buffer size.
                    ShellStream shellStream = client.CreateShellStream("Commands", 240, 200, 132, 80, 1024);


                    var reader = new StreamReader(shellStream);
                    var writer = new StreamWriter(shellStream);
                    writer.AutoFlush = true;


                    // The first command prompts for a value that the second line supplies, and the
                    // third shows the stored variable; the remaining ones elevate and restart the
                    // remote system.
                    string[] cmds = { "read -p \"hi there: \" bogus", "Life Is Great\n" , "set | grep bogus" ,  "sudo su" ,  "reboot" };
                    foreach(string j in cmds) {
                        writer.WriteLine(j);
                        // The pause gives the remote shell time to echo before the output is read.
                        Thread.Sleep(200);
                        string answer = string.Empty;
                        while ((answer = reader.ReadLine()) != null)
                        {
                            Console.WriteLine(answer);
                        }
                    }
                    writer.Flush();
                    Console.WriteLine("-------------------------------------------------------------------------------------------------------");
                    writer.WriteLine("read -p \"hi there: \" bogus");
                    Thread.Sleep(200);
                    writer.Write("Life Is Great\n");
                    Thread.Sleep(200);
                    writer.WriteLine("set | grep bogus");
                    Thread.Sleep(200);



                    string answer2 = string.Empty;
                    while ((answer2 = reader.ReadLine()) != null)
                    {
                        Console.WriteLine(answer2);
                    }


                    // Each RunCommand opens its own channel, and Result holds that command's
                    // standard output.
                    var x2 = client.RunCommand("/sbin/ifconfig");
                    var x4 = client.RunCommand("who");

                    Console.WriteLine(x4.Result);
                    x4 = client.RunCommand("uptime -s");
                    Console.WriteLine(x4.Result);

                    var x5 = client.RunCommand("sudo /sbin/reboot");
                    Console.WriteLine(x5.Result);

                    Console.WriteLine(x5.Result);



                    client.Disconnect();




                }


            }




        }




        /// <summary>
        /// Writes through an EventLog instance bound to the given source, which must already be
        /// registered.
        /// </summary>
        private void WriteEventlogMessage(string source, string message, System.Diagnostics.EventLogEntryType type, int eventID)
        {
            System.Diagnostics.EventLog evtLog = new System.Diagnostics.EventLog();
            evtLog.Source = source;
            evtLog.WriteEntry(message, type, eventID);
            evtLog.Close();
        }

        /// <summary>
        /// Selects which parts getDate returns: date and time, date only, or time only.
        /// </summary>
        private enum DateTimeFormat
        {
            DateTime = 0,
            Date = 1,
            Time = 2,
        } 

        /// <summary>
        /// Without datumZeit the current time is used; any other value must be a DateTime, or the
        /// cast throws.
        /// </summary>
        private string getDate(DateTimeFormat Format = DateTimeFormat.DateTime, object datumZeit = null)
        {
            DateTime aktDate = new DateTime();
            if (datumZeit == null)
            {
                aktDate = DateTime.Now;
            }
            else
            {
                aktDate = (DateTime)datumZeit;
            }

            string returnZeit = "";
            string Stellen = "";

            // Builds the date as year followed by zero-padded month and day, e.g. month 3 and day
            // 7 give "0307" after the year.
            if (Format == DateTimeFormat.Date || Format == DateTimeFormat.DateTime)
            {
                returnZeit = aktDate.Year.ToString();
                Stellen = aktDate.Month.ToString();
                if (Stellen.Length == 1)
                {
                    Stellen = "0" + Stellen;
                }
                returnZeit = returnZeit + Stellen;
                Stellen = aktDate.Day.ToString();
                if (Stellen.Length == 1)
                {
                    Stellen = "0" + Stellen;
                }
                returnZeit = returnZeit + Stellen;
            }

            if (Format == DateTimeFormat.DateTime)
            {
                returnZeit = returnZeit + "_";
            }

            if (Format == DateTimeFormat.DateTime || Format == DateTimeFormat.Time)
            {
                // The time is the second space-separated token of the culture's default ToString
                // with its colons removed, e.g. "14:05:09" gives "140509"; in cultures with an
                // AM/PM suffix that suffix is dropped.
                returnZeit = returnZeit + aktDate.ToString().Split(' ')[1].Replace(":", "");
            }

            return returnZeit;




        }




        public void clearSFTP()
        {
        }




        #region IDisposable Support
        /// <summary>
        /// The SftpClient is created and disposed inside StartCheck, so disposing the instance
        /// itself only records the flag.
        /// </summary>
        private bool _disposed = false;
        private bool _disposing = false;

        public void Dispose()
        {
            _disposing = true;
            Dispose(_disposing);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!_disposed)
                {
                    _disposed = true;
                }
            }
        }
        #endregion


    }
}
