/*
 * Handles the SQL Server side of the start screen: where the connection string comes from, whether
 * the database and its version exist, whether single schema objects exist, and how upgrade scripts
 * are run. loadConnectionString and saveConnectionString share a text file under
 * CommonApplicationDataPath and both write the in-memory setting NodeWatchConnectionString, which
 * check_Database_exist (for an empty argument) and GetDatabaseSize read; the file should therefore
 * be loaded before those reads. check_Database_exist and checkDBConnection open unpooled
 * connections and turn every failure into a SQLCheck value instead of throwing. The DBElement keys
 * name an object, its type, an operation and, for AddColumn, a column, which are the things
 * SQLTableExists can test, and executeSQLCommand runs the matching script split at GO lines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Database access of the start screen: connection string, existence and version checks,
    /// catalog lookups, script execution and the upgrade steps in DBElement.
    /// </summary>
    public static class DBOperation
    {
        /// <summary>
        /// SQLTableExists maps View to the catalog type "VIEW" and every other value to "BASE
        /// TABLE".
        /// </summary>
        public enum SQLObjectType
        {
            Table,
            View
        }

        /// <summary>
        /// Only Create and AddColumn appear in the DBElement keys.
        /// </summary>
        public enum SQLOperation
        {
            Create,
            AddColumn,
            AlterColumn,
            Update,
            Delete
        }

        /// <summary>
        /// Sizes in MB.
        /// </summary>
        public class DBInfo
        {
            /// <summary>
            /// GetDatabaseSize fills Size and Used from the server and computes Free as their
            /// difference, so Free is never queried on its own.
            /// </summary>
            public decimal Size { get; set; }
            public decimal Used { get; set; }
            public decimal Free { get; set; }
        }

        /// <summary>
        /// The version the schema script NodeWatch.sql writes into tbl_Version. FormStart compares
        /// it exactly with the stored string and runs DBElement when they differ.
        /// </summary>
        public static readonly string DBVersion = "1.0.0";

        public static bool VersionCheck { get; set; }
        public static bool DatabaseConnectionCheck { get; set; }

        /// <summary>
        /// File in CommonApplicationDataPath holding the connection string chosen in FormNWDatabase.
        /// </summary>
        private const string ConnectionFile = "NodeWatchConnection.txt";

        /// <summary>
        /// Upgrade steps of older databases, applied in this order by FormStart.checkDB. The SQL is
        /// that of FormStart.updateDatabase; a value may hold several batches separated by lines GO.
        /// Databases created from NodeWatch.sql already have every object, so each guard skips.
        /// </summary>
        public static readonly Dictionary<DBobjectKey, string> DBElement = new Dictionary<DBobjectKey, string>
        {
            { new DBobjectKey("tbl_Processes", SQLObjectType.Table, SQLOperation.AddColumn, "KillPRC"), "ALTER TABLE [dbo].[tbl_Processes] ADD  [KillPRC] [bit] not null DEFAULT ((0))" },
            { new DBobjectKey("tbl_Emergency", SQLObjectType.Table, SQLOperation.AddColumn, "TermOfContract"), "ALTER TABLE [dbo].[tbl_Emergency] ADD  \r\n                    [TermOfContract] INT NULL DEFAULT(0),\r\n                    [NoticePeriod] INT NULL DEFAULT (0),\r\n                    [Extension] INT NULL DEFAULT (0),\r\n                    [ExtensionPeriod] INT NULL DEFAULT (0),\r\n                    [AccountingPeriod] INT NULL DEFAULT (0),\r\n                    [ContractCancelled] BIT NOT NULL DEFAULT (0),\r\n                    [CancelledDate] DATE NULL,\r\n                    [CancelledFrom] VARCHAR(50) NULL DEFAULT '',\r\n                    [Medium] VARCHAR(50) NULL DEFAULT '',\r\n                    [Confirmation] BIT NOT NULL DEFAULT (0)\r\n                   " + "\r\nGO\r\n" + "DROP VIEW [dbo].[vw_Contracts] ; " + "\r\nGO\r\n" + "CREATE VIEW[dbo].[vw_Contracts] AS SELECT    tbl_Emergency.*\r\n    , tbl_Address.DisplayName as Matchcode, tbl_Address.Name1, tbl_Address.Name2, tbl_Address.Land, tbl_Address.PLZ, tbl_Address.ORT, tbl_Address.KdNr\r\n    , tbl_Contact.Displayname, tbl_Contact.Tel, tbl_Contact.TelDW from[tbl_Emergency]\r\n    left outer join tbl_Address on tbl_Emergency.ADRIdFK = tbl_Address.ADRId\r\n    left outer join tbl_Contact on tbl_Emergency.ADRIdFK = tbl_Contact.ADRIdFK and tbl_Emergency.COIdFK = tbl_Contact.CoId\r\n    " },
            { new DBobjectKey("tbl_Documents", SQLObjectType.Table, SQLOperation.Create), "CREATE TABLE [dbo].[tbl_Documents] (\r\n                            [DOCID]        INT            IDENTITY (1, 1) NOT NULL,\r\n                            [Caption]      VARCHAR (100)   DEFAULT ('') NULL,\r\n                            [Keyword1]     VARCHAR (50)   DEFAULT ('') NULL,\r\n                            [Keyword2]     VARCHAR (50)   DEFAULT ('') NULL,\r\n                            [Category]     INT            DEFAULT ((0)) NULL,\r\n                            [CreateDate]   DATETIME       DEFAULT (getdate()) NULL,\r\n                            [Critical]     BIT            DEFAULT ((0)) NOT NULL,\r\n                            [Comment]      VARCHAR (1000) DEFAULT ('') NOT NULL,\r\n                            [CreateFrom]   VARCHAR (50)   DEFAULT ('') NOT NULL,\r\n                            [Version]      INT            DEFAULT ((0)) NOT NULL,\r\n                            [Filename]     VARCHAR (100)  DEFAULT ('') NOT NULL,\r\n                            [Filetype]     VARCHAR (20)   DEFAULT ('') NOT NULL,\r\n                            [Bitmap]       VARBINARY (MAX) NULL,\r\n\r\n                            PRIMARY KEY CLUSTERED ([DOCID] ASC)\r\n                        );" },
            { new DBobjectKey("tbl_NodeToDocument", SQLObjectType.Table, SQLOperation.Create), "CREATE TABLE [dbo].[tbl_NodeToDocument]\r\n                        (\r\n\t                    [NodeID] INT NOT NULL , \r\n                        [DOCID] INT NOT NULL, \r\n                        PRIMARY KEY ([NodeID], [DOCID])\r\n                        )\r\n                        " },
            { new DBobjectKey("tbl_DocumentVersion", SQLObjectType.Table, SQLOperation.Create), "CREATE TABLE [dbo].[tbl_DocumentVersion] (\r\n    [DOCID]      INT            NOT NULL,\r\n    [Version]    INT            NOT NULL,\r\n    [Filename]   VARCHAR (100)  DEFAULT ('') NULL,\r\n    [Comment]    VARCHAR (1000) DEFAULT ('') NOT NULL,\r\n    [New]        BIT            DEFAULT ((-1)) NOT NULL,\r\n    [inProgress] BIT            DEFAULT ((0)) NOT NULL,\r\n    [Free]       BIT            DEFAULT ((0)) NOT NULL,\r\n    [Valid]      BIT            DEFAULT ((0)) NOT NULL,\r\n    [CreatedFrom] VARCHAR (50)   DEFAULT ('') NOT NULL,\r\n    [CreateDate] DATETIME       DEFAULT (getdate()) NULL,\r\n    [ChangedFrom] VARCHAR(50) NOT NULL DEFAULT '', \r\n    [ChangeDate] DATETIME       DEFAULT (getdate()) NULL,\r\n    [FreeDate] DATETIME NULL DEFAULT (getdate()), \r\n    [ValidDate] DATETIME NULL DEFAULT (getdate()), \r\n    [Filetype]    VARCHAR(20)  DEFAULT ('') NOT NULL,\r\n   [Bitmap] VARBINARY(MAX) NULL, \r\n    PRIMARY KEY CLUSTERED ([DOCID] ASC, [Version] ASC)\r\n);" },
            { new DBobjectKey("tbl_Settings", SQLObjectType.Table, SQLOperation.Create), "CREATE TABLE [dbo].[tbl_Settings] (\r\n    [Key]      VARCHAR (30)  NOT NULL,\r\n    [Value]    VARCHAR (512) NOT NULL,\r\n    [DataType] VARCHAR (20)  NOT NULL,\r\n    PRIMARY KEY CLUSTERED ([Key] ASC)\r\n);\r\n                        " },
            { new DBobjectKey("tbl_Netscan_Filter", SQLObjectType.Table, SQLOperation.Create), "CREATE TABLE [dbo].[tbl_Netscan_Filter] (\r\n    [NSID]            INT           NOT NULL IDENTITY,\r\n    [Scanarea]        VARCHAR (10)  DEFAULT ('') NULL,\r\n    [Active]          BIT           DEFAULT ((0)) NOT NULL,\r\n    [Caption]         VARCHAR (30)  DEFAULT ('') NULL,\r\n    [Filter]          VARCHAR (500) DEFAULT ('') NULL,\r\n    [Zone]            VARCHAR (255) DEFAULT ('') NULL,\r\n    [Hostname]        VARCHAR (100) DEFAULT ('') NULL,\r\n    [IPVersion]       VARCHAR (4)   DEFAULT ('IPV4') NULL,\r\n    [IPAddress_Start] VARCHAR (40)  NULL,\r\n    [IPAddress_End]   VARCHAR (40)  NULL,\r\n    [Description]     VARCHAR (255) DEFAULT ('') NULL,\r\n    [LCID]            INT           DEFAULT ((0)) NOT NULL,\r\n    [GPID]            INT           DEFAULT ((0)) NOT NULL,\r\n    [PGID]            INT           DEFAULT ((0)) NOT NULL,\r\n    PRIMARY KEY CLUSTERED ([NSID] ASC)\r\n);" },
            { new DBobjectKey("tbl_Services", SQLObjectType.Table, SQLOperation.AddColumn, "Start"), "ALTER TABLE [dbo].[tbl_Services] ADD  [Start] [bit] null DEFAULT ((0))" },
            { new DBobjectKey("tbl_Nodes", SQLObjectType.Table, SQLOperation.AddColumn, "IsNew"), "ALTER TABLE [dbo].[tbl_Nodes] ADD  \r\n                    [WhenAdded]     DATETIME NULL DEFAULT getdate(),\r\n                    [IsNew]        BIT NULL DEFAULT 0\r\n                   " },
            { new DBobjectKey("tbl_Nodes", SQLObjectType.Table, SQLOperation.AddColumn, "Maintenance"), "ALTER TABLE [dbo].[tbl_Nodes] ADD  \r\n                     [Maintenance]     BIT NOT NULL DEFAULT 0\r\n                   " },
            { new DBobjectKey("tbl_Prtcl2Scope", SQLObjectType.Table, SQLOperation.AddColumn, "StartKz"), "ALTER TABLE [dbo].[tbl_Prtcl2Scope] ADD  \r\n                     [StartKz]     BIT NOT NULL DEFAULT 0\r\n                   " },
            { new DBobjectKey("tbl_ADObject", SQLObjectType.Table, SQLOperation.AddColumn, "PWNotRequired"), "ALTER TABLE [dbo].[tbl_ADObject] ADD  \r\n                     [PWNotRequired]       BIT             DEFAULT((0)) NULL\r\n                   " },
        };

        /// <summary>
        /// Folder of the executable, without a trailing separator.
        /// </summary>
        public static string ApplicationPath
        {
            // Application.StartupPath returns the folder without a trailing separator, so callers
            // must use Path.Combine rather than plain concatenation.
            get { return Application.StartupPath; }
        }

        /// <summary>
        /// NodeWatch folder below the common application data, ending with a directory separator
        /// so that file names can be appended. The folder is created when missing.
        /// </summary>
        public static string CommonApplicationDataPath
        {
            get
            {
                // The separator is appended so that plain concatenation works, for example
                // CommonApplicationDataPath + "NodeWatchConnection.txt" gives
                // ...\NodeWatch\NodeWatchConnection.txt.
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "NodeWatch") + Path.DirectorySeparatorChar;
                // Every read of the property calls CreateDirectory, which does nothing when the
                // folder already exists.
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch
                {
                }
                // The path is returned even when creating the folder failed, so the error appears
                // at the later file access instead of here.
                return path;
            }
        }

        /// <summary>
        /// A connection string stored by FormNWDatabase replaces the default of the application
        /// settings for this run; without one the settings' value stays.
        /// </summary>
        public static void loadConnectionString()
        {
            // Any read error is swallowed and leaves the setting as it was.
            try
            {
                string file = CommonApplicationDataPath + ConnectionFile;
                if (File.Exists(file))
                {
                    // Trim drops a trailing line break from a hand-edited file; a file holding
                    // only whitespace counts as having no connection string.
                    string connectionString = File.ReadAllText(file).Trim();
                    if (connectionString != "")
                    {
                        // Only the in-memory value of this process changes, since Save is not
                        // called; the text file is the stored copy.
                        Properties.Settings.Default["NodeWatchConnectionString"] = connectionString;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the connection string into the settings at once and stores it for
        /// loadConnectionString. Returns false with the reason when the file cannot be written.
        /// </summary>
        internal static bool saveConnectionString(string connectionString, out string message)
        {
            // The setting is changed before the file write, so the new string is in use for this
            // run even when the method then returns false.
            Properties.Settings.Default["NodeWatchConnectionString"] = connectionString;
            // scSettings' static adapter keeps the connection it made on first use
            scSettings.daTblSettings.Connection = new SqlConnection(connectionString);
            // An empty message goes with a true result.
            message = "";
            try
            {
                File.WriteAllText(CommonApplicationDataPath + ConnectionFile, connectionString);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Asks the server's master database whether the database of the connection string exists.
        /// An empty connection string means the one of the settings.
        /// </summary>
        public static SQLCheck check_Database_exist(string connectionString)
        {
            // Both null and "" fall back to the setting.
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = Properties.Settings.Default.NodeWatchConnectionString;
            }
            try
            {
                // A malformed string throws here and is reported as SQLConnectionError by the
                // catch below.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                string database = builder.InitialCatalog;
                // Connecting to master still succeeds when the target database is missing, where a
                // login straight into that database would fail and be indistinguishable from other
                // connection errors.
                builder.InitialCatalog = "master";
                // The probe gets its own physical connection, which is closed on dispose instead
                // of being returned to a pool.
                builder.Pooling = false;
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                    using (SqlCommand command = new SqlCommand("SELECT DB_ID(@name)", connection))
                    {
                        // The name goes in as a parameter, so it is not spliced into the SQL text;
                        // DB_ID returns NULL for an unknown name, for example InitialCatalog
                        // "NodeWatch" on a server without it gives SQLDatabaseMissing.
                        command.Parameters.AddWithValue("@name", database);
                        object id = command.ExecuteScalar();
                        return (id == null || id == DBNull.Value) ? SQLCheck.SQLDatabaseMissing : SQLCheck.OK;
                    }
                }
            }
            catch (Exception)
            {
                // A bad string, an unreachable server and a refused login all end here, so
                // SQLConnectionError never means the database is missing.
                return SQLCheck.SQLConnectionError;
            }
        }

        /// <summary>
        /// Returns the version stored in tbl_Version, or "" when it cannot be read; check and
        /// message tell why.
        /// </summary>
        public static string checkDBConnection(string connectionString, out string message, out SQLCheck check)
        {
            // version stays "" on every error path; callers must read check to tell an error from
            // an empty tbl_Version.
            string version = "";
            try
            {
                // Unpooled: a failed login would otherwise block the pool of this connection
                // string for a while, and the program's own connections with it.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                builder.Pooling = false;
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                    // Only one row is read; an empty table yields null, which becomes "" and then
                    // DifferentDatabaseVersion.
                    using (SqlCommand command = new SqlCommand("SELECT TOP 1 Version FROM tbl_Version", connection))
                    {
                        object value = command.ExecuteScalar();
                        // Trim removes padding blanks so they do not break the exact comparison,
                        // for example "1.0.0  " becomes "1.0.0" and gives OK.
                        version = (value == null || value == DBNull.Value) ? "" : value.ToString().Trim();
                    }
                }
                // The comparison is an exact string match with no ordering: "1.0" against "1.0.0"
                // gives DifferentDatabaseVersion, and so does a newer version.
                check = version == DBVersion ? SQLCheck.OK : SQLCheck.DifferentDatabaseVersion;
                message = "Verbindung erfolgreich. Datenbankversion: " + (version == "" ? "-" : version) + " (erwartet: " + DBVersion + ")";
            }
            catch (SqlException ex)
            {
                // Only these two server error numbers get their own SQLCheck; every other
                // SqlException, such as a failed login, becomes SQLConnectionError.
                if (ex.Number == 4060)
                {
                    check = SQLCheck.SQLDatabaseMissing;
                    message = "Die Datenbank existiert nicht.\n" + ex.Message;
                }
                else if (ex.Number == 208)
                {
                    check = SQLCheck.TableMissing;
                    message = "Die Tabelle tbl_Version fehlt.\n" + ex.Message;
                }
                else
                {
                    check = SQLCheck.SQLConnectionError;
                    message = "Keine Verbindung zum SQL-Server.\n" + ex.Message;
                }
            }
            catch (Exception ex)
            {
                // Non-SQL errors, such as an unparsable connection string thrown by the builder,
                // are reported as connection errors too.
                check = SQLCheck.SQLConnectionError;
                message = "Keine Verbindung zum SQL-Server.\n" + ex.Message;
            }
            // The version read so far is returned on every path, with "" after an error.
            return version;
        }

        /// <summary>
        /// Without a column name: whether the table or view exists. With one: whether the object
        /// has that column. Errors count as not existing.
        /// </summary>
        public static bool SQLTableExists(string connectionString, SQLObjectType objectType, string objectName, string columnName)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand command;
                    // With a column name, objectType is not used, so a matching column of a view
                    // also counts.
                    if (string.IsNullOrEmpty(columnName))
                    {
                        // The lookup filters on the name only, not the schema, so a same-named
                        // object in any schema counts as existing.
                        command = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @name AND TABLE_TYPE = @type", connection);
                        command.Parameters.AddWithValue("@type", objectType == SQLObjectType.View ? "VIEW" : "BASE TABLE");
                    }
                    else
                    {
                        command = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @name AND COLUMN_NAME = @column", connection);
                        command.Parameters.AddWithValue("@column", columnName);
                    }
                    // using disposes whichever of the two commands was built.
                    using (command)
                    {
                        // @name is added after the branch because both queries use it.
                        command.Parameters.AddWithValue("@name", objectName);
                        return Convert.ToInt32(command.ExecuteScalar()) > 0;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Overload that drops the error text and returns only success.
        /// </summary>
        public static bool executeSQLCommand(string connectionString, string sqlCommand)
        {
            string message;
            return executeSQLCommand(connectionString, sqlCommand, out message);
        }

        /// <summary>
        /// Runs the batches of sqlCommand (separated by lines GO) one after another on one
        /// connection and stops at the first error, whose text goes to message.
        /// </summary>
        internal static bool executeSQLCommand(string connectionString, string sqlCommand, out string message)
        {
            message = "";
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    // Multiline makes ^ and $ match at line ends, so GO must stand alone on its
                    // line, and IgnoreCase also accepts "go"; \s* before $ takes the \r of a \r\n
                    // ending. For example, the tbl_Emergency script in DBElement splits into ALTER
                    // TABLE, DROP VIEW and CREATE VIEW, which matters because CREATE VIEW must be
                    // the first statement of its batch.
                    foreach (string batch in Regex.Split(sqlCommand ?? "", @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        // A leading or trailing GO leaves empty pieces, which are skipped instead
                        // of being sent.
                        if (batch.Trim() == "")
                        {
                            continue;
                        }
                        // The batches share one connection but no transaction, so batches that ran
                        // before a failing one keep their effect.
                        using (SqlCommand command = new SqlCommand(batch, connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is kept; the index of the failing batch is not
                // reported.
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Size of the database files and the space used in them, in MB (pages of 8 KB).
        /// </summary>
        public static DBInfo GetDatabaseSize()
        {
            DBInfo info = new DBInfo();
            // Uses the connection string from the settings, not a parameter; exceptions are not
            // caught here and reach the caller.
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.NodeWatchConnectionString))
            {
                connection.Open();
                // sys.database_files counts size in 8 KB pages and lists every file of the
                // database, so the sums cover data and log files together.
                using (SqlCommand command = new SqlCommand("SELECT SUM(size), SUM(FILEPROPERTY(name, 'SpaceUsed')) FROM sys.database_files", connection))
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Pages are turned into MB and rounded to two places, for example 12800
                        // pages * 8 / 1024 = 100.00; a NULL sum gives 0.
                        info.Size = reader.IsDBNull(0) ? 0 : Math.Round(Convert.ToDecimal(reader.GetValue(0)) * 8 / 1024, 2);
                        info.Used = reader.IsDBNull(1) ? 0 : Math.Round(Convert.ToDecimal(reader.GetValue(1)) * 8 / 1024, 2);
                        // Free is computed from the two rounded values.
                        info.Free = info.Size - info.Used;
                    }
                }
            }
            // Without a result row all three values stay 0.
            return info;
        }
    }
}
