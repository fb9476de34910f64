using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using SnmpSharpNet;
using NodeWatch.NodeWatchDataSetTableAdapters;
using static NodeWatch.NodeWatchDataSet;

namespace NodeWatch
{
    using static NodeWatchDataSet;
    public class clAgent
    {
        #region #### Declaration ####
        /// <summary>
        /// Created in the constructor; start replaces it only after an abort, because an aborted
        /// thread cannot be started again.
        /// </summary>
        public Thread tTrapAgent;
        /// <summary>
        /// This field is never assigned, because the listener uses a local socket, so dispose has
        /// nothing to close.
        /// </summary>
        private Socket socket;


        tbl_IPAddressTableAdapter daIPAddress = new tbl_IPAddressTableAdapter();
        tbl_IPAddressDataTable tblIPAdresses = new tbl_IPAddressDataTable();
        #endregion

        #region ##### Initialisierung ################################
        /// <summary>
        /// Initialisierung der Traps-Klasse
        /// </summary>
        public clAgent()
        {
            tTrapAgent = new Thread(new ThreadStart(SNMPTrapAgent));
        }
        #endregion

        /// <summary>
        /// refres IPAdress-List
        /// </summary>
        public void refreshIPAdressList()
        {
            // only Address with entry of community-String
            daIPAddress.ClearBeforeFill = true;
            // The list is reloaded on every start; senders that do not pass the false filter are
            // ignored by the listener.
            daIPAddress.FillByCheckSNMP(tblIPAdresses, false);
            
        }
        public void start()
        {
            refreshIPAdressList();
            // Mono: an aborted thread ends as Stopped (with AbortRequested), not Aborted.
            if ((tTrapAgent.ThreadState & (System.Threading.ThreadState.Aborted | System.Threading.ThreadState.Stopped)) != 0)
            {
                tTrapAgent = new Thread(new ThreadStart(SNMPTrapAgent));
            }
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.Unstarted)
            {
                tTrapAgent.Start();
            }
            // A thread blocked in the receive shows WaitSleepJoin; Interrupt is called on it here.
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
            {
                tTrapAgent.Interrupt();
            }
        }
        /// <summary>
        /// trap - Thread anhalten
        /// </summary>
        public void stop()
        {
            // While waiting for a packet the thread is usually in WaitSleepJoin, not Running, so
            // this block, including Abort, runs only while a packet is being handled.
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.Running)
            {
                UdpClient Sender = new UdpClient();
                Byte[] data = new Byte[4096];
                // The wake-up datagram's contents are never examined by the loop, and the
                // 4096-byte buffer is discarded immediately.
                data = Encoding.Unicode.GetBytes("END");
                Sender.Connect(IPAddress.Parse("127.0.0.1"), 162);
                Sender.Send(data, data.Length);
                Sender.Close();
                Sender.Dispose();
                try
                {
                    tTrapAgent.Abort();
                }
                catch(System.Threading.ThreadAbortException) { }
            }
        }

        public void dispose()
        {
            if(socket !=null) socket.Dispose();
        }
        /// <summary>
        /// Get the actual state of the TrapAgent: false = not running or true = running
        /// </summary>
        /// <returns></returns>
        public bool state()
        {
            // Mono: an aborted thread ends as Stopped (with AbortRequested), not Aborted.
            if (tTrapAgent.ThreadState == System.Threading.ThreadState.Unstarted ||
                (tTrapAgent.ThreadState & (System.Threading.ThreadState.Aborted | System.Threading.ThreadState.Stopped)) != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #region ##### EVENT-OBJEKTE #############################################
        // Event: Handle trapReceived
        /// <summary>
        /// Event, wenn clAgent etwas empfangen hat. Vorher mit clAgent.TrapReceived initialisieren
        /// </summary>
        /// <example>
        /// clAgent.trapReceived (setzen des Events für Handler trapReceived)
        /// er kann frühestens beim clAgent-Objektstart danach gesetzt werden.
        /// </example>
        public event TrapReceived trapReceived;

        /// <summary>
        /// Definition des Objektes SNMP-HEADER:
        /// TrapReceivedEventArgs ist das Ereignis, welche die Komponente Traps verarbeitet
        /// </summary>
        public class TrapReceivedEventArgs : System.EventArgs
        {
            public int NodeID { get; set; }

            public string IPAdr { get; set; }

            public string ReceivedFrom { get; set; }
            public int Generic { get; set; }
            public int Specific { get; set; }
            public string AgentAddress { get; set; }
            public string TimeStamp { get; set; }
            public int BindCount { get; set; }
            public int Version { get; set; }
            public VbCollection SNMPVbCollection { get; set; }

        }
        // Definition
        public delegate void TrapReceived(object sender, TrapReceivedEventArgs e);

        // Event, wenn das trap-Komponente bereits Stop ist
        public event TrapAgentStopped trapAgentStopped;

        // Definition ob Thread bereits abgebrochen ist => Event
        public delegate void TrapAgentStopped(object sender, TrapReceivedEventArgs e);
        #endregion
        public void SNMPTrapAgent()
        {
            // Replaced for each accepted packet, so the stop event gets the arguments of the last
            // packet received.
            TrapReceivedEventArgs tre = new TrapReceivedEventArgs();
            // This local socket hides the socket field, so the field stays null.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Trap Listener is setup on port 162 of the IP address assigned to your PC
            EndPoint ep = new IPEndPoint(System.Net.IPAddress.Any, 162);
            // Bind the socket
            try
            {
                socket.Bind(ep);
            }
            catch (SocketException ex)
            {
                Console.WriteLine("Exception {0}", ex.Message);
                socket.Close();
                return;
            }
            // Disable timeout processing. Just block until packet is received
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 0);
            bool run = true;
            int snmpVersion;
            int inlen = -1;

            try
            {
                while (run)
                {
                    // the data buffer
                    byte[] indata = new byte[16 * 1024];
                    // incoming packet source
                    EndPoint inep = new IPEndPoint(System.Net.IPAddress.Any, 0);
                    // This will block until a packet arrives
                    try
                    {
                        inlen = socket.ReceiveFrom(indata, ref inep);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception {0}", ex.Message);
                        inlen = -1;
                    }
                    // listen if package is received
                    // detect if packet is longer than 0 byte
                    if (inlen > 0)
                    {
                        // get IP address of sender
                        tre = new TrapReceivedEventArgs() ; //leeren oder NULL setzen
                        tre.IPAdr = inep.ToString().Left(inep.ToString().IndexOf(':')); //auf den IP-Teil bis Beginn Port # reduzieren)
                        DataRow[] drNode = tblIPAdresses.Select("IPAddress='" + tre.IPAdr + "'");
                        if (drNode.Length > 0)
                        {
                            // A database null comes back as DBNull, not null, so the ?? fallback
                            // never applies and the cast throws.
                            tre.NodeID = (int)(drNode[0]["NodeID"] ?? 0);
                            try
                            {
                                // Determine SNMP-Version of received package
                                snmpVersion = SnmpPacket.GetProtocolVersion(indata, inlen);

                                // Only v1 traps fill Generic, Specific, AgentAddress and
                                // TimeStamp; a v2c trap leaves them at their defaults.
                                if (snmpVersion == (int)SnmpVersion.Ver1) // is a SNMP-v1 (NOT SNMPv2c)
                                {
                                    SnmpV1TrapPacket pkt = new SnmpV1TrapPacket();
                                    pkt.decode(indata, inlen);
                                    tre.ReceivedFrom = inep.ToString();
                                    tre.Generic = (int)pkt.Pdu.Generic;
                                    tre.Specific = pkt.Pdu.Specific;
                                    tre.AgentAddress = (pkt.Pdu.AgentAddress).ToString();
                                    tre.TimeStamp = pkt.Pdu.TimeStamp.ToString();
                                    tre.BindCount = pkt.Pdu.VbList.Count;
                                    tre.SNMPVbCollection = pkt.Pdu.VbList;
                                    
                                }
                                else if (snmpVersion == (int)SnmpVersion.Ver2) // Version v2c 
                                {
                                    SnmpV2Packet pkt = new SnmpV2Packet();
                                    pkt.decode(indata, inlen);
                                    Console.WriteLine("** SNMP Version 2 TRAP received from {0}:", inep.ToString());
                                    // A v2c packet that is not a trap still raises the event
                                    // below, but only with IPAdr and NodeID filled in.
                                    if ((SnmpSharpNet.PduType)pkt.Pdu.Type != PduType.V2Trap)
                                    {
                                        Console.WriteLine("*** NOT an SNMPv2 trap ****");
                                    }
                                    else
                                    {
                                        tre.ReceivedFrom = inep.ToString();
                                        tre.BindCount = pkt.Pdu.VbList.Count;
                                        tre.SNMPVbCollection = pkt.Pdu.VbList;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // packet could not be decoded => skip it and keep listening
                                Console.WriteLine("Exception {0}", ex.Message);
                                // A packet that cannot be decoded raises no event, so a bad packet
                                // cannot end the listener.
                                continue;
                            }
                            //Call trap - TrapReceived
                            //Trap-Adress potentiell vorhanden => send Event
                            if (trapReceived != null)
                                trapReceived(null, tre);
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
                // Event via Thread durchreichen
                if (trapAgentStopped != null)
                    trapAgentStopped(this, tre);
            }
        } //SNMPTrapAgent()
 
    }
}
