using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// "SQL-Server Auftragsverlauf": die überwachten SQL-Server-Instanzen (tbl_SQLServerTasks:
    /// Server, aktiv, Anmeldung aus tbl_Auth, Beschreibung). "Verbindung prüfen" liest den
    /// Auftragsverlauf der gewählten Instanz über SQLTasks.check, "Auftragsverlauf" liest alle
    /// aktiven Instanzen über SQLTasks.startCheck und zeigt das Protokoll in Form2.
    /// </summary>
    public partial class FormSQLServer : Form
    {
        public FormSQLServer()
        {
            InitializeComponent();
            btnSave.BackColor = StandardColor.ButtonGreen;
            btnClose.BackColor = StandardColor.ButtonRed;
        }

        private void FormSQLServer_Load(object sender, EventArgs e)
        {
            // wie SQLTasks.loadData: Anmeldungen für SQL-Server und Windows samt "Standard" (0)
            nodeWatchDataSet.EnforceConstraints = false;
            tbl_AuthTableAdapter.FillForSQLAuth(nodeWatchDataSet.tbl_Auth);
            tbl_SQLServerTasksTableAdapter.Fill(nodeWatchDataSet.tbl_SQLServerTasks);
            nodeWatchDataSet.EnforceConstraints = true;
        }

        /// <summary>
        /// Übernimmt die laufende Eingabe. Eine ungültige Eingabe (doppelter Server) wird gemeldet.
        /// </summary>
        private bool endEdit()
        {
            try
            {
                dgvSQLServer.EndEdit();
                bsSQLServer.EndEdit();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ungültige Eingabe: " + ex.Message + "\nJeder Server darf nur einmal eingetragen werden.", "SQL-Server", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Trägt den Server aus dem Eingabefeld ein, wie FormStammdaten Zeilen über die BindingSource
        /// anlegt (das Raster hat keine Eingabezeile: Monos DataGridView legt dort leere Zeilen an).
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtServername.Text.Trim();
            if (name == "" || !endEdit()) return;
            DataRowView view = (DataRowView)bsSQLServer.AddNew();
            view["Servername"] = name;
            try
            {
                // Die neue Zeile selbst übernehmen: Monos DataGridView setzt die Position der
                // BindingSource auf die erste Zeile zurück, bsSQLServer.EndEdit träfe sie nicht.
                view.EndEdit();
            }
            catch (Exception ex)
            {
                view.CancelEdit();
                MessageBox.Show("Ungültige Eingabe: " + ex.Message + "\nJeder Server darf nur einmal eingetragen werden.", "SQL-Server", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Monos DataGridView behält eine leere Zusatzzeile, wenn die erste Zeile in eine leere
            // Liste kommt; neu gebunden zeigt es die Liste, wie sie ist (wie FormStammdaten.addRow).
            bsSQLServer.ResetBindings(false);
            txtServername.Clear();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bsSQLServer.Count > 0) bsSQLServer.RemoveCurrent();
        }

        private bool save()
        {
            if (!endEdit()) return false;
            try
            {
                tbl_SQLServerTasksTableAdapter.Update(nodeWatchDataSet.tbl_SQLServerTasks);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Einträge konnten nicht gespeichert werden:\n" + ex.Message, "SQL-Server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (!endEdit()) return;
            DataRowView view = bsSQLServer.Current as DataRowView;
            if (view == null || view.Row.RowState == DataRowState.Detached) return;
            Cursor = Cursors.WaitCursor;
            SQLTasks.initialisation(nodeWatchDataSet);
            bool ok = SQLTasks.check(view.Row);
            Cursor = Cursors.Default;
            lblState.BackColor = ok ? NodeBackColor.Good : NodeBackColor.Warning;
            lblState.Text = view.Row["Servername"] + (ok ? ": Auftragsverlauf gelesen." : (bool)view.Row["Active"] ? ": keine Verbindung oder Abfrage fehlgeschlagen." : ": nicht aktiv.");
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            if (!endEdit()) return;
            Cursor = Cursors.WaitCursor;
            SQLTasks.initialisation(nodeWatchDataSet);
            SQLTasks.startCheck();
            Cursor = Cursors.Default;
            Form2 f2 = new Form2(null) { SQLCheckTime = SQLTasks.SQLCheckTime };
            f2.initSQL(SQLTasks.getProtocol);
            f2.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormSQLServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!endEdit()) { e.Cancel = true; return; }
            if (nodeWatchDataSet.tbl_SQLServerTasks.GetChanges() != null)
            {
                DialogResult answer = MessageBox.Show("Sollen die Änderungen gespeichert werden?", "SQL-Server", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !save())) e.Cancel = true;
            }
        }

        private void dgvSQLServer_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            MessageBox.Show("Ungültige Eingabe: " + e.Exception.Message + "\nJeder Server darf nur einmal eingetragen werden.", "SQL-Server", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
