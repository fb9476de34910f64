/*
 * Runs SNMP queries against one agent and turns the answers into node states, protocol entries and
 * display rows. setTarget creates the UDP target and Agent chooses community or SNMPv3 security;
 * both have to run before request, checkSNMP or StartCheck, and StartCheck closes and disposes the
 * target when it ends. request sends Get, GetNext or GetBulk PDUs through the shared pdu field to
 * read single values, ranges, subtrees, snapshots and differences, and leaves its answers in
 * dicSNMPResult, which it clears on each call. StartCheck goes through each configured row of
 * tblSNMP and issues up to three requests per row. It applies the row's arithmetic, rates every
 * value through checkValue against the rules in tblSNMPValue, and reports to Status, NodeProtocol
 * and snmpDisplay. A BackgroundWorker can run request off the calling thread, using the shared
 * RequestParameter object.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Data;
using System.Management.Automation;
using System.Management;
using System.Management.Automation.Runspaces;
using System.Timers;
using SnmpSharpNet;

namespace NodeWatch
{
    /// <summary>
    /// An instance keeps one agent connection, one set of check rules and the results of its last
    /// request in fields, so each call reads what earlier calls left behind. request overwrites
    /// pdu, RequestParameter and dicSNMPResult, and StartCheck reads the ConnectionError that
    /// earlier requests set.
    /// </summary>
    public class clSNMP
    {

        #region Values

        private OctetString community;
        /// <summary>
        /// Community-based parameters used for every Ver1 and Ver2 request; the constructor starts
        /// them at Ver1, and Agent replaces them for any version other than Ver3.
        /// </summary>
        private SnmpSharpNet.AgentParameters param;
        /// <summary>
        /// Security parameters for SNMPv3, built and filled only by Agent when Ver3 is chosen;
        /// request and checkSNMP use them for any version that is neither Ver1 nor Ver2.
        /// </summary>
        private SnmpSharpNet.SecureAgentParameters sparam;
        private IpAddress agent;
        /// <summary>
        /// Created by setTarget. StartCheck closes and disposes it when it ends, so setTarget has
        /// to run again before the next request, checkSNMP, Ver3 Agent call or StartCheck on the
        /// same instance.
        /// </summary>
        private UdpTarget target;
        /// <summary>
        /// Tells request to keep sending after a reply; it is set from the request type and cleared
        /// when a walk leaves its subtree, meets an error status or passes its range.
        /// </summary>
        private bool blLoop;
        /// <summary>
        /// Error status of the last reply that request received; request resets it to 0 when it
        /// enters its try block.
        /// </summary>
        public int ErrorStatus { get; set; }
        /// <summary>
        /// Set by Agent when SNMPv3 discovery fails and by the catch in request. Only Agent and
        /// setTarget clear it, so after one failed request StartCheck sends no more requests for
        /// the remaining rows.
        /// </summary>
        private bool ConnectionError = false;

        /// <summary>
        /// Single PDU reused by request and checkSNMP; each call rewrites its type and varbind
        /// list, and request keeps rewriting the varbind list between the rounds of a walk.
        /// </summary>
        Pdu pdu = new Pdu(PduType.Get);
        /// <summary>
        /// Answers of the last request, keyed by the returned OID text; request clears it first, so
        /// callers that need several lists copy it between calls.
        /// </summary>
        public Dictionary<string, Result> dicSNMPResult = new Dictionary<string, Result>();
        //Comparison
        private Dictionary<string, String> DIFF = new Dictionary<string, string>();
        /// <summary>
        /// Baseline filled by a SNAP request and read by a later DIFF request; only a SNAP request
        /// empties it.
        /// </summary>
        public Dictionary<string, Result> SNAP = new Dictionary<string, Result>();
        private string OIDNext = string.Empty;
        private string _Comunity = "public";
        /// <summary>
        /// Message for connection errors; filled by Agent or by the catch in request, and placed
        /// both in protocol entries and in the error Result that request adds.
        /// </summary>
        private string ConnectionErrorText = "";

        // Table to save SNMP Values
        public SNMPDataSet dsSNMP = new SNMPDataSet();
        /// <summary>
        /// Detached row with the schema of tblSNMP, made in the constructor after initTable has
        /// replaced tblSNMP.
        /// </summary>
        public DataRow SNMProw;
        public DataRow SNMPValuerow;
        public DataTable tbl_SNMPData = new DataTable("tblSNMP");
        DataColumn column;
        /// <summary>
        /// Worker that runs Work; the constructor switches progress reporting on, and StartCheck
        /// disposes the worker in its finally block.
        /// </summary>
        public BackgroundWorker bw = new BackgroundWorker();
        public clState Status = new clState();

        /// <summary>
        /// Check rules, one row per OID to query; initTable replaces this instance with a
        /// structural copy of the dataset table, and StartCheck goes through it row by row.
        /// </summary>
        public DataTable tblSNMP = new DataTable("tblSNMP");
        /// <summary>
        /// Rating rules for each check, linked to tblSNMP through SNMPIDFK and searched by
        /// checkValue.
        /// </summary>
        public DataTable tblSNMPValue = new DataTable("tblSNMPVal");
        DataColumn[] PrimaryKeyColumns = new DataColumn[1];
        DataColumn[] PrimaryKeyColumnsV = new DataColumn[1];

        //BackgroundWorker
        public requestParameter RequestParameter = new requestParameter();

        /// <summary>
        /// Argument bundle for request. The overloads write into the shared RequestParameter
        /// instance, and request(object) reads its fields back, ignoring its own argument.
        /// </summary>
        public class requestParameter
        {
            public string startOID = "";
            public string fromRange = "";
            public string toRange = "";
            public RequestType Type;
            public SnmpVersion snmpVersion;
            /// <summary>
            /// Cap on loop rounds in request: 0 lets a walk run until it ends by itself, and a
            /// positive value stops it after that many rounds.
            /// </summary>
            public int maxOID;
            public string MACsearch = "";
            /// <summary>
            /// Worker that receives progress reports during request; null means no progress is
            /// reported.
            /// </summary>
            public BackgroundWorker bw;
            public scConvert.Rule convertRule;
        }

        /// <summary>
        /// DESC text of the rule that last matched in checkValue, empty when no rule matched;
        /// StartCheck reads it right after each rating.
        /// </summary>
        public string strMeaning = string.Empty;
        public MailNotification Notification = new MailNotification();
        public Display snmpDisplay = new Display();
        /// <summary>
        /// Maps a field number to a value, for rows that have an UpdateField. The first row for a
        /// number wins, and the map is cleared at each StartCheck.
        /// </summary>
        public Dictionary<int, string> dictFieldUpdate = new Dictionary<int, string>();

        //Busy
        private bool Busy = false;
        /// <summary>
        /// Set by the catch in StartCheck and cleared at the start of each request; while it is
        /// set, StartCheck records no field updates and stops after the current row.
        /// </summary>
        public bool Aborted = false;

        #endregion

        #region initialize
        /// <summary>
        /// Builds the rule tables and a detached row, and sets default Ver1 parameters with the
        /// community "public", an empty Get PDU and the worker hookup; no target exists until
        /// setTarget runs.
        /// </summary>
        public clSNMP()
        {
            initTable();
            SNMProw = tblSNMP.NewRow();
            OctetString c = new OctetString(_Comunity);

            if (_Comunity.Length == 0)
            {
                c = new OctetString("public");
            }

            param = new SnmpSharpNet.AgentParameters(c);
            param.Version = SnmpVersion.Ver1;

            pdu = new Pdu(PduType.Get);
            lastOID = "";

            //BackgroundWorker
            bw.WorkerReportsProgress = true;
            // Work takes EventArgs rather than DoWorkEventArgs; the delegate accepts it because
            // DoWorkEventArgs derives from EventArgs.
            bw.DoWork += new DoWorkEventHandler(Work);
        }
        #endregion

        #region tables
        /// <summary>
        /// Version chosen in Agent; StartCheck passes it to every request, whereas checkSNMP and
        /// the request overloads take the version as an argument.
        /// </summary>
        private SnmpSharpNet.SnmpVersion Version;

        /// <summary>
        /// Gives tblSNMP and tblSNMPValue the columns of the typed dataset's tables. Clone copies
        /// structure and constraints but no rows, so both tables start empty and stay separate from
        /// dsSNMP.
        /// </summary>
        private void initTable()
        {

            dsSNMP.DataSetName = "SNMPDataSet";
            dsSNMP.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            
            tblSNMP = dsSNMP.tbl_SNMP.Clone();
            tblSNMPValue = dsSNMP.tbl_SNMP_Value.Clone();
        }

        /// <summary>
        /// Adds a copy of the caller's row values to tblSNMP and returns the SNMPID of the new row.
        /// The ID is read back from the last row because Rows.Add(object[]) creates a fresh row
        /// instead of attaching the given one. Values are matched to columns by position.
        /// </summary>
        public int AddRow(DataRow row)
        {
            tblSNMP.Rows.Add(row.ItemArray);

            return (int)tblSNMP.Rows[tblSNMP.Rows.Count - 1]["SNMPID"];
        }
        /// <summary>
        /// Copies a rating rule into tblSNMPValue by position; checkValue finds it later through
        /// its SNMPIDFK column.
        /// </summary>
        public void AddValueRow(DataRow row)
        {
            tblSNMPValue.Rows.Add(row.ItemArray);
        }

        #endregion

        #region Background Requests

        /// <summary>
        /// Starts the worker with RequestParameter as it stands. BackgroundWorker throws
        /// InvalidOperationException if the worker is still running, unlike the overload further
        /// down, which checks IsBusy first.
        /// </summary>
        public void requestAsync()
        {
            bw.RunWorkerAsync(RequestParameter);
        }

        /// <summary>
        /// Runs on the worker thread: performs the request described by RequestParameter and passes
        /// the worker so request can report progress, then reports 0, 1 and 100 once the request
        /// has returned.
        /// </summary>
        private void Work(Object sender, EventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The DoWork argument is not read; the values come from the shared RequestParameter,
            // so changing it before the worker reaches this call changes the request.
            request(RequestParameter.startOID, RequestParameter.fromRange, RequestParameter.toRange, RequestParameter.Type, RequestParameter.snmpVersion,RequestParameter.convertRule, RequestParameter.maxOID, RequestParameter.MACsearch, worker);
            
            worker.ReportProgress(0);
            worker.ReportProgress(1);
            worker.ReportProgress(100);

        }

        private static void WorkerDisposed(object sender, EventArgs e)
        {
        }
        private void UpdateProgressBar(object sender, ProgressChangedEventArgs e)
        {
        }
        private void WorkerEnd(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Empties both the checks and their rating rules; clearTable keeps the rules.
        /// </summary>
        public void clearSNMP()
        {
            tblSNMPValue.Clear();
            tblSNMP.Clear();
        }

        /// <summary>
        /// Rates one value against the rules of one check. Rules are tried in the order Select
        /// returns them, and the first match sets strMeaning and returns its STATE; with no match,
        /// DefaultState comes back and strMeaning stays empty. Example: for value "95", a rule
        /// Equal "1" is skipped and a rule GreaterThan "80" with state 2 returns 2 together with
        /// that rule's DESC.
        /// </summary>
        public int checkValue(int SNMPID, string value,int DefaultState)
        {
            strMeaning = string.Empty;
            int returnValue = DefaultState;
            // The filter is built as text with SNMPID inserted as a number; CurrentRows leaves out
            // deleted rows.
            foreach (DataRow row in tblSNMPValue.Select("SNMPIDFK=" + SNMPID, "", DataViewRowState.CurrentRows))
            {
                // Equal matches only the exact string, case included, so "5" and "5.0" differ.
                if (row["COMPARE"].ToString() == scCompare.Equal)
                {
                    if (value == row["FROM"].ToString())
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }

                }
                else if (row["COMPARE"].ToString() == scCompare.GreaterThan)
                {
                    // GreaterThan, LessThen, Between and Out compare as numbers (decimals too) where
                    // both sides are numbers, else as text (compareString). Equal, NotEuqal, Contains
                    // and ContainsNot compare the raw strings.
                    if (value.compareString(row["FROM"].ToString(), true) == ">")
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }

                }
                else if (row["COMPARE"].ToString() == scCompare.LessThen)
                {
                    if (value.compareString(row["FROM"].ToString(), true) == "<")
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }

                }
                else if (row["COMPARE"].ToString() == scCompare.NotEuqal)
                {
                    // NotEuqal matches whenever the texts differ, so it catches every value except
                    // the one in FROM.
                    if (value != row["FROM"].ToString())
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }

                }
                else if (row["COMPARE"].ToString() == scCompare.Between)
                {
                    // Between passes unless the value compares below FROM or above TO. Example:
                    // with FROM 10 and TO 20, value 15 compares as ">" against 10 and as "<"
                    // against 20, so it matches.
                    if (value.compareString(row["FROM"].ToString(), true) != "<" && value.compareString(row["TO"].ToString(), true) != ">")
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }

                }
                else if (row["COMPARE"].ToString() == scCompare.Out)
                {
                    // Out is the opposite test: a value below FROM or above TO matches. With FROM
                    // 10 and TO 20, value 25 compares ">" against TO and matches.
                    if (value.compareString(row["FROM"].ToString(), true) == "<" || value.compareString(row["TO"].ToString(), true) == ">")
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }

                }
                else if (row["COMPARE"].ToString() == scCompare.Contains)
                {
                    // Contains is an ordinal, case-sensitive substring test; an empty FROM matches
                    // every value here, and under ContainsNot it matches none.
                    if (value.Contains(row["FROM"].ToString()))
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }
                }
                else if (row["COMPARE"].ToString() == scCompare.ContainsNot)
                {
                    if (!value.Contains(row["FROM"].ToString()))
                    {
                        strMeaning = row["DESC"].ToString();
                        returnValue = (int)row["STATE"];
                        break;
                    }
                }
            }

            return returnValue;


        }


        #region checks

        /// <summary>
        /// Removes only the checks. Rules in tblSNMPValue remain and are found again if rows with
        /// the same SNMPID are added back.
        /// </summary>
        public void clearTable()
        {
            tblSNMP.Clear();
        }

        /// <summary>
        /// Runs every check row once against the current target and returns the combined state. A
        /// call made while Busy is set returns Status without checking anything. NodeProtocol
        /// receives object and subject entries per check, and FillDisplay collects display rows.
        /// MACObject or IPObject are appended to the OIDs of rows marked MAC or IP. The finally
        /// block closes and disposes the target and the worker on every exit, the Busy case
        /// included, and saves the protocol.
        /// </summary>
        public clState StartCheck(StatusProtocol NodeProtocol = null, bool FillDisplay = false,string MACObject = "",string IPObject = "")
        {
            try
            {
                if (!Busy)
                {
                    Busy = true;
                    // Status starts from Undefined on each run, so it reflects only this run's
                    // values, plus a connection error applied in finally.
                    Status.ResetState(NodeState.Undefined);
                    ErrorStatus = 0;
                    int returnValue = 0;
                    // The previous error state is kept for comparison before finally writes the
                    // new one.
                    Notification.LastErrorState = Notification.ErrorState;
                    Notification.mailmessage = string.Empty;
                    Notification.CheckTime = DateTime.Now;
                    dictFieldUpdate.Clear();
                    if (FillDisplay)
                    {
                        snmpDisplay.Clear();
                    }
                    string strVAL = "";

                    // Rows are taken in table order; Status, protocol and display entries follow
                    // that order, and the first-row rule for UpdateField depends on it.
                    foreach (DataRow row in tblSNMP.Rows)
                    {
                        // The suffix is written back into the row of tblSNMP, so a later
                        // StartCheck on the same rows appends to the OID that was already
                        // extended.
                        if (row["Dynamic"].ToString() == scDynamic.MAC && MACObject != "")
                        {
                            row["OID"] = row["OID"] + "." + MACObject;
                        }
                        if (row["Dynamic"].ToString() == scDynamic.IP && IPObject != "")
                        {
                            row["OID"] = row["OID"] + "." + IPObject;
                        }
                        

                        bool blOIDMATH = false;
                        bool blOID2 = false;
                        double doubleValue = 0;
                        RequestType myRequest;
                        bool blSubject = false;


                        // OIDMATH is fetched only when an OPERATION is also set. OPERATION without
                        // OIDMATH skips the first calculation step, and OIDMATH without OPERATION
                        // is ignored.
                        if (row["OPERATION"].ToString() != "")
                        {
                            if (row["OIDMATH"].ToString().Trim() != "")
                                blOIDMATH = true;
                        }
                        // OID2 names a second list whose values label the main values, as area
                        // suffixes and row captions.
                        if (row["OID2"].ToString().Trim() != string.Empty)
                        {
                            blOID2 = true;
                        }

                        // RANGE and SUBRANGE rows fetch lists of values between LFROM and LTO; the
                        // OID2, OIDMATH and main lists are requested in that order.
                        if ((row["Dynamic"].ToString() == scDynamic.RANGE) ||
                            (row["Dynamic"].ToString() == scDynamic.SUBRANGE))
                        {
                            if (row["Dynamic"].ToString() == scDynamic.RANGE)
                                myRequest = RequestType.GetRange;
                            else
                                myRequest = RequestType.GetSubRange;

                            Dictionary<string, clSNMP.Result> dicSNMPResultOID2 = new Dictionary<string, clSNMP.Result>();
                            // Each request clears dicSNMPResult, so the OID2 answers are copied
                            // before the next request; the copy holds the same Result objects.
                            if (!ConnectionError && blOID2)
                            { 
                                request(row["OID2"].ToString(), row["LFROM"].ToString(), row["LTO"].ToString(), myRequest, Version, (scConvert.Rule)(row["ConvertRule"] ?? 0));

                                for (int z = 0; z < dicSNMPResult.Count; z++)
                                {
                                    dicSNMPResultOID2.Add(dicSNMPResult.ElementAt(z).Key, dicSNMPResult.ElementAt(z).Value);

                                }
                            }
                            Dictionary<string, clSNMP.Result> dicSNMPResultMath = new Dictionary<string, clSNMP.Result>();
                            // Skipped as soon as an earlier request for this row has set
                            // ConnectionError.
                            if (!ConnectionError && blOIDMATH)
                            {
                                request(row["OIDMATH"].ToString(), row["LFROM"].ToString(), row["LTO"].ToString(), myRequest, Version, (scConvert.Rule)(row["ConvertRule"] ?? 0));

                                for (int z = 0; z < dicSNMPResult.Count; z++)
                                {
                                    dicSNMPResultMath.Add(dicSNMPResult.ElementAt(z).Key, dicSNMPResult.ElementAt(z).Value);
                                    
                                }
                            }
                            if (!ConnectionError)
                            {
                                // Main list; its results stay in dicSNMPResult and are changed in
                                // place by the arithmetic below.
                                request(row["OID"].ToString(), row["LFROM"].ToString(), row["LTO"].ToString(), myRequest, Version, (scConvert.Rule)(row["ConvertRule"] ?? 0));


                                clSNMP.Result item = new clSNMP.Result();
                                clSNMP.Result itemMath = new clSNMP.Result();
                                doubleValue = 0;
                                int i = 0;

                                // i counts main results, so the i-th entries of the OID2 and
                                // OIDMATH lists pair with the i-th main value by position. The
                                // lists must line up entry for entry; a shorter helper list makes
                                // ElementAt throw, which the catch turns into an Abort state.
                                foreach (var resultValue in dicSNMPResult.Values)
                                {
                                    item = resultValue;
                                    // Arithmetic runs only for results whose type code is one of
                                    // these five; any other type keeps its text unchanged and is
                                    // rated as text.
                                    if (item.TypeVal == 0x02 || item.TypeVal == 0x41 ||
                                        item.TypeVal == 0x42 || item.TypeVal == 0x43 ||
                                        item.TypeVal == 0x46)
                                    {

                                        // Two steps: first the value is combined with the paired
                                        // OIDMATH value by OPERATION, then with the constant
                                        // VALUE2 by OPERATION2. Example: value 500, OPERATION "/"
                                        // and OIDMATH value 1000 give 0.5; OPERATION2 "*" with
                                        // VALUE2 100 then gives 50, which is written back as text.
                                        if ((row["OPERATION"].ToString().Length > 0) && double.TryParse(resultValue.Value, out doubleValue))
                                        {
                                            if (blOIDMATH)
                                            {
                                                itemMath = dicSNMPResultMath.ElementAt(i).Value;
                                                if (itemMath.TypeVal == 0x02 || itemMath.TypeVal == 0x41 ||
                                                    itemMath.TypeVal == 0x42 || itemMath.TypeVal == 0x43 ||
                                                    itemMath.TypeVal == 0x46)
                                                {
                                                    // An OPERATION other than the four signs leaves
                                                    // doubleValue as parsed but still writes it back.
                                                    // Division by zero gives Infinity or NaN, as with
                                                    // any double, not an exception.
                                                    if (row["OPERATION"].ToString() == "+")
                                                        doubleValue = doubleValue + System.Convert.ToDouble(itemMath.Value);
                                                    else if (row["OPERATION"].ToString() == "-")
                                                        doubleValue = doubleValue - System.Convert.ToDouble(itemMath.Value);
                                                    else if (row["OPERATION"].ToString() == "*")
                                                        doubleValue = doubleValue * System.Convert.ToDouble(itemMath.Value);
                                                    else if (row["OPERATION"].ToString() == "/")
                                                        doubleValue = doubleValue / System.Convert.ToDouble(itemMath.Value);
                                                    resultValue.Value = doubleValue.ToString();
                                                }
                                        }
                                    }

                                        if ((row["OPERATION2"].ToString().Length > 0) && double.TryParse(resultValue.Value, out doubleValue))
                                        {
                                            if (row["OPERATION2"].ToString() == "+")
                                                doubleValue = doubleValue + System.Convert.ToDouble(row["VALUE2"].ToString());
                                            else if (row["OPERATION2"].ToString() == "-")
                                                doubleValue = doubleValue - System.Convert.ToDouble(row["VALUE2"].ToString());
                                            else if (row["OPERATION2"].ToString() == "*")
                                                doubleValue = doubleValue * System.Convert.ToDouble(row["VALUE2"].ToString());
                                            else if (row["OPERATION2"].ToString() == "/")
                                                doubleValue = doubleValue / System.Convert.ToDouble(row["VALUE2"].ToString());

                                            resultValue.Value = doubleValue.ToString();
                                        }
                                    }

                                    // The check's STATE column is the default when no rule
                                    // matches; checkValue also refreshes strMeaning for the
                                    // protocol and display entries below.
                                    returnValue = checkValue((int)row["SNMPID"], resultValue.Value, (int)row["STATE"]);

                                    // A rating of -1 leaves the value out of Status, protocol and
                                    // display, though it still reaches strVAL for field updates.
                                    if (returnValue > -1)
                                    {
                                        NodeState myState;
                                        // Enum.TryParse accepts any integer text, so the rating is
                                        // passed on even when it matches no named NodeState.
                                        if (Enum.TryParse(returnValue.ToString(), out myState))
                                        {
                                            Status.SetState(myState);
                                        }

                                        if (returnValue > ProtocolStatus.OK)
                                        {
                                            Status.SetState(NodeState.Warning);
                                        }
                                        else if (returnValue > ProtocolStatus.Warning)
                                        {
                                            Status.SetState(NodeState.Error);
                                        }
                                        // Area text for protocol entries; with OID2 the paired
                                        // label is appended, so "Status" and label "eth0" give
                                        // "Status eth0".
                                        string FieldArea = row["AREA"].ToString();

                                        if (blOID2)
                                        {
                                            FieldArea = FieldArea + " " + dicSNMPResultOID2.ElementAt(i).Value.Value;
                                        }
                                        // Same inputs as the rating above, so ValueStatus equals
                                        // returnValue; the checkValue calls inside add_Subject
                                        // below recompute the same figure.
                                        int ValueStatus = checkValue((int)row["SNMPID"], resultValue.Value, (int)row["STATE"]);



                                        if (NodeProtocol != null)
                                        {

                                            // For range rows the object entry is written once per
                                            // check, at the first value; each value then adds its
                                            // own subject.
                                            if (i == 0)
                                            {
                                                NodeProtocol.add_Object(row["OID"].ToString(), FieldArea, returnValue);
                                            }
                                            // The long text joins OID, value, type code, type
                                            // name, rating and configured state on separate lines;
                                            // strMeaning here comes from the last checkValue call,
                                            // which used the same value.
                                            NodeProtocol.add_Subject(resultValue.OID, FieldArea, returnValue, resultValue.OID + "\n" + resultValue.Value + "\n" + resultValue.TypeVal + "\n" + resultValue.TypeName + "\t\t" + checkValue((int)row["SNMPID"], resultValue.Value, (int)row["STATE"]) + " | " + row["STATE"] + "\n", resultValue.OID, resultValue.Value + row["UNIT"].ToString(), strMeaning, resultValue.TypeName, checkValue((int)row["SNMPID"], resultValue.Value, (int)row["STATE"]).ToString(), "");

                                            blSubject = true;
                                        }

                                        if (FillDisplay)
                                        {
                                            // Display fields are staged on snmpDisplay and written
                                            // as one row by Add, which also resets them for the
                                            // next value.
                                            snmpDisplay.SortGroup = (int)row["DSORT"];
                                            snmpDisplay.Group = row["DISPGROUP"].ToString();
                                            snmpDisplay.AsColumn = (bool)row["ASCOLUMN"];
                                            snmpDisplay.Value = resultValue.Value + " " + row["UNIT"].ToString();
                                            snmpDisplay.Desc = row["AREA"].ToString();
                                            // SortDesc is the last arc of the returned OID, so
                                            // ...2.2.1.10.7 gives 7; a non-numeric last arc makes
                                            // int.Parse throw and ends the check through the
                                            // catch.
                                            snmpDisplay.SortDesc = int.Parse(resultValue.OID.Substring(resultValue.OID.LastIndexOf('.') + 1));

                                            snmpDisplay.Status = row["STATE"].ToString();
                                            if (ValueStatus >= 0)
                                            {
                                                snmpDisplay.Status = ValueStatus.ToString();
                                            }
                                            snmpDisplay.Meaning = strMeaning;

                                            snmpDisplay.dgvColumnName = row["SNMPID"].ToString();
                                            snmpDisplay.dgvColumnCaption = row["AREA"].ToString();

                                            // With OID2, the paired label becomes both row caption
                                            // and description, and dgvName is set to the OID2
                                            // text.
                                            if (blOID2)
                                            {
                                                snmpDisplay.dgvRowCaption = dicSNMPResultOID2.ElementAt(i).Value.Value;
                                                snmpDisplay.Desc = dicSNMPResultOID2.ElementAt(i).Value.Value;

                                                snmpDisplay.dgvName = row["OID2"].ToString();
                                                snmpDisplay.dgvColumnName = row["SNMPID"].ToString();
                                                snmpDisplay.dgvColumnCaption = row["AREA"].ToString();
                                            }
                                        }
                                        snmpDisplay.Add();
                                    }

                                    // strVAL ends up holding the row's last result, which is the
                                    // value stored for UpdateField below.
                                    strVAL = resultValue.Value.ToString();
                                    i = i + 1;

                                }
                            }
                        }
                        else if (row["Dynamic"].ToString() != scDynamic.TREE)
                        {
                            // Rows that are neither RANGE, SUBRANGE nor TREE get a single Get, or
                            // a GetNext for NEXT rows; TREE rows send nothing here.
                            RequestType myReqType = RequestType.Get;
                            if (row["Dynamic"].ToString() == scDynamic.NEXT)
                                myReqType = RequestType.GetNext;

                            Result item = new Result();
                            Result itemMath = new Result();
                            Result itemOID2 = new Result();

                            // OID2 and OIDMATH are read with a plain Get; if an answer holds
                            // several entries, only the last one is kept.
                            if (!ConnectionError && blOID2)
                            {
                                request(row["OID2"].ToString(), row["LFROM"].ToString(), row["LTO"].ToString(), RequestType.Get, Version,(scConvert.Rule)(row["ConvertRule"] ?? 0));

                                foreach (var resultValue in dicSNMPResult.Values)
                                {
                                    itemOID2 = resultValue;
                                }
                            }

                            if (!ConnectionError && blOIDMATH)
                            {
                                request(row["OIDMATH"].ToString(), row["LFROM"].ToString(), row["LTO"].ToString(), RequestType.Get, Version, (scConvert.Rule)(row["ConvertRule"] ?? 0));

                                foreach (var resultValue in dicSNMPResult.Values)
                                {
                                    itemMath = resultValue;
                                }
                            }

                            if (!ConnectionError)
                            {
                                // The main OID is requested without LFROM and LTO, so request
                                // appends no range index.
                                request(row["OID"].ToString(), "", "", myReqType, Version, (scConvert.Rule)(row["ConvertRule"] ?? 0));

                            foreach (var resultValue in dicSNMPResult.Values)
                                {
                                    item = resultValue;
                                    if (item.TypeVal == 0x02 || item.TypeVal == 0x41 ||
                                        item.TypeVal == 0x42 || item.TypeVal == 0x43 ||
                                        item.TypeVal == 0x46)
                                    {

                                        // Same two-step arithmetic as for ranges, but every result
                                        // is combined with the one OIDMATH value fetched above.
                                        if (row["OPERATION"].ToString().Length > 0 && double.TryParse(resultValue.Value, out doubleValue))
                                        {
                                            if (blOIDMATH)
                                            {
                                                if (itemMath.TypeVal == 0x02 || itemMath.TypeVal == 0x41 ||
                                                    itemMath.TypeVal == 0x42 || itemMath.TypeVal == 0x43 ||
                                                    itemMath.TypeVal == 0x46)
                                                {
                                                    if (row["OPERATION"].ToString() == "+")
                                                        doubleValue = doubleValue + System.Convert.ToDouble(itemMath.Value);
                                                    else if (row["OPERATION"].ToString() == "-")
                                                        doubleValue = doubleValue - System.Convert.ToDouble(itemMath.Value);
                                                    else if (row["OPERATION"].ToString() == "*")
                                                        doubleValue = doubleValue * System.Convert.ToDouble(itemMath.Value);
                                                    else if (row["OPERATION"].ToString() == "/")
                                                        doubleValue = doubleValue / System.Convert.ToDouble(itemMath.Value);
                                                    resultValue.Value = doubleValue.ToString();
                                                }
                                            }
                                        }
                                       

                                        if (row["OPERATION2"].ToString().Length > 0 && double.TryParse(resultValue.Value, out doubleValue))
                                        {
                                            if (row["OPERATION2"].ToString() == "+")
                                                doubleValue = doubleValue + System.Convert.ToDouble(row["VALUE2"].ToString());
                                            else if (row["OPERATION2"].ToString() == "-")
                                                doubleValue = doubleValue - System.Convert.ToDouble(row["VALUE2"].ToString());
                                            else if (row["OPERATION2"].ToString() == "*")
                                                doubleValue = doubleValue * System.Convert.ToDouble(row["VALUE2"].ToString());
                                            else if (row["OPERATION2"].ToString() == "/")
                                                doubleValue = doubleValue / System.Convert.ToDouble(row["VALUE2"].ToString());

                                            resultValue.Value = doubleValue.ToString();
                                        }

                                    }

                                    // ValueStatus keeps this rating for the display, because the
                                    // add_Subject arguments below call checkValue again.
                                    returnValue = checkValue((int)row["SNMPID"], resultValue.Value, (int)row["STATE"]);
                                    int ValueStatus = returnValue;

                                    if (returnValue > -1)
                                    {
                                         NodeState myState;
                                        if (Enum.TryParse(returnValue.ToString(), out myState))
                                        {
                                            Status.SetState(myState);
                                        }
                                        if (returnValue > ProtocolStatus.OK)
                                        {
                                            Status.SetState(NodeState.Warning);
                                        }
                                        else if (returnValue > ProtocolStatus.Warning)
                                        {
                                            Status.SetState(NodeState.Error);
                                        }


                                        if (NodeProtocol != null)
                                        {
                                            // Here every result adds both an object and a subject
                                            // entry, unlike range rows, which add the object once.
                                            NodeProtocol.add_Object(row["OID"].ToString(), row["AREA"].ToString(), returnValue);


                                            NodeProtocol.add_Subject(resultValue.OID, row["AREA"].ToString(), returnValue,
                                                    (resultValue.OID + "\n" +
                                                    resultValue.Value + "\n" +
                                                    resultValue.TypeVal + "\n" +
                                                    resultValue.TypeName + "\t\t" +
                                                    checkValue((int)row["SNMPID"], resultValue.Value, (int)row["STATE"]) +
                                                    " | " +
                                                    row["State"] +
                                                    "\n"),
                                                    resultValue.OID,
                                                    resultValue.Value + " " + row["UNIT"].ToString(),
                                                    strMeaning,
                                                    resultValue.TypeName,
                                                    checkValue((int)row["SNMPID"], resultValue.Value, (int)row["STATE"]).ToString(),
                                                    "");

                                            blSubject = true;
                                        }



                                        // Unlike range rows, dgvName starts as the row's OID and
                                        // SortDesc stays 0.
                                        if (FillDisplay)
                                        {
                                            snmpDisplay.SortGroup = (int)row["DSORT"];
                                            snmpDisplay.AsColumn = (bool)row["ASCOLUMN"];
                                            snmpDisplay.Group = row["DISPGROUP"].ToString();
                                            snmpDisplay.Value = resultValue.Value + " " + row["UNIT"].ToString();
                                            snmpDisplay.Desc = row["AREA"].ToString();
                                            snmpDisplay.dgvName = row["OID"].ToString();
                                            snmpDisplay.Status = row["STATE"].ToString();

                                            if (ValueStatus >= 0)
                                            {
                                                snmpDisplay.Status = ValueStatus.ToString();
                                            }
                                            snmpDisplay.Meaning = strMeaning;
                                            snmpDisplay.dgvColumnName = row["SNMPID"].ToString();
                                            snmpDisplay.dgvColumnCaption = row["AREA"].ToString();
                                            if (blOID2)
                                            {
                                                snmpDisplay.dgvRowCaption = itemOID2.Value;
                                                snmpDisplay.Desc = itemOID2.Value;
                                                snmpDisplay.dgvName = row["OID2"].ToString();
                                                snmpDisplay.dgvColumnName = row["SNMPID"].ToString();
                                                snmpDisplay.dgvColumnCaption = row["AREA"].ToString();
                                            }
                                        }
                                        snmpDisplay.Add();

                                    }

                                    strVAL = resultValue.Value.ToString();

                                }
                            }
                        }

                        // A connection error with nothing yet reported for this row writes one
                        // error entry under the row's OID and leaves the row loop, so later rows
                        // are neither queried nor reported.
                        if (ConnectionError && !blSubject)
                        {

                            if (NodeProtocol != null)
                            {
                                NodeProtocol.add_Object(row["OID"].ToString(), "SNMP Verbindungsfehler", ProtocolStatus.ConnectionError);
                                NodeProtocol.add_Subject(row["OID"].ToString(), "SNMP Verbindungsfehler", ProtocolStatus.ConnectionError, ConnectionErrorText + "\n" + "SNMP Verbindungsfehler\n " + "Prüfen Sie IP-Adresse, Port, Community-Namen und ggf. Benutzername , Passwort, Verschlüsselungsparameter und versuchen Sie es erneut!", ConnectionErrorText, "", "", "", "", "");
                            }
                            blSubject = true;
                            break;
                        }

                        // Only the first row per UpdateField number is kept, and only when the run
                        // has had neither a connection error nor an abort. Example: rows A and B
                        // both target field 3, A yields "42" and B yields "17", so the map holds 3
                        // -> "42".
                        if ((int)row["UpdateField"] != scUpdateField.NoUpdate)
                        {
                            if (!ConnectionError && !Aborted)
                            {
                                if (dictFieldUpdate.ContainsKey((int)row["UpdateField"]) == false)
                                {
                                    dictFieldUpdate.Add((int)row["UpdateField"], strVAL);
                                }
                            }
                        }

                        // Aborted stops the run after the current row; when that row produced no
                        // entry, a user-abort entry is written first, so the protocol shows why
                        // the run ended.
                        if (Aborted)
                        {
                            if (blSubject)
                            {
                                break;
                            }
                            else
                            {
                                if (NodeProtocol != null)
                                {
                                    NodeProtocol.add_Object(row["OID"].ToString(), "Benutzerabbruch", ProtocolStatus.Undefined);
                                    NodeProtocol.add_Subject(row["OID"].ToString(), "Benutzerabbruch", ProtocolStatus.Undefined, ConnectionErrorText + "\n" + "Der aktuelle Lauf wurde aufgrund Benutzerabbruch beendet!", ConnectionErrorText, "","","","","");
                                }

                                blSubject = true;
                                break;

                            }
                        }
                    }
                }
                // Busy is cleared before returning; the finally block then still runs and closes
                // the target.
                Busy = false;
                return Status;
            }
            catch (Exception myexception)
            {
                // Any exception in the loop, such as a bad number in VALUE2 or a missing paired
                // entry, marks the run as aborted; Aborted stays set until the next request call
                // clears it.
                Status.SetState(NodeState.Abort);
                target.Close();
                Aborted = true;
                Busy = false;
                return Status;
            }
            finally
            {
                // Detect connection problem
                if (ConnectionError)
                {
                    // A connection error from any request overrides whatever state the values
                    // produced.
                    Status.SetState(NodeState.ConnectionError);
                }
                Notification.ErrorState = Status.ErrorState;

                //Close connection
                target.Close();
                // The target is disposed after every run, so a later check needs setTarget first.
                target.Dispose();
                bw.Dispose();
                if (NodeProtocol != null)
                {
                    // Saving here writes the protocol after a normal run, an abort and a
                    // connection error alike.
                    NodeProtocol.save();
                }

                // The notification color follows the final Status, including the connection error
                // state applied above.
                Notification.StateColor = Status.GetColor();

            }
        }
        #endregion

        #region Communication

        /// <summary>
        /// Prepares security for the current target. For Ver1 and Ver2 it only builds community
        /// parameters and returns true without contacting the agent. For Ver3 it runs discovery
        /// against target, which setTarget must have created, then chooses authPriv, authNoPriv or
        /// noAuthNoPriv from the privacy protocol and digest. AuthID 0 takes Username, Password and
        /// PrivacyKey from the arguments; any other AuthID reads them from Authority.
        /// </summary>
        public bool Agent(string community = "public", SnmpVersion SNMPVersion = SnmpVersion.Ver1, int AuthID = 0, AuthenticationDigests AuthenticationDigest = AuthenticationDigests.None, PrivacyProtocols PrivProtocol = PrivacyProtocols.None, string Username = null, string Password = null, string PrivacyKey = null)
        {

            // Clearing both flags here lets a new Agent call start a check fresh after an earlier
            // run failed.
            ConnectionError = false;
            ConnectionErrorText = "";
            Version = SNMPVersion;

            try
            {
                //Connect to Agent
                if (Version != SnmpSharpNet.SnmpVersion.Ver3)
                {
                    param = new SnmpSharpNet.AgentParameters(new OctetString(community));
                    param.Version = Version;
                    return true;
                }



                //SNMPv3

                sparam = new SnmpSharpNet.SecureAgentParameters();
            // A failed discovery marks a connection error, which StartCheck later turns into the
            // ConnectionError state and an error entry.
            if (target.Discovery(sparam) == false)
            {
                target.Close();
                ConnectionError = true;
                    ConnectionErrorText = "Discovery failed. Unable to continue...";
                    return false;

                }

            sparam.ResetKeys();

            //Keine Authority bekannt
            if (AuthID == 0)
            {
                //mit Verschlüsselung
                if (PrivProtocol != PrivacyProtocols.None)
                {
                    // Any privacy protocol leads to authPriv, even when AuthenticationDigest is
                    // None; a null Username is passed as empty text.
                    sparam.authPriv(Username ?? "", AuthenticationDigest, Password, PrivProtocol, PrivacyKey);
                }
                    //ohne Verschlüsselung
                    else if (AuthenticationDigest != AuthenticationDigests.None)
                {

                    sparam.authNoPriv(Username ?? "", AuthenticationDigest, Password);
                }
                    else if (AuthenticationDigest == AuthenticationDigests.None)
                    {

                        sparam.noAuthNoPriv(Username ?? "");
                    }
            }
            //Auth ID bekannt
            else
            {
                if (PrivProtocol != PrivacyProtocols.None)
                {
                    // Username, password and privacy key come from Authority by AuthID; the
                    // Username, Password and PrivacyKey arguments are not used on this path.
                    sparam.authPriv(Authority.getUsername(AuthID), AuthenticationDigest, Authority.getPassword(AuthID), PrivProtocol, Authority.getPrivacyKey(AuthID));
                }
                else if (AuthenticationDigest != AuthenticationDigests.None)
                {

                    sparam.authNoPriv(Authority.getUsername(AuthID), AuthenticationDigest, Authority.getPassword(AuthID));
                }
                else if (AuthenticationDigest == AuthenticationDigests.None)
                {

                    sparam.noAuthNoPriv(Authority.getUsername(AuthID));
                }
            }
            return true;
            }
            catch (Exception)

            {
                // Any exception, such as target not yet created, gives false without setting
                // ConnectionError.
                return false;
            }
        }
        /// <summary>
        /// Creates the UDP target for one agent, passing port, timeout in milliseconds and retry
        /// count to UdpTarget, and clears any earlier connection error.
        /// </summary>
        public void setTarget(IPAddress TargetIP, int TargetPort = 161, int Timeout = 2000, int Retry = 3)
        {
            ConnectionError = false;
            ConnectionErrorText = "";
            agent = new IpAddress(TargetIP);
            target = new UdpTarget((IPAddress)agent, TargetPort, Timeout, Retry);
        }
        /// <summary>
        /// Closes and disposes the target; exceptions, such as having no target yet, are caught so
        /// callers can call it at any time.
        /// </summary>
        public void closeTarget()
        {
            try
            {
                target.Close();
                target.Dispose();
            }
            catch (Exception)
            {


            }
        }

        // Values of Request
        public string OID { get; set; }
        /// <summary>
        /// OID last placed into the PDU by request; when an answer repeats an OID, request resends
        /// from this one.
        /// </summary>
        public string lastOID { get; set; }


        // Types of Request
        public enum RequestType
        {
            /// <summary>
            /// Request kinds handled by request. Get, GetNext and GetBulk send one PDU.
            /// GetNextLoop, GetTree, SNAP and DIFF walk with GetNext. GetRange and GetSubRange
            /// start with a Get and continue with GetNext. The shown code only compares these
            /// values for equality.
            /// </summary>
            Get = 0x00,
            GetNext = 0x01,
            GetBulk = 0x02,
            GetRange = 0x1000,
            SNAP = 0x2000,
            DIFF = 0x4000,
            GetTree = 0x8000,
            GetSubRange = 0x10000,
            GetNextLoop = 0x800,
        }
        /// <summary>
        /// Text of the first varbind from the last successful checkSNMP; empty when the agent
        /// answered with an error or not at all.
        /// </summary>
        public string DeviceType { get; set; }

        public class DIFFValue
        {
            public string value;
            public string type;
        }

        /// <summary>
        /// Probes the agent with one request for OID and stores the first answer in DeviceType. It
        /// returns true whenever no exception occurs, so a null reply or an error status also gives
        /// true with DeviceType left empty; only a thrown exception, such as a missing target,
        /// gives false. It reuses the shared pdu, so it must not run while request is walking.
        /// </summary>
        public bool checkSNMP(string OID = "1.3.6.1.2.1.1.1.0", SnmpVersion snmpVersion = SnmpVersion.Ver1, PduType pdutype = PduType.Get)
        {

            try
            {
                DeviceType = "";

                pdu.Type = pdutype;
                pdu.VbList.Clear();
                pdu.VbList.Add(OID);

                // The version argument picks the packet type and parameters; anything other than
                // Ver1 or Ver2 uses sparam, which Agent must have set.
                if (snmpVersion == SnmpVersion.Ver1)
                {
                    SnmpV1Packet result = new SnmpV1Packet();
                    result = (SnmpV1Packet)target.Request(pdu, param);

                    if (result != null)
                    {
                        if (result.Pdu.ErrorStatus == 0)
                        {
                            DeviceType = result.Pdu.VbList[0].Value.ToString();

                        }

                    }
                }
                else if (snmpVersion == SnmpVersion.Ver2)
                {
                    SnmpV2Packet result = new SnmpV2Packet();
                    result = (SnmpV2Packet)target.Request(pdu, param);
                    if (result != null)
                    {
                        if (result.Pdu.ErrorStatus == 0)
                        {
                            DeviceType = result.Pdu.VbList[0].Value.ToString();

                        }
                    }
                }
                else
                {
                    SnmpV3Packet result = new SnmpV3Packet();
                    result = (SnmpV3Packet)target.Request(pdu, sparam);
                    if (result != null)
                    {
                        if (result.Pdu.ErrorStatus == 0)
                        {
                            DeviceType = result.Pdu.VbList[0].Value.ToString();

                        }

                    }


                }
            return true;
            }
            catch (Exception)
            {
                return false;
            }
}

        /// <summary>
        /// One answered varbind: OID text, value text, type code and name, and whether an octet
        /// string was flagged as hex.
        /// </summary>
        public class Result
        {
            public string ID = string.Empty;
            public string OID = string.Empty;
            public string Value = string.Empty;
            public int TypeVal;
            public string TypeName = string.Empty;
            /// <summary>
            /// True only for octet-string values that the library marks as hex; request then
            /// converts them to text when the rule is ToASCII.
            /// </summary>
            public bool IsHexString;
        }

        /// <summary>
        /// Staging area for display rows. StartCheck sets the public fields for one value, Add
        /// copies them into tblSNMPDisplay and resets them, and DisplayResult or a caller reads the
        /// table through getTable.
        /// </summary>
        public class Display
        {
            public int SortGroup;
            public int SortDesc;
            public string Group = string.Empty;
            public string Desc = string.Empty;
            public string Value = string.Empty;
            public string Meaning = string.Empty;
            public string Status = string.Empty;
            public string dgvName = string.Empty;
            public string dgvRowCaption = string.Empty;
            public string dgvColumnCaption = string.Empty;
            public string dgvColumnName = string.Empty;
            public int Format;
            public bool IsHexString;
            public bool AsColumn;
            private DataTable tblSNMPDisplay = new DataTable("tblSNMPDisplay");

            private BindingSource bsSNMPContainer = new BindingSource();


            /// <summary>
            /// Creates the fourteen columns of the display table; Add writes them by name, so
            /// renaming a column means changing both places.
            /// </summary>
            public Display()
            {
                if (tblSNMPDisplay.Columns.Contains("SortGroup") == false)
                {
                    tblSNMPDisplay.Columns.Add("SortGroup", Type.GetType("System.Int32"));
                }
                if (tblSNMPDisplay.Columns.Contains("SortDesc") == false)
                {
                    tblSNMPDisplay.Columns.Add("SortDesc", Type.GetType("System.Int32"));
                }
                if (tblSNMPDisplay.Columns.Contains("Group") == false)
                {
                    tblSNMPDisplay.Columns.Add("Group", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("Desc") == false)
                {
                    tblSNMPDisplay.Columns.Add("Desc", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("Value") == false)
                {
                    tblSNMPDisplay.Columns.Add("Value", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("Meaning") == false)
                {
                    tblSNMPDisplay.Columns.Add("Meaning", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("Status") == false)
                {
                    tblSNMPDisplay.Columns.Add("Status", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("Name") == false)
                {
                    // The dgvName field is stored in the column called Name.
                    tblSNMPDisplay.Columns.Add("Name", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("dgvRowCaption") == false)
                {
                    tblSNMPDisplay.Columns.Add("dgvRowCaption", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("dgvColumnCaption") == false)
                {
                    tblSNMPDisplay.Columns.Add("dgvColumnCaption", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("dgvColumnName") == false)
                {
                    tblSNMPDisplay.Columns.Add("dgvColumnName", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("Format") == false)
                {
                    tblSNMPDisplay.Columns.Add("Format", Type.GetType("System.String"));
                }
                if (tblSNMPDisplay.Columns.Contains("IsHexString") == false)
                {
                    tblSNMPDisplay.Columns.Add("IsHexString", Type.GetType("System.Boolean"));
                }
                if (tblSNMPDisplay.Columns.Contains("AsColumn") == false)
                {
                    tblSNMPDisplay.Columns.Add("AsColumn", Type.GetType("System.Boolean"));
                }

            }

            /// <summary>
            /// Removes the collected rows but keeps the columns; StartCheck calls it when
            /// FillDisplay is set.
            /// </summary>
            public void Clear()
            {
                tblSNMPDisplay.Clear();
            }
            /// <summary>
            /// Returns the live table, not a copy, so changes made through it change the display
            /// data.
            /// </summary>
            public DataTable getTable
            {
                get { return tblSNMPDisplay; }
            }

            /// <summary>
            /// Copies the values of a row with the same column order into the display table.
            /// </summary>
            public void AddRow(DataRow row)
            {
                tblSNMPDisplay.Rows.Add(row.ItemArray);
            }

            /// <summary>
            /// Writes the staged fields as a new row, then resets them, so each value needs its
            /// fields set again before the next Add.
            /// </summary>
            public void Add()
            {
                DataRow row = tblSNMPDisplay.NewRow();
                row["SortGroup"] = SortGroup;
                row["SortDesc"] = SortDesc;
                row["Group"] = Group;
                row["Desc"] = Desc;
                row["Value"] = Value;
                row["Meaning"] = Meaning;
                row["Status"] = Status;
                row["Name"] = dgvName;
                row["dgvRowCaption"] = dgvRowCaption;
                row["dgvColumnCaption"] = dgvColumnCaption;
                row["dgvColumnName"] = dgvColumnName;
                row["Format"] = Format;
                row["IsHexString"] = IsHexString;
                row["AsColumn"] = AsColumn;
                tblSNMPDisplay.Rows.Add(row);

                ClearVlaues();
            }

            /// <summary>
            /// Returns every staged field to empty text, zero or false.
            /// </summary>
            public void ClearVlaues()
            {
                SortGroup = 0;
                SortDesc = 0;
                Group = string.Empty;
                Desc = string.Empty;
                Value = string.Empty;
                Meaning = string.Empty;
                Status = string.Empty;
                dgvName = string.Empty;
                dgvRowCaption = string.Empty;
                dgvColumnCaption = string.Empty;
                dgvColumnName = string.Empty;
                Format = 0;
                IsHexString = false;
                AsColumn = false;

            }
        }


        /// <summary>
        /// Shows the collected display rows in a modal, always-on-top dialog with a five-column
        /// grid and an OK button. A blank row opens each new group, and the group name appears only
        /// on the group's first row. Example: groups A, A, B give blank, A row, unnamed row, blank,
        /// B row.
        /// </summary>
        public void DisplayResult()
        {
            Form form = new Form();
            DataGridView myDGV;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();

            #region DGV

            myDGV = new DataGridView();
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = dataGridViewCellStyle3.BackColor;
            dataGridViewCellStyle3.SelectionForeColor = dataGridViewCellStyle3.ForeColor;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            myDGV.Name = "dgvDisp";
            myDGV.DefaultCellStyle = dataGridViewCellStyle2;
            myDGV.Location = new System.Drawing.Point(36, 451);
            myDGV.AllowUserToAddRows = false;
            myDGV.AllowUserToDeleteRows = false;
            myDGV.AllowUserToResizeColumns = false;
            myDGV.AllowUserToResizeRows = false;
            myDGV.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            myDGV.BackgroundColor = System.Drawing.SystemColors.Control;
            myDGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            myDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            myDGV.ColumnHeadersHeight = 25;
            myDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            myDGV.ColumnHeadersVisible = false;
            myDGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            myDGV.RowHeadersVisible = false;
            myDGV.RowTemplate.Height = 25;
            myDGV.RowTemplate.DefaultCellStyle.Padding = new Padding(0, 0, 5, 0);
            myDGV.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            myDGV.Size = new System.Drawing.Size(400, 312);
            myDGV.TabIndex = 9;
            myDGV.GridColor = Color.White;
            myDGV.ColumnCount = 5;   // Group, Desc, Value, Meaning, Status



            #endregion

            form.Controls.Add(myDGV);

            string strName = string.Empty;
            string strSearch = string.Empty;

            // strSearch holds the previous row's group, and rows appear in table order, so a group
            // that is split by other groups gets a new header each time it reappears.
            foreach (DataRow row in snmpDisplay.getTable.Rows)
            {
                strName = row["Group"].ToString();

                if (row["Group"].ToString() == strSearch)
                {
                    strName = string.Empty;
                }
                else
                {
                    myDGV.Rows.Add();
                }
                // Group, Desc, Value, Meaning and Status fill the five columns in that order.
                myDGV.Rows.Add(strName, row["Desc"], row["Value"], row["Meaning"], row["Status"]);

                strSearch = row["Group"].ToString();
            }


            Button more = new Button();

            form.TopMost = true;
            form.Text = "SNMP Testergebnis";
            more.Text = "OK";
            more.DialogResult = System.Windows.Forms.DialogResult.OK;
            more.SetBounds(229, 72, 75, 23);
            more.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            form.ClientSize = new Size(400, 410);
            form.Controls.AddRange(new System.Windows.Forms.Control[] { more });

            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = more;

            if (form.ShowDialog() == DialogResult.OK)

            {
                form.Close();
                form.Dispose();
                form = null;
            }
        }

        #endregion

        /// <summary>
        /// Stores the arguments in RequestParameter and starts the worker, which runs request on
        /// its own thread through Work. If the worker is still busy, a message box is shown and
        /// nothing starts, though the parameters have already been overwritten. It returns true in
        /// both cases; results appear in dicSNMPResult once the worker has finished.
        /// </summary>
        public bool requestAsync(string startOID, string fromRange = "", string toRange = "", RequestType Type = RequestType.Get, SnmpVersion snmpVersion = SnmpVersion.Ver1, scConvert.Rule convertRule = scConvert.Rule.None, int maxOID = 0, string MACsearch = "")
        {
            
                RequestParameter.startOID = startOID;
                RequestParameter.fromRange = fromRange;
                RequestParameter.toRange = toRange;
                RequestParameter.Type = Type;
                RequestParameter.snmpVersion = snmpVersion;
                RequestParameter.maxOID = maxOID;
                RequestParameter.MACsearch = MACsearch;
            RequestParameter.bw = bw;
            RequestParameter.convertRule = convertRule;
            //BackgroundWorker
            if (bw.IsBusy)
            {
                MessageBox.Show("Die Aktion kann zur Zeit nicht ausgeführt werden, da der Hintergrundprozess noch beschäftigt ist!", "Hintergrundprozess aktiv", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                bw.RunWorkerAsync(RequestParameter);
            }

            return true;
        }

        /// <summary>
        /// Synchronous entry point: writes the arguments into RequestParameter and runs the request
        /// on the calling thread; a given bw receives progress reports.
        /// </summary>
        public bool request(string startOID, string fromRange = "", string toRange = "", RequestType Type = RequestType.Get, SnmpVersion snmpVersion = SnmpVersion.Ver1, scConvert.Rule convertRule = scConvert.Rule.None, int maxOID = 0, string MACsearch = "", BackgroundWorker bw = null)
        {
            RequestParameter.startOID = startOID;
            RequestParameter.fromRange = fromRange;
            RequestParameter.toRange = toRange;
            RequestParameter.Type = Type;
            RequestParameter.snmpVersion = snmpVersion;
            RequestParameter.maxOID = maxOID;
            RequestParameter.MACsearch = MACsearch;
            RequestParameter.bw = bw;
            RequestParameter.convertRule = convertRule;
            
            return request(RequestParameter);
        }

        #region  Ausleseroutinen OID, Range, SNAP, DIFF , GetTree

        /// <summary>
        /// Sends one PDU, or walks a series of them, and fills dicSNMPResult, or SNAP for a SNAP
        /// request. Its values come from the shared RequestParameter, and the parameters of this
        /// method are not read. Each round sends pdu, checks the reply, stores new varbinds and
        /// puts the next OID into pdu, until the type, the subtree, a range end, an error status, a
        /// repeat limit, Aborted or maxOID stops it. It returns false when an exception occurred or
        /// the agent returned no reply.
        /// </summary>
        public bool request(object RequestParameterObject = null, EventArgs e = null)
        {
            // Aborted is cleared for each request, so an abort from an earlier StartCheck does not
            // carry into this call.
            Aborted = false;
            string startOID = RequestParameter.startOID;
            string fromRange = RequestParameter.fromRange;
            string toRange = RequestParameter.toRange;
            RequestType Type = RequestParameter.Type;
            SnmpVersion snmpVersion = RequestParameter.snmpVersion;
            int maxOID = RequestParameter.maxOID;
            string MACsearch = RequestParameter.MACsearch;
            BackgroundWorker bw = RequestParameter.bw;
            scConvert.Rule convertRule = RequestParameter.convertRule;

            // Progress starts at 0; inside the loop it reports varbind positions and round counts,
            // not percentages.
            if (bw != null)
                bw.ReportProgress(0);
                 

            #region BulkConfig

            // Retrys serves two checks: resending a Get whose answer names another OID, and
            // resending after a repeated OID. It is refilled to MaxRetrys each time a new OID is
            // stored.
            int MaxRetrys = 3;
            int Retrys = MaxRetrys;
            bool blReturn = true;
            blLoop = false;
            bool blloopok = true;
            // Results of the previous call are dropped here, so callers must copy them before they
            // send another request.
            dicSNMPResult.Clear();
            bool firstLoop = true;

            #endregion

            #region WalkConfig

            //Parameter correct
            if (startOID.Length > 0)
            {
                if (String.Compare(startOID.Substring(startOID.Length - 1, 1), ".") == 0)
                {
                    startOID = startOID.Substring(0, startOID.Length - 1);

                }

                if ((startOID.Length > 0) && (String.Compare(startOID.Substring(0, 1), ".") == 0))
                {
                    startOID = startOID.Substring(1);
                }
            }

            //PDU.Type parsen
            if (Type == RequestType.Get)
            {
                pdu.Type = PduType.Get;
            }
            else
            if (Type == RequestType.GetNext)
            {
                pdu.Type = PduType.GetNext;
            }
            else
            if (Type == RequestType.GetBulk)
            {
                pdu.Type = PduType.GetBulk;
                // GetBulk asks for up to 200 repetitions in one PDU and is not looped.
                pdu.MaxRepetitions = 200;
            }
            else
            if (Type == RequestType.GetTree)
            {
                // GetTree and GetNextLoop both walk with GetNext; only GetTree stops when an
                // answer leaves startOID.
                pdu.Type = PduType.GetNext;
                blLoop = true;
            }
            else
            if (Type == RequestType.GetNextLoop)
            {
                pdu.Type = PduType.GetNext;
                blLoop = true;
            }
            else
            if (Type == RequestType.SNAP)
            {
                // SNAP walks like GetNextLoop but stores into SNAP, which it empties first; a
                // later DIFF walk compares against it.
                pdu.Type = PduType.GetNext;
                SNAP.Clear();
                blLoop = true;
            }
            else
            if (Type == RequestType.DIFF)
            {
                pdu.Type = PduType.GetNext;
                blLoop = true;
            }
            else
            if (Type == RequestType.GetRange)
            {
                // Ranges open with a Get of startOID.fromRange and switch to GetNext after the
                // first round; an empty fromRange starts at index 0.
                pdu.Type = PduType.Get;
                blLoop = true;
                if (fromRange == "")
                {
                    fromRange = "0";
                }
            }
            else
            if (Type == RequestType.GetSubRange)
            {
                pdu.Type = PduType.Get;
                blLoop = true;
                if (fromRange == "")
                {
                    fromRange = "0";
                }
            }

            // Example: startOID 1.3.6.1.2.1.2.2.1.2 with fromRange 3 gives 1.3.6.1.2.1.2.2.1.2.3;
            // without fromRange the OID is startOID itself.
            if (fromRange != "")
            {
                OID = (startOID + "." + fromRange);
            }
            else
            {
                OID = (startOID);
            }
            if (OID.Length > 0)
            {
                if (String.Compare(OID.Substring(OID.Length - 1, 1), ".") == 0)
                {
                    OID = OID.Substring(0, OID.Length - 1);
                }

            }
            string nextoid = ""; ;
            // Line breaks are removed before the OID goes into the PDU, and the comparisons in the
            // loop use this cleaned text.
            OID = OID.Replace("\n", "").Replace("\r", "");
            pdu.VbList.Clear();
            pdu.VbList.Add(OID);
            Result itemMath = new Result();

            #endregion

            try
            {
                ErrorStatus = 0;
                int allCount = 0;

                // One pass per PDU sent. The loop ends through the breaks for error status,
                // subtree or range end and repeat limit, and through the round checks at the
                // bottom.
                while (true)
                {
                    allCount = allCount + 1;
                    bool blNoSuch = false;
                    bool blError = false;
                    bool blEmpty = true;


                    int listCount = 0;
                    VbCollection vbc = new VbCollection();

                    // The three branches differ only in packet type and parameters: Ver1 and Ver2
                    // use param with the community, and any other version uses sparam from Agent.
                    if (snmpVersion == SnmpVersion.Ver1)
                    {
                        SnmpV1Packet result = new SnmpV1Packet();
                        result = (SnmpV1Packet)target.Request(pdu, param);
                        if (result != null)
                        {
                            blEmpty = false;
                            listCount = result.Pdu.VbCount;

                            vbc = result.Pdu.VbList;

                            if (pdu.Type == PduType.Get && vbc.Count > 0)
                            {
                                // For a Get, the answer should name the OID that was asked for; if
                                // it names another one, the same PDU is sent again while Retrys
                                // lasts. Example: asking for ...2.3 and receiving ...2.2 resends
                                // up to three times.
                                while (OID != vbc[0].Oid.ToString() && Retrys > 0)
                                {
                                    Retrys--;
                                    result = (SnmpV1Packet)target.Request(pdu, param);
                                    vbc = result.Pdu.VbList;

                                }

                            }

                            // Any non-zero error status ends the request without storing this
                            // reply's varbinds.
                            if (result.Pdu.ErrorStatus != 0)
                            {

                                blError = true;
                            }

                            ErrorStatus = result.Pdu.ErrorStatus;
                        }

                    }
                    else
                    if (snmpVersion == SnmpVersion.Ver2)
                    {
                        SnmpV2Packet result = new SnmpV2Packet();
                        result = (SnmpV2Packet)target.Request(pdu, param);
                        if (result != null)
                        {
                            blEmpty = false;
                            listCount = result.Pdu.VbCount;
                            vbc = result.Pdu.VbList;

                            if (pdu.Type == PduType.Get && vbc.Count > 0)
                            {
                                while (OID != vbc[0].Oid.ToString() && Retrys > 0)
                                {
                                    Retrys--;
                                    result = (SnmpV2Packet)target.Request(pdu, param);
                                    vbc = result.Pdu.VbList;

                                }

                            }

                            if (result.Pdu.ErrorStatus != 0)
                            {

                                blError = true;
                            }
                            ErrorStatus = result.Pdu.ErrorStatus;
                        }
                    }
                    else
                        //SNMP V.3
                    {
                        SnmpV3Packet result = new SnmpV3Packet();
                        result = (SnmpV3Packet)target.Request(pdu, sparam);
                        if (result != null)
                        {
                            blEmpty = false;
                            listCount = result.Pdu.VbCount;
                            vbc = result.Pdu.VbList;

                            if (pdu.Type == PduType.Get && vbc.Count > 0)
                            {
                                while (OID != vbc[0].Oid.ToString() && Retrys > 0)
                                {
                                    Retrys--;
                                    result = (SnmpV3Packet)target.Request(pdu, sparam);
                                    vbc = result.Pdu.VbList;

                                }



                            }

                            if (result.Pdu.ErrorStatus != 0)
                            {

                                blError = true;
                            }

                            ErrorStatus = result.Pdu.ErrorStatus;
                        }


                    }
                    // blEmpty stays true only when the agent returned no packet; that sets the
                    // return value to false but does not by itself end the loop.
                    if (!blEmpty)
                    {
                        // Request aborted caused by errorStatus
                        if (blError == true)
                        {
                            blNoSuch = true;
                            blLoop = false;
                        }
                        else
                        {

                            // listCount comes from the reply PDU; a GetBulk answer can hold many
                            // varbinds, and each is handled in turn.
                            for (int i = 0; i < listCount; i++)
                            {

                                OID = vbc[i].Oid.ToString();
                                // By default the walk continues from the OID just answered, as
                                // GetNext requires; the range and repeat handling below can
                                // replace this.
                                nextoid = OID;
                                int lastIndexOID = OID.LastIndexOf(".");

                                int resultIndexOID = -1;
                                if (lastIndexOID > 0)
                                {
                                    // Last arc of the answered OID; int.Parse throws for a
                                    // non-numeric arc, and the request then ends in the catch.
                                    resultIndexOID = int.Parse(OID.Substring(lastIndexOID + 1));

                                }
                                if (bw != null)
                                    bw.ReportProgress(i);

                                // Range answers must lie under startOID; anything else ends the
                                // walk, as does an index beyond toRange.
                                if (Type == RequestType.GetRange || Type == RequestType.GetSubRange)
                                {
                                    string stroid = OID;

                                    if (startOID.Length < stroid.Length)
                                    {
                                        if (startOID == stroid.Substring(0, startOID.Length))
                                        {
                                            stroid = stroid.Substring(startOID.Length);
                                            // GetRange keeps only direct children of startOID.
                                            // When GetNext descends deeper, the first arc below
                                            // startOID is taken and the next index is fetched with
                                            // a Get instead. Example: startOID S and answer S.2.5
                                            // give index 2, then a Get for S.3 when toRange is
                                            // empty or above 2, else for S.2 again; S.2.5 itself
                                            // is not stored.
                                            if (Type == RequestType.GetRange && (stroid.IndexOf(".", 1) >= 0))
                                            {
                                                stroid = stroid.Substring(1);

                                                resultIndexOID = int.Parse(stroid.Substring(0, stroid.IndexOf(".")));

                                                if (toRange == "" || resultIndexOID < int.Parse(toRange))
                                                {
                                                    resultIndexOID++;
                                                }

                                                blloopok = false;
                                                pdu.Type = PduType.Get;
                                                nextoid = startOID + "." + resultIndexOID.ToString();
                                            }
                                            else
                                            {
                                                // A direct child, or any answer under GetSubRange,
                                                // is stored while its last arc is at most toRange;
                                                // the first one beyond it ends the walk. Example:
                                                // with toRange 4, an answer ending in .5 stops the
                                                // walk without being stored.
                                                if (toRange != "" && resultIndexOID > int.Parse(toRange))
                                                {
                                                    blloopok = false;
                                                    blLoop = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    blloopok = true;
                                                    pdu.Type = PduType.GetNext;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Answers outside startOID stop the walk because they
                                            // have left the range.
                                            blNoSuch = true;
                                            blLoop = false;
                                            blloopok = false;
                                            break;
                                        }

                                    }
                                    else
                                    {
                                        blNoSuch = true;
                                        blLoop = false;
                                        blloopok = false;
                                        break;
                                    }
                                }

                                if (Type == RequestType.GetTree)
                                {
                                    // The length test runs first, so Substring is never asked for
                                    // more characters than OID has; an answer outside the subtree
                                    // is not stored and ends the walk.
                                    if ((startOID.Length > OID.Length) || (OID.Substring(0, startOID.Length) != startOID))
                                    {
                                        blNoSuch = true;
                                        if (Type == RequestType.GetTree)
                                        {
                                            blloopok = false;
                                        }
                                    }
                                

                                }
                            // blloopok stays true for every type except range or tree answers
                            // rejected above; for GetRange it stays false after a jump until the
                            // next accepted direct child.
                            if (blloopok)
                            {
                                //Ausgabe
                                if (String.Compare(vbc[i].Value.ToString(), "SNMP No-Such-Instance") != 0 &&
                                    String.Compare(vbc[i].Value.ToString(), "SNMP No-Such-Object") != 0)
                                {
                                    {
                                        // Only values other than the two no-such texts reach this
                                        // point, so a range that opens at a missing index such as
                                        // .0 goes on without storing an entry for it.
                                        Result item = new Result();
                                        item.OID = vbc[i].Oid.ToString();
                                        item.Value = (string)vbc[i].Value.ToString();
                                        item.TypeVal = vbc[i].Value.Type;
                                        item.TypeName = SnmpConstants.GetTypeName(vbc[i].Value.Type) ?? "";
                                        // IsHex is read only for type code 0x04, whose values this
                                        // line casts to OctetString; values of any other type are
                                        // never marked hex.
                                        item.IsHexString = vbc[i].Value.Type == 0x04 ? ((OctetString)(vbc[i].Value)).IsHex : false;
                                        if (item.IsHexString)
                                        {
                                            // Hex strings become text only under the ToASCII rule;
                                            // otherwise the hex text stays as the value.
                                            if (convertRule == scConvert.Rule.ToASCII)
                                            {
                                                item.Value = item.Value.HEXtoASCII();
                                            }
                                        }
                                        if (Type == RequestType.SNAP)
                                        {
                                            if (!SNAP.ContainsKey(OID))
                                            {
                                                SNAP.Add(OID, item);
                                                Retrys = MaxRetrys;
                                            }
                                            else
                                            {
                                                // A repeated OID means the walk did not advance, so
                                                // the next PDU goes back to lastOID; after three
                                                // such resends without a new OID, the next repeat
                                                // ends the walk.
                                                if (Retrys > 0)
                                                {
                                                    nextoid = lastOID;
                                                    Retrys--;
                                                }
                                                else
                                                {
                                                    blNoSuch = true;
                                                }

                                            }


                                        }
                                        else
                                        {
                                            // Results are keyed by OID, so each OID is kept once
                                            // and its first value stays.
                                            if (!dicSNMPResult.ContainsKey(OID))
                                            {
                                                dicSNMPResult.Add(OID, item);
                                                Retrys = MaxRetrys;
                                            }
                                            else
                                            {
                                                if (Retrys > 0)
                                                {
                                                    nextoid = lastOID;
                                                    Retrys--;
                                                }
                                                else
                                                {
                                                    blNoSuch = true;
                                                }

                                            }

                                        }
                                    }

                                }

                            }
                            // The next PDU carries only nextoid; when one answer holds several
                            // varbinds, the last of them decides where the walk continues.
                            pdu.VbList.Clear();
                            pdu.VbList.Add(nextoid);

                            lastOID = nextoid;
                            }

                            vbc.Clear();

                            // A stop condition from any varbind ends the whole loop, not just the
                            // handling of this answer.
                            if (blNoSuch)
                            {
                                break;

                            }
                        }
                    }
                    else
                    {
                        blReturn = false;
                    }

                    // After the opening Get of a range, the walk always continues with GetNext
                    // from the OID last answered, even when the first round's varbind handling
                    // cleared blLoop or prepared a jump.
                    if (firstLoop && (Type == RequestType.GetRange || Type == RequestType.GetSubRange))
                    {
                        blLoop = true;
                        firstLoop = false;
                        pdu.Type = PduType.GetNext;
                        pdu.VbList.Clear();
                        pdu.VbList.Add(OID);
                        lastOID = nextoid;
                    }
                    if (bw != null)
                        bw.ReportProgress(allCount);
                    // maxOID 0 means no limit: the loop goes on while blLoop holds and neither
                    // Aborted nor an empty OID stops it. Example: maxOID 3 continues after rounds
                    // 1 and 2 and breaks after round 3.
                    if ((!(Aborted)) && (blLoop == true) && (OID != ""))
                    {
                        if (allCount < maxOID)
                        {
                            continue;
                        }
                    }

                    // Reached when the walk is over or the maxOID limit is hit; with maxOID 0 and
                    // a walk still running, neither test ends the loop, and the next round starts.
                    if ((Aborted) || (!(blLoop == true) || !(OID != "") || !(maxOID == 0)))
                    {
                        break;

                    }
                }
            }

            #endregion
            //Exceptions
            #region Exception

            catch (Exception err)
            {
                #region Exception
                // This HResult and any exception that is no SnmpException get their message passed
                // through unchanged. The other branches map SnmpException codes to fixed texts.
                // Every path sets blReturn to false.
                if (err.HResult == -2147467262 || !(err is SnmpException))
                {
                    ConnectionError = true;
                    ConnectionErrorText = err.Message;

                }
                else if (((SnmpException)err).ErrorCode == SnmpException.AuthenticationFailed)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Authentication failed";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.InvalidAuthenticationParameterLength)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Invalid authentication parameter length";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.InvalidAuthoritativeEngineId)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Invalid authoriative engine Id";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.InvalidEngineBoots)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Invalid engine boots";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.InvalidIAgentParameters)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Invalid Agent Parameters (eg. community)";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.InvalidPrivacyParameterLength)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Invalid privacy Parameter length";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.InvalidSecurityName)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Invalid Security Name";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.RequestTimedOut)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Request timed out";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.UnsupportedNoAuthPriv)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Unsupportet No Auth Privacy";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.UnsupportedPrivacyProtocol)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Unsupportet privacy protocol";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.UnsupportedSecurityModel)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Unsupportet security modes";
                }
                else if (((SnmpException)err).ErrorCode == SnmpException.None)
                {
                    ConnectionError = true;
                    ConnectionErrorText = "Connection Reset by Peer";
                }
                // An SnmpException whose code matches none of the branches above leaves
                // ConnectionError and its text unchanged.
                blReturn = false;
            }
            #endregion

            #region Finally
            finally
            {

                // Difference
                if (Type == RequestType.DIFF && (SNAP.Count > 0) && blReturn)
                {
                    // DIFF keeps only what changed since the SNAP baseline: entries with the same
                    // OID and the same value text are removed. Example: SNAP holds A=5 and B=7,
                    // and the DIFF walk finds A=5, B=8 and C=1, so B=8 and C=1 remain. Nothing is
                    // removed when the walk failed or no SNAP exists.
                    foreach (KeyValuePair<string, clSNMP.Result> item in SNAP)
                    {
                        Result myresult;
                        if (dicSNMPResult.TryGetValue(item.Key, out myresult))
                        {
                            if (myresult.Value == item.Value.Value)
                            {
                                dicSNMPResult.Remove(item.Key);
                            }

                        }



                    }
                }


                // request never clears ConnectionError itself, so once it is set, every later
                // request adds this error Result under its current OID until Agent or setTarget
                // resets the flag.
                if (ConnectionError)
                {

                    Result item = new Result();
                    item.OID = OID;
                    item.Value = ConnectionErrorText;
                    item.TypeVal = 0;
                    item.TypeName = "";
                    item.IsHexString = false;
                    if (dicSNMPResult.ContainsKey(OID) == false)
                    {
                        dicSNMPResult.Add(OID, item);
                    }
                }
            }
            #endregion

            return blReturn;


        }
        #endregion

        /// <summary>
        /// Stand-alone console check of SNMPv3. It builds its own target and secure parameters in
        /// local variables that hide the fields, runs discovery, sends one GetNext with three
        /// varbinds using authPriv, and prints either the report varbinds or the answer.
        /// </summary>
        public void testSNMPV3()
        {
            UdpTarget target = new UdpTarget((IPAddress)new IpAddress("172.16.2.58"));

            SecureAgentParameters param = new SecureAgentParameters();

            // No secure request is sent unless discovery succeeds.
            if (!target.Discovery(param))
            {
                Console.WriteLine("Discovery failed. Unable to continue...");
                target.Close();
                return;
            }

            Pdu pdu = new Pdu();
            pdu.Type = PduType.GetNext;
            pdu.VbList.Add("1.3.6.1.2.1.1.1");
            Oid sysOid = new Oid(new int[] { 1, 3, 6, 1, 2, 1, 1, 2, 0 });
            pdu.VbList.Add(sysOid);
            Oid sysUpTime = new Oid("1.3.6.1.2.1.1.3.0");
            pdu.VbList.Add(sysUpTime);

            param.authPriv("MMivotra", AuthenticationDigests.MD5, "<password>", PrivacyProtocols.DES, "<privacy-key>");
            SnmpV3Packet reply;
            try
            {
                reply = (SnmpV3Packet)target.Request(pdu, param);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: {0}", ex.Message);
                reply = null;
            }

            if (reply != null)
            {
                // A Report PDU carries the agent's report varbinds rather than answers, so it is
                // printed under its own heading.
                if (reply.ScopedPdu.Type == PduType.Report)
                {
                    Console.WriteLine("SNMPv3 report:");
                    foreach (Vb v in reply.ScopedPdu.VbList)
                    {
                        Console.WriteLine("{0} -> ({1}) {2}", v.Oid.ToString(), SnmpConstants.GetTypeName((byte)v.Value.Type), v.Value.ToString());
                    }
                }
                else
                {
                    // Error status 0 prints each varbind as OID, type name and value; otherwise
                    // the error message, status and index are printed.
                    if (reply.ScopedPdu.ErrorStatus == 0)
                    {
                        foreach (Vb v in reply.ScopedPdu.VbList)
                        {
                            Console.WriteLine("{0} -> ({1}) {2}", v.Oid.ToString(), SnmpConstants.GetTypeName((byte)v.Value.Type), v.Value.ToString());
                        }
                    }
                    else
                        Console.WriteLine("SNMPError: {0} ({1}): {2}", SnmpError.ErrorMessage(reply.ScopedPdu.ErrorStatus), reply.ScopedPdu.ErrorStatus, reply.ScopedPdu.ErrorIndex);
                }
            }
            // The local target is closed on both exits after discovery.
            target.Close();
        }
    }
}
