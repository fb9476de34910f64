using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace NodeWatch
{
    /// <summary>
    /// Address helpers of the node checks and the network scan. The networks of tbl_Networks
    /// (location LCId, network address, prefix length) are read once and kept until
    /// refreshtblNetworks reads them again.
    /// </summary>
    public static class clNetwork
    {
        private static NodeWatchDataSet.tbl_NetworksDataTable tblNetworks;
        private static readonly object NetworksLock = new object();

        public static void refreshtblNetworks()
        {
            NodeWatchDataSet.tbl_NetworksDataTable table = new NodeWatchDataSet.tbl_NetworksDataTable();
            using (NodeWatchDataSetTableAdapters.tbl_NetworksTableAdapter adapter = new NodeWatchDataSetTableAdapters.tbl_NetworksTableAdapter())
            {
                adapter.ClearBeforeFill = true;
                adapter.Fill(table);
            }
            lock (NetworksLock) { tblNetworks = table; }
        }

        /// <summary>
        /// Location of the network that holds the IPv4 address; with several, the one with the
        /// longest prefix. 0 when none holds it.
        /// </summary>
        public static int getLocationIDByIP(string IPAddress)
        {
            if (!System.Net.IPAddress.TryParse(IPAddress ?? "", out IPAddress ip) || ip.AddressFamily != AddressFamily.InterNetwork) return 0;
            if (tblNetworks == null) refreshtblNetworks();
            uint address = ToUInt(ip);
            int bestPrefix = -1, location = 0;
            lock (NetworksLock)
            {
                foreach (NodeWatchDataSet.tbl_NetworksRow row in tblNetworks.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row.IsNull("IPAddress") || row.IsNull("Subnet") || row.IsNull("LCId")) continue;
                    int prefix = Convert.ToInt32(row["Subnet"]);
                    if (prefix < 0 || prefix > 32 || prefix <= bestPrefix) continue;
                    if (!System.Net.IPAddress.TryParse(row["IPAddress"].ToString().Trim(), out IPAddress net) || net.AddressFamily != AddressFamily.InterNetwork) continue;
                    uint mask = prefix == 0 ? 0u : uint.MaxValue << (32 - prefix);
                    if ((address & mask) == (ToUInt(net) & mask))
                    {
                        bestPrefix = prefix;
                        location = Convert.ToInt32(row["LCId"]);
                    }
                }
            }
            return location;
        }

        /// <summary>
        /// The address itself when it is an IP address, else the first address the name resolves
        /// to (IPv4 first). False when it does not resolve.
        /// </summary>
        public static bool getIPAddress(string Address, out IPAddress ip)
        {
            CheckIPorDNS check = new CheckIPorDNS();
            check.check(Address);
            ip = check.Addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? check.Addresses.FirstOrDefault();
            return ip != null;
        }

        private static uint ToUInt(IPAddress ip)
        {
            byte[] b = ip.GetAddressBytes();
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }
    }
}
