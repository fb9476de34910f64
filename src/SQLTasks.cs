/*
 * Checks SQL Server Agent jobs on the instances listed in tbl_SQLServerTasks and shows the result
 * as a dashboard tile. initialisation and loadData fill the shared data set, and Draw builds the
 * tile and its context menu. StartBackgroundRefresh runs startCheck on a BackgroundWorker or
 * inline, and WorkerEnd then restores the tile and calls setCounter. startCheck and check connect
 * to each active instance's msdb, read the latest job history, count failures in intErrorCount and
 * record entries in ProtocolAtWork, which is handed to ProtocolResult when they finish. The static
 * blBusy and bgWork flags keep runs from overlapping, and clicks on the tile open Form2 on
 * getProtocol.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Timers;
using NodeWatch.Properties;
using NodeWatch.NodeWatchDataSetTableAdapters;

///  SQL-Server-Tasks


namespace NodeWatch
{
    static class SQLTasks
    {
        /// Grundeinstellungen
        private static Form myform;
        /// <summary>
        /// The tile container and the controls of each tile. Draw sizes the three arrays to
        /// ADShapeCount and fills them, so setCounter, Redraw, SQLWorks and SQLDontWorks need Draw
        /// to have run first.
        /// </summary>
        private static Panel SQLTaskPanel;
        private static Panel[] dynPanel;
        private static PictureBox[] dynPictureBox;
        private static Label[] dynlblCount;
        /// <summary>
        /// The shared data set whose tbl_SQLServerTasks rows drive both checks. initialisation sets
        /// it, so it must run before startCheck or loadData.
        /// </summary>
        private static NodeWatchDataSet nodeWatchDataSet;
        /// <summary>
        /// These adapters are used by loadData to refill tbl_Auth and tbl_SQLServerTasks.
        /// </summary>
        private static NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter tbl_AuthTableAdapter = new NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
        private static NodeWatchDataSetTableAdapters.tbl_SQLServerTasksTableAdapter tbl_SQLServerTasksTableAdapter = new NodeWatchDataSetTableAdapters.tbl_SQLServerTasksTableAdapter();
        /// <summary>
        /// A static index shared as the loop variable of Draw and Redraw, and reset to 0 by
        /// setCounter. After either loop it equals ADShapeCount.
        /// </summary>
        private static int intElementID = 0;
        /// <summary>
        /// The number of tiles. Draw sets it to 1, so element 0 is the only tile that is built.
        /// </summary>
        private static int ADShapeCount = 1;
        private static Color backColor;

        /// <summary>
        /// blBusy is true while startCheck or check is working, and a call made meanwhile skips the
        /// check body. bgWork is true from StartBackgroundRefresh until the worker finishes, so
        /// refresh requests made during a run start no second worker. aborted is reset at the start
        /// of a check and set when a connection or query fails.
        /// </summary>
        private static bool blBusy = false;
        private static bool bgWork = false;
        private static bool aborted = false;

        /// <summary>
        /// Chooses whether startCheck runs on a BackgroundWorker (true) or inline on the caller's
        /// thread (false).
        /// </summary>
        private static bool blBackground = true;

        /// Variablen für die SQL-Server-Check
        private static protocol_ORIGINAL ProtocolResult = new protocol_ORIGINAL();
        /// <summary>
        /// ProtocolAtWork collects entries while a run is going on. It is imported into
        /// ProtocolResult in the finally blocks, so getProtocol is only updated when a run ends.
        /// ProtocolItem is cleared at the start of startCheck.
        /// </summary>
        private static protocol_ORIGINAL ProtocolAtWork = new protocol_ORIGINAL();
        private static ProtocolElements ProtocolItem = new ProtocolElements();

        /// <summary>
        /// Counters for the current run, zeroed at the start of startCheck and check. intErrorCount
        /// is the number that setCounter shows on the tile. intOKCount is reset once more for every
        /// instance.
        /// </summary>
        private static int intErrorCount = 0;
        private static int intOKCount = 0;
        private static int intActiveCount = 0;


        /// <summary>
        /// State shared across the reader loop. strInstance is the instance being checked, strTask
        /// is the current job name, and strMessage holds the step lines gathered for the next
        /// protocol entry. strAuthType records Windows when integrated security is used and
        /// SQL-Server otherwise.
        /// </summary>
        private static string strInstance = "";
        private static string strTask = "";
        private static string strStep = "";
        private static string strMessage = "";
        private static string strAuthType = "SQL-Server";

        ///Variable für die show-Prozeduren
        public static bool chkSQLTask = false;
        /// <summary>
        /// SQLCheckTime is the time the latest check started, and it is passed to Form2 with the
        /// protocol. chkSQLTask is set true at each startCheck and drops to false on a failed job
        /// or an error. blCheckSQLServer is cleared when startCheck finishes.
        /// </summary>
        public static DateTime SQLCheckTime = DateTime.MinValue;
        public static bool blCheckSQLServer = true;

        /// <summary>
        /// The protocol of the most recently finished run, which the click handlers give to Form2.
        /// </summary>
        public static protocol_ORIGINAL getProtocol { get { return ProtocolResult; } }


        /// <summary>
        /// A single tooltip instance, used for the count label of tile 0.
        /// </summary>
        private static ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// Shows intErrorCount on tile 0 and swaps the tile image to match. With no errors, the
        /// label's back and fore colours are both NodeBackColor.Good, so the zero blends into its
        /// background, and the image is SQL_green2. With errors, say 3, the label shows 3 in red on
        /// NodeBackColor.Warning and the image is SQL_yellow2. WorkerEnd calls this after each
        /// refresh.
        /// </summary>
        public static void setCounter()
        {
            intElementID = 0;  //SQL-Server-Tasksdashboard dynlblCount_0

            dynlblCount[intElementID].Text = intErrorCount.ToString();
            if (intErrorCount == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Good;
                dynlblCount[intElementID].ForeColor = NodeBackColor.Good;
                if (intElementID == 0 && dynPictureBox[intElementID].Image != Resources.SQL_green2) { dynPictureBox[intElementID].Image = Resources.SQL_green2; }
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
                dynlblCount[intElementID].ForeColor = Color.Red;
                dynlblCount[intElementID].PerformLayout();
                if (intElementID == 0 && dynPictureBox[intElementID].Image != Resources.SQL_yellow2) { dynPictureBox[intElementID].Image = Resources.SQL_yellow2; }

            }

        }

        /// <summary>
        /// With no argument, a private data set is created and filled at once through loadData.
        /// When a data set is passed in, that instance is shared and not reloaded, so the caller
        /// must already have filled tbl_SQLServerTasks and tbl_Auth.
        /// </summary>
        public static void initialisation(NodeWatchDataSet nodeWatchDataSet1 = null)
        {
            if (nodeWatchDataSet1 == null) { nodeWatchDataSet = new NodeWatchDataSet(); loadData(); }
            else { nodeWatchDataSet = nodeWatchDataSet1; }

        }

        /// Daten laden

        public static void loadData()
        {
            // Constraints are switched off while both tables are refilled. Turning them back on
            // checks the data set again and throws a ConstraintException if the loaded rows break
            // a constraint.
            nodeWatchDataSet.EnforceConstraints = false;
            //Recht
            tbl_AuthTableAdapter.ClearBeforeFill = true;
            // ClearBeforeFill makes each reload replace the existing rows instead of adding to
            // them.
            tbl_AuthTableAdapter.FillForSQLAuth(nodeWatchDataSet.tbl_Auth);
            // SQL-Server
            tbl_SQLServerTasksTableAdapter.ClearBeforeFill = true;
            tbl_SQLServerTasksTableAdapter.Fill(nodeWatchDataSet.tbl_SQLServerTasks);
            nodeWatchDataSet.EnforceConstraints = true;
        }

        /// <summary>
        /// True while a check is running. A startCheck or check started during that time skips its
        /// work.
        /// </summary>
        public static bool busy { get { return blBusy; } }


        /// SQL-Server-Task

        public static void startCheck()
        {
            // Checks every active row of tbl_SQLServerTasks in turn. For each instance it reads
            // the credentials, opens msdb, runs the job-history query and turns the rows into one
            // protocol entry per job. A failure on one instance is caught inside the loop and
            // recorded, and the remaining rows are still checked. Errors outside that inner try,
            // such as a non-numeric AuthFK, end the whole run in the outer catch.
            try
            {
                if (!blBusy)
                {
                    // The protocols are cleared only here, so the entries from all instances in
                    // one run accumulate until the next startCheck.
                    ProtocolAtWork.clear();
                    ProtocolItem.clear();

                    chkSQLTask = true;

                    intErrorCount = 0;
                    intOKCount = 0;
                    intActiveCount = 0;
                    blBusy = true;
                    aborted = false;
                    SQLCheckTime = DateTime.Now;

                    string sItem = "";

                    foreach (DataRow row in nodeWatchDataSet.tbl_SQLServerTasks.Rows)
                    {

                        // sItem is reset for each row, so an error entry names the instance it
                        // belongs to.
                        sItem = "";
                        // Rows whose Active value is false are skipped. An Active value of DBNull
                        // cannot be cast to Boolean and throws into the outer catch.
                        if (row["Active"] != null && (Boolean)row["Active"])
                        {
                            string login = "";
                            string pwd = "";
                            string dom = "";

                            // The job tables live in msdb, so the connection always opens that
                            // catalog. The first column of the task row is used as the data
                            // source.
                            string dbSQL = @"msdb";
                            string dsSQL = row[0].ToString();

                            string item = dsSQL;
                            sItem = item;


                            strInstance = row[0].ToString();

                            ///aus der NodeWatchDataSet.vw_Auth-Tabelle holen
                            int authType = 0;

                            // The auth table is refreshed for every instance before getAuthData
                            // fills login, pwd, dom and authType for the row's AuthFK. int.Parse
                            // throws for an empty or non-numeric AuthFK.
                            Authority.refreshAuthTable();  // Kennwörter aus dem gespeicherten Authority.NetPassword entpacken (Import in nodeWatchDataSet.vw_Auth)

                            Authority.getAuthData(int.Parse(row["AuthFK"].ToString()), ref login, ref pwd, ref dom, ref authType);

                            SqlConnectionStringBuilder sqlConnBuilder1 = new SqlConnectionStringBuilder();
                            // With PersistSecurityInfo set to false, the password is not returned
                            // from the connection's ConnectionString once the connection is open.
                            sqlConnBuilder1.PersistSecurityInfo = false;
                            sqlConnBuilder1.UserID = login ?? "";
                            sqlConnBuilder1.Password = pwd ?? "";
                            sqlConnBuilder1.InitialCatalog = dbSQL;
                            sqlConnBuilder1.DataSource = dsSQL;
                            strAuthType = "SQL-Server";

                            // Any authType other than 2 turns on integrated security, and
                            // SqlClient then ignores the user id and password set above.
                            if (authType != 2)
                            {
                                sqlConnBuilder1.IntegratedSecurity = true;
                                strAuthType = "Windows";
                            }
                            string sqlConnString1 = sqlConnBuilder1.ConnectionString;

                            SqlConnection connection = new SqlConnection();
                            {
                                connection.ConnectionString = sqlConnString1;
                                int iError = 0;
                                int iActive = 0;
                                try
                                {

                                    connection.Open();

                                    SqlCommand cmd = connection.CreateCommand();
                                    // Joins each job to its history, its schedules and a marker
                                    // row from sysjobactivity. It keeps only history rows at or
                                    // after the job's latest step_id 0 row, or jobs that have no
                                    // history, and only the schedule whose next run is the
                                    // earliest one after that run. Times are compared as strings
                                    // of run_date followed by run_time padded to six digits:
                                    // run_time 93000 becomes 093000, so string order matches time
                                    // order.
                                    cmd.CommandText =

                                    "SELECT " +
                                        "[sysjobs_view].[job_id]" +
                                        ",[name]" +
                                        ",[enabled]" +
                                        ", active" +
                                        ",[run_status]" +
                                        ",[description]" +
                                        ",[message]" +
                                        ",[run_date]" +
                                        ",[run_time]" +
                                        ",[run_duration]" +
                                        ",[sysjobhistory].[server]" +
                                        ",[start_step_id]" +
                                        ",[category_id]" +
                                        ",[date_created]" +
                                        ",[date_modified]" +
                                        ",[version_number]" +
                                        ",[sysjobschedules].[next_run_date]" +
                                        ",[sysjobschedules].[next_run_time]" +
                                        ",[sysjobhistory].[step_id]" +
                                        ",[sysjobhistory].[step_name]" +
                                        ",[sysjobhistory].[message]" +
                                        ",[sysjobhistory].[run_status]" +
                                        ",[sysjobhistory].[run_date]" +
                                        ",[sysjobhistory].[run_time]" +
                                        ",[sysjobhistory].[run_duration]" +
                                    " FROM [msdb].[dbo].[sysjobs_view]" +
                                    " left outer join" +
                                    "[msdb].[dbo].[sysjobhistory] " +
                                    "ON [sysjobhistory].job_id = [sysjobs_view].job_id " +
                                    "left outer join" +
                                    "[msdb].[dbo].[sysjobschedules]  " +
                                    "ON [sysjobschedules].job_id = [sysjobs_view].job_id " +
                                    "left outer join" + 
                                    "(" +
                                    "SELECT[job_id], 'X' as active " + 
                                    " FROM [msdb].[dbo].[sysjobactivity]" +
                                    " where session_id " +
                                    "   in" +
                                    "(select max(session_id) from[msdb].[dbo].[sysjobactivity] as a where job_id = [sysjobactivity].job_id)" +
                                    "       and run_requested_source = 1" +
                                    "       and next_scheduled_run_date is null " +
                                    "\t   ) as TaskActive " +
                                    " on [sysjobs_view].job_id = TaskActive.job_id" +
                                    "  where(convert(varchar(8),run_date)+right('000000'+convert(varchar(6),run_time),6) >= " +
                                    "(select max(convert(varchar(8),run_date)+right('000000'+convert(varchar(6),run_time),6)) FROM [msdb].[dbo].[sysjobhistory] as filter " +
                                    " where job_id = [msdb].[dbo].[sysjobhistory].job_id " +
                                    " and step_id = 0) or run_date is null) " +
                                    " and convert(varchar(8),next_run_date)+right('000000'+convert(varchar(6),next_run_time),6) " +
                                    " = (select min(convert(varchar(8),next_run_date)+right('000000'+convert(varchar(6),next_run_time),6) ) from msdb.dbo.sysjobschedules as term" +
                                    	"    where term.job_id = sysjobhistory.job_id " +
                                    	"   and convert(varchar(8),next_run_date)+right('000000'+convert(varchar(6),next_run_time),6) > convert(varchar(8),run_date)+right('000000'+convert(varchar(6),run_time),6))" +
                                    "    order by job_id, step_id desc";

                                    // Column indexes follow the SELECT list: 0 is job_id, 1 is
                                    // name, 3 is active, 4 is the history run_status, 18 is
                                    // step_id and 19 is step_name. The descending step sort
                                    // delivers each job's step rows before its step_id 0 row.
                                    SqlDataReader myReader = cmd.ExecuteReader();
                                    iError = 0;
                                    iActive = 0;
                                    intOKCount = 0;
                                    // nState and sState start as OK and Erfolg, and they carry the
                                    // last outcome into the flush after the loop.
                                    NodeState nState = NodeState.OK;
                                    string jobID = "";
                                    string sState = "Erfolg";
                                    strMessage = "";
                                    // blLgN is true right after a job's step_id 0 row has been
                                    // written to the protocol. It tells the loop whether the step
                                    // lines collected in strMessage still need an entry of their
                                    // own.
                                    bool blLgN = false;

                                    while (myReader.Read())
                                    {
                                        // When step rows of a new job begin while the previous
                                        // job's lines were never closed by a step_id 0 row, those
                                        // lines are first flushed as an OK entry under the
                                        // previous strTask.
                                        if (((int)myReader[18] != 0) && jobID != "" && myReader[0].ToString()!= jobID && !blLgN) ProtocolAtWork.add("SQL-Task", strInstance, NodeState.OK, sState, strTask, DateTime.Now, sState, "", "", "", "", strMessage);
                                        if ((int)myReader[18] != 0)
                                        {
                                            // Each step row adds one line: a marker taken from
                                            // run_status (0 gives <Fehler>), then the step number
                                            // and the step name. For a job with steps 2 and 1, the
                                            // line for step 2 comes first because of the
                                            // descending sort.
                                            strMessage = strMessage + (((int?)myReader[4]==0) ? "<Fehler>" : "   Erfolg  ") + "\t" + myReader[18] + ".\t" + myReader[19] + "\n";

                                            jobID = myReader[0].ToString();
                                            blLgN = false;
                                        }
                                        else
                                        {
                                            // The step_id 0 row closes the job. It sets the job
                                            // name, and a run_status of 0 counts an error, marks
                                            // the entry as Error and clears chkSQLTask, while any
                                            // other value counts as OK. The entry carries the step
                                            // lines gathered before it.
                                            strTask = myReader[1].ToString();
                                            jobID = myReader[0].ToString();
                                            sState = "Erfolg";
                                            nState = NodeState.OK;
                                            if (myReader[3].ToString() == "1") { iActive++; iActive++; }
                                            if (myReader[4].ToString() == "0")
                                            {
                                                iError++;
                                                intErrorCount++;
                                                sState = "Error";
                                                nState = NodeState.Error;
                                                chkSQLTask = false;
                                            }
                                            else
                                            {
                                                intOKCount++;
                                            }
                                            ProtocolAtWork.add("SQL-Task", strInstance, nState, sState, strTask, DateTime.Now, sState, "", "", "", "", strMessage);
                                            // strMessage is emptied so that the next job's step
                                            // lines start fresh.
                                            strMessage = "";
                                            blLgN = true;
                                        }
                                    }

                                    //--> Protokoll ergänzen

                                    if (!blLgN) ProtocolAtWork.add("SQL-Task", strInstance, nState, sState, strInstance + " - \t\t" + strTask + "\t\t --> \t" + sState, DateTime.Now, sState, "", "", "", "", strMessage);

                                    // The reader is closed before the command is disposed, and the
                                    // connection is released in finally.
                                    if (!myReader.IsClosed) { myReader.Close(); }
                                    if (myReader != null) { cmd.Dispose(); }
                                }
                                catch (Exception ex)
                                {
                                    // A failed connection or query on this instance counts as one
                                    // error, marks the run as aborted and records an Error entry
                                    // with the exception text. The loop then carries on with the
                                    // next task row.
                                    intErrorCount++;
                                    aborted = true;
                                    chkSQLTask = false;
                                    ProtocolAtWork.add("SQL-Task", sItem, NodeState.Error, "Error", "Aufgrund Fehlerbehandung abgebrochen!    Instanz: " + strInstance, DateTime.Now, "Abbruch!", "", "", "", "", ex.Message);
                                    Console.WriteLine("\n\nAbbruch::::::::::: " + row[1].ToString());
                                }
                                finally
                                {
                                    // Closing and disposing here releases the connection whether
                                    // this instance succeeded or failed.
                                    connection.Close();
                                    connection.Dispose();
                                }


                            }
                            // In demo mode, only the first active instance is checked.
                            if (NodeWatchLicence.Demomode) { break; }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors that escape the per-instance handling go to the Windows event log when
                // AppErrorLog is set. The event source is created on first use, which needs the
                // right to register event sources.
                if (scSettings.AppErrorLog)
                {
                    String source = scSettings.ErrorSource;
                    String log = scSettings.ErrorProtocol;
                    if (!System.Diagnostics.EventLog.SourceExists(source)) System.Diagnostics.EventLog.CreateEventSource(source, log);
                    EventLog.WriteEntry(source, "SQL-Tasks- startCheck" + "\n" + ex.Message, EventLogEntryType.FailureAudit, 1001, 3);
                }
                chkSQLTask = false;
            }
            finally
            {
                // This block runs even after an error: blBusy is released and the collected
                // entries are imported into ProtocolResult.
                if (blCheckSQLServer) blCheckSQLServer = false;
                blBusy = false; ProtocolResult.import(ProtocolAtWork.ProtocolInfo);
            }

        }





        public static bool check(DataRow row)
        {
            // Checks a single task row and returns true only when its query is read to the end. It
            // returns false when a check is busy, when the row is inactive, or when the connection
            // or query fails. Unlike startCheck, it prints each job and step to the console and
            // adds one entry per job to ProtocolAtWork without clearing it first.
            bool bResult = false;

            if (!blBusy)
            {
                intErrorCount = 0;
                intOKCount = 0;
                intActiveCount = 0;
                blBusy = true;
                aborted = false;
                SQLCheckTime = DateTime.Now;


                if (row["Active"] != null && (Boolean)row["Active"])
                {
                    string login = "";
                    string pwd = "";
                    string dom = "";

                    string dbSQL = @"msdb";
                    string dsSQL = row[0].ToString();
                    int authType = 0;
        

                    // Credentials come from the row's AuthFK as in startCheck, and any authType
                    // other than 2 again means integrated security.
                    Authority.refreshAuthTable();  // Kennwörter aus dem gespeicherten Authority.NetPassword entpacken (Import in nodeWatchDataSet.vw_Auth)

                    Authority.getAuthData(int.Parse(row["AuthFK"].ToString()), ref login, ref pwd, ref dom, ref authType);

                    SqlConnectionStringBuilder sqlConnBuilder2 = new SqlConnectionStringBuilder();
                    sqlConnBuilder2.PersistSecurityInfo = false;
                    sqlConnBuilder2.UserID = login ?? "";
                    sqlConnBuilder2.Password = pwd ?? "";
                    sqlConnBuilder2.InitialCatalog = dbSQL;
                    sqlConnBuilder2.DataSource = dsSQL;



                    if (authType != 2)
                    {
                        sqlConnBuilder2.IntegratedSecurity = true;
                    }
                    string sqlConnString2 = sqlConnBuilder2.ConnectionString;

                    SqlConnection connection = new SqlConnection();

                    {
                        connection.ConnectionString = sqlConnString2;

                        try
                        {

                            connection.Open();

                            SqlCommand cmd = connection.CreateCommand();
                            // Same query as in startCheck, except that steps are sorted ascending,
                            // so the step_id 0 row is the first row of each job.
                            cmd.CommandText =

                            "SELECT" +
                                    "[sysjobs_view].[job_id]" +
                                    ",[name]" +
                                    ",[enabled]" +
                                    ", active" +
                                    ",[run_status]" +
                                    ",[description]" +
                                    ",[message]" +
                                    ",[run_date]" +
                                    ",[run_time]" +
                                    ",[run_duration]" +
                                    ",[sysjobhistory].[server]" +
                                    ",[start_step_id]" +
                                    ",[category_id]" +
                                    ",[date_created]" +
                                    ",[date_modified]" +
                                    ",[version_number]" +
                                    ",[sysjobschedules].[next_run_date]" +
                                    ",[sysjobschedules].[next_run_time]" +
                                    ",[sysjobhistory].[step_id]" +
                                    ",[sysjobhistory].[step_name]" +
                                    ",[sysjobhistory].[message]" +
                                    ",[sysjobhistory].[run_status]" +
                                    ",[sysjobhistory].[run_date]" +
                                    ",[sysjobhistory].[run_time]" +
                                    ",[sysjobhistory].[run_duration]" +
                                " FROM [msdb].[dbo].[sysjobs_view]" +
                                " left outer join" +
                                "[msdb].[dbo].[sysjobhistory] " +
                                "ON [sysjobhistory].job_id = [sysjobs_view].job_id " +
                                "left outer join" +
                                "[msdb].[dbo].[sysjobschedules]  " +
                                "ON [sysjobschedules].job_id = [sysjobs_view].job_id" + 
                                " left outer join" + 
                                "(" +
                                "SELECT[job_id], 'X' as active " + 
                                " FROM [msdb].[dbo].[sysjobactivity]" +
                                " where session_id " +
                                "   in" +
                                "(select max(session_id) from[msdb].[dbo].[sysjobactivity] as a where job_id = [sysjobactivity].job_id)" +
                                "       and run_requested_source = 1" +
                                "       and next_scheduled_run_date is null " +
                                "\t   ) as TaskActive " +
                                " on [sysjobs_view].job_id = TaskActive.job_id" +
                                "  where(convert(varchar(8),run_date)+right('000000'+convert(varchar(6),run_time),6) >= " +
                                "(select max(convert(varchar(8),run_date)+right('000000'+convert(varchar(6),run_time),6)) FROM [msdb].[dbo].[sysjobhistory] as filter " +
                                " where job_id = [msdb].[dbo].[sysjobhistory].job_id " +
                                " and step_id = 0) or run_date is null) " +
                                " and convert(varchar(8),next_run_date)+right('000000'+convert(varchar(6),next_run_time),6) " +
                                " = (select min(convert(varchar(8),next_run_date)+right('000000'+convert(varchar(6),next_run_time),6) ) from msdb.dbo.sysjobschedules as term" +
                                	"    where term.job_id = sysjobhistory.job_id " +
                                	"   and convert(varchar(8),next_run_date)+right('000000'+convert(varchar(6),next_run_time),6) > convert(varchar(8),run_date)+right('000000'+convert(varchar(6),run_time),6))" +
                                "    order by job_id, step_id ";

                            SqlDataReader myReader = cmd.ExecuteReader();
                            Console.WriteLine("----------------------------------------------------------------------------------------------------------------\n" +
                                       "Instanz: " + row[0] + "\n=============================");

                            int iError = 0;
                            int iActive = 0;
                            // intOKCount restarts for this call and counts the jobs whose first
                            // row has a run_status other than 0.
                            intOKCount = 0;
                            string jobID = "";



                            while (myReader.Read())
                        {
                            // A change of job_id marks the first row of a job, which with the
                            // ascending sort is its step_id 0 row. Only that row is counted and
                            // written to the protocol; the other rows are only printed.
                            if (myReader[0].ToString() != jobID)
                            {
                                jobID = myReader[0].ToString();
                                strTask = myReader[1].ToString();
                                jobID = myReader[0].ToString();
                                String x = "";
                                    for (int i = 0; i < myReader.FieldCount; i++)
                                    {
                                        x = x + myReader[i].ToString() + "\t";
                                    }

                                    Console.WriteLine("\n" + myReader[1].ToString() + "\t\t2: " + myReader[2].ToString() + "\t\t3: " + myReader[3].ToString() + "\t\t4: " + myReader[4].ToString() + "");
                                if (myReader[3].ToString() == "1") { iActive++; iActive++; }
                                if (myReader[4].ToString() == "0") { iError++; intErrorCount++; }
                                // iError counts the failures on this instance. The result of each
                                // job depends only on that job's own run_status.
                                int iResult; if (myReader[4].ToString() == "0") { iResult = 0; } else { iResult = 1; };
                                if (iResult != 0) { intOKCount++; };

                                //-- Protokoll erweitern:

                                string e1 = "Erfolgreich";
                                    if (iResult == 0) { e1 = "Fehler"; }
                                    // The entry is always recorded with NodeState.OK, and the
                                    // job's result appears only in its text as Erfolgreich or
                                    // Fehler.
                                    ProtocolAtWork.add("SQL-Task", strInstance, NodeState.OK, "SQL-Task", strInstance + " - \t\t" + strTask + "\t\t --> \t" + e1, DateTime.Now, e1, "", "", "", "", "Step-Auflistung");

                                }
                            // Every row, including the first row of each job, prints columns 18 to
                            // 22: step_id, step_name, message, run_status and run_date.
                            Console.WriteLine(myReader[18] + "\t\t " + myReader[19] + "\t\t " + myReader[20] + "\t\t " + myReader[21] + "\t\t" + myReader[22] + "");

                        }
                        myReader.Close();
                            cmd.Dispose();

                        
                        Console.WriteLine(
                                   "--> ERROR: " + iError +
                                 "\n--> Aktiv: " + iActive +
                                   "\n\n--------------------------------------------------------------------------------------------------------");
                            // Getting here means every row was read, so the call returns true even
                            // when jobs failed. Those failures show only in intErrorCount and the
                            // protocol.
                            bResult = true;

                        }
                        catch (Exception ex)
                        {
                            // A failure counts one error, is written to the event log when
                            // AppErrorLog is set, and records an entry with the exception text.
                            intErrorCount++;
                            if (scSettings.AppErrorLog)
                            {
                                String source = scSettings.ErrorSource;
                                String log = scSettings.ErrorProtocol;
                                if (!System.Diagnostics.EventLog.SourceExists(source)) System.Diagnostics.EventLog.CreateEventSource(source, log);
                                EventLog.WriteEntry(source, "SQL-Tasks - check(DataRow)" + "\n" + ex.Message, EventLogEntryType.FailureAudit, 1001, 3);
                            }
                            aborted = true;

                                //--> Protokoll aktualisieren!
                                ProtocolAtWork.add("SQL-Task", "Abort", NodeState.Error, "Error", "Aufgrund Fehlerbehandung abgebrochen!    Insanz: " + strInstance, DateTime.Now, "Abbruch!", "", "", "", "", ex.Message);

                            Console.WriteLine("\n\nAbbruch::::::::::: " + row[0]);

                            bResult = false;
                        }
                        finally
                        {
                            connection.Close();

                            connection.Dispose();
                            // The connection is released, blBusy is cleared and ProtocolAtWork is
                            // imported into ProtocolResult, whether or not the query succeeded.
                            blBusy = false;
                            ProtocolResult.import(ProtocolAtWork.ProtocolInfo);
                        }


                    }
                }
            }
            // blBusy is also cleared on the inactive-row path, which never enters the try.
            blBusy = false;
            return bResult;
        }


        /// <summary>
        /// Handles the two context-menu items built in Draw, told apart by the Name given to each
        /// there. Protocol opens Form2 on the last published protocol and check time, and
        /// getSQLTASKINFO starts a refresh.
        /// </summary>
        private static void evtContext_OnClick(object sender, EventArgs e)
        {
            ToolStripItem clickedItem = (ToolStripItem)sender;
            if (clickedItem.Name == "Protocol")
            {
                Form2 f2 = new Form2(null);
                f2.initSQL(SQLTasks.getProtocol);
                f2.SQLCheckTime = SQLCheckTime;
                f2.Show();
            }
            else if (clickedItem.Name == "getSQLTASKINFO")
            {
                StartBackgroundRefresh();
            }
        }

        /// <summary>
        ///Hilfsfunktion Auffrischen der DashBoard-Elemente
        /// </summary>
        /// <param name="mySourceForm">The form Name</param>
        /// <param name="x">die X-Position</param>
        /// <param name="y">die Y-Position</param>
        public static void Redraw(Form mySourceForm, int x, int y)
        {
            // Moves the container and each tile to a new origin, stacking tiles 112 pixels apart,
            // the height Draw allows per tile. Tile 1 would sit at y + 112. Draw must have run
            // first.
            myform = mySourceForm;

            for (intElementID = 0; intElementID < ADShapeCount; intElementID++)
            {
                dynPanel[intElementID].Location = new Point(x, intElementID * 112 + y);
                SQLTaskPanel.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Bauen der DashboardShape SQL-Dokumentation
        /// Erzeugen der Elemente laut eingelesener Metadaten
        /// </summary>
        /// <param name="mySourceForm">Das Zielformular</param>
        /// <param name="text">Titel des Kontextmenüs</param>
        /// <param name="x">Startpunkt X</param>
        /// <param name="y">Startpunkt Y</param>

        public static void Draw(Form mySourceForm, string text, int x, int y)
        {
            // Builds the tile from scratch. The arrays are resized to ADShapeCount and filled with
            // new controls, so calling Draw again replaces the controls that the other methods
            // refer to.
            ADShapeCount = 1;
            Array.Resize(ref dynPanel, ADShapeCount);
            Array.Resize(ref dynPictureBox, ADShapeCount);
            Array.Resize(ref dynlblCount, ADShapeCount);

            SQLTaskPanel = new Panel();

            for (int i = 0; i < ADShapeCount; i++)
            {
                dynPanel[i] = new System.Windows.Forms.Panel();
                dynPictureBox[i] = new System.Windows.Forms.PictureBox();
                dynlblCount[i] = new System.Windows.Forms.Label();
            }
            myform = mySourceForm;

            SQLTaskPanel.BorderStyle = BorderStyle.None;
            SQLTaskPanel.Location = new Point(x, y);
            SQLTaskPanel.Name = "SQLPanel";
            // The container is 112 pixels high per tile, which is 112 for the single tile.
            SQLTaskPanel.Size = new Size(80, 100 * ADShapeCount + 12 * ADShapeCount);
            SQLTaskPanel.TabIndex = 1;

            for (intElementID = 0; intElementID < ADShapeCount; intElementID++)
            {

                // Each tile panel is added to SQLTaskPanel here and to myform further down. A
                // control has only one parent, so the later Add moves it onto the form, and
                // SQLTaskPanel remains a separate panel at the same origin.
                SQLTaskPanel.Controls.Add(dynPanel[intElementID]);

                dynPanel[intElementID].BackColor = System.Drawing.Color.Transparent;
                dynPanel[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                dynPanel[intElementID].Controls.Add(dynPictureBox[intElementID]);
                dynPanel[intElementID].Controls.Add(dynlblCount[intElementID]);
                dynPanel[intElementID].Location = new System.Drawing.Point(x, intElementID * 112 + y);
                dynPanel[intElementID].Name = "Panel" + intElementID.ToString();
                dynPanel[intElementID].Size = new System.Drawing.Size(82, 82);
                dynPanel[intElementID].TabIndex = 20 + intElementID;
                // The panel, picture and label all send mouse clicks to
                // evtSQLTaskExceptionList_OnClick, so clicking anywhere on the tile reaches it.
                dynPanel[intElementID].MouseClick += new System.Windows.Forms.MouseEventHandler(evtSQLTaskExceptionList_OnClick);

                dynPictureBox[intElementID].Image = Resources.SQL_green2;

                dynPictureBox[intElementID].Location = new System.Drawing.Point(1, 0);
                dynPictureBox[intElementID].Name = "spb" + intElementID.ToString();
                dynPictureBox[intElementID].Size = new System.Drawing.Size(80, 80);
                dynPictureBox[intElementID].SizeMode = PictureBoxSizeMode.Zoom;
                dynPictureBox[intElementID].TabIndex = 13;
                dynPictureBox[intElementID].TabStop = false;
                dynPictureBox[intElementID].MouseClick += new System.Windows.Forms.MouseEventHandler(evtSQLTaskExceptionList_OnClick);

                dynlblCount[intElementID].Anchor = ((AnchorStyles.Bottom)
            | (AnchorStyles.Right));
                dynlblCount[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.None;
                dynlblCount[intElementID].Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                dynlblCount[intElementID].Location = new System.Drawing.Point(18, 35);
                dynlblCount[intElementID].Name = "slblCount" + intElementID.ToString();
                dynlblCount[intElementID].Padding = new Padding(0, 0, 0, 0);
                dynlblCount[intElementID].Size = new System.Drawing.Size(44, 30);
                dynlblCount[intElementID].TabIndex = 22;
                // The placeholder text is replaced with an empty string for tile 0 below, and
                // setCounter later fills in the error count.
                dynlblCount[intElementID].Text = "99";
                dynlblCount[intElementID].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                dynlblCount[intElementID].BringToFront();

                dynlblCount[intElementID].BackColor = NodeBackColor.Good;
                dynlblCount[intElementID].ForeColor = Color.Red;
                dynlblCount[intElementID].MouseClick += new System.Windows.Forms.MouseEventHandler(evtSQLTaskExceptionList_OnClick);

                myform.Controls.Add(dynPanel[intElementID]);
                dynPanel[intElementID].ResumeLayout(false);
                myform.ResumeLayout(false);


                // Each tile gets its own context menu: a bold title label, a separator, and then
                // the Protocol and getSQLTASKINFO items whose Names evtContext_OnClick checks. The
                // counter i tracks the insert position.
                ContextMenuStrip pnlcm = new ContextMenuStrip();

                pnlcm.Font = new System.Drawing.Font("Arial", 12F);

                ToolStripLabel tsh = new ToolStripLabel();
                tsh.Text = text;
                tsh.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Bold);
                int i = 0;
                pnlcm.Items.Insert(i, tsh);
                pnlcm.Items.Insert(++i, new ToolStripSeparator());

                    ToolStripItem ctItem = pnlcm.Items.Add("Protokoll ansehen");
                    ctItem.Font = new Font("Arial", 12F, FontStyle.Regular);
                    ctItem.Enabled = true;
                    ctItem.Name = "Protocol";
                    ctItem.Click += new EventHandler(evtContext_OnClick);
                    pnlcm.Items.Insert(++i, ctItem);

                ctItem = pnlcm.Items.Add("Daten aktualisieren");
                    ctItem.Font = new Font("Arial", 12F, FontStyle.Regular);
                    ctItem.Enabled = true;
                    ctItem.Name = "getSQLTASKINFO";
                    ctItem.Click += new EventHandler(evtContext_OnClick);
                    pnlcm.Items.Insert(++i, ctItem);

                dynPanel[intElementID].ContextMenuStrip = pnlcm;

                // Tile 0 is the job tile. Its title parameter is replaced by a fixed caption, its
                // count stays empty until setCounter runs, and the tooltip on its label reuses
                // that caption.
                switch (intElementID)
                {
                    case 0:
                        dynPictureBox[intElementID].Image = Resources.SQL_green2;
                        dynPanel[intElementID].BorderStyle = BorderStyle.None;
                        dynPanel[intElementID].Cursor = Cursors.Default;
                        dynPanel[intElementID].Tag = "";
                        dynPictureBox[intElementID].Tag = dynPanel[intElementID].Tag;
                        dynlblCount[intElementID].Tag = dynPanel[intElementID].Tag;
                        dynlblCount[intElementID].Text ="";

                        tsh.Text = "SQL Server Auftragsverlauf" ;

                        toolTip1.SetToolTip(dynlblCount[intElementID], "Überwachung: " + tsh.Text);
                        break;

                    case 1:
                        dynPictureBox[intElementID].Image = Resources.SQL_green;
                        dynlblCount[intElementID].Text ="";

                        dynPanel[intElementID].Tag = "Category='Person' and AccountLocked=true and AccountDisabled=false";
                        break;

                    case 2:
                        dynPictureBox[intElementID].Image = Resources.SQL_green;
                        dynlblCount[intElementID].Text ="";

                        dynPanel[intElementID].Tag = "Category='Person' and AccountExpired=true and AccountDisabled=false";
                        break;

                    default:

                        break;
                }



            }
            // The container is added after the tiles, and layout resumes once everything is in
            // place.
            myform.Controls.Add(SQLTaskPanel);
            SQLTaskPanel.ResumeLayout(false);
            myform.ResumeLayout(false);

        }


        private static void evtSQLTaskExceptionList_OnClick(object sender, MouseEventArgs e)
        {
            // The wait cursor is set for any button, but only a left click opens Form2 with the
            // last published protocol and its check time.
            Cursor.Current = Cursors.WaitCursor;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Form2 f = new Form2(null) { SQLCheckTime = SQLCheckTime };
                f.initSQL(SQLTasks.getProtocol);
                f.Show();
            }
            
        }

        public static void SQLWorks()
        {
            // Shows that a check is running by giving the container a dark red background and a
            // border. SQLDontWorks removes both, and WorkerEnd calls it.
            SQLTaskPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SQLTaskPanel.BackColor = System.Drawing.Color.DarkRed;
            SQLTaskPanel.PerformLayout();

        }

        public static void SQLDontWorks()
        {
            SQLTaskPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            SQLTaskPanel.BackColor = System.Drawing.Color.Transparent;
        }


        /// <summary>
        /// In background mode, a new BackgroundWorker runs Work unless a check or a worker is
        /// already active. The container is coloured first, so the tile shows activity until
        /// WorkerEnd. Otherwise startCheck runs on the calling thread and WorkerEnd is called
        /// directly, so the caller waits for the whole check.
        /// </summary>
        public static void StartBackgroundRefresh()
        {
            if (blBackground)
            {
                if (!blBusy && !bgWork)
                {
                    // bgWork is set before the worker starts, so a second request during the run
                    // is ignored.
                    bgWork = true;
                    BackgroundWorker bw = new BackgroundWorker();
                    bw .WorkerReportsProgress = true;
                    bw.DoWork += new DoWorkEventHandler(Work);
                    bw.ProgressChanged += new ProgressChangedEventHandler(UpdateProgressBar);
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerEnd);
                    SQLWorks();
                    bw.RunWorkerAsync();
                    bw.Dispose();
                }
            }
            else
            {
                startCheck();
                WorkerEnd(null, null);
            }
        }

        private static void Work(object sender, EventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            // Work runs on a thread-pool thread with the priority set in scSettings, and puts
            // Normal back afterwards because pool threads are reused.
            Thread.CurrentThread.Priority = scSettings.ThreadBackgroundPriority;
            // The progress reports only reach UpdateProgressBar.
            bw.ReportProgress(0);
            bw.ReportProgress(1);
            startCheck();
            bw.ReportProgress(100);
            // bgWork is cleared here and again in WorkerEnd.
            bgWork = false;
            Thread.CurrentThread.Priority = ThreadPriority.Normal;
        }

        private static void WorkerDisposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Update the progress-bar of checking:  Number and process state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UpdateProgressBar(object sender, ProgressChangedEventArgs e)
        {
            var progress = e.ProgressPercentage;
        }

        private static void WorkerEnd(object sender, System.EventArgs e)
        {
            // Runs after each check, either on RunWorkerCompleted or directly in inline mode. It
            // removes the running colour, shows the new error count and allows the next background
            // refresh.
            SQLDontWorks();
            setCounter();
            bgWork = false;


        }


    }
}
