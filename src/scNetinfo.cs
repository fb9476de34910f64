using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace NodeWatch
{
    /// <summary>
    /// Network facts of this machine.
    /// </summary>
    public static class scNetinfo
    {
        /// <summary>
        /// MAC address (bytes joined by '-') of the local interface that holds the address ip;
        /// empty when no interface holds it or the interface has none.
        /// </summary>
        public static string getMAC(string ip)
        {
            if (!IPAddress.TryParse(ip ?? "", out IPAddress address)) return string.Empty;
            try
            {
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (n.GetIPProperties().UnicastAddresses.Any(u => u.Address.Equals(address)))
                    {
                        return string.Join("-", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                    }
                }
            }
            catch (NetworkInformationException) { }
            return string.Empty;
        }
    }
}
