using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace NodeWatch
{
    /// <summary>
    /// Port check of a node: every port of every active entry is tested with clPortscan. A port
    /// is OK when it is open, or closed for an entry marked Exclude; any other port makes the
    /// node state Error.
    /// </summary>
    public class clCheckPort : IDisposable
    {
        private bool Busy;

        private protocol ProtocolResult = new protocol();
        private protocol ProtocolAtWork = new protocol();

        private clState Status = new clState();
        public MailNotification Notification = new MailNotification();

        public List<clPortlist> Ports = new List<clPortlist>();

        public void addPort(clPortlist Port)
        {
            Ports.Add(Port);
        }

        public void clearPort()
        {
            Ports.Clear();
        }

        public protocol getProtocol
        {
            get { return ProtocolResult; }
        }

        public clState StartCheck(StatusProtocol NodeProtocol = null)
        {
            string NodeAddress = "";
            try
            {
                if (!Busy)
                {
                    Busy = true;
                    Status.ResetState(NodeState.Undefined);
                    Notification.CheckTime = DateTime.Now;
                    Notification.LastErrorState = Notification.ErrorState;
                    Notification.mailmessage = String.Empty;
                    ProtocolAtWork.clear();
                    clPortscan scan = new clPortscan();
                    foreach (clPortlist entry in Ports.ToArray())
                    {
                        if (!entry.Active) continue;
                        NodeAddress = entry.Address;
                        ProtocolType type = (entry.Protocol ?? "").Trim().ToUpper() == "UDP" ? ProtocolType.Udp : ProtocolType.Tcp;
                        string sProt = type == ProtocolType.Udp ? "UDP" : "TCP";
                        int first = Math.Min(entry.StartPort, entry.EndPort), last = Math.Max(entry.StartPort, entry.EndPort);
                        string range = first == last ? first.ToString() : first + "-" + last;
                        string objKey = NodeAddress + " " + sProt + " " + range;
                        // The ports are tested first, the object entry takes the worst state of its ports.
                        var results = new List<KeyValuePair<int, bool>>();
                        bool entryOK = true;
                        for (int port = first; port <= last; port++)
                        {
                            bool open = scan.Scan(NodeAddress, port, clPortscan.DefaultTimeout, type);
                            results.Add(new KeyValuePair<int, bool>(port, open));
                            if (open == entry.Exclude) entryOK = false;
                        }
                        NodeProtocol?.add_Object(objKey, (entry.Text ?? "") != "" ? entry.Text : "Port " + sProt + " " + range + (entry.Exclude ? " (nicht)" : ""),
                                                 entryOK ? ProtocolStatus.OK : ProtocolStatus.Error);
                        foreach (var r in results)
                        {
                            bool ok = r.Value != entry.Exclude;
                            string sState = r.Value ? "offen" : "geschlossen";
                            string text = "Port " + r.Key + "/" + sProt + " auf '" + NodeAddress + "' " + sState + (ok ? "" : entry.Exclude ? ", muss geschlossen sein!" : "!");
                            Status.SetState(ok ? NodeState.OK : NodeState.Error);
                            ProtocolAtWork.add("Port", NodeAddress, ok ? NodeState.OK : NodeState.Error, ok ? "Information" : "Error", text, DateTime.Now,
                                               "Port", r.Key.ToString(), sProt, sState, entry.Exclude ? "nicht" : "", text);
                            if (!ok) Notification.mailmessage += text + " - " + DateTime.Now + "<br>";
                            NodeProtocol?.add_Subject(objKey + ":" + r.Key, r.Key + "/" + sProt, ok ? ProtocolStatus.OK : ProtocolStatus.Error, text,
                                                      sState, sProt, entry.Exclude ? "nicht" : "", "", "", "");
                        }
                    }
                }
                Busy = false;
                return Status;
            }
            catch (Exception ex)
            {
                Status.SetState(NodeState.Abort);
                Notification.mailmessage += "Abbruch - " + ex.Message + "<br>";
                ProtocolAtWork.add("Port", NodeAddress, NodeState.Abort, "Error", "Address: " + NodeAddress + " \tPortscan \t\t aufgrund Fehlerbehandung abgebrochen!\n", DateTime.Now, "Port", "", "", "", "", ex.Message);
                if (NodeProtocol != null)
                {
                    NodeProtocol.add_Object(NodeAddress, "Address: " + NodeAddress + " \tPortscan \t\t aufgrund Fehlerbehandung abgebrochen!", ProtocolStatus.Abort);
                    NodeProtocol.add_Subject(NodeAddress, "Address: " + NodeAddress + " \tPortscan \t\t aufgrund Fehlerbehandung abgebrochen!", ProtocolStatus.Abort, ex.Message, "", "", "", "", "", "");
                }
                Busy = false;
                return Status;
            }
            finally
            {
                Notification.ErrorState = Status.ErrorState;
                ProtocolResult.import(ProtocolAtWork.ProtocolInfo);
                if (NodeProtocol != null) { NodeProtocol.save(); }
                Notification.StateColor = Status.GetColor();
            }
        }

        public void Dispose()
        {
            Ports.Clear();
            ProtocolResult.ProtocolInfo.Dispose();
            ProtocolAtWork.ProtocolInfo.Dispose();
        }
    }
}
