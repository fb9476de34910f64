/*
 * Event handlers of the node form: they import a comma-separated text file into DIM_MACList, add
 * and remove nodes, IP addresses and ports through the form's binding sources, edit disk space
 * values, merge selected nodes and change a field on every selected node from a popup. The node,
 * address and port binding sources share the current row, so a new node is made current before its
 * address is added and before FormNode opens. Most menu handlers preselect from the row under the
 * first selected cell and, on OK, write to each selected row. Many steps reset a binding source so
 * the Mono grids show the list again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class Form4 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the file from its fixed path line by line and inserts one DIM_MACList record per
        /// line through a table adapter, straight into the database rather than into the dataset.
        /// Fields are cut by fixed offsets: the MAC is characters 5 to 10, and the name starts at
        /// index 12, quoted or not. A line shorter than 13 characters, or a name with no closing
        /// quote or comma after it, makes Substring throw and ends the import.
        /// </summary>
        private void btnMACImport_Click(object sender, System.EventArgs e)
        {
            // Zugriff auf die MAC-LIST.TXT
            string fileName = "C:\\Entwicklung\\NeMo\\MAC_LIST.TXT";
            NodeWatch.NodeWatchDataSetTableAdapters.DIM_MACListTableAdapter macListAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_MACListTableAdapter();

            int cnt = 0;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // 1. Zeile überlesen
            string line;
            System.IO.StreamReader file = new System.IO.StreamReader(fileName);
            line = file.ReadLine();

            // Wert lesen!
            while ((line = file.ReadLine()) != null)
            {
                int start = 0;
                int len = 0;
                int posend = 0;
                // Quoted name: with the opening quote at 12 and the closing quote at 17, len is 17
                // - 13 = 4 and posend is 19, one past the comma after the closing quote.
                if (line.Substring(12, 1) == '"'.ToString())
                {
                    start = 13;
                    len = line.IndexOf('"', 13) - 13;
                    posend = len + 15;
                }
                else
                {
                    // Unquoted name: with the comma at 16, len is 16 - 12 = 4 and posend is 17,
                    // the first character after that comma.
                    start = 12;
                    len = line.IndexOf(',', 13) - 12;
                    posend = len + 13;
                }

                // Rest
                string rest = "";
                // A line that ends with the name leaves rest empty.
                if (line.Length > posend)
                {
                    // A quoted rest is kept to the end of the line. Its quotes become spaces, and
                    // the two trims remove the ones at either end.
                    if (line.Substring(posend, 1) == '"'.ToString())
                    { // mit Anführungszeichen
                        rest = line.Substring(posend, line.Length - posend).Replace('"', ' ').TrimEnd().TrimStart();
                    }
                    else
                    { // ohne Anführungszeichen
                        // Without a leading quote the last character of the line is dropped before
                        // quotes are blanked and the text is trimmed.
                        rest = line.Substring(posend, line.Length - posend - 1).Replace('"', ' ').TrimEnd().TrimStart();
                    }
                }

                // The row is not added to DIM_MACList here. It only holds the three values until
                // they are passed to Insert below.
                System.Data.DataRow newDMRow = nodeWatchDataSet.DIM_MACList.NewDIM_MACListRow();
                newDMRow["MAC"] = line.Substring(5, 6);
                newDMRow["Name"] = line.Substring(start, len);
                newDMRow["Address"] = rest;

                // Each line is inserted on its own as soon as it is parsed, so lines read before a
                // failing line stay in the table.
                macListAdapter.Insert(newDMRow["MAC"].ToString(), newDMRow["Name"].ToString(), rest);

                cnt++;
            }
            file.Close();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Adds a node with one IP address, lets FormNode edit it, and keeps or removes it by the
        /// dialog's result. The filter is lifted for the whole operation and put back at the end.
        /// </summary>
        private void btnAddNode_Click(object sender, System.EventArgs e)
        {
            string mystr = tbl_NodesBindingSource.Filter; // Filter; sonst gibt es 0 Hosts in der Anzahl!!!
            tbl_NodesBindingSource.RemoveFilter();

            // IP-Counter auf Anfang setzen
            this.lblIPCount.Text = this.dsNodeWatch.tbl_IPAddress.Count.ToString();

            // Neuer Host		
            System.Data.DataRowView currentRow = this.tbl_NodesBindingSource.AddNew() as System.Data.DataRowView;
            // The new node is flagged with IsNew and committed at once, so the row exists in the
            // table before FormNode looks it up by NodeID.
            currentRow["IsNew"] = true;
            currentRow.EndEdit();
            // Mono: the DataView reports the committed row as added once more, and the grid adds a blank row for it; reset, it shows the list.
            tbl_NodesBindingSource.ResetBindings(false);
            // The new row becomes current. RemoveCurrent in the cancel branch depends on it still
            // being current when the dialog closes.
            int myposition = this.tbl_NodesBindingSource.IndexOf(currentRow);
            this.tbl_NodesBindingSource.Position = myposition;

            // Neue IP-Adresse
            ((System.Data.DataRowView)tbl_IPAddressBindingSource.AddNew()).EndEdit();

            // Nodedaten eingeben
            System.Data.DataRow drNew = this.dsNodeWatch.tbl_Nodes.Rows.Find(currentRow["NodeID"]);

            // DialogResult is read only after editNode returns, so it holds the result of the edit
            // the user just closed.
            FormNode EditNode = new FormNode();
            // Mono: a list edited in two grids is ended or cancelled by either; the dialog's process grid has a list of its own.
            EditNode.editNode(this.dsNodeWatch, drNew, this.tbl_IPAddressBindingSource, tbl_PortsBindingSource, tbl_DisksBindingSource, tbl_ServicesBindingSource, tbl_EventLogProtocolBindingSource, tbl_EventLogBindingSource, new BindingSource(tbl_NodesBindingSource, tbl_ProcessesBindingSource.DataMember));
            if (EditNode.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK copies FormNode's AuthID into this form and commits the pending node
                // and address edits.
                AuthID = EditNode.AuthID;
                tbl_NodesBindingSource.EndEdit();
                tbl_IPAddressBindingSource.EndEdit();
            }
            else
            {
                // On cancel the new node is removed. The address added for it is not removed here.
                tbl_NodesBindingSource.RemoveCurrent();
            }
            EditNode.Dispose();

            // The filter saved at the start is put back even when the node was removed.
            tbl_NodesBindingSource.Filter = mystr; // Filter wieder zurücksetzen
            // necessary to force a workaround of a bug in .net DataGridView.
            this.tbl_NodesDataGridView.ResumeLayout();
            // Mono: the node's lists still follow its id from before FormNode saved it; reset, they follow the node, and the grids,
            // bound again, show them (also where the form opened without nodes).
            tbl_NodesBindingSource.ResetBindings(false);
            // bindGridsAgain runs last, after the filter is back and the node source has been
            // reset.
            bindGridsAgain();
        }

        /// <summary>
        /// Position is -1 when the node list is empty, so the click does nothing then.
        /// </summary>
        private void btnDeleteNode_Click(object sender, System.EventArgs e)
        {
            // Löschen eines Hosts
            if (this.tbl_NodesBindingSource.Position != -1) {
                // Mono: the grid moves its current cell off the removed row onto a row whose node has already left the list; without one,
                // it does not, and reset, it takes the node that is current now.
                tbl_NodesDataGridView.CurrentCell = null;
                this.tbl_NodesBindingSource.RemoveCurrent();
                tbl_NodesBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Adds one IP address row to the current list and makes it current. The count label shows
        /// the table's row count taken before the new row exists.
        /// </summary>
        private void btnAddIPAddress_Click(object sender, System.EventArgs e)
        {
            // IP-Counter auf Anfang setzen
            lblIPCount.Text = dsNodeWatch.tbl_IPAddress.Count.ToString();

            // Mono: AddNew leaves Current where it was, so EndEdit would end another row; the new row's own edit is ended and it is made current.
            ((System.Data.DataRowView)this.tbl_IPAddressBindingSource.AddNew()).EndEdit();
            // Mono's grid adds a row for each ItemAdded and the view reports the committed row a second time: the source is reset.
            tbl_IPAddressBindingSource.ResetBindings(false);
            // MoveLast makes the new address current, which is right as long as the view lists new
            // rows at the end.
            tbl_IPAddressBindingSource.MoveLast();
        }

        /// <summary>
        /// The address at position 0 is refused with a message, so a node always keeps its first
        /// listed address. Position -1 means the list is empty.
        /// </summary>
        private void btnDeleteIPAddress_Click(object sender, System.EventArgs e)
        {
            if (this.tbl_IPAddressBindingSource.Position != -1)
            {
                if (this.tbl_IPAddressBindingSource.Position == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Die IP-Adresse einer Node kann nicht gelöscht werden!", "Erster Adresseintrag nicht löschbar!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.tbl_IPAddressBindingSource.RemoveCurrent();
                }
            }
        }

        private void btnAddPort_Click(object sender, System.EventArgs e)
        {
            // Without a current address, Current below would have no row to read NodeID from, so
            // no port is added.
            if (this.tbl_IPAddressBindingSource.Position != -1)
            {
                // Mono: AddNew leaves Current where it was; the address's child view sets only IPId, so the port gets the address's node
                System.Data.DataRowView port = (System.Data.DataRowView)this.tbl_PortsBindingSource.AddNew();
                // The port's NodeID is copied from the current address row, so the port and the
                // address belong to the same node.
                port["NodeID"] = ((System.Data.DataRowView)this.tbl_IPAddressBindingSource.Current)["NodeID"];
                port.EndEdit();
                // Mono's grids add a row for each ItemAdded, and the DataView reports the new row again as it is committed; reset, they show the list.
                this.tbl_PortsBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Removes the current port. Nothing happens when the port list is empty.
        /// </summary>
        private void btnDeletePort_Click(object sender, System.EventArgs e)
        {
            if (this.tbl_PortsBindingSource.Position != -1)
            {
                this.tbl_PortsBindingSource.RemoveCurrent();
            }
        }

        /// <summary>
        /// Opens the disk space dialog when a value or unit cell of either pair is clicked. The
        /// values are read from and written back to the grid's current row, one pair at a time.
        /// </summary>
        private void evt_DisksCellCLick(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which has no values to edit.
            if (e.RowIndex >= 0)
            {
                // Eingabe eines Festplatten-Raums
                if (e.ColumnIndex == tbl_DisksDataGridView.Columns["dskValue1"].Index || e.ColumnIndex == tbl_DisksDataGridView.Columns["dskEntity1"].Index)
                {
                    // Platten-Info öffnen
                    string myValue = this.tbl_DisksDataGridView.CurrentRow.Cells["dskValue1"].Value.ToString();
                    string myEntity = this.tbl_DisksDataGridView.CurrentRow.Cells["dskEntity1"].Value.ToString();

                    FormDiskSpaceInput DSI = new FormDiskSpaceInput();
                    // The value and the unit go in by ref and come back the same way, but they
                    // reach the cells only when the dialog closes with OK.
                    DSI.startInput(ref myValue, ref myEntity);
                    if (DSI.DialogResult == global::System.Windows.Forms.DialogResult.OK) {
                        this.tbl_DisksDataGridView.CurrentRow.Cells["dskValue1"].Value = myValue;
                        this.tbl_DisksDataGridView.CurrentRow.Cells["dskEntity1"].Value = myEntity;
                    }

                    DSI.Close();
                    DSI.Dispose();
                }
                else if (e.ColumnIndex == tbl_DisksDataGridView.Columns["dskValue2"].Index || e.ColumnIndex == tbl_DisksDataGridView.Columns["dskEntity2"].Index)
                {
                    // Platten-Info öffnen
                    string myValue = this.tbl_DisksDataGridView.CurrentRow.Cells["dskValue2"].Value.ToString();
                    string myEntity = this.tbl_DisksDataGridView.CurrentRow.Cells["dskEntity2"].Value.ToString();

                    FormDiskSpaceInput DSI = new FormDiskSpaceInput();
                    DSI.startInput(ref myValue, ref myEntity);
                    if (DSI.DialogResult == global::System.Windows.Forms.DialogResult.OK) {
                        this.tbl_DisksDataGridView.CurrentRow.Cells["dskValue2"].Value = myValue;
                        this.tbl_DisksDataGridView.CurrentRow.Cells["dskEntity2"].Value = myEntity;
                    }
                    DSI.Close();
                    DSI.Dispose();
                }
            }
        }

        /// <summary>
        /// Merges the selected nodes into the first selected row. Each other selected node whose
        /// chkWMI cell is false hands its IP addresses to that node and is then removed. Nodes with
        /// WMI set stay as they are.
        /// </summary>
        private void evtMergeNodesClick(object sender, System.EventArgs e)
        {
            // Selektierte Zeilen
            int j = 0;
            // The loop stops before index 0, which is the merge target. With three selected rows
            // it handles index 2 and then index 1. Walking down from the end keeps the lower
            // indices in place as rows leave the grid.
            for (int i = tbl_NodesDataGridView.SelectedRows.Count; i > 1 ; i--) {
                System.Windows.Forms.DataGridViewRow dr = tbl_NodesDataGridView.SelectedRows[i-1];
                // The cast needs a real bool. A DBNull in chkWMI throws InvalidCastException.
                if ((bool)dr.Cells["chkWMI"].Value == false) {
                    // NodeID ersetzen mit zu verschmelzender NodeID
                    foreach (System.Data.DataRow d in dsNodeWatch.tbl_IPAddress.Rows) {
                        // Fields of a deleted DataRow cannot be read, so deleted addresses are
                        // skipped.
                        if (d.RowState == System.Data.DataRowState.Deleted) continue;
                        if ((Int32)d["NodeID"] == (Int32)dr.Cells["nodesNodeID"].Value) {
                            // Every live address of the merged node gets the target's NodeID,
                            // including its first address.
                            d["NodeID"] = tbl_NodesDataGridView.SelectedRows[0].Cells["nodesNodeID"].Value;
                        }
                    }

                    System.Data.DataRow drNodes = this.dsNodeWatch.tbl_Nodes.Rows.Find(tbl_NodesDataGridView.SelectedRows[0].Cells["nodesNodeID"].Value);

                    // On a bound grid, removing the row also removes the node from the list behind
                    // it.
                    tbl_NodesDataGridView.Rows.Remove(dr);
                }
                j++;
            }
        }

        private void NotificationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tbl_NotificationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void panel1_ImeModeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the Notification of every selected row to the NoID picked in the popup. Only rows
        /// in SelectedRows change, so selecting single cells changes nothing.
        /// </summary>
        private void NotificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = tbl_NotificationBindingSource;
            popup.cbPopup.ValueMember = "NoID";
            popup.cbPopup.DisplayMember = "Recipient";
            popup.lblPopup.Text = "Benachrichtigung";
            // The preselected value comes from the row of the first selected cell, so at least one
            // cell must be selected. An empty or non-numeric Notification makes Int32.Parse throw.
            popup.cbPopup.SelectedValue = Int32.Parse(tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["Notification"].Value.ToString());

            // The form's cbPopupOK flag is cleared before each popup.
            cbPopupOK = false;

            if (popup.ShowDialog() == DialogResult.OK) {
                foreach (DataGridViewRow dr in tbl_NodesDataGridView.SelectedRows) {
                    dr.Cells["Notification"].Value =  Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// Same flow as the notification popup, for the Nodetype column and the NTID of
        /// clNodeType.bsNodetype.
        /// </summary>
        private void NodetypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = clNodeType.bsNodetype;
            popup.cbPopup.ValueMember = "NTID";
            // The column shown in the list is the one named by scSettings.Language.
            popup.cbPopup.DisplayMember = scSettings.Language;
            popup.lblPopup.Text = "Symbol";
            popup.cbPopup.SelectedValue = Int32.Parse(tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["Nodetype"].Value.ToString());
            
            cbPopupOK = false;

            if (popup.ShowDialog() == DialogResult.OK) {
                foreach (DataGridViewRow dr in tbl_NodesDataGridView.SelectedRows) {
                    dr.Cells["Nodetype"].Value = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                }
            }
        
            popup.Dispose();
        }

        /// <summary>
        /// Same flow again, for the dgvTTIDFK column. Here the popup is bound straight to
        /// tbl_TimeTable rather than to a binding source.
        /// </summary>
        private void OfflineTimeTable_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = this.dsNodeWatch.tbl_TimeTable;
            popup.cbPopup.ValueMember = "TTID";
            popup.cbPopup.DisplayMember = "Name";
            popup.lblPopup.Text = "Zeitplan";
            popup.cbPopup.SelectedValue = Int32.Parse(tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["dgvTTIDFK"].Value.ToString());
            
            cbPopupOK = false;

            if (popup.ShowDialog() == DialogResult.OK) {
                foreach (DataGridViewRow dr in tbl_NodesDataGridView.SelectedRows) {
                    dr.Cells["dgvTTIDFK"].Value = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// Toggles WMI for the current node: the check box, the row's chkWMI cell and WMIon or
        /// WMIoff change together. With no current row only the box and the WMI call change.
        /// </summary>
        private void wmiSwitch_MouseClick(object sender, MouseEventArgs e)
        {
            try {
                if (chkWMICheckBox.Checked == false) {
                    // WMI genutzte nodes
                    chkWMICheckBox.Checked = true;
                    if (tbl_NodesDataGridView.CurrentRow != null) {
                        tbl_NodesDataGridView.CurrentRow.Cells["chkWMI"].Value = true;
                    } // end if currentRow
                    WMIon();
                    // EndEdit commits the chkWMI value typed into the grid, so the row holds it
                    // when it is saved.
                    tbl_NodesDataGridView.EndEdit(); 	// needed to be able to save
                } else {
                    chkWMICheckBox.Checked = false;
                    if (tbl_NodesDataGridView.CurrentRow != null) {
                        tbl_NodesDataGridView.CurrentRow.Cells["chkWMI"].Value = false;
                    } // end if currentRow	
                    WMIoff();
                    tbl_NodesDataGridView.EndEdit(); 	// needed to be able to save
                }
                wmiSwitch.Refresh();
            }
            catch {
                // Any exception ends the click without a message. Steps already taken, such as
                // toggling the box, are not undone.
                return;
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Redraws the switch so it follows the box's state.
        /// </summary>
        private void chkWMICheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.wmiSwitch.Refresh();
        }

        private void txtDomain_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves every selected row to the container picked by PGId. Unlike the menus above, it
        /// does not clear cbPopupOK.
        /// </summary>
        private void containerÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = dIM_PageBindingSource;
            popup.cbPopup.ValueMember = "PGId";
            popup.cbPopup.DisplayMember = "Page";
            popup.lblPopup.Text = "Container";
            popup.cbPopup.SelectedValue = Int32.Parse(tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesPageFK"].Value.ToString());

            if (popup.ShowDialog() == DialogResult.OK) {
                foreach (DataGridViewRow dr in tbl_NodesDataGridView.SelectedRows) {
                    dr.Cells["nodesPageFK"].Value = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// Sets the manufacturer of every selected node. The value is written to the DataRow found
        /// by its NodeID, not to the grid cell.
        /// </summary>
        private void herstellerÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = dsNodeWatch.DIM_Manufacturer;
            popup.cbPopup.ValueMember = "MFID";
            popup.cbPopup.DisplayMember = "Manufacturer";
            popup.lblPopup.Text = "Hersteller ändern";
            // A null MFIDFK fails the int? cast to null and preselects 0, so this preselection
            // does not throw on an empty field the way Int32.Parse would.
            popup.cbPopup.SelectedValue = (((DataRowView)tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["MFIDFK"] as int?) ?? 0;

            if (popup.ShowDialog() == DialogResult.OK) {
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    // Rows.Find searches by the table's primary key. A node id not found gives
                    // null, and the BeginEdit below would then throw.
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    // Committing the grid's edit in progress first keeps a pending cell value from
                    // being written over the change made below.
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    drEdit["MFIDFK"] = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                    drEdit.EndEdit();
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// Same flow as the manufacturer menu, for DTIDFK and DIM_DeviceType.
        /// </summary>
        private void gerätetypÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = dsNodeWatch.DIM_DeviceType;
            popup.cbPopup.ValueMember = "DTID";
            popup.cbPopup.DisplayMember = "DeviceType";
            popup.lblPopup.Text = "Gerätetyp ändern";
            popup.cbPopup.SelectedValue = (((DataRowView)tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["DTIDFK"] as int?) ?? 0;

            if (popup.ShowDialog() == DialogResult.OK) {
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    drEdit["DTIDFK"] = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                    drEdit.EndEdit();
                }
            }

            popup.Dispose();
        }
        
        /// <summary>
        /// Sets the SNMP connection of every selected node at once from one dialog, preset from the
        /// row of the first selected cell.
        /// </summary>
        private void sNMPEinstellungenÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FomPopupSNMPSettings SNMPPopup = new FomPopupSNMPSettings();

            // Beschriftung Label
            SNMPPopup.lblPopup.Text = "SNMP-Verbindungseinstellungen";

            // SNMP-Protokollversion
            SNMPPopup.cbSNMPVersion.DataSource = scSNMPVersion.getTable;
            SNMPPopup.cbSNMPVersion.ValueMember = "ID";
            SNMPPopup.cbSNMPVersion.DisplayMember = "Display";
            SNMPPopup.cbSNMPVersion.SelectedValue = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPVersion"].ToString();

            // SNMP V3 Authorisation
            SNMPPopup.cbAuth.DataSource = scAuthenticationDigests.getTable;
            SNMPPopup.cbAuth.ValueMember = "ID";
            SNMPPopup.cbAuth.DisplayMember = "Display";
            SNMPPopup.cbAuth.SelectedValue = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPAuthHash"].ToString();

            // SNMP V3 Privacy
            SNMPPopup.cbPrivacy.DataSource =scPrivacyProtocols.getTable;
            SNMPPopup.cbPrivacy.ValueMember = "ID";
            SNMPPopup.cbPrivacy.DisplayMember = "Display";
            SNMPPopup.cbPrivacy.SelectedValue = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPEncryption"].ToString();

            // SNMP V3 Benutzer
            SNMPPopup.cbSNMPAuth.DataSource = Authority.getAuthTable(true, 3, 0);
            SNMPPopup.cbSNMPAuth.ValueMember = "ID";
            SNMPPopup.cbSNMPAuth.DisplayMember = "Display";
            // A null SNMPAuth preselects 0 instead of throwing.
            SNMPPopup.cbSNMPAuth.SelectedValue = (((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPAuth"] as int?) ?? 0;

            // SNMP V3 Read Community
            SNMPPopup.txtCommunity.Text = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["ReadCommunity"].ToString() ?? "";

            if (SNMPPopup.ShowDialog() == DialogResult.OK) {
                
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    // Version 3 writes the auth hash, encryption, SNMP user and port, and leaves
                    // ReadCommunity alone. Any other version writes only the version, the read
                    // community and the port. Switching a node to version 3 therefore keeps its
                    // old community string.
                    if (int.Parse(SNMPPopup.cbSNMPVersion.SelectedValue.ToString()) == 3) {
                        drEdit["SNMPVersion"] = int.Parse(SNMPPopup.cbSNMPVersion.SelectedValue.ToString());
                        drEdit["SNMPAuthHash"] = int.Parse(SNMPPopup.cbAuth.SelectedValue.ToString());
                        drEdit["SNMPEncryption"] = int.Parse(SNMPPopup.cbPrivacy.SelectedValue.ToString());
                        drEdit["SNMPAuth"] = int.Parse(SNMPPopup.cbSNMPAuth.SelectedValue.ToString());
                        drEdit["SNMPPort"] = int.Parse(SNMPPopup.numPort.Value.ToString());
                    } else {
                        drEdit["SNMPVersion"] = int.Parse(SNMPPopup.cbSNMPVersion.SelectedValue.ToString());
                        // The community is passed through clExtensions.Left with 32 before it is
                        // stored.
                        drEdit["ReadCommunity"] = clExtensions.Left(SNMPPopup.txtCommunity.Text,32);
                        drEdit["SNMPPort"] = int.Parse(SNMPPopup.numPort.Value.ToString());
                    }
                    drEdit.EndEdit();
                }
            }

            SNMPPopup.Dispose();
        }

        /// <summary>
        /// Changes only SNMPVersion on each selected node, with the same find, commit and edit
        /// steps as the full SNMP dialog.
        /// </summary>
        private void sNMPVersionÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = scSNMPVersion.getTable;
            popup.cbPopup.ValueMember = "ID";
            popup.cbPopup.DisplayMember = "Display";
            popup.lblPopup.Text = "SNMP-Version";
            popup.cbPopup.SelectedValue = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPVersion"].ToString();

            if (popup.ShowDialog() == DialogResult.OK) {
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    drEdit["SNMPVersion"] = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                    drEdit.EndEdit();
                }
            }

            popup.Dispose();
        }


        /// <summary>
        /// Changes only SNMPAuthHash on each selected node.
        /// </summary>
        private void sNMPAuthenticationÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = scAuthenticationDigests.getTable;
            popup.cbPopup.ValueMember = "ID";
            popup.cbPopup.DisplayMember = "Display";
            popup.lblPopup.Text = "Authentication";
            popup.cbPopup.SelectedValue = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPAuthHash"].ToString();

            if (popup.ShowDialog() == DialogResult.OK) {
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    drEdit["SNMPAuthHash"] = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                    drEdit.EndEdit();
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// Changes only SNMPEncryption on each selected node.
        /// </summary>
        private void sNMPVerschlüsselungÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = scPrivacyProtocols.getTable;
            popup.cbPopup.ValueMember = "ID";
            popup.cbPopup.DisplayMember = "Display";
            popup.lblPopup.Text = "Verschlüsselung";
            popup.cbPopup.SelectedValue = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPEncryption"].ToString();

            if (popup.ShowDialog() == DialogResult.OK) {
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    drEdit["SNMPEncryption"] = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                    drEdit.EndEdit();
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// Changes only SNMPAuth on each selected node. A null field preselects 0.
        /// </summary>
        private void sNMPUserÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(false, 100);
            popup.cbPopup.DataSource = Authority.getAuthTable(true, 3, 0);
            popup.cbPopup.ValueMember = "ID";
            popup.cbPopup.DisplayMember = "Display";
            popup.lblPopup.Text = "SNMP V3 Benutzer";
            popup.cbPopup.SelectedValue = (((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["SNMPAuth"] as int?) ?? 0;

            if (popup.ShowDialog() == DialogResult.OK) {
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    drEdit["SNMPAuth"] = Int32.Parse(popup.cbPopup.SelectedValue.ToString());
                    drEdit.EndEdit();
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// This popup is built with true and 32, and its text box is used instead of the combo box.
        /// The entered text goes to every selected node's ReadCommunity.
        /// </summary>
        private void sNMPReadCommunityÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPopupCombobox popup = new FormPopupCombobox(true, 32);
            popup.lblPopup.Text = "SNMP Read Community";
            popup.txtInput.Text = ((System.Data.DataRowView)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].DataBoundItem)["ReadCommunity"].ToString() ?? "";

            if (popup.ShowDialog() == DialogResult.OK) {
                DataGridView localDataGrid = tbl_NodesDataGridView;
                DataRow drEdit;
                foreach (DataGridViewRow dr in localDataGrid.SelectedRows) {
                    DataRowView dRow = (DataRowView)localDataGrid.Rows[localDataGrid.SelectedCells[0].RowIndex].DataBoundItem;
                    drEdit = dsNodeWatch.tbl_Nodes.Rows.Find(dr.Cells["nodesNodeID"].Value);
                    localDataGrid.EndEdit();
                    drEdit.BeginEdit();
                    drEdit["ReadCommunity"] = clExtensions.Left(popup.txtInput.Text, 32);
                    drEdit.EndEdit();
                }
            }

            popup.Dispose();
        }

        /// <summary>
        /// The button's text is the panel state: ▲ means the bottom panel is hidden. Changing the
        /// glyph strings would break the toggle.
        /// </summary>
        private void btnChangeSize_Click(object sender, EventArgs e)
        {
            if (this.btnChangeSize.Text == "▲") {
                this.btnChangeSize.Text = "▼";
                // With the body at Y 40 and the bottom panel at Y 400, the body becomes 359 high,
                // ending one pixel above the panel.
                this.panelBody.Height = this.panelBottom.Location.Y - this.panelBody.Location.Y - 1;
                this.panelBottom.Visible = true;
            } else {
                this.btnChangeSize.Text = "▲";
                this.panelBottom.Visible = false;
                // With the bottom panel at Y 400 and 150 high, the body grows to 510 and covers
                // the area the hidden panel used.
                this.panelBody.Height = this.panelBottom.Location.Y + this.panelBottom.Height - this.panelBody.Location.Y;
            }
        }

        private void btnProtocol_Click(object sender, EventArgs e)
        {
            openProtocol();
        }

        /// <summary>
        /// Opens the protocol dialog for the current node and its current IP address. Any exception
        /// on the way, such as a missing address row, is shown in an error box.
        /// </summary>
        private void openProtocol()
        {
            try {
                if (tbl_NodesDataGridView.CurrentRow != null) {
                    // Nodenamen in tbl_StatusProtocol ablegen	
                    System.Data.DataRow nodeRow = (this.tbl_NodesDataGridView.CurrentRow.DataBoundItem as System.Data.DataRowView).Row;
                    // This needs a current row in the address grid as well. Without one the cast
                    // gives null and the read throws into the catch below.
                    System.Data.DataRow ipRow = (this.tbl_IPAddressDataGridView.CurrentRow.DataBoundItem as System.Data.DataRowView).Row;
                    // Authparams setzen
                    System.Management.ConnectionOptions myconnectionOptions = new System.Management.ConnectionOptions();

                    // ins Status Ergebnis-Protokoll eintragen
                    StatusProtocol protocol = new StatusProtocol();
                    // The node's ProtocolID is the value passed to the status protocol.
                    protocol.add_Workstation(nodeRow["ProtocolID"].ToString());

                    // Authparams setzen auf WMI-valid
                    Authority.setWMIConnectionParameter(nodeRow["AuthFK"] as int? ?? 0,
                        ref myconnectionOptions);

                    // The WMI options are filled from the node's AuthFK first, with 0 when it is
                    // empty. The dialog receives them ready for use.
                    this.Cursor = Cursors.WaitCursor;
                    // Formular öffnen
                    FormProtocol ProtocolForm = new FormProtocol(protocol, this.nodeWatchDataSet, nodeRow, (nodeRow["Nodename"] ?? "").ToString(), myconnectionOptions, ipRow["IPAddress"].ToString());

                    ProtocolForm.ShowDialog();
                    ProtocolForm.Dispose();
                }
            }
            catch (Exception ex) {
                // Errors go to a modal box owned by this form, titled with the code's own German
                // word.
                MessageBox.Show(this, ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
