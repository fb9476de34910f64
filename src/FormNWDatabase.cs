using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Connection settings of the NodeWatch database: server, database, SQL login and password.
    /// Test reads the version, Create creates the database from the script NodeWatch.sql, OK stores
    /// the connection string and leaves in DatabaseCheckState what check_Database_exist found.
    /// </summary>
    public partial class FormNWDatabase : Form
    {
        private bool autostartCreate;

        /// <summary>
        /// Only OK, SQLConnectionError and SQLDatabaseMissing are left here; FormStart acts on them.
        /// </summary>
        public SQLCheck DatabaseCheckState { get; set; }

        /// <summary>
        /// When set, showing the dialog starts createDB once, unless it has already run.
        /// </summary>
        public bool Autostart_CreateDatabase
        {
            set { autostartCreate = value; }
        }

        public FormNWDatabase()
        {
            InitializeComponent();
            btnOK.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Properties.Settings.Default.NodeWatchConnectionString);
                txtServer.Text = builder.DataSource;
                txtDatabase.Text = builder.InitialCatalog;
                txtUser.Text = builder.UserID;
                txtPassword.Text = builder.Password;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The settings' connection string with the values of the dialog.
        /// </summary>
        private string buildConnectionString()
        {
            SqlConnectionStringBuilder builder;
            try
            {
                builder = new SqlConnectionStringBuilder(Properties.Settings.Default.NodeWatchConnectionString);
            }
            catch
            {
                builder = new SqlConnectionStringBuilder();
            }
            builder.DataSource = txtServer.Text.Trim();
            builder.InitialCatalog = txtDatabase.Text.Trim();
            builder.IntegratedSecurity = false;
            builder.UserID = txtUser.Text.Trim();
            builder.Password = txtPassword.Text;
            return builder.ConnectionString;
        }

        private void showState(SQLCheck state, string message)
        {
            lblStatus.Text = message;
            lblStatus.BackColor = state == SQLCheck.OK ? StandardColor.ButtonGreen : StandardColor.ButtonRed;
        }

        /// <summary>
        /// The script embedded as resource NodeWatch.sql, else the file NodeWatch.sql beside the
        /// program; null when neither exists.
        /// </summary>
        private static string readScript()
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("NodeWatch.sql"))
            {
                if (stream != null)
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            string file = Path.Combine(DBOperation.ApplicationPath, "NodeWatch.sql");
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        /// <summary>
        /// Creates the database named in the dialog when the server lacks it and runs the script
        /// in it unless tbl_Version is already there. Works without the dialog being shown.
        /// </summary>
        public SQLCheck createDB()
        {
            autostartCreate = false;
            // Unpooled, so that failed attempts leave the program's pooled connections alone.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(buildConnectionString());
            builder.Pooling = false;
            string connectionString = builder.ConnectionString;
            string database = builder.InitialCatalog;
            builder.InitialCatalog = "master";
            string message;
            bool connected = false;
            try
            {
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                    connected = true;
                    using (SqlCommand lookup = new SqlCommand("SELECT DB_ID(@name)", connection))
                    {
                        lookup.Parameters.AddWithValue("@name", database);
                        object id = lookup.ExecuteScalar();
                        if (id == null || id == DBNull.Value)
                        {
                            using (SqlCommand create = new SqlCommand("CREATE DATABASE [" + database.Replace("]", "]]") + "]", connection))
                            {
                                create.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DatabaseCheckState = connected ? SQLCheck.SQLDatabaseMissing : SQLCheck.SQLConnectionError;
                showState(DatabaseCheckState, "Die Datenbank konnte nicht erstellt werden.\n" + ex.Message);
                return DatabaseCheckState;
            }

            if (DBOperation.SQLTableExists(connectionString, DBOperation.SQLObjectType.Table, "tbl_Version", ""))
            {
                DatabaseCheckState = SQLCheck.OK;
                showState(DatabaseCheckState, "Die Datenbank " + database + " existiert bereits.");
                return DatabaseCheckState;
            }
            string script = readScript();
            if (script == null)
            {
                DatabaseCheckState = SQLCheck.SQLDatabaseMissing;
                showState(DatabaseCheckState, "Das Datenbankskript NodeWatch.sql wurde nicht gefunden.");
                return DatabaseCheckState;
            }
            if (!DBOperation.executeSQLCommand(connectionString, script, out message))
            {
                DatabaseCheckState = SQLCheck.SQLDatabaseMissing;
                showState(DatabaseCheckState, "Fehler im Datenbankskript.\n" + message);
                return DatabaseCheckState;
            }
            // The pools may still hold the failed logins to the missing database (SqlClient then refuses
            // new logins to it for a while); the database exists now.
            SqlConnection.ClearAllPools();
            DatabaseCheckState = DBOperation.check_Database_exist(connectionString);
            showState(DatabaseCheckState, DatabaseCheckState == SQLCheck.OK ? "Die Datenbank " + database + " wurde erstellt." : "Die Datenbank wurde nicht gefunden.");
            return DatabaseCheckState;
        }

        private void FormNWDatabase_Shown(object sender, EventArgs e)
        {
            if (DatabaseCheckState == SQLCheck.SQLConnectionError)
            {
                showState(DatabaseCheckState, "Keine Verbindung zum SQL-Server.");
            }
            else if (DatabaseCheckState == SQLCheck.SQLDatabaseMissing)
            {
                showState(DatabaseCheckState, "Die Datenbank existiert nicht.");
            }
            if (autostartCreate)
            {
                Cursor = Cursors.WaitCursor;
                Refresh();
                createDB();
                Cursor = Cursors.Default;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string message;
            SQLCheck state;
            DBOperation.checkDBConnection(buildConnectionString(), out message, out state);
            showState(state, message);
            Cursor = Cursors.Default;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            createDB();
            Cursor = Cursors.Default;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string connectionString = buildConnectionString();
            string message;
            if (!DBOperation.saveConnectionString(connectionString, out message))
            {
                MessageBox.Show("Die Verbindungseinstellungen gelten nur bis zum Programmende, sie konnten nicht gespeichert werden.\n" + message, "Datenbank", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Cursor = Cursors.WaitCursor;
            DatabaseCheckState = DBOperation.check_Database_exist(connectionString);
            Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
