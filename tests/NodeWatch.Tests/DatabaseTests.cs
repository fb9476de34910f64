using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// DBOperation and FormNWDatabase against the SQL Server stand-in that CI starts on the
    /// address of the settings' connection string. Each test uses a database of its own.
    /// Constructing the dialog needs a display (xvfb-run).
    /// </summary>
    public class DatabaseTests
    {
        private static string NewDatabaseName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        [Fact]
        public void CreateDB_CreatesDatabaseThatCheckDBFindsWithCurrentVersion()
        {
            string database = NewDatabaseName("NWCreate");
            string connectionString = TestDatabase.ConnectionString(database);
            Assert.Equal(SQLCheck.SQLDatabaseMissing, DBOperation.check_Database_exist(connectionString));

            using (FormNWDatabase form = new FormNWDatabase())
            {
                form.Controls.Find("txtDatabase", true)[0].Text = database;
                form.DatabaseCheckState = SQLCheck.SQLDatabaseMissing;
                form.Autostart_CreateDatabase = true;
                Assert.Equal(SQLCheck.OK, form.createDB());
                Assert.Equal(SQLCheck.OK, form.DatabaseCheckState);
            }

            Assert.Equal(SQLCheck.OK, DBOperation.check_Database_exist(connectionString));
            string message;
            SQLCheck state;
            string version = DBOperation.checkDBConnection(connectionString, out message, out state);
            Assert.Equal(DBOperation.DBVersion, version);
            Assert.Equal(SQLCheck.OK, state);

            // The script gives the latest shape, so every guard of the upgrade steps finds its
            // object or column and FormStart would run none of them.
            foreach (DBobjectKey element in DBOperation.DBElement.Keys)
            {
                string column = element.Operation == DBOperation.SQLOperation.AddColumn ? element.ColumnName : "";
                Assert.True(DBOperation.SQLTableExists(connectionString, element.ObjectType, element.ObjectName, column), element.ObjectName + "." + column);
            }

            // Creating again finds tbl_Version and leaves the database as it is.
            using (FormNWDatabase form = new FormNWDatabase())
            {
                form.Controls.Find("txtDatabase", true)[0].Text = database;
                Assert.Equal(SQLCheck.OK, form.createDB());
            }
            Assert.Equal(DBOperation.DBVersion, DBOperation.checkDBConnection(connectionString, out message, out state));
        }

        [Fact]
        public void OK_to_another_database_makes_scSettings_load_and_save_there()
        {
            string first = TestDatabase.Use();
            string database = NewDatabaseName("NWSecond");
            string second = TestDatabase.Create(database);
            TestDatabase.Exec(second, "INSERT INTO [dbo].[tbl_Settings] ([Key], [Value], [DataType]) VALUES ('SNMPCommunityRead', @p0, 'System.String')", "second");
            string file = DBOperation.CommonApplicationDataPath + "NodeWatchConnection.txt";
            string stored = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                scSettings.Load();
                using (FormNWDatabase form = new FormNWDatabase())
                {
                    form.Show();
                    form.Controls.Find("txtDatabase", true)[0].Text = database;
                    FormDesignerTests.Click(form, "btnOK");
                }
                scSettings.Load();
                Assert.Equal("second", scSettings.SNMPCommunityRead);
                scSettings.SNMPCommunityRead = "saved";
                scSettings.Save();
                string sql = "SELECT [Value] FROM [dbo].[tbl_Settings] WHERE [Key] = 'SNMPCommunityRead'";
                Assert.Equal(new object[] { "saved" }, TestDatabase.Query(second, sql));
                Assert.DoesNotContain("saved", TestDatabase.Query(first, sql));
            }
            finally
            {
                string message;
                DBOperation.saveConnectionString(first, out message);
                scSettings.Load();
                if (stored == null) File.Delete(file); else File.WriteAllText(file, stored);
            }
        }

        [Fact]
        public void MissingDatabase_IsReportedAsSQLDatabaseMissing()
        {
            string connectionString = TestDatabase.ConnectionString(NewDatabaseName("NWMissing"));
            Assert.Equal(SQLCheck.SQLDatabaseMissing, DBOperation.check_Database_exist(connectionString));
            string message;
            SQLCheck state;
            Assert.Equal("", DBOperation.checkDBConnection(connectionString, out message, out state));
            Assert.Equal(SQLCheck.SQLDatabaseMissing, state);
        }

        [Fact]
        public void UnreachableServer_IsReportedAsSQLConnectionError()
        {
            string connectionString = "Data Source=127.0.0.1,1;Initial Catalog=NodeWatch;User ID=nodewatch;Password=nodewatch;Connect Timeout=3";
            Assert.Equal(SQLCheck.SQLConnectionError, DBOperation.check_Database_exist(connectionString));
            string message;
            SQLCheck state;
            Assert.Equal("", DBOperation.checkDBConnection(connectionString, out message, out state));
            Assert.Equal(SQLCheck.SQLConnectionError, state);
            Assert.False(DBOperation.executeSQLCommand(connectionString, "SELECT 1"));
        }

        [Fact]
        public void UpgradeStep_AddsMissingColumnToOlderTable()
        {
            string database = NewDatabaseName("NWUpgrade");
            Assert.True(DBOperation.executeSQLCommand(TestDatabase.ConnectionString("master"), "CREATE DATABASE [" + database + "]"));
            string connectionString = TestDatabase.ConnectionString(database);
            Assert.True(DBOperation.executeSQLCommand(connectionString,
                "CREATE TABLE [dbo].[tbl_Processes] ([PRCID] INT IDENTITY (1, 1) NOT NULL, [Name] VARCHAR (50) NULL, PRIMARY KEY CLUSTERED ([PRCID] ASC))\r\nGO\r\nINSERT INTO [dbo].[tbl_Processes] ([Name]) VALUES ('alt')"));

            DBobjectKey step = null;
            foreach (DBobjectKey element in DBOperation.DBElement.Keys)
            {
                if (element.ObjectName == "tbl_Processes" && element.ColumnName == "KillPRC")
                {
                    step = element;
                }
            }
            Assert.NotNull(step);
            Assert.Equal(DBOperation.SQLOperation.AddColumn, step.Operation);

            // The guard of FormStart.checkDB: AddColumn runs only while the column is missing.
            Assert.False(DBOperation.SQLTableExists(connectionString, step.ObjectType, step.ObjectName, step.ColumnName));
            Assert.True(DBOperation.executeSQLCommand(connectionString, DBOperation.DBElement[step]));
            Assert.True(DBOperation.SQLTableExists(connectionString, step.ObjectType, step.ObjectName, step.ColumnName));

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("SELECT [KillPRC] FROM [dbo].[tbl_Processes] WHERE [Name] = @name", connection))
                {
                    command.Parameters.AddWithValue("@name", "alt");
                    Assert.False((bool)command.ExecuteScalar());
                }
            }
        }
    }
}
