/*
 * Runs a query's PowerShell script in a local runspace and turns the text it prints into a typed,
 * optionally grouped table whose rows are rated against stored rules. RunPSScript returns the
 * script's output as formatted text. RunScript finds the block between the NODEWATCH-START: and
 * NODEWATCH-END: lines, reads it as a fixed-width table into parseTab, and in analysis mode
 * guesses each column's type and aggregate into the meta tables. ConvertColumnDatatypes builds
 * resultTab from parseTab, and checkResult then runs checkValue on the result column of each row.
 * StartCheck is the monitoring entry: it loads the saved column settings for HeaderRow, runs the
 * script and writes states to the protocol and the mail text. HeaderRow, Status, the meta tables
 * and the DataRow fields that point into them are shared by every step, so HeaderRow must be set
 * before RunScript is called.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Text;
using System.Windows.Forms;
using static NodeWatch.clPowerShell;

namespace NodeWatch
{
    /// <summary>
    /// Keeps the whole state of one query run: the script text, the raw and typed tables, three
    /// sets of column metadata (detected, current and user settings) and the resulting state. The
    /// DataRow fields below point into these meta tables, so they are re-pointed each time a meta
    /// table is replaced.
    /// </summary>
    public class clPowerShell : IDisposable
    {
        #region PowerShell run
        /// <summary>
        /// A PowerShell ECHO statement that ends in CRLF, ready to be added to a script text.
        /// </summary>
        public string HideLine { get; } = "ECHO \"END HIDE:\"\r\n";
        /// <summary>
        /// Name of the key column in every meta table. It holds the row label (Datentyp, Format,
        /// Aggregat or DisplayName), and loops over the meta columns skip it by this name.
        /// </summary>
        public string metaTitleColumnName { get; } = "[#]";
        /// <summary>
        /// Offset from a parseTab column index to the matching DetectedMetaDataTab column index,
        /// because the meta table has the "[#]" title column in front. For example, parseTab column
        /// 0 is meta column 1.
        /// </summary>
        int metaTypeColumnCOrrection = 1;
        //Input
        public string script { get; set; }="";
        /// <summary>
        /// Raw text returned by RunPSScript for the last run, before it is parsed.
        /// </summary>
        public String Output { get; set; }
        /// <summary>
        /// Message text for the last failed run. StartCheck adds it to the mail when there is no
        /// result table.
        /// </summary>
        public String Errortext { get; set; }
        //Data Table
        public DataTable parseTab;
        /// <summary>
        /// Metadata guessed by the last analysis run. It has the "[#]" key column, one column per
        /// parsed column plus colGroupCount, and the rows Datentyp, Format and Aggregat in that
        /// order.
        /// </summary>
        public DataTable DetectedMetaDataTab;
        /// <summary>
        /// Settings that ConvertColumnDatatypes and SetTableDataType go by. The rows are read by
        /// position: 0 is Datentyp, 1 is Format, 2 is Aggregat.
        /// </summary>
        public DataTable UserSettingsMetaDataTab;
        /// <summary>
        /// Working copy of the settings. It comes from the saved column rows (loadFromTab) or from
        /// an analysis, and mergeUserSettingsCurrentSettings copies it into
        /// UserSettingsMetaDataTab.
        /// </summary>
        public DataTable CurrentSettingsMetaDataTab;
        /// <summary>
        /// One-row table of display names, keyed like the meta tables. RunScript uses it to set the
        /// captions of the resultTab columns.
        /// </summary>
        public DataTable UserSettingsDisplayDataTab;
        public DataTable CurrentSettingsDisplayDataTab;
        /// <summary>
        /// Typed and, when GroupBy is on, grouped result. checkResult adds an NWResultState column
        /// to it, and StartCheck reads it for the protocol.
        /// </summary>
        public DataTable resultTab;

        //BindingSource
        BindingSource bsColumns = new BindingSource();
        //Init header
        public string resultColumn = "";
        /// <summary>
        /// Cleared each time an analysis starts.
        /// </summary>
        public string cbResultColumn;
        public string keyColumns = "";
        public string[] lbKeyColumns;
        /// <summary>
        /// Overwritten from HeaderRow["GroupBy"] at the start of every RunScript call.
        /// </summary>
        public Boolean blGroupBy = true;
        //MetaData:  the new fields
        public DataRow DetectedDataTypeRow;
        public DataRow DetectedAggregateRow;
        public DataRow DetectedDataFormatRow;

        //UserSettings:  the current fields
        public DataRow UserSettingsDataTypeRow;
        public DataRow UserSettingsAggregateRow;
        public DataRow UserSettingDataFormatRow;
        public DataRow UserSettingsDisplayNameRow;

        //UserSettings:  the current fields
        public DataRow CurrentSettingsDataTypeRow;
        public DataRow CurrentSettingsAggregateRow;
        public DataRow CurrentSettingsDataFormatRow;
        public DataRow CurrentSettingsDisplayNameRow;
		
		//Result state definition
        public clState Status = new clState();
        /// <summary>
        /// Collects the check time, the previous and current error state, the state colour and an
        /// HTML mail text for each StartCheck call.
        /// </summary>
        public MailNotification Notification = new MailNotification();
        
        //Script Type
        public enum QueryType
        {
            unbekannt = 0,
            PowerShell = 1,
            SQL = 2,
            WMI = 3
        }
        //Statusmemory
        bool Busy = false;
        bool Aborted = false;
        /// <summary>
        /// Only used in the protocol text that StartCheck writes when it aborts.
        /// </summary>
        private string NodeAddress = "127.0.0.1";
        public string setIPAddress
        {
            get { return NodeAddress; }
            set { NodeAddress = value; }
        }
        public int ErrorStatus { get; set; }


        //Script header
        public NodeWatchDataSet.tbl_PowerQueryDataTable tblScripts = new NodeWatchDataSet.tbl_PowerQueryDataTable();
        /// <summary>
        /// Saved column settings, one row per column and QSID. loadFromTab reads them, and
        /// moveToTab writes them back.
        /// </summary>
        public NodeWatchDataSet.tbl_PowerQueryColumnsDataTable tblColumns = new NodeWatchDataSet.tbl_PowerQueryColumnsDataTable();
        /// <summary>
        /// Rating rules that checkValue searches by QSID and walks in row order.
        /// </summary>
        public NodeWatchDataSet.tbl_PowerQueryValuesDataTable tblValues = new NodeWatchDataSet.tbl_PowerQueryValuesDataTable();


        /// <summary>
        /// Description (DESC) of the rule that matched in the last checkValue call. It is empty
        /// when no rule matched.
        /// </summary>
        public string strMeaning = String.Empty;
        /// <summary>
        /// Creates the empty meta tables and gives HeaderRow a detached empty row. A real header
        /// row has to be assigned, for example by StartCheck, before RunScript can read QueryText,
        /// GroupBy, ResultColumn and STATE.
        /// </summary>
        public clPowerShell(string psscript = "")
        {
            script = psscript;
            DetectedMetaDataTab = new DataTable("DetectedMetaDataTab");
            CurrentSettingsMetaDataTab = new DataTable("DetectedMetaDataTab");
            HeaderRow = tblScripts.NewRow();
        }

        /// <summary>
        /// Runs one monitored query in a set order. It filters the saved columns to HeaderRow's
        /// QSID, rebuilds the current settings and copies them to the user settings, then runs the
        /// script without analysis and writes a state into every result row. Errors inside the run
        /// become Abort in the inner catch. Errors during setup reach the outer catch, which logs
        /// them, adds them to the mail and to the protocol, and marks the instance Aborted.
        /// </summary>
        public clState StartCheck(System.Data.DataRow HeaderRow, ref Boolean stopCheck, StatusProtocol NodeProtocol = null)
        {
            clState c = new clState();
            bool started = false;   // only the call that set Busy clears it


            try
            {

                // A call made while a run is still in progress returns the previous Status and
                // does not touch Busy.
                if (!Busy)
                {

                    Busy = true;
                    started = true;
                    this.HeaderRow = HeaderRow;   // RunScript and checkResult read the query from the property
                    Aborted = false;
                    Notification.CheckTime = DateTime.Now;
                    Notification.mailmessage = String.Empty;
                    // Keeps the previous run's error state so that it sits next to the new one in
                    // the notification.
                    Notification.LastErrorState = Notification.ErrorState;
                    Notification.CheckTime = DateTime.Now;
                    Status.ResetState(NodeState.Undefined);

                    bsColumns.DataSource = tblColumns;
                    // The filter limits the binding source to the column rows of this query, and
                    // loadFromTab then turns only those rows into settings columns.
                    bsColumns.Filter = "QSID=" + HeaderRow["QSID"].ToString();
                    loadFromTab(tblColumns);
                    // Without this copy, RunScript would compare the column count against, and
                    // convert by, the user settings of an earlier query.
                    mergeUserSettingsCurrentSettings();

                    #region "Run"
                    try
                    {
                        c.ResetState(NodeState.Undefined);

                        script = (HeaderRow["QueryText"].ToString() ?? "").ToString();

                        // Analyse=false keeps the saved types and aggregates and fails on a
                        // changed column count. AddResultState=true makes checkResult store each
                        // row's state in NWResultState, which the protocol loop below reads.
                        c = RunScript(false, true);

                        // The protocol gets one object entry for the query and then one subject
                        // entry for each row of the result.
                        if (NodeProtocol != null)
                        {
                            NodeProtocol.add_Object(HeaderRow["QSID"].ToString(), HeaderRow["QueryTitle"].ToString(), (int)c.GetState);
                            String s1 = ""; String s2 = ""; String s3 = ""; String s4 = ""; String s5 = "";
                            String sf = "";

                            // If the configured result column exists in resultTab, it takes the
                            // last slot (sf) from the start.
                            if (HeaderRow["ResultColumn"].ToString() != "" && resultTab != null && resultTab.Columns.Contains(HeaderRow["ResultColumn"].ToString()))
                                sf = HeaderRow["ResultColumn"].ToString();

                            if (resultTab != null)
                            {

                                // Fills s1 to s5 with the first five columns other than the result
                                // column, in table order, and gives a sixth column to sf only when
                                // sf is still empty. colGroupCount and NWResultState are columns
                                // of resultTab as well. For example, with columns Name, CPU,
                                // colGroupCount, NWResultState and ResultColumn CPU, the result is
                                // s1=Name, s2=colGroupCount, s3=NWResultState and sf=CPU.
                                foreach (DataColumn col in resultTab.Columns)
                                {
                                    if (col.ColumnName != HeaderRow["ResultColumn"].ToString())
                                    {
                                        if (s1 == "")
                                        {
                                            s1 = col.ColumnName;
                                        }
                                        else if (s2 == "")
                                        {
                                            s2 = col.ColumnName;
                                        }
                                        else if (s3 == "")
                                        {
                                            s3 = col.ColumnName;
                                        }
                                        else if (s4 == "")
                                        {
                                            s4 = col.ColumnName;
                                        }
                                        else if (s5 == "")
                                        {
                                            s5 = col.ColumnName;
                                        }
                                        else if (sf == "")
                                        {
                                            sf = col.ColumnName;
                                        }
                                    }
                                }
                                foreach (DataRow dr in resultTab.Rows)
                                {
                                    // When s1 is set, the text argument is "s1: value" for this
                                    // row. The next arguments are the raw values of the chosen
                                    // columns, with an empty string for each unused slot.
                                    NodeProtocol.add_Subject(
                                                     HeaderRow["QSID"].ToString(),
                                                     HeaderRow["QueryTitle"].ToString(),
                                                     dr["NWResultState"] as int? ?? (int)c.GetState,   // without a result column no row has a state of its own
                                                     (s1 != "" ? (s1 + ": " + dr[s1].ToString()) : s1 + "  " + s2 != "" ? (s2 + ": " + dr[s2].ToString()) : s2 + "  " + s3 != "" ? (s3 + ": " + dr[s3].ToString()) : s3 + "  " + s4 != "" ? (s4 + ": " + dr[s4].ToString()) : s4 + "  " + s5 != "" ? (s5 + ": " + dr[s5].ToString()) : s5 + "  " + sf != "" ? (sf + ": " + dr[sf].ToString()) : (sf + "Status: " + ((NodeState)((int)dr["NWResultState"])).GetType())),
                                                     (s1 != "" ? dr[s1].ToString() : ""),
                                                     (s2 != "" ? dr[s2].ToString() : ""),
                                                     (s3 != "" ? dr[s3].ToString() : ""),
                                                     (s4 != "" ? dr[s4].ToString() : ""),
                                                     (s5 != "" ? dr[s5].ToString() : ""),
                                                     (sf != "" ? dr[sf].ToString() : "")
                                                     );

                                }
                                // Adds one HTML line with the query title and its overall state to
                                // the mail text.
                                Notification.mailmessage += HeaderRow["QueryTitle"].ToString() + " " + c.GetState + "<br>";
                            }
                            else
                            {
                                // resultTab stays null only while no run of this instance has
                                // reached ConvertColumnDatatypes. In that case the query counts as
                                // Error, and the script's error text goes into the mail.
                                c.SetState(NodeState.Error);
                                Notification.mailmessage += HeaderRow["QueryTitle"].ToString() + " " + c.GetState + "<br>" + Errortext;
                            }
                        }

                    }
                    catch
                    {
                        // Any exception thrown while running or writing the protocol ends here as
                        // Abort. Such an exception does not reach the outer catch, so it is not
                        // logged and the instance is not marked Aborted.
                        c.SetState(NodeState.Abort);
                    }
                    #endregion
                    Status.SetState(c.GetState);
                }
                return Status;
            }
            catch (Exception e)
            {
                //Custom error handling in WatchNode
                Status.SetState(NodeState.Abort);
                //Events
                //system
                if (scSettings.AppErrorLog)
                {
                    String ErrorSource = scSettings.ErrorSource;
                    String ErrorLog = scSettings.ErrorProtocol;

                    // Creating an event source needs administrator rights. Without them the entry is
                    // left out, and the error still reaches the mail and the protocol below.
                    try
                    {
                        if (!EventLog.SourceExists(ErrorSource))
                            EventLog.CreateEventSource(ErrorSource, ErrorLog);

                        EventLog.WriteEntry(ErrorSource, "PowerQuery - \n" + e.Message, EventLogEntryType.FailureAudit, 36346, (short)1);
                    }
                    catch { }
                }


                // The mail gets the exception message as an abort line.
                Notification.mailmessage += "Abbruch - " + e.Message.ToString() + "<br>";

                //NodeWatch Protocol Error input
                if (NodeProtocol != null)
                {
                    // c is the clState created at the start of the method, so the object entry
                    // carries whatever state it had when the exception was thrown.
                    NodeProtocol.add_Object(HeaderRow["QSID"].ToString(), HeaderRow["QueryTitle"].ToString(), (int)c.GetState);
                    NodeProtocol.add_Subject("PowerQuery", HeaderRow["QueryTitle"].ToString() + " " + NodeAddress + " \t\t aufgrund Fehlerbehandung abgebrochen!",
                            ProtocolStatus.Abort, e.Message);
                }
                Aborted = true;
                // Busy is cleared here, and the finally block clears it again when this call had
                // set it.
                Busy = false;
                return Status;
            }
            finally
            {

                // Runs on every path, including a call that was skipped because of Busy, so the
                // notification always shows the state and colour of the current Status.
                Notification.ErrorState = Status.ErrorState;
                Notification.StateColor = Status.GetColor();

                // Only the call that set Busy clears it, so a skipped concurrent call cannot
                // release another call's guard.
                if (started) Busy = false;
            }

        }

        /// <summary>
        /// Writes UserSettingsMetaDataTab back into tblColumns as one row per meta column, with
        /// QSID set to the given value. tblColumns is cleared first, so afterwards it holds only
        /// this query's columns. DataType, Format and Aggregat come from rows 0, 1 and 2 in that
        /// order. DisplayName comes from the first display row when that column exists there, and
        /// KeyColumn is true only for names in KeyColumns.
        /// </summary>
        public void moveToTab(int QSID, string[] KeyColumns)
        {

            // Without user settings, tblColumns is left unchanged.
            if (UserSettingsMetaDataTab != null)
            {
                tblColumns.Clear();
                foreach (DataColumn col in UserSettingsMetaDataTab.Columns)
                {
                    DataRow cRow = tblColumns.NewRow();
                    cRow["QSID"] = QSID;
                    cRow["ColName"] = col.ColumnName;
                    // The meta rows are read by position, so this relies on the order Datentyp,
                    // Format, Aggregat in which every meta table here is built.
                    cRow["DataType"] = UserSettingsMetaDataTab.Rows[0][col.ColumnName];
                    cRow["Format"] = UserSettingsMetaDataTab.Rows[1][col.ColumnName];
                    cRow["Aggregat"] = UserSettingsMetaDataTab.Rows[2][col.ColumnName];
                    if (UserSettingsDisplayDataTab.Columns.Contains(col.ColumnName) && UserSettingsDisplayDataTab.Rows.Count > 0)
                    {

                        cRow["DisplayName"] = UserSettingsDisplayDataTab.Rows[0][col.ColumnName].ToString();
                    }

                    if (KeyColumns != null && KeyColumns.Contains(col.ColumnName))
                        cRow["KeyColumn"] = true;
                    else
                        cRow["KeyColumn"] = false;

                    tblColumns.Rows.Add(cRow);
                }

                // The first meta column is always the "[#]" title column, so the first row added
                // is the label column and is deleted here. AcceptChanges then removes it for good.
                // For example, meta columns [#], Name, CPU and colGroupCount leave the rows Name,
                // CPU and colGroupCount.
                if (tblColumns.Rows.Count > 0)
                {
                    tblColumns.Rows[0].Delete();
                    tblColumns.AcceptChanges();
                }
            }

        }

        /// <summary>
        /// Takes the given column table as tblColumns and, if the binding source shows any rows,
        /// rebuilds CurrentSettingsMetaDataTab and CurrentSettingsDisplayDataTab from them. With no
        /// rows, the previous current settings stay as they are.
        /// </summary>
        public void loadFromTab(NodeWatchDataSet.tbl_PowerQueryColumnsDataTable ScriptColumnsDataTable)
        {
            tblColumns = ScriptColumnsDataTable;
            bsColumns.DataSource = tblColumns;
            if (bsColumns.Count > 0)
            {
                if (UserSettingsMetaDataTab != null)
                    CurrentSettingsMetaDataTab.Dispose();

                if (CurrentSettingsDisplayDataTab != null)
                    CurrentSettingsDisplayDataTab.Dispose();

                CurrentSettingsMetaDataTab = new DataTable("CurrentSettingsMetaDataTab");
                CurrentSettingsDisplayDataTab = new DataTable("CurrentSettingsDisplayDataTab");

                // The title column is unique and is the primary key, so RunScript can find the
                // rows by label with Rows.Find("Datentyp") and the like.
                DataColumn col = new DataColumn(metaTitleColumnName, System.Type.GetType("System.String"));
                col.Caption = "";
                col.AutoIncrement = false;
                col.ReadOnly = false;
                col.Unique = true;
                CurrentSettingsMetaDataTab.Columns.Add(col);

                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = col;
                CurrentSettingsMetaDataTab.PrimaryKey = PrimaryKeyColumns;

                // The three rows are added in the order Datentyp, Format, Aggregat, the order that
                // code reading them by position (moveToTab, mergeUserSettingsCurrentSettings)
                // relies on.
                CurrentSettingsDataTypeRow = CurrentSettingsMetaDataTab.NewRow();
                CurrentSettingsDataTypeRow[0] = "Datentyp";
                CurrentSettingsMetaDataTab.Rows.Add(CurrentSettingsDataTypeRow);

                CurrentSettingsDataFormatRow = CurrentSettingsMetaDataTab.NewRow();
                CurrentSettingsDataFormatRow[0] = "Format";
                CurrentSettingsMetaDataTab.Rows.Add(CurrentSettingsDataFormatRow);

                CurrentSettingsAggregateRow = CurrentSettingsMetaDataTab.NewRow();
                CurrentSettingsAggregateRow[0] = "Aggregat";
                CurrentSettingsMetaDataTab.Rows.Add(CurrentSettingsAggregateRow);

                col = new DataColumn(metaTitleColumnName, System.Type.GetType("System.String"));
                col.Caption = "";
                col.AutoIncrement = false;
                col.ReadOnly = false;
                col.Unique = true;
                CurrentSettingsDisplayDataTab.Columns.Add(col);

                PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = col;
                CurrentSettingsDisplayDataTab.PrimaryKey = PrimaryKeyColumns;

                CurrentSettingsDisplayNameRow = CurrentSettingsDisplayDataTab.NewRow();
                CurrentSettingsDisplayNameRow[0] = "DisplayName";
                CurrentSettingsDisplayDataTab.Rows.Add(CurrentSettingsDisplayNameRow);


                // Each visible column row adds a string column of the same name to both tables and
                // fills its type, format, aggregate and display cells. Two rows with the same
                // ColName make Columns.Add throw a DuplicateNameException.
                foreach (DataRowView drow in bsColumns)
                {
                    DataRow dr = drow.Row;

                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = dr["ColName"].ToString();
                    col.Caption = dr["ColName"].ToString();
                    col.Unique = false;
                    CurrentSettingsMetaDataTab.Columns.Add(col);

                    CurrentSettingsDataTypeRow[dr["ColName"].ToString()] = dr["DataType"].ToString();
                    CurrentSettingsDataFormatRow[dr["ColName"].ToString()] = dr["Format"].ToString();
                    CurrentSettingsAggregateRow[dr["ColName"].ToString()] = dr["Aggregat"].ToString();

                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = dr["ColName"].ToString();
                    col.Caption = dr["ColName"].ToString();
                    col.Unique = false;
                    CurrentSettingsDisplayDataTab.Columns.Add(col);
                    // An empty DisplayName falls back to the column's own name, so every column
                    // has a caption.
                    if (dr["DisplayName"].ToString() == "")
                    {
                        CurrentSettingsDisplayNameRow[dr["ColName"].ToString()] = dr["ColName"].ToString();
                    }
                    else
                    {
                        CurrentSettingsDisplayNameRow[dr["ColName"].ToString()] = dr["DisplayName"].ToString();
                    }

                }
            }
        }

        /// <summary>
        /// The query row that drives a run. It must have QSID, QueryText, QueryTitle, GroupBy,
        /// ResultColumn and STATE, and QSID, STATE and GroupBy are cast directly to int or bool.
        /// </summary>
        public DataRow HeaderRow { get; set; }
        public void setQSIDdefault(int QSID)
        {
            // Rows added to tblValues afterwards get this QSID unless they set one themselves.
            tblValues.Columns["QSID"].DefaultValue = QSID;
        }
        /// <summary>
        /// Builds a column-settings table schema with an auto-increment ID primary key and the
        /// fields ColName, DataType, Format, Aggregat, GroupBy, KeyColumn and DisplayName.
        /// </summary>
        private void generateTables()
        {
            DataTable table;
            DataColumn column;
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            //colums
            table = new DataTable("TabScriptColumns");
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ID";
            column.Caption = "ID";
            column.ReadOnly = true;
            column.Unique = true;
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "QSID";
            column.Caption = "QSID";
            column.Unique = false;
            column.AutoIncrement = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ColName";
            column.Caption = "ColumnName";
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "DataType";
            column.Caption = "DataType";
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Format";
            column.Caption = "Format";
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Aggregat";
            column.Caption = "Aggregat";
            column.Unique = false;
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "GroupBy";
            column.Caption = "GroupBy";
            column.Unique = false;
            column.DefaultValue = false;
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Boolean");
            column.ColumnName = "KeyColumn";
            column.Caption = "KeyColumn";
            column.Unique = false;
            column.DefaultValue = false;
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "DisplayName";
            column.Caption = "DisplayName";
            column.Unique = false;
            column.DefaultValue = "";
            table.Columns.Add(column);

            PrimaryKeyColumns[0] = table.Columns["ID"];
            table.PrimaryKey = PrimaryKeyColumns;



        }
        /// <summary>
        /// Adds the rule columns ID (auto-increment key), QSID, COMPARE, FROM, TO, DESC and STATE
        /// to tblValues. A second call throws, because the column names are then already taken.
        /// </summary>
        public void generateValueTable()
        {
            DataColumn column;
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            // Create first column and add to the DataTable.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ID";
            column.Caption = "ID";
            column.ReadOnly = true;
            column.Unique = true;
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;
            tblValues.Columns.Add(column);

            //values
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "QSID";
            column.Caption = "QSID";
            column.Unique = false;
            column.AutoIncrement = false;
            tblValues.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "COMPARE";
            column.Caption = "Compare";
            column.Unique = false;
            tblValues.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FROM";
            column.Caption = "FROM";
            column.Unique = false;
            tblValues.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "TO";
            column.Caption = "TO";
            column.Unique = false;
            tblValues.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "DESC";
            column.Caption = "Description";
            column.Unique = false;
            tblValues.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "STATE";
            column.Caption = "State";
            column.Unique = false;
            column.DefaultValue = false;
            tblValues.Columns.Add(column);

            PrimaryKeyColumns[0] = tblValues.Columns["ID"];
            tblValues.PrimaryKey = PrimaryKeyColumns;
        }

        /// <summary>
        /// Rates one value against the rules of a QSID. Rules are tried in table order and the
        /// first that matches wins: its STATE is returned and its DESC goes into strMeaning. If no
        /// rule matches, DefaultState is returned and strMeaning stays empty. Ordered comparisons
        /// use the compareString extension, which gives "&gt;", "&lt;" or "=".
        /// </summary>
        public int checkValue(int QSID, string value, int DefaultState, string Datatype)
        {
            bool CaseSensetive = true;
            // The data type "Text" (in any letter case) passes false to compareString. Every other
            // type passes true.
            if (Datatype.ToUpper() == "Text".ToUpper())
            {
                CaseSensetive = false;
            }
            strMeaning = String.Empty;
            int returnVal = DefaultState;
            DataRow[] query =
                tblValues.Select("QSID=" + QSID, "", DataViewRowState.CurrentRows);


            foreach (DataRow row in query)
            {
                // Equal and NotEqual compare the strings exactly, whatever the case flag is.
                if (row["COMPARE"].ToString() == scCompare.Equal)
                {
                    if (value == row["FROM"].ToString())
                    {
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                    continue;
                }
                else if (row["COMPARE"].ToString() == scCompare.GreaterThan)
                {
                    if (value.compareString(row["FROM"].ToString(), CaseSensetive) == ">")
                    {
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                    continue;
                }
                else if (row["COMPARE"].ToString() == scCompare.LessThen)
                {
                    if (value.compareString(row["FROM"].ToString(), CaseSensetive) == "<")
                    {
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                    continue;
                }
                else if (row["COMPARE"].ToString() == scCompare.NotEuqal)
                {
                    if (value != row["FROM"].ToString())
                    {
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                    continue;
                }
                else if (row["COMPARE"].ToString() == scCompare.Between)
                {
                    // Between matches a value strictly between FROM and TO, or equal to either
                    // bound. With FROM 10 and TO 20, the values 15 and 20 match and 25 does not.
                    // The & and | operators are evaluated before ||, so both sides are fully
                    // evaluated.
                    if (value.compareString(row["FROM"].ToString(), CaseSensetive) == ">" & value.compareString(row["TO"].ToString(), CaseSensetive) == "<"
                        ||
                        value.compareString(row["FROM"].ToString(), CaseSensetive) == "=" | value.compareString(row["TO"].ToString(), CaseSensetive) == "="
                        )
                    {
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                    continue;
                }
                else if (row["COMPARE"].ToString() == scCompare.Out)
                {
                    // Out matches values below FROM or above TO, never the bounds themselves. With
                    // 10 to 20, the value 5 matches and the value 10 does not.
                    if (value.compareString(row["FROM"].ToString(), CaseSensetive) == "<" | value.compareString(row["TO"].ToString(), CaseSensetive) == ">")
                    {
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                    continue;
                }
                else if (row["COMPARE"].ToString() == scCompare.Contains)
                {
                    // Contains and ContainsNot use string.Contains, which is an ordinal,
                    // case-sensitive test that ignores the case flag.
                    if (value.Contains(row["FROM"].ToString()))
                    {
                        Console.WriteLine(row["DESC"].ToString() + "   " + row["STATE"].ToString());
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                    continue;
                }
                else if (row["COMPARE"].ToString() == scCompare.ContainsNot)
                {
                    if (value.Contains(row["FROM"].ToString()) == false)
                    {
                        Console.WriteLine(row["DESC"].ToString() + "   " + row["STATE"].ToString());
                        strMeaning = row["DESC"].ToString();
                        returnVal = (int)row["STATE"];
                        break;

                    }
                }


            }
            return returnVal;
        }
        /// <summary>
        /// Makes the given table the current settings and resets DetectedMetaDataTab to an empty
        /// copy of its schema. Clear runs on the old current table before the field is replaced, so
        /// its rows are removed for anyone else who still holds that table.
        /// </summary>
        public void Load(DataTable dtab)
        {
            CurrentSettingsMetaDataTab.Clear();
            CurrentSettingsMetaDataTab = dtab;
            DetectedMetaDataTab.Dispose();
            DetectedMetaDataTab = CurrentSettingsMetaDataTab.Clone();
        }
        /// <summary>
        /// Copies, by column name, every column of tab that both rows have. This lets saved
        /// settings overlay newly detected ones even when columns were added or removed. It returns
        /// false on the first failed assignment, and cells copied up to that point keep their new
        /// values.
        /// </summary>
        public Boolean CopyRow(DataTable tab, DataRow sourceRow, DataRow destinationRow)
        {
            try
            {
                foreach (DataColumn col in tab.Columns)
                {
                    if (sourceRow.Table.Columns.Contains(col.ColumnName)
                        && destinationRow.Table.Columns.Contains(col.ColumnName)
                    )
                    {
                        destinationRow[col.ColumnName] = sourceRow[col.ColumnName];
                    }

                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the script and builds parseTab and then resultTab. With Analyse it rebuilds the
        /// detected metadata, guesses types and aggregates, and merges the saved user settings over
        /// them. Without it, the parsed columns have to match the saved user settings. Exceptions
        /// inside the try become Abort, and their message is added to Errortext.
        /// </summary>
        public clState RunScript(Boolean Analyse = true, Boolean AddResultState = false)
        {

            Status.ResetState(NodeState.Undefined);
            Output = "";
            Errortext = "";

            // Read before the try, so an invalid GroupBy value throws to the caller instead of
            // becoming Abort here.
            blGroupBy = (Boolean)HeaderRow["GroupBy"];

            try
            {
                // erzeuegn der TAbllen nach neuem verfahren;
                if (parseTab != null)
                {
                    parseTab.Columns.Clear();
                    parseTab.Dispose();
                }

                // Every run starts from an empty parseTab, whose columns come from the header line
                // of this output.
                parseTab = new DataTable("result");

                if (Analyse)
                {
                    // The detected metadata is rebuilt only in analysis mode. A plain run keeps
                    // the tables from earlier calls.
                    DetectedMetaDataTab = new DataTable("DetectedMetaDataTab");
                    DataColumn col = new DataColumn(metaTitleColumnName, System.Type.GetType("System.String"));
                    col.Caption = "";
                    col.AutoIncrement = false;
                    col.ReadOnly = false;
                    col.Unique = true;
                    DetectedMetaDataTab.Columns.Add(col);

                    DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                    PrimaryKeyColumns[0] = col;
                    DetectedMetaDataTab.PrimaryKey = PrimaryKeyColumns;
                    cbResultColumn = "";
                }

                // RunPSScript blocks until the script finishes. A terminating script error throws
                // here and ends in the catch below.
                Output = RunPSScript(script);

                if (CurrentSettingsMetaDataTab != null && CurrentSettingsMetaDataTab.Rows.Count > 0)
                {
                    // Looked up by key instead of by position, so these references point into the
                    // table that is current now, even if loadFromTab or Load replaced it.
                    CurrentSettingsDataTypeRow = CurrentSettingsMetaDataTab.Rows.Find("Datentyp");
                    CurrentSettingsAggregateRow = CurrentSettingsMetaDataTab.Rows.Find("Aggregat");
                    CurrentSettingsDataFormatRow = CurrentSettingsMetaDataTab.Rows.Find("Format");

                }


                Boolean startFound = false;
                Boolean headFound = false;
                Boolean endFound = false;
                Boolean DataRowfirst = true;

                // detect Colmns
                int[] iITab = new int[0];
                int[] iSTab = new int[0];
                // Out-String separates lines with CRLF. Removing CR first means the marker
                // comparisons below see the bare text.
                foreach (String s in Output.Replace("\r", "").Split('\n'))
                {
                    // The markers count only as whole lines equal to the text, as produced by ECHO
                    // "NODEWATCH-START:". Lines before the start marker and after the end marker
                    // are ignored.
                    if (s == @"NODEWATCH-START:")
                    {
                        startFound = true;
                    }
                    else if (s == @"NODEWATCH-END:")
                    {
                        endFound = true;
                    }
                    else if (startFound && !headFound && !endFound)
                    {
                        // The first non-blank line after the start marker is the table header, and
                        // each word of it becomes a column.
                        if (s.Trim() != "" || s.ToUpper().Contains("Local".ToUpper()))
                        {
                            headFound = true;
                            // Header words are split at spaces, so a heading that contains spaces
                            // becomes several columns.
                            string[] headercolumns = s.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                            int i = 0;
                            int si = 0;

                            foreach (string t in headercolumns)
                            {
                                string sCN = t.HeaderColumnName();
                                int ii = 1;
                                // A name that is already taken gets a running number added to it.
                                // Two "Name" headings give Name and Name1, and a third gives
                                // Name12, because the number is added to the name that was already
                                // changed.
                                while (parseTab.Columns.Contains(sCN))
                                {
                                    sCN += ii.ToString();
                                    ii++;
                                }
                                DataColumn col = new DataColumn(sCN, System.Type.GetType("System.String"));
                                col.ColumnName = sCN;
                                col.Caption = sCN;
                                col.AutoIncrement = false;
                                col.ReadOnly = false;
                                col.Unique = false;

                                parseTab.Columns.Add(col);

                                if (Analyse)
                                {
                                    col = new DataColumn(sCN, System.Type.GetType("System.String"));
                                    col.ColumnName = sCN;
                                    col.Caption = sCN;
                                    col.AutoIncrement = false;
                                    col.ReadOnly = false;
                                    col.Unique = false;

                                    DetectedMetaDataTab.Columns.Add(col);
                                }
                                // iITab holds the start offset of each header word and iSTab the
                                // width up to the next word's start. For the header "Name    Id"
                                // that gives starts [0, 8] and widths [8, 0]. The last width is
                                // set again from the length of each data line.
                                Array.Resize(ref iITab, iITab.Length + 1);
                                // The search starts after the previous word, so a repeated heading
                                // is found at its own position.
                                iITab[si] = s.IndexOf(t, i);

                                Array.Resize(ref iSTab, iSTab.Length + 1);
                                if (si > 0)
                                {
                                    iSTab[si - 1] = iITab[si] - iITab[si - 1];
                                }

                                i = iITab[si] + t.Length;
                                si++;

                            }
                            iSTab[si - 1] = 0;
                            if (Analyse)
                            {
                                cbResultColumn = "";

                                // colGroupCount exists only in the metadata at this point. It is
                                // always an integer with format 123 and aggregate SUM, so grouped
                                // rows add up their counts.
                                DataColumn colGC = new DataColumn("colGroupCount", System.Type.GetType("System.String"));
                                colGC.ColumnName = "colGroupCount";
                                colGC.Caption = "colGroupCount";
                                colGC.AutoIncrement = false;
                                colGC.ReadOnly = false;
                                colGC.Unique = false;

                                DetectedMetaDataTab.Columns.Add(colGC);

                                DetectedDataTypeRow = DetectedMetaDataTab.NewRow();
                                DetectedDataTypeRow[0] = "Datentyp";
                                DetectedDataTypeRow["colGroupCount"] = "Ganzzahl";

                                DetectedMetaDataTab.Rows.Add(DetectedDataTypeRow);

                                DetectedDataFormatRow = DetectedMetaDataTab.NewRow();
                                DetectedDataFormatRow[0] = "Format";
                                DetectedDataFormatRow["colGroupCount"] = "123";

                                DetectedMetaDataTab.Rows.Add(DetectedDataFormatRow);

                                DetectedAggregateRow = DetectedMetaDataTab.NewRow();
                                DetectedAggregateRow[0] = "Aggregat";
                                DetectedAggregateRow["colGroupCount"] = "SUM";

                                DetectedMetaDataTab.Rows.Add(DetectedAggregateRow);
                            }
                        }
                    }
                    else if (headFound && !endFound)
                    {
                        // Without analysis, the saved user settings must have exactly two columns
                        // more than parseTab: "[#]" and colGroupCount. For example, [#], Name, Id
                        // and colGroupCount need two parsed columns. A different count stops the
                        // run with Error, and if there are no user settings, the access throws and
                        // the run ends as Abort.
                        if (!Analyse && parseTab.Columns.Count != (UserSettingsMetaDataTab.Columns.Count - 2))
                        {
                            Status.SetState(NodeState.Error);
                            Errortext = "Die Tabellenstruktur stimmt nicht mit der gespeicherten Tabllenstruktur überein!\n" +
                                "Führen Sie eine Analyse durch, um den Fehler zu beheben.";
                            return Status;
                        }
                        // The first line after the header is the dashed underline that
                        // Format-Table writes, so it is not turned into a row.
                        if (DataRowfirst)
                        {
                            DataRowfirst = false;
                        }
                        else
                        {
                            // construct the rows
                            if (s.Length > 0)
                            {
                                DataRow dr = parseTab.NewRow();

                                for (int x = 0; x < parseTab.Columns.Count; x++)
                                {
                                    // Columns whose start and width do not fit on this line are
                                    // left DBNull in the row rather than cut. The last column's width
                                    // is the previous line's, so only its start has to fit.
                                    if (s.Length >= iITab[x] + (iSTab.Length - 1 == x ? 0 : iSTab[x]))
                                    {
                                        Boolean wasDT = false;
                                        // The last column takes everything from its start to the
                                        // end of this line.
                                        if (iSTab.Length - 1 == x)
                                        {
                                            iSTab[x] = (s.Length - iITab[x]);
                                        }
                                        if (iITab[x] > 0)
                                        {
                                            // A value that is wider than its heading and aligned
                                            // to the right starts before the heading. The start
                                            // moves left until a space comes before it, and the
                                            // previous column shrinks by the same amount, losing
                                            // one character of its cell each step. With header
                                            // "Name   Id" (Id at 7) and line "abc  12345", the
                                            // start moves from 7 to 5 and Id reads 12345. The
                                            // shifted offsets are kept for all later lines.
                                            while (iITab[x] > 0 && s.Substring(iITab[x] - 1, 1) != " ")
                                            {
                                                wasDT = true;
                                                iITab[x]--;
                                                iSTab[x]++;
                                                if (x > 0)
                                                {
                                                    iSTab[x - 1]--;
                                                    if (dr[x - 1].ToString().Length > 0)
                                                        dr[x - 1] = dr[x - 1].ToString().Substring(0, dr[x - 1].ToString().Length - 1).ToString().TrimEnd();
                                                }
                                            };

                                        }
                                        // Start parsing for better sizes
                                        dr[x] = (s.Substring(iITab[x], iSTab[x])).TrimStart().TrimEnd();

                                        // Parsin datatype

                                        if (Analyse)
                                        {
                                            // A column that had to be widened to the left counts
                                            // as numeric while its type is still empty there: a
                                            // value with a comma gives Dezimalzahl, any other
                                            // value gives Ganzzahl. The cell is written with
                                            // metaTypeColumnCOrrection added to x.
                                            if (wasDT && DetectedDataTypeRow[x].ToString() == "")
                                            {
                                                if (dr[x].ToString().Contains(','))
                                                {
                                                    DetectedDataTypeRow[x + metaTypeColumnCOrrection] = "Dezimalzahl";
                                                }
                                                else
                                                {
                                                    DetectedDataTypeRow[x + metaTypeColumnCOrrection] = "Ganzzahl";
                                                }
                                            }
                                        }
                                        //after parsing

                                    }

                                }
                                // find datatype
                                if (Analyse)
                                {
                                    // Refines the type of each column with every row. Once a
                                    // column is Text it stays Text, and once it is Datum it keeps
                                    // that type. Otherwise the guess starts at Text, becomes Datum
                                    // if the cell parses as a date, Ganzzahl if it parses as an
                                    // int after removing dots, or else Dezimalzahl if it parses as
                                    // a double. An empty cell keeps an earlier Ganzzahl or
                                    // Dezimalzahl. A first empty cell, which parses as nothing,
                                    // makes the column Text for good.
                                    foreach (DataColumn col in parseTab.Columns)
                                    {
                                        if (DetectedDataTypeRow[col.ColumnName].ToString() != "Text")
                                        {

                                            int i;
                                            double d;
                                            DateTime t;

                                            String dType = "";
                                            dType = "Text";
                                            if (DetectedDataTypeRow[col.ColumnName].ToString() != "Datum")
                                            {
                                                if (DateTime.TryParse(dr[col.ColumnName].ToString(), out t))
                                                {
                                                    dType = "Datum";
                                                }
                                                if (DetectedDataTypeRow[col.ColumnName].ToString() != "Dezimalzahl" && int.TryParse(dr[col.ColumnName].ToString().Replace(".", ""), out i))
                                                {
                                                    dType = "Ganzzahl";
                                                }
                                                if (dType != "Ganzzahl")
                                                {
                                                    if (double.TryParse(dr[col.ColumnName].ToString(), out d))
                                                    {
                                                        dType = "Dezimalzahl";
                                                    }
                                                    if ((DetectedDataTypeRow[col.ColumnName].ToString() == "Ganzzahl" && dr[col.ColumnName].ToString() == "") ||
                                                        (DetectedDataTypeRow[col.ColumnName].ToString() == "Dezimalzahl" && dr[col.ColumnName].ToString() == ""))
                                                    {
                                                        dType = DetectedDataTypeRow[col.ColumnName].ToString();
                                                    }

                                                }
                                            }
                                            DetectedDataTypeRow[col.ColumnName] = dType;
                                        }
                                    }
                                }
                                // Cells whose columns did not fit on the line stay DBNull.
                                parseTab.Rows.Add(dr);
                            }
                        }
                    }

                }

                // Added after parsing, with a default of 1, so each parsed row counts as one when
                // rows are grouped.
                DataColumn colGroupCount = new DataColumn("colGroupCount", System.Type.GetType("System.Int32"));
                colGroupCount.ColumnName = "colGroupCount";
                colGroupCount.Caption = "colGroupCount";
                colGroupCount.AutoIncrement = false;
                colGroupCount.ReadOnly = false;
                colGroupCount.Unique = false;
                colGroupCount.DefaultValue = 1;

                parseTab.Columns.Add(colGroupCount);
                if (parseTab.Rows.Count > 0)
                {

                    if (Analyse)
                    {

                        // Numeric columns (Ganzzahl, Dezimalzahl) get the aggregate SUM. All other
                        // columns get GROUP and become grouping keys. colGroupCount is Ganzzahl
                        // and so gets SUM.
                        foreach (DataColumn col in DetectedMetaDataTab.Columns)
                        {

                            if (col.ColumnName != metaTitleColumnName)
                            {
                                if (DetectedDataTypeRow[col.ColumnName].ToString() == "Dezimalzahl" ||
                                    DetectedDataTypeRow[col.ColumnName].ToString() == "Ganzzahl")
                                {
                                    DetectedAggregateRow[col.ColumnName] = "SUM";
                                }
                                else
                                {
                                    DetectedAggregateRow[col.ColumnName] = "GROUP";
                                }
                            }
                        }


                        //suchen ob bereits strukturen gibt

                        CurrentSettingsMetaDataTab.Dispose();
                        // The current settings start as a copy of the detection, and their rows
                        // are taken by position in the order Datentyp, Format, Aggregat.
                        CurrentSettingsMetaDataTab = DetectedMetaDataTab.Copy();
                        CurrentSettingsMetaDataTab.TableName = "DetectedMetaDataTab";
                        CurrentSettingsDataTypeRow = CurrentSettingsMetaDataTab.Rows[0];
                        CurrentSettingsDataFormatRow = CurrentSettingsMetaDataTab.Rows[1];
                        CurrentSettingsAggregateRow = CurrentSettingsMetaDataTab.Rows[2];

                        // The format is derived from the guessed type, for example Ganzzahl gives
                        // "123" and Datum gives "DD.MM.YYYY". Cells of any other type keep their
                        // format.
                        foreach (DataColumn col in CurrentSettingsMetaDataTab.Columns)
                        {

                            if (CurrentSettingsDataTypeRow[col.ColumnName].ToString() == "Text")
                            {
                                CurrentSettingsDataFormatRow[col.ColumnName] = "Abc123";
                            }
                            else if (CurrentSettingsDataTypeRow[col.ColumnName].ToString() == "Ganzzahl")
                            {
                                CurrentSettingsDataFormatRow[col.ColumnName] = "123";
                            }
                            else if (CurrentSettingsDataTypeRow[col.ColumnName].ToString() == "Dezimalzahl")
                            {
                                CurrentSettingsDataFormatRow[col.ColumnName] = "123,45";
                            }
                            else if (CurrentSettingsDataTypeRow[col.ColumnName].ToString() == "Bit")
                            {
                                CurrentSettingsDataFormatRow[col.ColumnName] = "True / False";
                            }
                            else if (CurrentSettingsDataTypeRow[col.ColumnName].ToString() == "Datum")
                            {
                                CurrentSettingsDataFormatRow[col.ColumnName] = "DD.MM.YYYY";
                            }
                        }

                        if (UserSettingsMetaDataTab == null)
                            UserSettingsMetaDataTab = DetectedMetaDataTab.Clone();

                        // Without saved user settings, a fresh table with the detected schema and
                        // three empty labelled rows is started. It is filled from the current
                        // settings in mergeUserSettingsCurrentSettings below.
                        if (UserSettingsMetaDataTab.Rows.Count == 0)
                        {
                            if (UserSettingsMetaDataTab != null)
                                UserSettingsMetaDataTab.Dispose();

                            UserSettingsMetaDataTab = DetectedMetaDataTab.Clone();
                            UserSettingsDataTypeRow = UserSettingsMetaDataTab.NewRow();
                            UserSettingsDataTypeRow[0] = "Datentyp";
                            UserSettingsMetaDataTab.Rows.Add(UserSettingsDataTypeRow);
                            UserSettingDataFormatRow = UserSettingsMetaDataTab.NewRow();
                            UserSettingDataFormatRow[0] = "Format";
                            UserSettingsMetaDataTab.Rows.Add(UserSettingDataFormatRow);

                            UserSettingsAggregateRow = UserSettingsMetaDataTab.NewRow();
                            UserSettingsAggregateRow[0] = "Aggregat";
                            UserSettingsMetaDataTab.Rows.Add(UserSettingsAggregateRow);
                        }
                        else if (UserSettingsMetaDataTab.Rows.Count > 0)
                        {

                            // Saved user choices overwrite the detected values in columns of the
                            // same name. Columns that no longer exist are skipped, and new columns
                            // keep the detected values.
                            CopyRow(UserSettingsMetaDataTab, UserSettingsDataTypeRow, CurrentSettingsMetaDataTab.Rows[0]);
                            CopyRow(UserSettingsMetaDataTab, UserSettingDataFormatRow, CurrentSettingsMetaDataTab.Rows[1]);
                            CopyRow(UserSettingsMetaDataTab, UserSettingsAggregateRow, CurrentSettingsMetaDataTab.Rows[2]);

                            if (UserSettingsMetaDataTab != null && UserSettingsMetaDataTab.Rows.Count > 0 && UserSettingsMetaDataTab.Columns.Count == DetectedMetaDataTab.Columns.Count)
                            {
                                // search for obsolete columns
                                int i = 0;
                                foreach (DataColumn col in DetectedMetaDataTab.Columns)
                                {
                                    if (UserSettingsMetaDataTab.Columns[i].ColumnName != col.ColumnName)
                                        break;
                                    i++;
                                }
                            }
                        }

                        //Diaplayname init
                        if (CurrentSettingsDisplayDataTab != null)
                            CurrentSettingsDisplayDataTab.Dispose();

                        // The display table gets the detected schema and a DisplayName row in
                        // which every column is first named after itself. Saved display names then
                        // replace those defaults by column name.
                        CurrentSettingsDisplayDataTab = DetectedMetaDataTab.Clone();
                        CurrentSettingsDisplayDataTab.TableName = "DisplayMetaData";
                        CurrentSettingsDisplayNameRow = CurrentSettingsDisplayDataTab.NewRow();
                        CurrentSettingsDisplayNameRow[metaTitleColumnName] = "DisplayName";
                        CurrentSettingsDisplayDataTab.Rows.Add(CurrentSettingsDisplayNameRow);

                        foreach (DataColumn col in CurrentSettingsDisplayDataTab.Columns)
                        {
                            if (col.ColumnName != metaTitleColumnName)
                                CurrentSettingsDisplayNameRow[col.ColumnName] = col.ColumnName;
                        }

                        if (UserSettingsDisplayDataTab != null && UserSettingsDisplayNameRow != null && UserSettingsDisplayDataTab.Columns.Count > 0)
                        {
                            CopyRow(UserSettingsDisplayDataTab, UserSettingsDisplayNameRow, CurrentSettingsDisplayNameRow);
                        }

                        if (UserSettingsDisplayDataTab != null)
                            UserSettingsDisplayDataTab.Dispose();
                        UserSettingsDisplayDataTab = CurrentSettingsDisplayDataTab.Copy();

                        // The merged current settings become the user settings that the conversion
                        // below uses.
                        mergeUserSettingsCurrentSettings();
                    }



                    // Runs in both modes and replaces resultTab with the typed and grouped rows.
                    ConvertColumnDatatypes();

                    // The display names are used as captions, so the column names stay unchanged
                    // for lookups.
                    if (UserSettingsDisplayDataTab != null && UserSettingsDisplayDataTab.Columns.Count > 0 && UserSettingsDisplayDataTab.Rows.Count > 0)
                    {
                        foreach (DataColumn col in UserSettingsDisplayDataTab.Columns)
                        {
                            if (resultTab.Columns.Contains(col.ColumnName))
                            {
                                resultTab.Columns[col.ColumnName].Caption = UserSettingsDisplayDataTab.Rows[0][col.ColumnName].ToString();
                            }
                        }
                    }
                    // Status is replaced by the object that checkResult returns.
                    Status = checkResult(AddResultState);
                    return Status;


                }
                else
                {
                    Status.SetState(NodeState.Error);
                    Errortext = "Es wurden keine Daten zum ausgeben gefunden. Markiren Sie mindestens einen Abschnitt die als Formatierte Tabelle '| FT' ausgegeben wird in der Zeile zuvor mit ECHO \"NODEWATCH-START:\" und nach der Befehlszeile mit ECHO \"NODEWATCH-END:\" Beispiel:\r\n" +
                        " ECHO \"NODEWATCH-START:\"\r\n get-process | FT\r\n ECHO \"NODEWATCH-END:\"";
                    return Status;
                }



            }
            catch (Exception e)
            {
                Status.SetState(NodeState.Abort);
                Errortext += string.Format("\r\nError in script : {0}\r\n", e.Message);
                return Status;
            }
        }
        /// <summary>
        /// Adds an NWResultState column to resultTab if it is missing. If HeaderRow names a result
        /// column that exists, each row's value is rated by checkValue with the query's STATE as
        /// default and the type from the user settings. Each row's state is set on Status and, with
        /// AddResultState, stored in the row. Status is what the method returns.
        /// </summary>
        public clState checkResult(Boolean AddResultState = false)
        {
            clState retVal = new clState();
            retVal.ResetState(NodeState.Undefined);

            if (!resultTab.Columns.Contains("NWResultState"))
            {
                DataColumn colState = new DataColumn("NWResultState", System.Type.GetType("System.Int32"));
                colState.Caption = "State";
                colState.AutoIncrement = false;
                colState.ReadOnly = false;
                colState.Unique = false;
                resultTab.Columns.Add(colState);
            }

            if (resultTab.Columns.Contains((HeaderRow["ResultColumn"].ToString() ?? "").ToString()))
            {
                string cm = (HeaderRow["ResultColumn"].ToString() ?? "");
                // A blank ResultColumn leaves all rows unrated and Status unchanged.
                if (cm.Trim() != "" && cm != String.Empty)
                {
                    //check values
                    foreach (DataRow row in resultTab.Rows)
                    {
                        int i = checkValue((int)HeaderRow["QSID"], row[cm].ToString(), (int)HeaderRow["STATE"], UserSettingsDataTypeRow[cm].ToString());
                        if (AddResultState)
                        {
                            row["NWResultState"] = i;
                        }

                        retVal.SetState((NodeState)i);
                        //auswerten
                        Status.SetState((NodeState)i);

                    }

                }
            }
            return Status;
        }

        public void clearPowerQuery()
        {


        }
        /// <summary>
        /// Replaces the user settings with a copy of the current settings and points the three user
        /// rows at positions 0, 1 and 2. A current table with fewer than three rows throws, and
        /// that sets Status to Abort.
        /// </summary>
        public void mergeUserSettingsCurrentSettings()
        {
            try
            {
                if (UserSettingsMetaDataTab != null)
                    UserSettingsMetaDataTab.Dispose();

                UserSettingsMetaDataTab = CurrentSettingsMetaDataTab.Copy();
                UserSettingsDataTypeRow = UserSettingsMetaDataTab.Rows[0];
                UserSettingDataFormatRow = UserSettingsMetaDataTab.Rows[1];
                UserSettingsAggregateRow = UserSettingsMetaDataTab.Rows[2];
            }
            catch
            {
                Status.SetState(NodeState.Abort);
            }
        }

        /// <summary>
        /// Builds resultTab with the schema of parseTab, sets column types from the user settings
        /// and fills it with converted rows sorted by the GROUP columns. With GroupBy on,
        /// neighbouring rows with equal GROUP values are folded into the first row of their group:
        /// tmpRow is the row already added for the current group, and later matching rows are
        /// aggregated into it instead of being added.
        /// </summary>
        private void ConvertColumnDatatypes()
        {
            //dispose
            if (resultTab != null)
            {
                resultTab.Columns.Clear();
                resultTab.Dispose();

            }
            // Clone copies only the schema, so the column types can still be changed before any
            // row is added.
            resultTab = parseTab.Clone();

            if (!resultTab.Columns.Contains("colGroupCount"))
            {
                resultTab.Columns.Add("colGroupCount", typeof(int));
                resultTab.Columns["colGroupCount"].DefaultValue = 1;
            }

            string grpString = "";
            // select for current settings
            grpString = SetTableDataType(resultTab, true);
            // Sorting by the GROUP columns, for example "Name,Id", places equal groups next to
            // each other, which the fold below needs because it only compares a row with the row
            // before it.
            DataRow[] foundRows = parseTab.Select("", grpString);

            //erstellen der Tabelle aus Variablen
            DataRow tmpRow = resultTab.NewRow();

            // Each source row is converted using the type in the user settings. Values that fail
            // to parse become 0, DateTime.MinValue or false, and ClearValue columns become an
            // empty string.
            for (int i = 0; i < foundRows.Length; i++)
            {
                DataRow newRow = resultTab.NewRow();
                newRow["colGroupCount"] = 1;

                foreach (DataColumn tCol in UserSettingsMetaDataTab.Columns)
                {
                    if (tCol.ColumnName != metaTitleColumnName)
                    {

                        if (UserSettingsDataTypeRow[tCol.ColumnName].ToString() == "Text")
                        {
                            newRow[resultTab.Columns[tCol.ColumnName]] = foundRows[i][tCol.ColumnName].ToString();
                        }
                        else if (UserSettingsDataTypeRow[tCol.ColumnName].ToString() == "Dezimalzahl")
                        {
                            double dErg = 0;
                            double.TryParse(foundRows[i][tCol.ColumnName].ToString(), out dErg);
                            newRow[resultTab.Columns[tCol.ColumnName]] = dErg;
                        }
                        else if (UserSettingsDataTypeRow[tCol.ColumnName].ToString() == "Ganzzahl")
                        {
                            double dErg = 0;
                            double.TryParse(foundRows[i][tCol.ColumnName].ToString(), out dErg);
                            int iErg = 0;
                            // Rounded through a double, so 2.5 becomes 2 and 3.5 becomes 4 (round
                            // half to even). A value outside the int range fails the int parse and
                            // becomes 0.
                            double dVal = Math.Round(dErg);
                            int.TryParse(dVal.ToString(), out iErg);
                            newRow[resultTab.Columns[tCol.ColumnName]] = iErg;
                        }
                        else if (UserSettingsDataTypeRow[tCol.ColumnName].ToString() == "Datum")
                        {
                            DateTime d;
                            DateTime.TryParse(foundRows[i][tCol.ColumnName].ToString(), out d);
                            newRow[resultTab.Columns[tCol.ColumnName]] = d;
                        }
                        else if (UserSettingsDataTypeRow[tCol.ColumnName].ToString() == "Bit")
                        {
                            Boolean d;
                            Boolean.TryParse(foundRows[i][tCol.ColumnName].ToString(), out d);
                            newRow[resultTab.Columns[tCol.ColumnName]] = d;
                        }
                        else if (UserSettingsDataTypeRow[tCol.ColumnName].ToString() == "ClearValue")
                        {
                            newRow[resultTab.Columns[tCol.ColumnName]] = "";
                        }
                    }
                }
                if (blGroupBy)
                {
                    Boolean foundCurrentGrp = i > 0;   // the first row starts a group, also without GROUP columns
                    foreach (DataColumn tCol in UserSettingsMetaDataTab.Columns)
                    {
                        if (tCol.ColumnName != metaTitleColumnName)
                        {
                            if (UserSettingsAggregateRow[tCol.ColumnName].ToString() == "GROUP")
                            {
                                // A row stays in the current group only if every GROUP column has
                                // the same text as in tmpRow. The first difference starts a new
                                // group.
                                if (newRow[tCol.ColumnName].ToString() != tmpRow[tCol.ColumnName].ToString() & foundCurrentGrp || i == 0)
                                {
                                    foundCurrentGrp = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (foundCurrentGrp)
                    {

                        // Folds the row into the group: for non-Text columns, SUM, MAX, MIN, AVG
                        // and COUNT are applied through Aggregate, and GROUP columns are left as
                        // they are.
                        foreach (DataColumn col in UserSettingsMetaDataTab.Columns)
                        {
                            // colGroupCount is added once below, not by its SUM aggregate here.
                            if (col.ColumnName != metaTitleColumnName && col.ColumnName != "colGroupCount")
                            {
                                if (UserSettingsDataTypeRow[col.ColumnName].ToString() != "Text")
                                {
                                    if (UserSettingsAggregateRow[col.ColumnName].ToString() == "SUM")
                                    {
                                        tmpRow[col.ColumnName] = Aggregate(tmpRow[col.ColumnName], newRow[col.ColumnName], "SUM");
                                    }
                                    else if (UserSettingsAggregateRow[col.ColumnName].ToString() == "MAX")
                                    {
                                        tmpRow[col.ColumnName] = Aggregate(tmpRow[col.ColumnName], newRow[col.ColumnName], "MAX");
                                    }
                                    else if (UserSettingsAggregateRow[col.ColumnName].ToString() == "MIN")
                                    {
                                        tmpRow[col.ColumnName] = Aggregate(tmpRow[col.ColumnName], newRow[col.ColumnName], "MIN");
                                    }
                                    else if (UserSettingsAggregateRow[col.ColumnName].ToString() == "AVG")
                                    {
                                        tmpRow[col.ColumnName] = Aggregate(tmpRow[col.ColumnName], newRow[col.ColumnName], "AVG");
                                    }
                                    else if (UserSettingsAggregateRow[col.ColumnName].ToString() == "COUNT")
                                    {
                                        tmpRow[col.ColumnName] = Aggregate(tmpRow[col.ColumnName], newRow[col.ColumnName], "COUNT");
                                    }
                                }

                            }

                        }
                        tmpRow["colGroupCount"] = (int)tmpRow["colGroupCount"] + (int)newRow["colGroupCount"];
                    }

                    // A group is finished when a new group starts or when its last row is the last
                    // source row. AVG columns are then divided by the group count. For rows (A,2),
                    // (A,4), (B,6) with AVG on the value, A first sums to 6 with count 2 and then
                    // becomes 3. Integer division truncates, so a sum of 7 over 2 rows gives 3.
                    if (!foundCurrentGrp || (foundCurrentGrp && i == foundRows.Length - 1))
                    {

                        if (i > 0 && (int)tmpRow["colGroupCount"] > 1)
                        {
                            foreach (DataColumn col in UserSettingsMetaDataTab.Columns)
                            {
                                if (col.ColumnName != metaTitleColumnName)
                                {
                                    if (UserSettingsAggregateRow[col.ColumnName].ToString() == "AVG")
                                    {
                                        if (tmpRow[col.ColumnName].GetType() == typeof(int))
                                        {
                                            tmpRow[col.ColumnName] = (int)tmpRow[col.ColumnName] / (int)tmpRow["colGroupCount"];
                                        }
                                        else if (tmpRow[col.ColumnName].GetType() == typeof(double))
                                        {
                                            tmpRow[col.ColumnName] = (double)tmpRow[col.ColumnName] / (int)tmpRow["colGroupCount"];
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // A row that starts a group is added and becomes the row that later rows fold
                    // into.
                    if (!foundCurrentGrp)
                    {
                        resultTab.Rows.Add(newRow);
                        tmpRow = newRow;
                    }


                }
                else
                {
                    resultTab.Rows.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Sets the DataType of tab's columns from the user settings (Ganzzahl and Bit become int,
        /// Dezimalzahl becomes double, Datum becomes DateTime, the rest stay string). With
        /// keyString it returns the GROUP columns that are not ClearValue as a comma list: Name
        /// GROUP, Id GROUP and CPU SUM give "Name,Id". The table must not have rows yet, since the
        /// column types can only change while it is empty.
        /// </summary>
        private string SetTableDataType(DataTable tab, Boolean keyString = false)
        {
            string grpString = "";

            string grpStringWithoutClearValue = "";

            foreach (DataColumn col in UserSettingsMetaDataTab.Columns)
            {
                if (col.ColumnName != metaTitleColumnName)
                {
                    if (UserSettingsAggregateRow[col.ColumnName].ToString() == "GROUP" && UserSettingsDataTypeRow[col.ColumnName].ToString() != "ClearValue")
                    {
                        if (keyString)
                        {
                            grpString += "," + col.ColumnName;
                        }
                        else
                        {
                            grpStringWithoutClearValue += "," + col.ColumnName;
                        }
                    }



                    if (UserSettingsDataTypeRow[col.ColumnName].ToString() == "Ganzzahl")
                    {
                        tab.Columns[col.ColumnName].DataType = typeof(int);
                    }
                    else if (UserSettingsDataTypeRow[col.ColumnName].ToString() == "Dezimalzahl")
                    {
                        tab.Columns[col.ColumnName].DataType = typeof(double);
                    }
                    else if (UserSettingsDataTypeRow[col.ColumnName].ToString() == "Bit")
                    {
                        tab.Columns[col.ColumnName].DataType = typeof(int);
                    }
                    else if (UserSettingsDataTypeRow[col.ColumnName].ToString() == "Datum")
                    {
                        tab.Columns[col.ColumnName].DataType = typeof(DateTime);
                    }

                }
            }

            if (grpString.Length > 0)
            {
                // Removes the leading comma that each column name was added with.
                grpString = grpString.Substring(1);
            }

            return grpString;
        }
        /// <summary>
        /// Combines a group's current value (first argument) with the incoming row's value (second)
        /// and returns the new group value. For int values, SUM, AVG and COUNT add, while MAX and
        /// MIN keep the larger or smaller value. For double values the same holds except COUNT,
        /// which returns the group value unchanged. Values of any other type, DBNull included, come
        /// back unchanged.
        /// </summary>
        public object Aggregate(object newVal, object oldVal, string operation)
        {
            object returnVal = newVal;

            if (newVal.GetType() == typeof(int))
            {
                if (operation == "SUM" || operation == "AVG")
                {
                    returnVal = (int)newVal + (int)oldVal;
                }
                else if (operation == "MAX")
                {
                    if ((int)newVal < (int)oldVal)
                    {
                        returnVal = oldVal;
                    }
                }
                else if (operation == "MIN")
                {
                    if ((int)newVal > (int)oldVal)
                    {
                        returnVal = oldVal;
                    }
                }
                else if (operation == "COUNT")
                {
                    returnVal = (int)oldVal + (int)newVal;
                }
            }

            if (newVal.GetType() == typeof(Double))
            {

                if (operation == "SUM" || operation == "AVG")
                {
                    returnVal = (Double)newVal + (Double)oldVal;
                }
                else if (operation == "MAX")
                {
                    if ((Double)newVal < (Double)oldVal)
                    {
                        returnVal = oldVal;
                    }
                }
                else if (operation == "MIN")
                {
                    if ((Double)newVal > (Double)oldVal)
                    {
                        returnVal = oldVal;
                    }
                }
            }

            if (newVal.GetType() == typeof(Boolean))
            {
                if (operation == "MAX")
                {
                    if ((Double)newVal < (Double)oldVal)
                    {
                        returnVal = oldVal;
                    }
                }
                else if (operation == "MIN")
                {
                    if ((Double)newVal > (Double)oldVal)
                    {
                        returnVal = oldVal;
                    }
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Opens a new local runspace for each call, runs the script through Out-String so that
        /// objects become the text PowerShell would display, and joins the returned strings line by
        /// line. Only the pipeline's output is read, so messages sent to the error stream do not
        /// appear in the text.
        /// </summary>
        private string RunPSScript(string scriptText)
        {

            Runspace runspace = RunspaceFactory.CreateRunspace();

            // open it
            runspace.Open();
            // create a pipeline and feed it the script text
            Pipeline pipeline = runspace.CreatePipeline();


            pipeline.Commands.AddScript(scriptText);

            // add an extra command to transform the script
            // output objects into nicely formatted strings
            pipeline.Commands.Add("Out-String");

            // execute the script
            Collection<PSObject> results = pipeline.Invoke();


            runspace.Close();

            // convert the script result into a single string
            StringBuilder stringBuilder = new StringBuilder();
            foreach (PSObject obj in results)
            {
                stringBuilder.AppendLine(obj.ToString());
            }

            return stringBuilder.ToString();
            #endregion

        }


        private bool _disposed = false;
        private bool _disposing;

        /// <summary>
        /// Public dispose: releases the managed tables once and tells the garbage collector that no
        /// finalizer run is needed.
        /// </summary>
        public void Dispose()
        {
            _disposing = true;
            Dispose(_disposing);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Disposes the binding source and every table field that is not null, once. The DataRow
        /// fields still point into the disposed tables.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {

                bsColumns.Dispose();
                if (resultTab != null)
                {
                    resultTab.Dispose();
                }
                if (tblScripts != null)
                {
                    tblScripts.Dispose();
                }
                if (tblValues != null)
                {
                    tblValues.Dispose();
                }
                if (tblColumns != null)
                {
                    tblColumns.Dispose();
                }
                if (parseTab != null)
                {
                    parseTab.Dispose();
                }
                if (DetectedMetaDataTab != null)
                {
                    DetectedMetaDataTab.Dispose();
                }
                if (UserSettingsMetaDataTab != null)
                {
                    UserSettingsMetaDataTab.Dispose();
                }
                if (CurrentSettingsMetaDataTab != null)
                {
                    CurrentSettingsMetaDataTab.Dispose();
                }
                if (UserSettingsDisplayDataTab != null)
                {
                    UserSettingsDisplayDataTab.Dispose();
                }
                if (CurrentSettingsDisplayDataTab != null)
                {
                    CurrentSettingsDisplayDataTab.Dispose();
                }

                _disposed = true;
            }
        }
        /// <summary>
        /// A standalone query-header table with the columns a HeaderRow is read for (QSID,
        /// QueryText, QueryTitle, GroupBy, ResultColumn, STATE), plus flags and audit fields. QSID
        /// is the auto-increment primary key, starting at 1.
        /// </summary>
        public class ScriptHeader
        {
            public DataTable tblScripts;
            public ScriptHeader()
            {
                tblScripts = new DataTable("TabScripst");


                DataColumn column;
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Int32");
                column.ColumnName = "QSID";
                column.Caption = "QSID";
                column.ReadOnly = true;
                column.Unique = true;
                column.AutoIncrement = true;
                column.AutoIncrementSeed = 1;
                column.AutoIncrementStep = 1;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Boolean");
                column.ColumnName = "Active";
                column.Caption = "Active";
                column.Unique = false;
                column.DefaultValue = true;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Int32");
                column.ColumnName = "QueryType";
                column.Caption = "QueryType";
                column.Unique = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "QueryTitle";
                column.Caption = "QueryTitle";
                column.Unique = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Description";
                column.Caption = "Description";
                column.Unique = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "QueryText";
                column.Caption = "QueryText";
                column.Unique = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Boolean");
                column.ColumnName = "GroupBy";
                column.Caption = "GroupBy";
                column.Unique = false;
                column.DefaultValue = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "ResultColumn";
                column.Caption = "ResultColumn";
                column.Unique = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Boolean");
                column.ColumnName = "Validated";
                column.Caption = "Validated";
                column.Unique = false;
                column.DefaultValue = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Boolean");
                column.ColumnName = "PKWatch";
                column.Caption = "PKWatch";
                column.Unique = false;
                column.DefaultValue = false;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "CreatedFrom";
                column.Caption = "CreatedFrom";
                column.Unique = false;
                // The user-name and time defaults are evaluated once, when the constructor runs,
                // so every row added later gets those same values.
                column.DefaultValue = environmentInfo.UserName;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.DateTime");
                column.ColumnName = "WhenCreated";
                column.Caption = "WhenCreated";
                column.Unique = false;
                column.DefaultValue = DateTime.Now;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "ChangedFrom";
                column.Caption = "ChangedFrom";
                column.Unique = false;
                column.DefaultValue = environmentInfo.UserName;
                tblScripts.Columns.Add(column);

                column = new DataColumn();
                column.DataType = System.Type.GetType("System.DateTime");
                column.ColumnName = "WhenChanged";
                column.Caption = "WhenChanged";
                column.Unique = false;
                column.DefaultValue = DateTime.Now;
                tblScripts.Columns.Add(column);


                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Int32");
                column.ColumnName = "STATE";
                column.Caption = "STATE";
                column.Unique = false;
                tblScripts.Columns.Add(column);
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "DESC";
                column.Caption = "DESC";
                column.Unique = false;
                tblScripts.Columns.Add(column);


                PrimaryKeyColumns[0] = tblScripts.Columns["QSID"];
                tblScripts.PrimaryKey = PrimaryKeyColumns;



            }
        }
    }



}
