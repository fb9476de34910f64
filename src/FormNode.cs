/*
 * Sets up the node editing window: the fields hold table adapters, data tables and helper objects,
 * and the constructor loads lookup tables into the shared nodeWatchDataSet, binds the combo boxes
 * to them, and adds extra rows that the database does not supply. It then builds the columns of
 * the disks, services, processes, event log, IP address and ports grids by hand, each mapped by
 * DataPropertyName to a column of the table the grid is bound to. Order matters:
 * InitializeComponent has to run first, and DIM_Portgroup is filled before the port group combo
 * column binds to it.
 */
#region ========== using section ================================================================

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Management;
using System.Management.Automation;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MimeKit;
using Renci.SshNet;
using SnmpSharpNet;
using Directory = System.IO.Directory;
using DialogResult = System.Windows.Forms.DialogResult;
using File = System.IO.File;
using Task = System.Threading.Tasks.Task;

#endregion

namespace NodeWatch
{
    public partial class FormNode : Form
    {
        #region ========== Declarations ==============================================================

        #region ------ Declaration of used Classes ------
        /// <summary>
        /// Adapter and data table pairs for tbl_PowerQuery and tbl_NodeToPowerQuery are created
        /// with the form; readonly fixes the references, but their rows can still be filled and
        /// changed.
        /// </summary>
        private readonly NodeWatchDataSetTableAdapters.tbl_PowerQueryTableAdapter datblPowerQuery = new NodeWatchDataSetTableAdapters.tbl_PowerQueryTableAdapter();
        private readonly NodeWatchDataSetTableAdapters.tbl_NodeToPowerQueryTableAdapter daTblNodeToPowerQuery = new NodeWatchDataSetTableAdapters.tbl_NodeToPowerQueryTableAdapter();
        /// <summary>
        /// An empty typed table until an adapter fills it; the constructor does not load it.
        /// </summary>
        private readonly NodeWatchDataSet.tbl_PowerQueryDataTable tblPowerQuery = new NodeWatchDataSet.tbl_PowerQueryDataTable();
        private readonly NodeWatchDataSet.tbl_NodeToPowerQueryDataTable tblNodeToPowerQuery = new NodeWatchDataSet.tbl_NodeToPowerQueryDataTable();
        /// <summary>
        /// The WMI and SNMP helper objects are created once per form instance and live as long as
        /// the form.
        /// </summary>
        private readonly cl_WMISelect chooseWMI = new cl_WMISelect();
        private readonly clSNMPTableTools SNMPTableTools = new clSNMPTableTools();
        /// <summary>
        /// These four SNMP lookup adapters are public fields, so code outside the form can call
        /// their fill methods without going through the form.
        /// </summary>
        public SNMPDataSetTableAdapters.DIM_DeviceTypeTableAdapter DIM_DeviceTypeTableAdapter = new SNMPDataSetTableAdapters.DIM_DeviceTypeTableAdapter();
        public SNMPDataSetTableAdapters.DIM_ManufacturerTableAdapter DIM_ManufacturerTableAdapter = new SNMPDataSetTableAdapters.DIM_ManufacturerTableAdapter();
        public SNMPDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter DIM_SNMPTempGroupTableAdapter = new SNMPDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter();
        public SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter DIM_SNMPQueryGroupTableAdapter = new SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter();
        private readonly clDocuments Document = new clDocuments();
        /// <summary>
        /// An 11 point bold font is created once for the form and reused wherever DocumentFont is
        /// referenced, so no new Font object is needed on each use.
        /// </summary>
        private readonly Font DocumentFont = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);
        /// <summary>
        /// TestPort and Services are public and mutable, so other objects can read or replace them
        /// while the form is open.
        /// </summary>
        public clPortscan TestPort = new clPortscan();
        public List<string> Services = new List<string>();
        /// <summary>
        /// The SecureString starts empty; characters have to be appended before it holds a
        /// password.
        /// </summary>
        private SecureString ConnPW = new SecureString();
        /// <summary>
        /// Starts as true, so until some code sets it to false, any check of it reports that a
        /// document refresh is due.
        /// </summary>
        private bool DocumentRefreshRequired = true;
        /// <summary>
        /// The documents window is created together with this form, not when it is first shown.
        /// </summary>
        private FormDocuments frmDocument = new FormDocuments();
        private clState Status = new clState();
        private string FirstActiveIPAdress = "";
        #endregion
        #endregion

        //-------------------------------------------------------------------------------
        public FormNode()
        {
            // InitializeComponent must come first: in a WinForms form it creates the controls,
            // binding sources, adapters and dataset that every following line uses.
            InitializeComponent();

            // Each of these five labels is handed to clExtensions.asCheckBox with false, so all
            // five begin in the unchecked state.
            clExtensions.asCheckBox(lblActive, false);
            clExtensions.asCheckBox(lblIsNew, false);
            clExtensions.asCheckBox(lblMaintenance, false);
            clExtensions.asCheckBox(lblCriticlSystem, false);
            clExtensions.asCheckBox(lblWMI, false);

            //------ Loading TableAdadapter's -----------
            //------ connecting it with the graphic "tabelle" ------
            //------ the sequence of all table's ------------------

            ContractType.DataSource = scContractType.getTable;
            // The combo shows the Display column of scContractType.getTable and stores the
            // matching ID column as its selected value.
            ContractType.DisplayMember = "Display";
            ContractType.ValueMember = "ID";

            // The group table is filled before the combo is bound, so the lookup rows are in place
            // when the combo takes them through dIMGroupBindingSource; GroupName is shown and GPId
            // is the stored value.
            dIM_GroupTableAdapter.FillWithStandardGroup(nodeWatchDataSet.DIM_Group);
            groupFK.DataSource = dIMGroupBindingSource;
            groupFK.DisplayMember = "GroupName";
            groupFK.ValueMember = "GPId";

            // Same pattern as the groups: fill DIM_Location, then show LocationName and store
            // LCId.
            dIM_LocationTableAdapter.FillWithStandardLocation(nodeWatchDataSet.DIM_Location);
            locationFK.DataSource = dIMLocationBindingSource;
            locationFK.DisplayMember = "LocationName";
            locationFK.ValueMember = "LCId";

            // With ClearBeforeFill off, the Fill below appends to the rows already in DIM_Page
            // instead of emptying the table, which is what lets the placeholder row survive.
            dIM_PageTableAdapter.ClearBeforeFill = false;
            // Because the Fill no longer clears, the table is emptied here by hand; otherwise a
            // second pass through this code would append a second copy of every page.
            nodeWatchDataSet.DIM_Page.Clear();
            // AcceptChanges acts on the whole dataset, so it also commits the group and location
            // rows loaded above and marks them all as unchanged.
            nodeWatchDataSet.AcceptChanges();
            // Rows.Add takes the values by position in the table's column order, so these three
            // values must line up with the first three columns of DIM_Page; this row gives the
            // page combo a "-" choice next to the loaded pages.
            nodeWatchDataSet.DIM_Page.Rows.Add(0, "-", 0); // Empty Entry
            // Appends the stored pages after the placeholder; with clearing off, the placeholder
            // added just before is kept.
            dIM_PageTableAdapter.Fill(nodeWatchDataSet.DIM_Page);
            pageFK.DataSource = dIM_PageBindingSource;
            pageFK.DisplayMember = "Page";
            pageFK.ValueMember = "PGId";

            // Notifications are filled first and the two extra rows are added afterwards, so they
            // come after the database rows; unlike DIM_Page, ClearBeforeFill is not switched off
            // here.
            tbl_NotificationTableAdapter.Fill(nodeWatchDataSet.tbl_Notification);
            // NewRow builds a row with the table's schema but does not attach it; it only joins
            // the table once Rows.Add is called.
            DataRow NewRow = nodeWatchDataSet.tbl_Notification.NewRow();
            // NoID 0 is the entry whose text says no notification is sent; Recipient is the text
            // shown in the combo.
            NewRow["NoID"] = 0;
            NewRow["Recipient"] = "Aus";
            NewRow["EMailAddress"] = "Keine Benachrichtigung senden";
            NewRow["Subject"] = "";
            nodeWatchDataSet.tbl_Notification.Rows.Add(NewRow);
            NewRow = nodeWatchDataSet.tbl_Notification.NewRow();
            // A second extra row with NoID -1, labelled Standard, is added the same way and is
            // used as the standard notification entry.
            NewRow["NoID"] = -1;
            NewRow["Recipient"] = "Standard";
            NewRow["EMailAddress"] = "Standardbenachrichtigung";
            NewRow["Subject"] = "";
            nodeWatchDataSet.tbl_Notification.Rows.Add(NewRow);
            // The binding source sorts by NoID ascending, so the two extra rows come first
            // whatever their insertion order: with stored ids 3 and 7 the list reads -1, 0, 3, 7.
            notification.DataSource = tbl_NotificationBindingSource;
            tbl_NotificationBindingSource.Sort = "NoID asc";
            notification.DisplayMember = "Recipient";
            // The selected value is the NoID, so a node holding 0 or -1 selects one of the two
            // extra rows, not a recipient from the database.
            notification.ValueMember = "NoID";

            // Both emergency tables are loaded into the dataset without a binding to any control
            // here.
            tbl_EmergencyTableAdapter.Fill(nodeWatchDataSet.tbl_Emergency);
            tbl_NodeToEmergencyTableAdapter.Fill(nodeWatchDataSet.tbl_NodeToEmergency);

            // Auth rows come from the adapter's FillWithStandardAuth method; the combo shows Name
            // and stores AuthId.
            tbl_AuthTableAdapter.FillWithStandardAuth(nodeWatchDataSet.tbl_Auth);
            authFK.DataSource = tblAuthBindingSource;
            authFK.DisplayMember = "Name";
            authFK.ValueMember = "AuthId";

            // Filled now because bindingPrtGp, created further down for the port group combo
            // column, reads DIM_Portgroup from this same dataset.
            dIM_PortgroupTableAdapter.FillByWithStandardPortGroup(nodeWatchDataSet.DIM_Portgroup);

            //Unterstreichung der Zeile
            clExtensions.Underline(nodenameLabel, scSettings.ColorUnderline);
            clExtensions.Underline(locationFKLabel, scSettings.ColorUnderline);
            clExtensions.Underline(groupFKLabel, scSettings.ColorUnderline);
            clExtensions.Underline(activeLabel, scSettings.ColorUnderline);
            clExtensions.Underline(descriptionLabel, scSettings.ColorUnderline);
            clExtensions.Underline(pageFKLabel, scSettings.ColorUnderline);
            clExtensions.Underline(notificationLabel, scSettings.ColorUnderline);
            clExtensions.Underline(netNameLabel, scSettings.ColorUnderline);
            clExtensions.Underline(lblLocation, scSettings.ColorUnderline);
            clExtensions.Underline(serviceTagLabel, scSettings.ColorUnderline);
            clExtensions.Underline(nSortLabel, scSettings.ColorUnderline);
            clExtensions.Underline(nodetypeLabel, scSettings.ColorUnderline);
            clExtensions.Underline(lblOfflineTimeTable, scSettings.ColorUnderline);
            clExtensions.Underline(lblNodeModell, scSettings.ColorUnderline);
            clExtensions.Underline(lblManufacturer, scSettings.ColorUnderline);
            clExtensions.Underline(lblDevType, scSettings.ColorUnderline);
            clExtensions.Underline(lblSerial, scSettings.ColorUnderline);
            clExtensions.Underline(lblSNMPPort, scSettings.ColorUnderline);
            clExtensions.Underline(lblSNMPVersion, scSettings.ColorUnderline);
            clExtensions.Underline(lblCommunity, scSettings.ColorUnderline);
            clExtensions.Underline(lblUsername, scSettings.ColorUnderline);
            clExtensions.Underline(lblAuth, scSettings.ColorUnderline);
            clExtensions.Underline(lblPrivacy, scSettings.ColorUnderline);
            clExtensions.Underline(lblZuordnung, scSettings.ColorUnderline);
            clExtensions.Underline(lblCriticalSystemText, scSettings.ColorUnderline);
            clExtensions.Underline(lblNodeID, scSettings.ColorUnderline);
            clExtensions.Underline(lblAnmeldeinfo, scSettings.ColorUnderline);

            //------ disks ---------- 
            #region ======= disks

            //
            // tbl_DisksDataGridView
            //
            DataGridViewTextBoxColumn disksDiskIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn diskNodeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn diskIPIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn diskActiveDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn diskDriveLetterDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn diskExcludeDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn dskValue1DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dskEntity1DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dskValue2DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dskEntity2DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // 
            // tbl_DisksDataGridView
            // 
            tbl_DisksDataGridView.AllowUserToAddRows = false;
            // Turning off automatic columns means only the columns added below appear, each tied
            // to its data column by DataPropertyName; data columns without a matching grid column
            // are not shown.
            tbl_DisksDataGridView.AutoGenerateColumns = false;
            tbl_DisksDataGridView.BackgroundColor = SystemColors.Info;
            tbl_DisksDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // AddRange fixes the display order; the three key columns come first but are hidden,
            // so users see Aktiv, Disk, Ausschluss and the two threshold and unit pairs.
            tbl_DisksDataGridView.Columns.AddRange(
                disksDiskIDDataGridViewTextBoxColumn,
                diskNodeIDDataGridViewTextBoxColumn,
                diskIPIdDataGridViewTextBoxColumn,
                diskActiveDataGridViewCheckBoxColumn,
                diskDriveLetterDataGridViewTextBoxColumn,
                diskExcludeDataGridViewCheckBoxColumn,
                dskValue1DataGridViewTextBoxColumn,
                dskEntity1DataGridViewTextBoxColumn,
                dskValue2DataGridViewTextBoxColumn,
                dskEntity2DataGridViewTextBoxColumn);
            tbl_DisksDataGridView.Name = "tbl_DisksDataGridView";
            tbl_DisksDataGridView.TabIndex = 3;
            // 
            // disksDiskIDDataGridViewTextBoxColumn
            // 
            disksDiskIDDataGridViewTextBoxColumn.DataPropertyName = "DiskId";
            // The key columns stay in the grid only so each row keeps its DiskId, NodeID and IPId;
            // FillWeight and Width have no visible effect while Visible is false.
            disksDiskIDDataGridViewTextBoxColumn.FillWeight = 10F;
            disksDiskIDDataGridViewTextBoxColumn.HeaderText = "DiskId";
            disksDiskIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            disksDiskIDDataGridViewTextBoxColumn.Name = "diskDiskID";
            // Hidden, not removed: a column that is removed would no longer be in the grid at all,
            // while a hidden one still exists for code to read.
            disksDiskIDDataGridViewTextBoxColumn.Visible = false;
            disksDiskIDDataGridViewTextBoxColumn.Width = 10;
            // 
            // diskNodeIDDataGridViewTextBoxColumn
            // 
            diskNodeIDDataGridViewTextBoxColumn.DataPropertyName = "NodeID";
            diskNodeIDDataGridViewTextBoxColumn.FillWeight = 10F;
            diskNodeIDDataGridViewTextBoxColumn.HeaderText = "NodeID";
            diskNodeIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            diskNodeIDDataGridViewTextBoxColumn.Name = "diskNodeID";
            diskNodeIDDataGridViewTextBoxColumn.Visible = false;
            diskNodeIDDataGridViewTextBoxColumn.Width = 10;
            // 
            // diskIPIdDataGridViewTextBoxColumn
            // 
            diskIPIdDataGridViewTextBoxColumn.DataPropertyName = "IPId";
            diskIPIdDataGridViewTextBoxColumn.FillWeight = 10F;
            diskIPIdDataGridViewTextBoxColumn.HeaderText = "IPId";
            diskIPIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            diskIPIdDataGridViewTextBoxColumn.Name = "diskIPId";
            diskIPIdDataGridViewTextBoxColumn.Visible = false;
            diskIPIdDataGridViewTextBoxColumn.Width = 10;
            // 
            // diskActiveDataGridViewCheckBoxColumn
            // 
            diskActiveDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            // FillWeight only counts for columns in Fill mode; the fixed Width decides the size
            // otherwise.
            diskActiveDataGridViewCheckBoxColumn.FillWeight = 40F;
            diskActiveDataGridViewCheckBoxColumn.HeaderText = "Aktiv";
            diskActiveDataGridViewCheckBoxColumn.Name = "diskActive";
            diskActiveDataGridViewCheckBoxColumn.Width = 40;
            // 
            // diskDriveLetterDataGridViewTextBoxColumn
            // 
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            // The drive letter cells get their own style, centered at the top and drawn in bold
            // 8.25 point, so the letter stands out from the other cells.
            diskDriveLetterDataGridViewTextBoxColumn.DataPropertyName = "DriveLetter";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            diskDriveLetterDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            diskDriveLetterDataGridViewTextBoxColumn.FillWeight = 40F;
            diskDriveLetterDataGridViewTextBoxColumn.HeaderText = "Disk";
            // Two characters fit a letter and its colon, for example "C:", but since the column is
            // read-only below, the limit never comes into play for the user.
            diskDriveLetterDataGridViewTextBoxColumn.MaxInputLength = 2;
            diskDriveLetterDataGridViewTextBoxColumn.Name = "diskDriveLetter";
            diskDriveLetterDataGridViewTextBoxColumn.ReadOnly = true;
            diskDriveLetterDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            diskDriveLetterDataGridViewTextBoxColumn.Width = 40;
            // 
            // diskExcludeDataGridViewCheckBoxColumn
            // 
            diskExcludeDataGridViewCheckBoxColumn.DataPropertyName = "Exclude";
            // Fill mode lets this column take whatever width the other columns leave, sharing it
            // by FillWeight with any other Fill columns.
            diskExcludeDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            diskExcludeDataGridViewCheckBoxColumn.FillWeight = 40F;
            diskExcludeDataGridViewCheckBoxColumn.HeaderText = "Ausschluss";
            diskExcludeDataGridViewCheckBoxColumn.Name = "diskExclude";
            diskExcludeDataGridViewCheckBoxColumn.Width = 40;
            // 
            // dskValue1DataGridViewTextBoxColumn
            // 
            dskValue1DataGridViewTextBoxColumn.DataPropertyName = "ThresholdPercent1";
            // Reading DefaultCellStyle creates the style when none exists, so setting BackColor
            // directly is valid; the LemonChiffon background marks the two threshold pairs.
            dskValue1DataGridViewTextBoxColumn.DefaultCellStyle.BackColor = Color.LemonChiffon;
            dskValue1DataGridViewTextBoxColumn.FillWeight = 60F;
            dskValue1DataGridViewTextBoxColumn.HeaderText = "Grenze1";
            dskValue1DataGridViewTextBoxColumn.Name = "dskValue1";
            dskValue1DataGridViewTextBoxColumn.Width = 60;
            // Up to 14 characters can be typed as the first threshold, which is bound to
            // ThresholdPercent1.
            dskValue1DataGridViewTextBoxColumn.MaxInputLength = 14;
            // 
            // dskEntity1DataGridViewTextBoxColumn
            // 
            dskEntity1DataGridViewTextBoxColumn.DataPropertyName = "Entity1";
            dskEntity1DataGridViewTextBoxColumn.DefaultCellStyle.BackColor = Color.LemonChiffon;
            // The unit column is read-only and cannot be sorted, so users change only the
            // threshold value next to it; the tooltip labels it as the size unit.
            dskEntity1DataGridViewTextBoxColumn.HeaderText = "GE";
            dskEntity1DataGridViewTextBoxColumn.MaxInputLength = 2;
            dskEntity1DataGridViewTextBoxColumn.Name = "dskEntity1";
            dskEntity1DataGridViewTextBoxColumn.ReadOnly = true;
            dskEntity1DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            dskEntity1DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dskEntity1DataGridViewTextBoxColumn.ToolTipText = "Größeneinheit";
            dskEntity1DataGridViewTextBoxColumn.Width = 40;
            // 
            // dskValue2DataGridViewTextBoxColumn
            // 
            dskValue2DataGridViewTextBoxColumn.DataPropertyName = "ThresholdPercent2";
            // The second threshold repeats the first one's settings and is bound to
            // ThresholdPercent2 and Entity2.
            dskValue2DataGridViewTextBoxColumn.DefaultCellStyle.BackColor = Color.LemonChiffon;
            dskValue2DataGridViewTextBoxColumn.FillWeight = 60F;
            dskValue2DataGridViewTextBoxColumn.HeaderText = "Grenze2";
            dskValue2DataGridViewTextBoxColumn.MaxInputLength = 14;
            dskValue2DataGridViewTextBoxColumn.Name = "dskValue2";
            dskValue2DataGridViewTextBoxColumn.Width = 60;
            // 
            // dskEntity2DataGridViewTextBoxColumn
            // 
            dskEntity2DataGridViewTextBoxColumn.DataPropertyName = "Entity2";
            dskEntity2DataGridViewTextBoxColumn.DefaultCellStyle.BackColor = Color.LemonChiffon;
            dskEntity2DataGridViewTextBoxColumn.HeaderText = "GE";
            dskEntity2DataGridViewTextBoxColumn.MaxInputLength = 2;
            dskEntity2DataGridViewTextBoxColumn.Name = "dskEntity2";
            // Read-only like Entity1; the unit for the second threshold cannot be typed into the
            // grid.
            dskEntity2DataGridViewTextBoxColumn.ReadOnly = true;
            dskEntity2DataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            dskEntity2DataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dskEntity2DataGridViewTextBoxColumn.ToolTipText = "Größeneinheit";
            dskEntity2DataGridViewTextBoxColumn.Width = 40;
            #endregion
            //----- services ------
            #region ======= services

            //
            // tbl_ServicesDataGridView
            //
            DataGridViewTextBoxColumn svcServiceIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // The services grid follows the disks pattern: hidden key columns, then the visible
            // Aktiv, Dienstname, Beschreibung and Start columns.
            DataGridViewTextBoxColumn svcNodeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn svcIPIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn svcActiveDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn svcServiceNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn svcDescriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn svcStartDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            // 
            // tbl_ServicesDataGridView
            // 
            tbl_ServicesDataGridView.AllowUserToAddRows = false;
            // Columns are again built by hand; without this setting the grid would also generate
            // columns from the bound table.
            tbl_ServicesDataGridView.AutoGenerateColumns = false;
            tbl_ServicesDataGridView.BackgroundColor = SystemColors.Info;
            tbl_ServicesDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_ServicesDataGridView.Columns.AddRange(
                svcServiceIDDataGridViewTextBoxColumn,
                svcNodeIDDataGridViewTextBoxColumn,
                svcIPIdDataGridViewTextBoxColumn,
                svcActiveDataGridViewCheckBoxColumn,
                svcServiceNameDataGridViewTextBoxColumn,
                svcDescriptionDataGridViewTextBoxColumn,
                svcStartDataGridViewCheckBoxColumn);
            tbl_ServicesDataGridView.Name = "tbl_ServicesDataGridView";
            tbl_ServicesDataGridView.TabIndex = 4;
            // 
            // svcServiceIDDataGridViewTextBoxColumn
            // 
            svcServiceIDDataGridViewTextBoxColumn.DataPropertyName = "ServiceIDId";
            // The data property name is ServiceIDId, so the bound table must have a column with
            // exactly that name for the hidden key to be filled.
            svcServiceIDDataGridViewTextBoxColumn.FillWeight = 10F;
            svcServiceIDDataGridViewTextBoxColumn.HeaderText = "ServiceIDId";
            svcServiceIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            svcServiceIDDataGridViewTextBoxColumn.Name = "svcServiceID";
            svcServiceIDDataGridViewTextBoxColumn.Visible = false;
            svcServiceIDDataGridViewTextBoxColumn.Width = 10;
            // 
            // svcNodeIDDataGridViewTextBoxColumn
            // 
            svcNodeIDDataGridViewTextBoxColumn.DataPropertyName = "NodeID";
            svcNodeIDDataGridViewTextBoxColumn.FillWeight = 10F;
            svcNodeIDDataGridViewTextBoxColumn.HeaderText = "NodeID";
            svcNodeIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            svcNodeIDDataGridViewTextBoxColumn.Name = "svcNodeID";
            svcNodeIDDataGridViewTextBoxColumn.ReadOnly = true;
            svcNodeIDDataGridViewTextBoxColumn.Visible = false;
            svcNodeIDDataGridViewTextBoxColumn.Width = 10;
            // 
            // svcIPIdDataGridViewTextBoxColumn
            // 
            svcIPIdDataGridViewTextBoxColumn.DataPropertyName = "IPId";
            svcIPIdDataGridViewTextBoxColumn.FillWeight = 10F;
            svcIPIdDataGridViewTextBoxColumn.HeaderText = "IPId";
            svcIPIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            svcIPIdDataGridViewTextBoxColumn.Name = "svcIPId";
            svcIPIdDataGridViewTextBoxColumn.Visible = false;
            svcIPIdDataGridViewTextBoxColumn.Width = 10;
            // 
            // svcActiveDataGridViewCheckBoxColumn
            // 
            svcActiveDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            svcActiveDataGridViewCheckBoxColumn.FillWeight = 40F;
            svcActiveDataGridViewCheckBoxColumn.HeaderText = "Aktiv";
            svcActiveDataGridViewCheckBoxColumn.Name = "svcActive";
            svcActiveDataGridViewCheckBoxColumn.Width = 40;
            // 
            // svcServiceNameDataGridViewTextBoxColumn
            // 
            svcServiceNameDataGridViewTextBoxColumn.DataPropertyName = "ServiceName";
            // The service name is read-only; only the checkboxes and the description can be
            // changed in this grid.
            svcServiceNameDataGridViewTextBoxColumn.HeaderText = "Dienstname";
            svcServiceNameDataGridViewTextBoxColumn.Name = "svcServiceName";
            svcServiceNameDataGridViewTextBoxColumn.ReadOnly = true;
            svcServiceNameDataGridViewTextBoxColumn.FillWeight = 40F;
            // DisplayedCells sizes the column to the longest name currently visible, so the width
            // can change while scrolling.
            svcServiceNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // 
            // svcDescriptionDataGridViewTextBoxColumn
            // 
            svcDescriptionDataGridViewTextBoxColumn.DataPropertyName = "SvcDescription";
            svcDescriptionDataGridViewTextBoxColumn.FillWeight = 40F;
            svcDescriptionDataGridViewTextBoxColumn.HeaderText = "Beschreibung";
            // Descriptions are capped at 255 characters and the column fills the leftover width.
            svcDescriptionDataGridViewTextBoxColumn.MaxInputLength = 255;
            svcDescriptionDataGridViewTextBoxColumn.Name = "svcDescription";
            svcDescriptionDataGridViewTextBoxColumn.Width = 180;
            svcDescriptionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // svcStartDataGridViewCheckBoxColumn
            // 
            svcStartDataGridViewCheckBoxColumn.DataPropertyName = "Start";
            // The tooltip tells the user that a checked box means the service is started
            // automatically when it stops.
            svcStartDataGridViewCheckBoxColumn.HeaderText = "Start";
            svcStartDataGridViewCheckBoxColumn.Name = "svcStart";
            svcStartDataGridViewCheckBoxColumn.ToolTipText = "Dienst automatisch starten wenn er beendet wird";
            svcStartDataGridViewCheckBoxColumn.Width = 45;
            #endregion
            //----- processes -----
            #region ======= processes

            //
            // tbl_ProcessesDataGridView
            //
            DataGridViewTextBoxColumn prcPRIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn prcNodeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn prcIPIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn prcActiveDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn prcProcessNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn prcProcCActiveDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewCheckBoxColumn prcKillPRCDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn prcProcessDescriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // 
            // tbl_ProcessesDataGridView
            // 
            tbl_ProcessesDataGridView.AllowUserToAddRows = true;
            // Unlike the disks and services grids, this one keeps the new-row line enabled, so
            // processes can be typed in by hand; the hidden key columns of such a row get no value
            // from the user.
            tbl_ProcessesDataGridView.AutoGenerateColumns = false;
            tbl_ProcessesDataGridView.BackgroundColor = SystemColors.Info;
            tbl_ProcessesDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_ProcessesDataGridView.Columns.AddRange(
                prcPRIdDataGridViewTextBoxColumn,
                prcNodeIDDataGridViewTextBoxColumn,
                prcIPIdDataGridViewTextBoxColumn,
                prcActiveDataGridViewCheckBoxColumn,
                prcProcessNameDataGridViewTextBoxColumn,
                prcProcCActiveDataGridViewCheckBoxColumn,
                prcKillPRCDataGridViewCheckBoxColumn,
                prcProcessDescriptionDataGridViewTextBoxColumn);
            tbl_ProcessesDataGridView.Name = "tbl_ProcessesDataGridView";
            tbl_ProcessesDataGridView.TabIndex = 41;
            // 
            // prcPRIdDataGridViewTextBoxColumn
            // 
            prcPRIdDataGridViewTextBoxColumn.DataPropertyName = "PRId";
            prcPRIdDataGridViewTextBoxColumn.FillWeight = 10F;
            prcPRIdDataGridViewTextBoxColumn.HeaderText = "PRId";
            prcPRIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            prcPRIdDataGridViewTextBoxColumn.Name = "prcPRId";
            // PRId is both hidden and read-only, so the key of an existing process row cannot be
            // changed through the grid.
            prcPRIdDataGridViewTextBoxColumn.ReadOnly = true;
            prcPRIdDataGridViewTextBoxColumn.Visible = false;
            prcPRIdDataGridViewTextBoxColumn.Width = 10;
            // 
            // prcNodeIDDataGridViewTextBoxColumn
            // 
            prcNodeIDDataGridViewTextBoxColumn.DataPropertyName = "NodeID";
            prcNodeIDDataGridViewTextBoxColumn.FillWeight = 10F;
            prcNodeIDDataGridViewTextBoxColumn.HeaderText = "NodeID";
            prcNodeIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            prcNodeIDDataGridViewTextBoxColumn.Name = "prcNodeID";
            prcNodeIDDataGridViewTextBoxColumn.Visible = false;
            prcNodeIDDataGridViewTextBoxColumn.Width = 10;
            // 
            // prcIPIdDataGridViewTextBoxColumn
            // 
            prcIPIdDataGridViewTextBoxColumn.DataPropertyName = "IPId";
            prcIPIdDataGridViewTextBoxColumn.FillWeight = 10F;
            prcIPIdDataGridViewTextBoxColumn.HeaderText = "IPId";
            prcIPIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            prcIPIdDataGridViewTextBoxColumn.Name = "prcIPId";
            prcIPIdDataGridViewTextBoxColumn.Visible = false;
            prcIPIdDataGridViewTextBoxColumn.Width = 10;
            // 
            // prcActiveDataGridViewCheckBoxColumn
            // 
            prcActiveDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            prcActiveDataGridViewCheckBoxColumn.FillWeight = 40F;
            prcActiveDataGridViewCheckBoxColumn.HeaderText = "Aktiv";
            prcActiveDataGridViewCheckBoxColumn.Name = "prcActive";
            prcActiveDataGridViewCheckBoxColumn.Width = 40;
            // 
            // prcProcessNameDataGridViewTextBoxColumn
            // 
            prcProcessNameDataGridViewTextBoxColumn.DataPropertyName = "ProcessName";
            prcProcessNameDataGridViewTextBoxColumn.HeaderText = "ProcessName";
            prcProcessNameDataGridViewTextBoxColumn.Name = "prcProcessName";
            // The tooltip tells users that a name may be given in a wildcard form such as *Notep*.
            prcProcessNameDataGridViewTextBoxColumn.ToolTipText = "Namen können auch in der Form *Notep* angegeben werden!";
            // 
            // prcProcCActiveDataGridViewCheckBoxColumn
            // 
            prcProcCActiveDataGridViewCheckBoxColumn.DataPropertyName = "ProcCActive";
            // According to its tooltip, checking ProcCActive turns the check around: a warning is
            // raised when the process is running.
            prcProcCActiveDataGridViewCheckBoxColumn.ToolTipText = "Aktiv = warnen, wenn Prozess Aktiv ist!";
            prcProcCActiveDataGridViewCheckBoxColumn.FillWeight = 80F;
            prcProcCActiveDataGridViewCheckBoxColumn.HeaderText = "Proz.Aktiv";
            prcProcCActiveDataGridViewCheckBoxColumn.Name = "prcProcCActive";
            prcProcCActiveDataGridViewCheckBoxColumn.Width = 80;
            // 
            // prcKillPRCDataGridViewCheckBoxColumn
            // 
            prcKillPRCDataGridViewCheckBoxColumn.DataPropertyName = "KillPRC";
            // According to its tooltip, KillPRC ends the process when it becomes active; its Width
            // of 40 sets the size, FillWeight 80 does not.
            prcKillPRCDataGridViewCheckBoxColumn.ToolTipText = "Aktiv = Beendet einen Prozess, wenn er aktiv wird!";
            prcKillPRCDataGridViewCheckBoxColumn.FillWeight = 80F;
            prcKillPRCDataGridViewCheckBoxColumn.HeaderText = "Kill";
            prcKillPRCDataGridViewCheckBoxColumn.Name = "prcKillPRC";
            prcKillPRCDataGridViewCheckBoxColumn.Width = 40;
            // 
            // prcProcessDescriptionDataGridViewTextBoxColumn
            // 
            prcProcessDescriptionDataGridViewTextBoxColumn.DataPropertyName = "ProcessDescription";
            // The description takes up to 255 characters; the header text is kept exactly as shown
            // to users.
            prcProcessDescriptionDataGridViewTextBoxColumn.FillWeight = 150F;
            prcProcessDescriptionDataGridViewTextBoxColumn.HeaderText = "Bechreibung";
            prcProcessDescriptionDataGridViewTextBoxColumn.MaxInputLength = 255;
            prcProcessDescriptionDataGridViewTextBoxColumn.Name = "prcProcessDescription";
            prcProcessDescriptionDataGridViewTextBoxColumn.Width = 150;
            #endregion
            //----- eventlogwatch -----
            #region ======= eventlogwatch

            //
            // tbl_EventLogProtocolDataGridView
            //
            DataGridViewTextBoxColumn evtELPIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // The event log grid lists protocols per node; the WAId combo and the unbound Events
            // button are its only interactive parts besides Aktiv.
            DataGridViewTextBoxColumn evtNodeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn evtIPIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn evtActiveDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn evtProtocolNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // scComboBoxColumn: Mono's combo cells show the stored id, not the name (scComboBoxColumn.cs).
            DataGridViewComboBoxColumn evtWAIdDataGridViewComboBoxColumn = new scComboBoxColumn();
            BindingSource BindingWA = new BindingSource(components);
            DataGridViewTextBoxColumn evtRecLastReadDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewButtonColumn evtEventsDataGridViewTextBoxColumn = new DataGridViewButtonColumn();
            // 
            // tbl_EventLogProtocolDataGridView
            // 
            tbl_EventLogProtocolDataGridView.AllowUserToAddRows = false;
            // Adding rows is disabled, so new protocols cannot be typed into the grid; the same
            // setting is repeated after the handler is attached.
            tbl_EventLogProtocolDataGridView.AutoGenerateColumns = false;
            tbl_EventLogProtocolDataGridView.BackgroundColor = SystemColors.Info;
            tbl_EventLogProtocolDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_EventLogProtocolDataGridView.Columns.AddRange(
                evtELPIdDataGridViewTextBoxColumn,
                evtNodeIDDataGridViewTextBoxColumn,
                evtIPIdDataGridViewTextBoxColumn,
                evtActiveDataGridViewCheckBoxColumn,
                evtProtocolNameDataGridViewTextBoxColumn,
                evtWAIdDataGridViewComboBoxColumn,
                evtRecLastReadDataGridViewTextBoxColumn,
                evtEventsDataGridViewTextBoxColumn);
            tbl_EventLogProtocolDataGridView.Name = "tbl_EventLogProtocolDataGridView";
            tbl_EventLogProtocolDataGridView.TabIndex = 49;
            // Every cell click in this grid, including clicks on the Events buttons, goes to
            // evtEventLogCellClick, which has to tell the button column apart from the others.
            tbl_EventLogProtocolDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(evtEventLogCellClick);
            tbl_EventLogProtocolDataGridView.AllowUserToAddRows = false;

            // 
            // evtELPIdDataGridViewTextBoxColumn
            // 
            evtELPIdDataGridViewTextBoxColumn.DataPropertyName = "ELPId";
            evtELPIdDataGridViewTextBoxColumn.FillWeight = 10F;
            evtELPIdDataGridViewTextBoxColumn.HeaderText = "ELPId";
            evtELPIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            evtELPIdDataGridViewTextBoxColumn.Name = "evtELPId";
            // The ELPId key is hidden and read-only, like the other grids' key columns.
            evtELPIdDataGridViewTextBoxColumn.ReadOnly = true;
            evtELPIdDataGridViewTextBoxColumn.Visible = false;
            evtELPIdDataGridViewTextBoxColumn.Width = 10;
            // 
            // evtNodeIDDataGridViewTextBoxColumn
            // 
            evtNodeIDDataGridViewTextBoxColumn.DataPropertyName = "NodeID";
            evtNodeIDDataGridViewTextBoxColumn.FillWeight = 10F;
            evtNodeIDDataGridViewTextBoxColumn.HeaderText = "NodeID";
            evtNodeIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            evtNodeIDDataGridViewTextBoxColumn.Name = "evtNodeID";
            evtNodeIDDataGridViewTextBoxColumn.Visible = false;
            evtNodeIDDataGridViewTextBoxColumn.Width = 10;
            // 
            // evtIPIdDataGridViewTextBoxColumn
            // 
            evtIPIdDataGridViewTextBoxColumn.DataPropertyName = "IPId";
            evtIPIdDataGridViewTextBoxColumn.FillWeight = 10F;
            evtIPIdDataGridViewTextBoxColumn.HeaderText = "IPId";
            evtIPIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            evtIPIdDataGridViewTextBoxColumn.Name = "evtIPId";
            evtIPIdDataGridViewTextBoxColumn.Visible = false;
            evtIPIdDataGridViewTextBoxColumn.Width = 10;
            // 
            // evtActiveDataGridViewCheckBoxColumn
            // 
            evtActiveDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            evtActiveDataGridViewCheckBoxColumn.FillWeight = 40F;
            evtActiveDataGridViewCheckBoxColumn.HeaderText = "Aktiv";
            evtActiveDataGridViewCheckBoxColumn.Name = "evtActive";
            evtActiveDataGridViewCheckBoxColumn.Width = 40;
            // 
            // evtProtocolNameDataGridViewTextBoxColumn
            // 
            evtProtocolNameDataGridViewTextBoxColumn.DataPropertyName = "ProtocolName";
            evtProtocolNameDataGridViewTextBoxColumn.HeaderText = "Protokoll";
            // The protocol name is limited to 30 characters, fills the free width and is
            // read-only, so only the state combo and the checkbox can be changed.
            evtProtocolNameDataGridViewTextBoxColumn.MaxInputLength = 30;
            evtProtocolNameDataGridViewTextBoxColumn.Name = "evtProtocolName";
            evtProtocolNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            evtProtocolNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // BindingWA
            //
            BindingWA.DataMember = "DIM_EventLogWatch";
            BindingWA.DataSource = nodeWatchDataSet;
            //
            // evtWAIdDataGridViewComboBoxColumn
            //
            evtWAIdDataGridViewComboBoxColumn.DisplayMember = "Display";
            evtWAIdDataGridViewComboBoxColumn.ValueMember = "ID";
            // The choices come from scEventLogState.getTable: Display is shown, ID is written to
            // the row's WAId field, so each stored WAId must match one of those IDs.
            evtWAIdDataGridViewComboBoxColumn.DataSource = scEventLogState.getTable;
            evtWAIdDataGridViewComboBoxColumn.DataPropertyName = "WAId";
            evtWAIdDataGridViewComboBoxColumn.HeaderText = "WAId";
            evtWAIdDataGridViewComboBoxColumn.Name = "evtWAId";
            evtWAIdDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            // Automatic sort mode lets users sort rows by clicking this header.
            evtWAIdDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // evtRecLastReadDataGridViewTextBoxColumn
            //
            evtRecLastReadDataGridViewTextBoxColumn.DataPropertyName = "RecLastRead";
            evtRecLastReadDataGridViewTextBoxColumn.HeaderText = "RecLastRead";
            evtRecLastReadDataGridViewTextBoxColumn.Name = "evtRecLastRead";
            // RecLastRead stays bound but hidden, so each row keeps that value without showing it.
            evtRecLastReadDataGridViewTextBoxColumn.Visible = false;
            // 
            // evtEventsDataGridViewTextBoxColumn
            // 
            evtEventsDataGridViewTextBoxColumn.HeaderText = "Events";
            evtEventsDataGridViewTextBoxColumn.Name = "evtEvents";
            evtEventsDataGridViewTextBoxColumn.Text = "Events";
            evtEventsDataGridViewTextBoxColumn.UseColumnTextForButtonValue = true;
            evtEventsDataGridViewTextBoxColumn.Width = 70;

            //
            //tbl_EventLogBindingSource
            //
            BindingSource BindingEvent = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)tbl_EventLogBindingSource).BeginInit();
            // The DataMember is the name of a relation, which makes the binding source list the
            // event log rows related to the current protocol instead of a whole table; BeginInit
            // and EndInit hold back the list rebuild until the setting is complete.
            tbl_EventLogBindingSource.DataMember = "FK_tbl_EventLogProtocol_tbl_EventLog";
            ((System.ComponentModel.ISupportInitialize)tbl_EventLogBindingSource).EndInit();
            #endregion
            //----- ipaddress -----
            #region ======= ipaddress

            //
            // tbl_IPAddressDataGridView
            //
            DataGridViewTextBoxColumn ipaddressIPIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // The IP address grid has only five columns: two hidden keys, Aktiv, the address and
            // the ICMP checkbox.
            DataGridViewTextBoxColumn ipaddressNodeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn ipaddressActiveDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn ipaddressIPAddressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn ipaddressICMPDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            // 
            // tbl_IPAddressDataGridView
            // 
            tbl_IPAddressDataGridView.AutoGenerateColumns = false;
            // Columns are built by hand here as well; AllowUserToAddRows is left unchanged, so new
            // addresses can be typed in as rows.
            tbl_IPAddressDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_IPAddressDataGridView.Columns.AddRange(
                ipaddressIPIdDataGridViewTextBoxColumn,
                ipaddressNodeIDDataGridViewTextBoxColumn,
                ipaddressActiveDataGridViewCheckBoxColumn,
                ipaddressIPAddressDataGridViewTextBoxColumn,
                ipaddressICMPDataGridViewCheckBoxColumn);
            tbl_IPAddressDataGridView.Name = "tbl_IPAddressDataGridView";
            // Full-row selection makes a click select the whole address row, not a single cell.
            tbl_IPAddressDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            tbl_IPAddressDataGridView.TabIndex = 2;
            // 
            // ipaddressIPIdDataGridViewTextBoxColumn
            // 
            ipaddressIPIdDataGridViewTextBoxColumn.DataPropertyName = "IPId";
            ipaddressIPIdDataGridViewTextBoxColumn.FillWeight = 10F;
            ipaddressIPIdDataGridViewTextBoxColumn.HeaderText = "IPId";
            ipaddressIPIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            ipaddressIPIdDataGridViewTextBoxColumn.Name = "ipaddressIPId";
            ipaddressIPIdDataGridViewTextBoxColumn.Width = 10;
            // IPId is hidden, but every row in this grid still carries the key the other grids'
            // IPId columns refer to.
            ipaddressIPIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // ipaddressNodeIDDataGridViewTextBoxColumn
            // 
            ipaddressNodeIDDataGridViewTextBoxColumn.DataPropertyName = "NodeID";
            ipaddressNodeIDDataGridViewTextBoxColumn.FillWeight = 10F;
            ipaddressNodeIDDataGridViewTextBoxColumn.HeaderText = "NodeID";
            ipaddressNodeIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            ipaddressNodeIDDataGridViewTextBoxColumn.Name = "ipaddressNodeID";
            ipaddressNodeIDDataGridViewTextBoxColumn.Width = 10;
            ipaddressNodeIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // ipaddressActiveDataGridViewCheckBoxColumn
            // 
            ipaddressActiveDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            ipaddressActiveDataGridViewCheckBoxColumn.FillWeight = 40F;
            ipaddressActiveDataGridViewCheckBoxColumn.HeaderText = "Aktiv";
            ipaddressActiveDataGridViewCheckBoxColumn.Name = "ipaddressActive";
            ipaddressActiveDataGridViewCheckBoxColumn.Width = 50;
            // 
            // ipaddressIPAddressDataGridViewTextBoxColumn
            // 
            ipaddressIPAddressDataGridViewTextBoxColumn.DataPropertyName = "IPAddress";
            // The address column has the largest FillWeight and is set to Fill, so it takes most
            // of the free width.
            ipaddressIPAddressDataGridViewTextBoxColumn.FillWeight = 300F;
            ipaddressIPAddressDataGridViewTextBoxColumn.HeaderText = "IPAddress or DNS";
            // Up to 100 characters are allowed because, as the header says, a DNS name can be
            // entered instead of an IP address.
            ipaddressIPAddressDataGridViewTextBoxColumn.MaxInputLength = 100;
            ipaddressIPAddressDataGridViewTextBoxColumn.Name = "ipaddressIPAddress";
            ipaddressIPAddressDataGridViewTextBoxColumn.Width = 300;
            ipaddressIPAddressDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // ipaddressICMPDataGridViewCheckBoxColumn
            // 
            ipaddressICMPDataGridViewCheckBoxColumn.DataPropertyName = "CheckICMP";
            // CheckICMP is a plain checkbox per address, kept next to Aktiv.
            ipaddressICMPDataGridViewCheckBoxColumn.FillWeight = 40F;
            ipaddressICMPDataGridViewCheckBoxColumn.HeaderText = "ICMP";
            ipaddressICMPDataGridViewCheckBoxColumn.Name = "ipaddressICMP";
            ipaddressICMPDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            ipaddressICMPDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            ipaddressICMPDataGridViewCheckBoxColumn.Width = 50;
            #endregion
            //----- tbl_Ports -----
            #region ======= tbl_Ports

            //
            // tbl_PortsDataGridView
            //
            DataGridViewTextBoxColumn portsIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // The ports grid combines two combo columns, group and protocol, with an exclude flag
            // and a port range from StartPort to EndPort.
            DataGridViewTextBoxColumn portsNNodeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn portsIPIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn portsActiveDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            // The group column uses scComboBoxColumn, like the event log state column, so its
            // cells show the group name instead of the stored id.
            DataGridViewComboBoxColumn portsGroupDataGridViewComboBoxColumn = new scComboBoxColumn();
            BindingSource bindingPrtGp = new BindingSource(components);
            // The protocol column is a plain combo with a fixed item list; it does not bind to any
            // data source.
            DataGridViewComboBoxColumn portsProtocolDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            DataGridViewCheckBoxColumn portsExcludeDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn portsStartPortDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn portsEndPortDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            // 
            // tbl_PortsDataGridView
            // 
            tbl_PortsDataGridView.AutoGenerateColumns = false;
            // As in the other grids, only the columns declared above are shown.
            tbl_PortsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tbl_PortsDataGridView.Columns.AddRange(
                portsIDDataGridViewTextBoxColumn,
                portsNNodeIDDataGridViewTextBoxColumn,
                portsIPIdDataGridViewTextBoxColumn,
                portsActiveDataGridViewCheckBoxColumn,
                portsGroupDataGridViewComboBoxColumn,
                portsProtocolDataGridViewComboBoxColumn,
                portsExcludeDataGridViewCheckBoxColumn,
                portsStartPortDataGridViewTextBoxColumn,
                portsEndPortDataGridViewTextBoxColumn);
            tbl_PortsDataGridView.Name = "tbl_PortsDataGridView";
            tbl_PortsDataGridView.TabIndex = 6;
            // 
            // portsIDDataGridViewTextBoxColumn
            // 
            portsIDDataGridViewTextBoxColumn.DataPropertyName = "Id";
            // Id, NodeID and IPId are hidden keys kept so each port row keeps its ids.
            portsIDDataGridViewTextBoxColumn.FillWeight = 10F;
            portsIDDataGridViewTextBoxColumn.HeaderText = "Id";
            portsIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            portsIDDataGridViewTextBoxColumn.Name = "portsID";
            portsIDDataGridViewTextBoxColumn.Width = 10;
            portsIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // portsNNodeIDDataGridViewTextBoxColumn
            // 
            portsNNodeIDDataGridViewTextBoxColumn.DataPropertyName = "NodeID";
            portsNNodeIDDataGridViewTextBoxColumn.FillWeight = 10F;
            portsNNodeIDDataGridViewTextBoxColumn.HeaderText = "NodeID";
            portsNNodeIDDataGridViewTextBoxColumn.MaxInputLength = 5;
            portsNNodeIDDataGridViewTextBoxColumn.Name = "portsNodeID";
            portsNNodeIDDataGridViewTextBoxColumn.Width = 10;
            portsNNodeIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // portsIPIdDataGridViewTextBoxColumn
            // 
            portsIPIdDataGridViewTextBoxColumn.DataPropertyName = "IPId";
            portsIPIdDataGridViewTextBoxColumn.FillWeight = 10F;
            portsIPIdDataGridViewTextBoxColumn.HeaderText = "IPId";
            portsIPIdDataGridViewTextBoxColumn.MaxInputLength = 5;
            portsIPIdDataGridViewTextBoxColumn.Name = "portsIPId";
            portsIPIdDataGridViewTextBoxColumn.Width = 10;
            portsIPIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // portsActiveDataGridViewCheckBoxColumn
            // 
            portsActiveDataGridViewCheckBoxColumn.DataPropertyName = "Active";
            portsActiveDataGridViewCheckBoxColumn.FillWeight = 40F;
            portsActiveDataGridViewCheckBoxColumn.HeaderText = "Aktiv";
            portsActiveDataGridViewCheckBoxColumn.Name = "portsActive";
            portsActiveDataGridViewCheckBoxColumn.Width = 50;
            //
            // bindingPrtGp
            //
            bindingPrtGp.DataMember = "DIM_Portgroup";
            // The binding source reads DIM_Portgroup from nodeWatchDataSet, which is why that
            // table is filled earlier in the constructor.
            bindingPrtGp.DataSource = nodeWatchDataSet;
            // 
            // portsGroupDataGridViewComboBoxColumn
            // 
            portsGroupDataGridViewComboBoxColumn.DataPropertyName = "Group";
            // The cell shows the Gruppe column of a port group and writes its PrtGPId into the
            // row's Group field.
            portsGroupDataGridViewComboBoxColumn.DataSource = bindingPrtGp;
            portsGroupDataGridViewComboBoxColumn.DisplayMember = "Gruppe";
            portsGroupDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            portsGroupDataGridViewComboBoxColumn.HeaderText = "Group";
            portsGroupDataGridViewComboBoxColumn.Name = "portsGroup";
            portsGroupDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            portsGroupDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            portsGroupDataGridViewComboBoxColumn.ValueMember = "PrtGPId";
            // The group name takes the remaining width of the ports grid.
            portsGroupDataGridViewComboBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // portsProtocolDataGridViewComboBoxColumn
            // 
            portsProtocolDataGridViewComboBoxColumn.DataPropertyName = "Protocol";
            // ComboBox display style draws the drop-down arrow in every cell, not only while the
            // cell is being edited.
            portsProtocolDataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            portsProtocolDataGridViewComboBoxColumn.FillWeight = 10060F;
            portsProtocolDataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
            portsProtocolDataGridViewComboBoxColumn.HeaderText = "Protokoll";
            // Only "TCP" and "UDP" are offered; a stored Protocol value outside these two strings
            // is not in the Items list, and the DataGridView reports that through its DataError
            // event.
            portsProtocolDataGridViewComboBoxColumn.Items.AddRange(new object[] { "TCP", "UDP" });
            portsProtocolDataGridViewComboBoxColumn.Name = "portsProtocol";
            portsProtocolDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            portsProtocolDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            portsProtocolDataGridViewComboBoxColumn.Width = 80;
            // 
            // portsExcludeDataGridViewCheckBoxColumn
            // 
            portsExcludeDataGridViewCheckBoxColumn.DataPropertyName = "Exclude";
            // Exclude is a checkbox per port row, 85 pixels wide.
            portsExcludeDataGridViewCheckBoxColumn.FillWeight = 40F;
            portsExcludeDataGridViewCheckBoxColumn.HeaderText = "Exclude";
            portsExcludeDataGridViewCheckBoxColumn.Name = "portsExclude";
            portsExcludeDataGridViewCheckBoxColumn.Width = 85;
            // 
            // portsStartPortDataGridViewTextBoxColumn
            // 
            portsStartPortDataGridViewTextBoxColumn.DataPropertyName = "StartPort";
            // The start port of the range; its header reads "von Port".
            portsStartPortDataGridViewTextBoxColumn.FillWeight = 60F;
            portsStartPortDataGridViewTextBoxColumn.HeaderText = "von Port";
            // Five characters are enough for the highest port number, 65535.
            portsStartPortDataGridViewTextBoxColumn.MaxInputLength = 5;
            portsStartPortDataGridViewTextBoxColumn.Name = "portsStartPort";
            portsStartPortDataGridViewTextBoxColumn.Width = 60;
            // 
            // portsEndPortDataGridViewTextBoxColumn
            // 
            portsEndPortDataGridViewTextBoxColumn.DataPropertyName = "EndPort";
            // The end of the range, limited to five characters like the start port.
            portsEndPortDataGridViewTextBoxColumn.FillWeight = 60F;
            portsEndPortDataGridViewTextBoxColumn.HeaderText = "bis Port";
            portsEndPortDataGridViewTextBoxColumn.MaxInputLength = 5;
            portsEndPortDataGridViewTextBoxColumn.Name = "portsEndPort";
            portsEndPortDataGridViewTextBoxColumn.Width = 60;
            #endregion
            //--------------- define Events -------------------------
            tbl_DisksDataGridView.CellFormatting += evtDisksDataGridView_CellFormatting;
            // The formatting handlers are subscribed once per form instance, after all columns
            // exist; two of them serve the SNMP grids dgvSNMP and dgvSNMP_Value, which are not
            // built in this constructor.
            tbl_PortsDataGridView.CellFormatting += evtPortsDataGridView_CellFormatting;
            dgvSNMP.CellFormatting += evtDgvSNMP_CellFormatting;
            dgvSNMP_Value.CellFormatting += evtDgvSNMPValue_CellFormatting;
        }
    }
}
