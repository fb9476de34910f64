/*
 * Lists the SQL Server instances that SqlDataSourceEnumerator finds on the local network, prints
 * every column of each one to the console, and returns that same table.
 */
using System.Data;
using System.Data.Sql;

namespace NodeWatch
{
    class SQLServerScan
    {

        public static DataTable Start()
        {

            // Create an instance of the enumerator.
            DataTable table = SqlDataSourceEnumerator.Instance.GetDataSources();
            DisplayData(table);


            return table;
        }

        static void DisplayData(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn col in table.Columns)
                {
                    System.Console.WriteLine("{0} = {1}", col.ColumnName, row[col]);
                }
                // Each instance's block ends with a separator followed by its server name.
                System.Console.WriteLine("============================" + row[0]);
            }
        }

    }

}
