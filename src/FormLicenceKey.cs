/*
 * Licence dialog: Load copies the stored keys from scSettings into the boxes and shows the state
 * held by NodeWatchLicence. A typed key and domain key are saved only after both pass a trial
 * check. The saved pair is then checked again so the global state matches what was written. A
 * request runs on a background thread, and ResultCallback stores its outcome in three fields and
 * posts the display to the UI thread. Received keys are only pre-filled into the boxes, not saved.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Lizenzverwaltung: zeigt den Lizenzstand aus NodeWatchLicence, übernimmt einen eingegebenen
    /// Schlüssel nur, wenn NodeWatchLicence.Check und CheckDomain ihn annehmen, und fordert mit
    /// getLicence einen Schlüssel beim Lizenzserver an. Das Ergebnis der Anfrage steht danach in
    /// ThreadResult, RequestHeader und TempLicKey; LicenceReceived wird im Anfrage-Thread ausgelöst.
    /// </summary>
    public partial class FormLicenceKey : Form
    {
        /// <summary>
        /// Raised from the request thread, so handlers that touch controls must marshal the call
        /// themselves.
        /// </summary>
        public delegate void del_LicenceReceived(object sender, EventArgs e);
        public event del_LicenceReceived LicenceReceived;

        /// <summary>
        /// Written by ResultCallback on the request thread and read by the UI thread afterwards.
        /// </summary>
        private bool threadResult = false;
        private string requestHeader = "";
        private string tempLicKey = "";

        public bool ThreadResult { get { return threadResult; } }
        public string RequestHeader { get { return requestHeader; } }
        /// <summary>Antwort ohne Kopf: Lizenzschlüssel, Domänenschlüssel, Partnerangaben je Zeile; sonst die Fehlermeldung.</summary>
        public string TempLicKey { get { return tempLicKey; } }

        public FormLicenceKey()
        {
            InitializeComponent();
            btnCheck.BackColor = StandardColor.ButtonGreen;
            btnRequest.BackColor = StandardColor.ButtonYellow;
            btnClose.BackColor = StandardColor.ButtonRed;
        }

        private void FormLicenceKey_Load(object sender, EventArgs e)
        {
            txtLicenceKey.Text = scSettings.LicenceKey;
            txtDomainKey.Text = scSettings.LicenceKeyDomain;
            txtActivationKey.Text = scSettings.ActivationKey;
            showLicenceState();
        }

        private void showLicenceState()
        {
            lblLicence.Text = NodeWatchLicence.Lizenztext;
            lblLicence.BackColor = NodeWatchLicence.LizenztextColor;
            // A LicenceExpires of DateTime.MinValue is shown as "-".
            lblState.Text = "Status: " + NodeWatchLicence.Statustext
                + "\nGültig bis: " + (NodeWatchLicence.LicenceExpires == DateTime.MinValue ? "-" : NodeWatchLicence.LicenceExpires.ToShortDateString())
                + "\nKnoten: " + NodeWatchLicence.NodeCount
                + "\nDomäne: " + scSettings.DOMAIN + (NodeWatchLicence.DomainState ? " (lizenziert)" : " (nicht lizenziert)");
        }

        /// <summary>Startet die Anfrage im Hintergrund; Retries: weitere Verbindungsversuche.</summary>
        public void getLicence(string Server, int Port, string Domain, string DomainSID, int Retries)
        {
            // Cleared first so that a reader before the callback sees no result left over from an
            // earlier request.
            threadResult = false;
            requestHeader = "";
            tempLicKey = "";
            // A null domain becomes an empty string before lower-casing, so ToLower cannot throw.
            ThreadWithState tws = new ThreadWithState(Server, Port, (Domain ?? "").ToLower(), DomainSID, Retries, scSettings.TempActivationKey, environmentInfo.UsernameWithMachine, new LicenceThread(ResultCallback));
            Thread t = new Thread(new ThreadStart(tws.ThreadProc));
            // A background thread does not keep the process alive if the application exits while
            // the request is still running.
            t.IsBackground = true;
            t.Start();
        }

        private void ResultCallback(bool ThreadResult, string LicenceString, string RequestHeader)
        {
            threadResult = ThreadResult;
            tempLicKey = LicenceString ?? "";
            requestHeader = RequestHeader ?? "";
            try
            {
                // The display is posted only while the window handle exists, so after the form has
                // closed the result stays in the properties. Any exception from BeginInvoke or
                // from an event handler is swallowed and cannot escape on the request thread.
                if (IsHandleCreated && !IsDisposed) BeginInvoke(new MethodInvoker(showRequestResult));
                if (LicenceReceived != null) LicenceReceived(this, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Zeigt das Ergebnis der Anfrage: bei "LIK*" die Partnerangaben ab der dritten Zeile der
        /// Antwort, sonst die Meldung. Kann aus dem Anfrage-Thread aufgerufen werden.
        /// </summary>
        public void SetLicencePartnerInformation()
        {
            // Without a handle the method simply runs on the calling thread.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new MethodInvoker(SetLicencePartnerInformation));
                return;
            }
            string[] lines = tempLicKey.Split('\n');
            if (threadResult && requestHeader == "LIK*")
                lblPartner.Text = lines.Length > 2 ? "Lizenzpartner:\n" + string.Join("\n", lines, 2, lines.Length - 2) : "Lizenz vom Lizenzserver erhalten.";
            else
                lblPartner.Text = "Keine Lizenz erhalten: " + tempLicKey;
        }

        private void showRequestResult()
        {
            // Re-enables the button that btnRequest_Click disabled for the duration of the
            // request.
            btnRequest.Enabled = true;
            SetLicencePartnerInformation();
            if (threadResult && requestHeader == "LIK*")
            {
                string[] lines = tempLicKey.Split('\n');
                // The received keys are only copied into the boxes. They are stored only when the
                // user confirms with btnCheck.
                txtLicenceKey.Text = lines[0].Trim();
                txtDomainKey.Text = lines.Length > 1 ? lines[1].Trim() : "";
                lblPartner.Text += "\nMit \"Lizenz übernehmen\" prüfen und speichern.";
            }
        }

        private void btnRequest_Click(object sender, EventArgs e)
        {
            // Stored before the call because getLicence reads the activation key from
            // scSettings.TempActivationKey, not from the box.
            scSettings.TempActivationKey = txtActivationKey.Text.Trim();
            btnRequest.Enabled = false;
            lblPartner.Text = "Anfrage an " + scSettings.LicenceServer + ":" + scSettings.LicenceServerPort + " läuft ...";
            getLicence(scSettings.LicenceServer, scSettings.LicenceServerPort, scSettings.DOMAIN, environmentInfo.DomainSID, 0);
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            string key = txtLicenceKey.Text.Trim(), domainKey = txtDomainKey.Text.Trim();
            // Trial check of the typed key, whose outcome is read from TempLicenseState.
            // CheckDomain runs only when the key passed.
            NodeWatchLicence.Check(key, true);
            if (NodeWatchLicence.TempLicenseState && NodeWatchLicence.CheckDomain(domainKey, true))
            {
                scSettings.LicenceKey = key;
                scSettings.LicenceKeyDomain = domainKey;
                // An empty activation box leaves the stored activation key unchanged.
                if (txtActivationKey.Text.Trim() != "") scSettings.ActivationKey = txtActivationKey.Text.Trim();
                scSettings.Save();
                // Checks the just-saved pair again, with false as the second argument, so that
                // NodeWatchLicence reflects the stored keys.
                NodeWatchLicence.Check(scSettings.LicenceKey, false);
                NodeWatchLicence.CheckDomain(scSettings.LicenceKeyDomain, false);
                MessageBox.Show("Die Lizenz wurde übernommen.\n" + NodeWatchLicence.Statustext, "Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Captured before the re-check below overwrites Statustext. When the key itself
                // passed, only the domain key can have failed.
                string status = NodeWatchLicence.TempLicenseState ? "Der Domänenschlüssel passt nicht zur Domäne " + scSettings.DOMAIN : NodeWatchLicence.Statustext;
                // Die Prüfung hat den Statustext überschrieben: den gespeicherten Schlüssel erneut prüfen
                NodeWatchLicence.Check(scSettings.LicenceKey, false);
                NodeWatchLicence.CheckDomain(scSettings.LicenceKeyDomain, false);
                MessageBox.Show("Der Lizenzschlüssel wurde nicht übernommen.\n" + status, "Lizenz", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Refreshes the header and status in either case.
            showLicenceState();
        }
    }
}
