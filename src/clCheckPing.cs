/*
 * Pings a list of node addresses with retries, folds each outcome into one shared clState, and
 * records the results in an optional StatusProtocol and in the mail notification text. Callers
 * fill NodeAddresses through addNodeAddress and then call StartCheck. StartCheck walks the
 * dictionary in order, skips entries whose flag is false, and pings each remaining address until a
 * reply succeeds or the retry budget runs out. Its finally block copies the final error state and
 * colour into Notification and saves the protocol, whether the run finished or threw. Status,
 * Notification and NodeAddress are instance state kept across calls.
 */
using NodeWatch;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace NodeWatch
{
    public class clCheckPing
    {


        /// <summary>
        /// A call that finds this set skips all pinging, but still runs the finally block and
        /// returns the current Status.
        /// </summary>
        private bool Busy;                                  // wird die Prüfung ausgeführt
        private bool Aborted;                              // wird die Prüfung durch technischen Gruns benedet

        /// <summary>
        /// Returned by getProtocol. The finally block of StartCheck imports ProtocolAtWork's info
        /// into it after every call.
        /// </summary>
        private protocol ProtocolResult             = new protocol();
        /// <summary>
        /// Cleared at the start of each check. Its ProtocolInfo is imported into ProtocolResult
        /// when StartCheck ends.
        /// </summary>
        private protocol ProtocolAtWork             = new protocol();
        private ProtocolElements ProtocolItem       = new ProtocolElements();

        #region Objekt-Elemente
        /// <summary>
        /// StartCheck overwrites this with each dictionary key it visits. After a run it holds the
        /// last address visited, and the catch block uses it to name the address being processed.
        /// </summary>
        private string NodeAddress                  = "127.0.0.1";      // NodeAddress auf LocalHost setzen, damit bei Fehlenden Eintrag der Prüfung mit LocalHost vorgenommen wird
        #endregion

        /// <summary>
        /// Keys are the addresses to check. A value of false keeps the address in the list, but
        /// StartCheck skips pinging it.
        /// </summary>
        public Dictionary<string, bool> NodeAddresses = new Dictionary<string, bool>();            // IP-Adressen mit Prüf-Flag

        #region Variablen 

        private clState Status = new clState();             // Variable zur Speicherung des Status
        public MailNotification Notification        = new MailNotification();

        #endregion

        #region BestandText
        /// <summary>
        /// Dictionary.Add throws ArgumentException if the address is already present, so reloading
        /// the same address needs clearNodeAddress first.
        /// </summary>
        public void addNodeAddress( string Address, string Name, bool chkICMP = true)
        {
            NodeAddresses.Add(Address, chkICMP);
        }

        public void clearNodeAddress()
        {
            NodeAddresses.Clear();
        }

        #endregion

        /// <summary>
        /// Returns the same ProtocolResult instance each time, so a caller holding it also sees
        /// later imports.
        /// </summary>
        public protocol getProtocol
        {
            get
            {
                return ProtocolResult;
            }
        }

        #region General Properties
        /// <summary>
        /// StartCheck overwrites the value set here with every key it visits, so it only lasts
        /// while NodeAddresses is empty.
        /// </summary>
        public string setIPAddress
        {
            set
            {
                this.NodeAddress = value;
            }
            get
            {
                return NodeAddress;
            }
        }
        #endregion

        #region Ablaufsteuerung
        /// <summary>
        /// Pr?fung des Notebooks, wird im Haup-Programm aufgerufen.
        /// </summary>
        public clState StartCheck(ref bool stopCheck, StatusProtocol NodeProtocol = null, int PingTrials = 3)
        {
            // stopCheck is passed by ref and read on every ping attempt, so a change the caller
            // makes to that variable is seen on the next attempt.
            try
            {
                if (!Busy)
                {
                    Busy = true;     // Gibt an ob die Prüfung gerade läuft
                    // Each run starts from Undefined, so the state reflects only the addresses
                    // checked in this run.
                    Status.ResetState(NodeState.Undefined);
                    Notification.CheckTime = DateTime.Now;
                    // Keeps the previous run's error state, so a consumer can compare it with the
                    // ErrorState written in the finally block.
                    Notification.LastErrorState = Notification.ErrorState;
                    Notification.mailmessage = String.Empty;
                    ProtocolAtWork.clear();
                    ProtocolItem.clear();
                    // Routine zur Prüfung des Ping's
                    myPing icmp_checkPing = new myPing();
                    for (int i = 0; i < NodeAddresses.Count; i++)
                    {
                        // The retry budget is reset for each address. With PingTrials 3, two
                        // failed pings and a third success end the loop with Pingstatus true and
                        // pingcount 0.
                        int pingcount = PingTrials;
                        this.NodeAddress = NodeAddresses.ElementAt(i).Key;
                        if (NodeAddresses.ElementAt(i).Value) // Prüfung CheckME Flag
                        {
                            string addressret = string.Empty;
                            // 1. Ping
                            do
                            {
                                icmp_checkPing.ping(NodeAddress, true);
                                pingcount--;
                                // Leaves the retry loop when a stop is requested, or when the ping
                                // failed and isValidIP reports an invalid address, so an invalid
                                // address is tried only once. The break ends only the retry loop;
                                // the loop over addresses continues.
                                if (stopCheck || (!icmp_checkPing.Pingstatus && !icmp_checkPing.isValidIP.isValidAddress)) { break; }
                            }
                            while (!icmp_checkPing.Pingstatus && pingcount > 0);
                            // A null reply counts as an error, and the validator's message takes
                            // the place of the address text.
                            if (icmp_checkPing.reply == null)
                            {
                                addressret = icmp_checkPing.isValidIP.ErrorMessage;
                                Status.SetState(NodeState.Error);
                            }
                            else if (icmp_checkPing.reply.Status == IPStatus.TimedOut || icmp_checkPing.reply.Address == null)
                            {
                                addressret = NodeAddress.ToString();
                                // wird hier nicht zu einem Fehler führen wenn die IP existiert, aber nicht aufgelöst wird.
                                Status.SetState(NodeState.OK); 
                            }
                            else
                            {
                                addressret = icmp_checkPing.reply.Address.ToString();
                                Status.SetState(NodeState.OK);
                            }
                            if (icmp_checkPing.Pingstatus)
                            {
                                if (NodeProtocol != null) { 
                                    NodeProtocol.add_Object(NodeAddress, NodeAddress ?? "", ProtocolStatus.OK);
                                    NodeProtocol.add_Subject(NodeAddress,
                                                            addressret,
                                                            ProtocolStatus.OK,
                                                            "Ping erfolgreich",
                                                            "erfolgreich!",
                                                            "OK",
                                                            icmp_checkPing.reply.RoundtripTime.ToString(),
                                                            "",
                                                            "",
                                                            "");
                                }
                            }
                            else 
                            { 
                                Status.SetState(NodeState.Error);
                                // Each failed address appends one line ending in <br>, so the mail
                                // text lists every failure of this run.
                                Notification.mailmessage += "Ping zu Adresse " + NodeAddress + " fehlgeschlagen <br>";
                                if ( NodeProtocol != null )
                                {
                                    NodeProtocol.add_Object(NodeAddress, NodeAddress ?? "", ProtocolStatus.Error); 
                                    // Inside this block the name Status refers to this local
                                    // string, not the clState field. The field was already set to
                                    // Error just above.
                                    string Status = icmp_checkPing.reply == null ? "" : icmp_checkPing.reply.RoundtripTime.ToString();
                                    NodeProtocol.add_Subject(NodeAddress, NodeAddress, ProtocolStatus.Error,
                                                         NodeAddress + " fehlgeschlagen! " + icmp_checkPing.isValidIP.ErrorMessage,
                                                                                       "keine Antwort",
                                                                                       Status,
                                                                                       "",
                                                                                       "",
                                                                                       "",
                                                                                       "");
                                }
                            }
                        }
                    }
                    icmp_checkPing.Dispose();
                    icmp_checkPing = null;
                }
                Busy = false;
                return Status;
            }
            catch (Exception ex)
            {
                // Any exception ends the whole run: the remaining addresses are not pinged, the
                // state becomes Abort, and NodeAddress names the address that was being processed.
                Status.SetState(NodeState.Abort);
                Notification.mailmessage += "Abbruch - " + ex.Message.ToString() + "<br>";
                if ( NodeProtocol != null) { 
                    NodeProtocol.add_Object ( NodeAddress, "Address: " + NodeAddress + " \tPING \t\t aufgrund Fehlerbehandung abgebrochen!\n", ProtocolStatus.Abort );
                    NodeProtocol.add_Subject ( NodeAddress,
                                               "Address: " + NodeAddress + " \tPING \t\t aufgrund Fehlerbehandung abgebrochen!\n",
                                               ProtocolStatus.Abort, ex.Message.ToString(), "", "", "", "", "", "");
                }
                Aborted                     = true;
                Busy                        = false;
                return Status;
            }
            finally
            {
                // Runs after the return in both the try block and the catch block, so ErrorState
                // and StateColor always match the Status handed back. The protocol is saved on
                // every call.
                Notification.ErrorState = Status.ErrorState;
                ProtocolResult.import(ProtocolAtWork.ProtocolInfo);
                if (NodeProtocol != null) { NodeProtocol.save(); }
                Notification.StateColor = Status.GetColor();
            }
        }
        #endregion



    }
}
