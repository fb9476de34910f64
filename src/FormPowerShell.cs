using System;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Test PowerShell (verborgene Schaltfläche in FormStart): führt ein Skript über clPowerShell
    /// gegen eine Node aus und zeigt seine Ausgabe. Ohne Node-Adresse gilt dieser Rechner.
    /// </summary>
    public partial class FormPowerShell : Form
    {
        public FormPowerShell(string NodeAddress)
        {
            InitializeComponent();
            txtNode.Text = string.IsNullOrEmpty(NodeAddress) ? "127.0.0.1" : NodeAddress;
            btnRun.BackColor = StandardColor.ButtonGreen;
            btnClose.BackColor = StandardColor.ButtonRed;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            using (clPowerShell ps = new clPowerShell(txtScript.Text))
            {
                ps.setIPAddress = txtNode.Text.Trim();
                ps.RunScript();
                // Ein Skript ohne NODEWATCH-Markierungen ist hier kein Fehler: nur ein Abbruch wird gemeldet.
                txtOutput.Text = ps.Output + (ps.Status.GetState == NodeState.Abort ? ps.Errortext : "");
                lblState.Text = ps.Status.GetState == NodeState.Abort ? "Fehler" : "Ausgeführt";
                lblState.BackColor = ps.Status.GetState == NodeState.Abort ? StandardColor.ButtonRed : StandardColor.ButtonGreen;
            }
            Cursor = Cursors.Default;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
