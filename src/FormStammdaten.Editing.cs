/*
 * Handles the editing actions of the master-data form: adding, deleting and reordering rows in its
 * grids, checking port numbers and colouring rows by ID. Each grid is bound to a BindingSource
 * over DataRowView rows, and the shared helpers addRow, deleteRow and MoveUpDown work on whichever
 * grid they are given. Several delete handlers refuse rows whose ID lies in a protected positive
 * range. Most then ask a table adapter how many references remain and delete only when there are
 * none. Pressing Return in a text box takes the same path as its add button, and the
 * CellFormatting handlers colour rows by ID ranges like those the delete checks use.
 */
namespace NodeWatch
{
    using NodeWatch.NodeWatchDataSetTableAdapters;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormStammdaten : Form
    {
        /// <summary>
        /// Swaps the sort value of the current row with that of its neighbour, then re-sorts the
        /// grid by that column so the two rows trade places. The grid's DataSource must be a
        /// BindingSource of DataRowView rows. Column 0 must hold an int key that identifies the row
        /// in the BindingSource, and Fieldname names an int sort column. For example, moving up
        /// from a row with sort 3 past a row with sort 2 leaves them at 2 and 3, and the ascending
        /// sort puts the moved row above.
        /// </summary>
        private void MoveUpDown(DataGridView dgv, Direction dir, string Fieldname)
        {
            // The move only happens when there is a current row with room in the chosen direction:
            // for Up it must not be the first row, and for Down it must not be the last. Otherwise
            // the call does nothing.
            if ((((dir == Direction.Up) && (dgv.RowCount > 0)) && ((dgv.CurrentRow != null) && (dgv.CurrentRow.Index > 0))) || (((dir == Direction.Down) && (dgv.RowCount > 0)) && ((dgv.CurrentRow != null) && (dgv.CurrentRow.Index < (dgv.RowCount - 1)))))
            {
                BindingSource dataSource = dgv.DataSource as BindingSource;
                // Column 0's bound property is the key used with Find below, and Fieldname's bound
                // property is the sort field whose values are swapped.
                string dataPropertyName = dgv.Columns[0].DataPropertyName;
                string str2 = dgv.Columns[Fieldname].DataPropertyName;
                // The neighbour grid row is found by adding the integer value of dir to the
                // current index, and the guard above keeps that index inside the grid.
                DataGridViewRow row = dgv.Rows[dgv.CurrentRow.Index + ((int) dir)];
                DataRowView current = dataSource.Current as DataRowView;
                // The current row's sort value is saved before the position moves, because Current
                // will point at the neighbour after the next steps.
                int num = (int) current[str2];
                int num2 = (int) row.Cells[0].Value;
                // Find looks up the neighbour's key in the BindingSource, which gives the list
                // position for the neighbour's grid row. Setting Position to it makes the
                // neighbour Current, so view is the neighbour while current still holds the
                // original row.
                num2 = dataSource.Find(dataPropertyName, num2);
                dataSource.Position = num2;
                DataRowView view = dataSource.Current as DataRowView;
                // The swap: the original row takes the neighbour's sort value, and the neighbour
                // takes the saved one.
                current[str2] = view[str2];
                view[str2] = num;
                // Commits the pending edit on the neighbour row so both changed values are in the
                // table before the grid sorts.
                dataSource.EndEdit();
                // The current cell moves to the neighbour grid row, keeping the same column,
                // before the sort re-orders the rows by the swapped values.
                dgv.CurrentCell = row.Cells[dgv.CurrentCell.ColumnIndex];
                dgv.Sort(dgv.Columns[Fieldname], ListSortDirection.Ascending);
            }
        }
        
        private void btnLocDown_Click(object sender, EventArgs e)
        {
            this.MoveUpDown(this.dgvLocation, Direction.Down, "LSort");
        }
        
        private void btnGroupUp_Click(object sender, EventArgs e)
        {
            this.MoveUpDown(this.dgvGroups, Direction.Up, "GSort");
        }
        
        private void btnGroupDown_Click(object sender, EventArgs e)
        {
            this.MoveUpDown(this.dgvGroups, Direction.Down, "GSort");
        }
        
        private void btnAddLoc_Click(object sender, EventArgs e)
        {
            // The new location gets a sort value equal to the list count, which sets no name, so
            // it appears as a blank row for the user to fill in.
            this.addRow(this.dgvLocation, "LSort", "", "");
        }
        
        private void btnDeleteLoc_Click(object sender, EventArgs e)
        {
            if (this.dIM_LocationBindingSource.Count > 0)
            {
                // The row is not deleted while the adapter still counts nodes that use this
                // location's LCId. The query's result is cast to int.
                int num = (int)this.dIM_LocationTableAdapter.CountNodesByLCId(new int?((int)(this.dIM_LocationBindingSource.Current as DataRowView)["LCId"]));
                if (num > 0)
                {
                    MessageBox.Show("Der Standort kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diesen Standort vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.deleteRow(this.dgvLocation);
                }
            }
        }
        
        /// <summary>
        /// Adds a row through the grid's BindingSource and commits it at once. If dgvSortColumn is
        /// given, the sort field is set to the list count taken after AddNew, so the new row is
        /// numbered one past the rows already there. For example, with 4 rows it gets 5, which puts
        /// it last when existing values are at most 4. ColumnName and Value are only written when
        /// both are non-blank. An all-whitespace Value is skipped, and any other Value is stored as
        /// passed.
        /// </summary>
        private void addRow(DataGridView dgv, string dgvSortColumn = "", string ColumnName = "", string Value = "")
        {
            BindingSource dataSource = dgv.DataSource as BindingSource;
            DataRowView view = dataSource.AddNew() as DataRowView;
            if (dgvSortColumn != "")
            {
                // dgvSortColumn is a grid column name, which is turned into its bound property
                // name. ColumnName, by contrast, is used directly as a data column name.
                string dataPropertyName = dgv.Columns[dgvSortColumn].DataPropertyName;
                view[dataPropertyName] = dataSource.Count;
            }
            if ((ColumnName != "") && (Value.Trim() != ""))
            {
                view[ColumnName] = Value;
            }
            view.EndEdit(); // Mono: AddNew leaves Position on row 0, so dataSource.EndEdit() alone ends another row's edit
            dataSource.Position = dataSource.IndexOf(view); // Mono: the new row is made current, as .NET's AddNew does
            dataSource.EndEdit();
            // Mono's DataGridView keeps an empty extra row when the first row is added to an empty
            // list; rebinding shows the list as it is.
            dataSource.ResetBindings(false);
            // Focus returns to the grid so the new current row can be edited straight away.
            dgv.Focus();
        }
        
        /// <summary>
        /// Removes the BindingSource's current row and commits, doing nothing on an empty list. The
        /// callers do their reference checks before this; deleteRow itself checks nothing about the
        /// row.
        /// </summary>
        private void deleteRow(DataGridView dgv)
        {
            BindingSource dataSource = dgv.DataSource as BindingSource;
            if (dataSource.Count > 0)
            {
                dataSource.RemoveCurrent();
                dataSource.EndEdit();
                dgv.Focus();
            }
        }
        
        private void btnDeleteNet_Click(object sender, EventArgs e)
        {
            this.deleteRow(this.dgvNetworks);
        }
        
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // Blank input adds nothing. Passing an empty char array to TrimEnd and TrimStart trims
            // whitespace, so the stored group name has no leading or trailing spaces.
            if (this.txtDisplayGroup.Text.Trim() != "")
            {
                this.addRow(this.dgvGroups, "GSort", "GroupName", this.txtDisplayGroup.Text.TrimEnd(new char[0]).TrimStart(new char[0]));
                // The text stays selected after the add, so the next name typed replaces it.
                this.txtDisplayGroup.Focus();
                this.txtDisplayGroup.SelectAll();
            }
        }
        
        private void btnDeleteGroup_Click(object sender, EventArgs e)
        {
            if (this.dIM_GroupBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_GroupBindingSource.Current as DataRowView;
                // Groups with GPId from 1 to 98 are refused before any database query. New rows
                // and IDs of 99 and above go on to the reference count.
                if (((((int)current["GPId"]) > 0) && (((int)current["GPId"]) < 0x63)))
                {
                    MessageBox.Show("Standardeinträge (Auslieferungszustand) können nicht gelöscht werden!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // The adapter returns a nullable count, and .Value is read from it directly.
                    int num = this.dIM_GroupTableAdapter.CountGroupByGPId(new int?((int)current["GPId"])).Value;
                    if (num > 0)
                    {
                        MessageBox.Show("Die Gruppe kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diese Gruppe vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.deleteRow(this.dgvGroups);
                    }
                }
            }
        }
        
        private void btnAddPortGroup_Click(object sender, EventArgs e)
        {
            // Adds a row to each grid. addRow makes each new row current, so the port group is
            // current when the port row is added.
            this.addRow(this.dgvPortGroup, "", "", "");
            this.addRow(this.dgvPorts, "", "", "");
        }
        
        private void btnAddPort_Click(object sender, EventArgs e)
        {
            // A port row is only added when at least one port group exists.
            if (this.dIM_PortgroupBindingSource.Count > 0)
            {
                this.addRow(this.dgvPorts, "", "", "");
            }
        }
        
        private void evt_PortValidating(object sender, CancelEventArgs e)
        {
        }
        
        /// <summary>
        /// Runs when a cell in the start or end port column is validated while being edited. The
        /// typed text is parsed as an int, and out-of-range or non-numeric input is replaced rather
        /// than rejected. For example, 70000 becomes 65535, 0 or -5 becomes 1, and "abc" or an
        /// empty cell becomes 135. e.Cancel is never set, so the edit always ends; the replacement
        /// value is written afterwards by SetPortCellValue.
        /// </summary>
        private void evt_PortsCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // cell stays null outside edit mode, for header rows (RowIndex < 0) and for any other
            // column, so those cases change nothing.
            DataGridViewCell cell = ((grid != null) && grid.IsCurrentCellInEditMode && (e.RowIndex >= 0) && ((e.ColumnIndex == this.prtStartPort.Index) || (e.ColumnIndex == this.prtEndPort.Index))) ? grid.Rows[e.RowIndex].Cells[e.ColumnIndex] : null;
            int result = 0;
            if (cell != null)
            {
                if ((e.FormattedValue != null) && int.TryParse(e.FormattedValue.ToString(), out result))
                {
                    // 65535 (0xffff) is the largest value a port number can hold, so larger
                    // numbers are clamped to it.
                    if (result > 0xffff)
                    {
                        this.SetPortCellValue(grid, cell, 0xffff);
                    }
                    // The two range checks cannot both match, so at most one value is set for a
                    // parsed number.
                    if (result < 1)
                    {
                        this.SetPortCellValue(grid, cell, 1);
                    }
                }
                else
                {
                    // Text that does not parse as an int, including null, gets 135 (0x87).
                    this.SetPortCellValue(grid, cell, 0x87);
                }
            }
        }

        /// <summary>
        /// The lambda captures the cell and the value. BeginInvoke queues it on the grid's UI
        /// thread, so it runs after the current validation and commit have finished.
        /// </summary>
        private void SetPortCellValue(DataGridView grid, DataGridViewCell cell, int value)
        {
            // Mono commits the value it read before CellValidating, so the value is set once the edit has ended.
            grid.BeginInvoke((Action)(() => cell.Value = value));
        }
        
        private void btnDeletePortGroup_Click(object sender, EventArgs e)
        {
            if (this.dIM_PortgroupBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_PortgroupBindingSource.Current as DataRowView;
                // A negative PrtGPId skips the database count, so num2 stays 0 and the row is
                // deleted directly.
                int num = (int)current["PrtGPId"];
                int num2 = 0;
                if (num >= 0)
                {
                    // Zero is counted as well: the check uses >=, so only negative IDs skip the
                    // query.
                    num2 = (int)this.dIM_PortgroupTableAdapter.CountPortgrpByPrtGPId((int)current["PrtGPId"]);
                }
                if (num2 > 0)
                {
                    MessageBox.Show("Die Gruppe kann nicht gelöscht werden, da noch " + num2.ToString() + " Zuordungen für diese Gruppe vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.deleteRow(this.dgvPortGroup);
                }
            }
        }
        
        private void btnDeletePort_Click(object sender, EventArgs e)
        {
            this.deleteRow(this.dgvPorts);
        }
        
        /// <summary>
        /// A content click ends the grid's edit and then commits the port-group BindingSource's
        /// pending edit. The clicked value therefore reaches the data row at once, not when the row
        /// is left. Clicks on the header row (RowIndex -1) are ignored.
        /// </summary>
        private void evt_dgvPortsCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.dgvPorts.EndEdit();
                this.tbl_PortGroupBindingSource.EndEdit();
            }
        }
        
        private void evt_dgvPortsCellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            // Only a change of the Selected state ends the edit; other state changes are ignored.
            if (e.StateChanged == DataGridViewElementStates.Selected)
            {
                this.dgvPorts.EndEdit();
            }
        }
        
        private void btnAddNet_Click(object sender, EventArgs e)
        {
        }
        
        private void txtDomain_TextChanged(object sender, EventArgs e)
        {
        }
        
        private void btnClearNetwork_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            if (MessageBox.Show("Sollen für alle Locations alle Netzwerkzuordnungen gelöscht werden?", "Netze zurücksetzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The grid's edit ends before the adapter's Truncate query runs. Fill then reloads
                // tbl_Networks so the grid shows the table as it is in the database.
                this.dgvNetworks.EndEdit();
                this.tbl_NetworksTableAdapter.Truncate();
                this.tbl_NetworksTableAdapter.Fill(this.nodeWatchDataSet.tbl_Networks);
            }
        }
        
        /// <summary>
        /// The default colour is set before the row check, so header cells (RowIndex &lt; 0) also
        /// get SystemColors.Info. Rows are coloured by MFID: negative IDs are light blue, 0 to 9998
        /// (below 0x270f) light grey, and other values Info.
        /// </summary>
        private void dgvManufacturer_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.BackColor = SystemColors.Info;
            if (e.RowIndex >= 0)
            {
                // The cell value is cast straight to int, so a row's MFID cell must hold an int
                // when it is formatted.
                if (((int)this.dgvManufacturer.Rows[e.RowIndex].Cells["dgvMFID"].Value) < 0)
                {
                    e.CellStyle.BackColor = Color.LightSkyBlue;
                }
                else if (((int)this.dgvManufacturer.Rows[e.RowIndex].Cells["dgvMFID"].Value) < 0x270f)
                {
                    e.CellStyle.BackColor = SystemColors.ControlLight;
                }
                else
                {
                    e.CellStyle.BackColor = SystemColors.Info;
                }
            }
        }
        
        /// <summary>
        /// Colours rows by DTID: negative IDs are light blue, 0 to 9998 light grey, and IDs above
        /// 9999 Info. A DTID of exactly 9999 matches none of the branches, so its style keeps the
        /// colour it arrived with.
        /// </summary>
        private void dgvDevice_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (((int)this.dgvDevice.Rows[e.RowIndex].Cells["dgvDTID"].Value) < 0)
                {
                    e.CellStyle.BackColor = Color.LightSkyBlue;
                }
                else if (((int)this.dgvDevice.Rows[e.RowIndex].Cells["dgvDTID"].Value) < 0x270f)
                {
                    e.CellStyle.BackColor = SystemColors.ControlLight;
                }
                else if (((int)this.dgvDevice.Rows[e.RowIndex].Cells["dgvDTID"].Value) > 0x270f)
                {
                    e.CellStyle.BackColor = SystemColors.Info;
                }
            }
        }
        
        /// <summary>
        /// Uses the same three colour ranges as the device grid, keyed on the dgvTGID column of
        /// whichever grid raised the event.
        /// </summary>
        private void dgvTempGroup_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            if (e.RowIndex >= 0)
            {
                if (((int)view.Rows[e.RowIndex].Cells["dgvTGID"].Value) < 0)
                {
                    e.CellStyle.BackColor = Color.LightSkyBlue;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["dgvTGID"].Value) < 0x270f)
                {
                    e.CellStyle.BackColor = SystemColors.ControlLight;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["dgvTGID"].Value) > 0x270f)
                {
                    e.CellStyle.BackColor = SystemColors.Info;
                }
            }
        }
        
        /// <summary>
        /// Uses the same colour ranges, keyed on the dgvQGID column of the grid that raised the
        /// event.
        /// </summary>
        private void dgvQueryGroup_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            if (e.RowIndex >= 0)
            {
                if (((int)view.Rows[e.RowIndex].Cells["dgvQGID"].Value) < 0)
                {
                    e.CellStyle.BackColor = Color.LightSkyBlue;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["dgvQGID"].Value) < 0x270f)
                {
                    e.CellStyle.BackColor = SystemColors.ControlLight;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["dgvQGID"].Value) > 0x270f)
                {
                    e.CellStyle.BackColor = SystemColors.Info;
                }
            }
        }
        
        /// <summary>
        /// Groups use 99 (0x63) as the boundary rather than 9999: negative GPIds are light blue, 0
        /// to 98 light grey, and above 99 Info. This matches the range the group delete refuses.
        /// </summary>
        private void dgvGroups_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            if (e.RowIndex >= 0)
            {
                if (((int)view.Rows[e.RowIndex].Cells["grpGPId"].Value) < 0)
                {
                    e.CellStyle.BackColor = Color.LightSkyBlue;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["grpGPId"].Value) < 0x63)
                {
                    e.CellStyle.BackColor = SystemColors.ControlLight;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["grpGPId"].Value) > 0x63)
                {
                    e.CellStyle.BackColor = SystemColors.Info;
                }
            }
        }
        
        /// <summary>
        /// Categories use the same 99 boundary on KTID as groups, matching the range
        /// btnDeleteCategory_Click refuses.
        /// </summary>
        private void dgvCategory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            if (e.RowIndex >= 0)
            {
                if (((int)view.Rows[e.RowIndex].Cells["dgvKTID"].Value) < 0)
                {
                    e.CellStyle.BackColor = Color.LightSkyBlue;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["dgvKTID"].Value) < 0x63)
                {
                    e.CellStyle.BackColor = SystemColors.ControlLight;
                }
                else if (((int)view.Rows[e.RowIndex].Cells["dgvKTID"].Value) > 0x63)
                {
                    e.CellStyle.BackColor = SystemColors.Info;
                }
            }
        }
        
        private void btnAddManufacturer_Click(object sender, EventArgs e)
        {
            if (this.txtManufacturer.Text.Trim() != "")
            {
                // Only trailing whitespace is trimmed here, so leading spaces stay in the stored
                // name. No sort column is passed, so no sort value is set on the new row.
                this.addRow(this.dgvManufacturer, "", "Manufacturer", this.txtManufacturer.Text.TrimEnd(new char[0]));
                this.txtManufacturer.Focus();
                this.txtManufacturer.SelectAll();
            }
        }
        
        private void btnAddDeviceType_Click(object sender, EventArgs e)
        {
            if (this.txtDeviceType.Text.Trim() != "")
            {
                this.addRow(this.dgvDevice, "", "DeviceType", this.txtDeviceType.Text.TrimEnd(new char[0]));
                this.txtDeviceType.Focus();
                this.txtDeviceType.SelectAll();
            }
        }
        
        private void btnDeleteManufacturer_Click(object sender, EventArgs e)
        {
            if (this.dIM_ManufacturerBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_ManufacturerBindingSource.Current as DataRowView;
                // Manufacturers with MFID from 1 to 9998 are refused without a query. Others are
                // deleted only when the adapter counts no nodes using them.
                if (((((int)current["MFID"]) > 0) && (((int)current["MFID"]) < 0x270f)))
                {
                    MessageBox.Show("Standardeinträge (Auslieferungszustand) können nicht gelöscht werden!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int num = (int)this.dIM_ManufacturerTableAdapter.CountNodesByMFID((int)current["MFID"]);
                    if (num > 0)
                    {
                        MessageBox.Show("Der Eintrag kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diesen Hersteller vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.deleteRow(this.dgvManufacturer);
                    }
                }
            }
        }
        
        private void btnDeleteDeviceType_Click(object sender, EventArgs e)
        {
            if (this.dIM_DeviceTypeBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_DeviceTypeBindingSource.Current as DataRowView;
                // Device types with DTID from 1 to 9998 are refused. The node count comes back
                // nullable, and .Value is read from it directly.
                if (((((int)current["DTID"]) > 0) && (((int)current["DTID"]) < 0x270f)))
                {
                    MessageBox.Show("Standardeinträge (Auslieferungszustand) können nicht gelöscht werden!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int num = this.dIM_DeviceTypeTableAdapter.CountNodesByDTID((int)current["DTID"]).Value;
                    if (num > 0)
                    {
                        MessageBox.Show("Der Eintrag kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diesen Gerätetyp vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.deleteRow(this.dgvDevice);
                    }
                }
            }
        }
        
        private void cbNewValueCheck_SelectedValueChanged(object sender, EventArgs e)
        {
            scComboBox.CheckValue(sender);
        }
        
        private void btnAddTempGroup_Click(object sender, EventArgs e)
        {
            if (this.txtSNMPTempGroup.Text.Trim() != "")
            {
                this.addRow(this.dgvSNMPTempGroup, "", "Template", this.txtSNMPTempGroup.Text.TrimEnd(new char[0]));
                this.txtSNMPTempGroup.Focus();
                this.txtSNMPTempGroup.SelectAll();
            }
        }
        
        private void btnDeleteSNMPTempGroup_Click(object sender, EventArgs e)
        {
            if (this.dIM_SNMPTempGroupBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_SNMPTempGroupBindingSource.Current as DataRowView;
                // Template groups with TGID from 1 to 9998 are refused. Others must pass two
                // counts, templates and then SNMP nodes, before the row is deleted.
                if (((((int)current["TGID"]) > 0) && (((int)current["TGID"]) < 0x270f)))
                {
                    MessageBox.Show("Standardeinträge (Auslieferungszustand) können nicht gelöscht werden!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int num = this.dIM_SNMPTempGroupTableAdapter.CountTemplatesByTGID((int)current["TGID"]).Value;
                    if (num > 0)
                    {
                        MessageBox.Show("Der Eintrag kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diesen Gerätetyp in SNMP-Vorlagen vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // The second query only runs when the first count is zero. num is reused
                        // for it, so each message shows the count that blocked the delete.
                        num = this.dIM_SNMPTempGroupTableAdapter.CountSNMPNodesByTGID((int)current["TGID"]).Value;
                        if (num > 0)
                        {
                            MessageBox.Show("Der Eintrag kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diesen Gerätetyp in SNMP-Nodes vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            this.deleteRow(this.dgvSNMPTempGroup);
                        }
                    }
                }
            }
        }
        
        private void btnAddSNMPInfoGroup_Click(object sender, EventArgs e)
        {
            if (this.txtSNMPInfoGroup.Text.Trim() != "")
            {
                this.addRow(this.dgvSNMPInfoGroup, "", "QueryGroup", this.txtSNMPInfoGroup.Text.TrimEnd(new char[0]));
                this.txtSNMPInfoGroup.Focus();
                this.txtSNMPInfoGroup.SelectAll();
            }
        }
        
        private void btnDeleteSNMPInfoGroup_Click(object sender, EventArgs e)
        {
            if (this.dIM_SNMPQueryGroupBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_SNMPQueryGroupBindingSource.Current as DataRowView;
                // Query groups follow the same pattern: IDs from 1 to 9998 are refused, then
                // template references and SNMP node references must both be zero.
                if (((((int)current["QGID"]) > 0) && (((int)current["QGID"]) < 0x270f)))
                {
                    MessageBox.Show("Standardeinträge (Auslieferungszustand) können nicht gelöscht werden!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int num = this.dIM_SNMPQueryGroupTableAdapter.CountTemplateByQGID((int)current["QGID"]).Value;
                    if (num > 0)
                    {
                        MessageBox.Show("Der Eintrag kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diesen Gerätetyp in SNMP-Vorlagen vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        num = this.dIM_SNMPQueryGroupTableAdapter.CountSNMPNodesByQGID((int)current["QGID"]).Value;
                        if (num > 0)
                        {
                            MessageBox.Show("Der Eintrag kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diesen Gerätetyp in SNMP-Nodes vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            this.deleteRow(this.dgvSNMPInfoGroup);
                        }
                    }
                }
            }
        }
        
        private void btnAddNodeGroup_Click(object sender, EventArgs e)
        {
            if (this.txtNodeGroup.Text.Trim() != "")
            {
                // The new page gets PSort equal to the list count, so it is placed last for
                // btnPageUp_Click and btnPageDown_Click to reorder. The name is trimmed at both
                // ends.
                this.addRow(this.dgvPage, "PSort", "Page", this.txtNodeGroup.Text.TrimEnd(new char[0]).TrimStart(new char[0]));
            }
            // Unlike the other add handlers, focus and selection return to the text box even when
            // it was blank and nothing was added.
            this.txtNodeGroup.Focus();
            this.txtNodeGroup.SelectAll();
        }
        
        private void btnDeleteNodeGroup_Click(object sender, EventArgs e)
        {
            if (this.dIM_PageBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_PageBindingSource.Current as DataRowView;
                // Pages are not protected by an ID range; only the reference count from
                // CountPageByPGId decides whether the row is deleted.
                int num = this.dIM_PageTableAdapter.CountPageByPGId(new int?((int)current["PGId"])).Value;
                if (num > 0)
                {
                    MessageBox.Show("Die NodeGruppe kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diese NodeGruppe vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    this.deleteRow(this.dgvPage);
                }
            }
        }
        
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            this.MoveUpDown(this.dgvPage, Direction.Up, "PSort");
        }
        
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            this.MoveUpDown(this.dgvPage, Direction.Down, "PSort");
        }
        
        private void txtDisplayGroup_Leave(object sender, EventArgs e)
        {
            // Runs each time focus leaves the text box, passing the combo box and text box pair to
            // scTextBoxCheck.CheckValue.
            scTextBoxCheck.CheckValue(this.cbDisplayGroup, this.txtDisplayGroup);
        }
        
        private void txtDisplayGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return takes the same path as clicking the add button. The handler ignores
                // sender and e, so passing null is allowed.
                this.btnAddGroup_Click(null, null);
            }
        }
        
        private void txtNodeGroup_Leave(object sender, EventArgs e)
        {
            scTextBoxCheck.CheckValue(this.cbNodeGroup, this.txtNodeGroup);
        }
        
        private void txtNodeGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnAddNodeGroup_Click(null, null);
            }
        }
        
        private void txtManufacturer_Leave(object sender, EventArgs e)
        {
            scTextBoxCheck.CheckValue(this.cbManufacturer, this.txtManufacturer);
        }
        
        private void txtManufacturer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnAddManufacturer_Click(null, null);
            }
        }
        
        private void txtDeviceType_Leave(object sender, EventArgs e)
        {
            scTextBoxCheck.CheckValue(this.cbDeviceType, this.txtDeviceType);
        }
        
        private void txtDeviceType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnAddDeviceType_Click(null, null);
            }
        }
        
        private void txtSNMPTempGroup_Leave(object sender, EventArgs e)
        {
            scTextBoxCheck.CheckValue(this.cbSNMPTempGroup, this.txtSNMPTempGroup);
        }
        
        private void txtSNMPTempGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnAddTempGroup_Click(null, null);
            }
        }
        
        private void txtSNMPInfoGroup_Leave(object sender, EventArgs e)
        {
            scTextBoxCheck.CheckValue(this.cbSNMPInfoGroup, this.txtSNMPInfoGroup);
        }
        
        private void txtSNMPInfoGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnAddSNMPInfoGroup_Click(null, null);
            }
        }
        
        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            if (this.txtSNMPCategory.Text.Trim() != "")
            {
                // Categories carry a SORT column, so new ones are numbered last and can be
                // reordered with the up and down buttons.
                this.addRow(this.dgvCategory, "SORT", "Category", this.txtSNMPCategory.Text.TrimEnd(new char[0]).TrimStart(new char[0]));
                this.txtSNMPCategory.Focus();
                this.txtSNMPCategory.SelectAll();
            }
        }
        
        private void btnCategoryUp_Click(object sender, EventArgs e)
        {
            this.MoveUpDown(this.dgvCategory, Direction.Up, "SORT");
        }
        
        private void btnCategoryDown_Click(object sender, EventArgs e)
        {
            this.MoveUpDown(this.dgvCategory, Direction.Down, "SORT");
        }
        
        private void btnDeleteCategory_Click(object sender, EventArgs e)
        {
            if (this.dIM_SNMPDispCategoryBindingSource.Count > 0)
            {
                DataRowView current = this.dIM_SNMPDispCategoryBindingSource.Current as DataRowView;
                // Categories with KTID from 1 to 98 are refused.
                if (((((int)current["KTID"]) > 0) && (((int)current["KTID"]) < 0x63)))
                {
                    MessageBox.Show("Standardeinträge (Auslieferungszustand) können nicht gelöscht werden!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int num = 0;
                    if (num > 0)
                    {
                        MessageBox.Show("Die Kategorie kann nicht gelöscht werden, da noch " + num.ToString() + " Zuordungen für diese Kategorie vorhanden sind!", "Löschen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.deleteRow(this.dgvCategory);
                    }
                }
            }
        }
        
        private void txtSNMPCategory_Leave(object sender, EventArgs e)
        {
            // This overload receives the category table and its Category column in place of a
            // combo box.
            scTextBoxCheck.CheckValue(this.nodeWatchDataSet.DIM_SNMPDispCategory, "Category", this.txtSNMPCategory);
        }
        
        private void txtSNMPCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnAddCategory_Click(null, null);
            }
        }
        
        private void btnTEST_Click(object sender, EventArgs e)
        {
            setLocation.getLocation(false);
        }
        
        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
