/*
 * Main window of the application: on first display it makes sure the SQL Server database exists,
 * can be reached and has the schema version the code expects, then loads settings, checks the
 * licence and sets which menu buttons are shown and enabled. On a first run, when no domain is
 * stored, it can start three background tasks at once: a MAC list import on a worker thread, a
 * licence request to the licence server, and a network scan through the NetScan instance. Each
 * task sets a flag while busy, and a task that finishes while the other flags are clear calls
 * setLicence, so the button state is applied once the last one is done. Completion callbacks
 * change controls only through Invoke, and FormClosing sets the scanner's Abort flag so scan
 * callbacks stop touching controls. Most buttons open a modal dialog and dispose it afterwards, a
 * timer schedules a randomised licence lookup, and the remaining handlers draw logo shapes with
 * GDI+.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;

namespace NodeWatch
{
    public class FormStart : Form
    {
        /// <summary>
        /// Signature of MacBackgroundThreadEnd; the bool reports whether the MAC list import
        /// finished without an exception.
        /// </summary>
        public delegate void BackgroundThread(bool threadResult);

        /// <summary>
        /// Placement options for paintNWLogo. The members are compared only by name there, so the
        /// gap in the numeric values (there is no 3) has no effect in this class.
        /// </summary>
        private enum align : int
        {
            TopLeft = 0,
            TopCenter = 1,
            TopRight = 2,
            MiddleLeft = 4,
            MiddleCenter = 5,
            MiddleRight = 6,
            BottomLeft = 7,
            BottomCenter = 8,
            BottomRight = 9,
        }

        /// <summary>
        /// Day of week, 0 = Sunday to 6 = Saturday to match DayOfWeek, picked at random in
        /// Form7_Load; timerLicenceCheck_Tick allows a licence lookup on this day.
        /// </summary>
        private int Checkday;
        /// <summary>
        /// Licence request dialog created in FormStart_Shown. It is a field because
        /// evt_LicenceReceived later reads its result, then closes and disposes it.
        /// </summary>
        private FormLicenceKey FormLicenceKeyRequest;
        /// <summary>
        /// Set while the startup network scan runs and cleared in evt_NetworkScanEnd; with the two
        /// flags below it decides which finishing task calls setLicence.
        /// </summary>
        private bool blNetworkScanActive;
        /// <summary>
        /// Set when the licence request is sent in FormStart_Shown and cleared in the finally block
        /// of evt_LicenceReceived.
        /// </summary>
        private bool blLicencerequestActive;
        /// <summary>
        /// Set by the import worker thread itself, not by the caller, and cleared in
        /// evt_MACScanEnd.
        /// </summary>
        private bool blImportMAC;

        /// <summary>
        /// Scanner shared by the startup scan and the SCAN button; both start a scan only when its
        /// Busy flag is false. Its progress and end events are wired once in the constructor.
        /// </summary>
        private NetScan ns = new NetScan();
        /// <summary>
        /// One Random instance serves both the check day and the minute offset of the next lookup.
        /// </summary>
        private Random randDay = new Random();
        /// <summary>
        /// Earliest moment the timer may call the licence lookup. Because it starts one day after
        /// the form is created, no lookup happens in the first 24 hours of a session.
        /// </summary>
        private DateTime NextDateTimeLicenceTimer = DateTime.Now.AddDays(1d);
        /// <summary>
        /// Result of the last MAC import; written by the worker thread and again by evt_MACScanEnd.
        /// </summary>
        private bool MacListThreadResult = true;

        /// <summary>
        /// Raised from the finally block of importMACAdressList on the worker thread, so its
        /// handler must not touch controls directly.
        /// </summary>
        private event BackgroundThread MacBackgroundThreadEnd;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox2;
        private Button btnDimensions;
        private Button btnConfig;
        private Button btnStartCheck;
        private Button btnLog;
        private Button btnSLA;
        private Button btnLicence;
        private Button btnExit;
        private PictureBox pictureBox1;
        private Button btnAuthentication;
        private Button btnNotification;
        private Button btnAssistent;
        private Label lblName;
        private Label lblSID;
        private Button btnGroups;
        private Button btnBasisConfig;
        private Button btnADUserWatch;
        private Button btnSQLServer;
        private Button protocolTest;
        private Button btnAddress;
        private Label txtLicenceInfo;
        private Label lblCopyright;
        private LinkLabel linkNodeWatch;
        private ImageList imageList1;
        private Button btnTimeTable;
        private NodeWatchDataSet nodeWatchDataSet;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        private NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter dIM_GroupTableAdapter;
        private Button btnSNMP;
        private Button button2;
        private Button btnPowerShell;
        private Button btnDocuments;
        private Panel panelTitle;
        private Panel panelBody;
        private System.Windows.Forms.Timer timerLicenceCHeck;
        private Button btnDatabaseSetup;
        private Label lblConnectionError;
        private Button button1;
        private Button btn_Export;
        private Button btnAuttest;
        private Button btnSCAN;
        private Button btnUeber;
        private Button btnSeacrchSQLInstance;
        private Label label1;
        private Panel panel1;
        private Button btnNWlogo;
        private Label lblADScan;
        private Label label2;
        private ComboBox cbLanguage;
        private TextBox lblLanguage;
        private Label lblDatabaseSize;
        private Label lblDBSIZE;
        private Label lblDatabaseFree;
        private Label lblDatabaseUsage;
        private Label lblFree;
        private Label lblUsage;
        private Button button3;
        private Button btnPowerQuery2;
        private Button btnDataSet;
        private Button btnPowerQuery;
        private Button btnCheckNodes;

        /// <summary>
        /// The controls must exist before any handler can use them, so InitializeComponent runs
        /// first. The scan events are wired before any scan can start, and the connection string is
        /// loaded here so that checkDB, called from FormStart_Shown, already has it.
        /// </summary>
        public FormStart()
        {
            InitializeComponent();
            ns.ScanProgress += new NetScan.del_Progress(evt_NetworkScanProgress);
            ns.ScanEnd += new NetScan.del_ScanEnd(evt_NetworkScanEnd);
            DBOperation.loadConnectionString();
        }

        #region Database

        /// <summary>
        /// Returns true only when the database is reachable and, after any needed migration,
        /// reports exactly DBOperation.DBVersion. The loop first resolves connection and
        /// missing-database states through FormNWDatabase dialogs. Then the version is compared and
        /// the DBElement scripts are applied. On a failed migration it closes this form itself.
        /// </summary>
        private bool checkDB()
        {
            string dbMessage = "";
            string dbVersion = "";
            SQLCheck checkState = DBOperation.check_Database_exist("");

            // Each pass acts on the current state and either continues with the state reported
            // back by a dialog or breaks. A break leaves a non-OK state, so the method skips to
            // return false.
            while (checkState != SQLCheck.OK)
            {
                // Connection error: the dialog lets the user fix the settings. Its
                // DatabaseCheckState is read back before the result is looked at, so a Cancel
                // still leaves the latest state for the check after the loop.
                if (checkState == SQLCheck.SQLConnectionError)
                {
                    this.Cursor = Cursors.WaitCursor;
                    FormNWDatabase connectionForm = new FormNWDatabase();
                    connectionForm.DatabaseCheckState = checkState;
                    connectionForm.Autostart_CreateDatabase = false;
                    DialogResult result = connectionForm.ShowDialog();
                    checkState = connectionForm.DatabaseCheckState;
                    if (result == DialogResult.OK)
                    {
                        continue;
                    }
                    connectionForm.Close();
                    connectionForm.Dispose();
                    this.Cursor = Cursors.Default;
                    break;
                }

                // Missing database: on Yes, creation is first tried without showing anything; the
                // dialog appears only if that fails. On No, the plain setup dialog at the end of
                // this branch is offered instead.
                if (checkState == SQLCheck.SQLDatabaseMissing)
                {
                    if (MessageBox.Show("Die Nodewatch-Datenbank existiert nicht. Soll sie erstellt werden?", "Datenbank erstellen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        FormNWDatabase createForm = new FormNWDatabase();
                        createForm.DatabaseCheckState = checkState;
                        createForm.Autostart_CreateDatabase = true;
                        // If createDB returns OK, the continue ends the loop because the while
                        // condition is now false.
                        checkState = createForm.createDB();
                        if (checkState == SQLCheck.OK)
                        {
                            createForm.Close();
                            createForm.Dispose();
                            this.Cursor = Cursors.Default;
                            continue;
                        }
                        if (createForm.ShowDialog() != DialogResult.OK)
                        {
                            createForm.Close();
                            createForm.Dispose();
                            this.Cursor = Cursors.Default;
                            break;
                        }
                        checkState = createForm.DatabaseCheckState;
                        createForm.Close();
                        createForm.Dispose();
                        this.Cursor = Cursors.Default;
                        if (checkState == SQLCheck.OK)
                        {
                            continue;
                        }
                        MessageBox.Show("Die Datenbankeinstellungen sind fehlerhaft.\nDie Anwendung wird beendet!", "Datenbank Verbindungsfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }

                    // User declined creation: the setup dialog is shown with the missing state,
                    // and only an OK dialog result that also reports an OK state lets the loop
                    // finish normally.
                    this.Cursor = Cursors.WaitCursor;
                    FormNWDatabase setupForm = new FormNWDatabase();
                    setupForm.DatabaseCheckState = checkState;
                    if (setupForm.ShowDialog() != DialogResult.OK)
                    {
                        setupForm.Close();
                        setupForm.Dispose();
                        this.Cursor = Cursors.Default;
                        break;
                    }
                    checkState = setupForm.DatabaseCheckState;
                    setupForm.Close();
                    setupForm.Dispose();
                    this.Cursor = Cursors.Default;
                    if (checkState == SQLCheck.OK)
                    {
                        continue;
                    }
                    MessageBox.Show("Die Datenbankeinstellungen sind fehlerhaft.\nDie Anwendung wird beendet!", "Datenbank Verbindungsfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                }
            }

            if (checkState == SQLCheck.OK)
            {
                // checkDBConnection returns the version text stored in the database and also fills
                // dbMessage and a fresh checkState.
                dbVersion = DBOperation.checkDBConnection(Properties.Settings.Default.NodeWatchConnectionString, out dbMessage, out checkState);
                // A version shorter than three characters, for example an empty string after a
                // failed query, is treated as no usable version. The database dialog is shown once
                // and the version is read again.
                if (dbVersion.Length < 3)
                {
                    this.Cursor = Cursors.WaitCursor;
                    FormNWDatabase databaseForm = new FormNWDatabase();
                    databaseForm.ShowDialog();
                    databaseForm.Dispose();
                    dbVersion = DBOperation.checkDBConnection(Properties.Settings.Default.NodeWatchConnectionString, out dbMessage, out checkState);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // This flag feeds setLicence, which disables most buttons and shows
                    // lblConnectionError while it is false.
                    DBOperation.DatabaseConnectionCheck = true;
                }

                // Matching version: nothing to migrate. VersionCheck is set only on the two paths
                // that return true.
                if (dbVersion == DBOperation.DBVersion)
                {
                    DBOperation.VersionCheck = true;
                    return true;
                }

                try
                {
                    bool success = true;
                    this.Cursor = Cursors.WaitCursor;
                    // Applies the schema scripts stored in DBElement in enumeration order. Create
                    // and AddColumn run only when the object or column is missing, and
                    // AlterColumn, Update and Delete run only when the object exists, so a script
                    // that already took effect is skipped on the next start.
                    foreach (DBobjectKey element in DBOperation.DBElement.Keys)
                    {
                        if (element.Operation == DBOperation.SQLOperation.Create)
                        {
                            // Create: the empty column name makes the existence test cover only
                            // the object itself.
                            if (success && !DBOperation.SQLTableExists(Properties.Settings.Default.NodeWatchConnectionString, element.ObjectType, element.ObjectName, ""))
                            {
                                string sqlCommand = "";
                                DBOperation.DBElement.TryGetValue(element, out sqlCommand);
                                success = DBOperation.executeSQLCommand(Properties.Settings.Default.NodeWatchConnectionString, sqlCommand);
                            }
                        }
                        else if (element.Operation == DBOperation.SQLOperation.AddColumn)
                        {
                            // AddColumn passes the column name, so the script runs only when that
                            // column is absent from the object.
                            if (success && !DBOperation.SQLTableExists(Properties.Settings.Default.NodeWatchConnectionString, element.ObjectType, element.ObjectName, element.ColumnName))
                            {
                                string sqlCommand = "";
                                DBOperation.DBElement.TryGetValue(element, out sqlCommand);
                                success = DBOperation.executeSQLCommand(Properties.Settings.Default.NodeWatchConnectionString, sqlCommand);
                            }
                        }
                        else if (element.Operation == DBOperation.SQLOperation.AlterColumn)
                        {
                            // AlterColumn needs the object to exist; otherwise the element is
                            // skipped and success stays unchanged.
                            if (success && DBOperation.SQLTableExists(Properties.Settings.Default.NodeWatchConnectionString, element.ObjectType, element.ObjectName, ""))
                            {
                                string sqlCommand = "";
                                DBOperation.DBElement.TryGetValue(element, out sqlCommand);
                                success = DBOperation.executeSQLCommand(Properties.Settings.Default.NodeWatchConnectionString, sqlCommand);
                            }
                        }
                        else if (element.Operation == DBOperation.SQLOperation.Update)
                        {
                            // Update scripts run only against an existing object, with the same
                            // guard as AlterColumn.
                            if (success && DBOperation.SQLTableExists(Properties.Settings.Default.NodeWatchConnectionString, element.ObjectType, element.ObjectName, ""))
                            {
                                string sqlCommand = "";
                                DBOperation.DBElement.TryGetValue(element, out sqlCommand);
                                success = DBOperation.executeSQLCommand(Properties.Settings.Default.NodeWatchConnectionString, sqlCommand);
                            }
                        }
                        else if (element.Operation == DBOperation.SQLOperation.Delete)
                        {
                            // Delete scripts run only against an existing object, with the same
                            // guard as AlterColumn.
                            if (success && DBOperation.SQLTableExists(Properties.Settings.Default.NodeWatchConnectionString, element.ObjectType, element.ObjectName, ""))
                            {
                                string sqlCommand = "";
                                DBOperation.DBElement.TryGetValue(element, out sqlCommand);
                                success = DBOperation.executeSQLCommand(Properties.Settings.Default.NodeWatchConnectionString, sqlCommand);
                            }
                        }

                        // Stops at the first failing script, so later scripts never run against a
                        // half-migrated schema, and the version is not stamped.
                        if (!success)
                        {
                            break;
                        }
                    }

                    if (success)
                    {
                        // The new version is written only after every script succeeded; re-reading
                        // it gives dbVersion the value the final comparison uses.
                        DBOperation.executeSQLCommand(Properties.Settings.Default.NodeWatchConnectionString, "update tbl_Version SET Version = '" + DBOperation.DBVersion + "';");
                        dbVersion = DBOperation.checkDBConnection(Properties.Settings.Default.NodeWatchConnectionString, out dbMessage, out checkState);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Restores the cursor whether the migration finished, failed or threw; a
                    // thrown exception is swallowed and shows up only as a version mismatch below.
                    this.Cursor = Cursors.Default;
                }

                // Same comparison as before the migration; a successful run makes it true.
                if (dbVersion == DBOperation.DBVersion)
                {
                    DBOperation.VersionCheck = true;
                    return true;
                }

                // Migration failed: after the message the repair dialog is shown, then this form
                // is closed and disposed, and false is returned so FormStart_Shown skips all
                // further setup.
                MessageBox.Show("Tabellenupdate fehlgeschlagen.\nDie Anwendung wird beendet!", "Update Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Cursor = Cursors.WaitCursor;
                FormNWDatabase repairForm = new FormNWDatabase();
                repairForm.ShowDialog();
                repairForm.Dispose();
                this.Cursor = Cursors.Default;
                Close();
                Dispose();
            }
            return false;
        }

        /// <summary>
        /// Refreshes the three size labels from DBOperation.GetDatabaseSize, in MB. Any exception
        /// is swallowed, so the labels keep their previous text when the database cannot be
        /// reached.
        /// </summary>
        private void refreshDBInfo()
        {
            try
            {
                DBOperation.DBInfo info = DBOperation.GetDatabaseSize();
                lblDatabaseSize.Text = info.Size.ToString() + " MB";
                lblDatabaseUsage.Text = info.Used.ToString() + " MB";
                lblDatabaseFree.Text = info.Free.ToString() + " MB";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Schema additions that each run only when their table or column is missing, so calling it
        /// again on an up-to-date database changes nothing. Returns false after an exception or a
        /// failing command.
        /// </summary>
        private bool updateDatabase(string connectionString)
        {
            bool result = true;
            try
            {
                Console.WriteLine(Environment.CurrentDirectory);
                // Every step starts with result &&, so after the first failure the remaining steps
                // are skipped and false is returned.
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Processes", "KillPRC"))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "ALTER TABLE [dbo].[tbl_Processes] ADD  [KillPRC] [bit] not null DEFAULT ((0))");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Emergency", "TermOfContract"))
                {
                    // When TermOfContract is missing, the contract columns are added in one ALTER.
                    // The view is then dropped and created again because a SQL Server view defined
                    // with tbl_Emergency.* keeps the column list from when it was created and
                    // would not show the new columns.
                    result = DBOperation.executeSQLCommand(connectionString, "ALTER TABLE [dbo].[tbl_Emergency] ADD  \r\n                    [TermOfContract] INT NULL DEFAULT(0),\r\n                    [NoticePeriod] INT NULL DEFAULT (0),\r\n                    [Extension] INT NULL DEFAULT (0),\r\n                    [ExtensionPeriod] INT NULL DEFAULT (0),\r\n                    [AccountingPeriod] INT NULL DEFAULT (0),\r\n                    [ContractCancelled] BIT NOT NULL DEFAULT (0),\r\n                    [CancelledDate] DATE NULL,\r\n                    [CancelledFrom] VARCHAR(50) NULL DEFAULT '',\r\n                    [Medium] VARCHAR(50) NULL DEFAULT '',\r\n                    [Confirmation] BIT NOT NULL DEFAULT (0)\r\n                   ");
                    result = DBOperation.executeSQLCommand(connectionString, "DROP VIEW [dbo].[vw_Contracts] ; ");
                    result = DBOperation.executeSQLCommand(connectionString, "CREATE VIEW[dbo].[vw_Contracts] AS SELECT    tbl_Emergency.*\r\n    , tbl_Address.DisplayName as Matchcode, tbl_Address.Name1, tbl_Address.Name2, tbl_Address.Land, tbl_Address.PLZ, tbl_Address.ORT, tbl_Address.KdNr\r\n    , tbl_Contact.Displayname, tbl_Contact.Tel, tbl_Contact.TelDW from[tbl_Emergency]\r\n    left outer join tbl_Address on tbl_Emergency.ADRIdFK = tbl_Address.ADRId\r\n    left outer join tbl_Contact on tbl_Emergency.ADRIdFK = tbl_Contact.ADRIdFK and tbl_Emergency.COIdFK = tbl_Contact.CoId\r\n    ");
                }
                // Each CREATE TABLE below is guarded by a check for the table with an empty column
                // name, so only missing tables are created.
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Documents", ""))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "CREATE TABLE [dbo].[tbl_Documents] (\r\n                            [DOCID]        INT            IDENTITY (1, 1) NOT NULL,\r\n                            [Caption]      VARCHAR (100)   DEFAULT ('') NULL,\r\n                            [Keyword1]     VARCHAR (50)   DEFAULT ('') NULL,\r\n                            [Keyword2]     VARCHAR (50)   DEFAULT ('') NULL,\r\n                            [Category]     INT            DEFAULT ((0)) NULL,\r\n                            [CreateDate]   DATETIME       DEFAULT (getdate()) NULL,\r\n                            [Critical]     BIT            DEFAULT ((0)) NOT NULL,\r\n                            [Comment]      VARCHAR (1000) DEFAULT ('') NOT NULL,\r\n                            [CreateFrom]   VARCHAR (50)   DEFAULT ('') NOT NULL,\r\n                            [Version]      INT            DEFAULT ((0)) NOT NULL,\r\n                            [Filename]     VARCHAR (100)  DEFAULT ('') NOT NULL,\r\n                            [Filetype]     VARCHAR (20)   DEFAULT ('') NOT NULL,\r\n                            [Bitmap]       VARBINARY (MAX) NULL,\r\n\r\n                            PRIMARY KEY CLUSTERED ([DOCID] ASC)\r\n                        );");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_NodeToDocument", ""))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "CREATE TABLE [dbo].[tbl_NodeToDocument]\r\n                        (\r\n\t                    [NodeID] INT NOT NULL , \r\n                        [DOCID] INT NOT NULL, \r\n                        PRIMARY KEY ([NodeID], [DOCID])\r\n                        )\r\n                        ");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_DocumentVersion", ""))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "CREATE TABLE [dbo].[tbl_DocumentVersion] (\r\n    [DOCID]      INT            NOT NULL,\r\n    [Version]    INT            NOT NULL,\r\n    [Filename]   VARCHAR (100)  DEFAULT ('') NULL,\r\n    [Comment]    VARCHAR (1000) DEFAULT ('') NOT NULL,\r\n    [New]        BIT            DEFAULT ((-1)) NOT NULL,\r\n    [inProgress] BIT            DEFAULT ((0)) NOT NULL,\r\n    [Free]       BIT            DEFAULT ((0)) NOT NULL,\r\n    [Valid]      BIT            DEFAULT ((0)) NOT NULL,\r\n    [CreatedFrom] VARCHAR (50)   DEFAULT ('') NOT NULL,\r\n    [CreateDate] DATETIME       DEFAULT (getdate()) NULL,\r\n    [ChangedFrom] VARCHAR(50) NOT NULL DEFAULT '', \r\n    [ChangeDate] DATETIME       DEFAULT (getdate()) NULL,\r\n    [FreeDate] DATETIME NULL DEFAULT (getdate()), \r\n    [ValidDate] DATETIME NULL DEFAULT (getdate()), \r\n    [Filetype]    VARCHAR(20)  DEFAULT ('') NOT NULL,\r\n   [Bitmap] VARBINARY(MAX) NULL, \r\n    PRIMARY KEY CLUSTERED ([DOCID] ASC, [Version] ASC)\r\n);");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Settings", ""))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "CREATE TABLE [dbo].[tbl_Settings] (\r\n    [Key]      VARCHAR (30)  NOT NULL,\r\n    [Value]    VARCHAR (512) NOT NULL,\r\n    [DataType] VARCHAR (20)  NOT NULL,\r\n    PRIMARY KEY CLUSTERED ([Key] ASC)\r\n);\r\n                        ");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Netscan_Filter", ""))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "CREATE TABLE [dbo].[tbl_Netscan_Filter] (\r\n    [NSID]            INT           NOT NULL IDENTITY,\r\n    [Scanarea]        VARCHAR (10)  DEFAULT ('') NULL,\r\n    [Active]          BIT           DEFAULT ((0)) NOT NULL,\r\n    [Caption]         VARCHAR (30)  DEFAULT ('') NULL,\r\n    [Filter]          VARCHAR (500) DEFAULT ('') NULL,\r\n    [Zone]            VARCHAR (255) DEFAULT ('') NULL,\r\n    [Hostname]        VARCHAR (100) DEFAULT ('') NULL,\r\n    [IPVersion]       VARCHAR (4)   DEFAULT ('IPV4') NULL,\r\n    [IPAddress_Start] VARCHAR (40)  NULL,\r\n    [IPAddress_End]   VARCHAR (40)  NULL,\r\n    [Description]     VARCHAR (255) DEFAULT ('') NULL,\r\n    [LCID]            INT           DEFAULT ((0)) NOT NULL,\r\n    [GPID]            INT           DEFAULT ((0)) NOT NULL,\r\n    [PGID]            INT           DEFAULT ((0)) NOT NULL,\r\n    PRIMARY KEY CLUSTERED ([NSID] ASC)\r\n);");
                }
                // Column additions on existing tables; each one is checked by the name of its
                // column, and the tbl_Nodes step that adds both WhenAdded and IsNew is checked by
                // IsNew alone.
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Services", "Start"))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "ALTER TABLE [dbo].[tbl_Services] ADD  [Start] [bit] null DEFAULT ((0))");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Nodes", "IsNew"))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "ALTER TABLE [dbo].[tbl_Nodes] ADD  \r\n                    [WhenAdded]     DATETIME NULL DEFAULT getdate(),\r\n                    [IsNew]        BIT NULL DEFAULT 0\r\n                   ");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Nodes", "Maintenance"))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "ALTER TABLE [dbo].[tbl_Nodes] ADD  \r\n                     [Maintenance]     BIT NOT NULL DEFAULT 0\r\n                   ");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Prtcl2Scope", "StartKz"))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "ALTER TABLE [dbo].[tbl_Prtcl2Scope] ADD  \r\n                     [StartKz]     BIT NOT NULL DEFAULT 0\r\n                   ");
                }
                if (result && !DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_ADObject", "PWNotRequired"))
                {
                    result = DBOperation.executeSQLCommand(connectionString, "ALTER TABLE [dbo].[tbl_ADObject] ADD  \r\n                     [PWNotRequired]       BIT             DEFAULT((0)) NULL\r\n                   ");
                }
                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up ObjectName in sys.sysobjects and runs SQLSTRING in either case. When the object
        /// already exists, CREATE TABLE in the script is rewritten to ALTER TABLE first. Returns
        /// whether the object existed before the script ran.
        /// </summary>
        private bool ExistSQLObjext(string ObjectName, string SQLSTRING)
        {
            string connectionString = Properties.Settings.Default.NodeWatchConnectionString;
            bool exists = false;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // The name is passed as a parameter and both sides are upper-cased, so the match
                // ignores case.
                using (SqlCommand lookup = new SqlCommand("select * from sys.sysobjects where upper(name) = @name", connection))
                {
                    lookup.Parameters.AddWithValue("@name", ObjectName.ToUpper());
                    SqlDataReader reader = lookup.ExecuteReader();
                    exists = reader.Read();
                    reader.Close();
                    Console.WriteLine(SQLSTRING);
                    if (exists)
                    {
                        // Only the text CREATE TABLE is replaced; the rest of the script stays as
                        // passed.
                        SQLSTRING = SQLSTRING.Replace("CREATE TABLE", "ALTER TABLE");
                        Console.WriteLine(SQLSTRING);
                    }
                    Console.WriteLine(SQLSTRING);
                    using (SqlCommand command = new SqlCommand(SQLSTRING, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                connection.Close();
            }
            return exists;
        }

        #endregion Database

        #region Buttons

        /// <summary>
        /// Pattern used by most buttons here: wait cursor while the dialog is built and shown
        /// modally, default cursor afterwards.
        /// </summary>
        private void btnDimensions_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormStammdaten form = new FormStammdaten();
            form.ShowDialog();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Database sizes are refreshed after the dialog closes, since work done in it can change
        /// them.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Form4 form = new Form4();
            form.ShowDialog();
            this.Cursor = Cursors.Default;
            refreshDBInfo();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// After the dialog closes it is disposed and a full garbage collection with finalizers is
        /// forced. Then both stored licence keys are checked again and the licence banner, cursor
        /// and size labels are refreshed.
        /// </summary>
        private void btnStartCheck_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Form1 form = new Form1(false);
            form.ShowDialog();
            form.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            NodeWatchLicence.Check(scSettings.LicenceKey, false);
            NodeWatchLicence.CheckDomain(scSettings.LicenceKeyDomain, false);
            txtLicenceInfo.Text = NodeWatchLicence.Lizenztext;
            txtLicenceInfo.BackColor = NodeWatchLicence.LizenztextColor;
            this.Cursor = Cursors.Default;
            refreshDBInfo();
        }

        private void btnAuthentication_Click(object sender, EventArgs e)
        {
            FormAuth form = new FormAuth();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// The click handlers also check the module flag themselves, so a click does nothing when
        /// the module is not licensed even if the button is enabled.
        /// </summary>
        private void btnSLA_Click(object sender, EventArgs e)
        {
            if (NodeWatchLicence.ModuleLicenced.Notfallkontakte)
            {
                FormContractSelect form = new FormContractSelect(0);
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void btnAddresses_Click(object sender, EventArgs e)
        {
        }

        private void btnAssistent_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (NodeWatchLicence.ModuleLicenced.AD_User_Computer)
            {
                FormActiveDirectory form = new FormActiveDirectory();
                form.ShowDialog();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnGroups_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (NodeWatchLicence.ModuleLicenced.AD_Groupmenber)
            {
                FormADGroups form = new FormADGroups(null);
                form.ShowDialog();
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the scanned address, the number of open ports and the scan time from the scan
        /// result.
        /// </summary>
        private void portscanend(object sender, scPortscanParallel.BackgroundScanEventArgs e)
        {
            MessageBox.Show("IPSCAN: " + e.ClientAddress.ToString() + "\r\n" + e.portOK.Count.ToString() + " Ports offen!\r\nScandauer: " + e.Duration.ToString());
        }

        /// <summary>
        /// The licence dialog can change the licence, so the banner and all button states are
        /// reapplied after it closes.
        /// </summary>
        private void btnLicence_Click(object sender, EventArgs e)
        {
            FormLicenceKey form = new FormLicenceKey();
            form.ShowDialog();
            form.Dispose();
            txtLicenceInfo.Text = NodeWatchLicence.Lizenztext;
            txtLicenceInfo.BackColor = NodeWatchLicence.LizenztextColor;
            setLicence();
        }

        private void btnBasisConfig_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormBasisConfig form = new FormBasisConfig();
            form.ShowDialog();
            form.Dispose();
            this.Cursor = Cursors.Default;
        }

        private void btnADUserWatch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (NodeWatchLicence.ModuleLicenced.AD_User_Attribute)
            {
                FormADUserWatch form = new FormADUserWatch();
                form.ShowDialog();
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnSQLServer_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (NodeWatchLicence.ModuleLicenced.SQL_Server)
            {
                FormSQLServer form = new FormSQLServer();
                form.ShowDialog();
                form.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            // Opens the protocol view with null and empty arguments.
            FormProtocol form = new FormProtocol(null, null, null, "", null, "");
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Connects to a POP3 mailbox with TLS from the start of the connection on port 995, logs
        /// in, and writes each message's subject and Message-ID to the console; Disconnect(true)
        /// ends the session with QUIT.
        /// </summary>
        private void protocolTest_Click(object sender, EventArgs ev)
        {
            using (Pop3Client client = new Pop3Client())
            {
                client.Connect("mail.nodewatch.example", 995, SecureSocketOptions.SslOnConnect);
                client.Authenticate("nodewatch@nodewatch.example", "<POP3_PASSWORD>");
                // POP3 message indices run from 0 to Count - 1.
                for (int i = 0; i < client.Count; i++)
                {
                    MimeMessage subjectMessage = client.GetMessage(i);
                    MimeMessage idMessage = client.GetMessage(i);
                    Console.WriteLine("Subject: {0}", subjectMessage.Subject + "\nMessage ID:" + idMessage.MessageId);
                }
                client.Disconnect(true);
            }
        }

        private void btnAddress_Click(object sender, EventArgs e)
        {
            if (NodeWatchLicence.ModuleLicenced.Notfallkontakte)
            {
                FormAddresslist form = new FormAddresslist();
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void btnNotification_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormNotification form = new FormNotification();
            form.ShowDialog();
            form.Dispose();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Process.Start hands the address to the shell, which opens it in the default browser.
        /// </summary>
        private void linkNodeWatch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://nodewatch.example");
        }

        private void btnTimeTable_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormTimeTable form = new FormTimeTable();
            form.ShowDialog();
            form.Dispose();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The cursor is reset before ShowDialog, so the wait cursor covers only building the form.
        /// </summary>
        private void btnSNMP_Click(object sender, EventArgs e)
        {
            if (NodeWatchLicence.ModuleLicenced.SNMP)
            {
                this.Cursor = Cursors.WaitCursor;
                FormSNMP form = new FormSNMP();
                this.Cursor = Cursors.Default;
                form.ShowDialog();
                form.Dispose();
            }
        }

        /// <summary>
        /// Toggles the agent: starts it when scAgent.state() is false, otherwise stops it, and
        /// colours the button green or red to show which happened.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!scAgent.state())
            {
                scAgent.start();
                button2.BackColor = Color.LightGreen;
                return;
            }
            scAgent.stop();
            button2.BackColor = Color.LightCoral;
        }

        private void btnPowerShell_Click(object sender, EventArgs e)
        {
            FormPowerShell form = new FormPowerShell(null);
            form.ShowDialog();
            form.Dispose();
        }

        private void btnPowerQuery_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (NodeWatchLicence.ModuleLicenced.PowerShell)
            {
                FormPowerQuery form = new FormPowerQuery();
                form.ShowDialog();
                form.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens only when the documents module is licensed and scSettings.CheckDocumentPath
        /// succeeds; the list is cleared before the form is disposed.
        /// </summary>
        private void btnDocuments_Click(object sender, EventArgs e)
        {
            if (NodeWatchLicence.ModuleLicenced.Documents && scSettings.CheckDocumentPath())
            {
                this.Cursor = Cursors.WaitCursor;
                FormDocumentList form = new FormDocumentList(0);
                this.Cursor = Cursors.Default;
                form.ShowDialog();
                form.clear();
                form.Dispose();
            }
        }

        /// <summary>
        /// Settings are reloaded and CheckInit run only when the dialog returns OK, but the licence
        /// button state and size labels are refreshed in every case.
        /// </summary>
        private void btnDatabaseSetup_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormNWDatabase form = new FormNWDatabase();
            if (form.ShowDialog() == DialogResult.OK)
            {
                scSettings.Load();
                initSettings.CheckInit();
            }
            form.Dispose();
            this.Cursor = Cursors.Default;
            setLicence();
            refreshDBInfo();
        }

        /// <summary>
        /// Only resets the cursor.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Exports the SNMP template tables as XML data and schema files. Any ID of 9999 or more is
        /// replaced by the previous ID plus one. For example SPID 1, 2, 10000 become 1, 2, 3,
        /// because the counter follows the last written ID.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            SNMPDataSet.tbl_SNMP_TemplateDataTable templates = new SNMPDataSet.tbl_SNMP_TemplateDataTable();
            new NodeWatch.SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter().Fill(templates);
            // The key columns are read-only in the typed table, so they are unlocked before the
            // renumbering writes to them.
            templates.Columns["SPID"].ReadOnly = false;
            int templateId = 0;
            foreach (DataRow row in templates.Rows)
            {
                templateId++;
                // IDs below 9999 are kept as they are and only reset the counter.
                if ((int)row["SPID"] >= 9999)
                {
                    row["SPID"] = templateId;
                }
                templateId = (int)row["SPID"];
            }
            templates.WriteXml("C:\\tbl_SNMP_Template.tbl");
            templates.WriteXmlSchema("C:\\tbl_SNMP_Schema_Template.tbs");

            SNMPDataSet.tbl_SNMP_TempValDataTable values = new SNMPDataSet.tbl_SNMP_TempValDataTable();
            new NodeWatch.SNMPDataSetTableAdapters.tbl_SNMP_TempValTableAdapter().Fill(values);
            values.Columns["SVID"].ReadOnly = false;
            int valueId = 0;
            foreach (DataRow row in values.Rows)
            {
                valueId++;
                if ((int)row["SVID"] >= 9999)
                {
                    row["SVID"] = valueId;
                }
                valueId = (int)row["SVID"];
            }
            values.WriteXml("C:\\tbl_SNMP_TempVal.tbl");
            values.WriteXmlSchema("C:\\tbl_SNMP_TempVal_Schema.tbs");
        }

        private void btnAuttest_Click(object sender, EventArgs e)
        {
            FormAdminAccount form = new FormAdminAccount();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Manual scan with the same progress display as the startup scan; the watch and
        /// configuration buttons stay disabled until evt_NetworkScanEnd enables them again.
        /// </summary>
        private void btnSCAN_Click(object sender, EventArgs e)
        {
            if (!ns.Busy)
            {
                btnStartCheck.Enabled = false;
                btnConfig.Enabled = false;
                scControl.Cycle(lblADScan, 100f, Color.Orange, Color.FromArgb(111, 182, 53), 4);
                lblADScan.Text = "\n  SCAN";
                lblADScan.Visible = true;
                // Update paints the label at once, since the UI thread does not return to the
                // message loop before the scan starts.
                lblADScan.Update();
                Thread.Sleep(10);
                lblADScan.Update();
                Thread.Sleep(2);
                ns.NewDeviceActive = true;
                ns.StartScan_Asynchron(true, false, false, true);
            }
        }

        private void btnUeber_Click(object sender, EventArgs e)
        {
            AboutBox1 form = new AboutBox1();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnSeacrchSQLInstance_Click(object sender, EventArgs e)
        {
            clWMI wmi = new clWMI();
            wmi.startQuery();
        }

        /// <summary>
        /// Stores the chosen language code (DE or EN in the designer list) in scSettings.
        /// </summary>
        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            scSettings.Language = cbLanguage.Text.ToString();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            FormPowerShellSample form = new FormPowerShellSample();
            form.Show();
        }

        private void btnDataSet_Click(object sender, EventArgs e)
        {
        }

        private void btnPowerQuery2_Click(object sender, EventArgs e)
        {
            FormDiagnose form = new FormDiagnose();
            form.ShowDialog();
            form.Dispose();
        }

        private void btnTestNode_Click(object sender, EventArgs e)
        {
            clCheckNodes checkNodes = new clCheckNodes();
            checkNodes.startCheck();
        }

        #endregion Buttons

        #region Form events

        /// <summary>
        /// Runs before the form is shown. It sets up TLS, the language controls, the size labels
        /// and the random check day, then looks for a Domain Admins membership of the current user
        /// to set scSettings.isDomainAdmin and label lblSID. Directory errors are swallowed, so a
        /// machine without a domain simply shows no admin mark.
        /// </summary>
        private void Form7_Load(object sender, EventArgs e)
        {
            // Allows both TLS 1.2 and 1.3 for later .NET network connections in this process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            cbLanguage.Text = scSettings.Language;
            // The language controls appear only for one specific account name.
            if (environmentInfo.UserName.ToUpper() == "DEVUSER")
            {
                cbLanguage.Visible = true;
                lblLanguage.Visible = true;
            }
            refreshDBInfo();
            // Next(0, 7) excludes the upper bound, so the day is 0 to 6.
            Checkday = randDay.Next(0, 7);
            lblName.Text = WindowsIdentity.GetCurrent().Name;
            lblSID.Text = "";
            string sid = UserPrincipal.Current.Sid.ToString();
            string guid = UserPrincipal.Current.Guid.ToString();
            try
            {
                // Binds to the current user's directory object by GUID, which works no matter
                // where the account sits in the directory.
                using (DirectoryEntry userEntry = new DirectoryEntry("LDAP://<GUID=" + guid + ">"))
                {
                    foreach (object member in userEntry.Properties["MemberOf"])
                    {
                        string groupPath = member as string;
                        if (groupPath != null)
                        {
                            using (DirectoryEntry groupEntry = new DirectoryEntry("LDAP://" + groupPath))
                            {
                                // objectSid is a binary SID; SecurityIdentifier turns it into the
                                // S-1-5-... text form.
                                sid = new SecurityIdentifier((byte[])groupEntry.Properties["objectSid"].Value, 0).ToString();
                                // A domain SID (prefix S-1-5-21-) whose last part is 512, the
                                // well-known relative ID of Domain Admins, marks the user as admin
                                // and stops the group loop.
                                if (sid.Substring(0, 9) == "S-1-5-21-".ToUpper() && sid.Substring(sid.Length - 4, 4) == "-512")
                                {
                                    scSettings.isDomainAdmin = true;
                                    lblSID.Text = "Admin";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after the window is visible, so the dialogs raised during the checks appear over
        /// it. If checkDB fails the form closes. Otherwise settings are loaded, completed and
        /// saved, the first-run steps run when no domain is stored, and the licence is checked.
        /// </summary>
        private void FormStart_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (checkDB())
            {
                scSettings.Load();
                initSettings.CheckInit();
                scSettings.Save();
                string eventSource;
                string eventLog;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // An empty DOMAIN setting means first run, which starts the MAC import,
                    // licence request and network scan.
                    if (scSettings.DOMAIN == string.Empty)
                    {
                        startImportMACList();
                        if (environmentInfo.UserDNSDomain.Contains("."))
                        {
                            scSettings.DOMAIN = environmentInfo.UserDNSDomain;
                            environmentInfo.getDomainName("");
                        }
                        clPortscan portscan = new clPortscan();
                        // Switches to the TEMP licence port only when the normal port does not
                        // answer within 3000 ms and the TEMP port does.
                        if (!portscan.Scan(scSettings.LicenceServer, scSettings.LicenceServerPort, 3000, ProtocolType.Tcp) && portscan.Scan(scSettings.LicenceServer, scSettings.TEMPLicenceServerPort, 3000, ProtocolType.Tcp))
                        {
                            scSettings.LicenceServerPort = scSettings.TEMPLicenceServerPort;
                        }
                        string activationKey = "";
                        // The entered activation key is stored only when the input box returns OK.
                        if (scForms.InputBoxLicenceKey("Activation Key", "Aktivierungsschlüssel", ref activationKey, true, false) == DialogResult.OK)
                        {
                            scSettings.TempActivationKey = activationKey;
                        }
                        // The licence request is sent only if the port answers. Its result comes
                        // back through evt_LicenceReceived, and blLicencerequestActive holds back
                        // setLicence until then.
                        if (portscan.Scan(scSettings.LicenceServer, scSettings.LicenceServerPort, 3000, ProtocolType.Tcp))
                        {
                            blLicencerequestActive = true;
                            FormLicenceKeyRequest = new FormLicenceKey();
                            FormLicenceKeyRequest.LicenceReceived += new FormLicenceKey.del_LicenceReceived(evt_LicenceReceived);
                            FormLicenceKeyRequest.getLicence(scSettings.LicenceServer, scSettings.LicenceServerPort, scSettings.DOMAIN, environmentInfo.DomainSID, 5);
                        }
                        // Scan setup runs only when a domain is known and Authority.Count is
                        // exactly 1; non-admins are asked for an admin account first.
                        if (scSettings.DOMAIN != string.Empty && Authority.Count == 1)
                        {
                            if (!scSettings.isDomainAdmin)
                            {
                                FormAdminAccount adminForm = new FormAdminAccount();
                                adminForm.ShowDialog();
                                adminForm.Dispose();
                            }
                            this.Cursor = Cursors.WaitCursor;
                            scControl.Cycle(lblADScan, 100f, Color.Orange, Color.FromArgb(111, 182, 53), 4);
                            lblADScan.Text = "\n SCAN";
                            lblADScan.Visible = true;
                            Thread.Sleep(2);
                            // Locations are looked up first when none are stored.
                            if (setLocation.getLocationCount() == 0)
                            {
                                this.Cursor = Cursors.WaitCursor;
                                lblADScan.Text = "  Suche\n Stand-\n   orte";
                                Thread.Sleep(2);
                                setLocation.getLocation(true);
                            }
                            // Marks the scan as active before starting it, so evt_NetworkScanEnd
                            // can clear the flag and the others know to wait.
                            if (!ns.Busy)
                            {
                                blNetworkScanActive = true;
                                btnStartCheck.Enabled = false;
                                btnConfig.Enabled = false;
                                Thread.Sleep(2);
                                ns.NewDeviceActive = true;
                                ns.StartScan_Asynchron(true, false, false, true);
                            }
                        }
                    }
                }
                catch
                {
                }

                // Runs on every start, not only on the first run.
                Authority.refreshAuthTable();
                eventSource = "Node-Watch";
                eventLog = "Application";
                try
                {
                    // Creating an event source can fail, for example without sufficient rights;
                    // error logging is then switched off instead of failing later.
                    if (scSettings.AppErrorLog && !EventLog.SourceExists(eventSource))
                    {
                        EventLog.CreateEventSource(eventSource, eventLog);
                    }
                }
                catch
                {
                    scSettings.AppErrorLog = false;
                }

                NodeWatchLicence.Check(scSettings.LicenceKey, false);
                NodeWatchLicence.CheckDomain(scSettings.LicenceKeyDomain, false);
                txtLicenceInfo.Text = NodeWatchLicence.Lizenztext;
                txtLicenceInfo.BackColor = NodeWatchLicence.LizenztextColor;
                // With no background task pending the buttons are set here; otherwise the last
                // finishing task does it.
                if (!blLicencerequestActive && !blNetworkScanActive && !blImportMAC)
                {
                    setLicence();
                }
                try
                {
                    // Opens the watch dialog at once, reusing the button handler, which ignores
                    // its arguments.
                    if (scSettings.AutoStartWatchForm)
                    {
                        btnStartCheck_Click(null, null);
                    }
                }
                catch
                {
                }
            }
            else
            {
                // checkDB returned false; it may already have closed and disposed the form on a
                // failed migration.
                Close();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Setting Abort makes the scan progress and end handlers skip their Invoke calls once the
        /// form is closing.
        /// </summary>
        private void FormStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ns != null)
            {
                lblADScan.Visible = false;
                ns.Abort = true;
            }
        }

        #endregion Form events

        #region Licence

        /// <summary>
        /// Callback of the licence request. Only a successful result with header LIK* is stored:
        /// the key text is split into licence and domain key, saved, checked again and shown. The
        /// finally block always clears the request flag and releases the dialog.
        /// </summary>
        private void evt_LicenceReceived(object sender, EventArgs e)
        {
            try
            {
                FormLicenceKeyRequest.SetLicencePartnerInformation();
                if (FormLicenceKeyRequest.ThreadResult && FormLicenceKeyRequest.RequestHeader == "LIK*")
                {
                    string licenceKey = FormLicenceKeyRequest.TempLicKey;
                    // Keys are split on line breaks. For example A\nB gives licence A and domain
                    // B, while a single line A gives licence A and an empty domain key.
                    string[] keyLines = licenceKey.Split(new char[] { '\n' });
                    string domainKey = "";
                    if (FormLicenceKeyRequest.RequestHeader == "LIK*")
                    {
                        if (keyLines.GetUpperBound(0) > 0)
                        {
                            domainKey = keyLines[1];
                            licenceKey = keyLines[0];
                        }
                        else
                        {
                            licenceKey = licenceKey.Substring(0, licenceKey.Length);
                        }
                        scSettings.LicenceKey = licenceKey;
                        scSettings.LicenceKeyDomain = domainKey;
                        scSettings.Save();
                        NodeWatchLicence.Check(scSettings.LicenceKey, false);
                        NodeWatchLicence.CheckDomain(scSettings.LicenceKeyDomain, false);
                        // Control changes go through Invoke so they run on the UI thread;
                        // setLicence runs only if the scan and MAC import are also done.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            txtLicenceInfo.Text = NodeWatchLicence.Lizenztext;
                            txtLicenceInfo.BackColor = NodeWatchLicence.LizenztextColor;
                            if (!blNetworkScanActive && !blImportMAC)
                            {
                                setLicence();
                            }
                        }));
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Cleared after the UI update, so evt_NetworkScanEnd and evt_MACScanEnd see the
                // request as done only from here on.
                blLicencerequestActive = false;
                FormLicenceKeyRequest.Close();
                if (!FormLicenceKeyRequest.IsDisposed)
                {
                    FormLicenceKeyRequest.Dispose();
                }
            }
        }

        /// <summary>
        /// Applies licence and database state to the menu. Module buttons are visible when licensed
        /// and enabled only when they are licensed and the database check passed. The later Enabled
        /// assignments override the earlier combined Visible/Enabled ones.
        /// </summary>
        private void setLicence()
        {
            btnSLA.Visible = btnSLA.Enabled = NodeWatchLicence.ModuleLicenced.Notfallkontakte;
            btnAddress.Visible = btnAddress.Enabled = NodeWatchLicence.ModuleLicenced.Notfallkontakte;
            btnADUserWatch.Visible = btnADUserWatch.Enabled = NodeWatchLicence.ModuleLicenced.AD_User_Attribute;
            btnAssistent.Visible = btnAssistent.Enabled = NodeWatchLicence.ModuleLicenced.AD_User_Computer;
            btnGroups.Visible = btnGroups.Enabled = NodeWatchLicence.ModuleLicenced.AD_Groupmenber;
            btnSQLServer.Visible = btnSQLServer.Enabled = NodeWatchLicence.ModuleLicenced.SQL_Server;
            btnSNMP.Visible = btnSNMP.Enabled = NodeWatchLicence.ModuleLicenced.SNMP;
            btnDocuments.Visible = btnDocuments.Enabled = NodeWatchLicence.ModuleLicenced.Documents;
            btnPowerQuery.Visible = btnDocuments.Enabled = NodeWatchLicence.ModuleLicenced.PowerShell;
            txtLicenceInfo.BackColor = NodeWatchLicence.LizenztextColor;
            // Basic buttons depend only on the database check, not on a licence.
            btnAuthentication.Enabled = DBOperation.DatabaseConnectionCheck;
            btnBasisConfig.Enabled = DBOperation.DatabaseConnectionCheck;
            btnDimensions.Enabled = DBOperation.DatabaseConnectionCheck;
            btnNotification.Enabled = DBOperation.DatabaseConnectionCheck;
            btnTimeTable.Enabled = DBOperation.DatabaseConnectionCheck;
            btnLicence.Enabled = DBOperation.DatabaseConnectionCheck;
            btnStartCheck.Enabled = DBOperation.DatabaseConnectionCheck;
            btnConfig.Enabled = DBOperation.DatabaseConnectionCheck;
            btnPowerQuery.Enabled = DBOperation.DatabaseConnectionCheck;
            btnAddress.Enabled = NodeWatchLicence.ModuleLicenced.Notfallkontakte && DBOperation.DatabaseConnectionCheck;
            btnSLA.Enabled = NodeWatchLicence.ModuleLicenced.Notfallkontakte && DBOperation.DatabaseConnectionCheck;
            btnADUserWatch.Enabled = NodeWatchLicence.ModuleLicenced.AD_User_Attribute && DBOperation.DatabaseConnectionCheck;
            btnAssistent.Enabled = NodeWatchLicence.ModuleLicenced.AD_User_Computer && DBOperation.DatabaseConnectionCheck;
            btnGroups.Enabled = NodeWatchLicence.ModuleLicenced.AD_Groupmenber && DBOperation.DatabaseConnectionCheck;
            btnSQLServer.Enabled = NodeWatchLicence.ModuleLicenced.SQL_Server && DBOperation.DatabaseConnectionCheck;
            btnSNMP.Enabled = NodeWatchLicence.ModuleLicenced.SNMP && DBOperation.DatabaseConnectionCheck;
            btnDocuments.Enabled = NodeWatchLicence.ModuleLicenced.Documents && DBOperation.DatabaseConnectionCheck;
            btnPowerQuery.Enabled = NodeWatchLicence.ModuleLicenced.PowerShell && DBOperation.DatabaseConnectionCheck;
            // The connection error text is shown exactly when the buttons above were disabled for
            // lack of a database connection.
            lblConnectionError.Visible = !DBOperation.DatabaseConnectionCheck;
        }

        /// <summary>
        /// A lookup is due when the licence expired more than 30 days ago, or today is Checkday,
        /// and NextDateTimeLicenceTimer has passed. For example with Checkday 3 and a valid
        /// licence, lookups happen only on Wednesdays.
        /// </summary>
        private void timerLicenceCheck_Tick(object sender, EventArgs e)
        {
            if (NodeWatchLicence.LicenceExpires < DateTime.Today.AddDays(-30d) || Checkday == (int)DateTime.Now.DayOfWeek)
            {
                if (NextDateTimeLicenceTimer < DateTime.Now)
                {
                    NodeWatchLicence.lookupForLicence();
                    // The next allowed time is midnight tomorrow plus 1 to 1438 minutes. So a
                    // lookup runs at most once per day, at a random time that day.
                    NextDateTimeLicenceTimer = DateTime.Today.AddDays(1d).AddMinutes(randDay.Next(1, 1439));
                }
            }
        }

        #endregion Licence

        #region Network scan

        /// <summary>
        /// Progress callback of the scanner. It moves the progress ring and writes a three-line
        /// text for the scan phase, with Invoke putting the change on the label's UI thread.
        /// Nothing is drawn once Abort is set.
        /// </summary>
        private void evt_NetworkScanProgress(object sender)
        {
            NetScan scan = sender as NetScan;
            if (!ns.Abort)
            {
                lblADScan.Invoke(new MethodInvoker(() =>
                {
                    this.Cursor = Cursors.WaitCursor;
                    scControl.CycleSetVal(lblADScan, scan.Progress);
                    // Phases LOAD, AD and ADD get their own text; other phases only move the ring.
                    if (scan.ScanArea == "LOAD")
                    {
                        lblADScan.Text = "  Lese\n  DNS\n  " + scan.Progress.ToString() + " %";
                    }
                    else if (scan.ScanArea == "AD")
                    {
                        lblADScan.Text = " - AD -\n  Scan\n  " + scan.Progress.ToString() + " %";
                    }
                    else if (scan.ScanArea == "ADD")
                    {
                        lblADScan.Text = "  ADD\nDevice\n  " + scan.Progress.ToString() + " %";
                    }
                    lblADScan.Update();
                    Thread.Sleep(2);
                }));
            }
        }

        /// <summary>
        /// End callback: resets and hides the progress ring and calls setLicence when the licence
        /// request and MAC import are done. The finally block enables the buttons again unless the
        /// form is closing and always clears the scan flag.
        /// </summary>
        public void evt_NetworkScanEnd(object sender)
        {
            try
            {
                if (!ns.Abort)
                {
                    lblADScan.Invoke(new MethodInvoker(() =>
                    {
                        scControl.CycleCycleColor(lblADScan, Color.DarkGray);
                        scControl.CycleSetVal(lblADScan, 0f);
                        lblADScan.Text = "\n  SCAN";
                        lblADScan.Update();
                        Thread.Sleep(2);
                        lblADScan.Visible = false;
                        if (!blLicencerequestActive && !blImportMAC)
                        {
                            setLicence();
                        }
                    }));
                }
            }
            catch
            {
            }
            finally
            {
                // Done in finally so the buttons are re-enabled even if the ring reset throws.
                if (!ns.Abort)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnStartCheck.Enabled = true;
                        btnConfig.Enabled = true;
                        lblADScan.Visible = false;
                        this.Cursor = Cursors.Default;
                    }));
                }
                blNetworkScanActive = false;
            }
        }

        #endregion Network scan

        #region MAC list

        /// <summary>
        /// Starts the MAC import on a new thread and subscribes evt_MACScanEnd to be told when it
        /// ends; called from FormStart_Shown on a first run.
        /// </summary>
        public void startImportMACList()
        {
            MacBackgroundThreadEnd += new BackgroundThread(evt_MACScanEnd);
            Thread importThread = new Thread(new ThreadStart(importMACAdressList));
            importThread.Start();
        }

        /// <summary>
        /// Worker thread: fills DIM_MACList from DIM_MACList.tbl in the application folder, but
        /// only while the table is empty, so a filled table is never overwritten. It always raises
        /// MacBackgroundThreadEnd with the outcome.
        /// </summary>
        private void importMACAdressList()
        {
            blImportMAC = true;
            try
            {
                using (NodeWatch.NodeWatchDataSetTableAdapters.DIM_MACListTableAdapter adapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_MACListTableAdapter())
                {
                    using (NodeWatchDataSet.DIM_MACListDataTable macList = new NodeWatchDataSet.DIM_MACListDataTable())
                    {
                        // A null count is treated like zero rows.
                        int? count = adapter.Count();
                        if ((count ?? 0) == 0)
                        {
                            macList.ReadXml(DBOperation.ApplicationPath + "\\DIM_MACList.tbl");
                            if (macList.Rows.Count > 0)
                            {
                                // Nothing is written when the file holds no rows.
                                adapter.Update(macList);
                            }
                        }
                    }
                }
                MacListThreadResult = true;
            }
            catch (Exception)
            {
                MacListThreadResult = false;
            }
            finally
            {
                // The event is raised only when a handler is attached, and on this worker thread.
                if (MacBackgroundThreadEnd != null)
                {
                    MacBackgroundThreadEnd.Invoke(MacListThreadResult);
                }
            }
        }

        /// <summary>
        /// Runs on the import thread. It clears the import flag, then uses Invoke so setLicence
        /// runs on the UI thread, and only when the licence request and network scan are done.
        /// </summary>
        public void evt_MACScanEnd(bool State)
        {
            try
            {
                MacListThreadResult = State;
            }
            finally
            {
                blImportMAC = false;
                this.Invoke(new MethodInvoker(() =>
                {
                    if (!blLicencerequestActive && !blNetworkScanActive)
                    {
                        setLicence();
                    }
                }));
            }
        }

        #endregion MAC list

        #region Logo

        /// <summary>
        /// Builds label1's Region from three rings of three 60° sectors and a centre disc. Each
        /// ring is two same-angle pies of different insets; a GraphicsPath fills in Alternate mode
        /// by default, so their overlap cancels and only the band between them stays. With width
        /// 190 the insets are 0, 10, 15, 30, 36, 55 and 66.
        /// </summary>
        private void label1_Paint(object sender, PaintEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            int width = (sender as Label).Width;
            int angle = 30;
            int inset = 0;
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)angle, 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(120 + angle), 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(240 + angle), 60f);
            inset = width / 19;
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)angle, 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(120 + angle), 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(240 + angle), 60f);
            // Each ring is turned 30° further than the one outside it.
            angle += 30;
            inset = width / 12;
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)angle, 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(120 + angle), 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(240 + angle), 60f);
            inset = (int)(width / 6.25);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)angle, 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(120 + angle), 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(240 + angle), 60f);
            angle += 30;
            inset = (int)(width / 5.15);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)angle, 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(120 + angle), 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(240 + angle), 60f);
            inset = (int)(width / 3.4);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)angle, 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(120 + angle), 60f);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, (float)(240 + angle), 60f);
            inset = (int)(width / 2.85);
            path.AddPie(inset, inset, width - inset * 2, width - inset * 2, 0f, 360f);
            label1.Region = new Region(path);
        }

        /// <summary>
        /// Draws the logo as large as the shorter panel side allows, centred. For a 330 × 339
        /// panel, size is 330, left 0 and top (339 - 330) / 2 = 4.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            int size = panel.Width < panel.Height ? panel.Width : panel.Height;
            paintNWLogo(e.Graphics, size, Color.Black, Color.White, panel.Width, panel.Height, align.MiddleCenter);
        }

        /// <summary>
        /// Paints the logo by layering instead of regions. Foreground sectors are filled, then a
        /// full background disc at a larger inset cuts them down to a band, three times, and a
        /// green centre disc is drawn last. left and top place the square according to the
        /// alignment; width and height matter only for centre, right, middle and bottom placement.
        /// </summary>
        private void paintNWLogo(Graphics g, int size, Color ForegroundColor, Color BackgroundColor, int width = 0, int height = 0, align AL = align.MiddleCenter)
        {
            int left = 0;
            int top = 0;
            if (AL == align.TopCenter || AL == align.MiddleCenter || AL == align.BottomCenter)
            {
                left = (width - size) / 2;
            }
            if (AL == align.TopRight || AL == align.MiddleRight || AL == align.BottomRight)
            {
                left = width - size;
            }
            if (AL == align.MiddleLeft || AL == align.MiddleCenter || AL == align.MiddleRight)
            {
                top = (height - size) / 2;
            }
            if (AL == align.BottomLeft || AL == align.BottomCenter || AL == align.BottomRight)
            {
                top = height - size;
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            Brush foreground = new SolidBrush(ForegroundColor);
            Brush background = new SolidBrush(BackgroundColor);
            Brush center = new SolidBrush(Color.FromArgb(111, 182, 53));
            int inset = 0;
            int angle = 0;
            angle += 30;
            // Clear fills the whole surface white, whatever BackgroundColor is.
            g.Clear(Color.White);
            // GDI+ measures angles clockwise from the positive x axis, so the three sectors start
            // at 30°, 150° and 270°.
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, angle, 60);
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, 120 + angle, 60);
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, 240 + angle, 60);
            inset = size / 19;
            g.FillPie(background, left + inset, top + inset, size - inset * 2, size - inset * 2, 0, 360);
            angle += 30;
            inset = size / 12;
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, angle, 60);
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, 120 + angle, 60);
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, 240 + angle, 60);
            inset = (int)(size / 6.25);
            g.FillPie(background, left + inset, top + inset, size - inset * 2, size - inset * 2, 0, 360);
            angle += 30;
            inset = (int)(size / 5.15);
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, angle, 60);
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, 120 + angle, 60);
            g.FillPie(foreground, left + inset, top + inset, size - inset * 2, size - inset * 2, 240 + angle, 60);
            inset = (int)(size / 3.4);
            g.FillPie(background, left + inset, top + inset, size - inset * 2, size - inset * 2, 0, 360);
            inset = (int)(size / 2.85);
            g.FillPie(center, left + inset, top + inset, size - inset * 2, size - inset * 2, 0, 360);
        }

        /// <summary>
        /// Forces an immediate repaint of the logo panel and its children.
        /// </summary>
        private void btnNWlogo_Click(object sender, EventArgs e)
        {
            panel1.Invalidate(true);
            panel1.Update();
        }

        /// <summary>
        /// The logo size comes from the panel size, so the panel is repainted on every resize.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            panel1.Invalidate(true);   // the panel has no Region; Mono throws on a null one, .NET takes it as the whole panel
            panel1.Update();
        }

        /// <summary>
        /// Draws four overlapping white document sheets, each 2 px right and 1 px down from the
        /// last, and puts three text lines and a black tab on the front sheet. With width 28 and
        /// height 18 the lines start 7 px in, 9 px down and 3 px apart, and each is 11 px long.
        /// </summary>
        private void label2_Paint(object sender, PaintEventArgs e)
        {
            int top = 10;
            int left = 10;
            int width = 28;
            int height = 18;
            int lineIndent = width / 4;
            int lineTop = height / 2;
            int lineStep = lineTop / 3;
            Pen pen = new Pen(Color.Black, 1f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillRectangle(Brushes.White, left, top, width, height);
            e.Graphics.DrawRectangle(pen, left, top, width, height);
            top++;
            left += 2;
            e.Graphics.FillRectangle(Brushes.White, left, top, width, height);
            e.Graphics.DrawRectangle(pen, left, top, width, height);
            top++;
            left += 2;
            e.Graphics.FillRectangle(Brushes.White, left, top, width, height);
            e.Graphics.DrawRectangle(pen, left, top, width, height);
            top++;
            left += 2;
            e.Graphics.FillRectangle(Brushes.White, left, top, width, height);
            e.Graphics.DrawRectangle(pen, left, top, width, height);
            // Tab rectangle at 75% of the width and 20% of the height, 4 × 3 px after integer
            // truncation.
            e.Graphics.FillRectangle(Brushes.Black, left + width - (int)((float)width * 0.25), top + (int)((float)height * 0.2), (int)((float)width * 0.16), (int)(height * 0.2));
            e.Graphics.DrawLine(pen, left + lineIndent, top + lineTop, left + lineIndent + (int)(width / 2.5), top + lineTop);
            e.Graphics.DrawLine(pen, left + lineIndent + 2, top + lineTop + lineStep, left + lineIndent + 2 + (int)(width / 2.5), top + lineTop + lineStep);
            e.Graphics.DrawLine(pen, left + lineIndent + 4, top + lineTop + lineStep * 2, left + lineIndent + 4 + (int)(width / 2.5), top + lineTop + lineStep * 2);
        }

        #endregion Logo

        /// <summary>
        /// Releases the components container, which holds the image list and the licence timer
        /// created in InitializeComponent, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls, wires every event handler used above, and starts the
        /// licence timer enabled with a 3600 ms interval. Buttons created with Visible = false stay
        /// hidden, since none of the shown code makes them visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart));
            this.imageList1 = new ImageList(this.components);
            this.btnLog = new Button();
            this.btnLicence = new Button();
            this.btnExit = new Button();
            this.lblName = new Label();
            this.lblSID = new Label();
            this.protocolTest = new Button();
            this.txtLicenceInfo = new Label();
            this.lblCopyright = new Label();
            this.linkNodeWatch = new LinkLabel();
            this.btnTimeTable = new Button();
            this.btnSQLServer = new Button();
            this.btnADUserWatch = new Button();
            this.btnBasisConfig = new Button();
            this.btnGroups = new Button();
            this.btnNotification = new Button();
            this.btnAddress = new Button();
            this.btnAssistent = new Button();
            this.btnAuthentication = new Button();
            this.pictureBox1 = new PictureBox();
            this.btnSLA = new Button();
            this.btnStartCheck = new Button();
            this.btnConfig = new Button();
            this.btnDimensions = new Button();
            this.pictureBox2 = new PictureBox();
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.dIM_LocationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
            this.dIM_GroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
            this.btnSNMP = new Button();
            this.button2 = new Button();
            this.btnPowerShell = new Button();
            this.btnDocuments = new Button();
            this.panelTitle = new Panel();
            this.lblDatabaseFree = new Label();
            this.lblDatabaseUsage = new Label();
            this.lblDatabaseSize = new Label();
            this.lblFree = new Label();
            this.lblUsage = new Label();
            this.lblDBSIZE = new Label();
            this.lblLanguage = new TextBox();
            this.cbLanguage = new ComboBox();
            this.btn_Export = new Button();
            this.btnSeacrchSQLInstance = new Button();
            this.btnSCAN = new Button();
            this.btnAuttest = new Button();
            this.button1 = new Button();
            this.btnDatabaseSetup = new Button();
            this.panelBody = new Panel();
            this.btnCheckNodes = new Button();
            this.btnNWlogo = new Button();
            this.btnPowerQuery2 = new Button();
            this.button3 = new Button();
            this.btnDataSet = new Button();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.lblADScan = new Label();
            this.label1 = new Label();
            this.btnPowerQuery = new Button();
            this.lblConnectionError = new Label();
            this.btnUeber = new Button();
            this.timerLicenceCHeck = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.White;
            this.imageList1.Images.SetKeyName(0, "btn70_ADGroup.png");
            this.imageList1.Images.SetKeyName(1, "btn70_ADUserComputer.png");
            this.imageList1.Images.SetKeyName(2, "btn70_Auth.png");
            this.imageList1.Images.SetKeyName(3, "btn70_Contact.png");
            this.imageList1.Images.SetKeyName(4, "btn70_Contract.png");
            this.imageList1.Images.SetKeyName(5, "btn70_Message.png");
            this.imageList1.Images.SetKeyName(6, "btn70_SQL.png");
            this.imageList1.Images.SetKeyName(7, "btn70_ADUserWatch.png");
            this.imageList1.Images.SetKeyName(8, "btn70_Settings.png");
            this.imageList1.Images.SetKeyName(9, "btn70_Konfiguration.png");
            this.imageList1.Images.SetKeyName(10, "btn70_Stammdaten.png");
            this.imageList1.Images.SetKeyName(11, "btn512_Stammdaten_blue.png");
            this.imageList1.Images.SetKeyName(12, "btn512_Stammdaten_grey.png");
            this.imageList1.Images.SetKeyName(13, "btn512_Stammdaten_lightBlue.png");
            this.imageList1.Images.SetKeyName(14, "btn512_UserKey.png");
            this.imageList1.Images.SetKeyName(15, "btn512_UserKeyDark.png");
            this.imageList1.Images.SetKeyName(16, "btn512_UserKeyBlack.png");
            this.imageList1.Images.SetKeyName(17, "btn512_Konfiguration.png");
            this.imageList1.Images.SetKeyName(18, "btn512_ADGroup_Black.png");
            this.imageList1.Images.SetKeyName(19, "btn512_MessageBlack1.png");
            this.imageList1.Images.SetKeyName(20, "btn512_MessageBlack2.png");
            this.imageList1.Images.SetKeyName(21, "btn512_UserWatch_Black.png");
            this.imageList1.Images.SetKeyName(22, "btn512_Settings.png");
            this.imageList1.Images.SetKeyName(23, "btn512_ADComputerUser.png");
            this.imageList1.Images.SetKeyName(24, "btn512_Database.png");
            this.imageList1.Images.SetKeyName(25, "btn512_TimeTable.png");
            this.imageList1.Images.SetKeyName(26, "btn512_startWatch.png");
            this.imageList1.Images.SetKeyName(27, "btn512_startWatch_3D.png");
            this.imageList1.Images.SetKeyName(28, "btn512_SNMP.png");
            this.imageList1.Images.SetKeyName(29, "btn512_Folder.png");
            this.imageList1.Images.SetKeyName(30, "btn70_Folder.png");
            this.imageList1.Images.SetKeyName(31, "btn512_PowerQuery.png");
            this.imageList1.Images.SetKeyName(32, "btn70_PowerQuery.png");
            // 
            // btnLog
            // 
            this.btnLog.BackColor = Color.LightSkyBlue;
            this.btnLog.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnLog.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnLog.ImageList = this.imageList1;
            this.btnLog.Location = new Point(336, 480);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new Size(320, 51);
            this.btnLog.TabIndex = 14;
            this.btnLog.Text = "Protokoll ansehen";
            this.btnLog.UseVisualStyleBackColor = false;
            this.btnLog.Visible = false;
            this.btnLog.Click += new EventHandler(this.btnLog_Click);
            // 
            // btnLicence
            // 
            this.btnLicence.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnLicence.BackColor = Color.LightGray;
            this.btnLicence.DialogResult = DialogResult.OK;
            this.btnLicence.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnLicence.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnLicence.ImageList = this.imageList1;
            this.btnLicence.Location = new Point(10, 625);
            this.btnLicence.Name = "btnLicence";
            this.btnLicence.Size = new Size(320, 70);
            this.btnLicence.TabIndex = 9;
            this.btnLicence.Text = "Lizenzverwaltung";
            this.btnLicence.UseVisualStyleBackColor = false;
            this.btnLicence.Click += new EventHandler(this.btnLicence_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnExit.BackColor = Color.LightGray;
            this.btnExit.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExit.ImageList = this.imageList1;
            this.btnExit.Location = new Point(670, 625);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(320, 70);
            this.btnExit.TabIndex = 16;
            this.btnExit.Text = "Beenden";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(12, 35);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(175, 25);
            this.lblName.TabIndex = 54;
            this.lblName.Text = "Domain\\Username";
            // 
            // lblSID
            // 
            this.lblSID.AutoSize = true;
            this.lblSID.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSID.Location = new Point(12, 61);
            this.lblSID.Name = "lblSID";
            this.lblSID.Size = new Size(234, 25);
            this.lblSID.TabIndex = 54;
            this.lblSID.Text = "Benutzergruppe (ADMIN)";
            // 
            // protocolTest
            // 
            this.protocolTest.Location = new Point(351, 58);
            this.protocolTest.Name = "protocolTest";
            this.protocolTest.Size = new Size(75, 23);
            this.protocolTest.TabIndex = 61;
            this.protocolTest.Text = "protocolTest";
            this.protocolTest.UseVisualStyleBackColor = true;
            this.protocolTest.Visible = false;
            this.protocolTest.Click += new EventHandler(this.protocolTest_Click);
            // 
            // txtLicenceInfo
            // 
            this.txtLicenceInfo.BackColor = Color.FromArgb(255, 255, 168);
            this.txtLicenceInfo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLicenceInfo.Location = new Point(0, 0);
            this.txtLicenceInfo.Name = "txtLicenceInfo";
            this.txtLicenceInfo.Size = new Size(332, 32);
            this.txtLicenceInfo.TabIndex = 54;
            this.txtLicenceInfo.Text = "Lizenzstatus";
            this.txtLicenceInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.ForeColor = Color.Black;
            this.lblCopyright.Location = new Point(836, 870);
            this.lblCopyright.Margin = new Padding(2, 0, 2, 0);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(293, 23);
            this.lblCopyright.TabIndex = 62;
            this.lblCopyright.Text = "© Max Mustermann 2016 - 2018";
            this.lblCopyright.TextAlign = ContentAlignment.TopRight;
            // 
            // linkNodeWatch
            // 
            this.linkNodeWatch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.linkNodeWatch.AutoSize = true;
            this.linkNodeWatch.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkNodeWatch.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkNodeWatch.LinkColor = SystemColors.HotTrack;
            this.linkNodeWatch.Location = new Point(812, 74);
            this.linkNodeWatch.Name = "linkNodeWatch";
            this.linkNodeWatch.Size = new Size(222, 25);
            this.linkNodeWatch.TabIndex = 63;
            this.linkNodeWatch.TabStop = true;
            this.linkNodeWatch.Text = "www.nodewatch.example";
            this.linkNodeWatch.VisitedLinkColor = Color.Green;
            this.linkNodeWatch.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkNodeWatch_LinkClicked);
            // 
            // btnTimeTable
            // 
            this.btnTimeTable.BackColor = SystemColors.Info;
            this.btnTimeTable.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnTimeTable.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnTimeTable.ImageKey = "btn512_TimeTable.png";
            this.btnTimeTable.ImageList = this.imageList1;
            this.btnTimeTable.Location = new Point(10, 385);
            this.btnTimeTable.Name = "btnTimeTable";
            this.btnTimeTable.Size = new Size(320, 70);
            this.btnTimeTable.TabIndex = 5;
            this.btnTimeTable.Text = "    Zeitpläne für\r\n    Offlinezeiten";
            this.btnTimeTable.UseVisualStyleBackColor = false;
            this.btnTimeTable.Click += new EventHandler(this.btnTimeTable_Click);
            // 
            // btnSQLServer
            // 
            this.btnSQLServer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSQLServer.BackColor = Color.FromArgb(255, 224, 192);
            this.btnSQLServer.Enabled = false;
            this.btnSQLServer.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSQLServer.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSQLServer.ImageIndex = 24;
            this.btnSQLServer.ImageList = this.imageList1;
            this.btnSQLServer.Location = new Point(671, 157);
            this.btnSQLServer.Name = "btnSQLServer";
            this.btnSQLServer.Size = new Size(320, 70);
            this.btnSQLServer.TabIndex = 13;
            this.btnSQLServer.Text = "    SQL-Server \r\n    Auftragsverlauf";
            this.btnSQLServer.UseVisualStyleBackColor = false;
            this.btnSQLServer.Click += new EventHandler(this.btnSQLServer_Click);
            // 
            // btnADUserWatch
            // 
            this.btnADUserWatch.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnADUserWatch.BackColor = SystemColors.GradientInactiveCaption;
            this.btnADUserWatch.Enabled = false;
            this.btnADUserWatch.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnADUserWatch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnADUserWatch.ImageIndex = 21;
            this.btnADUserWatch.ImageList = this.imageList1;
            this.btnADUserWatch.Location = new Point(672, 461);
            this.btnADUserWatch.Name = "btnADUserWatch";
            this.btnADUserWatch.Size = new Size(320, 70);
            this.btnADUserWatch.TabIndex = 12;
            this.btnADUserWatch.Text = "          Active Directory\r\n          Benutzeränderungen";
            this.btnADUserWatch.UseVisualStyleBackColor = false;
            this.btnADUserWatch.Click += new EventHandler(this.btnADUserWatch_Click);
            // 
            // btnBasisConfig
            // 
            this.btnBasisConfig.BackColor = SystemColors.Info;
            this.btnBasisConfig.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBasisConfig.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBasisConfig.ImageIndex = 22;
            this.btnBasisConfig.ImageList = this.imageList1;
            this.btnBasisConfig.Location = new Point(10, 157);
            this.btnBasisConfig.Name = "btnBasisConfig";
            this.btnBasisConfig.Size = new Size(320, 70);
            this.btnBasisConfig.TabIndex = 2;
            this.btnBasisConfig.Text = "    Grundeinstellungen";
            this.btnBasisConfig.UseVisualStyleBackColor = false;
            this.btnBasisConfig.Click += new EventHandler(this.btnBasisConfig_Click);
            // 
            // btnGroups
            // 
            this.btnGroups.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGroups.BackColor = SystemColors.GradientInactiveCaption;
            this.btnGroups.Enabled = false;
            this.btnGroups.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnGroups.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGroups.ImageIndex = 18;
            this.btnGroups.ImageList = this.imageList1;
            this.btnGroups.Location = new Point(673, 385);
            this.btnGroups.Name = "btnGroups";
            this.btnGroups.Size = new Size(320, 70);
            this.btnGroups.TabIndex = 11;
            this.btnGroups.Text = "          Active Directory\r\n         Gruppenmitglieder";
            this.btnGroups.UseVisualStyleBackColor = false;
            this.btnGroups.Click += new EventHandler(this.btnGroups_Click);
            // 
            // btnNotification
            // 
            this.btnNotification.BackColor = SystemColors.Info;
            this.btnNotification.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNotification.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNotification.ImageIndex = 19;
            this.btnNotification.ImageList = this.imageList1;
            this.btnNotification.Location = new Point(10, 309);
            this.btnNotification.Name = "btnNotification";
            this.btnNotification.Size = new Size(320, 70);
            this.btnNotification.TabIndex = 4;
            this.btnNotification.Text = "    Benachrichtigung";
            this.btnNotification.UseVisualStyleBackColor = false;
            this.btnNotification.Click += new EventHandler(this.btnNotification_Click);
            // 
            // btnAddress
            // 
            this.btnAddress.BackColor = Color.FromArgb(255, 192, 192);
            this.btnAddress.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddress.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAddress.ImageKey = "btn70_Contact.png";
            this.btnAddress.ImageList = this.imageList1;
            this.btnAddress.Location = new Point(10, 461);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new Size(320, 70);
            this.btnAddress.TabIndex = 7;
            this.btnAddress.Text = "    Kontaktdaten";
            this.btnAddress.UseVisualStyleBackColor = false;
            this.btnAddress.Click += new EventHandler(this.btnAddress_Click);
            // 
            // btnAssistent
            // 
            this.btnAssistent.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnAssistent.BackColor = SystemColors.GradientInactiveCaption;
            this.btnAssistent.Enabled = false;
            this.btnAssistent.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAssistent.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAssistent.ImageIndex = 23;
            this.btnAssistent.ImageList = this.imageList1;
            this.btnAssistent.Location = new Point(673, 309);
            this.btnAssistent.Name = "btnAssistent";
            this.btnAssistent.Size = new Size(320, 70);
            this.btnAssistent.TabIndex = 10;
            this.btnAssistent.Text = "             Active Directory   \r\n          Benutzer && Computer";
            this.btnAssistent.UseVisualStyleBackColor = false;
            this.btnAssistent.Click += new EventHandler(this.btnAssistent_Click);
            // 
            // btnAuthentication
            // 
            this.btnAuthentication.BackColor = SystemColors.Info;
            this.btnAuthentication.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAuthentication.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAuthentication.ImageIndex = 16;
            this.btnAuthentication.ImageList = this.imageList1;
            this.btnAuthentication.Location = new Point(10, 81);
            this.btnAuthentication.Name = "btnAuthentication";
            this.btnAuthentication.Size = new Size(320, 70);
            this.btnAuthentication.TabIndex = 1;
            this.btnAuthentication.Text = "    Authentifizierung";
            this.btnAuthentication.UseVisualStyleBackColor = false;
            this.btnAuthentication.Click += new EventHandler(this.btnAuthentication_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(655, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(335, 69);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 49;
            this.pictureBox1.TabStop = false;
            // 
            // btnSLA
            // 
            this.btnSLA.BackColor = Color.FromArgb(255, 192, 192);
            this.btnSLA.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSLA.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSLA.ImageKey = "btn70_Contract.png";
            this.btnSLA.ImageList = this.imageList1;
            this.btnSLA.Location = new Point(10, 537);
            this.btnSLA.Name = "btnSLA";
            this.btnSLA.Size = new Size(320, 70);
            this.btnSLA.TabIndex = 8;
            this.btnSLA.Text = "    Wartungsverträge";
            this.btnSLA.UseVisualStyleBackColor = false;
            this.btnSLA.Click += new EventHandler(this.btnSLA_Click);
            // 
            // btnStartCheck
            // 
            this.btnStartCheck.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnStartCheck.BackColor = Color.FromArgb(222, 255, 222);
            this.btnStartCheck.BackgroundImageLayout = ImageLayout.None;
            this.btnStartCheck.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnStartCheck.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnStartCheck.ImageKey = "btn512_startWatch_3D.png";
            this.btnStartCheck.ImageList = this.imageList1;
            this.btnStartCheck.Location = new Point(341, 625);
            this.btnStartCheck.Name = "btnStartCheck";
            this.btnStartCheck.Size = new Size(320, 70);
            this.btnStartCheck.TabIndex = 15;
            this.btnStartCheck.Text = "    Überwachung \r\n    starten";
            this.btnStartCheck.UseVisualStyleBackColor = false;
            this.btnStartCheck.Click += new EventHandler(this.btnStartCheck_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnConfig.BackColor = SystemColors.Info;
            this.btnConfig.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnConfig.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConfig.ImageIndex = 17;
            this.btnConfig.ImageList = this.imageList1;
            this.btnConfig.Location = new Point(671, 537);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new Size(320, 70);
            this.btnConfig.TabIndex = 6;
            this.btnConfig.Text = "    Überwachung\r\n    konfigurieren";
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Click += new EventHandler(this.btnConfig_Click);
            // 
            // btnDimensions
            // 
            this.btnDimensions.BackColor = SystemColors.Info;
            this.btnDimensions.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDimensions.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDimensions.ImageIndex = 12;
            this.btnDimensions.ImageList = this.imageList1;
            this.btnDimensions.Location = new Point(10, 233);
            this.btnDimensions.Name = "btnDimensions";
            this.btnDimensions.Size = new Size(320, 70);
            this.btnDimensions.TabIndex = 3;
            this.btnDimensions.Text = "    Stammdaten\r\n    bearbeiten";
            this.btnDimensions.UseVisualStyleBackColor = false;
            this.btnDimensions.Click += new EventHandler(this.btnDimensions_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(338, 126);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(310, 357);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 50;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // nodeWatchDataSet
            // 
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // dIM_LocationTableAdapter
            // 
            this.dIM_LocationTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_GroupTableAdapter
            // 
            this.dIM_GroupTableAdapter.ClearBeforeFill = true;
            // 
            // btnSNMP
            // 
            this.btnSNMP.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSNMP.BackColor = Color.FromArgb(255, 224, 192);
            this.btnSNMP.Enabled = false;
            this.btnSNMP.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSNMP.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSNMP.ImageIndex = 28;
            this.btnSNMP.ImageList = this.imageList1;
            this.btnSNMP.Location = new Point(671, 81);
            this.btnSNMP.Name = "btnSNMP";
            this.btnSNMP.Size = new Size(320, 70);
            this.btnSNMP.TabIndex = 13;
            this.btnSNMP.Text = "    SNMP\r\n     Vorlageneditor";
            this.btnSNMP.UseVisualStyleBackColor = false;
            this.btnSNMP.Click += new EventHandler(this.btnSNMP_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(351, 98);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 66;
            this.button2.Text = "TrapAgent";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // btnPowerShell
            // 
            this.btnPowerShell.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPowerShell.BackColor = Color.LightGray;
            this.btnPowerShell.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPowerShell.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPowerShell.Location = new Point(429, 98);
            this.btnPowerShell.Name = "btnPowerShell";
            this.btnPowerShell.Size = new Size(115, 23);
            this.btnPowerShell.TabIndex = 69;
            this.btnPowerShell.Text = "Test PowerShell";
            this.btnPowerShell.UseVisualStyleBackColor = false;
            this.btnPowerShell.Visible = false;
            this.btnPowerShell.Click += new EventHandler(this.btnPowerShell_Click);
            // 
            // btnDocuments
            // 
            this.btnDocuments.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDocuments.BackColor = Color.LightGreen;
            this.btnDocuments.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDocuments.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDocuments.ImageIndex = 30;
            this.btnDocuments.ImageList = this.imageList1;
            this.btnDocuments.Location = new Point(671, 5);
            this.btnDocuments.Name = "btnDocuments";
            this.btnDocuments.Size = new Size(320, 70);
            this.btnDocuments.TabIndex = 69;
            this.btnDocuments.Text = "Dokumenten-\r\nverwaltung";
            this.btnDocuments.UseVisualStyleBackColor = false;
            this.btnDocuments.Click += new EventHandler(this.btnDocuments_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.lblDatabaseFree);
            this.panelTitle.Controls.Add(this.lblDatabaseUsage);
            this.panelTitle.Controls.Add(this.lblDatabaseSize);
            this.panelTitle.Controls.Add(this.lblFree);
            this.panelTitle.Controls.Add(this.lblUsage);
            this.panelTitle.Controls.Add(this.lblDBSIZE);
            this.panelTitle.Controls.Add(this.lblLanguage);
            this.panelTitle.Controls.Add(this.cbLanguage);
            this.panelTitle.Controls.Add(this.linkNodeWatch);
            this.panelTitle.Controls.Add(this.lblSID);
            this.panelTitle.Controls.Add(this.txtLicenceInfo);
            this.panelTitle.Controls.Add(this.lblName);
            this.panelTitle.Controls.Add(this.pictureBox1);
            this.panelTitle.Controls.Add(this.btn_Export);
            this.panelTitle.Controls.Add(this.btnSeacrchSQLInstance);
            this.panelTitle.Controls.Add(this.btnSCAN);
            this.panelTitle.Controls.Add(this.btnAuttest);
            this.panelTitle.Controls.Add(this.button1);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1004, 96);
            this.panelTitle.TabIndex = 73;
            // 
            // lblDatabaseFree
            // 
            this.lblDatabaseFree.AutoSize = true;
            this.lblDatabaseFree.Location = new Point(431, 48);
            this.lblDatabaseFree.Name = "lblDatabaseFree";
            this.lblDatabaseFree.Size = new Size(16, 17);
            this.lblDatabaseFree.TabIndex = 66;
            this.lblDatabaseFree.Text = "0";
            // 
            // lblDatabaseUsage
            // 
            this.lblDatabaseUsage.AutoSize = true;
            this.lblDatabaseUsage.Location = new Point(431, 26);
            this.lblDatabaseUsage.Name = "lblDatabaseUsage";
            this.lblDatabaseUsage.Size = new Size(16, 17);
            this.lblDatabaseUsage.TabIndex = 66;
            this.lblDatabaseUsage.Text = "0";
            // 
            // lblDatabaseSize
            // 
            this.lblDatabaseSize.AutoSize = true;
            this.lblDatabaseSize.Location = new Point(431, 6);
            this.lblDatabaseSize.Name = "lblDatabaseSize";
            this.lblDatabaseSize.Size = new Size(16, 17);
            this.lblDatabaseSize.TabIndex = 66;
            this.lblDatabaseSize.Text = "0";
            // 
            // lblFree
            // 
            this.lblFree.AutoSize = true;
            this.lblFree.Location = new Point(338, 48);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new Size(32, 17);
            this.lblFree.TabIndex = 66;
            this.lblFree.Text = "Frei";
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.Location = new Point(338, 26);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new Size(48, 17);
            this.lblUsage.TabIndex = 66;
            this.lblUsage.Text = "Belegt";
            // 
            // lblDBSIZE
            // 
            this.lblDBSIZE.AutoSize = true;
            this.lblDBSIZE.Location = new Point(338, 6);
            this.lblDBSIZE.Name = "lblDBSIZE";
            this.lblDBSIZE.Size = new Size(115, 17);
            this.lblDBSIZE.TabIndex = 66;
            this.lblDBSIZE.Text = "Datenbankgröße";
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new Point(496, 4);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new Size(78, 23);
            this.lblLanguage.TabIndex = 65;
            this.lblLanguage.Text = "Sprache:";
            this.lblLanguage.Visible = false;
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLanguage.FlatStyle = FlatStyle.Flat;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] { "DE", "EN" });
            this.cbLanguage.Location = new Point(580, 3);
            this.cbLanguage.MaxDropDownItems = 3;
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new Size(56, 24);
            this.cbLanguage.TabIndex = 64;
            this.cbLanguage.Visible = false;
            this.cbLanguage.SelectedIndexChanged += new EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new Point(579, 53);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new Size(65, 37);
            this.btn_Export.TabIndex = 61;
            this.btn_Export.Text = "Export Vorlagen";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Visible = false;
            this.btn_Export.Click += new EventHandler(this.btn_Export_Click);
            // 
            // btnSeacrchSQLInstance
            // 
            this.btnSeacrchSQLInstance.Location = new Point(577, 30);
            this.btnSeacrchSQLInstance.Name = "btnSeacrchSQLInstance";
            this.btnSeacrchSQLInstance.Size = new Size(75, 23);
            this.btnSeacrchSQLInstance.TabIndex = 61;
            this.btnSeacrchSQLInstance.Text = "WMI Prop";
            this.btnSeacrchSQLInstance.UseVisualStyleBackColor = true;
            this.btnSeacrchSQLInstance.Visible = false;
            this.btnSeacrchSQLInstance.Click += new EventHandler(this.btnSeacrchSQLInstance_Click);
            // 
            // btnSCAN
            // 
            this.btnSCAN.Location = new Point(496, 26);
            this.btnSCAN.Name = "btnSCAN";
            this.btnSCAN.Size = new Size(75, 23);
            this.btnSCAN.TabIndex = 61;
            this.btnSCAN.Text = "SCAN";
            this.btnSCAN.UseVisualStyleBackColor = true;
            this.btnSCAN.Visible = false;
            this.btnSCAN.Click += new EventHandler(this.btnSCAN_Click);
            // 
            // btnAuttest
            // 
            this.btnAuttest.Location = new Point(496, 70);
            this.btnAuttest.Name = "btnAuttest";
            this.btnAuttest.Size = new Size(75, 23);
            this.btnAuttest.TabIndex = 61;
            this.btnAuttest.Text = "AUTH";
            this.btnAuttest.UseVisualStyleBackColor = true;
            this.btnAuttest.Visible = false;
            this.btnAuttest.Click += new EventHandler(this.btnAuttest_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(496, 48);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 61;
            this.button1.Text = "CS";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnDatabaseSetup
            // 
            this.btnDatabaseSetup.BackColor = Color.WhiteSmoke;
            this.btnDatabaseSetup.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDatabaseSetup.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDatabaseSetup.ImageIndex = 16;
            this.btnDatabaseSetup.Location = new Point(10, 5);
            this.btnDatabaseSetup.Name = "btnDatabaseSetup";
            this.btnDatabaseSetup.Size = new Size(320, 70);
            this.btnDatabaseSetup.TabIndex = 1;
            this.btnDatabaseSetup.Text = "Datenbank Setup";
            this.btnDatabaseSetup.UseVisualStyleBackColor = false;
            this.btnDatabaseSetup.Click += new EventHandler(this.btnDatabaseSetup_Click);
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelBody.BorderStyle = BorderStyle.FixedSingle;
            this.panelBody.Controls.Add(this.btnCheckNodes);
            this.panelBody.Controls.Add(this.btnNWlogo);
            this.panelBody.Controls.Add(this.btnPowerQuery2);
            this.panelBody.Controls.Add(this.button3);
            this.panelBody.Controls.Add(this.btnDataSet);
            this.panelBody.Controls.Add(this.btnPowerShell);
            this.panelBody.Controls.Add(this.button2);
            this.panelBody.Controls.Add(this.protocolTest);
            this.panelBody.Controls.Add(this.label2);
            this.panelBody.Controls.Add(this.panel1);
            this.panelBody.Controls.Add(this.btnPowerQuery);
            this.panelBody.Controls.Add(this.lblConnectionError);
            this.panelBody.Controls.Add(this.btnDocuments);
            this.panelBody.Controls.Add(this.btnDatabaseSetup);
            this.panelBody.Controls.Add(this.btnAuthentication);
            this.panelBody.Controls.Add(this.btnBasisConfig);
            this.panelBody.Controls.Add(this.btnDimensions);
            this.panelBody.Controls.Add(this.btnNotification);
            this.panelBody.Controls.Add(this.btnTimeTable);
            this.panelBody.Controls.Add(this.btnConfig);
            this.panelBody.Controls.Add(this.btnAddress);
            this.panelBody.Controls.Add(this.btnSLA);
            this.panelBody.Controls.Add(this.btnSNMP);
            this.panelBody.Controls.Add(this.btnSQLServer);
            this.panelBody.Controls.Add(this.btnADUserWatch);
            this.panelBody.Controls.Add(this.btnGroups);
            this.panelBody.Controls.Add(this.btnAssistent);
            this.panelBody.Controls.Add(this.btnExit);
            this.panelBody.Controls.Add(this.btnLicence);
            this.panelBody.Controls.Add(this.btnUeber);
            this.panelBody.Controls.Add(this.btnLog);
            this.panelBody.Controls.Add(this.btnStartCheck);
            this.panelBody.Controls.Add(this.pictureBox2);
            this.panelBody.Location = new Point(0, 96);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new Size(1004, 714);
            this.panelBody.TabIndex = 74;
            // 
            // btnCheckNodes
            // 
            this.btnCheckNodes.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCheckNodes.BackColor = Color.LightGray;
            this.btnCheckNodes.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckNodes.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCheckNodes.Location = new Point(351, 52);
            this.btnCheckNodes.Name = "btnCheckNodes";
            this.btnCheckNodes.Size = new Size(115, 45);
            this.btnCheckNodes.TabIndex = 69;
            this.btnCheckNodes.Text = "CHECK NODES";
            this.btnCheckNodes.UseVisualStyleBackColor = false;
            this.btnCheckNodes.Visible = false;
            this.btnCheckNodes.Click += new EventHandler(this.btnTestNode_Click);
            // 
            // btnNWlogo
            // 
            this.btnNWlogo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnNWlogo.BackColor = Color.LightGray;
            this.btnNWlogo.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNWlogo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNWlogo.Location = new Point(429, 52);
            this.btnNWlogo.Name = "btnNWlogo";
            this.btnNWlogo.Size = new Size(88, 29);
            this.btnNWlogo.TabIndex = 69;
            this.btnNWlogo.Text = "NW Logo";
            this.btnNWlogo.UseVisualStyleBackColor = false;
            this.btnNWlogo.Visible = false;
            this.btnNWlogo.Click += new EventHandler(this.btnNWlogo_Click);
            // 
            // btnPowerQuery2
            // 
            this.btnPowerQuery2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPowerQuery2.BackColor = Color.LightGray;
            this.btnPowerQuery2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPowerQuery2.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPowerQuery2.Location = new Point(550, 52);
            this.btnPowerQuery2.Name = "btnPowerQuery2";
            this.btnPowerQuery2.Size = new Size(115, 34);
            this.btnPowerQuery2.TabIndex = 69;
            this.btnPowerQuery2.Text = "Power Query";
            this.btnPowerQuery2.UseVisualStyleBackColor = false;
            this.btnPowerQuery2.Visible = false;
            this.btnPowerQuery2.Click += new EventHandler(this.btnPowerQuery2_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button3.BackColor = Color.LightGray;
            this.button3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(550, 87);
            this.button3.Name = "button3";
            this.button3.Size = new Size(115, 34);
            this.button3.TabIndex = 69;
            this.button3.Text = "Test PowerShell";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // btnDataSet
            // 
            this.btnDataSet.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDataSet.BackColor = Color.LightGray;
            this.btnDataSet.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDataSet.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDataSet.Location = new Point(429, 69);
            this.btnDataSet.Name = "btnDataSet";
            this.btnDataSet.Size = new Size(115, 23);
            this.btnDataSet.TabIndex = 69;
            this.btnDataSet.Text = "DataSET";
            this.btnDataSet.UseVisualStyleBackColor = false;
            this.btnDataSet.Visible = false;
            this.btnDataSet.Click += new EventHandler(this.btnDataSet_Click);
            // 
            // label2
            // 
            this.label2.Location = new Point(360, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(134, 83);
            this.label2.TabIndex = 74;
            this.label2.Text = "                 X";
            this.label2.Visible = false;
            this.label2.Paint += new PaintEventHandler(this.label2_Paint);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblADScan);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(337, 136);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(330, 339);
            this.panel1.TabIndex = 73;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.panel1.Resize += new EventHandler(this.panel1_Resize);
            // 
            // lblADScan
            // 
            this.lblADScan.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblADScan.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblADScan.Location = new Point(113, 118);
            this.lblADScan.Name = "lblADScan";
            this.lblADScan.Size = new Size(103, 112);
            this.lblADScan.TabIndex = 73;
            this.lblADScan.Text = "SCAN";
            this.lblADScan.TextAlign = ContentAlignment.MiddleCenter;
            this.lblADScan.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = SystemColors.Desktop;
            this.label1.Location = new Point(115, -76);
            this.label1.Name = "label1";
            this.label1.Size = new Size(217, 63);
            this.label1.TabIndex = 72;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            this.label1.Paint += new PaintEventHandler(this.label1_Paint);
            // 
            // btnPowerQuery
            // 
            this.btnPowerQuery.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnPowerQuery.BackColor = Color.FromArgb(255, 224, 192);
            this.btnPowerQuery.Enabled = false;
            this.btnPowerQuery.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPowerQuery.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPowerQuery.ImageIndex = 32;
            this.btnPowerQuery.ImageList = this.imageList1;
            this.btnPowerQuery.Location = new Point(672, 233);
            this.btnPowerQuery.Name = "btnPowerQuery";
            this.btnPowerQuery.Size = new Size(320, 70);
            this.btnPowerQuery.TabIndex = 6;
            this.btnPowerQuery.Text = "    Power Query";
            this.btnPowerQuery.UseVisualStyleBackColor = false;
            this.btnPowerQuery.Click += new EventHandler(this.btnPowerQuery_Click);
            // 
            // lblConnectionError
            // 
            this.lblConnectionError.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionError.ForeColor = Color.Red;
            this.lblConnectionError.Location = new Point(334, 18);
            this.lblConnectionError.Name = "lblConnectionError";
            this.lblConnectionError.Size = new Size(316, 47);
            this.lblConnectionError.TabIndex = 70;
            this.lblConnectionError.Text = "Verbindung zur Datenbank konnte nicht hergestellt werden!";
            this.lblConnectionError.Visible = false;
            // 
            // btnUeber
            // 
            this.btnUeber.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnUeber.BackColor = Color.White;
            this.btnUeber.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnUeber.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnUeber.Location = new Point(341, 537);
            this.btnUeber.Name = "btnUeber";
            this.btnUeber.Size = new Size(320, 70);
            this.btnUeber.TabIndex = 14;
            this.btnUeber.Text = "Info";
            this.btnUeber.UseVisualStyleBackColor = false;
            this.btnUeber.Click += new EventHandler(this.btnUeber_Click);
            // 
            // timerLicenceCHeck
            // 
            this.timerLicenceCHeck.Enabled = true;
            this.timerLicenceCHeck.Interval = 3600;
            this.timerLicenceCHeck.Tick += new EventHandler(this.timerLicenceCheck_Tick);
            // 
            // FormStart
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1004, 810);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.lblCopyright);
            this.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(800, 600);
            this.Name = "FormStart";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "nodeWATCH";
            this.FormClosing += new FormClosingEventHandler(this.FormStart_FormClosing);
            this.Load += new EventHandler(this.Form7_Load);
            this.Shown += new EventHandler(this.FormStart_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
