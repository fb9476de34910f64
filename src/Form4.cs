/*
 * Lets the user edit monitored nodes and their IP addresses, ports, disks, services, event logs
 * and processes in grids backed by one typed dataset. The constructor colours the buttons and
 * wires rebinding and cell-formatting handlers. The Load handler fills the lookup tables, adds
 * placeholder rows, fills the node and child tables, then binds the child grids again so their
 * columns pick up the filled tables. While the user works, the node grid's cell events keep NodeID
 * and the WMI switch drawing current. The default-value handlers then stamp NodeID into new child
 * rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace NodeWatch
{

    public partial class Form4 : Form
    {
        public int EmergencyNodeID;
        private int ScanWait = 0;
        public int ELPId;
        private int AuthID;
        private string ConnUser;
        private string ConnAuth;
        private int ConnType;
        /// <summary>
        /// Current node's key, taken from the current row's nodesNodeID cell; the default-value
        /// handlers write it into new IP and child rows.
        /// </summary>
        private int NodeID;
        private int IPId;
        /// <summary>
        /// Holds the Graphics made on each paint of wmiSwitch; every paint replaces it.
        /// </summary>
        private Graphics labelSwitchSymbol;
        public bool cbPopupOK = false;
        public int cbPopupValue;
        private DataGridViewRow drv;
        private cl_WMISelect chooseWMI = new cl_WMISelect();
        private CheckIPorDNS isValidIP = new CheckIPorDNS();
        public clPortscan TestPort = new clPortscan();
        /// <summary>
        /// Starts as an empty SecureString; SetConn swaps in the caller's instance.
        /// </summary>
        private System.Security.SecureString ConnPW = new System.Security.SecureString();
        private bool ClearErrorField = true;
        /// <summary>
        /// The pens are made once with the form and reused on every paint rather than created per
        /// draw.
        /// </summary>
        private Pen blackPen1 = new Pen(Color.Black, 1);
        private Pen blackPen2 = new Pen(Color.Black, 2);
        private Pen whitePen = new Pen(Color.White, 1);
        private Pen greenPen = new Pen(Color.LightGreen, 1);
        /// <summary>
        /// These adapters are set to keep existing rows on Fill in Form4_Load, so the hand-added
        /// placeholder row survives.
        /// </summary>
        NodeWatchDataSetTableAdapters.DIM_DeviceTypeTableAdapter DIM_DeviceTypeTableAdapter = new NodeWatchDataSetTableAdapters.DIM_DeviceTypeTableAdapter();
        NodeWatchDataSetTableAdapters.DIM_ManufacturerTableAdapter DIM_ManufacturerTableAdapter = new NodeWatchDataSetTableAdapters.DIM_ManufacturerTableAdapter();
        public System.Collections.Generic.List<string> Services = new System.Collections.Generic.List<string>();

        public Form4()
        {
            // Must run first: every control used below is created here.
            InitializeComponent();

            // Standard Farben setzen
            btnAddIPAddress.BackColor = StandardColor.AddRow;
            btnAddNode.BackColor = StandardColor.AddRow;
            btnAddPort.BackColor = StandardColor.AddRow;
            btnDeleteIPAddress.BackColor = StandardColor.DeleteRow;
            btnDeleteNode.BackColor = StandardColor.DeleteRow;
            btnDeletePort.BackColor = StandardColor.DeleteRow;
            btnDiskChoose.BackColor = StandardColor.AddRow;
            btnServiceChoose.BackColor = StandardColor.AddRow;
            btnEventProtChoose.BackColor = StandardColor.AddRow;
            btnProcessChoose.BackColor = StandardColor.AddRow;
            btnAutoConfig.BackColor = StandardColor.AddRow;
            btnBeenden.BackColor = StandardColor.ButtonGreen;
            btnStartCheck.BackColor = StandardColor.ChangeRow;


            // Only the process grid keeps the user's new-row line; the disk, service and event-log
            // grids get rows another way.
            tbl_DisksDataGridView.AllowUserToAddRows = false;
            tbl_ServicesDataGridView.AllowUserToAddRows = false;
            tbl_EventLogProtocolDataGridView.AllowUserToAddRows = false;
            tbl_ProcessesDataGridView.AllowUserToAddRows = true;
            tbl_ProcessesDataGridView.EntryRow(tbl_ProcessesBindingSource);
            // Mono: when the node changes, the process grid moves onto the row of the node before, before it has the new node's rows
            // (throwing where the new node has fewer processes); it is unbound while the node's process list is made anew.
            tbl_NodesBindingSource.CurrentChanged += (s, e) => tbl_ProcessesDataGridView.DataSource = null;
            // Reset is raised when the process list is rebuilt as a whole, so the grid is bound
            // again only then; single-row adds or edits leave the unbound state from the node
            // change alone.
            tbl_ProcessesBindingSource.ListChanged += (s, e) =>
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
                    tbl_ProcessesDataGridView.DataSource = tbl_ProcessesBindingSource;
            };
            // Zellenfarben setzen
            tbl_PortsDataGridView.CellFormatting += evtPortsDataGridView_CellFormatting;
            tbl_NodesDataGridView.CellFormatting += evtNodesDataGridView_CellFormatting;


        }

        /// <summary>
        /// Stores the connection credentials in fields; the password reference is kept, not copied.
        /// </summary>
        public void SetConn(string Username, System.Security.SecureString Password, string Authority)
        {
            ConnUser = Username;
            ConnPW = Password;
            ConnAuth = Authority;

        }

        /// <summary>
        /// Draws a toggle switch over wmiSwitch: an outline, then a green fill with the black knob
        /// at the right when chkWMICheckBox is ticked, else a grey fill with the knob at the left.
        /// Example: a 60×22 label gives HeightLabel2 = 20, a knob 15×15 at x = 41 (on) or x = 3
        /// (off), and a divider at x = 28 (on) or 29 (off).
        /// </summary>
        private void evtLabel2_Paint(object sender, PaintEventArgs e)
        {
            var WidthLabel2 = wmiSwitch.Width;
            var HeightLabel2 = wmiSwitch.Height - 2;

            // Graphics come from wmiSwitch itself, not from e, so the drawing lands on that
            // control whichever sender raised the paint.
            labelSwitchSymbol = wmiSwitch.CreateGraphics();
            labelSwitchSymbol.SmoothingMode = SmoothingMode.AntiAlias;
            labelSwitchSymbol.DrawRectangle(blackPen1, new Rectangle(0, 0, WidthLabel2, HeightLabel2 - 2));

            if (chkWMICheckBox.Checked)
            {
                labelSwitchSymbol.FillRectangle(Brushes.LightGreen, new Rectangle(1, 1, WidthLabel2 - 1, HeightLabel2 - 1));
                labelSwitchSymbol.FillRectangle(Brushes.Black, new Rectangle(WidthLabel2 - HeightLabel2 + 1, 3, HeightLabel2 - 5, HeightLabel2 - 5));
                labelSwitchSymbol.DrawRectangle(blackPen1, new Rectangle(WidthLabel2 / 2 - 2, 0, 1, HeightLabel2));
            }
            else
            {
                labelSwitchSymbol.FillRectangle(Brushes.LightGray, new Rectangle(1, 1, WidthLabel2 - 1, HeightLabel2 - 1));
                labelSwitchSymbol.FillRectangle(Brushes.Black, new Rectangle(3, 3, HeightLabel2 - 5, HeightLabel2 - 5));
                labelSwitchSymbol.DrawRectangle(blackPen1, new Rectangle(WidthLabel2 / 2 - 1, 0, 1, HeightLabel2));
            }

        }

        /// <summary>
        /// Order matters: lookup tables and placeholder rows must exist before the node tables are
        /// filled and the grids rebound, so combo columns can resolve their values.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            // fülle Zeitscript - Tabelle
            this.tbl_TimeTableTableAdapter.Fill(this.dsNodeWatch.tbl_TimeTable);

            // fülle Benachrichtigungs - Tabelle
            this.tbl_NotificationTableAdapter.Fill(this.dsNodeWatch.tbl_Notification);
            // Ascending NoID puts the −1 and 0 rows added below ahead of entries with positive
            // keys.
            this.tbl_NotificationBindingSource.Sort = "NoID asc";

            //fülle Manufacturer - Tabelle
            dsNodeWatch.DIM_Manufacturer.Clear();
            // Clear empties the table, then with ClearBeforeFill off the row with key 0 added next
            // survives the Fill as a "-" choice.
            DIM_ManufacturerTableAdapter.ClearBeforeFill = false;
            dsNodeWatch.DIM_Manufacturer.Rows.Add(new object[] { 0, '-' });
            this.DIM_ManufacturerTableAdapter.Fill(this.dsNodeWatch.DIM_Manufacturer);

            //fülle DeviceType - Tabelle
            dsNodeWatch.DIM_DeviceType.Clear();
            DIM_DeviceTypeTableAdapter.ClearBeforeFill = false;
            dsNodeWatch.DIM_DeviceType.Rows.Add(new object[] { 0, '-' });
            this.DIM_DeviceTypeTableAdapter.Fill(this.dsNodeWatch.DIM_DeviceType);

            // bereite Standardeintrag in Notifikation vor
            System.Data.DataRow NewRow = dsNodeWatch.tbl_Notification.NewRow();
            // Two pseudo-entries, NoID 0 and −1, let a node choose no notification or the standard
            // one; they exist only in the dataset here.
            NewRow["NoID"] = 0;
            NewRow["Recipient"] = "Aus";
            NewRow["EMailAddress"] = "Keine Benachrichtigung senden";
            NewRow["Subject"] = "";
            dsNodeWatch.tbl_Notification.Rows.Add(NewRow);

            NewRow = dsNodeWatch.tbl_Notification.NewRow();
            NewRow["NoID"] = -1;
            NewRow["Recipient"] = "Standard";
            NewRow["EMailAddress"] = "Standardbenachrichtigung";
            NewRow["Subject"] = "";
            dsNodeWatch.tbl_Notification.Rows.Add(NewRow);

            // Eintrag im Datenset für immer prüfen

            NewRow = dsNodeWatch.tbl_TimeTable.NewRow();
            // TTID 0 is the schedule choice meaning the node is checked at all times.
            NewRow["TTID"] = 0;
            NewRow["Active"] = true;
            NewRow["Name"] = "Immer prüfen!";
            dsNodeWatch.tbl_TimeTable.Rows.Add(NewRow);

            // alternierende Zeilenfarben
            tbl_NodesDataGridView.RowsDefaultCellStyle.BackColor = System.Drawing.Color.White;
            tbl_NodesDataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;


            // ermittle Domain
            txtDomain.Text = environmentInfo.Domain;
            txtDomain.Text = "corp.example".ToUpper();

            // verwende den Authentifizierungs-DataView
            tbl_AuthBindingSource.Filter = "LTIdFK<2";

            // Import der Standort - Definition
            dIM_LocationTableAdapter.FillWithStandardLocation(dsNodeWatch.DIM_Location);
            // Fewer than two rows means at most one location is present. If the user agrees,
            // locations are detected and the table is filled again so the new rows appear.
            if (dsNodeWatch.DIM_Location.Rows.Count < 2)
            {
                var result = MessageBox.Show("Es sind noch keine Standorte geplfegt.\n Soll versucht werden, die Standorte automatisch zu ermitteln?", "Automatische Standortermittlung", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    setLocation.getLocation(true);
                    dIM_LocationTableAdapter.FillWithStandardLocation(dsNodeWatch.DIM_Location);
                }
            }


            // Import der Seiten - Definition

            dIM_PageTableAdapter.ClearBeforeFill = false;
            dsNodeWatch.DIM_Page.Clear();
            // AcceptChanges acts on the whole dataset: every row added above, including the
            // notification, timetable, manufacturer and device-type placeholders, is marked
            // unchanged from here on.
            dsNodeWatch.AcceptChanges();
            // Same pattern as the manufacturer table: a key-0 "-" row that the Fill below keeps.
            dsNodeWatch.DIM_Page.Rows.Add(new object[] { 0, "-", 0 });
            this.dIM_PageTableAdapter.Fill(dsNodeWatch.DIM_Page);


            // Import der Gruppen - Definition
            dIM_GroupTableAdapter.FillWithStandardGroup(dsNodeWatch.DIM_Group);

            // Import der Authentifizierungs - Definition
            this.tbl_AuthTableAdapter.ClearBeforeFill = true;
            this.tbl_AuthTableAdapter.FillWithStandardAuth(dsNodeWatch.tbl_Auth);

            // Display and value members are set before the data source, so the column binds with
            // them at once.
            this.evtWAId.DisplayMember = "Display";   // scEventLogState  Display = der Anzeigetext
            this.evtWAId.ValueMember = "ID";   // scEventLogState  Id = numerischer Wert
            this.evtWAId.DataSource = scEventLogState.getTable;

            // Import der Port - Group
            this.dIM_PortgroupTableAdapter.FillByWithStandardPortGroup(dsNodeWatch.DIM_Portgroup);


            // Bereite Funktion zum Eintrag eines Datums vor

            dsNodeWatch.tbl_Nodes.Columns["WhenAdded"].DefaultValue = DateTime.Now;
            // DateTime.Now is taken once, here, so every node row added while the form is open
            // gets this load time.
            nodeWatchDataSet.tbl_Nodes.Columns["WhenAdded"].DefaultValue = DateTime.Now;

            // Importiere Daten für Nodes --------------------

            this.tbl_NodesTableAdapter.Fill(dsNodeWatch.tbl_Nodes);
            // With ClearBeforeFill on, each Fill replaces the table's rows instead of appending
            // duplicates on reload.
            this.tbl_IPAddressTableAdapter.ClearBeforeFill = true;
            this.tbl_IPAddressTableAdapter.Fill(dsNodeWatch.tbl_IPAddress);

            this.tbl_PortsTableAdapter.ClearBeforeFill = true;
            this.tbl_PortsTableAdapter.Fill(dsNodeWatch.tbl_Ports);
            this.tbl_DisksTableAdapter.ClearBeforeFill = true;
            this.tbl_DisksTableAdapter.Fill(dsNodeWatch.tbl_Disks);
            this.tbl_ServicesTableAdapter.ClearBeforeFill = true;
            this.tbl_ServicesTableAdapter.Fill(dsNodeWatch.tbl_Services);
            this.tbl_EventLogProtocolTableAdapter.ClearBeforeFill = true;
            this.tbl_EventLogProtocolTableAdapter.Fill(dsNodeWatch.tbl_EventLogProtocol);
            this.tbl_EventLogTableAdapter.ClearBeforeFill = true;
            this.tbl_EventLogTableAdapter.Fill(dsNodeWatch.tbl_EventLog);
            this.tbl_ProcessesTableAdapter.ClearBeforeFill = true;
            this.tbl_ProcessesTableAdapter.Fill(dsNodeWatch.tbl_Processes);
            // Runs only after all child tables are filled; rebinding earlier would bind to empty
            // lists again.
            bindGridsAgain();


            if (tbl_NodesDataGridView.SelectedCells.Count > 0)
            {
                int selectedrowindex = tbl_NodesDataGridView.SelectedCells[0].RowIndex;
                int.Parse(tbl_NodesDataGridView.Rows[selectedrowindex].Cells["nodesNodeID"].Value.ToString());
            }

            // Counts all loaded IP rows across every node, not just the selected node's rows.
            this.lblIPCount.Text = this.dsNodeWatch.tbl_IPAddress.Count.ToString();

            // clNodeType

            this.bsNodeType.DataSource = clNodeType.getNodetypes;
            // The cast throws if the Nodetype column is not a combo-box column. The display member
            // is the language setting itself, so the node-type list needs a column named after it.
            DataGridViewComboBoxColumn cbc = (DataGridViewComboBoxColumn)tbl_NodesDataGridView.Columns["Nodetype"];
            cbc.ValueMember = "NTID";
            cbc.DisplayMember = scSettings.Language;

        }
        /// <summary>
        /// Mono binds a grid's columns only when the grid's source is set, to the list it then has: these grids were bound when their
        /// handles were made, before the fills (with no node, to untyped empty lists); bound again, they show the values.
        /// </summary>
        private void bindGridsAgain()
        {
            // Covers the six child grids; the node grid is not rebound.
            foreach (DataGridView grid in new[] { tbl_IPAddressDataGridView, tbl_PortsDataGridView, tbl_DisksDataGridView, tbl_ServicesDataGridView, tbl_EventLogProtocolDataGridView, tbl_ProcessesDataGridView })
            {
                object source = grid.DataSource;
                // Clearing first makes the next line a real change of source, which makes the grid
                // rebuild its column bindings.
                grid.DataSource = null;
                grid.DataSource = source;
            }
        }

        /// <summary>
        /// Fills a new IP row only when exactly one node row is selected. The row gets the current
        /// NodeID with Active and ICMP ticked. Adding ports is then turned off.
        /// </summary>
        private void evtIPAddressDefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {

            if (tbl_NodesDataGridView.SelectedRows.Count == 1)
            {
                var grid = sender as DataGridView;
                grid.Rows[e.Row.Index].Cells["ipaddressNodeID"].Value = NodeID.ToString();
                grid.Rows[e.Row.Index].Cells["ipaddressActive"].Value = true;
                grid.Rows[e.Row.Index].Cells["ipaddressICMP"].Value = true;
                tbl_PortsDataGridView.AllowUserToAddRows = false;
            }

        }
        /// <summary>
        /// Fills a new child row by cell position: cell 1 gets NodeID and cell 2 gets IPId,
        /// provided the node row of the first selected cell has a key.
        /// </summary>
        private void evtDevaultValuesNeededNodeID(object sender, DataGridViewRowEventArgs e)
        {
            if (tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.SelectedCells[0].RowIndex].Cells["nodesNodeID"].Value != null)
            {
                var grid = sender as DataGridView;
                grid.Rows[e.Row.Index].Cells[1].Value = NodeID.ToString();
                grid.Rows[e.Row.Index].Cells[2].Value = IPId.ToString();
            }

        }

        private void evtNodesCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The column is looked up by name and null-checked first. Only edits to a data row in
            // the auth column refresh authentication; header changes (row −1) are ignored.
            if (tbl_NodesDataGridView.Columns["nodesAuthFK"] != null && e.RowIndex >= 0 && e.ColumnIndex == tbl_NodesDataGridView.Columns["nodesAuthFK"].Index)
            {
                getAuth();
            }
        }

        /// <summary>
        /// Fires as soon as the WMI checkbox is clicked, before the cell is left. Committing the
        /// edit puts the new tick into Value, so the state read below is the one just chosen.
        /// </summary>
        private void evtNodeCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            int RowIndex = tbl_NodesDataGridView.CurrentCell.RowIndex;
            int ColIndex = tbl_NodesDataGridView.CurrentCell.ColumnIndex;

            if (RowIndex >= 0 && ColIndex == tbl_NodesDataGridView.Columns["chkWMI"].Index)
            {
                if (tbl_NodesDataGridView.IsCurrentCellDirty)
                {
                    tbl_NodesDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                };
                var cellv = tbl_NodesDataGridView.Rows[RowIndex].Cells[ColIndex].Value;
                // The cell value prints as "True" or "False", which bool.Parse turns back into the
                // tick state that picks WMIon or WMIoff.
                if (bool.Parse(cellv.ToString()))
                {
                    WMIon();
                }
                else
                {
                    WMIoff();
                }
            }
        }

        /// <summary>
        /// Keeps NodeID in step with the current node row and repaints the WMI switch for it.
        /// </summary>
        private void evtNodeCurrentCellChanged(object sender, EventArgs e)
        {
            if (tbl_NodesDataGridView.CurrentRow != null && tbl_NodesDataGridView.CurrentRow.Index >= 0)
            {
                NodeID = int.Parse(tbl_NodesDataGridView.Rows[tbl_NodesDataGridView.CurrentRow.Index].Cells["nodesNodeID"].Value.ToString());
                wmiSwitch.Refresh();
            }
        }

    }

}
