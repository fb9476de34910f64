/*
 * These are the event handlers of a form that edits monitored nodes in linked grids for nodes, IP
 * addresses, ports, processes and event log protocols, all bound to the dsNodeWatch dataset.
 * Selecting a node sets NodeID, loads its credentials through getAuth and may add a first IP row.
 * Selecting an IP row sets IPId and turns on the WMI pick buttons, which pass the IP text, NodeID
 * and AuthID to chooseWMI. The fields NodeID, IPId, AuthID and ELPId are set by the selection and
 * click handlers and read by the buttons and by evtPortsCellBeginEdit. btnBeenden_Click commits
 * every pending edit, drops unnamed new process rows and writes the whole dataset through
 * tableAdapterManager before closing the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Security;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Handles a change of selection in the nodes grid. It only acts while the nodes grid has
        /// exactly one selected row. Any exception, such as a null cell or a value that does not
        /// parse, makes it return quietly, leaving the fields and buttons as they were.
        /// </summary>
        private void evtNodeSelectionChange(object sender, EventArgs e)
        {
            try
            {
                if (tbl_NodesDataGridView.SelectedRows.Count == 1)
                {
                    // The node id is taken from the current row. A non-numeric nodesNodeID throws
                    // here, so NodeID keeps its old value and the rest of the handler is skipped.
                    NodeID = int.Parse(this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.CurrentRow.Index].Cells["nodesNodeID"].Value.ToString());
                    DataGridView c = sender as DataGridView;
                    if (c.SelectedRows.Count == 1)
                    {
                        if (this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesNodeID"].Value != null)
                        {
                            // Commits a pending cell edit, so the values read below are the ones
                            // typed and not the ones before the edit.
                            c.EndEdit();

                            // A node that already has a name turns off the IP grid's new-row line.
                            // IP rows for it are then added by code further down.
                            if (c.Rows[c.SelectedCells[0].RowIndex].Cells["nodesNodename"].Value.ToString() != "")
                            {
                                this.tbl_IPAddressDataGridView.AllowUserToAddRows = false;
                            }

                            // The chkWMI cell is parsed from its text. Unchecked turns the WMI
                            // buttons off, and they are only turned on again in
                            // evtIPAddressSelectionChange.
                            if (!bool.Parse(this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["chkWMI"].Value.ToString()))
                            {
                                WMIoff();
                            }


                            // Refreshes AuthID and the ConnUser, ConnPW, ConnAuth and ConnType
                            // fields for this node before any WMI use.
                            getAuth();

                            // True only when the IP grid holds no data row. That is either a
                            // single row that is just the new-row line, or no rows at all with the
                            // new-row line off.
                            if ((tbl_IPAddressDataGridView.RowCount == 1 && this.tbl_IPAddressDataGridView.AllowUserToAddRows) || (tbl_IPAddressDataGridView.RowCount == 0 && !this.tbl_IPAddressDataGridView.AllowUserToAddRows))
                            {
                                // A default IP row is only made for a node whose name is more than
                                // whitespace.
                                if (this.tbl_NodesDataGridView.CurrentRow.Cells["nodesNodename"].Value.ToString().Trim().Length > 0)
                                {
                                    string nodenamestr = this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.CurrentCell.RowIndex].Cells["nodesNodename"].Value.ToString();

                                    // Commits the node row being edited to the dataset before a
                                    // child row carrying its NodeID is added.
                                    this.tbl_NodesBindingSource.EndEdit();
                                    // The values follow the column order of tbl_IPAddress: null
                                    // first, then NodeID, then the node name, then six true
                                    // values.
                                    this.dsNodeWatch.tbl_IPAddress.Rows.Add(new object[] {
                                                        null,
                                                        NodeID,
                                                        nodenamestr,
                                                        true,
                                                        true,
                                                        true,
                                                        true,
                                                        true, 
                                                        true});
                                    // Setting Selected raises the IP grid's selection change,
                                    // which sets IPId for the new row.
                                    this.tbl_IPAddressDataGridView.Rows[0].Selected = true;
                                }
                            }
                            else
                            {
                                this.tbl_IPAddressDataGridView.Rows[0].Selected = true;
                            }
                        }
                    }
                    else if (c.SelectedRows.Count > 1)
                    {
                        // When several nodes are selected, adding IP and port rows and the WMI
                        // buttons are turned off, because those actions work on a single node.
                        NodeID = int.Parse(this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.CurrentRow.Index].Cells["nodesNodeID"].Value.ToString());
                        this.tbl_IPAddressDataGridView.AllowUserToAddRows = false;
                        this.tbl_PortsDataGridView.AllowUserToAddRows = false;
                        WMIoff();
                    }

                }

            }
            catch
            {
                return;
            }
        }


        /// <summary>
        /// Fills the given ConnectionOptions with the stored credentials of the selected node. It
        /// reads the fields that getAuth sets, so getAuth must run first. An unparsable or zero
        /// nodesAuthFK falls back to scSettings.Authentication. If that is also zero, the options
        /// are left unchanged and WMI connects as the current user. For example, an empty cell
        /// gives 0, then the setting gives 3, and the credentials are set.
        /// </summary>
        private void connectionParameter(ref ConnectionOptions SetConnectionParameter)
        {
            int tryAuth;
            if (!int.TryParse(this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesAuthFK"].Value.ToString(), out tryAuth)) { tryAuth = 0; }

            if (tryAuth == 0)
            {
                tryAuth = scSettings.Authentication;
            }

            if (tryAuth != 0)
            {
                SetConnectionParameter.Username = ConnUser;
                SetConnectionParameter.SecurePassword = ConnPW;
                SetConnectionParameter.Authority = ConnAuth;
                SetConnectionParameter.Impersonation = ImpersonationLevel.Impersonate;
            }
        }

        private void getAuth()
        {
            // TryParse sets AuthID to 0 when it fails, and the explicit assignment repeats this.
            // An empty or non-numeric cell therefore means "use the default".
            if (!int.TryParse(this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesAuthFK"].Value.ToString(), out AuthID)) { AuthID = 0; }

            if (AuthID == 0)
            {
                // Zero means the node has no authentication of its own, so the global default is
                // used.
                AuthID = scSettings.Authentication;
            }

            // The auth table is reloaded before the lookup, so credentials changed elsewhere are
            // picked up.
            Authority.refreshAuthTable();
            // Writes user, secure password, authority and type into the form's fields by ref.
            // connectionParameter reads them later.
            Authority.getAuthDataSecString(AuthID, ref ConnUser, ref ConnPW, ref ConnAuth, ref ConnType);

        }

        /// <summary>
        /// Connects the given scope. Returns true on success and false after showing the error.
        /// </summary>
        private bool openConnection(ref ManagementScope Scope1, ref string NodeAddress)
        {
            try
            {
                Scope1.Connect();
                return true;
            }
            catch
            {
                // The fallback replaces the caller's scope through ref with a plain scope that
                // carries no ConnectionOptions, so it connects with the current user's rights. For
                // example, NodeAddress "srv1" gives \\srv1\root\CIMV2.
                try
                {
                    Scope1 = null;
                    Scope1 = new ManagementScope(string.Format(@"\\{0}\root\CIMV2", NodeAddress));
                    Scope1.Connect();
                    return true;
                }
                catch (Exception e)
                {
                    // The second failure is the only one reported. The first exception is dropped.
                    MessageBox.Show("Verbindungsabbruch\n" + e.Message + "\n");
                    return false;
                }
            }
        }



        private void btnServiceChoose_Click(object sender, EventArgs e)
        {
            // Needs a selected cell in the IP grid. The address text of that row is the target,
            // and NodeID and AuthID come from the last node selection.
            string IP = this.tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPAddress"].Value.ToString();
            chooseWMI.SelectService(IP, NodeID, AuthID, this.tbl_ServicesDataGridView, this.dsNodeWatch);
        }

        private void btnDiskChoose_Click(object sender, EventArgs e)
        {
            string IP = this.tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPAddress"].Value.ToString();
            // Same pattern as the service picker, filling the disks grid for the selected IP.
            chooseWMI.selectDisk(IP, NodeID, AuthID, this.tbl_DisksDataGridView, this.dsNodeWatch);
        }

        private void btnStartCheck_Click(object sender, EventArgs e)
        {
            // Opens the check window without an owner and without waiting, so this form stays
            // usable.
            Form1 f = new Form1(false);
            f.Show();

        }

        private void btnAutoConfig_Click(object sender, EventArgs e)
        {
            // Form3 is shown modally with this form as its owner and gets the form itself, so it
            // can change this form's data.
            Form3 f = new Form3(this);

            f.ShowDialog(this);

            // Any result other than Cancel turns error highlighting back on:
            // evtNodesDataGridView_CellFormatting paints rows with a negative Error value red
            // again.
            if (f.DialogResult != System.Windows.Forms.DialogResult.Cancel)
            {
                ClearErrorField = false;
            }
            // The dialog is disposed here because ShowDialog does not dispose a form when it
            // closes.
            f.Dispose();


        }



        /// <summary>
        /// Resolves a name or address to the host name that DNS returns. On any lookup failure, the
        /// input is returned unchanged.
        /// </summary>
        private string getDNS(string hostname)
        {
            try
            {
                return System.Net.Dns.GetHostEntry(hostname).HostName;
            }
            catch
            {
                return hostname;
            }
        }

        private void evtNodeIDUSerDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
        }

        /// <summary>
        /// Ends the edit first, so a value just typed into an IP cell is committed before the
        /// selection logic reads it.
        /// </summary>
        private void evtIPAddressSelectionChange(object sender, EventArgs e)
        {
            (sender as DataGridView).EndEdit();

            try
            {
                // The test asks for at least one selected cell when the new-row line is off, and
                // more than one when it is on.
                if ((tbl_IPAddressDataGridView.SelectedCells.Count != 0 && !this.tbl_IPAddressDataGridView.AllowUserToAddRows) ||
                    (tbl_IPAddressDataGridView.SelectedCells.Count > 1 && this.tbl_IPAddressDataGridView.AllowUserToAddRows))
                {
                    // A row with no ipaddressIPId value, such as the new-row line, leaves IPId
                    // unchanged.
                    if (tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPId"].Value != null)
                    {
                        // IPId is later written into new port rows by evtPortsCellBeginEdit.
                        IPId = int.Parse(tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPId"].Value.ToString());
                        // Further setup is only done for one selected node and an IP row with a
                        // non-empty address.
                        if (tbl_NodesDataGridView.SelectedRows.Count == 1 && tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPAddress"].Value.ToString() != "")
                        {
                            this.tbl_PortsDataGridView.AllowUserToAddRows = false;
                            // The null check comes first because bool.Parse of an empty value
                            // throws. A missing chkWMI counts as off.
                            if (this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["chkWMI"].Value != null && bool.Parse(this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["chkWMI"].Value.ToString()))
                            {
                                WMIon();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the node handler, errors here are shown instead of ignored.
                MessageBox.Show("evtIPAddressSelectionChange\n\n" + ex.Message + "\n");
            }
        }



        private void evtNodesRowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void evtIPAddressRowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }



        private void btnProcessChoose_Click(object sender, EventArgs e)
        {
            string IP = this.tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPAddress"].Value.ToString();
            chooseWMI.SelectProcess(IP, NodeID, AuthID, this.tbl_ProcessesDataGridView, this.dsNodeWatch);
        }

        /// <summary>
        /// Sends clicks on the nodes grid to the matching action. Clicks in the Edit and nodeInfo
        /// button columns open the node dialog or the protocol with a wait cursor. Clicks on a row
        /// header move the current cell into that row. A click on the top-left corner selects all
        /// rows.
        /// </summary>
        private void evtNodesCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dsender = sender as DataGridView;


            if ((e.RowIndex >= 0) && (e.ColumnIndex == dsender.Columns["Edit"].Index))
            {
                // The cursor is reset after openEditNode returns. If it throws, the wait cursor
                // stays.
                this.Cursor = Cursors.WaitCursor;
                openEditNode();
                this.Cursor = Cursors.Default;
            }
            else if ((e.RowIndex >= 0) && (e.ColumnIndex == dsender.Columns["nodeInfo"].Index))
            {
                this.Cursor = Cursors.WaitCursor;
                openProtocol();
                this.Cursor = Cursors.Default;
            }
            else if ((e.ColumnIndex == -1) && (e.RowIndex >= 0))
            {
                // Column 2 is made current so that the row-header click also moves CurrentRow,
                // which other handlers read.
                dsender.CurrentCell = dsender[2, e.RowIndex];
                dsender.EndEdit();
            }
            else if ((e.ColumnIndex == -1) && (e.RowIndex == -1) && dsender.AllowUserToAddRows)
            {
                // The corner click is only handled while the new-row line exists. That line is
                // then removed from the select-all.
                dsender.CurrentCell = dsender[2, dsender.CurrentCell.RowIndex];
                dsender.EndEdit();
                dsender.SelectAll();
                // With AllowUserToAddRows on, the last row is the new-row line, so RowCount - 1 is
                // its index.
                dsender.Rows[dsender.RowCount - 1].Selected = false;
            }
        }


        /// <summary>
        /// A combo-box cell whose value is not in its list is reset to 0 instead of raising the
        /// error dialog. Errors in other columns are left to the grid's default handling.
        /// </summary>
        private void evtNodesDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridView dsender = sender as DataGridView;

            if ((e.ColumnIndex >= 0) && (dsender.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
            {
                dsender.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
            }
        }


        private void btnBeenden_Click(object sender, EventArgs e)
        {
            // Order matters: the grids and binding sources are ended first, so every typed value
            // is in dsNodeWatch before rows are removed and saved.
            try
            {
                this.Validate();
                this.tbl_NodesBindingSource.EndEdit();
                // Mono: Validate is not implemented and the grids do not end a row's edit when they are left, as .NET's do.
                this.tbl_IPAddressDataGridView.EndEdit();
                this.tbl_PortsDataGridView.EndEdit();
                this.tbl_IPAddressBindingSource.EndEdit();
                this.tbl_PortsBindingSource.EndEdit();
                this.tbl_ProcessesDataGridView.EndEdit();
                this.tbl_ProcessesBindingSource.EndEdit();
                // A process row without a name is no check (one typed and emptied again, or started by Mono's grid): it is not saved.
                foreach (DataRow empty in dsNodeWatch.tbl_Processes.Select("ISNULL(ProcessName, '') = ''", "", DataViewRowState.Added))
                    empty.Delete();
                // Constraints are off only around UpdateAll. If UpdateAll throws, the next line is
                // skipped and they stay off.
                this.dsNodeWatch.EnforceConstraints = false;
                this.tableAdapterManager.UpdateAll(this.dsNodeWatch);
                this.dsNodeWatch.EnforceConstraints = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim speichern - btnBeenden Click (SaveItem_Click)\n" + ex.Message + "\n");
            }

            // The form is closed and disposed even after a failed save. Unsaved changes are then
            // lost.
            this.Close();
            this.Dispose();
        }



        /// <summary>
        /// Colours each cell of the nodes grid. The nodesActive cell is green when true and grey
        /// otherwise. Every cell but the first is red when the row's Error value is negative and
        /// ClearErrorField is false; otherwise it takes the back colour of the nodesNodeID cell.
        /// </summary>
        private void evtNodesDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dsender = tbl_NodesDataGridView;
            int err = -1;

            // A null or empty Error counts as 0, meaning no error. For example, "" gives 0, so
            // there is no red, while "-2" gives red.
            if (dsender.Rows[e.RowIndex].Cells["Error"].Value == null || dsender.Rows[e.RowIndex].Cells["Error"].Value.ToString() == "")
            {
                err = 0;
            }
            else
            {
                err = int.Parse(dsender.Rows[e.RowIndex].Cells["Error"].Value.ToString());
            }

            // The header row and the first column are skipped.
            if ((e.RowIndex >= 0) && (e.ColumnIndex > 0))
            {
                if (dsender.Rows[e.RowIndex].Cells["nodesActive"].ColumnIndex == e.ColumnIndex)
                {
                    // The value is checked with "is bool" first, so a DBNull value on a new row
                    // shows grey instead of throwing.
                    if (e.Value is bool && (bool)e.Value)
                    {
                        e.CellStyle.BackColor = Color.LimeGreen;
                    }
                    else
                    {
                        e.CellStyle.BackColor = Color.LightGray;
                    }
                }

                // ClearErrorField true hides all error highlighting. btnAutoConfig_Click sets it
                // back to false.
                if (err < 0 && !ClearErrorField)
                {
                    dsender.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;

                }
                else
                {

                    // Copying the id cell's colour restores the normal look after a red paint,
                    // because the Style change persists on the cell.
                    dsender.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = dsender.Rows[e.RowIndex].Cells["nodesNodeID"].Style.BackColor;
                }
            }
        }

        /// <summary>
        /// Goes over every row of the ports grid, including the new-row line. Rows whose group is
        /// not "0" get their protocol, exclude, start and end cells locked and grey. Other rows get
        /// them editable and white.
        /// </summary>
        private void setPortStyle()
        {
            DataGridView dGrid = tbl_PortsDataGridView;

            for (int i = 0; i < tbl_PortsDataGridView.RowCount; i++)
            {
                // Column index 4 is read as the group value, the same index that
                // evtPortsCellEndEdit treats as the group column.
                if (dGrid.Rows[i].Cells["portsGroup"].Value != null && (dGrid.Rows[i].Cells[4].Value.ToString() != "0"))
                {
                    dGrid.Rows[i].Cells["portsProtocol"].ReadOnly = true;
                    dGrid.Rows[i].Cells["portsProtocol"].Style.BackColor = Color.Gray;

                    dGrid.Rows[i].Cells["portsExclude"].ReadOnly = true;
                    dGrid.Rows[i].Cells["portsExclude"].Style.BackColor = Color.Gray;

                    dGrid.Rows[i].Cells["portsStartPort"].ReadOnly = true;
                    dGrid.Rows[i].Cells["portsStartPort"].Style.BackColor = Color.Gray;

                    dGrid.Rows[i].Cells["portsEndPort"].ReadOnly = true;
                    dGrid.Rows[i].Cells["portsEndPort"].Style.BackColor = Color.Gray;
                }
                else
                {
                    dGrid.Rows[i].Cells["portsProtocol"].ReadOnly = false;
                    dGrid.Rows[i].Cells["portsProtocol"].Style.BackColor = Color.White;

                    dGrid.Rows[i].Cells["portsExclude"].ReadOnly = false;
                    dGrid.Rows[i].Cells["portsExclude"].Style.BackColor = Color.White;

                    dGrid.Rows[i].Cells["portsStartPort"].ReadOnly = false;
                    dGrid.Rows[i].Cells["portsStartPort"].Style.BackColor = Color.White;

                    dGrid.Rows[i].Cells["portsEndPort"].ReadOnly = false;
                    dGrid.Rows[i].Cells["portsEndPort"].Style.BackColor = Color.White;
                }
            }
        }


        /// <summary>
        /// Runs for every cell painted in the ports grid, but only the group cell with a value
        /// changes anything. It locks and hides the four port cells of grouped rows. Foreground and
        /// selection colours are grey too, so their text cannot be seen.
        /// </summary>
        private void evtPortsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dGrid = tbl_PortsDataGridView;

            // Writes each formatted value and its column index to the console.
            System.Console.WriteLine((e.Value == null) ? "" : e.Value.ToString() + "      " + e.ColumnIndex.ToString());


            if (e.ColumnIndex == dGrid.Columns["portsGroup"].Index && e.Value != null)
            {
                // The group is read from the cell, not from e.Value. A group of "0" means the row
                // has no group and its own port settings.
                if (dGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "0")
                {
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.BackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.ForeColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionBackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionForeColor = Color.Gray;

                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.BackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.ForeColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionBackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionForeColor = Color.Gray;


                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.BackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.ForeColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionBackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionForeColor = Color.Gray;


                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.BackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.ForeColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionBackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionForeColor = Color.Gray;
                }
                else
                {
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.BackColor = Color.White;
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.ForeColor = Color.Black;
                    // The selection colours are copied from the portsID cell, so unlocked cells
                    // select like the rest of the row.
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionBackColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
                    dGrid.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionForeColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;


                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.BackColor = Color.White;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.ForeColor = Color.Black;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionBackColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
                    dGrid.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionForeColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;

                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.BackColor = Color.White;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.ForeColor = Color.Black;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionBackColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
                    dGrid.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionForeColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;


                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.BackColor = Color.White;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.ForeColor = Color.Black;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionBackColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
                    dGrid.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionForeColor = dGrid.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;
                }
            }
        }

        /// <summary>
        /// Updates the port cells right after the group cell (column 4) is edited, without waiting
        /// for a repaint. Columns 5 to 8 are taken by position, so this depends on the grid's
        /// column order. For example, group "2" makes cells 5, 6, 7 and 8 read-only and grey.
        /// </summary>
        private void evtPortsCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                DataGridView dGrid = sender as DataGridView;
                if (dGrid.Rows[e.RowIndex].Cells["portsGroup"].Value.ToString() != "0")
                {
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 1)].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 1)].Style.BackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 2)].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 2)].Style.BackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 3)].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 3)].Style.BackColor = Color.Gray;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 4)].ReadOnly = true;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 4)].Style.BackColor = Color.Gray;
                }
                else
                {
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 1)].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 1)].Style.BackColor = Color.White;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 2)].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 2)].Style.BackColor = Color.White;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 3)].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 3)].Style.BackColor = Color.White;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 4)].ReadOnly = false;
                    dGrid.Rows[e.RowIndex].Cells[(e.ColumnIndex + 4)].Style.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Shows a location picker preset to the selected node's location. On OK, it writes the
        /// chosen LCId to every selected node row.
        /// </summary>
        private void evtNodesChangeLocationClick(object sender, EventArgs e)
        {
            FormPopupCombobox f = new FormPopupCombobox(false, 100);

            f.cbPopup.DataSource = dIM_LocationBindingSource;
            f.cbPopup.ValueMember = "LCId";
            f.cbPopup.DisplayMember = "LocationName";
            f.lblPopup.Text = "Location";

            // A node without a location leaves the picker at its first entry.
            if (tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesLocationFK"].Value != null)
            {
                f.cbPopup.SelectedValue = int.Parse(tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesLocationFK"].Value.ToString());
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                // The value goes to all selected rows, so one dialog can change many nodes.
                // tbl_NodesDataGridView_CellMouseDown keeps such multi-selections.
                foreach (DataGridViewRow drv in tbl_NodesDataGridView.SelectedRows)
                {
                    drv.Cells["nodesLocationFK"].Value = int.Parse(f.cbPopup.SelectedValue.ToString());
                }
            }
            f.Dispose();
        }

        /// <summary>
        /// Works like the location picker, but with groups and GPId. The current nodesGroupFK value
        /// is parsed without a null check.
        /// </summary>
        private void evtNodesChangeGroupClick(object sender, EventArgs e)
        {
            FormPopupCombobox f = new FormPopupCombobox(false, 100);

            f.cbPopup.DataSource = dIM_GroupBindingSource;
            f.cbPopup.ValueMember = "GPId";
            f.cbPopup.DisplayMember = "Groupname";
            f.lblPopup.Text = "Group";


            f.cbPopup.SelectedValue = int.Parse(tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesGroupFK"].Value.ToString());

            if (f.ShowDialog() == DialogResult.OK)
            {
                foreach (DataGridViewRow drv in tbl_NodesDataGridView.SelectedRows)
                {
                    drv.Cells["nodesGroupFK"].Value = int.Parse(f.cbPopup.SelectedValue.ToString());
                }
            }
            f.Dispose();
        }

        /// <summary>
        /// Works like the location picker, but with authentication entries and AuthId. An empty
        /// nodesAuthFK leaves the picker unpreset.
        /// </summary>
        private void evtNodesChangeAuthentication(object sender, EventArgs e)
        {
            FormPopupCombobox f = new FormPopupCombobox(false, 100);

            f.cbPopup.DataSource = tbl_AuthBindingSource;
            f.cbPopup.ValueMember = "AuthId";
            f.cbPopup.DisplayMember = "Name";
            f.lblPopup.Text = "Authentication";

            if (this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesAuthFK"].Value.ToString() != "")
            {
                f.cbPopup.SelectedValue = int.Parse((string)this.tbl_NodesDataGridView.Rows[this.tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesAuthFK"].Value.ToString());
            }

            cbPopupOK = false;

            // The new key only changes the grid. AuthID and the credentials are reloaded on the
            // next node selection through getAuth.
            if (f.ShowDialog() == DialogResult.OK)
            {
                foreach (DataGridViewRow drv in tbl_NodesDataGridView.SelectedRows)
                {
                    drv.Cells["nodesAuthFK"].Value = int.Parse(f.cbPopup.SelectedValue.ToString());
                }
            }
            f.Dispose();
        }

        private void btnEventProtocolInputHelp(object sender, EventArgs e)
        {
            // Opens the event log protocol picker for the selected IP address, using the current
            // node and authentication.
            string IP = this.tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPAddress"].Value.ToString();
            chooseWMI.SelectEventProtocol(IP, NodeID, AuthID, this.tbl_EventLogProtocolDataGridView, this.dsNodeWatch);
        }

        /// <summary>
        /// On each start of a cell edit in the ports grid, writes NodeID and IPId into columns 1
        /// and 2. A new port row is then linked to the node and IP selected at that moment.
        /// </summary>
        private void evtPortsCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            dgv.Rows[e.RowIndex].Cells[1].Value = NodeID.ToString();
            dgv.Rows[e.RowIndex].Cells[2].Value = IPId.ToString();
        }

        /// <summary>
        /// Records the clicked event log protocol's id. A click in column 7 opens the event picker
        /// for that protocol.
        /// </summary>
        private void evtEventLogCellClick(object sender,
                                          DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                // The id comes from the selected row, not from e.RowIndex. The two are the same
                // for a plain click.
                ELPId = int.Parse(tbl_EventLogProtocolDataGridView.Rows[tbl_EventLogProtocolDataGridView.SelectedCells[0].RowIndex].Cells["evtELPId"].Value.ToString());

                // A zero or negative id skips the picker.
                if (e.ColumnIndex == 7 && ELPId > 0)
                {
                    string IP = this.tbl_IPAddressDataGridView.Rows[tbl_IPAddressDataGridView.SelectedCells[0].RowIndex].Cells["ipaddressIPAddress"].Value.ToString();

                    chooseWMI.SelectEvents(IP, ELPId, AuthID, this.tbl_EventLogProtocolDataGridView, this.tbl_EventLogBindingSource, this.dsNodeWatch);
                }
            }
        }

        private void evtEventLogSelectionChanged(object sender, EventArgs e)
        {
            // Ends any pending edit before the id is read.
            evtWMISelectionChanged(sender, e);

            // Mono: the fill selects a row before its cells have values
            if (tbl_EventLogProtocolDataGridView.SelectedCells.Count > 0 && this.tbl_EventLogProtocolDataGridView.Rows[this.tbl_EventLogProtocolDataGridView.SelectedCells[0].RowIndex].Cells["evtELPId"].Value != null)
            {
                ELPId = int.Parse(this.tbl_EventLogProtocolDataGridView.Rows[this.tbl_EventLogProtocolDataGridView.SelectedCells[0].RowIndex].Cells["evtELPId"].Value.ToString());
            }

            try
            {
                // Shows only the event entries of the selected protocol. For example, ELPId 12
                // gives the filter "ELPId=12". Without a usable selection, the previous ELPId
                // stays, and a failure to set the filter is ignored.
                tbl_EventLogBindingSource.Filter = "ELPId=" + ELPId.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills a new node row. It turns off adding IP and port rows and the WMI buttons, because
        /// the new node has no saved id to link them to yet.
        /// </summary>
        private void evtNodesDefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            DataGridView dGrid = sender as DataGridView;
            tbl_IPAddressDataGridView.AllowUserToAddRows = false;
            tbl_PortsDataGridView.AllowUserToAddRows = false;
            WMIoff();

            int tmpNodeID = 0;
            // Each call to NodesMaxNSort queries again, so the value can be read up to three
            // times. Null means the table has no rows.
            if (this.tbl_NodesTableAdapter.NodesMaxNSort() == null)
            {
                tmpNodeID = 0;
            }
            else
            {
                tmpNodeID = int.Parse(this.tbl_NodesTableAdapter.NodesMaxNSort().ToString() == null ? "0" : this.tbl_NodesTableAdapter.NodesMaxNSort().ToString());
            }
            // The new row sorts after all others. For example, a maximum of 41 gives "42", and an
            // empty table gives "1".
            dGrid.Rows[e.Row.Index].Cells["nodesNSort"].Value = (tmpNodeID + 1).ToString();
            dGrid.Rows[e.Row.Index].Cells["TTIDFK"].Value = "0";
        }

        /// <summary>
        /// Turns off the four WMI pick buttons. WMIon turns the same four back on.
        /// </summary>
        private void WMIoff()
        {
            btnDiskChoose.Enabled = false;
            btnServiceChoose.Enabled = false;
            btnEventProtChoose.Enabled = false;
            btnProcessChoose.Enabled = false;
        }

        private void WMIon()
        {
            btnDiskChoose.Enabled = true;
            btnServiceChoose.Enabled = true;
            btnEventProtChoose.Enabled = true;
            btnProcessChoose.Enabled = true;
        }

        private void btnNodeData_Click(object sender, EventArgs e)
        {
            openEditNode();
        }

        /// <summary>
        /// Opens FormNode for the current node row, found in tbl_Nodes by the key in its first
        /// cell. The dialog gets the dataset and the child binding sources, so its edits go
        /// straight into dsNodeWatch.
        /// </summary>
        private void openEditNode()
        {
            // The current row is kept in the drv field. The row looked up from it is null if the
            // key is not found in tbl_Nodes.
            drv = tbl_NodesDataGridView.CurrentRow;
            DataRow drvNodes = dsNodeWatch.tbl_Nodes.Rows.Find(drv.Cells[0].Value);

            FormNode f = new FormNode();
            f.editNode(dsNodeWatch,
                       drvNodes,
                       tbl_IPAddressBindingSource,
                       tbl_PortsBindingSource,
                       tbl_DisksBindingSource,
                       tbl_ServicesBindingSource,
                       tbl_EventLogProtocolBindingSource,
                       tbl_EventLogBindingSource,
                       // Mono: a list edited in two grids is ended or cancelled by either; the dialog's process grid has a list of its own.
                       new BindingSource(tbl_NodesBindingSource, tbl_ProcessesBindingSource.DataMember));

            // DialogResult is read once editNode returns. Only OK takes over the authentication
            // chosen in the dialog.
            if (f.DialogResult == DialogResult.OK)
            {
                this.AuthID = f.AuthID;
            }

            f.Dispose();
        }

        private void evtFilterChanged(object sender, EventArgs e)
        {
            // An empty filter box removes the filter, so all nodes show again.
            if (txtFilter.Text == "")
            {
                tbl_NodesBindingSource.Filter = "";
            }
            else
            {
                // Single quotes are doubled because the text goes inside a quoted DataView filter
                // literal. Without this, O'Neil would break the expression. The LIKE wildcards and
                // brackets are put in brackets, so they stand for themselves.
                string filterText = System.Text.RegularExpressions.Regex.Replace(txtFilter.Text, @"[\[\]*%]", "[$0]").Replace("'", "''");
                // Matches the text anywhere in Description or NodeName. For example, "a*b" becomes
                // "a[*]b", which matches a literal star.
                tbl_NodesBindingSource.Filter = "Description like '%" + filterText + "%' or NodeName like '%" +
                    filterText + "%'";
            }
        }

        /// <summary>
        /// Commits a cell edit in the ports grid whenever its selection moves.
        /// </summary>
        private void evtPortsSelectionChanged(object sender, EventArgs e)
        {
            (sender as DataGridView).EndEdit();
        }

        /// <summary>
        /// Commits a cell edit in a WMI grid whenever its selection moves.
        /// evtEventLogSelectionChanged uses it too.
        /// </summary>
        private void evtWMISelectionChanged(object sender, EventArgs e)
        {
            (sender as DataGridView).EndEdit();
        }

        /// <summary>
        /// Writes the data and its schema as XML to fixed paths.
        /// </summary>
        private void btnSaveXML_Click(object sender, EventArgs e)
        {
            dsNodeWatch.WriteXml(@"C:\Entwicklung\NeMo\Nodes.xml");

            dsNodeWatch.WriteXmlSchema(@"C:\Entwicklung\NeMo\Schema.xml");
        }

        private void btnLoadXML_Click(object sender, EventArgs e)
        {
            // The dataset is emptied before reading, so the file's rows replace what was loaded.
            dsNodeWatch.Clear();

            dsNodeWatch.ReadXml(@"C:\Entwicklung\NeMo\Nodes.xml");
            // Constraints stay off after loading.
            dsNodeWatch.EnforceConstraints = false;

            // Rows read by ReadXml are in Added state, so each Update inserts them. Nodes come
            // first, then the tables that refer to them.
            tbl_NodesTableAdapter.Update(dsNodeWatch.tbl_Nodes);
            tbl_IPAddressTableAdapter.Update(dsNodeWatch.tbl_IPAddress);
            tbl_PortsTableAdapter.Update(dsNodeWatch.tbl_Ports);
            tbl_DisksTableAdapter.Update(dsNodeWatch.tbl_Disks);
            tbl_ServicesTableAdapter.Update(dsNodeWatch.tbl_Services);
            tbl_ProcessesTableAdapter.Update(dsNodeWatch.tbl_Processes);
            tbl_EventLogProtocolTableAdapter.Update(dsNodeWatch.tbl_EventLogProtocol);
            tbl_EventLogTableAdapter.Update(dsNodeWatch.tbl_EventLog);
        }

        /// <summary>
        /// Starts editing the current cell when the grid gets focus. The true argument selects its
        /// whole content.
        /// </summary>
        private void evtNodesEnter(object sender, EventArgs e)
        {
            tbl_NodesDataGridView.BeginEdit(true);
        }

        /// <summary>
        /// With at most one row selected, a mouse-down on a row clears the selection and selects
        /// only that row. A multi-row selection is kept, so the change-location, group and
        /// authentication handlers can apply to all of its rows.
        /// </summary>
        private void tbl_NodesDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dGrid = sender as DataGridView;

            if (e.RowIndex >= 0 && dGrid.SelectedRows.Count <= 1)
            {
                foreach (DataGridViewRow row in dGrid.Rows)
                {
                    row.Selected = false;
                }

                dGrid.Rows[e.RowIndex].Selected = true;
            }
        }
    }
}
