/*
 * Loads address, contact, node-to-emergency and emergency tables into the shared dataset and binds
 * them. When NodeID is 0 every row is loaded; otherwise only the rows for that node are loaded. It
 * then builds the dgvContract strip with one column per emergency row. Each column's Name is the
 * EMId, row 0 holds the address display name and row 1 the contract number. setContract fills a
 * column's two cells, AddNewContract adds a row and shows the form modally with its fields
 * unlocked, and LockFields enables or disables the detail controls as one group. The column names
 * set here are parsed back into EMId values by the click and selection handlers in the filter
 * part.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormProtocol : Form
    {
        private void initEmergency()
        {
            blEmergencyLoaded = true;
            // Constraints stay off while the tables fill one after another, so rows that refer to
            // parents not loaded yet, or filtered out, do not throw. Setting EnforceConstraints
            // back to true further down checks all constraints in one pass.
            nodeWatchDataSet.EnforceConstraints = false;
            tbl_AddressTableAdapter.Fill(nodeWatchDataSet.tbl_Address);
            tbl_ContactTableAdapter.Fill(nodeWatchDataSet.tbl_Contact);
            // NodeID 0 loads every emergency and every link. Any other value limits both tables
            // through the node-filtered queries.
            if (NodeID == 0)
            {
                tbl_NodeToEmergencyTableAdapter.Fill(nodeWatchDataSet.tbl_NodeToEmergency);
                tbl_EmergencyTableAdapter.Fill(nodeWatchDataSet.tbl_Emergency);
            }
            else
            {
                tbl_NodeToEmergencyTableAdapter.FillBy(nodeWatchDataSet.tbl_NodeToEmergency, NodeID);
                tbl_EmergencyTableAdapter.FillByNodeID(nodeWatchDataSet.tbl_Emergency, NodeID);
            }

            // Every DateTime column in tbl_Emergency gets DateTimePicker.MinimumDateTime as its
            // default. New rows added through the binding source then start with a value a
            // DateTimePicker accepts instead of DBNull.
            foreach (DataColumn Item in nodeWatchDataSet.tbl_Emergency.Columns)
            {
                Console.WriteLine(Item.DataType);
                if (Item.DataType.ToString()== typeof(DateTime).FullName)
                {
                    Item.DefaultValue = DateTimePicker.MinimumDateTime;
                }
            }

            nodeWatchDataSet.EnforceConstraints = true;
            tbl_EmergencyBindingSource.DataSource = nodeWatchDataSet.tbl_Emergency;
            tbl_NodeToEmergencyBindingSource.DataSource = nodeWatchDataSet.tbl_NodeToEmergency;
            tbl_AddressBindingSource.DataSource = nodeWatchDataSet.tbl_Address;
            // MoveLast makes the newest emergency current, so the counter and the bound detail
            // fields start on it.
            tbl_EmergencyBindingSource.MoveLast();
            setContractCounter();

            // With no partner selected, the address fields are blanked instead of keeping text
            // from an earlier binding.
            if (Partner.SelectedValue == null)
            {
                name1TextBox.Text = "";
                name2TextBox.Text = "";
                strasseTextBox.Text = "";
                pLZTextBox.Text = "";
                oRTTextBox.Text = "";
                landTextBox.Text = "";
                customerNrTextBox.Text = "";
            }

            // The grid's first column is hidden, and exactly two rows are added. For every
            // contract column that follows, row 0 shows the address and row 1 the contract number.
            dgvContract.Columns[0].Visible = false;
            dgvContract.Rows.Add();
            dgvContract.Rows.Add();
            dgvContract.ColumnHeadersVisible = false;
            // Each column's Name is the row's EMId as text. evt_dgvContractClick and
            // evt_dgvSelectionChanged turn it back into a number with int.Parse to find the
            // emergency row.
            foreach (DataRowView row in tbl_EmergencyBindingSource)
            {
                DataGridViewTextBoxColumn ColEntry = new DataGridViewTextBoxColumn();
                ColEntry.Name = row["EMId"].ToString();
                ColEntry.HeaderText = row["ContractNr"].ToString();
                ColEntry.Width = 200;
                ColEntry.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvContract.Columns.AddRange(ColEntry);
                // No column number is passed, so setContract writes into the column that was just
                // added (Count - 1).
                setContract(row["ContractNr"].ToString(), int.Parse((row["ADRIdFK"] ?? 0).ToString()));
            }
            // If nothing is selected and at least one contract column exists besides the hidden
            // one, the last column is selected. selectContractColumn then moves the selection to
            // the column matching the current EMId text.
            if (dgvContract.SelectedColumns.Count == 0 && dgvContract.Columns.Count > 1)
            {
                dgvContract.Columns[dgvContract.Columns.Count - 1].Selected = true;
            }
            selectContractColumn();
            serviceLevelTextBox.DrawUnderline();
        }

        /// <summary>
        /// Looks up the address by primary key in tbl_Address and writes its DisplayName to row 0,
        /// or an empty string if no address has that ID. Row 1 gets the contract number framed in
        /// dashes, so "4711" shows as "- 4711 -". ColumnNr defaults to the last column.
        /// </summary>
        public void setContract(string ContractNr, int AdressID, int? ColumnNr = null)
        {
            if (ColumnNr == null)
            {
                ColumnNr = dgvContract.Columns.Count - 1;
            }
            DataRow AdressRow = nodeWatchDataSet.tbl_Address.FindByADRId(AdressID);
            string AdressDisplayName = "";
            if (AdressRow != null)
            {
                AdressDisplayName = AdressRow["DisplayName"].ToString();
            }
            AdressRow = null;

            dgvContract.Rows[0].Cells[ColumnNr.Value].Value = AdressDisplayName;
            dgvContract.Rows[1].Cells[ColumnNr.Value].Value = "- " + ContractNr + " -";
        }

        /// <summary>
        /// Returns true only when the modal dialog ends with OK. The row added by AddNew stays in
        /// the binding source whatever the result.
        /// </summary>
        public bool AddNewContract()
        {
            tbl_EmergencyBindingSource.AddNew();
            LockFields(false);
            if (ShowDialog() == DialogResult.OK)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// An empty bound EMId box means there is no current emergency, so the fields are locked.
        /// </summary>
        private void Form6_Load(object sender, EventArgs e)
        {
            if (eMIdTextBox1.Text == "")
            {
                LockFields(true);
            }
        }
        /// <summary>
        /// Passing true disables, and false enables, the partner selector and all the contract
        /// detail controls together.
        /// </summary>
        private void LockFields(Boolean Locked)
        {
            Partner.Enabled = !Locked;
            name1TextBox.Enabled = !Locked;
            name2TextBox.Enabled = !Locked;
            strasseTextBox.Enabled = !Locked;
            landTextBox.Enabled = !Locked;
            pLZTextBox.Enabled = !Locked;
            oRTTextBox.Enabled = !Locked;
            serviceLevelTextBox.Enabled = !Locked;
            telHotlineTextBox.Enabled = !Locked;
            portalAddressTextBox.Enabled = !Locked;
            portalUserTextBox.Enabled = !Locked;
            portalPasswordTextBox.Enabled = !Locked;
            infoTextBox.Enabled = !Locked;
            contractNrTextBox.Enabled = !Locked;
            customerNrTextBox.Enabled = !Locked;
            contractStartDateDateTimePicker.Enabled = !Locked;
            contractEndDateDateTimePicker.Enabled=!Locked; 

        }
    }
}
