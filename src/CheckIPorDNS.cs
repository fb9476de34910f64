using System;
using System.Net;
using System.Net.Sockets;

namespace NodeWatch
{
    /// <summary>
    /// Checks whether a text is an IP address or a DNS name that resolves. The result of the last
    /// check stays in isValidAddress and ErrorMessage (myPing and clCheckPing read them).
    /// </summary>
    public class CheckIPorDNS
    {
        public bool isValidAddress = false;
        public string ErrorMessage = string.Empty;
        internal IPAddress[] Addresses = new IPAddress[0];    // what the last valid address stands for

        public bool check(string Address)
        {
            isValidAddress = false;
            Addresses = new IPAddress[0];
            Address = (Address ?? "").Trim();
            if (Address == string.Empty)
            {
                ErrorMessage = "Keine Adresse angegeben!";
            }
            else if (IPAddress.TryParse(Address, out IPAddress ip))
            {
                Addresses = new[] { ip };
                isValidAddress = true;
                ErrorMessage = string.Empty;
            }
            else if (Uri.CheckHostName(Address) != UriHostNameType.Dns)
            {
                ErrorMessage = "'" + Address + "' ist keine gültige IP-Adresse oder DNS-Name!";
            }
            else
            {
                try
                {
                    Addresses = Dns.GetHostAddresses(Address);
                    isValidAddress = Addresses.Length > 0;
                    ErrorMessage = isValidAddress ? string.Empty : "Der Name '" + Address + "' konnte nicht aufgelöst werden!";
                }
                catch (Exception ex) when (ex is SocketException || ex is ArgumentException)
                {
                    ErrorMessage = "Der Name '" + Address + "' konnte nicht aufgelöst werden!";
                }
            }
            return isValidAddress;
        }
    }
}
