/*
 * Models one monitored network node. It loads the node's check configuration from a shared
 * NodeWatchDataSet and runs ping, port, SNMP, WMI disk, service, process and event log, PowerShell
 * script and SFTP/SSH checks against it. It then folds their results into one status and may queue
 * an HTML notification mail. LoadNodeConfig must run first: it finds the node row by NodeID, fills
 * the checker objects and the WMI ConnectionOptions, and raises Node_OnConfigChanged.
 * StartBackgroundRefresh then reports maintenance or an active time window, or runs chkNode on a
 * BackgroundWorker, and WorkerEnd copies the results into the single shared CustomEventArgs before
 * raising NodeChecked. The blCheck flags allow each automatic check for one run only, a manual
 * start bypasses them, and the class also opens edit, protocol and system dialogs and can reboot
 * or shut down the node over WMI.
 */
using ExchangeServices = Microsoft.Exchange.WebServices.Data;
using Microsoft.Win32;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Net;
using System.Net.NetworkInformation;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Data.Common;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel.Design.Serialization;
using Microsoft.CSharp;

namespace NodeWatch
{
    /// <summary>
    /// After construction, NodeID must be assigned before LoadNodeConfig is called, because
    /// LoadNodeConfig finds nodeRow by that key. chkNode, editNode, LocationAutodetect and
    /// getSystemInfo all read nodeRow, strFirstIP or the filled connection options, so they depend
    /// on at least one LoadNodeConfig call having completed.
    /// </summary>
    public class knoten
    {
        /// <summary>
        /// Reset to false at the start of every WMI block in chkNode and set when openConnection
        /// fails. It is passed into the disk, service, process and event log checks so each of them
        /// learns that the shared scope could not be connected.
        /// </summary>
        private bool blWMIConnectionError;
        /// <summary>
        /// Credentials stored by SetConn. They only reach the WMI ConnectionOptions when
        /// connectionParameter copies them, which LoadNodeConfig does directly after calling
        /// SetConn.
        /// </summary>
        private string ConnUser;
        private string ConnAuth;
        /// <summary>
        /// One checker object per check type, created empty. LoadNodeConfig adds the node's
        /// addresses, ports, SNMP rows, disks, services, event logs, processes, scripts and SFTP
        /// rows to them. refreshConfiguration clears most of them, chkNode calls their StartCheck
        /// methods, and the mail builder and WorkerEnd read their Notification objects.
        /// </summary>
        public clWMICheckDisk WMICheckDisk = new clWMICheckDisk(null, null);
        public clWMICheckService WMICheckService = new clWMICheckService(null, null);
        public clWMICheckEventLog WMICheckEventLog = new clWMICheckEventLog(null, null);
        public clCheckPing NETCheckPing = new clCheckPing();
        public clCheckPort NETCheckPort = new clCheckPort();
        public clWMICheckProcess WMIcheckProcess = new clWMICheckProcess(null, null);
        public clSNMP NETCheckSNMP = new clSNMP();
        public clPowerShell PQCheckScript = new clPowerShell("");
        public clSFTP SFTPSSH = new clSFTP();
        /// <summary>
        /// Starts empty and is replaced by the SecureString that SetConn receives;
        /// connectionParameter hands it to the ConnectionOptions as SecurePassword.
        /// </summary>
        private System.Security.SecureString ConnPW = new System.Security.SecureString();
        /// <summary>
        /// WMI connection options shared by reboot, shutdown, the disk, service, process and event
        /// log checks, and the system information and protocol dialogs. connectionParameter fills
        /// them during LoadNodeConfig with the stored credentials and impersonation.
        /// </summary>
        private System.Management.ConnectionOptions connection = new System.Management.ConnectionOptions();

        /// <summary>
        /// Milliseconds between checkStartTime and checkEndTime of the last run that ended without
        /// a stop request. A stopped run leaves the previous value in place.
        /// </summary>
        public double checkDuration;
        /// <summary>
        /// Stop request read before every step of chkNode. It is passed by ref into the ping, event
        /// log, script and SFTP checks, so those checks can observe it during their work. While it
        /// is true, StartBackgroundRefresh starts nothing at all.
        /// </summary>
        public bool stopCheck;
        /// <summary>
        /// When true, chkNode skips ping, port, WMI, script and SFTP work and runs SNMP even if
        /// blCheckSNMP is false. The finally block of chkNode resets it, so it affects exactly the
        /// run in which it was set.
        /// </summary>
        public bool blCheckSNMPOnly = false;
        /// <summary>
        /// Loaded from the Maintenance column. While true, a non-manual StartBackgroundRefresh
        /// raises NodeMaintenance instead of checking.
        /// </summary>
        public bool blMaintenance = false;
        public DateTime checkStartTime = DateTime.MinValue;
        public DateTime checkEndTime = DateTime.MinValue;

        // Einstellungen
        private int NotificationID;
        /// <summary>
        /// Reset to false at the start of every chkNode run. It is set true only when ping failed
        /// with ErrorCount above 1, or when port, disk, service, process or SNMP reported an error.
        /// It decides whether an unchanged state still leads to a mail.
        /// </summary>
        private bool blErrorState;
        private bool blLastErrorState;
        private bool blErrorStateChanged;
        /// <summary>
        /// Set true when this run queued a mail via sendEmail.AddMessage. UpdateProgressBar reads
        /// it at progress 100 to set the mail start time.
        /// </summary>
        private bool blSendMail;
        /// <summary>
        /// Overwritten with scSettings.NumberOfPings on every LoadNodeConfig and passed to the ping
        /// checker's StartCheck.
        /// </summary>
        public int intPingTrials = 5;
        /// <summary>
        /// Per-run permissions for automatic checks. They start true so the first run performs
        /// everything configured, and the finally block of chkNode clears all of them. A check
        /// therefore runs automatically again only after something sets its flag back to true,
        /// while a manual start (blStrartManuell) ignores these flags entirely.
        /// </summary>
        public bool blCheckWMIEventLog = true;
        public bool blCheckWMIDisk = true;
        public bool blCheckWMIService = true;
        public bool blCheckWMIProcess = true;
        public bool blCheckPing = true;
        public bool blCheckPort = true;
        public bool blCheckSNMP = true;
        public bool blCheckPowerQuery = true;
        public bool blCheckSFTPSSH = true;
        /// <summary>
        /// Time the last mail was queued. It is compared by calendar day only, so a node whose
        /// error state does not change is mailed at most once per day: a mail queued at 08:00
        /// blocks further unchanged mails until midnight.
        /// </summary>
        private DateTime MessageSendTime = DateTime.MinValue;
        /// <summary>
        /// Active time-window rows selected for TTID in LoadNodeConfig. checkTimeSpan walks them,
        /// and a null value means no window applies.
        /// </summary>
        private DataRow[] TimeSpanRows;
        /// <summary>
        /// Time table key from TTIDFK, -1 before loading. StartBackgroundRefresh consults
        /// checkTimeSpan only when it is greater than 0.
        /// </summary>
        private int TTID = -1;

        /// <summary>
        /// While true, NodeCheckStart and NodeChecked are not raised, and chkNode skips fetching
        /// the start-of-run result tables.
        /// </summary>
        public bool blRemoveNode;           // Standor wird ganz entfernt
        /// <summary>
        /// Logging flag from the constructor. LoadNodeConfig hands it to NodeProtocol on
        /// initialisation, and it decides whether event log history is loaded there.
        /// </summary>
        private bool writeProtocol;
        /// <summary>
        /// Protocol store that every check writes its scopes and results into. getNodeInfo and
        /// chkNode read result tables from it, FormProtocol receives it, and clear disposes it and
        /// sets it to null.
        /// </summary>
        private StatusProtocol NodeProtocol = new StatusProtocol();
        /// <summary>
        /// The dataset passed to the constructor. All configuration lookups, the editNode save and
        /// the SNMP table reload use it. clear disposes it, so a dataset shared between several
        /// nodes is disposed by the first node that is cleared.
        /// </summary>
        private NodeWatchDataSet nodeWatchDataSet1;
        public NodeWatchDataSet refDataSet;
        /// <summary>
        /// The tbl_Nodes row for NodeID, found by primary key in LoadNodeConfig. It stays null
        /// until then, and chkNode writes SNMP-reported inventory values back into it.
        /// </summary>
        private DataRow nodeRow;
        /// <summary>
        /// A single instance reused for every event this node raises and returned by getNodeInfo.
        /// Handlers that keep a reference see it change on later runs and configuration reloads.
        /// </summary>
        private CustomEventArgs customEventArg = new CustomEventArgs();

        // Check Überwachungsobjekte 
        private bool passiv = true;
        /// <summary>
        /// Which checks are configured for the node. LoadNodeConfig sets a flag true when matching
        /// active rows exist, check() overwrites all of them, and refreshConfiguration clears them
        /// before reloading. chkWMI is derived from the disk, service, event log and process flags.
        /// </summary>
        public bool chkICMP = false;
        public bool chkPort = false;
        public bool chkDisk = false;
        public bool chkService = false;
        public bool chkEventLog = false;
        public bool chkProcess = false;
        public bool chkSNMP = false;
        public bool chkPowerQuery = false;
        public bool chkSFTPSSH = false;
        public bool chkWMI = false;

        // Check Thread
        private bool blBusy = false;
        /// <summary>
        /// Initialised to true and never changed in this class, so StartBackgroundRefresh always
        /// takes the BackgroundWorker branch here.
        /// </summary>
        private bool blBackground = true;
        /// <summary>
        /// True from RunWorkerAsync until WorkerEnd finishes. While it is set,
        /// StartBackgroundRefresh refuses to start another run and Dispose defers clear until
        /// WorkerEnd.
        /// </summary>
        private bool bgWork = false;
        /// <summary>
        /// Reset at the start of each run and set true only in the exception handler of chkNode.
        /// WorkerEnd copies it into CustomEventArgs.Aborted.
        /// </summary>
        private bool aborted = false;
        private Color backColor;

        // Client Feedback Variablen
        public string group = "";
        /// <summary>
        /// Display names resolved in LoadNodeConfig from DIM_Location and, above, DIM_Group and
        /// DIM_Page via the node row's foreign keys. location and group also appear in the mail
        /// header.
        /// </summary>
        public string location = "";
        public string page = "";
        public string name;
        /// <summary>
        /// Set to the Nodename column by LoadNodeConfig. reboot and shutdown use it as the WMI host
        /// name, and the dialogs use it as their title, so it must be resolvable as a host for
        /// those calls.
        /// </summary>
        public string text;

        // Status-Informationen
        private clState PingStatus = new clState();
        /// <summary>
        /// Per-check state objects. Each is replaced by the object returned from a checker's
        /// StartCheck, so references handed out earlier keep the old object. chkNode folds them
        /// into Status, WorkerEnd hands them to NodeChecked, and LoadNodeConfig resets those whose
        /// check is not configured.
        /// </summary>
        private clState PortStatus = new clState();
        private clState DiskStatus = new clState();
        private clState SvcStatus = new clState();
        private clState EvtStatus = new clState();
        private clState ProcessStatus = new clState();
        private clState SNMPStatus = new clState();
        private clState PowerQueryStatus = new clState();
        private clState SFTPSSHStatus = new clState();
        /// <summary>
        /// Aggregate node state. chkNode resets it to Undefined at the start of a run and passes
        /// each check's state to SetState; clState decides how those states combine. getState
        /// returns this live object.
        /// </summary>
        private clState Status = new clState();
        /// <summary>
        /// Filled by addNodeAddress only. chkNode uses the ping checker's own address list instead
        /// of this one.
        /// </summary>
        public List<string> NodeAddresses = new List<string>();
        private List<string> ProtocolListOverview = new List<string>();
        /// <summary>
        /// Cleared at the start of every chkNode run and given a failure line and the exception
        /// message when the run throws.
        /// </summary>
        private List<string> ProtocolList = new List<string>();
        private List<string> ProtocolDetail = new List<string>();
        private List<string> ProtocolListICMP = new List<string>();
        private List<string> ProtocolDetailICMP = new List<string>();
        private List<string> ProtocolListPort = new List<string>();
        private List<string> ProtocolDetailPort = new List<string>();
        private List<string> ProtocolListEventLog = new List<string>();
        private List<string> ProtocolDetailEventLog = new List<string>();
        public string NodeName;  // Nur für Anzeige
        public string DisplayName;
        /// <summary>
        /// In chkNode this becomes the first key of the ping checker's address list before SNMP and
        /// WMI run. If that list is empty, it keeps its earlier value. It also appears in the mail
        /// header and as NodeText in the event args.
        /// </summary>
        public string NodeAddress;
        /// <summary>
        /// Primary key of the node in tbl_Nodes. It must be set before LoadNodeConfig, and it
        /// filters all per-node rows and the editNode binding.
        /// </summary>
        public int NodeID = 0;
        public int nodeType = 0;
        /// <summary>
        /// Upper-cased ProtocolID column. NodeProtocol registers the workstation and loads event
        /// log history under this key.
        /// </summary>
        public string NodeProtocolName;
        public string[,] protocolOverview = new string[5, 3];
        /// <summary>
        /// First active IP row of this node in table order, or empty if there is none. The dialogs,
        /// LocationAutodetect, the fallback WMI connection and SFTP rows without a host name use
        /// it.
        /// </summary>
        private string strFirstIP = string.Empty;
        /// <summary>
        /// Set by StartBackgroundRefresh and reset by WorkerEnd. While true, every configured check
        /// runs regardless of its blCheck flag or its script/SFTP due time, and NextCheckTime
        /// values are not advanced.
        /// </summary>
        private bool blStrartManuell = false;
        /// <summary>
        /// Set by Dispose. WorkerEnd calls clear when it is set, so disposal requested during a
        /// background run happens after that run finishes.
        /// </summary>
        private bool blDispose = false;

        /// <summary>
        /// Only stores the dataset and the logging flag; no configuration is read here, so
        /// LoadNodeConfig(true) is needed before the node can be checked.
        /// </summary>
        public knoten(NodeWatchDataSet nodeWatchDataSet, bool logging = false)
        {
            writeProtocol = logging;
            nodeWatchDataSet1 = nodeWatchDataSet;
        }

        /// <summary>
        /// Replaces each per-check result table in the shared event args with a fresh table from
        /// NodeProtocol, disposing the previous table first. Event log results come from
        /// getEventLogResult, and all others come from getSubject. The same customEventArg instance
        /// used for events is returned, not a copy.
        /// </summary>
        public CustomEventArgs getNodeInfo()
        {
            if (customEventArg.Check.Ping.tblResult != null) { customEventArg.Check.Ping.tblResult.Dispose(); }
            customEventArg.Check.Ping.tblResult = NodeProtocol.getSubject(Protocol.ICMP);
            if (customEventArg.Check.Port.tblResult != null) { customEventArg.Check.Port.tblResult.Dispose(); }
            customEventArg.Check.Port.tblResult = NodeProtocol.getSubject(Protocol.Port);
            if (customEventArg.Check.Disk.tblResult != null) { customEventArg.Check.Disk.tblResult.Dispose(); }
            customEventArg.Check.Disk.tblResult = NodeProtocol.getSubject(Protocol.Disk);
            if (customEventArg.Check.Service.tblResult != null) { customEventArg.Check.Service.tblResult.Dispose(); }
            customEventArg.Check.Service.tblResult = NodeProtocol.getSubject(Protocol.Service);
            if (customEventArg.Check.Process.tblResult != null) { customEventArg.Check.Process.tblResult.Dispose(); }
            customEventArg.Check.Process.tblResult = NodeProtocol.getSubject(Protocol.Process);
            if (customEventArg.Check.EventLog.tblResult != null) { customEventArg.Check.EventLog.tblResult.Dispose(); }
            customEventArg.Check.EventLog.tblResult = NodeProtocol.getEventLogResult(Protocol.EventLog);
            if (customEventArg.Check.SNMP.tblResult != null) { customEventArg.Check.SNMP.tblResult.Dispose(); }
            customEventArg.Check.SNMP.tblResult = NodeProtocol.getSubject(Protocol.SNMP);
            if (customEventArg.Check.PowerQuery.tblResult != null) { customEventArg.Check.PowerQuery.tblResult.Dispose(); }
            customEventArg.Check.PowerQuery.tblResult = NodeProtocol.getSubject(Protocol.PowerQuery);
            if (customEventArg.Check.SFTPSSH.tblResult != null) { customEventArg.Check.SFTPSSH.tblResult.Dispose(); }
            customEventArg.Check.SFTPSSH.tblResult = NodeProtocol.getSubject(Protocol.SFTPSSH);
            return customEventArg;
        }

        // Events
        public event del_NodeClick NodeClick;
        public delegate void del_NodeClick(knoten node, CustomEventArgs e);

        /// <summary>
        /// Raised at the end of every LoadNodeConfig, including reloads through
        /// refreshConfiguration and editNode.
        /// </summary>
        public event del_NodeConfigChanged Node_OnConfigChanged;
        public delegate void del_NodeConfigChanged(knoten node, CustomEventArgs e);

        /// <summary>
        /// Raised by WorkerEnd after a run, unless blRemoveNode is set, with the per-check
        /// statuses, Aborted, Stopped and EventLogErrorCount filled in.
        /// </summary>
        public event del_NodeChecked NodeChecked;
        public delegate void del_NodeChecked(knoten node, CustomEventArgs e);

        /// <summary>
        /// Raised from UpdateProgressBar when a background run reports progress 0. The synchronous
        /// path of StartBackgroundRefresh does not raise it.
        /// </summary>
        public event del_NodeCheckStart NodeCheckStart;
        public delegate void del_NodeCheckStart(knoten node, CustomEventArgs e);

        /// <summary>
        /// Raised by StartBackgroundRefresh instead of a check when checkTimeSpan reports an active
        /// window and the start is not manual.
        /// </summary>
        public event del_NodeOffline NodeOffline;
        public delegate void del_NodeOffline(knoten node, CustomEventArgs e);

        /// <summary>
        /// Raised by StartBackgroundRefresh instead of a check when blMaintenance is set and the
        /// start is not manual.
        /// </summary>
        public event del_NodeMaintenance NodeMaintenance;
        public delegate void del_NodeMaintenance(knoten node, CustomEventArgs e);

        /// <summary>
        /// Returns the live aggregate object, so a caller holding it sees the resets and updates of
        /// later runs.
        /// </summary>
        public clState getState() 
        {
            return Status;
        }

        /// <summary>
        /// Only stores the values. The WMI connection picks them up when connectionParameter runs,
        /// which LoadNodeConfig does immediately after this call.
        /// </summary>
        public void SetConn(string Username, SecureString Password, string Authority)
        {
            ConnUser = Username;
            ConnPW = Password;
            ConnAuth = Authority;
        }

        /* ##########################################################################
        ' FUNCTION check: 
        ' Beschreibung: setzt die Statusvariable auf den Standardstatus zurück und Initialisiert alle Check-Variablen
        '############################################################################ */
        public void check(bool ICMP = true, bool Disk = false, bool services = false, bool eventLog = false, bool Port = false, bool Process = false, bool SNMP = false, bool PowerQuery = false, bool SFTPSSH = false)
        {
            // Overwrites every flag, so a check not named in the call is switched off; the
            // defaults enable ping only. Only the flags change: the checker objects keep their
            // address, port, disk, service and process lists.
            chkICMP = ICMP;
            chkDisk = Disk;
            chkService = services;
            chkEventLog = eventLog;
            chkPort = Port;
            chkProcess = Process;
            chkSNMP = SNMP;
            chkPowerQuery = PowerQuery;
            chkSFTPSSH = SFTPSSH;
            // Derived in the same way as in LoadNodeConfig: true when any of the four WMI-based
            // checks is on.
            chkWMI = chkService | chkEventLog | chkProcess | chkDisk;
        }
        
        /* ##########################################################################
        ' FUNCTION NodeStatus: 
        ' Beschreibung: Rückgabefunktion des Status
        '############################################################################ */
        public NodeState NodeStatus { get { return Status.GetState; } }

        /* ##########################################################################
        ' FUNCTION NodeStatusColor: 
        ' Beschreibung: Rückgabefunktion der Statusfarbe
        '############################################################################ */
        public Color NodeStatusColor { get { return Status.GetColor(); } }

        /* ##########################################################################
        ' FUNCTION StatusICMP: 
        ' Beschreibung: Rückgabefunktion des ICMP-Status
        '############################################################################ */
        public bool StatusICMP { get { return !PingStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusPortscan: 
        ' Beschreibung: Rückgabefunktion des Port-Status
        '############################################################################ */
        public bool StatusPortscan { get { return !PortStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusDisk: 
        ' Beschreibung: Rückgabefunktion des Disk-Status
        '############################################################################ */
        public bool StatusDisk { get { return !DiskStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusService: 
        ' Beschreibung: Rückgabefunktion des Service-Status
        '############################################################################ */
        public bool StatusService { get { return !SvcStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusEventLog: 
        ' Beschreibung: Rückgabefunktion des EventLog-Status
        '############################################################################ */
        public bool StatusEventLog { get { return !EvtStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusProcess: 
        ' Beschreibung: Rückgabefunktion des Prozesse-Status
        '############################################################################ */
        public bool StatusProcess { get { return !ProcessStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusSNMP: 
        ' Beschreibung: Rückgabefunktion des SNMP-Status
        '############################################################################ */
        public bool StatusSNMP { get { return SNMPStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusPowerQuery: 
        ' Beschreibung: Rückgabefunktion des PowerQuery-Status
        '############################################################################ */
        public bool StatusPowerQuery { get { return PowerQueryStatus.ErrorState; } }

        /* ##########################################################################
        ' FUNCTION StatusSFTPSSH: 
        ' Beschreibung: Rückgabefunktion des SFTP/SSH-Status
        '############################################################################ */
        public bool StatusSFTPSSH { get { return SFTPSSHStatus.ErrorState; } }

        public bool WriteLog { get { return writeProtocol; } }

        /// <summary>
        /// Exposes the guard that chkNode sets for the duration of a run.
        /// </summary>
        public bool busy { get { return blBusy; } }
        public bool bgActive { get { return bgWork; } }

        /* ##########################################################################
        ' FUNCTION addNodeAddress: 
        ' Beschreibung: Fügt dem Knoten eine IP-Adresse hinzu.
        '############################################################################ */
        public void addNodeAddress(string Address, string Name)
        {
            // Only the address is stored, in a list that chkNode does not ping.
            NodeAddresses.Add(Address);
        }

        /// <summary>
        /// Flag values of the WMI Win32Shutdown method. The forced variants add 4 to the base
        /// value, for example ForcedShutdown 5 = Shutdown 1 + 4 and ForcedPowerOff 12 = PowerOff 8
        /// + 4.
        /// </summary>
        public enum ShutDown
        {
            LogOff = 0,
            Shutdown = 1,
            Reboot = 2,
            ForcedLogOff = 4,
            ForcedShutdown = 5,
            ForcedReboot = 6,
            PowerOff = 8,
            ForcedPowerOff = 12
        }

        /// <summary>
        /// Calls Reboot on the Win32_OperatingSystem singleton of the host named by text, using the
        /// shared connection options. Failures are reported with a message box, and the method
        /// returns true whenever it returns normally.
        /// </summary>
        public bool reboot(ManagementScope Scope = null)
        {
            // The @ key selects the single Win32_OperatingSystem instance in root\cimv2 on that
            // host.
            ManagementObject managementProcess = new ManagementObject("\\\\" + text + "\\root\\cimv2:Win32_OperatingSystem=@");
            managementProcess.Scope.Options = connection;
            // Connect runs before the try block, so a connection or credential failure propagates
            // to the caller instead of producing a message box.
            managementProcess.Scope.Connect();
            managementProcess.Scope.Options.EnablePrivileges = true;
            try
            {
                object result = managementProcess.InvokeMethod("Reboot", new object[] { });

                // InvokeMethod returns the method's return value. A null value or any non-zero
                // code is treated as refused and shown to the user.
                if (result == null || (uint)result > 0)
                {
                    _ = MessageBox.Show("Reboot nicht möglich.", "System Neustart");
                }
                else
                {
                    Console.WriteLine("Reboot startet...");
                }
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show(ex.Message, "System Neustart", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            managementProcess.Dispose();
            // The result of the WMI call does not affect the return value.
            return true;
        }

        /// <summary>
        /// Calls Win32Shutdown with ForcedShutdown on the host named by text. Connection and
        /// invocation sit inside the try block, so every failure ends in a message box, and the
        /// method returns true whenever it returns normally.
        /// </summary>
        public bool shutdown(ManagementScope Scope = null)
        {
            ManagementObject managementProcess = new ManagementObject("\\\\" + text + "\\root\\cimv2:Win32_OperatingSystem=@");

            try
            {
                managementProcess.Scope.Options = connection;
                managementProcess.Scope.Options.Impersonation = ImpersonationLevel.Impersonate;
                managementProcess.Scope.Options.EnablePrivileges = true;
                managementProcess.Scope.Connect();

                // The input parameters come from the method definition on the target. Flags takes
                // the enum value 5, and Reserved is set to 0.
                ManagementBaseObject inputParams = managementProcess.GetMethodParameters("Win32Shutdown");
                inputParams["Flags"] = ShutDown.ForcedShutdown;
                inputParams["Reserved"] = 0;

                InvokeMethodOptions invokeMethodOptions = new InvokeMethodOptions();
                // The call is abandoned after 30 seconds if the target does not answer.
                invokeMethodOptions.Timeout = new TimeSpan(0, 0, 0, 30);

                ManagementBaseObject result = managementProcess.InvokeMethod("Win32Shutdown", inputParams, invokeMethodOptions);

                // A non-zero returnValue means Win32Shutdown refused the request; only the console
                // output differs between the two outcomes.
                int intValue = Convert.ToInt32(result["returnValue"]);
                if (result == null || intValue > 0)
                {
                    Console.WriteLine("Reboot nicht möglich.");
                }
                else
                {
                    Console.WriteLine("Reboot startet...");
                }
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show("Fehler: " + ex.Message, "Reboot nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            managementProcess.Dispose();
            return true;
        }

        // Internet Verbindungs-Parameter erstellen
        private void connectionParameter(ref ConnectionOptions SetConnectionParameter)
        {
            // The options are passed by ref so that the connection field itself receives the
            // credentials. Impersonate lets the remote WMI provider act with the supplied
            // identity.
            SetConnectionParameter.Username = ConnUser;
            SetConnectionParameter.SecurePassword = ConnPW;
            SetConnectionParameter.Authority = ConnAuth;
            SetConnectionParameter.Impersonation = ImpersonationLevel.Impersonate;
        }

        /* ##########################################################################
        ' FUNCTION getSystemInfo: 
        ' Beschreibung: Infodialog anzeigen.
        '############################################################################ */
        public bool getSystemInfo(ManagementScope Scope = null)
        {
            // For SNMP-monitored nodes, shows the SNMP information dialog for strFirstIP;
            // otherwise it shows the WMI-based system dialog. If strFirstIP is not a literal
            // address, the first DNS result is used, and a failed lookup throws out of this
            // method.
            if (chkSNMP)
            {
                if (!IPAddress.TryParse(strFirstIP, out IPAddress ipTest))
                {
                    _ = IPAddress.TryParse(Dns.GetHostEntry(strFirstIP).AddressList[0].ToString(), out ipTest);
                }
                if (ipTest != null)
                {
                    FormSNMPInfo systemInfo = new FormSNMPInfo(text, ipTest, NodeID, nodeRow);
                    _ = systemInfo.ShowDialog();
                    systemInfo.Dispose();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // The WMI dialog receives the node name, the first address and the shared connection
            // options.
            FormSystemInfo systemInfo1 = new FormSystemInfo(text, strFirstIP, connection);
            _ = systemInfo1.ShowDialog();
            systemInfo1.Dispose();

            return true;
        }

        /* ##########################################################################
        ' FUNCTION getNodeView: 
        ' Beschreibung: Setzt das Protokollformular ein.
        '############################################################################ */
        public bool getNodeView(ManagementScope Scope = null)
        {
            // Shows the protocol dialog modally over NodeProtocol and the node row, then disposes
            // it. The method returns true in every normal case.
            FormProtocol fProtokoll = new FormProtocol(NodeProtocol, nodeWatchDataSet1, nodeRow, text, connection, strFirstIP);
            _ = fProtokoll.ShowDialog();
            fProtokoll.Dispose();
            return true;
        }

        /* ##########################################################################
        ' FUNCTION refreshConfiguration: 
        ' Beschreibung: Entfernt die hinterlegten Checkobjekte aus den Checklisten und lädt alles neu.
        '############################################################################ */
        public void refreshConfiguration()
        {
            // Clears the checker lists and flags before LoadNodeConfig rebuilds them.
            // LoadNodeConfig only appends to the ping, port, service, process and SNMP lists, so
            // reloading without this clearing would duplicate entries.
            NETCheckPing.clearNodeAddress();
            chkICMP = false;
            NETCheckPort.clearPort();
            chkPort = false;
            WMICheckDisk.clearDisk();
            chkDisk = false;
            WMICheckService.clearService();
            chkService = false;
            WMICheckEventLog.clearEventLog();
            chkEventLog = false;
            WMIcheckProcess.clearProcess();
            chkProcess = false;
            NETCheckSNMP.clearSNMP();
            chkSNMP = false;
            PQCheckScript.clearPowerQuery();
            chkPowerQuery = false;
            // check(false) switches every chk flag off, including SFTP, so only rows found again
            // by LoadNodeConfig turn checks back on.
            check(false);

            LoadNodeConfig();
        }

        /* ##########################################################################
        ' FUNCTION LocationAutodetect: 
        ' Beschreibung: Autodetektion des Standortes bei löschen des Standortes, sucht den passenden Standort.
        '############################################################################ */
        public void LocationAutodetect()
        {
            // Resolves strFirstIP to an IPv4 address and looks up the location for it. It also
            // copies the node row's current location, group and page keys into the Old fields of
            // the event args.
            bool blIPValid = false;

            _ = strFirstIP;
            _ = IPAddress.TryParse(strFirstIP, out IPAddress ip);

            if (ip != null)
            {
                blIPValid = true;
            }
            else
            {
                // For a host name, the first IPv4 address from DNS is used. If DNS returns only
                // IPv6 addresses, nothing after this point runs.
                IPAddress[] addr = Dns.GetHostAddresses(strFirstIP);
                foreach (var currentip in addr)
                {
                    if (currentip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        ip = currentip;
                        blIPValid = true;
                        break;
                    }
                }
            }

            if (blIPValid)
            {
                int locationid = clNetwork.getLocationIDByIP(ip.ToString());

                // The Old IDs let event receivers locate the node under its previous location,
                // group and page.
                customEventArg.OldNodeLocationID = (int?)nodeRow["LocationFK"] ?? 0;
                customEventArg.OldNodeGroupID = (int?)nodeRow["GroupFK"] ?? 0;
                customEventArg.OldNodePageID = (int?)nodeRow["PageFK"] ?? 0;
            }
        }

        /* ##########################################################################
        ' FUNCTION editNode: 
        ' Beschreibung: Knotenklasse - Formular zum editieren anzeigen
        '############################################################################ */
        public void editNode()
        {
            // Seeds both the new and the old location, group and page IDs with the current values.
            // This lets LoadNodeConfig detect a move made in the dialog and set
            // NodeLocationChanged.
            customEventArg.NodeLocationID = (int?)nodeRow["LocationFK"] ?? 0;
            customEventArg.NodeGroupID = (int?)nodeRow["GroupFK"] ?? 0;
            customEventArg.NodePageID = (int?)nodeRow["PageFK"] ?? 0;
            customEventArg.OldNodeLocationID = (int?)nodeRow["LocationFK"] ?? 0;
            customEventArg.OldNodeGroupID = (int?)nodeRow["GroupFK"] ?? 0;
            customEventArg.OldNodePageID = (int?)nodeRow["PageFK"] ?? 0;

            // Master binding restricted to this node. Every other binding below hangs off it,
            // directly or through the IP binding, through the dataset relations, so the dialog
            // shows only this node's rows.
            BindingSource bsNodes = new BindingSource
            {
                DataMember = "tbl_Nodes",
                DataSource = nodeWatchDataSet1,
                Filter = "NodeID=" + NodeID.ToString()
            };
            // Ports follow the current IP address, and event log exclusions follow the current
            // event log protocol row, which gives a three-level master-detail chain.
            BindingSource bsIP = new BindingSource
            {
                AllowNew = true,
                DataMember = "FK_tbl_Nodes_tbl_IPAddress",
                DataSource = bsNodes
            };
            BindingSource bsPortGroup = new BindingSource
            {
                DataMember = "DIM_Portgroup",
                DataSource = nodeWatchDataSet1
            };
            BindingSource bsPorts = new BindingSource
            {
                AllowNew = true,
                DataMember = "FK_tbl_IPAddress_tbl_Ports",
                DataSource = bsIP
            };
            BindingSource bsDisks = new BindingSource
            {
                AllowNew = true,
                DataMember = "FK_tbl_IPAddress_tbl_Disks",
                DataSource = bsNodes,
                Sort = "DriveLetter ASC"
            };
            BindingSource bsServices = new BindingSource
            {
                AllowNew = true,
                DataMember = "FK_tbl_Nodes_tbl_Services",
                DataSource = bsNodes
            };
            BindingSource bsEventLog = new BindingSource
            {
                AllowNew = true,
                DataMember = "FK_tbl_Nodes_tbl_EventLogProtocol",
                DataSource = bsNodes,
            };
            BindingSource bsEventLogExclude = new BindingSource
            {
                DataMember = "FK_tbl_EventLogProtocol_tbl_EventLog",
                DataSource = bsEventLog,
            };
            BindingSource bsProcesses = new BindingSource
            {
                AllowNew = true,
                DataMember = "FK_tbl_Nodes_tbl_Processes",
                DataSource = bsNodes
            };

            FormNode fNode = new FormNode();
            // The dialog edits the dataset in place through these bindings. UpdateAll below saves
            // the changes whatever DialogResult is returned.
            DialogResult DR = fNode.editNode(nodeWatchDataSet1, nodeRow, bsIP, bsPorts, bsDisks, bsServices, bsEventLog, bsEventLogExclude, bsProcesses);
            fNode.Dispose();

            try
            {
                NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter tblAdNodes;
                NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter tblAdIP;
                NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter tblAdDisks;
                NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter tblAdServices1;
                NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter tblAdEventLog;
                NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter tblAdPorts;
                NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter tblDIMGroup;
                NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter tblDIMLocation;
                NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter tblAdProcesses;
                NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter tblDIMPortgroup;
                NodeWatchDataSetTableAdapters.DIM_EventLogWatchTableAdapter tblDIMEventlog;
                NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter tblAdAuth;

                tblAdProcesses = new NodeWatchDataSetTableAdapters.tbl_ProcessesTableAdapter();
                tblAdServices1 = new NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter();
                tblDIMGroup = new NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
                tblDIMLocation = new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
                tblDIMPortgroup = new NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter();
                tblDIMEventlog = new NodeWatchDataSetTableAdapters.DIM_EventLogWatchTableAdapter();
                tblAdAuth = new NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
                tblAdNodes = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
                NodeWatchDataSetTableAdapters.TableAdapterManager TAManager = new NodeWatchDataSetTableAdapters.TableAdapterManager();
                tblAdDisks = new NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter();
                NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter tblAdEventLogProto = new NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter();
                tblAdEventLog = new NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter();
                tblAdIP = new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter();
                tblAdPorts = new NodeWatchDataSetTableAdapters.tbl_PortsTableAdapter();

                // Only the node tables edited in the dialog get adapters. Lookup and unrelated
                // tables are set to null so UpdateAll does not write them.
                TAManager.BackupDataSetBeforeUpdate = false;
                TAManager.DIM_EventLogWatchTableAdapter = null;
                TAManager.DIM_GroupTableAdapter = null;
                TAManager.DIM_LocationTableAdapter = null;
                TAManager.DIM_LogonTypeTableAdapter = null;
                TAManager.DIM_PortgroupTableAdapter = null;
                TAManager.tbl_AddressTableAdapter = null;
                TAManager.tbl_ADEclObjectTableAdapter = null;
                TAManager.tbl_ADGroupsTableAdapter = null;
                TAManager.tbl_ADUsersTableAdapter = null;
                TAManager.tbl_AuthTableAdapter = null;
                TAManager.tbl_ContactTableAdapter = null;
                TAManager.tbl_DisksTableAdapter = tblAdDisks;
                TAManager.tbl_EmergencyTableAdapter = null;
                TAManager.tbl_EventLogProtocolTableAdapter = tblAdEventLogProto;
                TAManager.tbl_EventLogTableAdapter = tblAdEventLog;
                TAManager.tbl_IPAddressTableAdapter = tblAdIP;
                TAManager.tbl_NetworksTableAdapter = null;
                TAManager.tbl_NodesTableAdapter = tblAdNodes;
                TAManager.tbl_NodeToEmergencyTableAdapter = null;
                TAManager.tbl_PortGroupTableAdapter = null;
                TAManager.tbl_PortsTableAdapter = tblAdPorts;
                TAManager.tbl_ProcessesTableAdapter = tblAdProcesses;
                TAManager.tbl_ServicesTableAdapter = tblAdServices1;
                // Inserts run before updates and deletes, so new parent rows exist before child
                // rows reference them.
                TAManager.UpdateOrder = NodeWatchDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
                // Constraint checking is switched off on the shared dataset before saving and is
                // not switched back on here.
                nodeWatchDataSet1.EnforceConstraints = false;
                TAManager.UpdateAll(nodeWatchDataSet1);

                // SNMP tables are reloaded into the dataset after every save.
                clSNMPTableTools snmpTableTools = new clSNMPTableTools();
                snmpTableTools.load_SNMP_Tables(nodeWatchDataSet1);

                // Only OK rebuilds the checker configuration. Other results still saved the edits,
                // but the checks keep running with the old configuration until the next reload.
                if (DR == DialogResult.OK)
                {
                    refreshConfiguration();
                }
            }
            catch (Exception Ex)
            {
                // Any save or reload exception is shown to the user and not rethrown, so the
                // binding sources below are still disposed.
                _ = MessageBox.Show("Fehler beim speichern - SaveItem_Click\n" + Ex.Message + "\n");
            }
            fNode.Dispose();
            // The binding sources exist only for the dialog and are disposed here.
            bsNodes.Dispose();
            bsIP.Dispose();
            bsPortGroup.Dispose();
            bsPorts.Dispose();
            bsDisks.Dispose();
            bsServices.Dispose();
            bsEventLog.Dispose();
            bsEventLogExclude.Dispose();
            bsProcesses.Dispose();

        }

        /* ##########################################################################
        ' FUNCTION chkNode: 
        ' Beschreibung: THREAD!! - Durchführung der Prüfung.
        '############################################################################ */
        public void chkNode()
        {
            // A call arriving while a run is active returns immediately without doing anything.
            if (blBusy)
            {
                return;
            }

            blBusy = true;
            aborted = false;
            // The previous run's error flag is kept before blErrorState starts again from false.
            blLastErrorState = blErrorState;
            blErrorState = false;
            checkStartTime = DateTime.Now;
            // The colour is only set when at least one check is configured; a node with no checks
            // gets the passive colour at the end of the run.
            if (chkICMP || chkDisk || chkService || chkEventLog || chkPort || chkProcess || chkSNMP || chkPowerQuery)
            {
                backColor = NodeBackColor.Good;
            }

            // The aggregate is rebuilt from scratch every run, while the per-check states below
            // keep their last value when a check is skipped.
            Status.ResetState(NodeState.Undefined);
            ProtocolList.Clear();
            ProtocolDetail.Clear();

            // When a start handler exists, the result tables are fetched from NodeProtocol before
            // any check writes new results.
            if (blRemoveNode == false && NodeCheckStart != null)
            {
                customEventArg.Check.Ping.tblResult = NodeProtocol.getSubject(Protocol.ICMP);
                customEventArg.Check.Port.tblResult = NodeProtocol.getSubject(Protocol.Port);
                customEventArg.Check.Disk.tblResult = NodeProtocol.getSubject(Protocol.Disk);
                customEventArg.Check.Service.tblResult = NodeProtocol.getSubject(Protocol.Service);
                customEventArg.Check.Process.tblResult = NodeProtocol.getSubject(Protocol.Process);
                customEventArg.Check.EventLog.tblResult = NodeProtocol.getEventLogResult(Protocol.EventLog);
                customEventArg.Check.SNMP.tblResult = NodeProtocol.getSubject(Protocol.SNMP);
                customEventArg.Check.PowerQuery.tblResult = NodeProtocol.getSubject(Protocol.PowerQuery);
            }
            
            try
            {
                NodeState lastIPState;

                // ICMP - Access - Überprüfen ob Knoten erreichbar ist.
                if (blCheckSNMPOnly == false)
                {
                    // Equivalent to chkICMP and no stop request and (blCheckPing or manual start).
                    // The same pattern gates every later check.
                    if ((chkICMP && stopCheck == false && blCheckPing) | (chkICMP && stopCheck == false && blStrartManuell))
                    {
                        lastIPState = PingStatus.GetState;
                        PingStatus.ResetState(NodeState.Undefined);
                        // A scope entry is written first with the previous state, so the protocol
                        // records what the state was before this run.
                        NodeProtocol.add_Scope(Protocol.ICMP, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                        // The ping checker returns a new state object, which replaces the old one.
                        PingStatus = NETCheckPing.StartCheck(ref stopCheck, NodeProtocol, intPingTrials);
                    }
                }

                // Knoten ist offline
                if ((int)nodeRow["PingErrorState"] == 200 && PingStatus.ErrorState)
                {
                    PingStatus.SetState(NodeState.Offline);
                }

                // Port - Access - Überprüfen ob Ports erreichbar sind.
                if (blCheckSNMPOnly == false)
                {
                    // Port checks run even for an offline node, because they sit before the
                    // offline test.
                    if ((chkPort && stopCheck == false && blCheckPort) | (chkPort && stopCheck == false && blStrartManuell))
                    {
                        lastIPState = PortStatus.GetState;
                        PortStatus.ResetState(NodeState.Undefined);
                        NodeProtocol.add_Scope(Protocol.Port, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                        PortStatus = NETCheckPort.StartCheck(NodeProtocol);
                    }
                }

                // Everything in this block needs the node to be reachable by the rule above. A
                // node whose ping failed without the 200 setting still gets SNMP, scripts and
                // SFTP, and gets WMI only when no ping check is configured.
                if (PingStatus.GetState != NodeState.Offline)
                {
                    //SNMP - Access
                    if ((chkSNMP && stopCheck == false && blCheckSNMP) | (chkSNMP && stopCheck == false && blStrartManuell) | (chkSNMP && stopCheck == false && blCheckSNMPOnly == true))
                    {
                        // SNMP also runs when blCheckSNMPOnly is set, even though blCheckSNMP is
                        // false.
                        lastIPState = SNMPStatus.GetState;
                        SNMPStatus.ResetState(NodeState.Undefined);

                        // The target is the first address in the ping checker's list, not
                        // strFirstIP.
                        if (NETCheckPing.NodeAddresses.Count != 0)
                        {
                            NodeAddress = NETCheckPing.NodeAddresses.ElementAt(0).Key;
                        }
                        else
                        {
                            NodeAddress = NodeAddress;
                        }

                        // If the address cannot be resolved, only an error scope is written and
                        // SNMPStatus stays at Undefined from the reset above.
                        if (clNetwork.getIPAddress(NodeAddress, out IPAddress ip))
                        {
                            // Port and agent settings come from the node row. Missing
                            // authentication, hash and encryption values fall back to 0 through
                            // the null-coalescing casts.
                            NETCheckSNMP.setTarget(ip, (int)nodeRow["SNMPPort"], 2000, 3);
                            NETCheckSNMP.Agent(nodeRow["ReadCommunity"].ToString(), (SnmpSharpNet.SnmpVersion)nodeRow["SNMPVersion"], (int?)nodeRow["SNMPAuth"] ?? 0, (SnmpSharpNet.AuthenticationDigests)((int?)nodeRow["SNMPAuthHash"] ?? 0), (SnmpSharpNet.PrivacyProtocols)((int?)nodeRow["SNMPEncryption"] ?? 0));
                            NodeProtocol.add_Scope(Protocol.SNMP, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                            // The target is closed right after the check, so each run opens a
                            // fresh SNMP session.
                            SNMPStatus = NETCheckSNMP.StartCheck(NodeProtocol, true);
                            NETCheckSNMP.closeTarget();
                            // Inventory values reported by the agent are written into the node row
                            // only when they differ from the stored text. Location and Description
                            // also refresh the display text, with a placeholder when the new value
                            // is empty.
                            for (int i = 0; i < NETCheckSNMP.dictFieldUpdate.Count; i++)
                            {
                                string strNewValue = "";

                                if (NETCheckSNMP.dictFieldUpdate.TryGetValue(scUpdateField.LocationText, out strNewValue))
                                {
                                    if (nodeRow["Location"].ToString() != strNewValue)
                                    {
                                        nodeRow["Location"] = strNewValue;
                                        // An empty location shows the placeholder text instead of
                                        // an empty string.
                                        customEventArg.LocationText = ((string)nodeRow["Location"] ?? "") == "" ? "[Standort nicht gepflegt]" : (string)nodeRow["Location"];
                                    }
                                }

                                if (NETCheckSNMP.dictFieldUpdate.TryGetValue(scUpdateField.Serialnumber, out strNewValue))
                                {
                                    if (nodeRow["SerialNumber"].ToString() != strNewValue)
                                    {
                                        nodeRow["SerialNumber"] = strNewValue;
                                    }
                                }

                                if (NETCheckSNMP.dictFieldUpdate.TryGetValue(scUpdateField.ServiceTag, out strNewValue))
                                {
                                    if (nodeRow["ServiceTag"].ToString() != strNewValue)
                                    {
                                        nodeRow["ServiceTag"] = strNewValue;
                                    }
                                }

                                if (NETCheckSNMP.dictFieldUpdate.TryGetValue(scUpdateField.Modell, out strNewValue))
                                {
                                    if (nodeRow["MODELL"].ToString() != strNewValue)
                                    {
                                        nodeRow["MODELL"] = strNewValue;
                                    }
                                }

                                if (NETCheckSNMP.dictFieldUpdate.TryGetValue(scUpdateField.Description, out strNewValue))
                                {
                                    if (nodeRow["Description"].ToString() != strNewValue)
                                    {
                                        nodeRow["Description"] = strNewValue;
                                        customEventArg.Description = ((string)nodeRow["Description"] ?? "") == "" ? "[Keine Beschreibung vorhanden]" : (string)nodeRow["Description"];
                                    }
                                }
                            }
                        }
                        else
                        {
                            NodeProtocol.add_Scope(Protocol.SNMP, ProtocolStatus.Error, DateTime.Now, 0, (int)lastIPState);
                        }
                    }

                    if (blCheckSNMPOnly == false)
                    {
                        // Connect to Client and open ManagedObject connection
                        if (((blCheckWMIEventLog && chkEventLog) | (blCheckWMIDisk && chkDisk) | (blCheckWMIService && chkService) | (blCheckWMIProcess && chkProcess) | ((chkEventLog || chkDisk || chkService || chkProcess) && (stopCheck == false && blStrartManuell))))
                        {
                            // One WMI scope is built per run for the first ping address. It is
                            // connected at most once and then shared by the disk, service, process
                            // and event log checks in this fixed order.
                            blWMIConnectionError = false;
                            if (NETCheckPing.NodeAddresses.Count != 0)
                            {
                                NodeAddress = NETCheckPing.NodeAddresses.ElementAt(0).Key;
                            }
                            else
                            {
                                NodeAddress = NodeAddress;
                            }
                            // The scope carries the shared connection options with the configured
                            // credentials.
                            ManagementScope Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), connection);

                            //  WMI ManagementScope vorbereiten
                            if (blWMIConnectionError == false)
                            {
                                Scope1.Options.EnablePrivileges = true;

                                if (stopCheck == false)
                                {
                                    // The scope is opened only when ping is configured and its
                                    // state is at most Good_Timeout in NodeState order, or when no
                                    // ping check is configured at all. In other cases the checks
                                    // below are skipped as well, and blWMIConnectionError stays
                                    // false.
                                    if ((chkICMP && PingStatus.GetState <= NodeState.Good_Timeout && (chkDisk || chkService || chkEventLog || chkProcess)) || (chkICMP == false && (chkDisk || chkService || chkEventLog || chkProcess)))
                                    {
                                        // openConnection may replace Scope1 with its fallback
                                        // scope, and that scope is the one passed to the checks.
                                        blWMIConnectionError = !openConnection(ref Scope1);
                                    }
                                }
                            }

                            //  Laufwerksprüfung
                            if (blCheckSNMPOnly == false)
                            {
                                // Each WMI check repeats the reachability rule and is gated by its
                                // own blCheck flag or a manual start.
                                if ((stopCheck == false && blCheckWMIDisk) | (stopCheck == false && blStrartManuell))
                                {
                                    if ((chkDisk && chkICMP && PingStatus.GetState <= NodeState.Good_Timeout) | (chkDisk && chkICMP == false))
                                    {
                                        lastIPState = DiskStatus.GetState;
                                        DiskStatus.ResetState(NodeState.Undefined);
                                        NodeProtocol.add_Scope(Protocol.Disk, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                                        WMICheckDisk.setIPAddress = NodeAddress;
                                        // The disk checker receives the shared scope, the
                                        // connection error flag and the options, and returns a new
                                        // state object.
                                        DiskStatus = WMICheckDisk.StartCheck(ref Scope1, blWMIConnectionError, connection, NodeProtocol);
                                    }
                                }
                            }

                            //  Servicesprüfung
                            if (blCheckSNMPOnly == false)
                            {
                                // The service check uses the same gating and scope as the disk
                                // check.
                                if ((stopCheck == false && blCheckWMIService) | (stopCheck == false && blStrartManuell))
                                {
                                    if ((chkService && chkICMP && PingStatus.GetState <= NodeState.Good_Timeout) | (chkService && chkICMP == false))
                                    {
                                        lastIPState = SvcStatus.GetState;
                                        SvcStatus.ResetState(NodeState.Undefined);
                                        NodeProtocol.add_Scope(Protocol.Service, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                                        WMICheckService.setIPAddress = NodeAddress;
                                        SvcStatus = WMICheckService.StartCheck(ref Scope1, blWMIConnectionError, connection, NodeProtocol);
                                    }
                                }
                            }

                            //  Prozessprüfung
                            if (blCheckSNMPOnly == false)
                            {
                                // The process check uses the same gating and scope as the disk
                                // check.
                                if ((stopCheck == false && blCheckWMIProcess) | (stopCheck == false && blStrartManuell))
                                {
                                    if ((chkProcess && chkICMP && PingStatus.GetState <= NodeState.Good_Timeout) | (chkProcess && chkICMP == false))
                                    {
                                        lastIPState = ProcessStatus.GetState;
                                        ProcessStatus.ResetState(NodeState.Undefined);
                                        NodeProtocol.add_Scope(Protocol.Process, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                                        WMIcheckProcess.setIPAddress = NodeAddress;
                                        ProcessStatus = WMIcheckProcess.StartCheck(ref Scope1, blWMIConnectionError, connection, NodeProtocol);
                                    }
                                }
                            }

                            //  EventLogprüfung
                            if (blCheckSNMPOnly == false)
                            {
                                // EventErrorCount is reset to 0 whenever this branch is entered,
                                // even if the event log check does not run, so WorkerEnd then
                                // reports 0 errors.
                                if ((stopCheck == false && blCheckWMIEventLog) | (stopCheck == false && blStrartManuell))
                                {
                                    WMICheckEventLog.EventErrorCount = 0;
                                    if ((chkEventLog && chkICMP && PingStatus.GetState <= NodeState.Good_Timeout) | (chkEventLog && chkICMP == false))
                                    {
                                        lastIPState = EvtStatus.GetState;
                                        EvtStatus.ResetState(NodeState.Undefined);
                                        NodeProtocol.add_Scope(Protocol.EventLog, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                                        WMICheckEventLog.setIPAddress = NodeAddress;
                                        EvtStatus = WMICheckEventLog.StartCheck(ref stopCheck, ref Scope1, blWMIConnectionError, connection, NodeProtocol);
                                    }
                                }
                            }
                            // The scope is released at the end of this run's WMI work.
                            Scope1 = null;

                        }
                    }

                    //  SKRIPTprüfung
                    if (blCheckSNMPOnly == false)
                    {
                        // Scripts are gated by blCheckPowerQuery or a manual start, and by the
                        // same reachability rule as the WMI checks.
                        if ((stopCheck == false && blCheckPowerQuery) | (stopCheck == false && blStrartManuell))
                        {
                            if ((chkPowerQuery && chkICMP && PingStatus.GetState <= NodeState.Good_Timeout) | (chkPowerQuery && chkICMP == false))
                            {
                                bool PowerQueryFirst;
                                PowerQueryFirst = true;
                                lastIPState = PowerQueryStatus.GetState;
                                clState tLastState = new clState();
                                double d;

                                // Each script row carries its own schedule. Only rows that are due
                                // run, and their results are folded into one combined state.
                                foreach (DataRow Query in PQCheckScript.tblScripts.Rows)
                                {
                                    // A row is due when its NextCheckTime has passed and it is
                                    // active; a manual start runs every row, including inactive
                                    // ones.
                                    if (((DateTime)Query["NextCheckTime"] <= DateTime.Now && (bool)Query["Active"] == true) | blStrartManuell)
                                    {
                                        // The reset and the scope entry happen only once, at the
                                        // first due row, so a run with no due rows leaves
                                        // PowerQueryStatus unchanged.
                                        if (PowerQueryFirst == true)
                                        {
                                            PowerQueryStatus.ResetState(NodeState.Undefined);
                                            NodeProtocol.add_Scope(Protocol.PowerQuery, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);
                                            PowerQueryFirst = false;
                                        }

                                        // Each script result is passed into tLastState through
                                        // SetState, so the combined state reflects all scripts run
                                        // in this pass.
                                        tLastState.SetState(PQCheckScript.StartCheck(Query, ref stopCheck, NodeProtocol).GetState);
                                        d = (int)Query["Interval"];
                                        // The next time advances from the previous scheduled time
                                        // rather than from now. For example, 10:00:00 with
                                        // Interval 300 becomes 10:05:00, so after a long pause the
                                        // row stays due on the following runs until its time
                                        // passes now.
                                        if (!blStrartManuell) Query["NextCheckTime"] = ((DateTime)Query["NextCheckTime"]).AddSeconds(d);
                                    }

                                    if (stopCheck == true) break;
                                    // The protocol is saved after every script row unless a stop
                                    // was requested.
                                    if (stopCheck == false && !(NodeProtocol == null)) { NodeProtocol.save(); }
                                }

                                // The combined state is published only if at least one script ran.
                                // The notification copy then feeds WorkerEnd's colour.
                                if (PowerQueryFirst == false)
                                {
                                    PowerQueryStatus = tLastState;
                                    PQCheckScript.Notification.ErrorState = PowerQueryStatus.ErrorState;
                                    PQCheckScript.Notification.StateColor = PowerQueryStatus.GetColor();
                                }
                            }
                        }
                    }

                    //  SFTP/SSHprüfung
                    if (blCheckSNMPOnly == false)
                    {
                        // SFTP/SSH is gated only by chkSFTPSSH and its flag or a manual start, not
                        // by the ping reachability rule.
                        if ((stopCheck == false && blCheckSFTPSSH) | (stopCheck == false && blStrartManuell))
                        {
                            // Due handling matches the script loop: each active row runs once its
                            // NextCheckTime has passed, and its time advances by Interval seconds
                            // unless the start is manual.
                            if ((chkSFTPSSH == true))
                            {
                                bool SFTPSSHFirst;
                                SFTPSSHFirst = true;
                                lastIPState = SFTPSSHStatus.GetState;
                                clState tLastState = new clState();
                                double d;

                                // The loop walks the private copy made in LoadNodeConfig, so
                                // schedule changes never touch the shared dataset.
                                foreach (DataRow fSFTPSSH in SFTPSSH.tblSFTP.Rows)
                                {
                                    if (((DateTime)fSFTPSSH["NextCheckTime"] <= DateTime.Now && (bool)fSFTPSSH["Active"] == true) | blStrartManuell)
                                    {
                                        if (SFTPSSHFirst == true)
                                        {
                                            tLastState.ResetState(NodeState.Undefined);
                                            NodeProtocol.add_Scope(Protocol.SFTPSSH, ProtocolStatus.OK, DateTime.Now, 0, (int)lastIPState);

                                            SFTPSSHFirst = false;
                                        }

                                        // Each transfer check's state is passed into tLastState
                                        // through SetState.
                                        tLastState.SetState(SFTPSSH.StartCheck(fSFTPSSH, ref stopCheck, NodeProtocol).GetState);
                                        d = (int)fSFTPSSH["Interval"];
                                        if (!blStrartManuell) fSFTPSSH["NextCheckTime"] = ((DateTime)fSFTPSSH["NextCheckTime"]).AddSeconds(d);
                                    }

                                    if (stopCheck == true) break;
                                }

                                // Unlike the script loop, the protocol is saved once after all
                                // SFTP rows.
                                if (stopCheck == false && !(NodeProtocol == null)) { NodeProtocol.save(); }

                                // As with scripts, the SFTP state changes only if some row was
                                // due.
                                if (SFTPSSHFirst == false)
                                {
                                    SFTPSSHStatus = tLastState;
                                    SFTPSSH.Notification.ErrorState = SFTPSSHStatus.ErrorState;
                                    SFTPSSH.Notification.StateColor = SFTPSSHStatus.GetColor();
                                }
                            }
                        }
                    }

                }


                // Get Last-Errorstate
                Status.SetState(PingStatus.GetState);
                // With the PingErrorState 200 rule active and ping Offline, only the ping state
                // reaches Status. Otherwise all nine check states are passed to SetState in turn.
                if (!((int)nodeRow["PingErrorState"] == 200 && PingStatus.GetState == NodeState.Offline))
                {
                    Status.SetState(PortStatus.GetState);
                    Status.SetState(SNMPStatus.GetState);
                    Status.SetState(DiskStatus.GetState);
                    Status.SetState(SvcStatus.GetState);
                    Status.SetState(ProcessStatus.GetState);
                    Status.SetState(EvtStatus.GetState);
                    Status.SetState(PowerQueryStatus.GetState);
                    Status.SetState(SFTPSSHStatus.GetState);
                }


                // Notification / Meldeinstellungen prüfen
                string Color = "#92D050";
                // Mails are built only when notifications are enabled globally and the node has a
                // notification ID other than 0; the default value -1 was already replaced in
                // LoadNodeConfig.
                if (scSettings.NotificationActive && NotificationID != 0)
                {
                    // Cleared on every run, so UpdateProgressBar sets the mail start time only for
                    // a run that actually queued a mail.
                    blSendMail = false;

                    // Prüfen ob sich der Fehlerstatus geändert hat. .. 
                    if ((NETCheckPing.Notification.ErrorState != NETCheckPing.Notification.LastErrorState && (blCheckPing | blStrartManuell)) |
                        (NETCheckPort.Notification.ErrorState != NETCheckPort.Notification.LastErrorState && (blCheckPort | blStrartManuell)) |
                        (NETCheckSNMP.Notification.ErrorState != NETCheckSNMP.Notification.LastErrorState && (blCheckSNMP | blStrartManuell)) |
                        (WMICheckDisk.Notification.ErrorState != WMICheckDisk.Notification.LastErrorState && (blCheckWMIDisk | blStrartManuell)) |
                        (WMICheckService.Notification.ErrorState != WMICheckService.Notification.LastErrorState && (blCheckWMIService | blStrartManuell)) |
                        (WMIcheckProcess.Notification.ErrorState != WMIcheckProcess.Notification.LastErrorState && (blCheckWMIProcess | blStrartManuell)) |
                        (WMICheckEventLog.Notification.ErrorState != WMICheckEventLog.Notification.LastErrorState && (blCheckWMIEventLog | blStrartManuell)))
                    {
                        // A state change counts only for checks that were allowed to run this time
                        // through their blCheck flag or a manual start. Scripts and SFTP are not
                        // part of this test.
                        blErrorStateChanged = true;
                    }
                    else
                    {
                        blErrorStateChanged = false;
                    }

                    // Fehlerstatus setzen, Ping erst nach mehr als einem Fehlversuch
                    if ((PingStatus.ErrorState && PingStatus.ErrorCount > 1) |
                        (PortStatus.ErrorState || DiskStatus.ErrorState || SvcStatus.ErrorState || ProcessStatus.ErrorState || SNMPStatus.ErrorState))
                    {
                        // Ping needs more than one failure. With ErrorCount 1 a ping failure alone
                        // does not set the flag, while one port, disk, service, process or SNMP
                        // failure does.
                        blErrorState = true;
                    }

                    // Nothing changed and nothing is failing: no mail is built.
                    if (blErrorStateChanged == false && blErrorState == false)
                    {
                        goto SendNotification;
                    }

                    // Nothing changed and a mail already went out today: the unchanged error is
                    // not repeated.
                    if (blErrorStateChanged == false && MessageSendTime.Date == DateTime.Now.Date)
                    {
                        goto SendNotification;
                    }

                    // Each check adds a table row: a row with its failure message when it is in
                    // error, or a green success row when NotifySendOnStateChanged is on and it
                    // just recovered.
                    string sNotification = string.Empty;

                    //  ICMP
                    if (PingStatus.ErrorState)
                    {
                        // Any failing check switches the header colour from the initial value to
                        // this one.
                        Color = "#ffaaaa";
                        sNotification = sNotification + "<tr><td width=100px> &bull; Ping </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>" + NETCheckPing.Notification.mailmessage + "</td></tr>";
                    }
                    else if (scSettings.NotifySendOnStateChanged && PingStatus.ErrorState == false && NETCheckPing.Notification.ErrorStateChanged == true)
                    {
                        // On recovery the notification's stored message is overwritten with the
                        // success text.
                        NETCheckPing.Notification.mailmessage = "Prüfung erfolgreich";
                        sNotification = sNotification + "<tr bgcolor=#92D050><td width=100px> &bull; Ping </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>erfolgreich</td></tr>";
                    }

                    //  PORT
                    if (PortStatus.ErrorState)
                    {
                        Color = "#ffaaaa";
                        sNotification = sNotification + "<tr><td width=100px> &bull; Portscan </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>" + NETCheckPort.Notification.mailmessage + "</td></tr>";
                    }
                    else if (scSettings.NotifySendOnStateChanged && PortStatus.ErrorState == false && NETCheckPort.Notification.ErrorStateChanged == true)
                    {
                        NETCheckPort.Notification.mailmessage = "Prüfung erfolgreich";
                        sNotification = sNotification + "<tr bgcolor=#92D050><td width=100px> &bull; Portscan </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>erfolgreich</td></tr>";
                    }

                    //  SNMP
                    if (SNMPStatus.ErrorState)
                    {
                        Color = "#ffaaaa";
                        // The SNMP row also lists every display row whose Status is non-zero, with
                        // caption, value and status text. int.Parse throws for a non-numeric
                        // Status, which sends the run into the exception handler.
                        sNotification = sNotification + "<tr><td width=100px> &bull; SNMP </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>" + NETCheckSNMP.Notification.mailmessage;
                        foreach (DataRow rw in NETCheckSNMP.snmpDisplay.getTable.Rows)
                        {
                            Console.WriteLine(rw["Status"].ToString() + "     " + rw["dgvColumnCaption"].ToString() + "  :  " + rw["Value"].ToString());
                            if (int.Parse(rw["Status"].ToString()) != 0)
                            {
                                sNotification = sNotification + " &bull; " + rw["dgvColumnCaption"].ToString() + ": " + rw["Value"].ToString() + " (" + ProtocolStatus.getStatustext(int.Parse(rw["Status"].ToString())) + ")</br>";
                            }
                        }
                        // Closes the SNMP cell after the variable-length detail list.
                        sNotification += "</td></tr>";
                    }
                    else if (scSettings.NotifySendOnStateChanged && SNMPStatus.ErrorState == false && NETCheckSNMP.Notification.ErrorStateChanged == true)
                    {
                        NETCheckSNMP.Notification.mailmessage = "Prüfung erfolgreich";
                        sNotification = sNotification + "<tr bgcolor=#92D050><td width=100px> &bull; SNMP </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>erfolgreich</td></tr>";
                    }

                    //  DISK
                    if (DiskStatus.ErrorState)
                    {
                        Color = "#ffaaaa";
                        sNotification = sNotification + "<tr><td width=100px> &bull; Disk </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>" + WMICheckDisk.Notification.mailmessage + "</td></tr>";
                    }
                    else if (scSettings.NotifySendOnStateChanged && DiskStatus.ErrorState == false && WMICheckDisk.Notification.ErrorStateChanged == true)
                    {
                        WMICheckDisk.Notification.mailmessage = "Prüfung erfolgreich";
                        sNotification = sNotification + "<tr bgcolor=#92D050><td width=100px> &bull; Disk </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>erfolgreich</td></tr>";
                    }

                    //  Service
                    if (SvcStatus.ErrorState)
                    {
                        Color = "#ffaaaa";
                        sNotification = sNotification + "<tr><td width=100px> &bull; Service  </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>" + WMICheckService.Notification.mailmessage + "</td></tr>";
                    }
                    else if (scSettings.NotifySendOnStateChanged && SvcStatus.ErrorState == false && WMICheckService.Notification.ErrorStateChanged == true)
                    {
                        WMICheckService.Notification.mailmessage = "Prüfung erfolgreich";
                        sNotification = sNotification + "<tr bgcolor=#92D050><td width=100px> &bull; Service  </td><td width=500px>" + DateTime.Now.ToShortTimeString() + "</BR>erfolgreich</td></tr>";
                    }

                    //  Prozesse
                    if (ProcessStatus.ErrorState)
                    {
                        Color = "#ffaaaa";
                        sNotification = sNotification + "<tr><td width=100px> &bull; Prozess </td><td width=500px></td>" + DateTime.Now.ToShortTimeString() + "</BR>" + WMIcheckProcess.Notification.mailmessage + "</tr>";
                    }
                    else if (scSettings.NotifySendOnStateChanged && ProcessStatus.ErrorState == false && WMIcheckProcess.Notification.ErrorStateChanged == true)
                    {
                        WMIcheckProcess.Notification.mailmessage = "Prüfung erfolgreich";
                        sNotification = sNotification + "<tr bgcolor=#92D050><td width=100px> &bull; Prozess </td><td width=500px></td>" + DateTime.Now.ToShortTimeString() + "</BR>erfolgreich</tr>";
                    }

                    // Ende Tabelle

                    if (sNotification != string.Empty && blErrorState == true && MessageSendTime.Date != DateTime.Now.Date)
                    { goto SendMessage; }

                    // The mail goes out directly when rows exist, an error is present and nothing
                    // was sent today. Otherwise it goes out only if at least one of the listed
                    // notifications reports that it should send.
                    if (NETCheckPing.Notification.checkSendNotification() == false
                        && NETCheckPort.Notification.checkSendNotification() == false
                        && WMICheckDisk.Notification.checkSendNotification() == false
                        && WMICheckService.Notification.checkSendNotification() == false
                        && WMIcheckProcess.Notification.checkSendNotification() == false
                        && WMICheckEventLog.Notification.checkSendNotification() == false)
                    {
                        goto SendNotification;
                    }

                // Wraps the collected rows in a header table with node name, address, group,
                // location and description, coloured with the header colour chosen above.
                SendMessage:

                    sNotification = "<font face=Arial size=4><table width=100% border = 0 cellspacing = 0 cellpadding = 3>"
                            + "<font face=Verdana size=4>"
                            + "     <tr bgcolor=" + Color + " valign=top cellspacing=0 cellpadding=0 >"  // Überschrift
                            + "         <td  colspan=2   bgcolor=" + Color + " width=500px cellpadding=0 cellspacing=0><b>" + nodeRow["Nodename"].ToString() + " / " + NodeAddress + " (" + group + ")</b></td>"
                            + "        <td width=100px  bgcolor=" + Color + " align=right cellspacing=0 cellpadding=0 ><b>" + location + "</b></td>"
                            + "     </tr>"
                            + "     <tr bgcolor=" + Color + " valign=top cellspacing=0 cellpadding=0>"
                            + "        <td width=600px colspan=3 cellspacing=0 cellpadding=0>" + nodeRow["Description"].ToString() + "</td>"
                            + "     </tr></table>"
                            + "<table width=100% border=1 cellspacing=1 cellpadding = 2>"
                            + "<font face=Verdana size=4>" + sNotification;
                    // Closes the outer table that the header opened.
                    sNotification = sNotification + "</table>";
                    // Records the send time that the per-day suppression above compares against.
                    MessageSendTime = DateTime.Now;
                    // Each failing check, including scripts and SFTP, gets its own message time
                    // stamped.
                    if (PingStatus.ErrorState)
                    {
                        NETCheckPing.Notification.MessageTime = DateTime.Now;
                    }
                    if (PortStatus.ErrorState)
                    {
                        NETCheckPort.Notification.MessageTime = DateTime.Now;
                    }
                    if (SNMPStatus.ErrorState)
                    {
                        NETCheckSNMP.Notification.MessageTime = DateTime.Now;
                    }
                    if (DiskStatus.ErrorState)
                    {
                        WMICheckDisk.Notification.MessageTime = DateTime.Now;
                    }
                    if (SvcStatus.ErrorState)
                    {
                        WMICheckService.Notification.MessageTime = DateTime.Now;
                    }
                    if (ProcessStatus.ErrorState)
                    {
                        WMIcheckProcess.Notification.MessageTime = DateTime.Now;
                    }
                    if (PowerQueryStatus.ErrorState)
                    {
                        PQCheckScript.Notification.MessageTime = DateTime.Now;
                    }
                    if (SFTPSSHStatus.ErrorState)
                    {
                        SFTPSSH.Notification.MessageTime = DateTime.Now;
                    }

                    // The whole node mail is queued under Protocol.ICMP, whichever checks failed.
                    sendEmail.AddMessage(NotificationID, NodeID, Protocol.ICMP, sNotification, true, DateTime.Now);
                    blSendMail = true;
                }

            // Both goto targets and the normal path meet here to finish the run.
            SendNotification:

                // Hintergrundfarbe
                if (chkICMP == false && chkPort == false && chkSNMP == false && chkDisk == false && chkService == false && chkEventLog == false && chkProcess == false && chkPowerQuery == false && chkSFTPSSH == false)
                {
                    // A node with no configured check is marked passive and grey.
                    backColor = NodeBackColor.LightGray;
                    passiv = true;
                }
                else
                {
                    passiv = false;
                }

                if (stopCheck == false)
                {
                    // Example: start 10:00:00.000 and end 10:00:02.500 give 2500 ms.
                    checkEndTime = DateTime.Now;
                    checkDuration = (checkEndTime - checkStartTime).TotalMilliseconds;
                }
            }
            catch (Exception ex)
            {
                // If enabled, the exception is written to the Windows event log, and the source is
                // created first when it does not exist.
                if (scSettings.AppErrorLog)
                {
                    string strLogApp = scSettings.ErrorSource;
                    string strLog = scSettings.ErrorProtocol;
                    if (!EventLog.SourceExists(strLogApp))
                    {
                        EventLog.CreateEventSource(strLogApp, strLog);
                    }
                    EventLog.WriteEntry(strLogApp, "NodeCheck - chkNode()\n" + ex.Message + "\n" + ex.StackTrace, EventLogEntryType.FailureAudit, 36347, 1);
                }

                // The run is marked aborted, and the aggregate gets the Abort state in addition to
                // whatever was already set.
                ProtocolList.Add("FEHLER: Verbindungsaufbau fehlgeschlagen!");
                ProtocolDetail.Add(ex.Message);
                aborted = true;
                backColor = NodeBackColor.Abort;
                Status.SetState(NodeState.Abort);
                blBusy = false;
            }
            finally
            {
                // Runs after success or failure: the busy guard is released, and the SNMP-only
                // request and every automatic check flag are cleared, so the next automatic run
                // only does what has been re-enabled.
                blCheckSNMPOnly = false;
                blBusy = false;

                if (blCheckPing) { blCheckPing = false; }
                if (blCheckSNMP) { blCheckSNMP = false; }
                if (blCheckWMIEventLog) { blCheckWMIEventLog = false; }
                if (blCheckWMIDisk) { blCheckWMIDisk = false; }
                if (blCheckWMIService) { blCheckWMIService = false; }
                if (blCheckWMIProcess) { blCheckWMIProcess = false; }
                if (blCheckPort) { blCheckPort = false; }
                if (blCheckPowerQuery) { blCheckPowerQuery = false; }
                if (blCheckSFTPSSH) { blCheckSFTPSSH = false; }

            }
        }

        //Adapterprüfung
        private bool openConnection(ref ManagementScope Scope1)
        {
            // Tries the prepared scope first. On failure, it retries once against strFirstIP with
            // null options, meaning default options without the configured credentials. Because of
            // ref, the caller then holds the fallback scope.
            try
            {
                Scope1.Connect();
                return true;
            }
            catch (Exception)
            {
                // Erster Test fehlgeschlagen - zweiter Versuch mit Limitationen
                try
                {
                    // The retry targets strFirstIP, which can differ from the ping address the
                    // first scope used.
                    Scope1 = null;
                    Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", strFirstIP), null);
                    Scope1.Connect();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /* ##########################################################################
        ' FUNCTION checkTimeSpan: 
        ' Beschreibung: Prüft ob die Wartungsunterdrückung aktiv ist.
        '############################################################################ */
        public bool checkTimeSpan()
        {
            // Returns false as soon as one active time window covers now, which makes
            // StartBackgroundRefresh raise NodeOffline instead of checking; true means no window
            // matches. With no rows, it returns true.
            bool blCheck = true;

            if (!(TimeSpanRows == null))
            {
                for (int tl = 0; tl <= TimeSpanRows.Length - 1; tl++)
                {
                    DateTime dtDate = (DateTime)TimeSpanRows[tl]["Startdate"];
                    DateTime dtDateEnd = (DateTime)TimeSpanRows[tl]["Enddate"];
                    TimeSpan tsStartTime = (TimeSpan)TimeSpanRows[tl]["Starttime"];
                    TimeSpan tsEndTime = (TimeSpan)TimeSpanRows[tl]["Endtime"];

                    // A start date already reached is replaced by today plus the daily start time.
                    // An end date not yet passed is replaced by today plus the daily end time,
                    // turning the row into today's window.
                    if (dtDate <= DateTime.Today) dtDate = DateTime.Today.Add(tsStartTime);
                    if (dtDateEnd >= DateTime.Today) dtDateEnd = DateTime.Today.Add(tsEndTime);
                    // A window crossing midnight, for example 22:00 to 06:00, moves its end to the
                    // next day.
                    if (tsStartTime > tsEndTime) { dtDateEnd = dtDateEnd.AddDays(1); }; // Endtime am nächsten Tag

                    int intTimeId = (int)TimeSpanRows[tl]["TimeID"];
                    int intTag = (int)TimeSpanRows[tl]["Tag"];
                    // Week of month from the day number: day 1 to 7 gives 1, day 15 gives (15+6)/7
                    // = 3, and day 29 gives 5.
                    int ia = ((DateTime.Now.Day + 6) / 7);
                    int idat = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);

                    // Days left in the month. In a 31-day month, day 26 leaves 5, which is below
                    // 7, so it counts as the last week.
                    int ik = (idat - DateTime.Now.Day);
                    var intLastRestDay = ik;
                    bool blWeekDayValid = false;
                    DayOfWeek dweekday = DateTime.Now.DayOfWeek;

                    // Only rows whose computed window contains the current time are evaluated.
                    if (dtDate <= DateTime.Now && dtDateEnd >= DateTime.Now)
                    {
                        // Because dtDate may have been replaced by today above, this compares
                        // today's day number with Tag: Tag 15 matches only on the 15th.
                        if (intTimeId == 6 && dtDate.Day == intTag)// Specific Date
                        {
                            blCheck = false;
                        }
                        else
                        {
                            // At most one weekday column can match, namely the one for today.
                            if ((bool)TimeSpanRows[tl]["Mo"] && dweekday == DayOfWeek.Monday)    // Montag               
                            { blWeekDayValid = true; }
                            else if ((bool)TimeSpanRows[tl]["Di"] && dweekday == DayOfWeek.Tuesday)   // Dienstag
                            { blWeekDayValid = true; }
                            else if ((bool)TimeSpanRows[tl]["Mi"] && dweekday == DayOfWeek.Wednesday) // Mittwoch
                            { blWeekDayValid = true; }
                            else if ((bool)TimeSpanRows[tl]["Do"] && dweekday == DayOfWeek.Thursday)  // Donnerstag
                            { blWeekDayValid = true; }
                            else if ((bool)TimeSpanRows[tl]["Fr"] && dweekday == DayOfWeek.Friday)    // Freitag
                            { blWeekDayValid = true; }
                            else if ((bool)TimeSpanRows[tl]["Sa"] && dweekday == DayOfWeek.Saturday)  // Samstag
                            { blWeekDayValid = true; }
                            else if ((bool)TimeSpanRows[tl]["So"] && dweekday == DayOfWeek.Sunday) // Sonntag
                            { blWeekDayValid = true; }

                            if (blWeekDayValid)
                            {
                                // Week rules apply only when today's weekday is selected. For
                                // example, TimeID 3 on a Tuesday the 16th gives ia = 3 and
                                // suppresses the check.
                                if (intTimeId == 0)                 // Every
                                { blCheck = false; } // Jeden Tag                    
                                else if (intTimeId == 1 && ia == 1) // 1st
                                { blCheck = false; } // 1.Woche im Monat
                                else if (intTimeId == 2 && ia == 2) // 2nd
                                { blCheck = false; } // 2.Woche im Monat
                                else if (intTimeId == 3 && ia == 3) // 3rd
                                { blCheck = false; } // 3.Woche im Monat
                                else if (intTimeId == 4 && ia == 4) // 4th
                                { blCheck = false; } // 4.Woche im Monat
                                else if (intTimeId == 5 && intLastRestDay < 7) // Last
                                { blCheck = false; } // Letzte Woche im Monat
                            }
                        }
                    }

                    // The first matching row decides; the remaining rows are not evaluated.
                    if (!blCheck)
                    {
                        break;
                    }
                }
            }

            return blCheck;
        }

        /* ##########################################################################
        ' FUNCTION LoadNodeConfig: 
        ' Beschreibung: lädt die Knotenspezifische Konfiguration.
        '############################################################################ */
        public void LoadNodeConfig(bool initialisation = false)
        {
            //'##########################################################################
            //'Grundkonfiguration
            //'##########################################################################
            nodeRow = nodeWatchDataSet1.tbl_Nodes.Rows.Find(NodeID);
            // Loads the node row by primary key and its active time windows. It then fills the
            // checker objects from all active per-node rows, builds the WMI options, prepares
            // scripts and SFTP rows, resets states of unconfigured checks, and raises
            // Node_OnConfigChanged. Several checker lists are appended to rather than replaced, so
            // a reload must go through refreshConfiguration.
            TTID = nodeRow["TTIDFK"] == null ? -1 : (int)nodeRow["TTIDFK"];
            TimeSpanRows = null;
            // Only active rows of this time table are used; an empty result means checkTimeSpan
            // finds no window.
            TimeSpanRows = nodeWatchDataSet1.tbl_TimeTable_Timespan.Select("TTID=" + TTID.ToString() + " and Active<>0 ");

            NodeName = nodeRow["Nodename"].ToString();
            text = nodeRow["Nodename"].ToString();
            NodeProtocolName = nodeRow["ProtocolID"].ToString().ToUpper();
            nodeType = nodeRow["Nodetype"] == null ? 0 : (int)nodeRow["Nodetype"];
            // -1 selects the global default notification, and 0 later disables mails for the node.
            NotificationID = int.Parse(nodeRow["Notification"].ToString());
            if (NotificationID == -1) { NotificationID = scSettings.DefaultNotification; } // -1 : Globale Einstellung
            blMaintenance = (bool?)nodeRow["Maintenance"] ?? false;
            // Group, location and page names come from the dimension tables via the row's foreign
            // keys.
            group = nodeWatchDataSet1.DIM_Group.FindByGPId(int.Parse(nodeRow["GroupFK"].ToString())).GroupName;
            location = nodeWatchDataSet1.DIM_Location.FindByLCId((int.Parse(nodeRow["LocationFK"].ToString()))).LocationName;
            page = nodeWatchDataSet1.DIM_Page.FindByPGId(int.Parse(nodeRow["PageFK"].ToString())).Page;

            string strConnectionUser = "";
            string strAuthority = "";
            int intIC = 0; SecureString strConnectionPassword = new SecureString();
            // AuthFK 0 selects the global authentication entry. The credentials are loaded as a
            // SecureString and pushed into SetConn and the WMI options.
            int intAuthId = int.Parse(nodeRow["AuthFK"].ToString());
            if (intAuthId == 0) { intAuthId = scSettings.Authentication; } // Wenn AuthID 0 dann den globalen Wert nehmen
            Authority.getAuthDataSecString(intAuthId, ref strConnectionUser, ref strConnectionPassword, ref strAuthority, ref intIC);
            SetConn(strConnectionUser, strConnectionPassword, strAuthority);

            // Without this call, SetConn's values would never reach the connection options used by
            // WMI.
            connectionParameter(ref connection);

            // On the first load the workstation is registered in the protocol store, event log
            // history is sorted by TimeGenerated, and the logging flag is handed over.
            if (initialisation) { NodeProtocol.add_Workstation(NodeProtocolName); NodeProtocol.tbl_EventLogsBindingSource.Sort = "TimeGenerated ASC"; NodeProtocol.WriteLog = writeProtocol; }

            // Optionen
            intPingTrials = scSettings.NumberOfPings;

            //'##########################################################################
            //'IP-Adressen  ##########################################################################
            strFirstIP = String.Empty;

            // Every active IP row of the node is added to the ping checker, and ping is switched
            // on if any of them has CheckICMP set. The first such row in table order becomes
            // strFirstIP.
            foreach (NodeWatchDataSet.tbl_IPAddressRow row in nodeWatchDataSet1.tbl_IPAddress.Rows)
            {
                if (NodeID == row.NodeID && row.Active == true)
                {
                    // Rows with CheckICMP false are still added, carrying their flag to the
                    // checker.
                    NETCheckPing.addNodeAddress(row.IPAddress, "MyName", row.CheckICMP);
                    if (row.CheckICMP == true)
                    {
                        chkICMP = true;
                    }
                    if (strFirstIP == String.Empty)
                    {
                        strFirstIP = row.IPAddress;
                    }

                    // Ports of an IP row either define a range directly (Group 0) or name a port
                    // group, whose active rows are expanded into ranges for the same address.
                    foreach (NodeWatchDataSet.tbl_PortsRow rowP in nodeWatchDataSet1.tbl_Ports.Rows)
                    {
                        if (row.IPId == rowP.IPId && rowP.Active == true)
                        {
                            // StartPort and EndPort are stored as text and parsed here, so a
                            // non-numeric value throws out of LoadNodeConfig.
                            if (rowP.Group == 0)
                            {
                                NETCheckPort.addPort(new clPortlist(row.IPAddress, rowP.Protocol, true, rowP.Exclude, int.Parse(rowP.StartPort), int.Parse(rowP.EndPort), ""));
                                chkPort = true;
                            }
                            else
                            {
                                // A group can contribute several ranges; each active group row
                                // with a matching PrtGPId adds one.
                                foreach (NodeWatchDataSet.tbl_PortGroupRow rowP2 in nodeWatchDataSet1.tbl_PortGroup.Rows)
                                {
                                    if (rowP.Group == rowP2.PrtGPId && rowP2.Active == true)
                                    {
                                        NETCheckPort.addPort(new clPortlist(row.IPAddress, rowP2.Protocol, rowP2.Active, rowP2.Exclude, int.Parse(rowP2.StartPort), int.Parse(rowP2.EndPort), ""));
                                        chkPort = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //'##########################################################################
            //' SNMP  ##########################################################################

            foreach (NodeWatchDataSet.tbl_SNMPRow row in nodeWatchDataSet1.tbl_SNMP.Rows)
            {
                // Each active SNMP row of the node is added together with its value child rows
                // through the dataset relation.
                if ((bool)row["Active"] == true && NodeID == (int)row["NodeID"])
                {
                    NETCheckSNMP.AddRow(row);
                    foreach (NodeWatchDataSet.tbl_SNMP_ValueRow childrow in row.GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value"))
                    {
                        NETCheckSNMP.AddValueRow(childrow);
                    }
                    chkSNMP = true;
                }
            }

            //'##########################################################################
            //' Disks  ##########################################################################
            WMICheckDisk.clearDisk();
            // The disk list is cleared here, so reloading does not duplicate disks.
            foreach (NodeWatchDataSet.tbl_DisksRow row in nodeWatchDataSet1.tbl_Disks.Rows)
            {
                if (NodeID == row.NodeID && row.Active == true)
                {
                    // Excluded drives go to a separate exclusion list and do not switch the disk
                    // check on by themselves.
                    if (row.Exclude == false)
                    {
                        WMICheckDisk.addDisk(row.DriveLetter, float.Parse(row.ThresholdPercent1.ToString()), row.Entity1.ToString(), float.Parse(row.ThresholdPercent2.ToString()), row.Entity2);
                        chkDisk = true;
                    }
                    else
                    {
                        WMICheckDisk.addExcludedDisk(row.DriveLetter);
                    }
                }
            }

            //'##########################################################################
            //' Services ##########################################################################
            foreach (NodeWatchDataSet.tbl_ServicesRow elem in nodeWatchDataSet1.tbl_Services.Rows)
            {
                // Service names are trimmed at the end before being handed to the checker.
                if (NodeID == elem.NodeID && elem.Active == true)
                {
                    WMICheckService.addService(elem.ServiceName.TrimEnd(), elem.Start);
                    chkService = true;
                }
            }

            //'##########################################################################
            //' EventLog ##########################################################################
            WMICheckEventLog.clearEventLog();
            // Fills append while the event log protocols are loaded, so each protocol's history
            // adds to dsProtocol.tbl_EventLogs. Clearing is switched back on afterwards.
            NodeProtocol.tbl_EventLogsTableAdapter1.ClearBeforeFill = false;
            foreach (NodeWatchDataSet.tbl_EventLogProtocolRow row in nodeWatchDataSet1.tbl_EventLogProtocol.Rows)
            {
                if (NodeID == row.NodeID && row.Active == true)
                {
                    // WAId is cast to the checker's event log state. Each protocol's excluded
                    // event IDs are added right after it.
                    WMICheckEventLog.addProtocol(row.ProtocolName.TrimEnd(), (scEventLogState.EventLogState)row.WAId);
                    chkEventLog = true;
                    foreach (NodeWatchDataSet.tbl_EventLogRow rowEvent in nodeWatchDataSet1.tbl_EventLog.Rows)
                    {
                        if (row.ELPId == rowEvent.ELPId)
                        {
                            WMICheckEventLog.addEvent(rowEvent.ExcludeEventID.TrimEnd());
                        }
                    }

                    // History is loaded only when the protocol writes a log.
                    if (NodeProtocol.WriteLog) { NodeProtocol.tbl_EventLogsTableAdapter1.FillByLogfile(NodeProtocol.dsProtocol.tbl_EventLogs, NodeProtocolName, row.ProtocolName.TrimEnd().ToUpper()); };
                }
            }
            NodeProtocol.tbl_EventLogsTableAdapter1.ClearBeforeFill = true;

            //'##########################################################################
            //' Processes ##########################################################################
            foreach (NodeWatchDataSet.tbl_ProcessesRow elem in nodeWatchDataSet1.tbl_Processes.Rows)
            {
                // Process rows carry their active and kill options straight into the checker.
                if (NodeID == elem.NodeID && elem.Active == true)
                {
                    WMIcheckProcess.addProcess(elem.ProcessName.TrimEnd(), elem.ProcCActive, elem.KillPRC);
                    chkProcess = true;
                }
            }

            //'##########################################################################
            //' tbl_NodeToPowerQuery ##########################################################################
            NodeWatchDataSetTableAdapters.tbl_NodeToPowerQueryTableAdapter tblScriptAdapter = new NodeWatchDataSetTableAdapters.tbl_NodeToPowerQueryTableAdapter();
            NodeWatchDataSetTableAdapters.tbl_PowerQueryTableAdapter tblPowerQueryAdapter = new NodeWatchDataSetTableAdapters.tbl_PowerQueryTableAdapter();
            NodeWatchDataSetTableAdapters.tbl_PowerQueryValuesTableAdapter tblPowerQueryValuesAdapter = new NodeWatchDataSetTableAdapters.tbl_PowerQueryValuesTableAdapter();
            NodeWatchDataSetTableAdapters.tbl_PowerQueryColumnsTableAdapter tblPowerQueryColumnsAdapter = new NodeWatchDataSetTableAdapters.tbl_PowerQueryColumnsTableAdapter();

            // Script definitions and their node links for this node are loaded fresh on every
            // call.
            tblPowerQueryAdapter.FillByNodeID(PQCheckScript.tblScripts, NodeID);

            tblScriptAdapter.ClearBeforeFill = true;
            // The node link table holds each script's interval and user per node, and is read
            // below by (QSID, NodeID).
            tblScriptAdapter.FillByNodeID(nodeWatchDataSet1.tbl_NodeToPowerQuery, NodeID);

            if (PQCheckScript.tblScripts.Rows.Count > 0)
            {
                // Scheduling columns are added to the script table once; later loads find them
                // already present.
                if (PQCheckScript.tblScripts.Columns.Contains("NextCheckTime") == false)
                {
                    DataColumn newDTAColumn = new DataColumn("NextCheckTime", System.Type.GetType("System.DateTime"));
                    newDTAColumn.Caption = "NextCheckTime";
                    newDTAColumn.AutoIncrement = false;
                    newDTAColumn.ReadOnly = false;
                    newDTAColumn.Unique = false;
                    PQCheckScript.tblScripts.Columns.Add(newDTAColumn);

                    newDTAColumn = new DataColumn("Interval", System.Type.GetType("System.Int32"));
                    newDTAColumn.Caption = "Interval";
                    newDTAColumn.AutoIncrement = false;
                    newDTAColumn.ReadOnly = false;
                    newDTAColumn.Unique = false;
                    PQCheckScript.tblScripts.Columns.Add(newDTAColumn);

                    newDTAColumn = new DataColumn("AuthID", System.Type.GetType("System.Int32"));
                    newDTAColumn.Caption = "AuthID";
                    newDTAColumn.AutoIncrement = false;
                    newDTAColumn.ReadOnly = false;
                    newDTAColumn.Unique = false;
                    PQCheckScript.tblScripts.Columns.Add(newDTAColumn);
                }

                tblPowerQueryColumnsAdapter.ClearBeforeFill = false;
                tblPowerQueryValuesAdapter.ClearBeforeFill = false;

                chkPowerQuery = true;
                foreach (DataRow fscript in PQCheckScript.tblScripts.Rows)
                {
                    // Every script starts due immediately, so the first run executes every active
                    // script.
                    fscript["NextCheckTime"] = DateTime.Now;

                    // Columns and values accumulate across scripts because ClearBeforeFill is
                    // false.
                    tblPowerQueryColumnsAdapter.FillByQSID(PQCheckScript.tblColumns, (int)fscript["QSID"]);
                    tblPowerQueryValuesAdapter.FillByQSID(PQCheckScript.tblValues, (int)fscript["QSID"]);

                    // Interval (seconds, as chkNode uses it) and the auth ID come from the link
                    // row for this script and node.
                    int rwInterval = (int)nodeWatchDataSet1.tbl_NodeToPowerQuery.FindByQSIDNodeID((int)fscript["QSID"], NodeID)["Interval"];
                    int rwAuth = (int)nodeWatchDataSet1.tbl_NodeToPowerQuery.FindByQSIDNodeID((int)fscript["QSID"], NodeID)["User"];


                    // Optionale Felder setzen
                    fscript["Interval"] = rwInterval;
                    fscript["AuthID"] = rwAuth;
                }
            }

            tblScriptAdapter.Dispose();
            tblPowerQueryAdapter.Dispose();
            tblPowerQueryValuesAdapter.Dispose();
            tblPowerQueryColumnsAdapter.Dispose();

            //'##########################################################################
            //' tbl_NodeToSFTP ##########################################################################
            NodeWatchDataSetTableAdapters.tbl_SFTPTableAdapter tblSFTPAdapter = new NodeWatchDataSetTableAdapters.tbl_SFTPTableAdapter();
            // The SFTP rows of this node are loaded into the shared table.
            tblSFTPAdapter.FillByNodeID(nodeWatchDataSet1.tbl_SFTP, NodeID);

            // The checker works on a private copy, so the NextCheckTime column and host name
            // defaults never reach the shared dataset.
            SFTPSSH.tblSFTP = nodeWatchDataSet1.tbl_SFTP.Copy();
            SFTPSSH.NodeAddress = strFirstIP;
            SFTPSSH.NodeName = NodeName;
            if (SFTPSSH.tblSFTP.Rows.Count > 0)
            {
                if (SFTPSSH.tblSFTP.Columns.Contains("NextCheckTime") == false)
                {
                    DataColumn newDTAColumn = new DataColumn("NextCheckTime", System.Type.GetType("System.DateTime"));
                    newDTAColumn.Caption = "NextCheckTime";
                    newDTAColumn.AutoIncrement = false;
                    newDTAColumn.ReadOnly = false;
                    newDTAColumn.Unique = false;
                    SFTPSSH.tblSFTP.Columns.Add(newDTAColumn);
                }

                foreach (DataRow fSFTPSSH in SFTPSSH.tblSFTP.Rows)
                {
                    fSFTPSSH["NextCheckTime"] = DateTime.Now;
                    if ((bool)fSFTPSSH["Active"] == true) { chkSFTPSSH = true; }
                    // An empty host name or "." means the node itself, and is replaced by the
                    // first IP address.
                    if ((fSFTPSSH["Hostname"] ?? "").ToString() == "" | (fSFTPSSH["Hostname"] ?? "").ToString() == ".")
                    {
                        fSFTPSSH["Hostname"] = strFirstIP;
                    }
                }
            }
            tblSFTPAdapter.Dispose();

            //'##########################################################################
            //' Filter setzen. vorher erfolgt das Checkobjekt hinzufügen der ausgeschlossenen Objekte..  ##########################################################################
            if (chkICMP == false) { PingStatus.ResetState(NodeState.Undefined); }
            // States of checks that are not configured are reset to Undefined, so stale results do
            // not flow into the aggregate or the events.
            if (chkPort == false) { PortStatus.ResetState(NodeState.Undefined); }
            if (chkSNMP == false) { SNMPStatus.ResetState(NodeState.Undefined); }
            if (chkDisk == false) { DiskStatus.ResetState(NodeState.Undefined); }
            if (chkService == false) { SvcStatus.ResetState(NodeState.Undefined); }
            if (chkProcess == false) { ProcessStatus.ResetState(NodeState.Undefined); }
            if (chkEventLog == false) { EvtStatus.ResetState(NodeState.Undefined); }
            if (chkPowerQuery == false) { PowerQueryStatus.ResetState(NodeState.Undefined); }
            if (chkSFTPSSH == false) { SFTPSSHStatus.ResetState(NodeState.Undefined); }

            // Summary-Berechnung
            chkWMI = chkService | chkEventLog | chkProcess | chkDisk;

            // The event args are refreshed with the node's identity, placement, sort keys and
            // which checks are on.
            customEventArg.Active = (bool)nodeRow["Active"];
            customEventArg.NodeName = text;
            customEventArg.NodeText = NodeAddress;
            customEventArg.InitialisationConfig = initialisation;
            // Placement counts as changed on the first load, or when location, group or page
            // differs from the IDs currently held in the event args, which editNode seeds before
            // its dialog.
            if (initialisation == true || (customEventArg.NodeLocationID != ((int?)nodeRow["LocationFK"] ?? 0) || customEventArg.NodeGroupID != ((int?)nodeRow["GroupFK"] ?? 0) || customEventArg.NodePageID != ((int?)nodeRow["PageFK"] ?? 0)))
            {
                customEventArg.NodeLocationChanged = true;
            }
            else
            {
                customEventArg.NodeLocationChanged = false;
            }

            customEventArg.NodeLocation = location;
            customEventArg.NodeLocationID = (int?)nodeRow["LocationFK"] ?? 0;
            customEventArg.NodeLocationSort = nodeWatchDataSet1.DIM_Location.FindByLCId((int?)nodeRow["LocationFK"] ?? 0).LSort;
            customEventArg.NodeGroup = group;
            customEventArg.NodeGroupID = (int?)nodeRow["GroupFK"] ?? 0;
            customEventArg.NodeGroupSort = nodeWatchDataSet1.DIM_Group.FindByGPId((int?)nodeRow["GroupFK"] ?? 0).GSort;
            customEventArg.NodePage = nodeWatchDataSet1.DIM_Page.FindByPGId((int?)nodeRow["PageFK"] ?? 0).Page;
            customEventArg.NodePageID = (int?)nodeRow["PageFK"] ?? 0;
            customEventArg.NodePageSort = (int)nodeRow["NSort"];
            customEventArg.NodeAddress = strFirstIP;
            customEventArg.Important = nodeRow["chkImportant"] == null ? false : (bool)nodeRow["chkImportant"];
            customEventArg.Maintenance = nodeRow["Maintenance"] == null ? false : (bool)nodeRow["Maintenance"];

            customEventArg.Description = ((string)nodeRow["Description"] ?? "") == "" ? "[Keine Beschreibung vorhanden]" : (string)nodeRow["Description"];
            customEventArg.LocationText = ((string)nodeRow["Location"] ?? "") == "" ? "[Standort nicht gepflegt]" : (string)nodeRow["Location"];
            customEventArg.NodeID = NodeID;
            customEventArg.Check.Ping.CheckOn = chkICMP;
            customEventArg.Check.Port.CheckOn = chkPort;
            customEventArg.Check.SNMP.CheckOn = chkSNMP;
            customEventArg.Check.Disk.CheckOn = chkDisk;
            customEventArg.Check.Service.CheckOn = chkService;
            customEventArg.Check.Process.CheckOn = chkProcess;
            customEventArg.Check.EventLog.CheckOn = chkEventLog;
            customEventArg.Check.PowerQuery.CheckOn = chkPowerQuery;
            customEventArg.Check.SFTPSSH.CheckOn = chkSFTPSSH;

            // Receivers get the same shared args instance that the other events use.
            Node_OnConfigChanged?.Invoke(this, customEventArg);
        }

        /* ##########################################################################
        ' FUNCTION StartBackgroundRefresh: 
        ' Beschreibung: Startet die Prüfung im Hintergrund bzw. meldet Wartung oder Offline-Zeitfenster.
        '############################################################################ */
        public void StartBackgroundRefresh(bool blManuell = false)
        {
            // Starts one refresh. In background mode it does nothing while a run is busy, a worker
            // is active or a stop is requested. Maintenance and active time windows are reported
            // instead of checked unless the start is manual.
            blStrartManuell = blManuell;
            if (blBackground == true)
            {
                if ((blBusy) || bgWork || stopCheck)
                {
                    return;
                }

                // A new worker per run. Progress 0 and 100 carry the start and mail-timing
                // signals, and completion calls WorkerEnd.
                var Worker = new BackgroundWorker();
                Worker.WorkerReportsProgress = true;
                Worker.DoWork += Work;
                Worker.ProgressChanged += UpdateProgressBar;
                Worker.RunWorkerCompleted += WorkerEnd;

                // Maintenance takes precedence over time windows, and a manual start bypasses
                // both.
                if (blMaintenance && blManuell == false)
                {
                    {
                        if (NodeMaintenance != null)
                        {
                            NodeMaintenance(this, customEventArg);
                        }
                    }
                }
                else if (TTID > 0 && checkTimeSpan() == false && blManuell == false)
                {
                    // TTID > 0 means a time table is assigned; checkTimeSpan false means one of
                    // its windows covers now.
                    if (NodeOffline != null)
                    {
                        NodeOffline(this, customEventArg);
                    }
                }
                else
                {
                    // bgWork is set before starting, so a concurrent call sees the node as busy.
                    bgWork = true;
                    Worker.RunWorkerAsync();
                }
                Worker.Dispose();
                Worker = null;
            }
            else
            {
                // Synchronous variant: the check runs on the calling thread at the configured
                // priority, then WorkerEnd is called directly with null arguments, and the
                // priority is set back to Normal.
                Thread.CurrentThread.Priority = scSettings.ThreadBackgroundPriority;
                chkNode();
                WorkerEnd(null, null);
                Thread.CurrentThread.Priority = ThreadPriority.Normal;
            }
        }

        /* ##########################################################################
        ' FUNCTION Work: 
        ' Beschreibung: DOWORK - Prüfung wird abgearbeitet
        '############################################################################ */
        private void Work(object sender, EventArgs e)
        {
            // Runs on the worker thread at BelowNormal priority. ReportProgress 0 raises
            // NodeCheckStart and 100 arms the mail timer through UpdateProgressBar, which
            // BackgroundWorker raises in the context that started it.
            BackgroundWorker worker = sender as BackgroundWorker;

            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            worker.ReportProgress(0);
            worker.ReportProgress(1);
            chkNode();
            worker.ReportProgress(100);
        }

        /* ##########################################################################
        ' FUNCTION WorkerDisposed: 
        ' Beschreibung: Aufrufen wenn der Hintergrundtask beendet ist.
        '############################################################################ */
        private static void WorkerDisposed(object sender, EventArgs e)
        {
        }

        /* ##########################################################################
        ' FUNCTION UpdateProgressBar: 
        ' Beschreibung: Fortschrittsanzeige
        '############################################################################ */
        private void UpdateProgressBar(object sender, ProgressChangedEventArgs e)
        {
            // Progress 0 announces the start to receivers, unless the node is being removed.
            if (e.ProgressPercentage == 0)
            {
                if (blRemoveNode == false)
                {
                    if (NodeCheckStart != null)
                    {
                        NodeCheckStart(this, customEventArg);
                    }
                }
            }

            if (e.ProgressPercentage == 100)
            {
                // The mail start time is set only if this run queued a mail and
                // sendEmail.Startzeit still holds DateTime.MaxValue converted to UTC, so an
                // earlier start time is not overwritten.
                if (scSettings.NotificationActive && blSendMail && NotificationID != 0)
                {
                    if (sendEmail.Startzeit == DateTime.MaxValue.ToUniversalTime())
                    {
                        sendEmail.Startzeit = DateTime.UtcNow;
                    }
                }
            }

        }

        /// <summary>
        /// Finishes a run. It detaches the handlers from the worker, copies each enabled check's
        /// colour and last check time into the event args, raises NodeChecked with statuses and run
        /// flags, then resets the manual and busy-worker flags and runs a deferred clear if Dispose
        /// was requested.
        /// </summary>
        private void WorkerEnd(object sender, EventArgs e)
        {
            // The synchronous path passes null arguments, so the handlers are detached only when a
            // worker called this method.
            if (e != null)
            {
                (sender as BackgroundWorker).DoWork -= Work;
                (sender as BackgroundWorker).ProgressChanged -= UpdateProgressBar;
                (sender as BackgroundWorker).RunWorkerCompleted -= WorkerEnd;
            }

            // Only enabled checks update their display data; disabled checks keep what they had.
            if (chkICMP)
            {
                customEventArg.Check.Ping.StateColor = NETCheckPing.Notification.StateColor;
                customEventArg.Check.Ping.LastCheck = NETCheckPing.Notification.CheckTime;
                customEventArg.Check.Ping.Text = NETCheckPing.Notification.CheckTime.ToString();
            }

            if (chkPort)
            {
                customEventArg.Check.Port.StateColor = NETCheckPort.Notification.StateColor;
                customEventArg.Check.Port.LastCheck = NETCheckPort.Notification.CheckTime;
                customEventArg.Check.Port.Text = NETCheckPort.Notification.CheckTime.ToString();
            }

            if (chkDisk)
            {
                customEventArg.Check.Disk.StateColor = WMICheckDisk.Notification.StateColor;
                customEventArg.Check.Disk.LastCheck = WMICheckDisk.Notification.CheckTime;
                customEventArg.Check.Disk.Text = WMICheckDisk.Notification.CheckTime.ToString();
                // The disk scope also carries the lowest disk percentage reported by the checker
                // as text.
                customEventArg.Check.Disk.ErrorValue = WMICheckDisk.getLowestDiskPercent.ToString();
            }

            if (chkService)
            {
                customEventArg.Check.Service.StateColor = WMICheckService.Notification.StateColor;
                customEventArg.Check.Service.LastCheck = WMICheckService.Notification.CheckTime;
                customEventArg.Check.Service.Text = WMICheckService.Notification.CheckTime.ToString();
            }

            if (chkProcess)
            {
                customEventArg.Check.Process.StateColor = WMIcheckProcess.Notification.StateColor;
                customEventArg.Check.Process.LastCheck = WMIcheckProcess.Notification.CheckTime;
                customEventArg.Check.Process.Text = WMIcheckProcess.Notification.CheckTime.ToString();
            }

            if (chkEventLog)
            {
                customEventArg.Check.EventLog.StateColor = WMICheckEventLog.Notification.StateColor;
                customEventArg.Check.EventLog.LastCheck = WMICheckEventLog.Notification.CheckTime;
                customEventArg.Check.EventLog.Text = WMICheckEventLog.Notification.CheckTime.ToString();
            }

            if (chkSNMP)
            {
                customEventArg.Check.SNMP.StateColor = NETCheckSNMP.Notification.StateColor;
                customEventArg.Check.SNMP.LastCheck = NETCheckSNMP.Notification.CheckTime;
                customEventArg.Check.SNMP.Text = NETCheckSNMP.Notification.CheckTime.ToString();
            }
            if (chkPowerQuery)
            {
                customEventArg.Check.PowerQuery.StateColor = PQCheckScript.Notification.StateColor;
                customEventArg.Check.PowerQuery.LastCheck = PQCheckScript.Notification.CheckTime;
                customEventArg.Check.PowerQuery.Text = PQCheckScript.Notification.CheckTime.ToString();
            }

            if (chkSFTPSSH)
            {
                customEventArg.Check.SFTPSSH.StateColor = SFTPSSH.Notification.StateColor;
                customEventArg.Check.SFTPSSH.LastCheck = SFTPSSH.Notification.CheckTime;
                customEventArg.Check.SFTPSSH.Text = SFTPSSH.Notification.CheckTime.ToString();
            }

            // Statuses are attached only when a NodeChecked handler exists, because they are only
            // needed by that handler.
            if (blRemoveNode == false)
            {
                if (NodeChecked != null)
                {
                    customEventArg.Check.Ping.Status = PingStatus;
                    customEventArg.Check.Port.Status = PortStatus;
                    customEventArg.Check.SNMP.Status = SNMPStatus;
                    customEventArg.Check.Disk.Status = DiskStatus;
                    customEventArg.Check.Service.Status = SvcStatus;
                    customEventArg.Check.Process.Status = ProcessStatus;
                    customEventArg.Check.EventLog.Status = EvtStatus;
                    customEventArg.Check.PowerQuery.Status = PowerQueryStatus;
                    customEventArg.Check.SFTPSSH.Status = SFTPSSHStatus;
                    customEventArg.Aborted = aborted;
                    customEventArg.Stopped = stopCheck;
                    // Taken from the event log checker, which chkNode resets to 0 at each event
                    // log branch.
                    customEventArg.EventLogErrorCount = WMICheckEventLog.EventErrorCount;
                    if (blRemoveNode == false)
                    {
                        if (NodeChecked != null)
                        {
                            NodeChecked(this, customEventArg);
                        }
                    }
                }
            }
            // Cleared after the events, so a handler still sees whether the run was manual through
            // the node state.
            blStrartManuell = false;
            bgWork = false;
            // A Dispose call made during the background run is completed here.
            if (blDispose == true)
            {
                clear();
            }
        }

        /// <summary>
        /// Disposes the dataset from the constructor and the protocol store, disposes the port and
        /// SFTP checkers, and drops all checker references. Any later check or event on this node
        /// fails on the nulls.
        /// </summary>
        public void clear()
        {
            // The dataset is disposed here even though it came from outside, so callers sharing it
            // must not use it after any node is cleared.
            nodeWatchDataSet1.Dispose();
            NodeProtocol.Dispose();
            NodeProtocol = null;
            WMICheckDisk = null;
            WMICheckService = null;
            WMICheckEventLog = null;
            NETCheckPing = null;
            NETCheckPort.Dispose();
            NETCheckPort = null;
            WMIcheckProcess = null;
            NETCheckSNMP = null;
            PQCheckScript = null;
            SFTPSSH.Dispose();
            SFTPSSH = null;
        }

        /// <summary>
        /// Marks the node as disposing. Without an active background run, clear happens
        /// immediately; otherwise WorkerEnd calls it when the run ends.
        /// </summary>
        public void Dispose()
        {
            blDispose = true;
            if (!bgWork)
            {
                clear();
            }
        }

        // Argumentenklasse zum Übertragen der Knoteninformationen an die Ereignisempfänger
        public class CustomEventArgs : EventArgs
        {
            public string NodeName { get; set; }
            public string NodeText { get; set; }
            public string NodeLocation { get; set; }
            public int NodeLocationID { get; set; }
            public int NodeLocationSort { get; set; }
            public string NodeGroup { get; set; }
            public int NodeGroupID { get; set; }
            public int NodeGroupSort { get; set; }
            public string NodePage { get; set; }
            public int NodePageID { get; set; }
            public int NodePageSort { get; set; }
            public string NodeAddress { get; set; }
            public string Description { get; set; }
            public string LocationText { get; set; }
            public bool Important { get; set; }
            public bool Maintenance { get; set; }
            public int NodeID { get; set; }
            public bool InitialisationConfig { get; set; }
            public bool Active { get; set; }
            /// <summary>
            /// Set by LoadNodeConfig when placement changed or on first load, so receivers can move
            /// the node's display.
            /// </summary>
            public bool NodeLocationChanged { get; set; }
            /// <summary>
            /// Placement before an edit or relocation, filled by editNode and LocationAutodetect.
            /// </summary>
            public int OldNodeLocationID { get; set; }
            public int OldNodeGroupID { get; set; }
            public int OldNodePageID { get; set; }
            public bool Aborted { get; set; }
            public bool Stopped { get; set; }
            public int EventLogErrorCount { get; set; }

            public Point Location = new Point(0, 0);

            /// <summary>
            /// Per-check display data. LoadNodeConfig fills CheckOn, WorkerEnd fills colour, time
            /// and status, and getNodeInfo and chkNode fill the result tables.
            /// </summary>
            public check Check = new check();
            public class check
            {
                public scope Ping = new scope();
                public scope Port = new scope();
                public scope Disk = new scope();
                public scope Service = new scope();
                public scope Process = new scope();
                public scope EventLog = new scope();
                public scope SNMP = new scope();
                public scope PowerQuery = new scope();
                public scope SFTPSSH = new scope();
                /// <summary>
                /// One check's display data. tblResult holds a table from NodeProtocol, which
                /// getNodeInfo disposes before replacing it.
                /// </summary>
                public class scope
                {
                    public Color StateColor { get; set; }
                    public DateTime LastCheck { get; set; }
                    public string Text { get; set; }
                    public bool CheckOn { get; set; }
                    public string ErrorValue { get; set; }
                    public clState Status { get; set; }
                    public DataTable tblResult { get; set; }
                }
            }
        }

        private enum printstyle
        {
            NullFelder = 0,
            EinFeld = 1,
            ZweiFelder = 2,
            DreiFelder = 3,
            Switch = 10,
            Router = 254,
            Firewall = 253,
            Wan = 255
        }
    }
}
