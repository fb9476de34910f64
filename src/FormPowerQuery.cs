/*
 * Edits the stored PowerShell queries of tblPowerQuery in a grid bound through bsQueries, with one
 * clPowerShell per displayed query that holds that query's columns (tblColumns) and rules
 * (tblValues). Whenever the grid selection moves, takeQuery writes the input controls back into
 * the previously shown row, and only then does showQuery rebind everything to the new row, so
 * edits stay with their row. Analyse and Run both call takeQuery first, hand current and the
 * chosen node address to ps, and let showResult bind whatever ps produced. Save writes the query
 * table first, replaces the column structure only after a successful analysis, then writes the
 * rules under the row's QSID.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Power Query (FormStart): die gespeicherten Abfragen aus tbl_PowerQuery mit ihrer
    /// Spaltenstruktur (tbl_PowerQueryColumns) und ihren Bewertungsregeln (tbl_PowerQueryValues).
    /// "Analysieren" führt das Skript aus und erkennt die Spalten (clPowerShell.RunScript),
    /// "Ausführen" prüft die Abfrage gegen die gewählte Node wie die Überwachung
    /// (clPowerShell.StartCheck) und zeigt das Ergebnis mit dem Status jeder Zeile.
    /// "Werte übernehmen" legt für jeden Wert der Ergebnisspalte eine Regel "=" an.
    /// </summary>
    public partial class FormPowerQuery : Form
    {
        /// <summary>
        /// Holds every stored query; it is bound to bsQueries in Load and written back as a whole
        /// by daQuery.Update in save and delete.
        /// </summary>
        private readonly NodeWatchDataSet.tbl_PowerQueryDataTable tblPowerQuery = new NodeWatchDataSet.tbl_PowerQueryDataTable();
        private readonly NodeWatchDataSetTableAdapters.tbl_PowerQueryTableAdapter daQuery = new NodeWatchDataSetTableAdapters.tbl_PowerQueryTableAdapter();
        private readonly NodeWatchDataSetTableAdapters.tbl_PowerQueryColumnsTableAdapter daColumns = new NodeWatchDataSetTableAdapters.tbl_PowerQueryColumnsTableAdapter();
        private readonly NodeWatchDataSetTableAdapters.tbl_PowerQueryValuesTableAdapter daValues = new NodeWatchDataSetTableAdapters.tbl_PowerQueryValuesTableAdapter();
        /// <summary>
        /// Replaced by a fresh instance in every showQuery and disposed on replacement and on
        /// FormClosed, so results, columns and rules never carry over from one query to the next.
        /// </summary>
        private clPowerShell ps;
        private DataRow current;        // die angezeigte Abfrage
        /// <summary>
        /// Reset in showQuery and set only when RunScript leaves no error text; Run also checks it
        /// to decide whether to use the analysed structure.
        /// </summary>
        private bool analysed;          // Spalten aus einer Analyse in diesem Fenster, werden beim Speichern geschrieben

        public FormPowerQuery()
        {
            InitializeComponent();
            cbDefaultState.DisplayMember = "Status";
            cbDefaultState.ValueMember = "STID";
            cbDefaultState.DataSource = ProtocolStatus.getProtocolID.Copy();
            // Vergleich und Status werden aus Listen gewählt, wie in FormSNMP.
            colCompare.DisplayMember = "Display";
            colCompare.ValueMember = "ID";
            colCompare.DataSource = scCompare.getTable;
            colCompare.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            colState.DisplayMember = "Status";
            colState.ValueMember = "STID";
            colState.DataSource = ProtocolStatus.getProtocolID;
            colState.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            btnSave.BackColor = StandardColor.ButtonGreen;
            btnClose.BackColor = StandardColor.ButtonRed;
        }

        private void FormPowerQuery_Load(object sender, EventArgs e)
        {
            daQuery.Fill(tblPowerQuery);

            // Nodes mit ihrer ersten aktiven Adresse; eine Adresse steht hier für diesen Rechner.
            NodeWatchDataSet.tbl_NodesDataTable nodes = new NodeWatchDataSet.tbl_NodesDataTable();
            NodeWatchDataSet.tbl_IPAddressDataTable addresses = new NodeWatchDataSet.tbl_IPAddressDataTable();
            new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter().Fill(nodes);
            new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter().Fill(addresses);
            DataTable list = new DataTable();
            list.Columns.Add("Display");
            list.Columns.Add("Address");
            // The local entry comes first, so the list always has at least one address even when
            // no node qualifies.
            list.Rows.Add("Dieser Rechner (127.0.0.1)", "127.0.0.1");
            foreach (DataRow node in nodes.Rows)
            {
                // Takes the first active address in table order; a node with no active address
                // gets no entry and cannot be chosen. NodeID and Active are read by direct cast,
                // so they must not be DBNull.
                DataRow ip = addresses.Rows.Cast<DataRow>().FirstOrDefault(a => (int)a["NodeID"] == (int)node["NodeID"] && (bool)a["Active"]);
                if (ip != null) list.Rows.Add(node["Nodename"] + " (" + ip["IPAddress"] + ")", ip["IPAddress"].ToString());
            }
            cbNode.DataSource = list;
            cbNode.DisplayMember = "Display";
            cbNode.ValueMember = "Address";

            bsQueries.DataSource = tblPowerQuery;
            dgvQueries.DataSource = bsQueries;
            // If CurrentChanged already showed a row while the data source was being set, it is
            // not shown a second time; an empty table shows nothing and leaves the panel disabled.
            if (current == null) showQuery(bsQueries.Current is DataRowView v ? v.Row : null);
        }

        private void bsQueries_CurrentChanged(object sender, EventArgs e)
        {
            DataRow row = bsQueries.Current is DataRowView v ? v.Row : null;
            // The same row returns at once, so an analysis or run held in ps is not thrown away by
            // showQuery.
            if (row == current) return;
            // Must come before showQuery, which replaces current and the control contents.
            takeQuery();
            showQuery(row);
        }

        /// <summary>Zeigt die Abfrage mit ihren gespeicherten Spalten und Regeln in einem neuen clPowerShell.</summary>
        private void showQuery(DataRow row)
        {
            current = row;
            analysed = false;
            dgvValues.DataSource = null;
            dgvResult.DataSource = dgvColumns.DataSource = dgvDisplay.DataSource = null;
            if (ps != null) ps.Dispose();
            ps = new clPowerShell();
            pnlQuery.Enabled = row != null;
            txtTitle.Text = row == null ? "" : row["QueryTitle"].ToString();
            txtDescription.Text = row == null ? "" : row["Description"].ToString();
            txtScript.Text = row == null ? "" : row["QueryText"].ToString();
            cbActive.Checked = row != null && (bool)row["Active"];
            cbGroupBy.Checked = row != null && (bool)row["GroupBy"];
            txtOutput.Text = lblState.Text = "";
            lblState.BackColor = BackColor;
            if (row == null) return;

            ps.HeaderRow = row;
            int qsid = (int)row["QSID"];
            // Only a QSID above zero can have stored columns and rules; otherwise both tables stay
            // empty.
            if (qsid > 0)
            {
                daColumns.FillByQSID(ps.tblColumns, qsid);
                daValues.FillByQSID(ps.tblValues, qsid);
            }
            ps.setQSIDdefault(qsid);
            dgvValues.DataSource = ps.tblValues;
            cbDefaultState.SelectedValue = row["STATE"];
            // Starts the result-column choice from the stored structure; showResult replaces it
            // from the live result table after each analysis or run.
            fillResultColumns(ps.tblColumns.Rows.Cast<DataRow>().Select(c => c["ColName"].ToString()));
        }

        /// <summary>Schreibt die Eingaben in die angezeigte Abfrage.</summary>
        private void takeQuery()
        {
            // A deleted row refuses value access, so this guard must stay ahead of the
            // assignments.
            if (current == null || current.RowState == DataRowState.Deleted || current.RowState == DataRowState.Detached) return;
            current["QueryTitle"] = txtTitle.Text;
            current["Description"] = txtDescription.Text;
            current["QueryText"] = txtScript.Text;
            current["Active"] = cbActive.Checked;
            current["GroupBy"] = cbGroupBy.Checked;
            current["ResultColumn"] = cbResultColumn.Text;
            // With nothing selected the status falls back to ProtocolStatus.Undefined, so STATE is
            // never set to null here.
            current["STATE"] = cbDefaultState.SelectedValue ?? ProtocolStatus.Undefined;
        }

        private void fillResultColumns(System.Collections.Generic.IEnumerable<string> names)
        {
            // The saved choice is read before the list is cleared. If it is not among the new
            // names, the empty entry is selected, and the next takeQuery then stores an empty
            // ResultColumn.
            string selected = current == null ? "" : current["ResultColumn"].ToString();
            cbResultColumn.Items.Clear();
            cbResultColumn.Items.Add("");
            foreach (string name in names)
                if (name != "colGroupCount" && name != "NWResultState" && name != ps.metaTitleColumnName) cbResultColumn.Items.Add(name);
            cbResultColumn.SelectedItem = cbResultColumn.Items.Contains(selected) ? selected : "";
        }

        private void showResult()
        {
            dgvResult.DataSource = ps.resultTab;
            dgvColumns.DataSource = ps.UserSettingsMetaDataTab;
            dgvDisplay.DataSource = ps.UserSettingsDisplayDataTab;
            // Output and error text are joined, and each is treated as empty when null.
            txtOutput.Text = (ps.Output ?? "") + (ps.Errortext ?? "");
            lblState.Text = ps.Status.GetState.ToString();
            lblState.BackColor = ps.Status.GetColor();
            // When resultTab is null the combo box keeps its previous entries.
            if (ps.resultTab != null) fillResultColumns(ps.resultTab.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Any error text switches to the output tab so the message is visible; otherwise the
            // result tab is shown.
            tabControl1.SelectedTab = string.IsNullOrEmpty(ps.Errortext) ? tabResult : tabOutput;
        }

        /// <summary>
        /// Falls back to the local address when no node is selected.
        /// </summary>
        private string nodeAddress { get { return (cbNode.SelectedValue ?? "127.0.0.1").ToString(); } }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Stores the edits of the shown query before the new row takes over.
            takeQuery();
            DataRow row = tblPowerQuery.NewRow();
            row["QueryType"] = (int)clPowerShell.QueryType.PowerShell;
            row["QueryTitle"] = "Neue Abfrage";
            row["CreatedFrom"] = row["ChangedFrom"] = Environment.UserName;
            row["WhenCreated"] = row["WhenChanged"] = DateTime.Now;
            tblPowerQuery.Rows.Add(row);
            bsQueries.Position = bsQueries.Count - 1;
            // If moving to the last position did not make the new row current, it is shown
            // directly.
            if (current != row) showQuery(row);
            txtTitle.Focus();
        }

        /// <summary>Löscht die Abfrage mit ihren Spalten, Regeln und Node-Zuordnungen.</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (current == null || MessageBox.Show("Die Abfrage \"" + txtTitle.Text + "\" mit ihren Spalten, Regeln und Node-Zuordnungen löschen?",
                "Power Query", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Dependent rows go first, then the query itself; a never-saved query (QSID not above
            // zero) has nothing stored to remove.
            int qsid = (int)current["QSID"];
            if (qsid > 0)
            {
                daColumns.DeleteByQSID(qsid);
                daValues.DeleteByQSID(qsid);
                new NodeWatchDataSetTableAdapters.tbl_NodeToPowerQueryTableAdapter().DeleteByQSID(qsid);
            }
            DataRow row = current;
            // current is cleared before Delete, so the CurrentChanged that the removal may raise
            // shows the next row without takeQuery touching the deleted one. The check below
            // covers the case where no event came, for example when the last row was removed.
            current = null;
            row.Delete();
            // Sends every pending change in tblPowerQuery, not only this delete.
            daQuery.Update(tblPowerQuery);
            if (current == null) showQuery(bsQueries.Current is DataRowView v ? v.Row : null);
        }

        private void btnAnalyse_Click(object sender, EventArgs e)
        {
            if (current == null) return;
            takeQuery();
            Cursor = Cursors.WaitCursor;
            ps.HeaderRow = current;
            // Runs the script text as typed, even if it is not saved yet, against the chosen node.
            ps.script = txtScript.Text;
            ps.setIPAddress = nodeAddress;
            ps.RunScript(true);
            // Only an error-free analysis marks the query Validated and sets analysed, so Save
            // rewrites the column structure from this result.
            if (string.IsNullOrEmpty(ps.Errortext))
            {
                analysed = true;
                current["Validated"] = true;
            }
            showResult();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wie die Überwachung einer Node: mit der gespeicherten (oder eben analysierten) Spaltenstruktur
        /// und den Regeln; jede Zeile bekommt ihren Status in NWResultState.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (current == null) return;
            takeQuery();
            Cursor = Cursors.WaitCursor;
            // moveToTab is called with the key columns from lbKeyColumns only after an analysis in
            // this window, so the analysed structure is used instead of the loaded one.
            if (analysed) ps.moveToTab((int)current["QSID"], ps.lbKeyColumns);
            ps.HeaderRow = current;
            ps.setIPAddress = nodeAddress;
            // Nothing else holds stopCheck, so this form has no way to ask the check to stop.
            bool stopCheck = false;
            ps.StartCheck(current, ref stopCheck);
            showResult();
            Cursor = Cursors.Default;
        }

        private void btnTakeValues_Click(object sender, EventArgs e)
        {
            string column = cbResultColumn.Text;
            // The column must exist in the current result table; a name kept from the stored
            // structure is not enough until a run has produced it.
            if (current == null || ps.resultTab == null || column == "" || !ps.resultTab.Columns.Contains(column))
            {
                MessageBox.Show("Wählen Sie eine Ergebnisspalte und führen Sie die Abfrage zuerst aus.", "Power Query", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            takeQuery();   // der gewählte Standardstatus gilt für die neuen Regeln
            foreach (DataRow result in ps.resultTab.Rows)
            {
                string value = result[column].ToString();
                // Skips values that already have an undeleted "=" rule, including duplicates
                // within the result, because each added rule is seen when the next row is checked.
                // Example: results A, B, A with an existing rule "= A" add only "= B".
                if (ps.tblValues.Rows.Cast<DataRow>().Any(r => r.RowState != DataRowState.Deleted && r["COMPARE"].ToString() == scCompare.Equal && r["FROM"].ToString() == value)) continue;
                DataRow rule = ps.tblValues.NewRow();
                // For an unsaved query this QSID is provisional; btnSave moves every rule to the
                // saved QSID.
                rule["QSID"] = current["QSID"];
                rule["COMPARE"] = scCompare.Equal;
                rule["FROM"] = value;
                rule["STATE"] = current["STATE"];
                ps.tblValues.Rows.Add(rule);
            }
            tabControl1.SelectedTab = tabValues;
        }

        /// <summary>Eine leere Regel zum Ausfüllen (das Raster hat keine Eingabezeile: Monos DataGridView legt dort leere Zeilen an).</summary>
        private void btnAddRule_Click(object sender, EventArgs e)
        {
            ps.tblValues.Rows.Add(ps.tblValues.NewRow());
            tabControl1.SelectedTab = tabValues;
        }

        /// <summary>
        /// Speichert die Abfragen, bei einer Analyse die neue Spaltenstruktur (die alte wird ersetzt)
        /// und die Regeln der angezeigten Abfrage.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            takeQuery();
            // Commits a cell still being edited in the rules grid, so its value reaches tblValues
            // before the update.
            dgvValues.EndEdit();
            if (current != null)
            {
                current["ChangedFrom"] = Environment.UserName;
                current["WhenChanged"] = DateTime.Now;
            }
            // QSID is read only after this update, so columns and rules use whatever key the
            // update left on the row.
            daQuery.Update(tblPowerQuery);
            if (current == null) return;
            int qsid = (int)current["QSID"];
            if (analysed)
            {
                // Repeated here with the saved QSID, because Run may have used the key from before
                // the first save.
                ps.moveToTab(qsid, ps.lbKeyColumns);
                // The old structure is deleted in the database, and the whole analysed structure
                // is inserted in its place.
                daColumns.DeleteByQSID(qsid);
                // moveToTab nimmt die Zeilen an (AcceptChanges); sie werden hier als neu geschrieben.
                foreach (DataRow r in ps.tblColumns.Rows) r.SetAdded();
                daColumns.Update(ps.tblColumns);
            }
            // Leer gelassene Zeilen von "Regel hinzufügen" sind ohne Vergleich und Wert keine Regel.
            foreach (DataRow r in ps.tblValues.Select("ISNULL([COMPARE], '') = '' AND ISNULL([FROM], '') = ''")) r.Delete();
            foreach (DataRow r in ps.tblValues.Rows)
                if (r.RowState != DataRowState.Deleted && (int)r["QSID"] != qsid) r["QSID"] = qsid;
            ps.setQSIDdefault(qsid);
            // Sends the deletes, inserts and changes of tblValues in one pass.
            daValues.Update(ps.tblValues);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormPowerQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the last clPowerShell; the earlier ones were disposed in showQuery.
            if (ps != null) ps.Dispose();
        }
    }
}
