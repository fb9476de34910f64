/*
 * Edits maintenance contracts in a master-detail form. The grid lists vw_Contracts through
 * bsContracts, and the current row is looked up by EMId in tbl_Emergency and copied into the edit
 * fields by showContract. Before the shown contract changes (list move, New, Save, OK),
 * storeContract writes the fields back, only where a value differs, and adds a new detached row
 * once it has a contract number. Saving writes tbl_Emergency first, then takes the ticked EMIds
 * plus the newly inserted ones and, for a node, makes tbl_NodeToEmergency match them. The loading
 * flag mutes the change handlers while controls are filled from code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Maintenance contracts (tbl_Emergency, listed from vw_Contracts) with partner and emergency
    /// contact. With NodeID 0 (FormStart) all contracts are managed; with a NodeID (FormNode) the
    /// column "Zugeordnet" links contracts to that node (tbl_NodeToEmergency), a contract created
    /// here is linked to it, and OK stores the links. FormContractToNode shows the nodes of the
    /// selected contract.
    /// </summary>
    public partial class FormContractSelect : Form
    {
        /// <summary>
        /// 0 or less means no node: links are never read or written and the tick column stays
        /// hidden.
        /// </summary>
        private readonly int NodeID;
        /// <summary>
        /// The tbl_Emergency row shown in the edit fields; detached while a new contract is entered.
        /// </summary>
        private DataRow drContract;
        /// <summary>
        /// True while refreshList or showContract fills controls from code, so CurrentChanged does
        /// not store half-loaded fields and a partner change does not refilter contacts in the
        /// middle of loading.
        /// </summary>
        private bool loading;

        public FormContractSelect(int NodeID)
        {
            InitializeComponent();
            this.NodeID = NodeID;
            btnNewContract.BackColor = StandardColor.AddRow;
            btnSaveContract.BackColor = StandardColor.ChangeRow;
            btnDeleteContract.BackColor = StandardColor.DeleteRow;
            btnNodes.BackColor = StandardColor.ChangeRow;
            lookup(cbContractType, scContractType.getTable);
            lookup(cbTerm, scNoticePeriod.getTable);
            lookup(cbNoticePeriod, scNoticePeriod.getTable);
            lookup(cbExtension, scExtension.getTable);
            lookup(cbExtensionPeriod, scExtensionPeriod.getTable);
            dgvContractType.DataSource = new DataView(scContractType.getTable);
            dgvContractType.DisplayMember = "Display";
            dgvContractType.ValueMember = "ID";
            // Added once per form to hold the tick per contract in memory; refreshList sets it on
            // every row after each Fill.
            nodeWatchDataSet.vw_Contracts.Columns.Add("Assigned", typeof(bool));
            dgvAssigned.Visible = NodeID > 0;
            lblTitle.Text = NodeID > 0 ? "Wartungsverträge der Node" : "Wartungsverträge";
        }

        /// <summary>
        /// Gives the combo its own view over the lookup table, with Display as text and ID as
        /// value, which is the shape selected() reads back as an int.
        /// </summary>
        private static void lookup(ComboBox cb, DataTable table)
        {
            cb.DataSource = new DataView(table);
            cb.DisplayMember = "Display";
            cb.ValueMember = "ID";
        }

        private void FormContractSelect_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);
            scStyle.setStyle(dgvContracts, true);
            tbl_AddressTableAdapter.Fill(nodeWatchDataSet.tbl_Address);
            tbl_ContactTableAdapter.Fill(nodeWatchDataSet.tbl_Contact);
            tbl_EmergencyTableAdapter.Fill(nodeWatchDataSet.tbl_Emergency);
            // Each box gets its own DataView, so the row filter that setContactFilter puts on the
            // contact view affects no other control.
            cbPartner.DataSource = new DataView(nodeWatchDataSet.tbl_Address, "", "DisplayName", DataViewRowState.CurrentRows);
            cbPartner.DisplayMember = "DisplayName";
            cbPartner.ValueMember = "ADRId";
            // Until a contract is shown, only contacts without a partner are offered;
            // setContactFilter later replaces this filter with the selected partner's ADRId.
            cbContact.DataSource = new DataView(nodeWatchDataSet.tbl_Contact, "ADRIdFK IS NULL", "Displayname", DataViewRowState.CurrentRows);
            cbContact.DisplayMember = "Displayname";
            cbContact.ValueMember = "CoId";
            // First load takes the ticks from the database links; -1 leaves the position on the
            // first row.
            refreshList(linkedIDs(), -1);
        }

        /// <summary>
        /// EMIds linked to the node in the database.
        /// </summary>
        private HashSet<int> linkedIDs()
        {
            HashSet<int> ids = new HashSet<int>();
            if (NodeID > 0)
            {
                // Reloads this node's links before they are read, so the set reflects the database
                // at this moment and not earlier ticks.
                tbl_NodeToEmergencyTableAdapter.FillBy(nodeWatchDataSet.tbl_NodeToEmergency, NodeID);
                foreach (DataRow link in nodeWatchDataSet.tbl_NodeToEmergency.Rows)
                {
                    ids.Add((int)link["EMId"]);
                }
            }
            return ids;
        }

        /// <summary>
        /// EMIds ticked in the column "Zugeordnet".
        /// </summary>
        private HashSet<int> assignedIDs()
        {
            // Ends pending grid and binding edits so a tick just clicked is in the row before it
            // is read; a DBNull in Assigned counts as not ticked.
            dgvContracts.EndEdit();
            bsContracts.EndEdit();
            HashSet<int> ids = new HashSet<int>();
            foreach (DataRow row in nodeWatchDataSet.vw_Contracts.Rows)
            {
                if (row["Assigned"] is bool && (bool)row["Assigned"]) ids.Add((int)row["EMId"]);
            }
            return ids;
        }

        /// <summary>
        /// Reloads the list, ticks the assigned contracts and selects the contract EMId (or the
        /// first).
        /// </summary>
        private void refreshList(HashSet<int> assigned, int EMId)
        {
            // Fill moves the binding position, and without the flag CurrentChanged would store the
            // edit fields into whatever row is current; callers that need the fields kept call
            // storeContract first.
            loading = true;
            vw_ContractsTableAdapter.Fill(nodeWatchDataSet.vw_Contracts);
            foreach (DataRow row in nodeWatchDataSet.vw_Contracts.Rows)
            {
                row["Assigned"] = assigned.Contains((int)row["EMId"]);
            }
            // Marks the freshly set ticks as original values, so filling them leaves no view row
            // in a modified state.
            nodeWatchDataSet.vw_Contracts.AcceptChanges();
            // Find gives -1 when the EMId is not listed (such as a deleted contract or -1 passed
            // in), and the position then stays where Fill left it.
            int pos = EMId > 0 ? bsContracts.Find("EMId", EMId) : -1;
            if (pos >= 0) bsContracts.Position = pos;
            loading = false;
            lblCount.Text = bsContracts.Count + " Verträge";
            // CurrentChanged was muted during the reload, so the current row is shown explicitly
            // here.
            showContract(currentListContract());
        }

        private DataRow currentListContract()
        {
            DataRowView drv = bsContracts.Current as DataRowView;
            // The list row is only a view; edits go to the tbl_Emergency row with the same EMId,
            // and the typed FindByEMId returns null when that table has no such key.
            return drv == null ? null : nodeWatchDataSet.tbl_Emergency.FindByEMId((int)drv["EMId"]);
        }

        private void bsContracts_CurrentChanged(object sender, EventArgs e)
        {
            if (loading) return;
            // Stores the fields into the contract that is being left before drContract is
            // replaced.
            storeContract();
            showContract(currentListContract());
        }

        private static object nullable(object value)
        {
            // Maps DBNull to 0 for the lookup boxes, so select() tries the value 0; the box then
            // shows the lookup entry with ID 0 if there is one and stays empty otherwise.
            return value == DBNull.Value ? 0 : value;
        }

        private static void setDate(DateTimePicker dtp, object value)
        {
            // An unchecked picker stands for NULL; the date is only assigned when present, so for
            // NULL the picker keeps its previous date hidden behind the unchecked box.
            dtp.Checked = value != DBNull.Value;
            if (value != DBNull.Value) dtp.Value = (DateTime)value;
        }

        private static object getDate(DateTimePicker dtp)
        {
            // Stores the date part only, dropping the picker's time of day.
            return dtp.Checked ? (object)dtp.Value.Date : DBNull.Value;
        }

        private static void select(ComboBox cb, object value)
        {
            // Clearing first means a value missing from the list leaves the box empty instead of
            // keeping the previous contract's choice.
            cb.SelectedIndex = -1;
            if (value != DBNull.Value) cb.SelectedValue = value;
        }

        private static int selected(ComboBox cb)
        {
            // An empty box yields 0, so storeContract writes 0 rather than NULL into the key
            // columns.
            return cb.SelectedValue is int ? (int)cb.SelectedValue : 0;
        }

        private void showContract(DataRow r)
        {
            drContract = r;
            grpContract.Enabled = r != null;
            btnDeleteContract.Enabled = r != null;
            // The node list needs a contract already in the database, so a detached new row or a
            // row whose EMId is not above 0 disables it.
            btnNodes.Enabled = r != null && r.RowState != DataRowState.Detached && (int)r["EMId"] > 0;
            if (r == null) return;
            loading = true;
            // Partner first, then the contact filter, so the contact box already offers that
            // partner's contacts when COIdFK is selected.
            select(cbPartner, r["ADRIdFK"]);
            setContactFilter();
            select(cbContact, r["COIdFK"]);
            select(cbContractType, nullable(r["ContractType"]));
            txtContractNr.Text = r["ContractNr"].ToString();
            txtServiceLevel.Text = r["ServiceLevel"].ToString();
            setDate(dtpStart, r["ContractStartDate"]);
            setDate(dtpEnd, r["ContractEndDate"]);
            select(cbTerm, nullable(r["TermOfContract"]));
            select(cbNoticePeriod, nullable(r["NoticePeriod"]));
            select(cbExtension, nullable(r["Extension"]));
            select(cbExtensionPeriod, nullable(r["ExtensionPeriod"]));
            txtPortalUser.Text = r["PortalUser"].ToString();
            chkCancelled.Checked = (bool)r["ContractCancelled"];
            setDate(dtpCancelled, r["CancelledDate"]);
            txtComment.Text = r["Comment"].ToString();
            loading = false;
        }

        private static void set(DataRow row, string column, object value)
        {
            // Assigns only differing values, so an untouched contract keeps its row state and
            // Update skips it; Equals compares boxed values, so writing 0 where the column holds
            // DBNull counts as a change.
            if (!Equals(row[column], value)) row[column] = value;
        }

        /// <summary>
        /// Takes the edit fields into the contract row; a new contract is added to the table once it
        /// has a contract number.
        /// </summary>
        private void storeContract()
        {
            DataRow r = drContract;
            if (r == null || r.RowState == DataRowState.Deleted) return;
            // A deleted row is never touched, and a new row with a blank contract number is not
            // stored, so leaving it simply discards it.
            if (r.RowState == DataRowState.Detached && txtContractNr.Text.Trim() == "") return;
            set(r, "ADRIdFK", selected(cbPartner));
            set(r, "COIdFK", selected(cbContact));
            set(r, "ContractType", selected(cbContractType));
            set(r, "ContractNr", txtContractNr.Text.Trim());
            set(r, "ServiceLevel", txtServiceLevel.Text.Trim());
            set(r, "ContractStartDate", getDate(dtpStart));
            set(r, "ContractEndDate", getDate(dtpEnd));
            set(r, "TermOfContract", selected(cbTerm));
            set(r, "NoticePeriod", selected(cbNoticePeriod));
            set(r, "Extension", selected(cbExtension));
            set(r, "ExtensionPeriod", selected(cbExtensionPeriod));
            set(r, "PortalUser", txtPortalUser.Text.Trim());
            set(r, "ContractCancelled", chkCancelled.Checked);
            set(r, "CancelledDate", getDate(dtpCancelled));
            set(r, "Comment", txtComment.Text.Trim());
            // The new row joins the table only after all fields are set, so it reaches the next
            // saveContracts complete and in the Added state.
            if (r.RowState == DataRowState.Detached) nodeWatchDataSet.tbl_Emergency.Rows.Add(r);
        }

        /// <summary>
        /// Writes the contracts; returns the EMIds of the contracts inserted.
        /// </summary>
        private List<int> saveContracts()
        {
            // Added rows are captured before Update, because after the write they can no longer be
            // told apart by state; their EMId is read afterwards from the same row objects.
            DataRow[] added = nodeWatchDataSet.tbl_Emergency.Select("", "", DataViewRowState.Added);
            tbl_EmergencyTableAdapter.Update(nodeWatchDataSet.tbl_Emergency);
            List<int> ids = new List<int>();
            foreach (DataRow r in added)
            {
                ids.Add((int)r["EMId"]);
            }
            return ids;
        }

        /// <summary>
        /// Makes the node's links in the database match the given contracts.
        /// </summary>
        private void saveLinks(HashSet<int> assigned)
        {
            if (NodeID <= 0) return;
            HashSet<int> linked = linkedIDs();
            foreach (int id in assigned)
            {
                // Only differences are written: with linked {1,2} and assigned {2,3}, the link to
                // 3 is inserted and the link to 1 deleted, while 2 is left alone.
                if (!linked.Contains(id)) tbl_NodeToEmergencyTableAdapter.Insert(NodeID, id);
            }
            foreach (int id in linked)
            {
                if (!assigned.Contains(id)) tbl_NodeToEmergencyTableAdapter.DeleteByNodeIDandEMId(NodeID, id);
            }
        }

        private void setContactFilter()
        {
            DataView dv = cbContact.DataSource as DataView;
            // With no partner selected, selected() gives 0 and the filter becomes ADRIdFK = 0.
            if (dv != null) dv.RowFilter = "ADRIdFK = " + selected(cbPartner);
        }

        private void cbPartner_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading) setContactFilter();
        }

        private void btnNewContract_Click(object sender, EventArgs e)
        {
            storeContract();
            // The row stays detached, outside the table, until storeContract adds it; the term
            // defaults to one year from today.
            DataRow r = nodeWatchDataSet.tbl_Emergency.NewRow();
            r["ContractStartDate"] = DateTime.Today;
            r["ContractEndDate"] = DateTime.Today.AddYears(1);
            showContract(r);
            txtContractNr.Focus();
        }

        private void btnSaveContract_Click(object sender, EventArgs e)
        {
            if (drContract == null) return;
            // Required here because storeContract would silently skip a new row without a number.
            if (txtContractNr.Text.Trim() == "")
            {
                MessageBox.Show("Bitte eine Vertragsnummer eingeben.", "Vertrag", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtContractNr.Focus();
                return;
            }
            // Ticks are read before saving, since refreshList afterwards rebuilds the list and its
            // ticks from the given set.
            HashSet<int> assigned = assignedIDs();
            try
            {
                storeContract();
                // Newly inserted contracts are ticked, so a contract created while editing a node
                // gets linked to it when OK stores the links.
                assigned.UnionWith(saveContracts());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Speichern des Vertrags\n" + ex.Message, "Vertrag", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // drContract is still the saved row, so its EMId reselects the contract after the
            // reload.
            refreshList(assigned, (int)drContract["EMId"]);
        }

        private void btnDeleteContract_Click(object sender, EventArgs e)
        {
            DataRow r = drContract;
            if (r == null) return;
            // A new contract not yet added to the table is dropped by showing the list row again;
            // nothing is deleted.
            if (r.RowState == DataRowState.Detached)
            {
                showContract(currentListContract());
                return;
            }
            if (MessageBox.Show("Soll der Vertrag " + r["ContractNr"] + " gelöscht werden?\nDie Zuordnungen zu Nodes werden entfernt.",
                "Vertrag löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            int EMId = (int)r["EMId"];
            HashSet<int> assigned = assignedIDs();
            // The removed contract is taken out of the ticks, so no later saveLinks tries to link
            // it.
            assigned.Remove(EMId);
            try
            {
                if (EMId > 0)
                {
                    // All node links to the contract are removed before the contract row itself is
                    // deleted and written.
                    tbl_NodeToEmergencyTableAdapter.DeleteByEMId(EMId);
                }
                // Cleared before Delete, so no later storeContract or button handler works on the
                // deleted row.
                drContract = null;
                r.Delete();
                tbl_EmergencyTableAdapter.Update(new DataRow[] { r });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Löschen des Vertrags\n" + ex.Message, "Vertrag löschen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reloads even after an error, keeping the remaining ticks.
            refreshList(assigned, -1);
        }

        /// <summary>
        /// The node list of the contract can add and remove links, so the ticks here are stored
        /// first and read back afterwards.
        /// </summary>
        private void btnNodes_Click(object sender, EventArgs e)
        {
            if (drContract == null || drContract.RowState == DataRowState.Detached) return;
            int EMId = (int)drContract["EMId"];
            saveLinks(assignedIDs());
            using (FormContractToNode form = new FormContractToNode())
            {
                // EMId is passed by reference, and its value after the call is the one used to
                // reselect the contract.
                form.DisplayNodes(ref EMId);
            }
            // Ticks are read back from the database links; without a node there are none, so an
            // empty set is used.
            refreshList(NodeID > 0 ? linkedIDs() : new HashSet<int>(), EMId);
        }

        private void dgvContracts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox click at once, so the tick reaches the bound row without the user
            // leaving the cell.
            if (dgvContracts.IsCurrentCellDirty && dgvContracts.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvContracts.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Stores a contract still being edited, then the links of the node.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validates the focused control so its pending value is in place before the edit
            // fields are read.
            Validate();
            HashSet<int> assigned = assignedIDs();
            try
            {
                storeContract();
                assigned.UnionWith(saveContracts());
                // Contracts are written before links, so newly inserted EMIds exist when their
                // links are inserted.
                saveLinks(assigned);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Speichern\n" + ex.Message, "Wartungsverträge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult closes the modal form; after an error the early return keeps it
            // open with its edits.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
