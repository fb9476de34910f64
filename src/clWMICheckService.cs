/*
 * Checks a configured list of Windows services on one node over WMI and can try to start services
 * that are stopped. Callers add entries with addService, each pairing a service name with an
 * auto-start flag. They then call StartCheck with a connected scope, or with a flag saying the
 * connection failed. StartCheck queries Win32_Service once per name, sets the shared clState,
 * appends to the MailNotification text and writes to an optional StatusProtocol. Its finally block
 * hands the collected entries to ProtocolResult for getProtocol and copies the final state and
 * colour into the notification.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Diagnostics;



namespace NodeWatch
{
    public class clWMICheckService
    {
        /// <summary>
        /// One configured entry: the service name matched against Win32_Service.Name, and whether
        /// StartCheck may try to start the service when it finds it stopped.
        /// </summary>
        public class ServiceList
        {
            public bool Start = false;
            public string Service = "";

            public ServiceList(string Servicename = "", bool Autostart = false)
            {
                Service = Servicename;
                Start = Autostart;

            }
        }

        /// <summary>
        /// Busy is set while StartCheck runs its checks; a call that finds it set skips the checks,
        /// but its finally block still runs.
        /// </summary>
        bool Busy = false;
        /// <summary>
        /// Aborted is set false at the start of each pass and true when a pass ends in the catch
        /// block.
        /// </summary>
        bool Aborted = false;

        /// <summary>
        /// Removes all entries; a later StartCheck without a connection error then queries nothing
        /// and returns Status as it was reset, Undefined.
        /// </summary>
        public void clearService()
        {
            Services.Clear();
        }
        /// <summary>
        /// ProtocolAtWork gathers one pass and is cleared when that pass starts; ProtocolResult
        /// receives its entries through import in the finally block and is what getProtocol
        /// returns.
        /// </summary>
        protocol ProtocolResult = new protocol();
        protocol ProtocolAtWork = new protocol();
        ProtocolElements ProtocolItem = new ProtocolElements();
        /// <summary>
        /// Starts unconnected and is replaced by the scope passed to StartCheck whenever that
        /// argument is not null.
        /// </summary>
        ManagementScope Scope = new ManagementScope();
        ConnectionOptions SetConnectionParameter = new ConnectionOptions();
        /// <summary>
        /// Node host used in the WMI path built by openConnection and in every message text.
        /// </summary>
        string NodeAddress = "127.0.0.1";
        /// <summary>
        /// The same clState object is reset to Undefined each pass and returned by StartCheck.
        /// </summary>
        clState Status = new clState();


        /// <summary>
        /// The list order is the order of queries and of protocol entries; a name added twice is
        /// queried and reported twice.
        /// </summary>
        public List<ServiceList> Services = new List<ServiceList>();
        /// <summary>
        /// Holds the mail text and state the caller reads after each pass; mailmessage starts empty
        /// on every pass.
        /// </summary>
        public MailNotification Notification = new MailNotification();

        public clWMICheckService(string IPAddress = null, ConnectionOptions connectionParameter = null)
        {
            if (IPAddress != null && IPAddress != "")
            {
                NodeAddress = IPAddress;
            } 
            
            if (connectionParameter !=null)
            {
                SetConnectionParameter = connectionParameter;
            }

        }



        /// <summary>
        /// Returns the protocol filled in StartCheck's finally block; the same instance is returned
        /// on every call.
        /// </summary>
        public protocol getProtocol
        {
            get
            {
                return ProtocolResult;
            }
        }

        /// <summary>
        /// Reads and writes the node address; a new value affects later connection paths and texts,
        /// not an already connected scope.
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
        /// Connects the given scope to \\NodeAddress\root\CIMV2 with the stored options. On any
        /// failure it retries once with default ConnectionOptions and returns false only if the
        /// retry also throws. The scope object is changed in place.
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
        /// Wraps the name and flag in a ServiceList; addService("Spooler", true) lets each pass try
        /// to start the Spooler service whenever it finds it stopped.
        /// </summary>
        public void addService(string ServiceName, bool Start)
        {
            Services.Add(new ServiceList(ServiceName, Start));
        }


        /// <summary>
        /// Runs one pass over Services and returns the shared Status. When blConnectionError is
        /// true, only a connection error is recorded and no query is sent. Otherwise each name is
        /// queried on scope, or on the Scope field when scope is null. An exception anywhere ends
        /// the pass in the catch block as Abort, and the finally block runs on every path.
        /// </summary>
        public clState StartCheck(ref ManagementScope scope, bool blConnectionError, ConnectionOptions connectionParameter = null, StatusProtocol NodeProtocol = null)
        {
            ObjectQuery query = new ObjectQuery();
            ManagementObjectSearcher wmiSearcher = new ManagementObjectSearcher();

            try
            {

                if (!this.Busy)
                {

                    // ErrorState still holds the previous pass's value here, because it is only
                    // rewritten in the finally block.
                    Notification.LastErrorState = Notification.ErrorState;
                    Notification.mailmessage = string.Empty;
                    Notification.CheckTime = DateTime.Now;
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


                    // This branch records one connection error entry and also adds a line to the
                    // mail text.
                    if (blConnectionError)
                    {
                        Status.SetState(NodeState.ConnectionError);
                        ProtocolAtWork.add("Services", "Connect", Status.GetState, "Error", "Verbindungsaufbau mit '" + NodeAddress + "' fehlgeschlagen!", DateTime.Now, "Connection failed", "", "", "", "", "Verbindung mit \n" + NodeAddress + "\nkonnte nicht hergestellt werden.");

                        Notification.mailmessage += "Verbindungsaufbau mit '" + NodeAddress + "' fehlgeschlagen! - " + DateTime.Now + "<br>";
                        if (NodeProtocol != null)
                        {
                            NodeProtocol.add_Object("Service", "Verbindung mit " + NodeAddress + " konnte nicht hergestellt werden.", ProtocolStatus.ConnectionError);
                            NodeProtocol.add_Subject("Service", "WMI-Verbindung konnte nicht hergestellt werden!", ProtocolStatus.ConnectionError, "Verbindung mit \n" + NodeAddress + "\nkonnte nicht hergestellt werden.", "", "", "", "", "", "");
                        }
                    }
                    else
                    {
                        if (scope != null)
                        {
                            Scope = scope;
                        }


                        foreach (var Prop in Services)
                        {
                            string sService = Prop.Service;

                            // Only exact names match, with no wildcard. Backslashes and single
                            // quotes are escaped for the WQL literal, so a'b becomes a\'b. A null
                            // name becomes an empty literal, matches nothing and is reported as
                            // not found.
                            query.QueryString = "SELECT Name, Started, StartName, StartMode, ServiceType, State FROM Win32_Service WHERE Name = '" + (sService ?? "").Replace("\\", "\\\\").Replace("'", "\\'") + "'";

                            wmiSearcher.Scope = Scope;
                            wmiSearcher.Query = query;

                            // A count of zero means no service has this name; Win32_Service.Name
                            // is the service's key name, not its display name.
                            if (wmiSearcher.Get().Count == 0)
                            {
                                Status.SetState(NodeState.Error);
                                ProtocolAtWork.add("Services", "Connect", Status.GetState, "Error", "Dienst " + sService + " auf '" + NodeAddress + "' nicht gefunden!", DateTime.Now, "Service not found!", sService, "", "", "", string.Format("Der Dienst {0} wurde auf dem System {1} nicht gefunden.\nÜberprüfen Sie die Schreibweise des Dienstnamens.\n Sie können den richtigen Dienstnamen in den EIgenschaften des Dienstes einsehen.", sService, NodeAddress));

                                Notification.mailmessage += "Dienst " + sService + " auf '" + NodeAddress + "' nicht gefunden! - " + DateTime.Now + "<br>";
                                if (NodeProtocol != null)
                                {
                                    NodeProtocol.add_Object("Service", "Dienst " + sService + " auf '" + NodeAddress + "' nicht gefunden!", ProtocolStatus.Error);
                                    NodeProtocol.add_Subject("Service", "Dienst " + sService + " auf '" + NodeAddress + "' nicht gefunden!", ProtocolStatus.Error, string.Format("Der Dienst {0} wurde auf dem System {1} nicht gefunden.\nÜberprüfen Sie die Schreibweise des Dienstnamens.\n Sie können den richtigen Dienstnamen in den EIgenschaften des Dienstes einsehen.", sService, NodeAddress), "", "", "", "", "", "");
                                }
                            }
                            else
                            {
                                // Get() is called again here, so the loop enumerates a new result
                                // collection.
                                foreach (ManagementObject WmiObject in wmiSearcher.Get())
                                {
                                    bool bState;
                                    // Started is a WMI boolean whose ToString gives True or False,
                                    // which bool.Parse accepts.
                                    bState = bool.Parse(WmiObject["Started"].ToString());
                                    if (!bState)
                                    {
                                        // The start is only requested, and any exception from it
                                        // is swallowed. The service is still reported as an error
                                        // for this pass, because bState was read before the
                                        // attempt. The next pass shows whether the start took
                                        // effect.
                                        if (Prop.Start == true)
                                        {
                                            try
                                            {
                                                WmiObject.InvokeMethod("StartService", null, null);
                                            }
                                            catch (Exception) {; }
                                        }
                                        Status.SetState(NodeState.Error);
                                        ProtocolAtWork.add("Services", "Connect", Status.GetState, "Error", string.Format("Service: Name: {0} - Started: {1} - User: {2}\n", WmiObject["Name"], WmiObject["Started"], WmiObject["StartName"]), DateTime.Now, "Service not started!", sService, "", "", "", string.Format("Der Dienst {0} ist zur Zeit nicht aktiv.\nVersuchen Sie den Dienst manuell auf dem Zielsystem zu starten und überprüfen sie ggf. die Startart.\n\nStartUser:  \t {1}\nStartart:   \t {2}\nServiceType:\t {3}\nState:      \t {4}\n", sService, WmiObject["StartName"], WmiObject["StartMode"], WmiObject["ServiceType"], WmiObject["State"]));

                                        Notification.mailmessage += "Der dienst " + sService + " ist nicht gestartet! - " + DateTime.Now + "<br>";
                                        if (NodeProtocol != null)
                                        {
                                            // Entries are keyed by the name WMI returns rather
                                            // than the configured name, and the subject carries
                                            // Started, State, account, start mode and type as
                                            // separate fields.
                                            NodeProtocol.add_Object(WmiObject["Name"].ToString(),
                                                string.Format("Service: Name: {0} - Started: {1} - User: {2}\n", WmiObject["Name"], WmiObject["Started"], WmiObject["StartName"]),
                                                ProtocolStatus.Error);
                                            NodeProtocol.add_Subject(WmiObject["Name"].ToString(),
                                                string.Format("{0}", WmiObject["Name"]),
                                                ProtocolStatus.Error,
                                                string.Format("Der Dienst {0} ist zur Zeit nicht aktiv.\nVersuchen Sie den Dienst manuell auf dem Zielsystem zu starten und überprüfen sie ggf. die Startart.\n\nStartUser:  \t {1}\nStartart:   \t {2}\nServiceType:\t {3}\nState:      \t {4}\n", sService, WmiObject["StartName"], WmiObject["StartMode"], WmiObject["ServiceType"], WmiObject["State"]),
                                                bState.ToString(),
                                                WmiObject["State"].ToString(),
                                                WmiObject["StartName"].ToString(),
                                                WmiObject["StartMode"].ToString(),
                                                WmiObject["ServiceType"].ToString(),
                                                "");
                                        }
                                    }
                                    else
                                    {
                                        // A running service sets Status to OK and logs its
                                        // account, start mode, type and state for the caller.
                                        Status.SetState(NodeState.OK);
                                        ProtocolAtWork.add("Services", "Connect", Status.GetState, "Information", string.Format("Service: {0} - started ", WmiObject["Name"]), DateTime.Now, "Service found", sService, "", "", "", string.Format("Informationen zum Dienst:  {0}\n\nStartUser:  \t {1}\nStartart:   \t {2}\nServiceType:\t {3}\nState:      \t {4}\n", sService, WmiObject["StartName"], WmiObject["StartMode"], WmiObject["ServiceType"], WmiObject["State"]));
                                        if (NodeProtocol != null)
                                        {
                                            NodeProtocol.add_Object(WmiObject["Name"].ToString(),
                                                string.Format("{0}", WmiObject["Name"]),
                                                ProtocolStatus.OK);
                                            NodeProtocol.add_Subject(WmiObject["Name"].ToString(),
                                                string.Format("{0}", WmiObject["Name"]),
                                                ProtocolStatus.OK,
                                                string.Format("Informationen zum Dienst:  {0}\n\nStartUser:  \t {1}\nStartart:   \t {2}\nServiceType:\t {3}\nState:      \t {4}\n", sService, WmiObject["StartName"], WmiObject["StartMode"], WmiObject["ServiceType"], WmiObject["State"]),
                                                bState.ToString(),
                                                WmiObject["State"].ToString(),
                                                WmiObject["StartName"].ToString(),
                                                WmiObject["StartMode"].ToString(),
                                                WmiObject["ServiceType"].ToString(),
                                                "");
                                        }

                                    }
                                    WmiObject.Dispose();

                                }
                            }
                        }
                    }
                }
                // Reached after a full pass and when Busy was already set; Busy is cleared and the
                // current Status returned in both cases.
                Busy = false;
                return Status;


            }
            catch (Exception eError)
            {
                Status.SetState(NodeState.Abort);
                // Busy is reset first, so a failed write to the event log below does not block later checks.
                Busy = false;
                // Event log output is switched by scSettings.AppErrorLog; the source is created
                // under the configured log name if it is missing.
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
                        EventLog.WriteEntry(sLog, ("WMI-Service - Create Protocol\n" + eError.Message), EventLogEntryType.FailureAudit, 36345, 1);
                    }
                    catch { }   // without the right to create the source the entry is left out
                }
                // The exception message goes into the protocol, the mail text and NodeProtocol, so
                // the reason for the Abort is visible to the caller.
                ProtocolAtWork.add("Services", "Connect", Status.GetState, "Error", "Address: " + NodeAddress + " \tService \t\t aufgrund Fehlerbehandung abgebrochen!\n", DateTime.Now, "Service not found!", "", "", "", "", eError.Message);
                Notification.mailmessage += "Abbruch - " + eError.Message.ToString() + "<br>";
                if (NodeProtocol != null)
                {
                    NodeProtocol.add_Object("Service", "Address: " + NodeAddress + " \tService \t\t aufgrund Fehlerbehandung abgebrochen!", ProtocolStatus.Abort);
                    NodeProtocol.add_Subject("Service", "Address: " + NodeAddress + " \tService \t\t aufgrund Fehlerbehandung abgebrochen!", ProtocolStatus.Abort, eError.Message, "", "", "", "", "", "");
                }

                Aborted = true;
                return Status;
            }
            finally
            {
                // Runs on every path out of StartCheck. It copies the final state and colour into
                // Notification, hands the collected entries to ProtocolResult and saves
                // NodeProtocol, so callers need not save it themselves.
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
