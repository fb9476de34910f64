/*
 * Checks a configured list of Windows process names on one node over WMI and records a result for
 * each name. Callers fill three parallel lists through addProcess. They then call StartCheck with
 * a scope that is already connected, or with a flag saying the connection failed. StartCheck
 * clears the working protocol and queries Win32_Process once per name. It then sets the shared
 * clState, appends text to the MailNotification and writes to a StatusProtocol when one is given.
 * Its finally block hands the collected entries to ProtocolResult, which getProtocol returns, and
 * copies the final state and colour into the notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Diagnostics;

namespace NodeWatch
{
    public class clWMICheckProcess
    {
        /// <summary>
        /// Busy is set while StartCheck runs its checks; a call that finds it set skips the checks,
        /// but that call's finally block still runs.
        /// </summary>
        bool Busy = false;
        /// <summary>
        /// Aborted is set false at the start of each pass and true when a pass ends in the catch
        /// block.
        /// </summary>
        bool Aborted = false;

        /// <summary>
        /// Empties all three lists together so their indexes stay aligned; clearing only one would
        /// make StartCheck read another name's flags or run past the end of a shorter list.
        /// </summary>
        public void clearProcess()
        {
            WinProcess.Clear();
            WinProcessInvert.Clear();
            WinProcessTerminate.Clear();
        }

        /// <summary>
        /// ProtocolAtWork collects the entries of one pass and is cleared when that pass starts;
        /// ProtocolResult receives them only through import in StartCheck's finally block, and it
        /// is the object getProtocol returns.
        /// </summary>
        protocol ProtocolResult = new protocol();
        protocol ProtocolAtWork = new protocol();
        ProtocolElements ProtocolItem = new ProtocolElements();
        /// <summary>
        /// Starts as a new, unconnected ManagementScope and is replaced by the scope passed to
        /// StartCheck whenever that argument is not null.
        /// </summary>
        ManagementScope Scope = new ManagementScope();
        /// <summary>
        /// Options used by openConnection; replaced whenever the constructor or StartCheck receives
        /// a non-null value.
        /// </summary>
        ConnectionOptions SetConnectionParameter = new ConnectionOptions();
        /// <summary>
        /// Host of the checked node; it goes into the WMI path built by openConnection and into
        /// every message text.
        /// </summary>
        string NodeAddress = "127.0.0.1";
        /// <summary>
        /// A single clState instance is reused across passes; StartCheck resets it to Undefined at
        /// the start of each pass and returns this same object.
        /// </summary>
        clState Status = new clState();

        /// <summary>
        /// Parallel lists. Entry i of WinProcess is a process name, and a '*' in it acts as a
        /// wildcard. Entry i of WinProcessInvert says the process must not be running. Entry i of
        /// WinProcessTerminate says found instances of an inverted entry are terminated.
        /// </summary>
        public List<string> WinProcess = new List<string>();
        public List<bool> WinProcessInvert = new List<bool>();
        public List<bool> WinProcessTerminate = new List<bool>();
        /// <summary>
        /// Holds the mail text and state that the caller reads after each StartCheck; its
        /// mailmessage is rebuilt on every pass.
        /// </summary>
        public MailNotification Notification = new MailNotification();


        public clWMICheckProcess(string IPAddress = null, ConnectionOptions connectionParameter = null)
        {
            if (IPAddress != null && IPAddress != "")
            {
                NodeAddress = IPAddress;
            }

            if (connectionParameter != null)
            {
                SetConnectionParameter = connectionParameter;
            }

        }

        /// <summary>
        /// Returns the protocol filled by the import in StartCheck's finally block; it is the same
        /// instance on every call.
        /// </summary>
        public protocol getProtocol
        {
            get
            {
                return ProtocolResult;
            }
        }

        /// <summary>
        /// Reads as well as writes the address; a new value changes the path built by the next
        /// openConnection and later message texts, not a scope that is already connected.
        /// </summary>
        public string setIPAddress
        {
            get
            {
                return NodeAddress;
            }
            set
            {
                NodeAddress = value;
            }
        }

        private void connectionParameter(ConnectionOptions connectionParameter)
        {
            SetConnectionParameter = connectionParameter;
        }

        /// <summary>
        /// Points the scope at \\NodeAddress\root\CIMV2 and connects with the stored options. If
        /// that throws for any reason, it retries once with default ConnectionOptions and returns
        /// false only when both attempts fail. The scope object passed in is changed in place,
        /// including its Options.
        /// </summary>
        private bool openConnection(ref ManagementScope Scope1)
        {
            try
            {
                Scope1.Path.Path = string.Format(@"\\{0}\root\CIMV2", NodeAddress);
                Scope1.Options = SetConnectionParameter;
                Scope1.Connect();

                return true;
            }
            catch
            {
                try
                {
                    //versuch es nochmal ohne Authentifizierung
                    Scope1.Options = new ConnectionOptions();
                    Scope1.Connect();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Appends to all three lists in one step, which keeps them the same length;
        /// addProcess("notepad.exe", true, true) makes a pass report any running notepad.exe as an
        /// error and terminate it.
        /// </summary>
        public void addProcess(string ProcessName, bool InvertStatus, bool TerminateStatus)
        {
            WinProcess.Add(ProcessName);
            WinProcessInvert.Add(InvertStatus);
            WinProcessTerminate.Add(TerminateStatus);
        }


        /// <summary>
        /// Runs one pass over WinProcess and returns the shared Status. When blConnectionError is
        /// true, no query is sent and only a connection error is recorded. Otherwise each name is
        /// queried on scope, or on the current Scope field when scope is null. Any exception ends
        /// the pass in the catch block with state Abort, and the finally block runs on every path.
        /// </summary>
        public clState StartCheck(ref ManagementScope scope, bool blConnectionError, ConnectionOptions connectionParameter = null, StatusProtocol NodeProtocol = null)
        {
            // One query and one searcher are reused for every name and disposed in the finally
            // block.
            ObjectQuery query = new ObjectQuery();
            ManagementObjectSearcher wmiSearcher = new ManagementObjectSearcher();
            try
            {

                if (!this.Busy)
                {
                    //protokoll löschen
                    ProtocolAtWork.clear();
                    ProtocolItem.clear();

                    if (connectionParameter != null)
                    {
                        SetConnectionParameter = connectionParameter;
                    }

                    Busy = true;
                    Aborted = false;
                    Status.ResetState(NodeState.Undefined);
                    // Keeps the previous error state so callers can detect a change. The mail text
                    // is reset here, so each run starts with empty text.
                    Notification.LastErrorState = Notification.ErrorState;
                    Notification.mailmessage = string.Empty;
                    Notification.CheckTime = DateTime.Now;

                    if (blConnectionError)
                    {
                        Status.SetState(NodeState.ConnectionError);
                        ProtocolAtWork.add("Process", "Connect", Status.GetState, "Error", "Verbindungsaufbau mit '" + NodeAddress + "' fehlgeschlagen!", DateTime.Now, "Connection failed", "", "", "", "", "Verbindung mit \n" + NodeAddress + "\nkonnte nicht hergestellt werden.");
                        if (NodeProtocol != null)
                        {
                            NodeProtocol.add_Object("Process", "Verbindung mit " + NodeAddress + " konnte nicht hergestellt werden.",  ProtocolStatus.ConnectionError);
                            NodeProtocol.add_Subject("Process", "WMI-Verbindung konnte nicht hergestellt werden!",ProtocolStatus.ConnectionError, "Verbindung mit \n" + NodeAddress + "\nkonnte nicht hergestellt werden.","","","","","","");
                        }

                    }
                    else
                    {
                        if (scope != null)
                        {
                            Scope = scope;
                        }



                        // WMI compares CreationDate as a DMTF datetime string, so the bound, the
                        // current UTC time plus seven days, is converted with
                        // ManagementDateTimeConverter.
                        var wmiDateFormat = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.UtcNow.AddDays(7));
                        int iCount = 0;
                        foreach (string sItem in WinProcess)
                        {

                            // ElementAt(iCount) reads the flags at the index of the current name;
                            // if a flag list is shorter than WinProcess it throws, and the pass
                            // ends in the catch block as Abort.
                            bool bInvert = false;
                            bInvert = WinProcessInvert.ElementAt(iCount);

                            bool bTerminate = false;
                            bTerminate = WinProcessTerminate.ElementAt(iCount);

                            iCount += 1;
                            string sProcess = sItem;
                            // Backslashes and single quotes are escaped for the WQL string
                            // literal, so a'b.exe becomes a\'b.exe. A '*' switches from = to like
                            // with % as the wildcard, so note*.exe becomes like 'note%.exe'. The
                            // Contains check reads sItem itself, so a null entry throws there and
                            // the pass aborts.
                            string sQueryName = (sProcess ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
                            string sEqual;
                            if (!sItem.Contains('*'))
                            {
                                sEqual = "= '" + sQueryName;
                            }
                            else
                            {
                                sEqual = "like '" + sQueryName.Replace('*', '%');
                                
                            }
                            // The closing quote of the name literal is added here, because sEqual
                            // leaves it open.
                            query.QueryString = "SELECT Name, Handle  FROM  Win32_Process where Name " + sEqual + "' and CreationDate <= '" + wmiDateFormat + "'";

                            wmiSearcher.Scope = Scope;
                            wmiSearcher.Query = query;

                            // Three outcomes follow. No match for a required process is an error.
                            // Any match for an inverted entry is an error and may be terminated.
                            // Otherwise each match is logged as OK. An inverted entry with no
                            // match falls through to the last loop, which then has nothing to
                            // iterate, so it adds no entry and leaves Status as it was.
                            if ((wmiSearcher.Get().Count == 0) && bInvert == false)
                            {
                                Status.SetState(NodeState.Error);
                                ProtocolAtWork.add("Process", "Connect", Status.GetState, "Error", "Prozess " + sProcess + " auf '" + NodeAddress + "' nicht gefunden!", DateTime.Now, "Process not found!", sProcess, "", "", "", string.Format("Der Prozess {0} wurde auf dem System {1} nicht gefunden.\nÜberprüfen Sie die Schreibweise des Prozesses.", sProcess, NodeAddress));

                                Notification.mailmessage += "Der Prozess " + sProcess + " ist nicht gestartet! - " + DateTime.Now + "<br>";
                                if (NodeProtocol != null)
                                {
                                    NodeProtocol.add_Object(sProcess,
                                        "Prozess " + sProcess + " auf '" + NodeAddress + "' nicht gefunden!",
                                        ProtocolStatus.Error);

                                    NodeProtocol.add_Subject(sProcess,
                                        sProcess,
                                        ProtocolStatus.Error,
                                        string.Format("Der Prozess {0} wurde auf dem System {1} nicht gefunden.\nÜberprüfen Sie die Schreibweise des Prozesses.", sProcess, NodeAddress),
                                        "auf " + NodeAddress + " nicht gefunden!",
                                        "Anwendung ggf. neu starten!",
                                        "",
                                        "",
                                        "",
                                        "");
                                }
                            }
                            else
                            {
                                // Each Get() call returns a new result collection, and the loop
                                // below enumerates its own.
                                if ((bInvert == true) && (wmiSearcher.Get().Count > 0))
                                {
                                   
                                        Status.SetState(NodeState.Error);
                                        foreach (ManagementObject WmiObject in wmiSearcher.Get())
                                        {
                                            if (bTerminate == true)
                                            { 
                                            // Terminate is invoked on every matching instance, so
                                            // a wildcard matching three processes asks for three
                                            // terminations; its return value is not read, so the
                                            // message records the call, not a confirmed stop.
                                            WmiObject.InvokeMethod("Terminate", null);
                                            ProtocolAtWork.add("Process", "Connect", Status.GetState, "Error", string.Format("Process: {0} - started and terminated!", WmiObject["Name"]), DateTime.Now, "Process found!", sProcess, "", "", "", string.Format("Informationen zum Prozess:  {0}\n\n", sProcess));

                                            Notification.mailmessage += "Achtung: Der Prozess " + sProcess + " wurde gestartet und automatisch terminiert!- " + DateTime.Now + "<br>";
                                            }
                                            else
                                            {
                                                ProtocolAtWork.add("Process", "Connect", Status.GetState, "Error", string.Format("Process: {0} - started ", WmiObject["Name"]), DateTime.Now, "Process found!", sProcess, "", "", "", string.Format("Informationen zum Prozess:  {0}\n\n", sProcess));

                                                Notification.mailmessage += "Achtung: Der Prozess " + sProcess + " wurde gestartet - " + DateTime.Now + "<br>";

                                            }

                                            if (NodeProtocol != null)
                                            {
                                                NodeProtocol.add_Object(sProcess,
                                                    string.Format("Process: {0} - nicht aktiv ", WmiObject["Name"]),
                                                    ProtocolStatus.Error);
                                                NodeProtocol.add_Subject(sProcess,
                                                    string.Format("{0}", WmiObject["Name"]),
                                                    ProtocolStatus.Error,
                                                    string.Format("Prozess getartet:  {0}\n\n", sProcess),
                                                    "gestartet",
                                                    "starten nicht erwünscht!",
                                                    "",
                                                    "",
                                                    "",
                                                    "");
                                            }

                                            WmiObject.Dispose();
                                        }
                                    
                                    // continue skips the OK loop below, so instances of an
                                    // inverted entry are never logged as OK.
                                    continue;
                                }
                                // Reached for a non-inverted name with at least one match and for
                                // an inverted name with none; each instance sets Status to OK and
                                // gets its own entry, so three running instances give three
                                // entries.
                                foreach (ManagementObject WmiObject in wmiSearcher.Get())
                                {
                                    Status.SetState(NodeState.OK);
                                    ProtocolAtWork.add("Process", "Connect", Status.GetState, "Information", string.Format("Process: {0} - started ", WmiObject["Name"]), DateTime.Now, "Process found!", sProcess, "", "", "", string.Format("Informationen zum Prozess:  {0}\n\n", sProcess));
                                    if (NodeProtocol != null)
                                    {
                                        NodeProtocol.add_Object(sProcess,
                                            string.Format("Process: {0} - started ", WmiObject["Name"]),
                                            ProtocolStatus.OK);
                                        NodeProtocol.add_Subject(sProcess,
                                            string.Format("{0}", WmiObject["Name"]),
                                            ProtocolStatus.OK,
                                            string.Format("Prozess läuft:  {0}\n\n", sProcess),
                                            "gestartet",
                                            "",
                                            "",
                                            "",
                                            "",
                                            "");
                                    }
                                    WmiObject.Dispose();
                                }

                            }
                        }
                    }
                }
                // Reached after a full pass and also when Busy was already set, in which case
                // Status comes back unchanged from the previous pass; Busy is cleared in both
                // cases.
                Busy = false;
                return Status;
            }
            catch (Exception eError)
            {
                Status.SetState(NodeState.Abort);
                // Busy is reset first, so a failed write to the event log below does not block later checks.
                Busy = false;

                // Writing to the Windows event log is switched by scSettings.AppErrorLog; the
                // source is created under the configured log name if it does not exist yet.
                if (scSettings.AppErrorLog)
                {
                    string sLog = scSettings.ErrorSource;
                    string sEvent = scSettings.ErrorProtocol;
                    try
                    {
                        if (!EventLog.SourceExists(sLog))
                        {
                            EventLog.CreateEventSource(sLog, sEvent);
                        }
                        EventLog.WriteEntry(sLog, ("WMI-Process - Create Protocol\n" + eError.Message), EventLogEntryType.FailureAudit, 36346, 1);
                    }
                    catch { }   // without the right to create the source the entry is left out
                }
                // The exception message is written to the protocol, the mail text and
                // NodeProtocol, so the caller can see why the pass stopped; Status is returned
                // with Abort.
                ProtocolAtWork.add("Process", "Connect", Status.GetState, "Error", "Address: " + NodeAddress + " \nProcess \t\t aufgrund Fehlerbehandung abgebrochen!\n", DateTime.Now, "Process not found!", "", "", "", "", eError.Message);
                Notification.mailmessage += "Abbruch - " + eError.Message.ToString() + "<br>";
                if (NodeProtocol != null)
                {
                    NodeProtocol.add_Object("Process",
                        "Address: " + NodeAddress + " \tProcess \t\t aufgrund Fehlerbehandung abgebrochen!",
                        ProtocolStatus.Abort);
                    NodeProtocol.add_Subject("Process",
                        "Address: " + NodeAddress + " \tProcess \t\t aufgrund Fehlerbehandung abgebrochen!",
                        ProtocolStatus.Abort,
                        eError.Message,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "");
                }


                Aborted = true;
                return Status;
            }

            finally
            {
                // Runs on every path out of StartCheck. It carries the final state and colour into
                // Notification, hands the collected entries to ProtocolResult and saves
                // NodeProtocol, so a caller that passes a StatusProtocol does not need to save it.
                Notification.ErrorState = Status.ErrorState;
                ProtocolResult.import(ProtocolAtWork.ProtocolInfo);
                if (NodeProtocol != null)
                {
                    NodeProtocol.save();
                }
                Notification.StateColor = Status.GetColor();

                wmiSearcher.Dispose();
                wmiSearcher = null;
                query = null;
            }

        }
    }
}
