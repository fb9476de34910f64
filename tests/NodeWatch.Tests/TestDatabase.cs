using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// One fresh database for the test run, created by the program's own FormNWDatabase.createDB on
    /// the SQL Server stand-in; the settings' connection string is pointed at it, as
    /// DBOperation.loadConnectionString does for a stored connection.
    /// </summary>
    internal static class TestDatabase
    {
        private static string connectionString;

        public static string Use()
        {
            if (connectionString == null)
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Properties.Settings.Default.NodeWatchConnectionString);
                builder.InitialCatalog = "NWTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Properties.Settings.Default["NodeWatchConnectionString"] = builder.ConnectionString;
                using (FormNWDatabase form = new FormNWDatabase())
                {
                    Assert.Equal(SQLCheck.OK, form.createDB());
                }
                connectionString = builder.ConnectionString;
                // As FormStart does once the database is there: the stored settings are loaded, so
                // that scSettings.Save updates their rows instead of adding them a second time.
                scSettings.Load();
            }
            Properties.Settings.Default["NodeWatchConnectionString"] = connectionString;
            return connectionString;
        }

        /// <summary>
        /// A new database on the stand-in, created with the program's own script; returns its
        /// connection string (the settings' server and login).
        /// </summary>
        public static string Create(string database)
        {
            using (FormNWDatabase form = new FormNWDatabase())
            {
                form.Controls.Find("txtDatabase", true)[0].Text = database;
                form.DatabaseCheckState = SQLCheck.SQLDatabaseMissing;
                form.Autostart_CreateDatabase = true;
                Assert.Equal(SQLCheck.OK, form.createDB());
            }
            return ConnectionString(database);
        }

        /// <summary>The settings' server and login, as FormNWDatabase shows them, with another database.</summary>
        public static string ConnectionString(string database)
        {
            using (FormNWDatabase form = new FormNWDatabase())
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = form.Controls.Find("txtServer", true)[0].Text;
                builder.InitialCatalog = database;
                builder.UserID = form.Controls.Find("txtUser", true)[0].Text;
                builder.Password = form.Controls.Find("txtPassword", true)[0].Text;
                return builder.ConnectionString;
            }
        }

        /// <summary>Runs the SQL on the database, with the values as @p0, @p1, ...</summary>
        public static void Exec(string connectionString, string sql, params object[] values)
        {
            Query(connectionString, sql, values);
        }

        /// <summary>The first column of every row the SQL returns; the values are @p0, @p1, ...</summary>
        public static List<object> Query(string connectionString, string sql, params object[] values)
        {
            List<object> result = new List<object>();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read()) result.Add(reader.GetValue(0));
            }
            return result;
        }
    }
}
