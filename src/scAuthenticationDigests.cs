/*
 * Builds, once on first use, a two-column table listing every SnmpSharpNet AuthenticationDigests
 * value with its name.
 */
using System;
using System.Data;
using static NodeWatch.scSNMPVersion;

namespace NodeWatch
{
    /// <summary>
    /// DataTable für divese SNMP-Eigenschaften
    /// </summary>
    static class scAuthenticationDigests
    {
        private static DataTable tblList;

        static scAuthenticationDigests()
        {
            // Clone copies the column layout of the version table but none of its rows.
            tblList = scSNMPVersion.getTable.Clone();

            object[] p = new object[2];
            foreach (SnmpSharpNet.AuthenticationDigests ad in Enum.GetValues(typeof(SnmpSharpNet.AuthenticationDigests)))
                {
                p[0] = (Int32)ad;
                p[1] = ad.ToString();
                tblList.Rows.Add(p);
                }
            }


        public static DataTable getTable { get { return tblList; } }
    }
}
