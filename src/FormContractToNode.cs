/*
 * Lists nodes in a grid and manages their links to one contract (EMId) in tbl_NodeToEmergency.
 * Load fills the location and group lookup tables and, unless a DisplayNodes overload has already
 * filled tbl_Nodes, fills it with every node. DisplayNodes(ref int) shows the contract's nodes
 * with the assign and remove buttons. DisplayNodes(ref int, ref int) is a picker that returns the
 * chosen NodeID. The assign button opens a second instance as a picker, inserts the link row and
 * appends that node to the grid, while the filter box and ListChanged keep the row-count label
 * current.
 */
namespace NodeWatch {
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// also Nodes 
    /// </summary>
    public partial class FormContractToNode : Form {
        /// <summary>
        /// Set by both DisplayNodes overloads before ShowDialog, so Load keeps the node rows they
        /// filled instead of refilling all nodes.
        /// </summary>
        private bool blSelectBox = false;
        /// <summary>
        /// Contract id taken from DisplayNodes; it is the key for inserting and deleting link rows
        /// and is passed on to the picker.
        /// </summary>
        private int EMId;

        public FormContractToNode() {
            InitializeComponent();
            btnMatchNode.BackColor = StandardColor.AddRow;
            btnDeleteNode.BackColor = StandardColor.DeleteRow;
            btnCancel.BackColor = StandardColor.ButtonRed;
            btnOK.BackColor = StandardColor.ButtonGreen;
        }

        private void tbl_NodeToEmergencyBindingNavigatorSaveItem_Click(object sender, EventArgs e) {
            this.Validate();
            tbl_NodeToEmergencyBindingSource.EndEdit();
            tbl_NodeToEmergencyTableAdapter.Update(nodeWatchDataSet.tbl_NodeToEmergency);
        }

        private void FormContractToNode_Load(object sender, EventArgs e) {
            // The lookups are filled before the combo columns are bound, so LocationFK and GroupFK
            // can resolve to LocationName and GroupName.
            dIM_LocationTableAdapter.FillWithStandardLocation(nodeWatchDataSet.DIM_Location);
            dIM_GroupTableAdapter.FillWithStandardGroup(nodeWatchDataSet.DIM_Group);
            scStyle.SetTitle(this, true);

            dgvLocation.DataSource = dIM_LocationBindingSource;
            dgvLocation.DisplayMember = "LocationName";
            dgvLocation.ValueMember = "LCId";

            dgvGroup.DataSource = dIM_GroupBindingSource;
            dgvGroup.DisplayMember = "GroupName";
            dgvGroup.ValueMember = "GPId";

            tbl_NodeToEmergencyTableAdapter.Fill(nodeWatchDataSet.tbl_NodeToEmergency);
            if (!blSelectBox) {
                tbl_NodesTableAdapter.Fill(nodeWatchDataSet.tbl_Nodes);
            }
            lblFilterResult.Text = dgvNodes.RowCount.ToString() + " Zeilen";
            scStyle.setDataGridViewHeaderStyle(dgvNodes);
            scStyle.setStyle(dgvNodes, true);
        }

        public void DisplayNodes(ref int intEMId, ref int NodeID) {
            blSelectBox = true;
            btnMatchNode.Visible = false;
            btnDeleteNode.Visible = false;
            btnCancel.Text = "Abbru&ch";
            btnOK.Text = "&Auswählen";
            EMId = intEMId;
            tbl_NodesTableAdapter.FillWithoutEMId(nodeWatchDataSet.tbl_Nodes, EMId);
            // Cells[0] is the hidden dgvNodeID column. NodeID is written only when the dialog ends
            // with OK and a row is selected.
            if (ShowDialog() == DialogResult.OK && dgvNodes.SelectedRows.Count > 0) {
                int.TryParse(dgvNodes.SelectedRows[0].Cells[0].Value.ToString(), out NodeID);
            }
        }

        public void DisplayNodes(ref int intEMId) {
            blSelectBox = true;
            btnDeleteNode.Visible = true;
            btnMatchNode.Visible = true;
            btnCancel.Visible = false;
            btnOK.Text = "&Schließen";
            EMId = intEMId;
            tbl_NodesTableAdapter.FillByEMId(nodeWatchDataSet.tbl_Nodes, EMId);
            ShowDialog();
        }

        private void btnDeleteNode_Click(object sender, EventArgs e) {
            if (dgvNodes.SelectedRows.Count > 0) {
                // The index is taken before removal so the selection can move to the row that then
                // takes its place.
                int nodeId = int.Parse(dgvNodes.SelectedRows[0].Cells["dgvNodeID"].Value.ToString());
                int rowIndex = dgvNodes.SelectedRows[0].Index;
                if (MessageBox.Show("Node " + nodeId.ToString() + " aus dem Vertrag entfernen?", "Zuordnung löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // RemoveCurrent drops the row only from the local table; the database link is
                    // removed by the next call. It acts on the current row, which here is the
                    // single selected row because of FullRowSelect and MultiSelect false.
                    tbl_NodesBindingSource.RemoveCurrent();
                    tbl_NodeToEmergencyTableAdapter.DeleteByNodeIDandEMId(nodeId, EMId);
                    DataGridViewRowSelect.selectRow(dgvNodes, rowIndex);
                }
            }
        }

        private void btnMatchNode_Click(object sender, EventArgs e) {
            int nodeId = -1;
            FormContractToNode selectForm = new FormContractToNode();
            selectForm.DisplayNodes(ref EMId, ref nodeId);
            // nodeId starts at -1, so a cancelled picker or one with no selection inserts nothing.
            if (selectForm.DialogResult == DialogResult.OK && nodeId >= 0) {
                tbl_NodeToEmergencyTableAdapter.Insert(nodeId, EMId);
                // With ClearBeforeFill false, FillByNodeID adds the new node to the rows already
                // shown instead of replacing them. It stays false for every later fill through
                // this adapter.
                tbl_NodesTableAdapter.ClearBeforeFill = false;
                tbl_NodesTableAdapter.FillByNodeID(nodeWatchDataSet.tbl_Nodes, nodeId);
            }
            selectForm.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        private void evtFilterChanged(object sender, EventArgs e) {
            string filter = "";
            string filterText = EscapeLikeValue(txtFilter.Text);
            dgvNodes.CurrentCell = null;
            // The escaped text is put into a quoted DataColumn LIKE expression over Nodename and
            // Description; for example, typing "web" gives "Nodename like '%web%' or Description
            // like '%web%'".
            filter = "Nodename like '%" + filterText + "%' or Description like '%" + filterText + "%'";
            tbl_NodesBindingSource.Filter = filter;
            lblFilterResult.Text = dgvNodes.RowCount.ToString() + " Zeilen";
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside the quoted literal, and wraps [ ] * % in
        /// brackets so they match literally. For example, "50%" becomes "50[%]" and "O'Neil"
        /// becomes "O''Neil"; null is treated as empty, which gives '%%'.
        /// </summary>
        private static string EscapeLikeValue(string value) {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value ?? "") {
                switch (ch) {
                    case '\'':
                        sb.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        private void evtFilterKeyPress(object sender, KeyPressEventArgs e) {
            // Clearing the text raises TextChanged, which rebuilds the filter with empty text.
            if (e.KeyChar == (char)Keys.Escape) {
                txtFilter.Text = "";
            }
        }

        private void evt_BindingSourceListCHanged(object sender, ListChangedEventArgs e) {
            // Fires after filtering, fills and removals, so the count shown follows the visible
            // rows.
            lblFilterResult.Text = dgvNodes.RowCount.ToString() + " Zeilen";
        }
    }
}
