/*
 * Drives the protocol drill-down and the contract strip. Selecting rows in dgvFilter builds
 * TestScope, a comma list of quoted scope IDs. refresh_Filter applies TestScope to the scope and
 * object binding sources, optionally limited to the filterVonDat–filterBisDat window. The
 * CurrentChanged handlers then pass PSCID on to the object filter and POID on to the subject and
 * event log filters, and decide which detail grid is visible. The contract handlers map
 * dgvContract columns, whose Names hold EMId values, to positions in tbl_EmergencyBindingSource
 * and keep lblContractCount in step. btnAddContract_Click creates an emergency through
 * FormContract, saves it and its node link, and adds a column for it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormProtocol : Form
    {

        /// <summary>
        /// Acts only when dgvFilter has rows. The current row indices of dgvScope and dgvObject1
        /// are saved first and reselected at the end if still in range, because setting Filter
        /// rebuilds the grids' rows.
        /// </summary>
        private void refresh_Filter(Boolean History = true)
        {
            if (dgvFilter.RowCount > 0)
            {
                SubjectIndex = dgvScope.CurrentRow == null ? 0 : dgvScope.CurrentRow.Index;
                ObjectIndex = dgvObject1.CurrentRow == null ? 0 : dgvObject1.CurrentRow.Index;

                if (dgvScope.RowCount > 0)
                    dgvScope.SelectedRows[0].Selected = true;

                if (dgvObject1.RowCount > 0)
                    dgvObject1.SelectedRows[0].Selected = true;

                tbl_Prtcl1BindingSource.MoveLast();
                tbl_Prtcl2ScopeBindingSource.MoveFirst();
                tbl_Prtcl3ObjectBindingSource.MoveFirst();
                // An empty TestScope becomes '-1', so the in(...) list always contains at least
                // one item.
                if (TestScope == "") {TestScope = "'-1'"; }
                
                // Without History, only the scope type limits the rows. With History, the scope
                // rows are also limited to the date window.
                if (!History)
                {
                    tbl_Prtcl2ScopeBindingSource.Filter = "TestScope in(" + TestScope + ")";
                    tbl_Prtcl3ObjectBindingSource.Filter = "TestScopeFK in(" + TestScope + ") and PSCIDFK=" + PSCID.ToString();
                }
                else
                {
                    // Keeps scope rows whose period overlaps the window: started before
                    // filterBisDat and last checked on or after filterVonDat. With a window from
                    // day 1 to day 8, a row running from day -3 to day 2 stays, while one that
                    // ended on day -1 is dropped. The bounds are passed as short date strings, so
                    // only the day, at midnight, limits each side.
                    tbl_Prtcl2ScopeBindingSource.Filter = "TestScope in(" + TestScope + ") and DateTime < '" + filterBisDat.ToShortDateString() + "' and LastCheckTime >= '" + filterVonDat.ToShortDateString() + "'";
                    tbl_Prtcl3ObjectBindingSource.Filter = "TestScopeFK in(" + TestScope + ") and PSCIDFK=" + PSCID.ToString();
                }

                // Restores each saved selection only if that index still exists in the filtered
                // grid.
                if (SubjectIndex <= dgvScope.RowCount - 1) { dgvScope.Rows[SubjectIndex].Selected = true; }
                if (ObjectIndex <= dgvObject1.RowCount - 1) { dgvObject1.Rows[ObjectIndex].Selected = true; }
            }
        }

        #region Events
        /// <summary>
        /// Stores the current scope row's PSCID and TestScope in fields that the object handler
        /// reads. It then filters objects to that PSCID only, replacing the TestScopeFK condition
        /// that refresh_Filter set. With no current row, the fields get the values -999999 and -1,
        /// and the filter expression evaluates false for every object row. Any exception is shown
        /// in a message box rather than passed on.
        /// </summary>
        private void tbl_Prtcl2ScopeBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            DataRowView current = tbl_Prtcl2ScopeBindingSource.Current as DataRowView;
            try
            {
                if (current != null)
                {
                    int.TryParse(current["PSCID"].ToString(), out PSCID);
                    intTestScope = (int)current["TestScope"];
                    tbl_Prtcl3ObjectBindingSource.Filter = "PSCIDFK = " + PSCID.ToString();
                }
                else
                {
                    PSCID = -999999;
                    intTestScope = -1;
                    tbl_Prtcl3ObjectBindingSource.Filter = "1=2 " + PSCID.ToString();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Filters subjects to the current object's POID. When a scope row with a scDateTime is
        /// current, event logs are also filtered: LogFile must equal the object's OBJKEY, and
        /// TimeGenerated must lie between one day before filterVonDat and filterBisDat. After that,
        /// the grid matching intTestScope is shown, and lblCount shows the row count of the source
        /// behind that grid.
        /// </summary>
        private void tbl_Prtcl3ObjectBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            DataRowView current = tbl_Prtcl3ObjectBindingSource.Current as DataRowView;
            try
            {
                if (current != null)
                {
                    int.TryParse(current["POID"].ToString(), out POID);

                    tbl_Prtcl4SubjectBindingSource.Filter = "POIDFK=" + POID.ToString();
                    if (dgvScope.CurrentRow != null && dgvScope.CurrentRow.Cells["scDateTime"].Value != null)
                    {
                        DateTime ZeitVon = (DateTime)dgvScope.SelectedRows[0].Cells["scDateTime"].Value;
                        ZeitVon = ZeitVon.AddDays(-1);
                        ZeitVon.ToString();

                        tbl_EventLogsBindingSource.Filter = "LogFile='" + current["OBJKEY"].ToString() + "' and TimeGenerated >= '" + filterVonDat.AddDays(-1).ToString() + "' and TimeGenerated <='" + filterBisDat.ToString() + "'";
                    }
                }
                else
                {
                    // With no current object, the subject filter becomes an expression that no row
                    // satisfies.
                    POID = -999999;
                    tbl_Prtcl4SubjectBindingSource.Filter="1=2" + POID.ToString();
                }

                // The two grids swap only when the wrong one is visible, so exactly one of them
                // stays shown. EventLog scopes use dgvEventLog; every other scope uses dgvSubject.
                if (intTestScope == Protocol.EventLog)
                {
                    if (dgvSubject.Visible)
                    {
                        dgvEventLog.Visible = true;
                        dgvSubject.Visible = false;
                    }
                }
                else
                {
                    if (dgvEventLog.Visible)
                    {
                        dgvSubject.Visible = true;
                        dgvEventLog.Visible = false;
                    }
                }

                if (intTestScope == Protocol.EventLog)
                {
                    lblCount.Text = tbl_EventLogsBindingSource.Count.ToString();
                }
                else
                {
                    lblCount.Text = tbl_Prtcl4SubjectBindingSource.Count.ToString();
                }

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }
        
        /// <summary>
        /// Shows the current row's Message in ProtocolTextBox. The text box is cleared when the
        /// sending source is empty or has no current row.
        /// </summary>
        private void tbl_Prtcl4SubjectBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            BindingSource senderObject = sender as BindingSource;
            DataRowView current = senderObject.Current as DataRowView;
            if (senderObject.Count > 0 && current != null)
            {
                if (senderObject == tbl_Prtcl4SubjectBindingSource)
                {
                    ProtocolTextBox.Text = (current["Message"] ?? "").ToString(); ;
                }
                else
                {
                    ProtocolTextBox.Text = (current["Message"] ?? "").ToString(); ;
                }
            }
            else
            {
                ProtocolTextBox.Text = "";
            }
        }
        
        /// <summary>
        /// Serves both detail grids. From dgvSubject it reads the subjectMessage cell of the first
        /// selected row; from any other grid it reads evtMessage. The text is cleared when nothing
        /// is selected, and a null cell value shows as empty text.
        /// </summary>
        private void evt_dgvSubject_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgvSubjectEvt = sender as DataGridView;
            if (dgvSubjectEvt == dgvSubject)
            {
                if (dgvSubjectEvt.RowCount > 0 && dgvSubjectEvt.SelectedRows.Count > 0 && dgvSubjectEvt.SelectedRows[0].Cells["subjectMessage"] != null)
                {
                    ProtocolTextBox.Text = (dgvSubjectEvt.SelectedRows[0].Cells["subjectMessage"].Value ?? "").ToString();
                }
                else
                {
                    ProtocolTextBox.Text = "";
                }
            }
            else
            {
                if (dgvSubjectEvt.RowCount > 0 && dgvSubjectEvt.SelectedRows.Count > 0 && dgvSubjectEvt.SelectedRows[0].Cells["evtMessage"] != null)
                {
                    ProtocolTextBox.Text = (dgvSubjectEvt.SelectedRows[0].Cells["evtMessage"].Value ?? "").ToString();
                }
                else
                {
                    ProtocolTextBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Builds TestScope from fiScopeID of every selected filter row, in SelectedRows order.
        /// Selecting scope IDs 3 and 7 gives "'3','7'". The filters are then reapplied with the
        /// current blHistory setting.
        /// </summary>
        private void dgvFilter_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvFilter.SelectedRows.Count != 0 && dgvFilter.RowCount > 0)
            {
                TestScope = "";
                foreach (DataGridViewRow item in dgvFilter.SelectedRows)
                    {
                        if (TestScope != "") { TestScope += ","; }
                        TestScope = TestScope + "'" + item.Cells["fiScopeID"].Value.ToString() + "'";
                    }
                refresh_Filter(blHistory);
            }
        }

        /// <summary>
        /// The clicked column's Name is an EMId. Find returns that emergency's position, which
        /// becomes the current one.
        /// </summary>
        private void evt_dgvContractClick(object sender, DataGridViewCellEventArgs e)
        {
            int ContractPos = tbl_EmergencyBindingSource.Find("EMId", int.Parse(dgvContract.Columns[e.ColumnIndex].Name.ToString()));
            tbl_EmergencyBindingSource.Position = ContractPos;
        }

        /// <summary>
        /// Selects the first column whose Name equals the EMId text box. If that column is not
        /// displayed and its index exceeds the number of displayed columns, the grid scrolls to
        /// column index minus that count. For index 12 with 4 displayed columns, the first
        /// displayed column becomes 8.
        /// </summary>
        private void selectContractColumn()
        {
            foreach (DataGridViewColumn col in dgvContract.Columns)
            {
                if (eMIdTextBox1.Text != null && col.Name.ToString() == eMIdTextBox1.Text)
                {
                    col.Selected = true;
                    if (col.Displayed || col.Index <= dgvContract.DisplayedColumnCount(false))
                    {
                        break;
                    }
                    else
                    {
                        dgvContract.FirstDisplayedScrollingColumnIndex = col.Index - dgvContract.DisplayedColumnCount(false);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// After navigator moves, the strip selection is matched to the new current emergency, and
        /// tbl_AddressBindingSource moves to the partner's ADRId so the address fields follow it.
        /// </summary>
        private void evt_BindingNavigatorClick(object sender, EventArgs e)
        {
            selectContractColumn();

            if (Partner.SelectedValue != null)
            {
                int PartnerPos = tbl_AddressBindingSource.Find("ADRId", int.Parse(Partner.SelectedValue.ToString()));
                tbl_AddressBindingSource.Position = PartnerPos;
            }
        }

        /// <summary>
        /// The three label handlers give a pressed look: sunken while the mouse button is down, a
        /// single flat border again on release or when the mouse leaves.
        /// </summary>
        private void evt_lblMouseDown(object sender, MouseEventArgs e)
        {
            (sender as Label).BorderStyle = BorderStyle.Fixed3D;
        }
        private void evt_lblMouseUp(object sender, MouseEventArgs e)
        {
            (sender as Label).BorderStyle = BorderStyle.FixedSingle;
        }
        private void evt_lblMouseLeave(object sender, EventArgs e)
        {
            (sender as Label).BorderStyle = BorderStyle.FixedSingle;
        }

        private void lblBack_Click(object sender, EventArgs e)
        {
            // Steps the current emergency back by one; lblForward_Click steps forward.
            tbl_EmergencyBindingSource.MovePrevious();
        }

        private void lblForward_Click(object sender, EventArgs e)
        {
            tbl_EmergencyBindingSource.MoveNext();
        }

        /// <summary>
        /// Uses the first selected column's Name as the EMId of the emergency to make current, then
        /// refreshes the counter. This relies on a column being selected whenever CurrentCell is
        /// set.
        /// </summary>
        private void evt_dgvSelectionChanged(object sender, EventArgs e)
        {
            if (dgvContract.CurrentCell != null)
            {
                int ContractPos = tbl_EmergencyBindingSource.Find("EMId", int.Parse(dgvContract.Columns[dgvContract.SelectedColumns[0].Index].Name.ToString()));
                tbl_EmergencyBindingSource.Position = ContractPos;

                setContractCounter();
            }
        }
        /// <summary>
        /// Commits pending edits on the current emergency. The selected column's row 0 then gets
        /// the contract number text and row 1 the name1 text, and the grid is laid out again.
        /// </summary>
        private void setContractToSlider()
        {
            if (dgvContract.SelectedColumns.Count > 0)
            {
                DataRowView drv = tbl_EmergencyBindingSource.Current as DataRowView;
                tbl_EmergencyBindingSource.EndEdit();

                dgvContract.Rows[0].Cells[dgvContract.SelectedColumns[0].Index].Value = contractNrTextBox.Text.ToString();
                dgvContract.Rows[1].Cells[dgvContract.SelectedColumns[0].Index].Value = name1TextBox.Text.ToString();
                dgvContract.PerformLayout();
            }
        }

        private void evt_ContractTextChanged(object sender, EventArgs e)
        {
            setContractCounter();
        }

        /// <summary>
        /// Shows "position von count", where position is the selected column's index, or 0 when
        /// nothing is selected. Column 0 is hidden, so the first contract column has index 1. With
        /// three contracts and the second one selected, the label reads "2 von 3".
        /// </summary>
        private void setContractCounter()
        {
            int GridPos = dgvContract.SelectedColumns.Count == 0 ? 0 : dgvContract.SelectedColumns[0].Index;
            int GridMax = tbl_EmergencyBindingSource.Count;
            lblContractCount.Text = GridPos.ToString() + " von " + GridMax.ToString();

        }
        #endregion

        /// <summary>
        /// Adds an emergency row and commits it so the row joins tbl_Emergency. PortalUser is
        /// prefilled before FormContract.showContract opens the row. The outcome is read from
        /// frmC.DialogResult.
        /// </summary>
        private void btnAddContract_Click(object sender, EventArgs e)
        {
            DataRowView currDrV;

            currDrV = tbl_EmergencyBindingSource.AddNew() as DataRowView;
            tbl_EmergencyBindingSource.EndEdit();
            currDrV["PortalUser"] = "TESTUSER";

            FormContract frmC = new FormContract();

            frmC.showContract(currDrV);
            if (frmC.DialogResult == DialogResult.OK)
            {
                tbl_EmergencyBindingSource.EndEdit();
                // The new emergency is saved and accepted first. The link row below reads EMId
                // from this row after Update.
                this.tbl_EmergencyTableAdapter.Update(this.nodeWatchDataSet.tbl_Emergency);
                this.nodeWatchDataSet.tbl_Emergency.AcceptChanges();

                //NodeToEmergency
                //-------------------------------------------------
                DataRowView currDrVNodeToEMergency;
                // Links the new emergency to the current NodeID through a new tbl_NodeToEmergency
                // row, which is saved right away.
                currDrVNodeToEMergency = tbl_NodeToEmergencyBindingSource.AddNew() as DataRowView;
                currDrVNodeToEMergency["NodeID"] = NodeID;
                currDrVNodeToEMergency["EMId"] = currDrV["EMId"];
                tbl_NodeToEmergencyBindingSource.EndEdit();
                this.tbl_NodeToEmergencyTableAdapter.Update(this.nodeWatchDataSet.tbl_NodeToEmergency);

                // Adds a column for the new contract exactly as initEmergency does, then selects
                // it.
                DataGridViewTextBoxColumn ColEntry = new DataGridViewTextBoxColumn();
                ColEntry.Name = currDrV["EMId"].ToString();
                ColEntry.HeaderText = currDrV["ContractNr"].ToString();
                ColEntry.Width = 200;
                ColEntry.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvContract.Columns.AddRange(ColEntry);
                setContract(currDrV["ContractNr"].ToString(), int.Parse((currDrV["ADRIdFK"] ?? 0).ToString()));
                selectContractColumn();
            }
            else
            {
               // On cancel, the new row is removed from the binding source. If the row is still
               // attached to the table, AcceptChanges clears its pending state so no change is
               // left to save.
               tbl_EmergencyBindingSource.RemoveCurrent();
                if (currDrV.Row.RowState != DataRowState.Detached) { currDrV.Row.AcceptChanges(); }
            }
        }
    }
}
