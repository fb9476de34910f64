/*
 * Builds, once on first use, a table with one row per SnmpSharpNet PrivacyProtocols value: its
 * integer value and its name.
 */
using System;
using System.Data;

namespace NodeWatch
{
    /// <summary>
    /// DataTable für divese SNMP-Eigenschaften
    /// </summary>
    static class scPrivacyProtocols
    {
        private static DataTable tblList;

        static scPrivacyProtocols()
        {
            tblList = scSNMPVersion.getTable.Clone();

            object[] p = new object[2];
            foreach (SnmpSharpNet.PrivacyProtocols pp in Enum.GetValues(typeof(SnmpSharpNet.PrivacyProtocols)))
            {
                p[0] = (Int32)pp;
                p[1] = pp.ToString();
                // Rows.Add copies the array's values into a new row, so p can be reused for the
                // next value.
                tblList.Rows.Add(p);
            }
        }

        public static DataTable getTable { get { return tblList; } }
    }
}
