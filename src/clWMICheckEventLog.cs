/*
 * Queries Windows event logs on a node through WMI's Win32_NTLogEvent class and counts entries
 * that are not on an exclusion list. It records them in an optional StatusProtocol and, when that
 * protocol writes to a database, in its table. Callers register logs with addProtocol and excluded
 * event codes with addEvent, then call StartCheck. For each registered log, StartCheck queries
 * entries written in the last 24 hours, filtered by severity and, when known, by record numbers
 * above the last one seen, so repeated runs report only new entries. The three Log lists are
 * parallel and share indexes.
 */
using NodeWatch;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;

namespace NodeWatch
{
    public class clWMICheckEventLog
    {
        /// <summary>
        /// A call that finds this set skips all querying, but still runs the summary steps and the
        /// finally block.
        /// </summary>
        private bool Busy;                                  // wird die Prüfung ausgeführt
        private bool Aborted;                              // wird die Prüfung durch technischen Gruns benedet
        /// <summary>
        /// Counts non-excluded entries during a run. When a protocol is passed, it is overwritten
        /// at the end with the row count of the in-memory event table. Exposed through
        /// EventErrorCount.
        /// </summary>
        private int EvtErrCount = 0;                       // Zählt Fehlermeldungen in den Eventlogs
        private int oldEvtErrCount = 0;                    // Überprüft ob es neue Eventlogs gibt

        /// <summary>
        /// Clears all four lists together, which keeps the three parallel Log lists aligned by
        /// index.
        /// </summary>
        public void clearEventLog( )
        {
            ExcludedEvents.Clear ( );
            LogProtocolName.Clear ( );
            LogRecordNumber.Clear ( );
            LogLevel.Clear ( );
        }
        private ProtocolElements ProtocolItem       = new ProtocolElements();

        // Verbingdungsaufbaud und Authentifizierung vorbereiten
        private System.Management.ManagementScope Scope = new ManagementScope();

        // Verbingdungsaufbaud und Authentifizierung vorbereiten
        private System.Management.ConnectionOptions SetConnectionParameter = new ConnectionOptions();

        // NodeAddress auf LocalHost setzen, damit bei Fehlenden Eintrag der Pr?fung mit LocalHost vorgenommen wird
        private string NodeAddress                  = "127.0.0.1";

        #region Variablen 

        private clState Status                      = new clState();    // Variable zur Speicherung des Status
        private bool oldStatus                      = true;             // wird die vorher eingestellte Verbindung erneut verwendet

        public List<string> ExcludedEvents          = new List<string> ();
        /// <summary>
        /// Entry i of LogProtocolName, LogRecordNumber and LogLevel belongs to the same log.
        /// addProtocol appends to all three at once.
        /// </summary>
        public List<string> LogProtocolName         = new List<string>();
        public List<int>    LogRecordNumber         = new List<int>();      // Record index used in the Log
        /// <summary>
        /// Holds scEventLogState.EventLogState values cast to int, compared against that enum in
        /// StartCheck.
        /// </summary>
        public List<int>    LogLevel                = new List<int>();

        public MailNotification Notification        = new MailNotification();

        #endregion

        #region Construktor und Desktruktor

        /// <param name="IPAddress">IP Adresse die verwendet werden soll</param>
        /// <param name="connectionParameter">Verbindungsparameter f?r die WMI-Verbindung</param>
        public clWMICheckEventLog(
                                  string IPAddress = null,
                                  System.Management.ConnectionOptions connectionParameter = null)
        {
            // A null or empty address keeps the localhost default.
            if ( IPAddress != null && IPAddress != "" )
            {
                this.NodeAddress = IPAddress;
            }

            if ( connectionParameter != null )
            {
                this.SetConnectionParameter = connectionParameter;
            }
        }

        #endregion

        #region General Properties
        public string setIPAddress
        {
            set
            {
                this.NodeAddress    = value;
            }
            get
            {
                return NodeAddress;
            }
        }
        #endregion

        #region Connection Handling

        /// <summary>
        /// Erneut verwendung der Verbindungsdaten, z.B. nach Erstellung des clWMI Objektes.
        /// </summary>
        private void connectionParameter(System.Management.ConnectionOptions connectionParameter)
        {
            this.SetConnectionParameter    = connectionParameter;
        }

        /// <summary>
        /// Es wird versucht eine Verbindung zum Endgerät aufzubauen. Falls ein Fehler entsteht wird, dieser zurückgegeben.
        /// </summary>
        /// <param name="Scope1">Verbindungsobjekt der WMI-Verbindung</param>
        private bool openConnection(ref ManagementScope Scope1)
        {
            try
            {
                // Sets the scope to the CIMV2 namespace on NodeAddress and applies the stored
                // options. Any failure in these three steps falls through to the catch block.
                Scope1.Path.Path            = String.Format(@"\\{0}\root\CIMV2",this.NodeAddress); // z.B. @"\\server\root\CIMV2";
                Scope1.Options              = this.SetConnectionParameter;
                // routine um zu prüfen ob die Verbindung erfolgreich ist
                Scope1.Connect();
                return true;
            }
            catch
            {
                try
                {
                    //Wenn ein Fehler auftritt, wird die Verbindung ohne Authentifizierung versucht
                    Scope1.Options          = new ConnectionOptions();
                    Scope1.Connect();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Codes are matched as exact text against the EventCode property, so "4625" matches but "
        /// 4625" does not. Adding a code twice has no extra effect.
        /// </summary>
        public void addEvent(string EventNumber)
        {
            ExcludedEvents.Add(EventNumber);
        }
        /// <summary>
        /// A record number of 0 means no lower bound in the first query. If a log name is added
        /// twice, StartCheck looks it up by IndexOf, so both iterations use the first entry's
        /// index.
        /// </summary>
        public void addProtocol(string ProtocolName, scEventLogState.EventLogState loglevel)
        {
            LogProtocolName.Add(ProtocolName);
            LogRecordNumber.Add(0);
            LogLevel.Add((int)loglevel);
        }

        #region Protocol Control
        public int EventErrorCount
        {
            get
            {
                return EvtErrCount;
            }
            set
            {
                EvtErrCount = value ;
            }

        }
        #endregion
        #region Ablaufsteuerung
        /// <summary>
        /// Pr?fung des Notebooks, wird im Haup-Programm aufgerufen.
        /// </summary>
        public clState StartCheck(ref bool stopCheck, 
                                  ref System.Management.ManagementScope scope,
                                  bool blConnectionError,
                                  System.Management.ConnectionOptions connectionParameter = null,
                                  StatusProtocol NodeProtocol=null)
        {
            // One query object and one searcher are reused for every log and disposed in the
            // finally block.
            ObjectQuery query        = new ObjectQuery();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher();
            // StartCheck queries each registered log, and its finally block always copies the
            // error state into Notification.
            bool started = false;   // only the call that set Busy clears it

            try
            {
                if (!Busy)
                {
                    //Verbindungsparameter für diese Prüfung aktuallisieren
                    if (connectionParameter != null)
                    {
                        // Stored options are replaced only when new ones are given. A null
                        // argument keeps the earlier ones.
                        this.SetConnectionParameter = connectionParameter;
                    }

                    Busy                   = true;     // Gibt an ob die Prüfung gerade läuft
                    started                = true;
                    Aborted                = false;    // Abbruchsmeldung bei Gerätefehler / Verbindungsfehler
                    Status.ResetState(NodeState.Undefined);
                    EvtErrCount            = 0;
                    Notification.LastErrorState = Notification.ErrorState;
                    Notification.CheckTime = DateTime.Now;
                    // Es wird versucht eine Verbindung aufzubauen. Handelt es sich um die erste Verbindung oder die erste nach einem Fehler wird die Verbindung erneut überprüft.
                    if (blConnectionError)
                    {
                        Status.SetState(NodeState.ConnectionError);
                        if(NodeProtocol != null)
                        {
                            NodeProtocol.add_Object(NodeProtocol.ProtocolName, "EventLog WMI-Verbindungsaufbau", ProtocolStatus.Abort);
                            NodeProtocol.add_Event(
                                                   NodeProtocol.ProtocolName,
                                                   "WMI-Verbindungsaufbau",
                                                   0, 0,
                                                   "Verbindungsaufbau",
                                                   "",
                                                   0, 0,
                                                   0,
                                                   "WMI",
                                                   "Verbindungsaufbau mit '" + NodeAddress + "' fehlgeschlagen!",
                                                   DateTime.Now,
                                                   DateTime.Now,
                                                   "", "", "", "", "", "", "", "",
                                                   1);
                        }
                    }
                    else
                    {
                        if (NodeProtocol != null)
                        {
                            // Purges rows whose TimeGenerated is more than a day old. It deletes
                            // from the end of the filtered view until the view is empty, then
                            // drops the filter and accepts the deletions so the rows leave the
                            // table.
                            NodeProtocol.tbl_EventLogsBindingSource.Filter = "TimeGenerated<'" + DateTime.Now.AddDays ( -1 ).ToString ( ) + "'";
                            while ( NodeProtocol.tbl_EventLogsBindingSource.Count > 0 )
                            {
                                NodeProtocol.tbl_EventLogsBindingSource.MoveLast ( );
                                NodeProtocol.tbl_EventLogsBindingSource.RemoveCurrent ( );
                            }
                            NodeProtocol.tbl_EventLogsBindingSource.RemoveFilter ( );
                            NodeProtocol.dsProtocol.tbl_EventLogs.AcceptChanges ( );
                        }
                        int i = 0;
                        int recind = 0;
                        DateTime now = DateTime.UtcNow;
                        // Upper bound for TimeWritten, a week after the current UTC time, in the
                        // DMTF format that WQL date comparisons take.
                        string wmitime1 = ManagementDateTimeConverter.ToDmtfDateTime ( now.AddDays ( 7 ) );
                        foreach (string ProtocolName in LogProtocolName)
                        {
                            // Position of this log in the parallel lists.
                            i = LogProtocolName.IndexOf ( ProtocolName );
                            // Each log keeps its own highest record number.
                            recind = 0;
                            if(stopCheck) { break; }
                            now = DateTime.UtcNow;
                            // Lower bound 24 hours back, recomputed for each log.
                            string wmitime2 = ManagementDateTimeConverter.ToDmtfDateTime ( now.AddHours ( -24 ));
                            // Defaults to errors only, and Warning_and_Error adds EventType 2. For
                            // the Security log EventType 5 replaces either choice, whatever
                            // LogLevel says.
                            string evttypesql = " and (EventType = '1' ) ";
                            if ( LogLevel[i] == (int) scEventLogState.EventLogState.Error ) { evttypesql = " and (EventType = '1') "; }
                            else if ( LogLevel[i] == (int) scEventLogState.EventLogState.Warning_and_Error ) { evttypesql = " and (EventType = '1' or EventType= '2') "; }
                            // Error, Warning (EventType 1 und 2) bei normalen Protokollen und 5 (Überwachung fehlgeschlagen) bei der Security
                            if ( ProtocolName.ToUpper ( ) == "SECURITY" ) { evttypesql = " and EventType = '5' "; }
                            string recindsql = "";
                            // With WriteLog set, the starting point is what GetRecordNumber
                            // returns for this protocol and log name, with null taken as 0.
                            int? lastrecind = 0;
                            if (NodeProtocol != null )
                            {
                                NodeProtocol.add_Object ( ProtocolName.ToUpper ( ), ProtocolName.ToUpper ( ), ProtocolStatus.OK );
                                if ( NodeProtocol.WriteLog )
                                {
                                    lastrecind = (int?)NodeProtocol.tbl_EventLogsTableAdapter1.GetRecordNumber ( NodeProtocol.ProtocolName, ProtocolName.ToUpper() ) ?? 0;
                                    recind = lastrecind.Value;
                                }
                                else if ( ! NodeProtocol.WriteLog ) // wenn nicht in Datenbank geschrieben wird, dann aus Variable die alten daten lesen.
                                {
                                    // Without a database, the in-memory number of this log is used,
                                    // raised to recind if recind is higher.
                                    lastrecind = LogRecordNumber[i];
                                    // recind is 0 at this point, so for any non-negative stored
                                    // number the else branch runs, and recind starts at
                                    // LogRecordNumber[i].
                                    if(lastrecind < recind)
                                    {
                                        lastrecind = recind;
                                    }
                                    else
                                    {
                                        recind = lastrecind.Value;
                                    }
                                    
                                }
                            }
                            // 0 means no lower bound. A last number of 1200 adds " AND
                            // RecordNumber>1200 ", so only newer entries return.
                            if (lastrecind != null) { if (lastrecind != 0){ recindsql = " AND RecordNumber>" + lastrecind + " "; } }
                            if (scope != null)
                            {
                                Scope = scope;
                            }
                            // Backslashes and single quotes in the log name are escaped for the
                            // WQL string literal, so O'Name becomes O\'Name.
                            query.QueryString      = "SELECT Logfile, RecordNumber, Category, CategoryString, ComputerName, EventCode, EventIdentifier, EventType, SourceName, Message, TimeGenerated, TimeWritten, Type, User" +
                                                     " FROM Win32_NTLogEvent WHERE Logfile='" + ProtocolName.Replace("\\", "\\\\").Replace("'", "\\'") + "' " + recindsql + evttypesql + " AND TimeWritten >= '" + wmitime2 + "' AND TimeWritten <= '" + wmitime1 + "' ";
                            searcher.Scope         = Scope;
                            searcher.Query         = query;

                            // Get runs the query to count the results. The branch below calls Get
                            // again to obtain a result to enumerate.
                            if (searcher.Get().Count == 0)
                            {
                                // An empty result marks this log as OK.
                                Status.SetState(NodeState.OK);
                            }
                            else
                            {
                                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator())
                                {
                                    while (enumerator.MoveNext())
                                    {
                                        ManagementObject mo = (ManagementObject) enumerator.Current;
                                        // Tracks the highest record number seen and stores it for
                                        // the next in-memory run. This happens before the stop
                                        // check and the exclusion test, so excluded entries also
                                        // advance the number.
                                        if (recind < Int32.Parse(mo["RecordNumber"].ToString() ))
                                        {
                                            recind = Int32.Parse(mo["RecordNumber"].ToString());
                                            LogRecordNumber[i] = recind;
                                        }
                                        // Breaks only the loop over entries. The loop over logs
                                        // checks stopCheck again at the start of the next log.
                                        if(stopCheck) { break; }
                                        // Prüft ob Event im Event ausnahmeliste enthalten ist.
                                        if (!ExcludedEvents.Exists(item => item == mo["EventCode"].ToString()))
                                        {
                                            // Each entry that is not excluded adds one to the
                                            // count and raises the state to Warning.
                                            EvtErrCount++;
                                            Status.SetState(NodeState.Warning);

                                            if (NodeProtocol != null)
                                            {
                                                int eInt;
                                                int? ecode = null;
                                                int? ecid = null;
                                                int? ecid2 = null;

                                                // A non-numeric value leaves the field null rather
                                                // than failing the entry.
                                                if ( Int32.TryParse ( mo["Category"].ToString ( ), out eInt ) ) { ecode = eInt; };
                                                if( Int32.TryParse( mo["EventCode"].ToString( ), out eInt ) ) { ecid = eInt; };
                                                if( Int32.TryParse( mo["EventIdentifier"].ToString( ), out eInt ) ) { ecid2 = eInt; };
                                                int rec = Int32.Parse(mo["RecordNumber"].ToString());
                                                // The fields parsed from the message are cut to at
                                                // most 50 characters. A null Message is passed as an
                                                // empty string.
                                                clEvent.prepairEvent(mo["Logfile"].ToString().ToUpper(), ecid.ToString() ?? "", (string)mo["Message"] ?? "", 50, out string Value1s, out string Value2s, out string Value3s, out string Value4s, out string Value5s, out string Value6s);


                                                // In both calls below, each time value is rebuilt
                                                // from the DMTF string: characters 6–7 give the day,
                                                // 4–5 the month, 0–3 the year and 8–13 the time,
                                                // forming "dd.MM.yyyy HH:mm:ss" for de-DE parsing.
                                                // The offset suffix is not read; the current
                                                // local-minus-UTC hours are added instead, for
                                                // example 2 at UTC+2.
                                                if (NodeProtocol.WriteLog) 
                                                {
                                                    NodeProtocol.tbl_EventLogsTableAdapter1.Insert(NodeProtocol.ProtocolName,
                                                        mo["Logfile"].ToString().ToUpper(),
                                                        Int32.Parse(mo["RecordNumber"].ToString()),
                                                        ecode,
                                                        mo["CategoryString"] == null ? "" : (string)mo["CategoryString"],
                                                        mo["ComputerName"]   == null ? "" : (string)mo["ComputerName"],
                                                        ecid,
                                                        ecid2,
                                                        Int16.Parse(mo["EventType"].ToString()),
                                                        mo["SourceName"]     == null ? "" : (string)mo["SourceName"],
                                                        mo["Message"]        == null ? "" : (string)mo["Message"],
                                                        DateTime.Parse(mo["TimeGenerated"].ToString().Substring(6, 2) + "." +
                                                        mo["TimeGenerated"].ToString().Substring(4, 2) + "." +
                                                        mo["TimeGenerated"].ToString().Substring(0, 4) + " " +
                                                        mo["TimeGenerated"].ToString().Substring(8, 2) + ":" +
                                                        mo["TimeGenerated"].ToString().Substring(10, 2) + ":" +
                                                        mo["TimeGenerated"].ToString().Substring(12, 2), System.Globalization.CultureInfo.GetCultureInfo("de-DE")).AddHours((DateTime.Now - DateTime.UtcNow).TotalHours), // the German date text in any culture (under C/en it failed or swapped day and month)
                                                        DateTime.Parse(mo["TimeWritten"].ToString().Substring(6, 2) + "." + 
                                                        mo["TimeWritten"].ToString().Substring(4, 2) + "." +
                                                        mo["TimeWritten"].ToString().Substring(0, 4) + " " +
                                                        mo["TimeWritten"].ToString().Substring(8, 2) + ":" +
                                                        mo["TimeWritten"].ToString().Substring(10, 2) + ":" +
                                                        mo["TimeWritten"].ToString().Substring(12, 2), System.Globalization.CultureInfo.GetCultureInfo("de-DE")).AddHours((DateTime.Now - DateTime.UtcNow).TotalHours), // the German date text in any culture (under C/en it failed or swapped day and month)
                                                        mo["Type"] == null ? "" : (string)mo["Type"],
                                                        mo["User"] == null ? "" : (string)mo["User"],
                                                        Value1s,
                                                        Value2s,
                                                        Value3s,
                                                        Value4s,
                                                        Value5s,
                                                        Value6s,
                                                        1);
                                                }


                                                // Always adds the entry to the in-memory protocol
                                                // when one is passed, with the same values as the
                                                // database insert, whether or not WriteLog is set.
                                                NodeProtocol.add_Event(NodeProtocol.ProtocolName, // Ip adresse falls mehrere geprüft werden
                                                                        mo["Logfile"].ToString().ToUpper(),
                                                                        Int32.Parse(mo["RecordNumber"].ToString()),
                                                                        ecode,
                                                                        mo["CategoryString"] == null ? "" : (string)mo["CategoryString"],
                                                                        mo["ComputerName"]   == null ? "" : (string)mo["ComputerName"],
                                                                        ecid,
                                                                        ecid2,
                                                                        Int16.Parse(mo["EventType"].ToString()),
                                                                        mo["SourceName"]     == null ? "" : (string)mo["SourceName"],
                                                                        mo["Message"]        == null ? "" : (string)mo["Message"],
                                                                        DateTime.Parse(mo["TimeGenerated"].ToString().Substring(6, 2) + "." + 
                                                                        mo["TimeGenerated"].ToString().Substring(4, 2) + "." + 
                                                                        mo["TimeGenerated"].ToString().Substring(0, 4) + " " +
                                                                        mo["TimeGenerated"].ToString().Substring(8, 2) + ":" +
                                                                        mo["TimeGenerated"].ToString().Substring(10, 2) + ":" +
                                                                        mo["TimeGenerated"].ToString().Substring(12, 2), System.Globalization.CultureInfo.GetCultureInfo("de-DE")).AddHours((DateTime.Now - DateTime.UtcNow).TotalHours), // the German date text in any culture (under C/en it failed or swapped day and month)
                                                                        DateTime.Parse(mo["TimeWritten"].ToString().Substring(6, 2) + "." + 
                                                                        mo["TimeWritten"].ToString().Substring(4, 2) + "." + 
                                                                        mo["TimeWritten"].ToString().Substring(0, 4) + " " +
                                                                        mo["TimeWritten"].ToString().Substring(8, 2) + ":" +
                                                                        mo["TimeWritten"].ToString().Substring(10, 2) + ":" +
                                                                        mo["TimeWritten"].ToString().Substring(12, 2), System.Globalization.CultureInfo.GetCultureInfo("de-DE")).AddHours((DateTime.Now - DateTime.UtcNow).TotalHours), // the German date text in any culture (under C/en it failed or swapped day and month)
                                                                        mo["Type"] == null ? "" : (string)mo["Type"],
                                                                        mo["User"] == null ? "" : (string)mo["User"],
                                                                        Value1s,
                                                                        Value2s,
                                                                        Value3s,
                                                                        Value4s,
                                                                        Value5s,
                                                                        Value6s,
                                                                        1);
                                            }
                                        }
                                        mo.Dispose();
                                    }
                                }
                            }
                            wmitime2 = null;
                            if (NodeProtocol != null)
                            {
                                // Filters the table to this server and log, doubling single quotes
                                // for DataView filter syntax. Any rows kept from earlier runs
                                // within the last day also raise Warning, so a log stays flagged
                                // after a run that found nothing new.
                                NodeProtocol.tbl_EventLogsBindingSource.Filter = "ServerName='" + (NodeProtocol.ProtocolName ?? "").Replace("'", "''") + "' and Logfile='" + ProtocolName.ToUpper( ).Replace("'", "''") + "'";
                                if ( NodeProtocol.tbl_EventLogsBindingSource.Count > 0 )
                                {
                                    Status.SetState ( NodeState.Warning );
                                    NodeProtocol.setObjectState ( ProtocolStatus.Error );
                                }
                            }
                        }
                    }
                }
                if ( NodeProtocol != null ) 
                { 
                    NodeProtocol.tbl_EventLogsBindingSource.RemoveFilter(); 
                }
                // With a protocol, the final count is every row left in the event table across all
                // logs and earlier runs, not only this run's entries.
                if ( NodeProtocol != null ) { EvtErrCount = NodeProtocol.dsProtocol.tbl_EventLogs.Count; }
                if ( EvtErrCount > 0 )
                {
                    Status.SetState(NodeState.Warning);
                    if ( NodeProtocol != null ) { NodeProtocol.setObjectState ( ProtocolStatus.Error );
                                                  NodeProtocol.setScopeState( ProtocolStatus.Warning);
                    }
                }
                return Status;
            }
            catch (Exception ex)
            {
                // Any exception sets Abort. When scSettings.AppErrorLog is set, it also writes to
                // the Windows event log, creating the source first if needed.
                Status.SetState(NodeState.Abort);
                if (scSettings.AppErrorLog)
                {
                    string evtsource = scSettings.ErrorSource;
                    string evtprotocol = scSettings.ErrorProtocol;
                    try
                    {
                        if (!EventLog.SourceExists(evtsource))
                        {
                            System.Diagnostics.EventLog.CreateEventSource(evtsource, evtprotocol);
                        }
                        EventLog.WriteEntry(evtsource, "WMI-EventLog - Create Protocol\n" + ex.Message, EventLogEntryType.FailureAudit, 36347, 1);
                    }
                    catch { }   // without the right to create the source the entry is left out
                }
                if (NodeProtocol != null) { 
                    NodeProtocol.add_Subject("EventLog", 
                                              "Address: " + NodeAddress + " \tEventLog \t\t aufgrund Fehlerbehandung abgebrochen!",
                                              ProtocolStatus.Abort, ex.Message, "", "", "", "", "", "");
                        // Clears the in-memory event table and resets every record number to 0, so
                        // the next run queries the full 24-hour window again.
                        NodeProtocol.tbl_EventLogsBindingSource.RemoveFilter();
                        NodeProtocol.tbl_EventLogsBindingSource.Clear();
                        NodeProtocol.dsProtocol.tbl_EventLogs.AcceptChanges();

                    for(int i=0; i<LogRecordNumber.Count; i++) { LogRecordNumber[i] = 0; }
                }
                Aborted                    = true;
                Busy                       = false;
                return Status;
            }
            finally
            {
                // ErrorState is always copied. Saving and the colour update are skipped when a
                // stop was requested.
                Notification.ErrorState = Status.ErrorState;
                if (!stopCheck)
                {
                    if (NodeProtocol != null) { NodeProtocol.save(); }
                    Notification.StateColor = Status.GetColor();
                }
                if (NodeProtocol != null) 
                { 
                    // The filter is dropped and pending changes accepted on every path, including
                    // after an exception.
                    NodeProtocol.tbl_EventLogsBindingSource.RemoveFilter();
                    NodeProtocol.dsProtocol.tbl_EventLogs.AcceptChanges();
                }
                searcher.Dispose();
                searcher = null;
                query = null;
                // A call made while a check was already running leaves Busy to that check.
                if (started) Busy = false;
            }
        }
        #endregion
    }
}
