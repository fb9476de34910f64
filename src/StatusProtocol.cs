/*
 * Keeps a four-level status record in memory (a header per node name, then scope, object and
 * subject rows) plus an event-log table, and writes the first four to the database through table
 * adapters. Four BindingSources are chained by relation, so AddNew at each level creates a child
 * of the parent source's Current row. A run calls add_Workstation or create_LOG, then add_Scope,
 * add_Object and add_Subject in that order, and finally save. drv2, drv3, LastScopeRow and three
 * change flags carry state between calls: worse statuses rise to parent rows, and compareState
 * folds an unchanged scope row into its predecessor.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Management.Automation;

namespace NodeWatch
{
    public class StatusProtocol
    {
        /// <summary>
        /// Holds every table the class works on; the binding sources, getEventLogResult and
        /// getSubject read from it, and save writes its four protocol tables.
        /// </summary>
        public ProtocolDataSet dsProtocol;
        private ProtocolDataSetTableAdapters.tbl_Prtcl1TableAdapter tbl_Prtcl1TableAdapter1;
        private ProtocolDataSetTableAdapters.tbl_Prtcl2ScopeTableAdapter tbl_Prtcl2ScopeTableAdapter2;
        private ProtocolDataSetTableAdapters.tbl_Prtcl3ObjectTableAdapter tbl_Prtcl3ObjectTableAdapter3;
        private ProtocolDataSetTableAdapters.tbl_Prtcl4SubjectTableAdapter tbl_Prtcl4SubjectTableAdapter4;

        private BindingSource tbl_Prtcl1BindingSource;
        private BindingSource tbl_Prtcl2ScopeBindingSource;
        private BindingSource tbl_Prtcl3ObjectBindingSource;
        private BindingSource tbl_Prtcl4SubjectBindingSource;

        /// <summary>
        /// Rows last added or made current per level (header, scope, object, subject). add_Object
        /// and add_Subject read drv2 and drv3, so add_Scope must run before them in each check run.
        /// </summary>
        private DataRowView drv1, drv2, drv3, drv4;
        /// <summary>
        /// PID of the node's latest stored header, set only by add_Workstation; 0 when the adapter
        /// found none. The one-time fills in add_Scope, add_Object and add_Subject load rows for
        /// this PID.
        /// </summary>
        private int lastPID;
        private bool logging;

        public ProtocolDataSetTableAdapters.tbl_EventLogsTableAdapter tbl_EventLogsTableAdapter1;
        public BindingSource tbl_EventLogsBindingSource;

        /// <summary>
        /// Node name cut to at most 16 characters; check_Pause queries by it and ProtocolName
        /// exposes it.
        /// </summary>
        private string LogProtocolName;
        public DateTime LogDate;
        /// <summary>
        /// One-shot flags: each level's table is loaded from the database for lastPID only on the
        /// first add_* call after construction or after add_Workstation found an earlier header,
        /// and only while scSettings.Logging is on.
        /// </summary>
        private bool InitScope;
        private bool InitObject;
        private bool InitSubject;
        /// <summary>
        /// Set when add_Scope inserts a gap row after long inactivity; together with the object and
        /// subject flags it stops compareState from merging the new scope row into the previous
        /// one. compareState clears all three.
        /// </summary>
        public bool blScopeStateChanged;
        /// <summary>
        /// Copied into StartKz of the row add_Scope appends for the new check.
        /// </summary>
        public bool blFirstCheckStarted;
        private int InactiveTimeSpan;
        /// <summary>
        /// Scope of the last add_Scope call; save uses it to thin out ICMP writes.
        /// </summary>
        public int ActiveScope;
        /// <summary>
        /// save sets this to the time of the last written ICMP save; it stays DateTime.MinValue
        /// until the first one.
        /// </summary>
        public DateTime StartTime;
        /// <summary>
        /// Newest scope row of the active scope that existed before add_Scope appended its new row,
        /// or null when there was none; compareState extends it or merges into it.
        /// </summary>
        private DataRowView LastScopeRow;
        /// <summary>
        /// Object row with the same key found by add_Object, kept only for the EventLog scope;
        /// setObjectState compares the new status against it.
        /// </summary>
        private DataRow LastObjectRow;

        public bool blObjectStateChanged;
        public bool blSubjectStateChanged;
        /// <summary>
        /// Counts failures inside add_Event; nothing in this class resets it.
        /// </summary>
        public int ERRORCOUNT;

        /// <summary>
        /// Only gates the database writes in save; with it false, save still accepts and prunes the
        /// pending rows, so they are never written.
        /// </summary>
        public bool WriteLog
        {
            set { logging = value; }
            get { return logging; }
        }

        /// <summary>
        /// Allgemeiner Konstruktor der Klasse StatusProtocol
        /// </summary>
        public StatusProtocol()
        {
            dsProtocol = new ProtocolDataSet();
            logging = true;
            LogProtocolName = string.Empty;
            // Starts at yesterday's midnight; create_LOG replaces it with the header's timestamp.
            LogDate = DateTime.Now.Date.AddDays(-1);
            InitScope = true;
            InitObject = true;
            InitSubject = true;
            // Seconds of silence after which add_Scope records a gap: 24 * 3600 + 300 = 86700, one
            // day plus five minutes.
            InactiveTimeSpan = (24 * 3600) + 300;
            // MinValue marks that no ICMP save has been written yet; save then treats the elapsed
            // time as 0 seconds.
            StartTime = DateTime.MinValue;

            this.tbl_Prtcl1BindingSource = new BindingSource();
            this.tbl_Prtcl2ScopeBindingSource = new BindingSource();
            this.tbl_Prtcl3ObjectBindingSource = new BindingSource();
            this.tbl_Prtcl4SubjectBindingSource = new BindingSource();

            // bindingSource3
            this.tbl_Prtcl1BindingSource.DataMember = "tbl_Prtcl1";
            this.tbl_Prtcl1BindingSource.DataSource = this.dsProtocol;
            // bindingSource4
            this.tbl_Prtcl2ScopeBindingSource.DataMember = "FK_tbl_Prtcl1_tbl_Prtcl2Scope";
            // Through this relation the scope source lists only children of the header source's
            // Current row; objects and subjects chain the same way, so moving Current at one level
            // changes what every lower level shows.
            this.tbl_Prtcl2ScopeBindingSource.DataSource = this.tbl_Prtcl1BindingSource;
            // bindingSource5
            this.tbl_Prtcl3ObjectBindingSource.DataMember = "FK_tbl_Prtcl2Scope_tbl_Prtcl3Object";
            this.tbl_Prtcl3ObjectBindingSource.DataSource = this.tbl_Prtcl2ScopeBindingSource;

            //bindingSource7
            this.tbl_Prtcl4SubjectBindingSource.DataMember = "FK_tbl_Prtcl3Object_tbl_Prtcl4Subject";
            this.tbl_Prtcl4SubjectBindingSource.DataSource = this.tbl_Prtcl3ObjectBindingSource;

            this.dsProtocol.DataSetName = "ProtocolDataSet";
            this.dsProtocol.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbl_Prtcl1TableAdapter
            // 
            this.tbl_Prtcl1TableAdapter1 = new NodeWatch.ProtocolDataSetTableAdapters.tbl_Prtcl1TableAdapter();
            // 
            // tbl_Prtcl2ScopeTableAdapter
            // 
            this.tbl_Prtcl2ScopeTableAdapter2 = new NodeWatch.ProtocolDataSetTableAdapters.tbl_Prtcl2ScopeTableAdapter();
            // 
            // tbl_Prtcl3ObjectTableAdapter
            // 
            this.tbl_Prtcl3ObjectTableAdapter3 = new NodeWatch.ProtocolDataSetTableAdapters.tbl_Prtcl3ObjectTableAdapter();
            //
            // tbl_Prtcl4SubjectTableAdapter
            // 
            this.tbl_Prtcl4SubjectTableAdapter4 = new NodeWatch.ProtocolDataSetTableAdapters.tbl_Prtcl4SubjectTableAdapter();

            // bindingSource1
            this.tbl_EventLogsBindingSource = new BindingSource();
            this.tbl_EventLogsBindingSource.DataMember = "tbl_EventLogs";
            // The event-log source is bound to the data set directly, outside the relation chain,
            // so it is not narrowed by the current header or scope.
            this.tbl_EventLogsBindingSource.DataSource = this.dsProtocol;
            // TableAdapter tbl_EventLogs
            this.tbl_EventLogsTableAdapter1 = new NodeWatch.ProtocolDataSetTableAdapters.tbl_EventLogsTableAdapter();
        }

        /// <summary>
        /// Makes the row just added (the last one) Current and lets the child source follow it, as
        /// .NET's BindingSource does by itself. Mono's does not: AddNew leaves Current where it was,
        /// a chained source does not always follow its parent, and the relation DataMember set in
        /// the constructor is dropped while the parent list is still empty ("Cannot set OBJKEY").
        /// </summary>
        private static void moveToNew(BindingSource parent, BindingSource child, string relation)
        {
            parent.MoveLast();
            child.DataMember = relation;
            parent.CurrencyManager.Refresh();
        }

        public void clearEventLogProtocolMemory()
        {
            // Clear removes the rows outright instead of marking them deleted, so no later adapter
            // Update would delete them in the database; AcceptChanges leaves the table with no
            // pending changes.
            this.dsProtocol.tbl_EventLogs.Clear();
            this.dsProtocol.tbl_EventLogs.AcceptChanges();
        }

        /// <summary>
        /// The class does not implement IDisposable, so callers must call this themselves;
        /// dsProtocol itself is not disposed here.
        /// </summary>
        public void Dispose()
        {
            this.tbl_Prtcl1BindingSource.Dispose();
            this.tbl_Prtcl2ScopeBindingSource.Dispose();
            this.tbl_Prtcl3ObjectBindingSource.Dispose();
            this.tbl_Prtcl4SubjectBindingSource.Dispose();
            this.tbl_EventLogsBindingSource.Dispose();
            this.tbl_Prtcl1TableAdapter1.Dispose();
            this.tbl_Prtcl2ScopeTableAdapter2.Dispose();
            this.tbl_Prtcl3ObjectTableAdapter3.Dispose();
            this.tbl_Prtcl4SubjectTableAdapter4.Dispose();
            this.tbl_EventLogsTableAdapter1.Dispose();
        }

        /// <summary>
        /// Fülle Protokoll für Eventlogs: allgemeine Panelinfo mit Servername, Ereigniss, Objekt, Zeitpunkt
        /// </summary>
        /// <param name="Scope"></param>
        /// <returns></returns>
        public DataTable getEventLogResult(int Scope)
        {
            // Builds a table shaped like the subject table with one row per object under each
            // scope row whose TestScope equals Scope. Each row counts the event-log rows whose
            // Logfile equals the object's Object text: 3 matches give Status Warning and Value1
            // "3", none gives OK and "0".
            using (DataTable dt = new ProtocolDataSet.tbl_Prtcl4SubjectDataTable())
            {
                foreach (DataRow drScope in this.dsProtocol.tbl_Prtcl2Scope.Rows)
                {
                    if ((int)drScope["TestScope"] == Scope)
                    {
                        foreach (DataRow drLog in drScope.GetChildRows("FK_tbl_Prtcl2Scope_tbl_Prtcl3Object"))
                        {
                            BindingSource logBindingSource = new BindingSource
                            {
                                DataSource = this.dsProtocol.tbl_EventLogs,
                                Filter = "Logfile='" + drLog["Object"].ToString().Replace("'", "''") + "'"
                            };
                            var eventpanelCount = logBindingSource.Count;
                            DataRow dtrw = dt.NewRow();
                            // -1 fills the key columns because these rows are not tied to stored
                            // parent rows.
                            dtrw["POIDFK"] = -1;
                            dtrw["PIDFK"] = -1;
                            dtrw["DatTim"] = DateTime.Today;
                            dtrw["SUBKEY"] = drLog["OBJKEY"].ToString();
                            dtrw["Subject"] = drLog["Object"].ToString();
                            dtrw["Status"] = eventpanelCount == 0 ? ProtocolStatus.OK : ProtocolStatus.Warning;
                            dtrw["Value1"] = eventpanelCount.ToString();
                            dtrw["Value2"] = "";
                            dtrw["Value3"] = "";
                            dtrw["Value4"] = "";
                            dtrw["Value5"] = "";
                            dtrw["Value6"] = "";
                            dtrw["Message"] = "";
                            dtrw["PSCIDFK"] = -1;
                            dt.Rows.Add(dtrw);
                            logBindingSource.RemoveFilter();
                            logBindingSource.Dispose();
                        }
                    }
                }
                // A copy is returned because the using block disposes dt when the method leaves.
                return dt.Copy();
            }
        }

        /// <summary>
        /// Liefert alle Subjekte der Objekte des angegebenen Scopes
        /// </summary>
        /// <param name="Scope"></param>
        /// <returns></returns>
        public DataTable getSubject(int Scope)
        {
             // Collects copies of all subject rows under each object of each scope row matching
             // Scope. ItemArray is assigned by position, which works because dt is built from the
             // same typed table as tbl_Prtcl4Subject.
             using (DataTable dt = new ProtocolDataSet.tbl_Prtcl4SubjectDataTable())
            {
                foreach (DataRow drScope in this.dsProtocol.tbl_Prtcl2Scope.Rows)
                {
                    if ((int)drScope["TestScope"] == Scope)
                    {
                        foreach (DataRow drLog in drScope.GetChildRows("FK_tbl_Prtcl2Scope_tbl_Prtcl3Object"))
                        {
                            foreach (DataRow drSub in drLog.GetChildRows("FK_tbl_Prtcl3Object_tbl_Prtcl4Subject"))
                            {
                                DataRow dtrw = dt.NewRow();
                                dtrw.ItemArray = (object[])drSub.ItemArray.Clone();
                                dt.Rows.Add(dtrw);
                            }
                        }
                    }
                }
                return dt;
            }
        }

        public string ProtocolName
        {
            get { return LogProtocolName; }
        }

        /// <summary>
        /// Weise die aktuelle ID zu oder vergebe Neue ID
        /// </summary>
        /// <param name="Computername"></param>
        public void create_LOG(string Computername)
        {
            // The name is cut to at most 16 characters, so a 20-character name keeps its first 16.
            // A null from the today lookup becomes -1, so any PID of 0 or more counts as found.
            int? pID = tbl_Prtcl1TableAdapter1.GetTodayPIDByProtocolname(Computername.Substring(0, Computername.Length > 16 ? 16 : Computername.Length)) ?? -1;
            if (pID >= 0)
            {
                // ClearBeforeFill is turned off so the fill adds this header to the rows already
                // in the table; the setting stays on the shared adapter for later fills in
                // add_Workstation.
                tbl_Prtcl1TableAdapter1.ClearBeforeFill = false;
                tbl_Prtcl1TableAdapter1.FillByPID(this.dsProtocol.tbl_Prtcl1, (int)pID);
                DataRow dr1 = this.dsProtocol.tbl_Prtcl1.FindByPID((int)pID);
                // LogDate takes the stored header's timestamp; LogProtocolName is not set on this
                // path.
                LogDate = (DateTime)dr1["DateTime"];
            }
            else
            {
                // New header row added through the binding source; unlike add_Workstation, Current
                // is not moved to it and lastPID is left unchanged.
                drv1 = tbl_Prtcl1BindingSource.AddNew() as DataRowView;
                drv1.BeginEdit();
                drv1["NodePrtID"] = Computername.Substring(0, Computername.Length > 16 ? 16 : Computername.Length);
                drv1["DateTime"] = DateTime.Now;
                drv1["Status"] = ProtocolStatus.Undefined;
                drv1.EndEdit();
                LogProtocolName = Computername.Substring(0, Computername.Length > 16 ? 16 : Computername.Length);
                LogDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Weise die aktuelle ID zu oder vergebe Neue ID
        /// </summary>
        /// <param name="Computername"></param>
        public void add_Workstation(string Computername)
        {
            // A null from the adapter becomes 0, which marks that no earlier header exists for
            // this name.
            lastPID = (int?)tbl_Prtcl1TableAdapter1.GetLastPID(Computername) ?? 0;
            if (lastPID != 0)
            {
                // Loads the earlier header and re-arms the one-shot flags, so the next add_Scope,
                // add_Object and add_Subject each load that header's rows once.
                tbl_Prtcl1TableAdapter1.FillByPID(this.dsProtocol.tbl_Prtcl1, lastPID);
                InitScope = true;
                InitObject = true;
                InitSubject = true;
            }
            else
            {
                drv1 = tbl_Prtcl1BindingSource.AddNew() as DataRowView;
                drv1.BeginEdit();
                drv1["NodePrtID"] = Computername.Substring(0, Computername.Length > 16 ? 16 : Computername.Length);
                drv1["DateTime"] = DateTime.Now;
                drv1["Status"] = ProtocolStatus.Undefined;
                drv1.EndEdit();
            }
            // Makes the last header row Current, whether loaded or new, so new scope rows become
            // its children.
            moveToNew(tbl_Prtcl1BindingSource, tbl_Prtcl2ScopeBindingSource, "FK_tbl_Prtcl1_tbl_Prtcl2Scope");
            LogProtocolName = Computername.Substring(0, Computername.Length > 16 ? 16 : Computername.Length);
        }

        /// <summary>
        /// Prüft die Dauer des letzten Wechsels und stellt diesen fest / berechnet den Zeitpunkt zwischen dem letzten Protokollpunkt und der Pause
        /// </summary>
        public void check_Pause(int Scope)
        {
            // Reads from the database into a separate table, not into dsProtocol. Only the first
            // returned row is handled, because both branches end with break; an empty result does
            // nothing.
            ProtocolDataSet.tbl_Prtcl2ScopeDataTable dt = tbl_Prtcl2ScopeTableAdapter2.GetLastDataByProtocolNameAndScope(Scope, LogProtocolName);
            DateTime Lastcheck = DateTime.Now.AddYears(-10);
            foreach (DataRow drScope in dt.Rows)
            {
                // A row that is still Undefined is an open pause: it is extended by setting
                // LastCheckTime to now and Duration to the seconds since its DateTime.
                if ((int)drScope["Status"] == ProtocolStatus.Undefined)
                {
                    drScope["LastCheckTime"] = DateTime.Now;
                    drScope["Duration"] = DateTime.Now.Subtract((DateTime)drScope["DateTime"]).TotalSeconds;
                    drScope.EndEdit();
                    tbl_Prtcl2ScopeTableAdapter2.Update(drScope);
                    break;
                } 
                if (Lastcheck < (DateTime)drScope["LastCheckTime"])
                {
                    Lastcheck = (DateTime)drScope["LastCheckTime"];
                }
                // Otherwise a new Undefined row opens a pause from the previous LastCheckTime to
                // now. A last check at 10:00 and now 10:30 give Duration and ChangePeriode of 1800
                // seconds, with OldStat holding the previous status.
                DataRow drw = dt.NewRow();
                drw["PIDFK"] = drScope["PIDFK"];
                drw["TestScope"] = Scope;
                drw["DateTime"] = drScope["LastCheckTime"];
                drw["Duration"] = DateTime.Now.Subtract((DateTime) drw["DateTime"]).TotalSeconds;
                drw["Status"] = ProtocolStatus.Undefined;
                drw["StartKz"] = false;
                drw["OldStat"] = drScope["Status"];
                drw["ChangePeriode"] = DateTime.Now.Subtract((DateTime)drScope["LastCheckTime"]).TotalSeconds;
                drw["LastCheckTime"] = DateTime.Now;
                drw["CheckInterval"] = 0;
                drw["CheckCount"] = 1;
                drw["CheckCountMan"] = 0;
                dt.Rows.Add(drw);
                drw.EndEdit();
                // Updating just this row inserts it at once, independent of save.
                tbl_Prtcl2ScopeTableAdapter2.Update(drw);
                break;
            }
            dt.Dispose();
        }


        /// <summary>
        /// Setzt Scopestatus, übernimmt CheckTime und berechnet Dauer, es werden die untergeordneten Objekte geladen
        /// </summary>
        /// <param name="Scope"></param>
        /// <param name="State"></param>
        /// <param name="CheckTime"></param>
        /// <param name="Duration"></param>
        public void add_Scope(int Scope, int State, DateTime CheckTime, int Duration = 0, int OldState = -999)
        {
            // lade noch nicht geladene Prozesse der letzten Aktivität
            if (scSettings.Logging && InitScope)
            {
                // The flag is cleared before filling so the load runs once; lastPID is 0 if
                // add_Workstation found no earlier header.
                InitScope = false;
                tbl_Prtcl2ScopeTableAdapter2.FillByPID(this.dsProtocol.tbl_Prtcl2Scope, lastPID);
            }
            ActiveScope = Scope;
            blObjectStateChanged = false;
            blSubjectStateChanged = false;
            // The filter narrows the header's scope children to this scope, and MoveLast makes its
            // newest row Current before the new row is added.
            tbl_Prtcl2ScopeBindingSource.Filter = "TestScope=" + Scope;
            tbl_Prtcl2ScopeBindingSource.MoveLast();
            LastScopeRow = null;
            if (tbl_Prtcl2ScopeBindingSource.Count > 0)
            {
                LastScopeRow = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
                DataRowView dr = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
                DateTime dtLastCheck = (DateTime)dr["LastCheckTime"];
                // More than InactiveTimeSpan seconds since the last check records a gap; two days
                // (172800 > 86700) qualify. A new Undefined row spans from that LastCheckTime to
                // now, with the old status in OldStat.
                if (DateTime.Now.Subtract(dtLastCheck).TotalSeconds > InactiveTimeSpan)
                {
                    // StartKz false on the old row is written by the table Update below, together
                    // with the insert of the gap row.
                    dr["StartKz"] = false;
                    dr.EndEdit();

                    DataRow dtrow = this.dsProtocol.tbl_Prtcl2Scope.NewRow();
                    dtrow["PIDFK"] = dr["PIDFK"];
                    dtrow["TestScope"] = Scope;
                    dtrow["DateTime"] = dr["LastCheckTime"];
                    dtrow["Duration"] = DateTime.Now.Subtract((DateTime)dtrow["DateTime"]).TotalSeconds;
                    dtrow["Status"] = ProtocolStatus.Undefined;
                    dtrow["StartKz"] = false;
                    dtrow["OldStat"] = dr["Status"];
                    dtrow["ChangePeriode"] = DateTime.Now.Subtract((DateTime)dr["LastCheckTime"]).TotalSeconds;
                    dtrow["LastCheckTime"] = DateTime.Now;
                    dtrow["CheckInterval"] = 0;
                    dtrow["CheckCount"] = 1;
                    dtrow["CheckCountMan"] = 0;
                    dtrow.EndEdit();
                    this.dsProtocol.tbl_Prtcl2Scope.Rows.Add(dtrow);
                    tbl_Prtcl2ScopeTableAdapter2.Update(this.dsProtocol.tbl_Prtcl2Scope);
                    // The old row is then deleted, and AcceptChanges commits that deletion only in
                    // memory, so any stored record of it stays. The gap row becomes LastScopeRow,
                    // and the change flag stops compareState from merging into it.
                    dr.Delete();
                    tbl_Prtcl2ScopeBindingSource.EndEdit();
                    this.dsProtocol.tbl_Prtcl2Scope.AcceptChanges();
                    tbl_Prtcl2ScopeBindingSource.MoveLast();
                    LastScopeRow = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
                    blScopeStateChanged = true;
                }
            }
            DateTime dtNow = DateTime.Now;
            // The new scope row is a child of the current header; moveToNew makes it Current and
            // re-binds the object source to it, so add_Object rows attach here.
            drv2 = tbl_Prtcl2ScopeBindingSource.AddNew() as DataRowView;
            moveToNew(tbl_Prtcl2ScopeBindingSource, tbl_Prtcl3ObjectBindingSource, "FK_tbl_Prtcl2Scope_tbl_Prtcl3Object");
            drv2.BeginEdit();
            drv2["TestScope"] = Scope;
            drv2["DateTime"] = dtNow;
            drv2["Duration"] = Duration;
            drv2["Status"] = State;
            drv2["StartKz"] = blFirstCheckStarted;
            drv2["OldStat"] = OldState;
            drv2["ChangePeriode"] = 0;
            drv2["LastCheckTime"] = dtNow;
            int intIntervall = 0;
            // The check interval comes from the settings for each scope type; PowerQuery, SFTPSSH
            // and any scope not listed keep 0.
            if (Scope == Protocol.ICMP) { intIntervall = scSettings.WatchIntervallPing; }
            else if (Scope == Protocol.Port) { intIntervall = scSettings.WatchIntervallPort; }
            else if (Scope == Protocol.Disk) { intIntervall = scSettings.WatchIntervallDisk; }
            else if (Scope == Protocol.Service) { intIntervall = scSettings.WatchIntervallService; }
            else if (Scope == Protocol.Process) { intIntervall = scSettings.WatchIntervallProcess; }
            else if (Scope == Protocol.EventLog) { intIntervall = scSettings.WatchIntervallEventLog; }
            else if (Scope == Protocol.SNMP) { intIntervall = scSettings.WatchIntervallSNMP; }
            else if (Scope == Protocol.SQLTask) { intIntervall = scSettings.WatchIntervallSQLServer; }
            else if (Scope == Protocol.PowerQuery) { intIntervall = 0; }
            else if (Scope == Protocol.SFTPSSH) { intIntervall = 0; }
            drv2["CheckInterval"] = intIntervall;
            drv2["CheckCount"] = 0;
            drv2["CheckCountMan"] = 0;
            drv2.EndEdit();
        }

        /// <summary>
        /// Hängt Line mit Geräte/Objekt und Status an
        /// </summary>
        /// <param name="ObjectKey"></param>
        /// <param name="ObjectText"></param>
        /// <param name="State"></param>
        public void add_Object(string ObjectKey, string ObjectText, int State = 0)
        {
            // lade noch nicht geladene Prozesse der letzten Aktivität
            if (scSettings.Logging && InitObject)
            {
                // Same one-shot load as in add_Scope, for object rows.
                InitObject = false;
                tbl_Prtcl3ObjectTableAdapter3.FillByPID(this.dsProtocol.tbl_Prtcl3Object, lastPID);
            }

            // While no change is known for this run, looks up the first object row with the same
            // key anywhere in the loaded table, with the key shortened and quoted the same way as
            // when stored. No match, or a different status, marks a change; for the EventLog scope
            // the status check is left to setObjectState through LastObjectRow.
            if (!blObjectStateChanged)
            {
                // prüft, ob der Geräte/Objekt Datensatz bereits vorliegt und der Status gleich ist
                DataRow[] dr = this.dsProtocol.tbl_Prtcl3Object.Select("OBJKEY = '" + ObjectKey.ToString().Left(100).Replace("'", "''") + "' ");
                LastObjectRow = null;
                if (dr.Length == 0) blObjectStateChanged = true;
                else if ((int)drv2["TestScope"] == Protocol.EventLog)
                { 
                    LastObjectRow = dr[0];
                } 
                else if ((int?)dr[0]["Status"] != State)
                {
                    blObjectStateChanged = true;
                }
            }
            // A status above OK that is higher than the scope row's is copied up, so the scope
            // keeps the worst status of its objects.
            if ((State > ProtocolStatus.OK) && (State > (int)drv2["Status"]))
            {
                drv2 = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
                drv2.BeginEdit();
                drv2["Status"] = State;
                drv2.EndEdit();
            }

            // The new object row becomes a child of the current scope; moveToNew makes it Current
            // and re-binds the subject source, so add_Subject rows attach here.
            drv3 = tbl_Prtcl3ObjectBindingSource.AddNew() as DataRowView;
            moveToNew(tbl_Prtcl3ObjectBindingSource, tbl_Prtcl4SubjectBindingSource, "FK_tbl_Prtcl3Object_tbl_Prtcl4Subject");
            drv3.BeginEdit();
            drv3["OBJKEY"] = ObjectKey.Left(100);
            drv3["Object"] = ObjectText.Left(100);
            drv3["Status"] = State;
            drv3.EndEdit();
        }


        /// <summary>
        /// Appends a subject row under the current object and raises the object and scope status
        /// when the new one is worse; it reads drv3, so add_Object must run first in the run.
        /// </summary>
        public void add_Subject(string SubjectKey, string SubjectText, int State = -1, string MessageText = "", string Value1 = "", string Value2 = "", string Value3 = "", string Value4 = "", string Value5 = "", string Value6 = "")
        {
            // lade noch nicht geladene Prozesse der letzten Aktivität
            if (scSettings.Logging && InitSubject)
            {
                InitSubject = false;
                tbl_Prtcl4SubjectTableAdapter4.FillByPID(this.dsProtocol.tbl_Prtcl4Subject, lastPID);
            }

            if (!blSubjectStateChanged)
            {
                // prüft, ob der Geräte/Objekt Datensatz bereits vorliegt und der Status gleich ist
                DataRow[] dr = this.dsProtocol.tbl_Prtcl4Subject.Select("SUBKEY = '" + SubjectKey.ToString().Left(100).Replace("'", "''") + "' ");
                // GetUpperBound(0) is -1 for an empty array, so no row with this key marks a
                // change; unlike add_Object there is no EventLog exception.
                if (dr.GetUpperBound(0) == -1) blSubjectStateChanged = true;
                else if ((int?)dr[0]["Status"] != State)
                {
                    blSubjectStateChanged = true;
                }
            }

            // verschiebt den OP State, bei Delay, Error, Manu
            if ((State > ProtocolStatus.OK) && (State > (int)drv3["Status"]))
            {
                ///wenn Status auf Error dann Object und Scope ErrorStatus setzen
                drv3 = tbl_Prtcl3ObjectBindingSource.Current as DataRowView;
                drv3.BeginEdit();
                drv3["Status"] = State;
                drv3.EndEdit();

                // The scope row is raised only when the new status also exceeds its own, so it
                // keeps the highest status seen anywhere under it.
                drv2 = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
                if (State > (int)drv2["Status"])
                {
                    drv2.BeginEdit();
                    drv2["Status"] = State;
                    drv2.EndEdit();
                }
            }

            // Subjects are the lowest level, so no moveToNew follows; the new row attaches to the
            // current object row.
            drv4 = tbl_Prtcl4SubjectBindingSource.AddNew() as DataRowView;
            drv4.BeginEdit();
            drv4["Subject"] = SubjectText.Left(100);
            drv4["SUBKEY"] = SubjectKey.Left(100);
            drv4["Status"] = State;
            // Value columns are shortened with Left(30), while Message is stored as passed.
            drv4["Value1"] = Value1.Left(30);
            drv4["Value2"] = Value2.Left(30);
            drv4["Value3"] = Value3.Left(30);
            drv4["Value4"] = Value4.Left(30);
            drv4["Value5"] = Value5.Left(30);
            drv4["Value6"] = Value6.Left(30);
            drv4["Message"] = MessageText;
            drv4.EndEdit();
        }

        /// <summary>
        /// Overwrites the current scope row's status with no comparison, so it can lower a status
        /// raised by add_Object or add_Subject.
        /// </summary>
        public void setScopeState(int State = -1)
        {
            ///wenn Status auf Error dann Object und Scope ErrorStatus setzen
            drv2 = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
            drv2.BeginEdit();
            drv2["Status"] = State;
            drv2.EndEdit();
        }

        public void setObjectState(int State = -1)
        {
            // LastObjectRow is only set for the EventLog scope, so elsewhere this only writes the
            // current object's status and leaves the change flag and the scope alone.
            if (LastObjectRow != null)
            {
                if ((int?)LastObjectRow["Status"] != State)
                {
                    blObjectStateChanged = true;
                    // Raises the scope status when the new one is above OK and higher, as
                    // add_Object does.
                    if ((State > ProtocolStatus.OK) && (State > (int)drv2["Status"]))
                    {
                        ///wenn Status auf Error dann Object und Scope ErrorStatus setzen
                        drv2 = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
                        drv2.BeginEdit();
                        drv2["Status"] = State;
                        drv2.EndEdit();
                    }
                }
            }
            // The current object row always takes State, whether higher or lower.
            drv3 = tbl_Prtcl3ObjectBindingSource.Current as DataRowView;
            drv3.BeginEdit();
            drv3["Status"] = State;
            drv3.EndEdit();
        }

        public void add_Event(string Servername, string Logfile, int RecordNumber, int? Category, string CategoryString, string ComputerName, int? EventCode, int? EventIdentifier, Int16 EventType, string SourceName, string Message, DateTime TimeGenerated, DateTime TimeWritten, string Type, string User, string Value1, string Value2, string Value3, string Value4, string Value5, string Value6, int GroupCount = 1)
        {
            // Event rows go into their own table, bound to the data set directly, and save does
            // not write them.
            DataRowView drv = tbl_EventLogsBindingSource.AddNew() as DataRowView;
            try
            {
                drv.BeginEdit();
                drv["Servername"] = Servername;
                drv["Logfile"] = Logfile;
                drv["RecordNumber"] = RecordNumber;
                drv["Category"] = Category;
                drv["CategoryString"] = CategoryString;
                drv["ComputerName"] = ComputerName;
                drv["EventCode"] = EventCode;
                // EventIdentifier is set only when given, otherwise the column keeps its default.
                if (EventIdentifier != null) drv["EventIdentifier"] = EventIdentifier;
                drv["EventType"] = EventType;
                drv["SourceName"] = SourceName;
                drv["Message"] = Message;
                drv["TimeGenerated"] = TimeGenerated;
                drv["TimeWritten"] = TimeWritten;
                drv["Type"] = Type;
                drv["User"] = User;
                drv["Value1"] = Value1;
                drv["Value2"] = Value2;
                drv["Value3"] = Value3;
                drv["Value4"] = Value4;
                drv["Value5"] = Value5;
                drv["Value6"] = Value6;
                drv["GroupCount"] = GroupCount;
                drv.EndEdit();
            }
            catch (Exception ex)
            {
                // On failure the row is refilled with the exception text as Message and -999 as
                // EventIdentifier, and ERRORCOUNT goes up.
                ERRORCOUNT++;
                drv["Servername"] = Servername;
                drv["Logfile"] = Logfile;
                drv["RecordNumber"] = RecordNumber;
                drv["Category"] = Category;
                drv["CategoryString"] = CategoryString;
                drv["ComputerName"] = ComputerName;
                drv["EventCode"] = EventCode;
                drv["EventIdentifier"] = -999;
                drv["EventType"] = EventType;
                drv["SourceName"] = SourceName;
                drv["Message"] = ex.Message;
                drv["TimeGenerated"] = TimeGenerated;
                drv["TimeWritten"] = TimeWritten;
                drv["Type"] = Type;
                drv["User"] = User;
                drv["Value1"] = Value1;
                drv["Value2"] = Value2;
                drv["Value3"] = Value3;
                drv["Value4"] = Value4;
                drv["Value5"] = Value5;
                drv["Value6"] = Value6;
            }
        }

        public void compareState()
        {
            // Reapplies the filter for the current row's scope, since save removes it.
            tbl_Prtcl2ScopeBindingSource.Filter = "TestScope=" + drv2["TestScope"];
            // Start and previous duration come from the earlier row when one exists, otherwise
            // from the new row itself.
            DateTime dtStart = LastScopeRow != null ? (DateTime)LastScopeRow["DateTime"] : (DateTime)drv2["DateTime"];
            int intDur = LastScopeRow != null ? (int)LastScopeRow["Duration"] : (int)drv2["Duration"];
            DateTime dtLast = (DateTime)drv2["LastCheckTime"];
            // Whole seconds from that start to the new check; a start of 08:00:00 and a check at
            // 08:15:00 give 900.
            int intDuration = (int)dtLast.Subtract(dtStart).TotalSeconds;
            // With an earlier row, an equal status and no change flag set, the new row is removed
            // and drv2 points at the earlier row, so an unchanged state grows one row instead of
            // adding rows. Count > 1 is tested first, so LastScopeRow is only read when an earlier
            // row is listed.
            if ((tbl_Prtcl2ScopeBindingSource.Count > 1) && ((int)LastScopeRow["Status"] == (int)drv2["Status"]) && !blScopeStateChanged && !blSubjectStateChanged && !blObjectStateChanged)
            {
                tbl_Prtcl2ScopeBindingSource.Remove(drv2);
                tbl_Prtcl2ScopeBindingSource.EndEdit();
                drv2 = LastScopeRow;
            }
            // The earlier row always gets the extended Duration, its old duration as ChangePeriode
            // and the new LastCheckTime, whether merged or not.
            if (LastScopeRow != null)
            {
                LastScopeRow.BeginEdit();
                LastScopeRow["Duration"] = intDuration;
                LastScopeRow["ChangePeriode"] = intDur;
                LastScopeRow["LastCheckTime"] = dtLast;
                LastScopeRow.EndEdit();
            }
            blSubjectStateChanged = false;
            blObjectStateChanged = false;
            blScopeStateChanged = false;
        }

        public void save()
        {
            // Every exception in this block is swallowed, so callers cannot tell whether the save
            // happened.
            try
            {
                // compareState runs first so the counts below see the merged state.
                compareState();
                int intDurationStart = 0;
                // Seconds since the last written ICMP save; it stays 0 before the first one.
                if (ActiveScope == Protocol.ICMP && StartTime != DateTime.MinValue) intDurationStart = (int)(DateTime.Now.Subtract(StartTime).TotalSeconds);
                // ICMP saves are thinned out: they are written after more than 60 seconds, on the
                // first save, when under one second has passed (the cast truncates to 0), or when
                // the new row was kept because something changed. An unchanged ping 30 seconds
                // after the last write is skipped.
                if ((ActiveScope != Protocol.ICMP) || (intDurationStart > 60) || (intDurationStart == 0) || (tbl_Prtcl2ScopeBindingSource.Count > 1))
                {
                    if (ActiveScope == Protocol.ICMP)
                    {
                        StartTime = DateTime.Now;
                    }
                    // Only the newest row keeps StartKz true.
                    if (tbl_Prtcl2ScopeBindingSource.Count > 1) { LastScopeRow["StartKz"] = false; }
                    drv2["StartKz"] = true;
                    if (WriteLog)
                    {
                        try
                        {
							// Constraints are turned off so that the tables can be written in
							// parent-to-child order. A write error skips the AcceptChanges
							// calls below, so the pending rows are kept for the next save.
							this.dsProtocol.EnforceConstraints = false;
                            this.tbl_Prtcl1TableAdapter1.Update(this.dsProtocol.tbl_Prtcl1);
                            this.tbl_Prtcl2ScopeTableAdapter2.Update(this.dsProtocol.tbl_Prtcl2Scope);
                            this.tbl_Prtcl3ObjectTableAdapter3.Update(this.dsProtocol.tbl_Prtcl3Object);
                            this.tbl_Prtcl4SubjectTableAdapter4.Update(this.dsProtocol.tbl_Prtcl4Subject);
                        }
							finally { this.dsProtocol.EnforceConstraints = true; }
                    }
                    // AcceptChanges marks written rows unchanged so the next Update does not
                    // insert them again.
                    dsProtocol.tbl_Prtcl1.AcceptChanges();
                    dsProtocol.tbl_Prtcl2Scope.AcceptChanges();
                    dsProtocol.tbl_Prtcl3Object.AcceptChanges();
                    dsProtocol.tbl_Prtcl4Subject.AcceptChanges();

                    ////// Lösche alle Datensätze im Binding Source es bleibt nur der Aktuelle jeden Scopetests/Objektes/SubObjektes bestehen
                    while (tbl_Prtcl2ScopeBindingSource.Count > 1)
                    {
                        // Deletes the oldest listed rows until one row of this scope remains; the
                        // AcceptChanges calls below drop them only from memory, so any stored
                        // records stay.
                        tbl_Prtcl2ScopeBindingSource.MoveFirst();
                        tbl_Prtcl2ScopeBindingSource.Remove(tbl_Prtcl2ScopeBindingSource.Current);
                    }
                    dsProtocol.tbl_Prtcl2Scope.AcceptChanges();
                    dsProtocol.tbl_Prtcl3Object.AcceptChanges();
                    dsProtocol.tbl_Prtcl4Subject.AcceptChanges();
                    // The filter is removed and Current set to the last row, leaving the scope
                    // source unfiltered until the next add_Scope.
                    tbl_Prtcl2ScopeBindingSource.RemoveFilter();
                    tbl_Prtcl2ScopeBindingSource.MoveLast();
                } // Ende Speicherblock nach Dauer
            }
            catch (Exception) { }
        }
    }
}
