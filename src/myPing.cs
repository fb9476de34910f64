using System;
using System.Net.NetworkInformation;

namespace NodeWatch
{
    /// <summary>
    /// One ICMP echo per call of ping. The reply of the last call is kept in reply (null when no
    /// echo was sent or it failed) and its success in Pingstatus. Retries are up to the callers.
    /// </summary>
    public class myPing : IDisposable
    {
        private const int Timeout = 1000;                  // ms per echo

        public CheckIPorDNS isValidIP = new CheckIPorDNS();
        public PingReply reply;
        public bool Pingstatus;

        private Ping icmp = new Ping();

        /// <summary>
        /// With checkAddress the address is first checked as IP or resolvable DNS name; an
        /// invalid one sends nothing and leaves reply null with the reason in isValidIP.ErrorMessage.
        /// </summary>
        public bool ping(string Address, bool checkAddress)
        {
            reply = null;
            Pingstatus = false;
            if (checkAddress && !isValidIP.check(Address)) return false;
            try
            {
                reply = icmp.Send(Address, Timeout);
                Pingstatus = reply.Status == IPStatus.Success;
            }
            catch (Exception ex) when (ex is PingException || ex is ArgumentException || ex is InvalidOperationException)
            {
                reply = null;
                isValidIP.isValidAddress = false;
                isValidIP.ErrorMessage = (ex.InnerException ?? ex).Message;
            }
            return Pingstatus;
        }

        public void Dispose()
        {
            icmp?.Dispose();
            icmp = null;
        }
    }
}
