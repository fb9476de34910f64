/*
 * Listens for UDP datagrams on port 162 on a background thread and raises trapReceived for each
 * packet whose sender IP matches a row in the cached address table, without decoding the packet
 * contents. start loads that table and starts the thread, or recreates it after an abort; stop
 * sends a local datagram to port 162 and then aborts the thread. The thread, the table and both
 * events are static, so there is one listener per process and every caller shares it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Data;
using NodeWatch.NodeWatchDataSetTableAdapters;

namespace NodeWatch
{
    using static NodeWatchDataSet;
    static class scAgent
    {
        #region #### Declaration ####
        /// <summary>
        /// Created once when the type is initialised but not started; start replaces it after an
        /// abort because a finished thread cannot be started again.
        /// </summary>
        public static Thread tTrapAgent = new Thread(SNMPTrapAgent);
        static tbl_IPAddressTableAdapter daIPAddress = new tbl_IPAddressTableAdapter();
        /// <summary>
        /// Filled on the caller's thread by refreshIPAdressList and read by the listener thread for
        /// every received packet.
        /// </summary>
        static tbl_IPAddressDataTable tblIPAdresses = new tbl_IPAddressDataTable();
        #endregion

        /// <summary>
        /// refres IPAdress-List
        /// </summary>
        public static void refreshIPAdressList()
        {
            // only Address with entry of community-String
            daIPAddress.ClearBeforeFill = true;
            // ClearBeforeFill makes each refresh replace the cached rows instead of adding to
            // them.
            daIPAddress.FillByCheckSNMP(tblIPAdresses, false);

        }
        public static void start()
        {
            refreshIPAdressList();
            // Only the exact Aborted state leads to a new thread; after this an Unstarted thread
            // is started and one in WaitSleepJoin is interrupted.
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.Aborted)
            {
                tTrapAgent = new Thread(SNMPTrapAgent);
            }
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.Unstarted)
            {
                tTrapAgent.Start();
            }
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                tTrapAgent.Interrupt();
            }
        }
        public static void stop()
        {
            // Nothing happens unless the state equals Running exactly; the datagram sent to local
            // port 162 reaches the listener's blocking ReceiveFrom before the abort is requested.
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.Running)
            {
                UdpClient Sender = new UdpClient();
                Byte[] data = new Byte[4096];
                data = Encoding.Unicode.GetBytes("END");
                Sender.Connect(IPAddress.Parse("127.0.0.1"), 162);
                Sender.Send(data, data.Length);
                Sender.Close();
                try
                {
                    tTrapAgent.Abort();
                }
                catch (System.Threading.ThreadAbortException) { }
            }
        }

        /// <summary>
        /// Get the actual state of the TrapAgent: false = not running or true = running
        /// </summary>
        /// <returns></returns>
        public static bool state()
        {
            // Reports false only for Unstarted and Aborted; every other state value is reported as
            // running.
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.Unstarted ||
                tTrapAgent.ThreadState == System.Threading.ThreadState.Aborted)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #region ##### Event TraPReceived ####################################################
        /// <summary>
        /// EventArgs for TrapReceived-Event
        /// </summary>
        public class TrapReceivedEventArgs : EventArgs
        {
            public int NodeID { get; set; }
            public string IPAddress { get; set; }
        }
        public delegate void TrapReceived(object sender, TrapReceivedEventArgs e);
        public static event TrapReceived trapReceived;
        #endregion

        #region ##### Event TrapAgentStopped ##################################################
        // Definition ob Thread bereits abgebrochen ist => Event
        public delegate void TrapAgentStopped(object sender, TrapReceivedEventArgs e);
        public static event TrapAgentStopped tapAgentStopped;
        #endregion
        public static void SNMPTrapAgent()
        {
            // One args object is created per thread run and reused for every packet, so handlers
            // receive the same instance each time with its fields overwritten.
            TrapReceivedEventArgs tre = new TrapReceivedEventArgs();
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Trap Listener is setup on port 162 of the IP address assigned to your PC
            EndPoint ep = new IPEndPoint(IPAddress.Any, 162);
            // Bind the socket
            try
            {
                socket.Bind(ep);
            }
            catch (SocketException ex)
            {
                Console.WriteLine("Exception {0}", ex.Message);
                socket.Close();
                // When binding fails, for example because port 162 is already in use, the method
                // returns before the try/finally below, so tapAgentStopped is not raised.
                return;
            }
            // Disable timeout processing. Just block until packet is received
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 0);
            // run is never set to false; the loop ends only when an exception escapes it, such as
            // the abort requested by stop.
            bool run = true;
            int inlen = -1;

            try
            {
                while (run)
                {
                    // the data buffer
                    byte[] indata = new byte[16 * 1024];
                    // incoming packet source
                    IPEndPoint peer = new IPEndPoint(IPAddress.Any, 0);
                    // remote EndPoint encapsulation
                    EndPoint inep = peer;
                    // This will block until a packet arrives
                    try
                    {
                        inlen = socket.ReceiveFrom(indata, ref inep);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception {0}", ex.Message);
                        // Receive failures are logged and turned into -1, which matches neither
                        // branch below, so the loop just waits for the next packet.
                        inlen = -1;
                    }
                    // listen if package is received
                    // detect if packet is longer than 0 byte
                    if (inlen > 0)
                    {
                        // get IP address of sender
                        tre.IPAddress = ((IPEndPoint)inep).Address.ToString();
                        DataRow[] drNode = tblIPAdresses.Select("IPAddress='" + tre.IPAddress + "'");
                        if (drNode.Length > 0)
                        { 
                        tre.NodeID = (int)(drNode[0]["NodeID"] ?? 0);
                        // Raised on the listener thread with a null sender; NodeID comes from the
                        // first matching row.
                        trapReceived?.Invoke(null, tre);
                        }
                    }
                    else
                    if (inlen == 0)
                    {
                        // recevied a package with error-length
                        Console.WriteLine("Zero length packet received.");
                    }

                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            finally
            {
                //Stop listening
                socket.Close();
                // Raised on the listener thread after the socket is closed, carrying the shared
                // args object as it was last filled.
                tapAgentStopped?.Invoke(null, tre);
            }
        } //SNMPTrapAgent()
 
    }
}
