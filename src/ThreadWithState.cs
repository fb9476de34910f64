using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NodeWatch
{
    /// <summary>
    /// Lizenzanfrage an den Lizenzserver, läuft als eigener Thread (ThreadProc). Anfrage: eine Zeile
    /// "LIR*Systemschlüssel*Domäne*Domänen-SID*Aktivierungsschlüssel*Benutzer". Antwort bis zum
    /// Verbindungsende: "LIK*" und der Lizenzschlüssel (zweite Zeile Domänenschlüssel), sonst ein
    /// anderer Kopf mit einer Meldung. Das Ergebnis geht an den LicenceThread-Callback: Erfolg nur
    /// bei "LIK*", sonst die Meldung bzw. der Verbindungsfehler als Text.
    /// </summary>
    public class ThreadWithState
    {
        private string server, domain, domainSID, activationKey, userName;
        private int port, retries;
        private LicenceThread callback;

        /// <param name="Retries">weitere Versuche, wenn keine Verbindung zustande kommt</param>
        /// <param name="ActivationKey">leer: scSettings.TempActivationKey</param>
        /// <param name="UserName">anfragender Benutzer, leer bei der automatischen Abfrage</param>
        public ThreadWithState(string Server, int Port, string Domain, string DomainSID, int Retries, string ActivationKey, string UserName, LicenceThread Callback)
        {
            server = Server;
            port = Port;
            domain = Domain ?? "";
            domainSID = DomainSID ?? "";
            retries = Retries;
            activationKey = ActivationKey ?? "";
            userName = UserName ?? "";
            callback = Callback;
        }

        public void ThreadProc()
        {
            bool result = false;
            string header = "", answer = "";
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        IAsyncResult ar = client.BeginConnect(server, port, null, null);
                        if (!ar.AsyncWaitHandle.WaitOne(10000)) throw new SocketException((int)SocketError.TimedOut);
                        client.EndConnect(ar);
                        client.ReceiveTimeout = client.SendTimeout = 30000;
                        NetworkStream ns = client.GetStream();
                        string request = NodeWatchLicence.GetSystemDomainKey(domainSID, domain) + "*"
                            + (activationKey != "" ? activationKey : scSettings.TempActivationKey) + "*" + userName + "\r\n";
                        byte[] data = Encoding.UTF8.GetBytes(request);
                        ns.Write(data, 0, data.Length);
                        string reply = new StreamReader(ns, Encoding.UTF8).ReadToEnd().Replace("\r", "").TrimEnd('\n', '\0');
                        header = reply.Length >= 4 ? reply.Substring(0, 4) : reply;
                        answer = reply.Length > 4 ? reply.Substring(4) : "Keine Antwort vom Lizenzserver";
                        result = header == "LIK*";
                    }
                    break;
                }
                catch (SocketException ex)
                {
                    answer = "Lizenzserver " + server + ":" + port + " nicht erreichbar (" + ex.SocketErrorCode + ")";
                    if (attempt >= retries) break;
                    Thread.Sleep(2000);
                }
                catch (Exception ex)
                {
                    answer = "Lizenzanfrage fehlgeschlagen: " + ex.Message;
                    break;
                }
            }
            if (callback != null) callback(result, answer, header);
        }
    }
}
