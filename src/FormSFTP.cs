using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Bearbeitet eine SFTP-Prüfung eines Knotens (eine Zeile von tbl_SFTP): Host ("." = Adresse
    /// des Knotens), Port, Anmeldung, Remote- und lokaler Pfad mit Übertragungsrichtung, Intervall.
    /// Die Werte gehen erst mit Übernehmen in die Zeile; "Prüfung testen" führt die Prüfung mit den
    /// eingegebenen Werten über clSFTP aus und zeigt deren Status.
    /// </summary>
    public partial class FormSFTP : Form
    {
        // Schlüssel, mit dem clSFTP das gespeicherte Kennwort entschlüsselt
        private const string PasswordKey = "<ENCRYPTION_KEY>";
        private readonly DataRow sftpRow;
        private readonly string nodeAddress, nodeName;

        public FormSFTP(DataRow row, string address, string nodeName)
        {
            InitializeComponent();
            btnOK.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
            sftpRow = row;
            nodeAddress = address ?? "";
            this.nodeName = nodeName ?? "";
            Text = "SFTP-Prüfung " + this.nodeName;
            lblHostHint.Text = "\".\" = Adresse des Knotens" + (nodeAddress != "" ? " (" + nodeAddress + ")" : "");
            foreach (DataRow r in clWatchIntervall.tblIntervall.Rows) cbInterval.Items.Add(r["intText"]);

            cbActive.Checked = flag(row["Active"]);
            txtTitle.Text = row["Title"].ToString();
            txtHostname.Text = row["Hostname"].ToString();
            numPort.Value = Math.Max(numPort.Minimum, Math.Min(numPort.Maximum, number(row["Port"], 22)));
            txtUsername.Text = row["Username"].ToString();
            try { txtPassword.Text = clEncryption.DecryptString(row["Password"].ToString(), PasswordKey); }
            catch (Exception) { txtPassword.Text = ""; }
            numConnAttempt.Value = Math.Max(numConnAttempt.Minimum, Math.Min(numConnAttempt.Maximum, number(row["ConnAttempt"], 3)));
            DataRow interval = clWatchIntervall.tblIntervall.Rows.Find(number(row["Interval"], 3600));
            cbInterval.SelectedIndex = interval == null ? -1 : clWatchIntervall.tblIntervall.Rows.IndexOf(interval);
            cbTestTransfer.Checked = flag(row["TestTransfer"]);
            cbDownload.Checked = flag(row["Download"]);
            cbUpload.Checked = flag(row["Upload"]);
            txtRemotePath.Text = row["RemotePath"].ToString();
            txtLocalPath.Text = row["LocalPath"].ToString();
            cbCompare.Checked = flag(row["CompareMode"]);
        }

        private static bool flag(object value) { return value is bool && (bool)value; }

        private static int number(object value, int standard) { return value == null || value == DBNull.Value ? standard : Convert.ToInt32(value); }

        /// <summary>Schreibt die Eingaben in row (Kennwort verschlüsselt, wie clSFTP es liest).</summary>
        private void writeRow(DataRow row)
        {
            row["Active"] = cbActive.Checked;
            row["Title"] = txtTitle.Text.Trim();
            row["Hostname"] = txtHostname.Text.Trim();
            row["Port"] = (int)numPort.Value;
            row["Username"] = txtUsername.Text.Trim();
            row["Password"] = clEncryption.EncryptString(txtPassword.Text, PasswordKey);
            row["ConnAttempt"] = (int)numConnAttempt.Value;
            if (cbInterval.SelectedIndex >= 0) row["Interval"] = clWatchIntervall.tblIntervall.Rows[cbInterval.SelectedIndex]["intSecond"];
            row["TestTransfer"] = cbTestTransfer.Checked;
            row["Download"] = cbDownload.Checked;
            row["Upload"] = cbUpload.Checked;
            row["RemotePath"] = txtRemotePath.Text.Trim();
            row["LocalPath"] = txtLocalPath.Text.Trim();
            row["CompareMode"] = cbCompare.Checked;
        }

        private bool inputOK()
        {
            if (txtHostname.Text.Trim() == "")
            {
                MessageBox.Show("Bitte einen Host angeben (\".\" für die Adresse des Knotens).", "SFTP", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!inputOK()) return;
            writeRow(sftpRow);
            DialogResult = DialogResult.OK;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (!inputOK()) return;
            Cursor = Cursors.WaitCursor;
            DataRow test = sftpRow.Table.NewRow();
            writeRow(test);
            using (clSFTP sftp = new clSFTP { NodeAddress = nodeAddress, NodeName = nodeName })
            {
                bool stopCheck = false;
                clState state = sftp.StartCheck(test, ref stopCheck);
                string message = sftp.Errormessage != "" ? sftp.Errormessage : sftp.Notification.mailmessage.Replace("<br>", " ").Trim();
                lblTestResult.BackColor = state.GetColor();
                lblTestResult.Text = state.GetState == NodeState.OK ? "Prüfung erfolgreich" : state.GetState.ToString() + (message != "" ? ": " + message : "");
            }
            Cursor = Cursors.Default;
        }

        // Hoch- und Herunterladen schließen sich aus (wie in der SFTP-Liste des Knotens).
        private void cbUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUpload.Checked && cbDownload.Checked) cbDownload.Checked = false;
        }

        private void cbDownload_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUpload.Checked && cbDownload.Checked) cbUpload.Checked = false;
        }
    }
}
