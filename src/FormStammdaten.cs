/*
 * Edits the master data of NodeWatch in one tabbed form: locations with their networks, display
 * groups, pages, port groups with port ranges, manufacturers, device types, SNMP template and
 * query groups, and SNMP display categories. Each grid is bound through a BindingSource to a table
 * of a typed DataSet, which TableAdapters fill on Load. Selecting a location filters the networks
 * grid to that location, and setPortGroupFilter does the same for ports by port group. A new
 * location or port group is written to the database as soon as its row is left, so that child rows
 * can use its stored key. All other edits stay in the DataSets until saveData writes them through
 * both TableAdapterManagers, which happens when the form is closed with the close or OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormStammdaten : Form
    {
        /// <summary>
        /// Highest LSort value read from the database when a new location row asked for defaults;
        /// the new row gets this plus one so it sorts last.
        /// </summary>
        private int MaxLSort;
        private System.ComponentModel.IContainer components;
        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource dIM_LocationBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        private NodeWatchDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter dIM_GroupTableAdapter;
        private BindingSource dIM_GroupBindingSource;
        private Button btnClose;
        private BindingSource dIM_PortgroupBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter dIM_PortgroupTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_PortGroupTableAdapter tbl_PortGroupTableAdapter;
        private BindingSource tbl_PortGroupBindingSource;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private TextBox txtDomain;
        private BindingSource tbl_NetworksBindingSource;
        private NodeWatchDataSetTableAdapters.tbl_NetworksTableAdapter tbl_NetworksTableAdapter;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ContextMenuStrip contextMenuLocation;
        private ToolStripMenuItem changeLocationToolStripMenuItem;
        private PictureBox pbTitle;
        private Label labelTitle;
        private SNMPDataSet sNMPDataSet;
        private BindingSource dIM_ManufacturerBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_ManufacturerTableAdapter dIM_ManufacturerTableAdapter;
        private SNMPDataSetTableAdapters.TableAdapterManager tableAdapterManager1;
        private NodeWatchDataSetTableAdapters.DIM_DeviceTypeTableAdapter dIM_DeviceTypeTableAdapter;
        private BindingSource dIM_DeviceTypeBindingSource;
        private TabPage tabPage5;
        private Label label12;
        public Button btnAddDeviceType;
        public Button btnDeleteDeviceType;
        private Label label13;
        private DataGridView dgvDevice;
        private DataGridViewTextBoxColumn dgvDTID;
        private DataGridViewTextBoxColumn deviceTypeDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn dataGridViewButtonColumn3;
        private DataGridViewButtonColumn dataGridViewButtonColumn4;
        private TabPage tabPage4;
        private Label label10;
        public Button btnAddManufacturer;
        public Button btnDeleteManufacturer;
        private Label label11;
        private DataGridView dgvManufacturer;
        private DataGridViewTextBoxColumn dgvMFID;
        private DataGridViewTextBoxColumn manufacturerDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private TabPage tabPage3;
        private Label label8;
        public Button btnAddPort;
        public Button btnDeletePort;
        public Button btnAddPortGroup;
        public Button btnDeletePortGroup;
        private Label label4;
        private DataGridView dgvPorts;
        private DataGridViewTextBoxColumn prtPrtGPId;
        private DataGridViewCheckBoxColumn prtActive;
        private DataGridViewComboBoxColumn prtProtocol;
        private DataGridViewCheckBoxColumn prtExclude;
        private DataGridViewTextBoxColumn prtStartPort;
        private DataGridViewTextBoxColumn prtEndPort;
        private DataGridView dgvPortGroup;
        private DataGridViewTextBoxColumn pgPrtGPId;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private Label label2;
        private Label label1;
        private TabPage tabPage2;
        private Label label7;
        public Button btnAddGroup;
        public Button btnDeleteGroup;
        private Label lblTitle;
        private Panel panel2;
        private Button btnGroupUp;
        private Button btnGroupDown;
        private DataGridView dgvGroups;
        private DataGridViewTextBoxColumn grpGPId;
        private DataGridViewTextBoxColumn GroupName;
        private DataGridViewTextBoxColumn GSort;
        private DataGridViewButtonColumn GUp;
        private DataGridViewButtonColumn GDown;
        private TabPage tabPage1;
        private Label label6;
        private Label label5;
        public Button btnAddNet;
        public Button btnClearNetwork;
        public Button btnDeleteNet;
        public Button btnAddLoc;
        public Button btnDeleteLoc;
        private Panel panel1;
        private Button btnLocUp;
        private Button btnLocDown;
        private Label label3;
        private DataGridView dgvNetworks;
        private DataGridViewTextBoxColumn nWIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lCIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn netAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maskDataGridViewTextBoxColumn;
        private DataGridView dgvLocation;
        private DataGridViewTextBoxColumn LCId;
        private DataGridViewTextBoxColumn LocationName;
        private DataGridViewTextBoxColumn LSort;
        private DataGridViewButtonColumn LocUP;
        private DataGridViewButtonColumn LocDown;
        private TabControl tabControl1;
        private ComboBox cbManufacturer;
        private ComboBox cbDeviceType;
        private ComboBox cbDisplayGroup;
        private TabPage tabPage6;
        private ComboBox cbSNMPTempGroup;
        private Label label14;
        public Button btnAddTempGroup;
        public Button btnDeleteSNMPTempGroup;
        private Label label15;
        private DataGridView dgvSNMPTempGroup;
        private TabPage tabPage7;
        private ComboBox cbSNMPInfoGroup;
        private Label label16;
        public Button btnAddSNMPInfoGroup;
        public Button btnDeleteSNMPInfoGroup;
        private Label label17;
        private DataGridView dgvSNMPInfoGroup;
        private BindingSource dIM_SNMPTempGroupBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter dIM_SNMPTempGroupTableAdapter;
        private BindingSource dIM_SNMPQueryGroupBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter dIM_SNMPQueryGroupTableAdapter;
        private DataGridViewTextBoxColumn dgvTGID;
        private DataGridViewTextBoxColumn dgvTemplate;
        private DataGridViewButtonColumn dataGridViewButtonColumn5;
        private DataGridViewButtonColumn dataGridViewButtonColumn6;
        private DataGridViewTextBoxColumn dgvQGID;
        private DataGridViewTextBoxColumn dgvQueryGroup;
        private DataGridViewButtonColumn dataGridViewButtonColumn7;
        private DataGridViewButtonColumn dataGridViewButtonColumn8;
        private TabPage tabPage8;
        private ComboBox cbNodeGroup;
        private Label lblNodeGroup;
        public Button btnAddNodeGroup;
        public Button btnDeleteNodeGroup;
        private Label label19;
        private Panel panel3;
        private Button btnPageUp;
        private Button btnPageDown;
        private DataGridView dgvPage;
        private BindingSource dIM_PageBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_PageTableAdapter dIM_PageTableAdapter;
        private Panel panelTitle;
        private Panel panelBody;
        private NodeWatchDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter dIM_SNMPTempGroupTableAdapter1;
        private NodeWatchDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter dIM_SNMPQueryGroupTableAdapter1;
        private NodeWatchDataSetTableAdapters.DIM_DeviceTypeTableAdapter dIM_DeviceTypeTableAdapter1;
        private TextBox txtDisplayGroup;
        private TextBox txtNodeGroup;
        private TextBox txtManufacturer;
        private TextBox txtDeviceType;
        private TextBox txtSNMPTempGroup;
        private TextBox txtSNMPInfoGroup;
        private TabPage tabPage9;
        private TextBox txtSNMPCategory;
        private Label label9;
        public Button btnAddCategory;
        public Button btnDeleteCategory;
        private Label label18;
        private Panel panel4;
        private Button btnCategoryUp;
        private Button btnCategoryDown;
        private DataGridView dgvCategory;
        private BindingSource dIM_SNMPDispCategoryBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_SNMPDispCategoryTableAdapter dIM_SNMPDispCategoryTableAdapter;
        private DataGridViewTextBoxColumn dgvKTID;
        private DataGridViewTextBoxColumn Category;
        private DataGridViewTextBoxColumn SORT;
        private DataGridViewButtonColumn dataGridViewButtonColumn11;
        private DataGridViewButtonColumn dataGridViewButtonColumn12;
        private DataGridViewTextBoxColumn PGId;
        private DataGridViewTextBoxColumn Page;
        private DataGridViewComboBoxColumn VisNodeCount;
        private DataGridViewTextBoxColumn PSort;
        private DataGridViewButtonColumn dataGridViewButtonColumn9;
        private DataGridViewButtonColumn dataGridViewButtonColumn10;

        /// <summary>
        /// Sets the wait cursor, which Form8_Load resets to the default at its end. The
        /// CellFormatting handlers and button colors are attached after InitializeComponent,
        /// because the grids and buttons exist only from then on.
        /// </summary>
        public FormStammdaten()
        {
            Cursor = Cursors.WaitCursor;
            InitializeComponent();
            this.dgvNetworks.CellFormatting += dgvNetworks_CellFormatting;
            this.dgvPorts.CellFormatting += dgvPorts_CellFormatting;
            this.dgvManufacturer.CellFormatting += dgvManufacturer_CellFormatting;
            this.dgvDevice.CellFormatting += dgvDevice_CellFormatting;
            this.dgvSNMPTempGroup.CellFormatting += dgvTempGroup_CellFormatting;
            this.dgvSNMPInfoGroup.CellFormatting += dgvQueryGroup_CellFormatting;
            this.dgvGroups.CellFormatting += dgvGroups_CellFormatting;
            this.dgvCategory.CellFormatting += dgvCategory_CellFormatting;
            this.btnAddGroup.BackColor = StandardColor.AddRow;
            this.btnAddLoc.BackColor = StandardColor.AddRow;
            this.btnAddNet.BackColor = StandardColor.AddRow;
            this.btnAddPort.BackColor = StandardColor.AddRow;
            this.btnAddPortGroup.BackColor = StandardColor.AddRow;
            this.btnAddNodeGroup.BackColor = StandardColor.AddRow;
            this.btnDeleteGroup.BackColor = StandardColor.DeleteRow;
            this.btnDeleteLoc.BackColor = StandardColor.DeleteRow;
            this.btnDeleteNet.BackColor = StandardColor.DeleteRow;
            this.btnDeletePort.BackColor = StandardColor.DeleteRow;
            this.btnDeletePortGroup.BackColor = StandardColor.DeleteRow;
            this.btnDeleteNodeGroup.BackColor = StandardColor.DeleteRow;
            this.btnClose.BackColor = StandardColor.ButtonGreen;
        }

        private void dgvNetworks_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The grid's entry row (IsNewRow) is tinted light sky blue so it stands apart from
            // stored networks; other rows keep the grid's own style.
            if (dgvNetworks.Rows[e.RowIndex].IsNewRow)
                e.CellStyle.BackColor = Color.LightSkyBlue;
        }

        private void dgvPorts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Same tint for the entry row of the ports grid.
            if (dgvPorts.Rows[e.RowIndex].IsNewRow)
                e.CellStyle.BackColor = Color.LightSkyBlue;
        }

        private void dIM_LocationBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            // The boolean result is ignored here: on failure the error has already been shown and
            // nothing else happens.
            saveData();
        }
        /// <summary>
        /// Saves all new or changed data of the data sets to the database using the TableAdapters
        /// </summary>
        private bool saveData()
        {
            // Any failure from ending edits or from the database updates is shown as a message box
            // and is not rethrown; the result tells btnClose_Click whether the form may close.
            try
            {
                //End Manual entry to all DataGridViews
                dgvSNMPInfoGroup.EndEdit();
                // The two SNMP grids are ended explicitly so their pending cell edits reach their
                // BindingSources before those are committed below; Validate then commits the value
                // of whichever control has focus.
                dgvSNMPTempGroup.EndEdit();
                this.Validate();
                // EndEdit on each BindingSource pushes its current row edit into the DataSet; a
                // row that was edited but never left would otherwise not be part of UpdateAll.
                dIM_LocationBindingSource.EndEdit();
                tbl_NetworksBindingSource.EndEdit();
                dIM_GroupBindingSource.EndEdit();
                dIM_PortgroupBindingSource.EndEdit();
                dIM_DeviceTypeBindingSource.EndEdit();
                dIM_ManufacturerBindingSource.EndEdit();
                tbl_PortGroupBindingSource.EndEdit();
                dIM_SNMPQueryGroupBindingSource.EndEdit();
                dIM_SNMPTempGroupBindingSource.EndEdit();
                dIM_PageBindingSource.EndEdit();
                dIM_SNMPDispCategoryBindingSource.EndEdit();


                // The first manager writes the NodeWatch tables and the second the SNMP DataSet.
                // Constraint checking on the NodeWatch set is suspended while they run and
                // switched back on afterwards.
                nodeWatchDataSet.EnforceConstraints = false;
                tableAdapterManager.UpdateAll(nodeWatchDataSet);
                tableAdapterManager1.UpdateAll(sNMPDataSet);
                nodeWatchDataSet.EnforceConstraints = true;
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the false result keeps btnClose_Click and
                // btnOK_Click from closing the form.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// fills all Stammdaten and SNMP DataGrids 
        /// </summary>
        private void Form8_Load(object sender, EventArgs e)
        {
            // Order matters: tables are filled and sorted first, grids styled, filters set before
            // the filtered tables are filled, then the grids' add rows and hidden columns are
            // adjusted once rows exist.
            scStyle.SetTitle(this, true);
            //load from database to Stammdaten tables
            dIM_PageTableAdapter.Fill(nodeWatchDataSet.DIM_Page);
            dIM_SNMPQueryGroupTableAdapter1.FillForEdit(nodeWatchDataSet.DIM_SNMPQueryGroup);
            dIM_SNMPTempGroupTableAdapter1.FillForEdit(nodeWatchDataSet.DIM_SNMPTempGroup);
            dIM_SNMPDispCategoryTableAdapter.FillForEdit(nodeWatchDataSet.DIM_SNMPDispCategory);
            dIM_DeviceTypeTableAdapter.FillForEdit(nodeWatchDataSet.DIM_DeviceType);
            dIM_ManufacturerTableAdapter.FillForEdit(nodeWatchDataSet.DIM_Manufacturer);
            // Locations and groups are listed by their sort columns. btnLocUp_Click passes the
            // column name LSort to MoveUpDown, so the shown order follows that column.
            dIM_LocationBindingSource.Sort = "LSort ASC";
            dIM_GroupBindingSource.Sort = "GSort ASC";
            //define GUI-Design
            scStyle.setStyle(tabControl1, 0, 0);
            scStyle.setDataGridViewHeaderStyle(dgvLocation);
            scStyle.setDataGridViewHeaderStyle(dgvNetworks);
            scStyle.setDataGridViewHeaderStyle(dgvGroups);
            scStyle.setDataGridViewHeaderStyle(dgvPage);
            scStyle.setDataGridViewHeaderStyle(dgvPortGroup);
            scStyle.setDataGridViewHeaderStyle(dgvPorts);
            scStyle.setDataGridViewHeaderStyle(dgvManufacturer);
            scStyle.setDataGridViewHeaderStyle(dgvDevice);
            scStyle.setDataGridViewHeaderStyle(dgvSNMPTempGroup);
            scStyle.setDataGridViewHeaderStyle(dgvSNMPInfoGroup);
            scStyle.setDataGridViewHeaderStyle(dgvCategory);

            // When USERDOMAIN equals COMPUTERNAME the user is logged on with a local account, so
            // that name is shown; otherwise the DNS domain of the user is shown.
            if (Environment.GetEnvironmentVariable("USERDOMAIN") == Environment.GetEnvironmentVariable("COMPUTERNAME"))
                this.txtDomain.Text = Environment.GetEnvironmentVariable("USERDOMAIN");
            else
                this.txtDomain.Text = Environment.GetEnvironmentVariable("USERDNSDOMAIN");

            // Rows whose key is 0 are hidden from the location, group and port group grids. They
            // stay in the DataSet and are still part of saves.
            dIM_LocationBindingSource.Filter = "LCId<>0";
            dIM_GroupBindingSource.Filter = "GPId<>0";
            dIM_PortgroupBindingSource.Filter = "PrtGPId<>0";
            // These filters are set before the fills below, so the grids never list the rows with
            // key 0.
            this.dIM_PortgroupTableAdapter.Fill(this.nodeWatchDataSet.DIM_Portgroup);
            this.tbl_PortGroupTableAdapter.Fill(this.nodeWatchDataSet.tbl_PortGroup);
            this.dIM_GroupTableAdapter.FillForEdit(this.nodeWatchDataSet.DIM_Group);
            this.dIM_LocationTableAdapter.Fill(this.nodeWatchDataSet.DIM_Location);
            // The question, in German, is asked only when no location was loaded; the && skips the
            // dialog otherwise. On Yes, setLocation.getLocation(true) runs and the table is
            // refilled with FillWithStandardLocation.
            if (nodeWatchDataSet.DIM_Location.Rows.Count < 1 && MessageBox.Show("Es sind noch keine Standorte geplfegt.\n Soll versucht werden, die Standorte automatisch zu ermitteln?", "Automatische Standortermittlung", System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                setLocation.getLocation(true);
                this.dIM_LocationTableAdapter.FillWithStandardLocation(this.nodeWatchDataSet.DIM_Location);
            }

            // The networks BindingSource is filtered by LCId only once a location is selected, in
            // evtLocationSelectionChanged.
            this.tbl_NetworksTableAdapter.Fill(this.nodeWatchDataSet.tbl_Networks);

            // RowCount includes the grid's entry row, so a value below 2 means no stored group is
            // listed; the networks grid then offers no entry row. evtLocationSelectionChanged
            // turns it back on when a named location is selected.
            if (dgvGroups.RowCount < 2)
                dgvNetworks.AllowUserToAddRows = false;

            // Likewise ports get no entry row while the port group grid lists no stored port
            // group.
            if (dgvPortGroup.RowCount < 2)
                dgvPorts.AllowUserToAddRows = false;


            // The key columns are hidden but stay in the grids, since handlers read them by index
            // or name. The VisNodeCount combo column set up next takes its choices from
            // scMaxVisibleNodeCount.getTable, storing the ID column and showing the Display
            // column.
            dgvGroups.Columns["grpGPId"].Visible = false;
            dgvPorts.Columns["prtPrtGPId"].Visible = false;
            dgvPortGroup.Columns["pgPrtGPId"].Visible = false;
            dgvCategory.Columns["dgvKTID"].Visible = false;
            ((DataGridViewComboBoxColumn)dgvPage.Columns["VisNodeCount"]).DataSource = scMaxVisibleNodeCount.getTable;
            ((DataGridViewComboBoxColumn)dgvPage.Columns["VisNodeCount"]).DisplayMember = "Display";
            ((DataGridViewComboBoxColumn)dgvPage.Columns["VisNodeCount"]).ValueMember = "ID";

            dgvKTID.Visible = false;
            // Key columns of the manufacturer, device type, SNMP template and SNMP query grids are
            // hidden through their column fields.
            dgvMFID.Visible = false;
            dgvDTID.Visible = false;
            dgvTGID.Visible = false;
            dgvQGID.Visible = false;

            PGId.Visible = false;
            // Ends the wait cursor that the constructor set.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The form closes only when saveData succeeds; otherwise it stays open with the edits
        /// still in the DataSets. Dispose then releases the form's controls and components.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!saveData()) return;
            Close();
            Dispose();
        }

        private void evtPortGroupSelectionChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).EndEdit();
            // Any exception from reading the selected row, such as no selected cell or a null
            // value, is caught and ignored.
            try
            {
                if (dgvPortGroup.Rows[dgvPortGroup.SelectedCells[0].RowIndex].Cells[1].Value.ToString() != "")
                {
                }
            }
            catch { }
        }

        /// <summary>
        /// Filters the ports to the port group of the first selected cell's row, read from column
        /// 0. Example: port group 5 selected gives the filter PrtGPId=5. With no selected cell or a
        /// null key the previous filter stays.
        /// </summary>
        public void setPortGroupFilter()
        {
            if (dgvPortGroup.SelectedCells.Count > 0)
            {
                if (dgvPortGroup.Rows[dgvPortGroup.SelectedCells[0].RowIndex].Cells[0].Value != null)
                {
                    int iPrtGPId = int.Parse(dgvPortGroup.Rows[dgvPortGroup.SelectedCells[0].RowIndex].Cells[0].Value.ToString());
                    tbl_PortGroupBindingSource.Filter = "PrtGPId=" + iPrtGPId.ToString() ?? "";
                }
            }
        }
        /// <summary>
        /// Same for networks by location: a selected location with LCId 7 gives LCId=7. It runs
        /// after a new location has been written, in evtLocationRowLeave.
        /// </summary>
        public void setNetworkFilter()
        {
            if (dgvLocation.SelectedCells.Count > 0)
            {
                if (dgvLocation.Rows[dgvLocation.SelectedCells[0].RowIndex].Cells[0].Value != null)
                {
                    int iLCId = int.Parse(dgvLocation.Rows[dgvLocation.SelectedCells[0].RowIndex].Cells[0].Value.ToString());
                    tbl_NetworksBindingSource.Filter = "LCId=" + iLCId.ToString() ?? "";
                }
            }
        }

        /// <summary>
        /// A new row of the sending grid gets the key of the port group selected in dgvPortGroup in
        /// column 1, so a new port range belongs to that group. This needs a selected cell in
        /// dgvPortGroup.
        /// </summary>
        private void evtDefaultValuesNeededPortgroup(object sender, DataGridViewRowEventArgs e)
        {
            int iPrtGPId = int.Parse(dgvPortGroup.Rows[dgvPortGroup.SelectedCells[0].RowIndex].Cells[0].Value.ToString());
            ((DataGridView)sender).Rows[e.Row.Index].Cells[1].Value = iPrtGPId.ToString();
        }

        private void evtPortGroupRowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // As with locations, a negative PrtGPId marks a port group that has not been stored
            // yet. It is written immediately so that port rows can refer to its database key.
            // Mono: the grid also raises RowLeave while it clears its rows for a reset of the list, with no cell selected.
            if (dgvPortGroup.SelectedCells.Count > 0 && int.Parse(dgvPortGroup.Rows[dgvPortGroup.SelectedCells[0].RowIndex].Cells[dgvPortGroup.Columns["pgPrtGPId"].Index].Value.ToString()) < 0)
            {
                // Validate and EndEdit bring the new row's values into the DataTable first; only
                // DIM_Portgroup is updated here, all other tables wait for saveData.
                this.Validate();
                dIM_PortgroupBindingSource.EndEdit();
                dIM_PortgroupTableAdapter.Update(nodeWatchDataSet.DIM_Portgroup);
            }
        }

        private void evtPortGroupUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Reads the key of the port group row being deleted; the deletion is not cancelled
            // here.
            int iPrtGPId = int.Parse(e.Row.Cells[dgvPortGroup.Columns["pgPrtGPId"].Index].Value.ToString());
        }

        private void evtLocationSelectionChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).EndEdit();
            // With no usable selection the key stays 0 and the networks filter is left as it was.
            int iLCId = 0;
            // Mono: during a delete the grid selects its row past the list's end, which has no values
            if (dgvLocation.SelectedCells.Count > 0 && dgvLocation.SelectedCells[0].OwningRow.DataBoundItem != null)
            {
                iLCId = int.Parse(dgvLocation.Rows[dgvLocation.SelectedCells[0].RowIndex].Cells[0].Value.ToString());
                // The networks grid shows only networks of the selected location, e.g. LCId 7
                // gives LCId = '7'.
                tbl_NetworksBindingSource.Filter = "LCId = '" + iLCId.ToString() + "'";

                // The networks entry row is switched back on only once the location has a name;
                // evtLocationDefaultValuesNeeded switched it off when a new location row began.
                if (dgvLocation.Rows[dgvLocation.SelectedCells[0].RowIndex].Cells[1].Value.ToString() != "")
                    dgvNetworks.AllowUserToAddRows = true;
            }
        }

        private void evtLocationDefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // While a new location is being entered, no network can be added, because the location
            // has no stored key yet.
            dgvNetworks.AllowUserToAddRows = false;
            DataGridView dgvTmp = sender as DataGridView;
            // An empty table gives no maximum (null), which counts as 0.
            MaxLSort = int.Parse((dIM_LocationTableAdapter.LocationMaxLSort() == null ? "0" : dIM_LocationTableAdapter.LocationMaxLSort().ToString()));
            // LSort = database maximum + 1, e.g. a maximum of 4 gives 5 in column 2. The maximum
            // comes from the database, so locations added but not yet saved are not counted.
            dgvTmp.Rows[e.Row.Index].Cells[2].Value = (MaxLSort + 1).ToString();
        }

        /// <summary>
        /// A negative LCId marks a location that has not been stored yet. Only such a row is
        /// written here, and only when a cell is selected and its key is not null.
        /// </summary>
        private void evtLocationRowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvLocation.SelectedCells.Count > 0)
            {
                if (dgvLocation.Rows[dgvLocation.SelectedCells[0].RowIndex].Cells[0].Value != null)
                {
                    if (int.Parse(dgvLocation.Rows[dgvLocation.SelectedCells[0].RowIndex].Cells[0].Value.ToString()) < 0)
                    {
                        // Writing the row at once stores the location in the database, and
                        // setNetworkFilter then filters the networks by the key the row now holds.
                        this.Validate();
                        dIM_LocationBindingSource.EndEdit();
                        dIM_LocationTableAdapter.Update(nodeWatchDataSet.DIM_Location);
                        setNetworkFilter();
                    }
                }
            }
        }

        private void evtLocationUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Deleting a location removes its networks from the database immediately through
            // DeleteByLCId, while the location's own deletion waits for saveData.
            int iLCId = 0;
            iLCId = int.Parse(e.Row.Cells[0].Value.ToString());
            tbl_NetworksTableAdapter.DeleteByLCId(iLCId);
        }

        private void evtNetworksDefaultValueNeeded(object sender, DataGridViewRowEventArgs e)
        {
            int iLCId = 0;
            if (dgvLocation.SelectedCells.Count > 0)
            {
                // A new network row gets the selected location's key in column 1, so it belongs to
                // the location whose networks are shown; with no selected location the cell stays
                // empty.
                iLCId = int.Parse(dgvLocation.Rows[dgvLocation.SelectedCells[0].RowIndex].Cells[0].Value.ToString());
                ((DataGridView)sender).Rows[e.Row.Index].Cells[1].Value = iLCId.ToString();
            }
        }

        private void evtPortgroupDefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // Ports cannot be entered while a new port group row is being created.
            dgvPorts.AllowUserToAddRows = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Same save-then-close as btnClose_Click, without the explicit Dispose.
            if (!saveData()) return;
            Close();
        }

        private void evtNetAddressSelectionChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).EndEdit();
        }

        private void evtPortgroupTblSelectionChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).EndEdit();
        }

        private void evtDeviceGroupSelectionChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).EndEdit();
        }

        private void changeLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A separate BindingSource over DIM_Location has no filter or sort, so the popup also
            // lists the location with key 0 that dgvLocation hides, and choosing there does not
            // move dgvLocation's position.
            BindingSource bsLocation = new BindingSource();
            bsLocation.DataMember = "DIM_Location";
            bsLocation.DataSource = nodeWatchDataSet;
            // A null cell (the grid's entry row) counts as 0; the check further down then preselects nothing.
            int iLCID = int.Parse((dgvNetworks.Rows[dgvNetworks.SelectedCells[0].RowIndex].Cells["LCID"].Value ?? 0).ToString());
            using (FormPopupCombobox formPopup = new FormPopupCombobox(false, 100))
            {
                formPopup.cbPopup.DataSource = bsLocation;
                formPopup.cbPopup.ValueMember = "LCId";
                formPopup.cbPopup.DisplayMember = "LocationName";
                formPopup.lblPopup.Text = "Location";
                // Preselects the current location only when the row has one.
                if (dgvNetworks.Rows[dgvNetworks.SelectedCells[0].RowIndex].Cells["LCID"].Value != null)
                {
                    formPopup.cbPopup.SelectedValue = iLCID;
                }
                if (formPopup.ShowDialog() == DialogResult.OK)
                {
                    // Every selected network row gets the chosen location. Because the networks
                    // view is filtered by LCId, rows moved to another location leave the grid once
                    // EndEdit commits them.
                    foreach (DataGridViewRow row in dgvNetworks.SelectedRows)
                    {
                        row.Cells["LCID"].Value = int.Parse(formPopup.cbPopup.SelectedValue.ToString());
                    }
                    tbl_NetworksBindingSource.EndEdit();
                }
                // The binding and the popup are released once the choice has been applied; the
                // using block disposes the popup as well.
                bsLocation.Dispose();
                formPopup.Dispose();
            }
        }

        private void evtNetworksCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Handles a mouse press on a data row (RowIndex -1 is the header) with any button. With at
        /// most one row selected, only the pressed row ends up selected. With several rows selected
        /// the selection is kept, so actions on SelectedRows such as
        /// changeLocationToolStripMenuItem_Click apply to all of them.
        /// </summary>
        private void tbl_NetworksDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgvTmp = sender as DataGridView;
            if (e.RowIndex >= 0)
            {
                if (dgvTmp.SelectedRows.Count <= 1)
                {
                    foreach (DataGridViewRow selectionRow in dgvTmp.Rows)
                        selectionRow.Selected = false;
                    dgvTmp.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        private void tbl_NetworksDataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dIM_LocationDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnLocUp_Click(object sender, EventArgs e)
        {
            // Moves the selected location one place up by its LSort value; the location
            // BindingSource is sorted by LSort, so the grid shows the new order.
            MoveUpDown(dgvLocation, Direction.Up, "LSort");
        }
    }
}
