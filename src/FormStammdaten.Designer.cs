namespace NodeWatch
{
    partial class FormStammdaten
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nodeWatchDataSet = new NodeWatch.NodeWatchDataSet();
            this.sNMPDataSet = new NodeWatch.SNMPDataSet();
            this.dIM_LocationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_NetworksBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_GroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_PageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_PortgroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_PortGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_ManufacturerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_DeviceTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_SNMPTempGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_SNMPQueryGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_SNMPDispCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dIM_LocationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
            this.tbl_NetworksTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NetworksTableAdapter();
            this.dIM_GroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
            this.dIM_PageTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PageTableAdapter();
            this.dIM_PortgroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_PortgroupTableAdapter();
            this.tbl_PortGroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_PortGroupTableAdapter();
            this.dIM_ManufacturerTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_ManufacturerTableAdapter();
            this.dIM_DeviceTypeTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_DeviceTypeTableAdapter();
            this.dIM_DeviceTypeTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_DeviceTypeTableAdapter();
            this.dIM_SNMPTempGroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter();
            this.dIM_SNMPTempGroupTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter();
            this.dIM_SNMPQueryGroupTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter();
            this.dIM_SNMPQueryGroupTableAdapter1 = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter();
            this.dIM_SNMPDispCategoryTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.DIM_SNMPDispCategoryTableAdapter();
            this.tableAdapterManager = new NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager();
            this.tableAdapterManager1 = new NodeWatch.SNMPDataSetTableAdapters.TableAdapterManager();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelBody = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dgvLocation = new System.Windows.Forms.DataGridView();
            this.LCId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocUP = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LocDown = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLocUp = new System.Windows.Forms.Button();
            this.btnLocDown = new System.Windows.Forms.Button();
            this.btnAddLoc = new System.Windows.Forms.Button();
            this.btnDeleteLoc = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.dgvNetworks = new System.Windows.Forms.DataGridView();
            this.nWIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lCIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maskDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddNet = new System.Windows.Forms.Button();
            this.btnDeleteNet = new System.Windows.Forms.Button();
            this.btnClearNetwork = new System.Windows.Forms.Button();
            this.contextMenuLocation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvGroups = new System.Windows.Forms.DataGridView();
            this.grpGPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.GDown = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnGroupUp = new System.Windows.Forms.Button();
            this.btnGroupDown = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.txtDisplayGroup = new System.Windows.Forms.TextBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.cbDisplayGroup = new System.Windows.Forms.ComboBox();
            this.btnDeleteGroup = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.lblNodeGroup = new System.Windows.Forms.Label();
            this.dgvPage = new System.Windows.Forms.DataGridView();
            this.PGId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Page = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VisNodeCount = new NodeWatch.scComboBoxColumn();
            this.PSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn9 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn10 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPageUp = new System.Windows.Forms.Button();
            this.btnPageDown = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.txtNodeGroup = new System.Windows.Forms.TextBox();
            this.btnAddNodeGroup = new System.Windows.Forms.Button();
            this.cbNodeGroup = new System.Windows.Forms.ComboBox();
            this.btnDeleteNodeGroup = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvPortGroup = new System.Windows.Forms.DataGridView();
            this.pgPrtGPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddPortGroup = new System.Windows.Forms.Button();
            this.btnDeletePortGroup = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvPorts = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prtPrtGPId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prtActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prtProtocol = new NodeWatch.scComboBoxColumn();
            this.prtExclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prtStartPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prtEndPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddPort = new System.Windows.Forms.Button();
            this.btnDeletePort = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.dgvManufacturer = new System.Windows.Forms.DataGridView();
            this.dgvMFID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label11 = new System.Windows.Forms.Label();
            this.txtManufacturer = new System.Windows.Forms.TextBox();
            this.btnAddManufacturer = new System.Windows.Forms.Button();
            this.cbManufacturer = new System.Windows.Forms.ComboBox();
            this.btnDeleteManufacturer = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.dgvDevice = new System.Windows.Forms.DataGridView();
            this.dgvDTID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDeviceType = new System.Windows.Forms.TextBox();
            this.btnAddDeviceType = new System.Windows.Forms.Button();
            this.cbDeviceType = new System.Windows.Forms.ComboBox();
            this.btnDeleteDeviceType = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.dgvSNMPTempGroup = new System.Windows.Forms.DataGridView();
            this.dgvTGID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTemplate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn6 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSNMPTempGroup = new System.Windows.Forms.TextBox();
            this.btnAddTempGroup = new System.Windows.Forms.Button();
            this.cbSNMPTempGroup = new System.Windows.Forms.ComboBox();
            this.btnDeleteSNMPTempGroup = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.dgvSNMPInfoGroup = new System.Windows.Forms.DataGridView();
            this.dgvQGID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvQueryGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn8 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSNMPInfoGroup = new System.Windows.Forms.TextBox();
            this.btnAddSNMPInfoGroup = new System.Windows.Forms.Button();
            this.cbSNMPInfoGroup = new System.Windows.Forms.ComboBox();
            this.btnDeleteSNMPInfoGroup = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.dgvCategory = new System.Windows.Forms.DataGridView();
            this.dgvKTID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Category = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SORT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn12 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCategoryUp = new System.Windows.Forms.Button();
            this.btnCategoryDown = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSNMPCategory = new System.Windows.Forms.TextBox();
            this.btnAddCategory = new System.Windows.Forms.Button();
            this.btnDeleteCategory = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sNMPDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NetworksBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_PageBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_PortgroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_PortGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_ManufacturerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_DeviceTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_SNMPTempGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_SNMPQueryGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_SNMPDispCategoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNetworks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvManufacturer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSNMPTempGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSNMPInfoGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategory)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuLocation.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // nodeWatchDataSet
            // 
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sNMPDataSet
            // 
            this.sNMPDataSet.DataSetName = "SNMPDataSet";
            this.sNMPDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dIM_LocationBindingSource
            // 
            this.dIM_LocationBindingSource.DataMember = "DIM_Location";
            this.dIM_LocationBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // tbl_NetworksBindingSource
            // 
            this.tbl_NetworksBindingSource.DataMember = "tbl_Networks";
            this.tbl_NetworksBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_GroupBindingSource
            // 
            this.dIM_GroupBindingSource.DataMember = "DIM_Group";
            this.dIM_GroupBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_PageBindingSource
            // 
            this.dIM_PageBindingSource.DataMember = "DIM_Page";
            this.dIM_PageBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_PortgroupBindingSource
            // 
            this.dIM_PortgroupBindingSource.DataMember = "DIM_Portgroup";
            this.dIM_PortgroupBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // tbl_PortGroupBindingSource
            // 
            // The ports of the selected port group. Mono drops the relation of a source chained to a source whose list is
            // still empty (and then shows the groups), so the ports are the current group's child view, made anew as it
            // changes; until there is one the table stands, so that the grid's columns find their fields.
            this.tbl_PortGroupBindingSource.DataSource = this.nodeWatchDataSet.tbl_PortGroup;
            this.dIM_PortgroupBindingSource.CurrentChanged += (s, e) => { if (this.dIM_PortgroupBindingSource.Current != null) this.tbl_PortGroupBindingSource.DataSource = ((System.Data.DataRowView)this.dIM_PortgroupBindingSource.Current).CreateChildView("FK_DIM_Portgroup_tbl_PortGroup"); };
            // 
            // dIM_ManufacturerBindingSource
            // 
            this.dIM_ManufacturerBindingSource.DataMember = "DIM_Manufacturer";
            this.dIM_ManufacturerBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_DeviceTypeBindingSource
            // 
            this.dIM_DeviceTypeBindingSource.DataMember = "DIM_DeviceType";
            this.dIM_DeviceTypeBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_SNMPTempGroupBindingSource
            // 
            this.dIM_SNMPTempGroupBindingSource.DataMember = "DIM_SNMPTempGroup";
            this.dIM_SNMPTempGroupBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_SNMPQueryGroupBindingSource
            // 
            this.dIM_SNMPQueryGroupBindingSource.DataMember = "DIM_SNMPQueryGroup";
            this.dIM_SNMPQueryGroupBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_SNMPDispCategoryBindingSource
            // 
            this.dIM_SNMPDispCategoryBindingSource.DataMember = "DIM_SNMPDispCategory";
            this.dIM_SNMPDispCategoryBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_LocationTableAdapter
            // 
            this.dIM_LocationTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_NetworksTableAdapter
            // 
            this.tbl_NetworksTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_GroupTableAdapter
            // 
            this.dIM_GroupTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_PageTableAdapter
            // 
            this.dIM_PageTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_PortgroupTableAdapter
            // 
            this.dIM_PortgroupTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_PortGroupTableAdapter
            // 
            this.tbl_PortGroupTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_ManufacturerTableAdapter
            // 
            this.dIM_ManufacturerTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_DeviceTypeTableAdapter
            // 
            this.dIM_DeviceTypeTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_DeviceTypeTableAdapter1
            // 
            this.dIM_DeviceTypeTableAdapter1.ClearBeforeFill = true;
            // 
            // dIM_SNMPTempGroupTableAdapter
            // 
            this.dIM_SNMPTempGroupTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_SNMPTempGroupTableAdapter1
            // 
            this.dIM_SNMPTempGroupTableAdapter1.ClearBeforeFill = true;
            // 
            // dIM_SNMPQueryGroupTableAdapter
            // 
            this.dIM_SNMPQueryGroupTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_SNMPQueryGroupTableAdapter1
            // 
            this.dIM_SNMPQueryGroupTableAdapter1.ClearBeforeFill = true;
            // 
            // dIM_SNMPDispCategoryTableAdapter
            // 
            this.dIM_SNMPDispCategoryTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.DIM_DeviceTypeTableAdapter = this.dIM_DeviceTypeTableAdapter;
            this.tableAdapterManager.DIM_GroupTableAdapter = this.dIM_GroupTableAdapter;
            this.tableAdapterManager.DIM_LocationTableAdapter = this.dIM_LocationTableAdapter;
            this.tableAdapterManager.DIM_ManufacturerTableAdapter = this.dIM_ManufacturerTableAdapter;
            this.tableAdapterManager.DIM_PageTableAdapter = this.dIM_PageTableAdapter;
            this.tableAdapterManager.DIM_PortgroupTableAdapter = this.dIM_PortgroupTableAdapter;
            this.tableAdapterManager.DIM_SNMPDispCategoryTableAdapter = this.dIM_SNMPDispCategoryTableAdapter;
            this.tableAdapterManager.DIM_SNMPQueryGroupTableAdapter = this.dIM_SNMPQueryGroupTableAdapter1;
            this.tableAdapterManager.DIM_SNMPTempGroupTableAdapter = this.dIM_SNMPTempGroupTableAdapter1;
            this.tableAdapterManager.tbl_NetworksTableAdapter = this.tbl_NetworksTableAdapter;
            this.tableAdapterManager.tbl_PortGroupTableAdapter = this.tbl_PortGroupTableAdapter;
            this.tableAdapterManager.UpdateOrder = NodeWatch.NodeWatchDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // tableAdapterManager1
            // 
            this.tableAdapterManager1.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager1.UpdateOrder = NodeWatch.SNMPDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnClose);
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Size = new System.Drawing.Size(1000, 52);
            this.panelTitle.Name = "panelTitle";
            // 
            // pbTitle
            // 
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_Stammdaten_blue;
            this.pbTitle.Location = new System.Drawing.Point(12, 0);
            this.pbTitle.Size = new System.Drawing.Size(50, 50);
            this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTitle.TabStop = false;
            this.pbTitle.Name = "pbTitle";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(68, 12);
            this.lblTitle.Text = "Stammdaten bearbeiten";
            this.lblTitle.Name = "lblTitle";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnClose.Location = new System.Drawing.Point(848, 8);
            this.btnClose.Size = new System.Drawing.Size(140, 30);
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.tabControl1);
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.panelBody.Location = new System.Drawing.Point(0, 52);
            this.panelBody.Size = new System.Drawing.Size(1000, 648);
            this.panelBody.Name = "panelBody";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1000, 648);
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtDomain);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.dgvLocation);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.btnAddLoc);
            this.tabPage1.Controls.Add(this.btnDeleteLoc);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.dgvNetworks);
            this.tabPage1.Controls.Add(this.btnAddNet);
            this.tabPage1.Controls.Add(this.btnDeleteNet);
            this.tabPage1.Controls.Add(this.btnClearNetwork);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(992, 622);
            this.tabPage1.Text = "Standorte";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 12);
            this.label3.Text = "Domäne:";
            this.label3.Name = "label3";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(80, 9);
            this.txtDomain.ReadOnly = true;
            this.txtDomain.Size = new System.Drawing.Size(300, 20);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.TextChanged += new System.EventHandler(this.txtDomain_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 45);
            this.label5.Text = "Standorte";
            this.label5.Name = "label5";
            // 
            // dgvLocation
            // 
            this.dgvLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LCId,
            this.LocationName,
            this.LSort,
            this.LocUP,
            this.LocDown});
            this.dgvLocation.AllowUserToAddRows = false;
            this.dgvLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvLocation.AutoGenerateColumns = false;
            this.dgvLocation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLocation.DataSource = this.dIM_LocationBindingSource;
            this.dgvLocation.Location = new System.Drawing.Point(10, 65);
            this.dgvLocation.MultiSelect = false;
            this.dgvLocation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLocation.Size = new System.Drawing.Size(400, 480);
            this.dgvLocation.Name = "dgvLocation";
            this.dgvLocation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dIM_LocationDataGridView_CellContentClick);
            this.dgvLocation.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtLocationDefaultValuesNeeded);
            this.dgvLocation.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtLocationRowLeave);
            this.dgvLocation.SelectionChanged += new System.EventHandler(this.evtLocationSelectionChanged);
            this.dgvLocation.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.evtLocationUserDeletingRow);
            // 
            // LCId
            // 
            this.LCId.DataPropertyName = "LCId";
            this.LCId.HeaderText = "LCId";
            this.LCId.Name = "LCId";
            this.LCId.ReadOnly = true;
            this.LCId.Visible = false;
            // 
            // LocationName
            // 
            this.LocationName.DataPropertyName = "LocationName";
            this.LocationName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LocationName.HeaderText = "Standort";
            this.LocationName.Name = "LocationName";
            // 
            // LSort
            // 
            this.LSort.DataPropertyName = "LSort";
            this.LSort.HeaderText = "Sortierung";
            this.LSort.Name = "LSort";
            this.LSort.ReadOnly = true;
            this.LSort.Width = 70;
            // 
            // LocUP
            // 
            this.LocUP.HeaderText = "";
            this.LocUP.Name = "LocUP";
            this.LocUP.Text = "▲";
            this.LocUP.UseColumnTextForButtonValue = true;
            this.LocUP.Visible = false;
            this.LocUP.Width = 30;
            // 
            // LocDown
            // 
            this.LocDown.HeaderText = "";
            this.LocDown.Name = "LocDown";
            this.LocDown.Text = "▼";
            this.LocDown.UseColumnTextForButtonValue = true;
            this.LocDown.Visible = false;
            this.LocDown.Width = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLocUp);
            this.panel1.Controls.Add(this.btnLocDown);
            this.panel1.Location = new System.Drawing.Point(415, 65);
            this.panel1.Size = new System.Drawing.Size(40, 75);
            this.panel1.Name = "panel1";
            // 
            // btnLocUp
            // 
            this.btnLocUp.Image = global::NodeWatch.Properties.Resources.Arrow_Up;
            this.btnLocUp.Location = new System.Drawing.Point(4, 3);
            this.btnLocUp.Size = new System.Drawing.Size(32, 32);
            this.btnLocUp.Text = "▲";
            this.btnLocUp.UseVisualStyleBackColor = true;
            this.btnLocUp.Name = "btnLocUp";
            this.btnLocUp.Click += new System.EventHandler(this.btnLocUp_Click);
            // 
            // btnLocDown
            // 
            this.btnLocDown.Image = global::NodeWatch.Properties.Resources.Arrow_Down;
            this.btnLocDown.Location = new System.Drawing.Point(4, 38);
            this.btnLocDown.Size = new System.Drawing.Size(32, 32);
            this.btnLocDown.Text = "▼";
            this.btnLocDown.UseVisualStyleBackColor = true;
            this.btnLocDown.Name = "btnLocDown";
            this.btnLocDown.Click += new System.EventHandler(this.btnLocDown_Click);
            // 
            // btnAddLoc
            // 
            this.btnAddLoc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnAddLoc.Location = new System.Drawing.Point(10, 555);
            this.btnAddLoc.Size = new System.Drawing.Size(120, 30);
            this.btnAddLoc.Text = "Hinzufügen";
            this.btnAddLoc.UseVisualStyleBackColor = true;
            this.btnAddLoc.Name = "btnAddLoc";
            this.btnAddLoc.Click += new System.EventHandler(this.btnAddLoc_Click);
            // 
            // btnDeleteLoc
            // 
            this.btnDeleteLoc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDeleteLoc.Location = new System.Drawing.Point(140, 555);
            this.btnDeleteLoc.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteLoc.Text = "Löschen";
            this.btnDeleteLoc.UseVisualStyleBackColor = true;
            this.btnDeleteLoc.Name = "btnDeleteLoc";
            this.btnDeleteLoc.Click += new System.EventHandler(this.btnDeleteLoc_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(480, 45);
            this.label6.Text = "Netzwerke des Standorts";
            this.label6.Name = "label6";
            // 
            // dgvNetworks
            // 
            this.dgvNetworks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nWIdDataGridViewTextBoxColumn,
            this.lCIDDataGridViewTextBoxColumn,
            this.netAddressDataGridViewTextBoxColumn,
            this.maskDataGridViewTextBoxColumn});
            this.dgvNetworks.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvNetworks.AutoGenerateColumns = false;
            this.dgvNetworks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNetworks.DataSource = this.tbl_NetworksBindingSource;
            this.dgvNetworks.Location = new System.Drawing.Point(480, 65);
            this.dgvNetworks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNetworks.Size = new System.Drawing.Size(500, 480);
            this.dgvNetworks.ContextMenuStrip = this.contextMenuLocation;
            this.dgvNetworks.Name = "dgvNetworks";
            this.dgvNetworks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtNetworksCellClick);
            this.dgvNetworks.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tbl_NetworksDataGridView_CellMouseDown);
            this.dgvNetworks.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tbl_NetworksDataGridView_CellMouseUp);
            this.dgvNetworks.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtNetworksDefaultValueNeeded);
            this.dgvNetworks.SelectionChanged += new System.EventHandler(this.evtNetAddressSelectionChanged);
            // 
            // nWIdDataGridViewTextBoxColumn
            // 
            this.nWIdDataGridViewTextBoxColumn.DataPropertyName = "NWID";
            this.nWIdDataGridViewTextBoxColumn.HeaderText = "NWID";
            this.nWIdDataGridViewTextBoxColumn.Name = "nWIdDataGridViewTextBoxColumn";
            this.nWIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.nWIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // lCIDDataGridViewTextBoxColumn
            // 
            this.lCIDDataGridViewTextBoxColumn.DataPropertyName = "LCId";
            this.lCIDDataGridViewTextBoxColumn.HeaderText = "LCID";
            this.lCIDDataGridViewTextBoxColumn.Name = "lCIDDataGridViewTextBoxColumn";
            this.lCIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // netAddressDataGridViewTextBoxColumn
            // 
            this.netAddressDataGridViewTextBoxColumn.DataPropertyName = "IPAddress";
            this.netAddressDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.netAddressDataGridViewTextBoxColumn.HeaderText = "Netzadresse";
            this.netAddressDataGridViewTextBoxColumn.Name = "netAddressDataGridViewTextBoxColumn";
            // 
            // maskDataGridViewTextBoxColumn
            // 
            this.maskDataGridViewTextBoxColumn.DataPropertyName = "Subnet";
            this.maskDataGridViewTextBoxColumn.HeaderText = "Subnetz (Bits)";
            this.maskDataGridViewTextBoxColumn.Name = "maskDataGridViewTextBoxColumn";
            this.maskDataGridViewTextBoxColumn.Width = 100;
            // 
            // btnAddNet
            // 
            this.btnAddNet.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnAddNet.Location = new System.Drawing.Point(480, 555);
            this.btnAddNet.Size = new System.Drawing.Size(120, 30);
            this.btnAddNet.Text = "Hinzufügen";
            this.btnAddNet.UseVisualStyleBackColor = true;
            this.btnAddNet.Name = "btnAddNet";
            this.btnAddNet.Click += new System.EventHandler(this.btnAddNet_Click);
            // 
            // btnDeleteNet
            // 
            this.btnDeleteNet.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDeleteNet.Location = new System.Drawing.Point(610, 555);
            this.btnDeleteNet.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteNet.Text = "Löschen";
            this.btnDeleteNet.UseVisualStyleBackColor = true;
            this.btnDeleteNet.Name = "btnDeleteNet";
            this.btnDeleteNet.Click += new System.EventHandler(this.btnDeleteNet_Click);
            // 
            // btnClearNetwork
            // 
            this.btnClearNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnClearNetwork.Location = new System.Drawing.Point(740, 555);
            this.btnClearNetwork.Size = new System.Drawing.Size(180, 30);
            this.btnClearNetwork.Text = "Alle Netze zurücksetzen";
            this.btnClearNetwork.UseVisualStyleBackColor = true;
            this.btnClearNetwork.Name = "btnClearNetwork";
            this.btnClearNetwork.Click += new System.EventHandler(this.btnClearNetwork_Click);
            // 
            // contextMenuLocation
            // 
            this.contextMenuLocation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeLocationToolStripMenuItem});
            this.contextMenuLocation.Size = new System.Drawing.Size(160, 26);
            this.contextMenuLocation.Name = "contextMenuLocation";
            // 
            // changeLocationToolStripMenuItem
            // 
            this.changeLocationToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.changeLocationToolStripMenuItem.Text = "Standort ändern";
            this.changeLocationToolStripMenuItem.Name = "changeLocationToolStripMenuItem";
            this.changeLocationToolStripMenuItem.Click += new System.EventHandler(this.changeLocationToolStripMenuItem_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.dgvGroups);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.labelTitle);
            this.tabPage2.Controls.Add(this.txtDisplayGroup);
            this.tabPage2.Controls.Add(this.btnAddGroup);
            this.tabPage2.Controls.Add(this.cbDisplayGroup);
            this.tabPage2.Controls.Add(this.btnDeleteGroup);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(992, 622);
            this.tabPage2.Text = "Anzeigegruppen";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(10, 12);
            this.label7.Text = "Anzeigegruppen";
            this.label7.Name = "label7";
            // 
            // dgvGroups
            // 
            this.dgvGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grpGPId,
            this.GroupName,
            this.GSort,
            this.GUp,
            this.GDown});
            this.dgvGroups.AllowUserToAddRows = false;
            this.dgvGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvGroups.AutoGenerateColumns = false;
            this.dgvGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroups.DataSource = this.dIM_GroupBindingSource;
            this.dgvGroups.Location = new System.Drawing.Point(10, 35);
            this.dgvGroups.MultiSelect = false;
            this.dgvGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroups.Size = new System.Drawing.Size(450, 510);
            this.dgvGroups.Name = "dgvGroups";
            // 
            // grpGPId
            // 
            this.grpGPId.DataPropertyName = "GPId";
            this.grpGPId.HeaderText = "GPId";
            this.grpGPId.Name = "grpGPId";
            this.grpGPId.ReadOnly = true;
            // 
            // GroupName
            // 
            this.GroupName.DataPropertyName = "GroupName";
            this.GroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GroupName.HeaderText = "Anzeigegruppe";
            this.GroupName.Name = "GroupName";
            // 
            // GSort
            // 
            this.GSort.DataPropertyName = "GSort";
            this.GSort.HeaderText = "Sortierung";
            this.GSort.Name = "GSort";
            this.GSort.ReadOnly = true;
            this.GSort.Width = 70;
            // 
            // GUp
            // 
            this.GUp.HeaderText = "";
            this.GUp.Name = "GUp";
            this.GUp.Text = "▲";
            this.GUp.UseColumnTextForButtonValue = true;
            this.GUp.Visible = false;
            this.GUp.Width = 30;
            // 
            // GDown
            // 
            this.GDown.HeaderText = "";
            this.GDown.Name = "GDown";
            this.GDown.Text = "▼";
            this.GDown.UseColumnTextForButtonValue = true;
            this.GDown.Visible = false;
            this.GDown.Width = 30;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnGroupUp);
            this.panel2.Controls.Add(this.btnGroupDown);
            this.panel2.Location = new System.Drawing.Point(465, 35);
            this.panel2.Size = new System.Drawing.Size(40, 75);
            this.panel2.Name = "panel2";
            // 
            // btnGroupUp
            // 
            this.btnGroupUp.Image = global::NodeWatch.Properties.Resources.Arrow_Up;
            this.btnGroupUp.Location = new System.Drawing.Point(4, 3);
            this.btnGroupUp.Size = new System.Drawing.Size(32, 32);
            this.btnGroupUp.Text = "▲";
            this.btnGroupUp.UseVisualStyleBackColor = true;
            this.btnGroupUp.Name = "btnGroupUp";
            this.btnGroupUp.Click += new System.EventHandler(this.btnGroupUp_Click);
            // 
            // btnGroupDown
            // 
            this.btnGroupDown.Image = global::NodeWatch.Properties.Resources.Arrow_Down;
            this.btnGroupDown.Location = new System.Drawing.Point(4, 38);
            this.btnGroupDown.Size = new System.Drawing.Size(32, 32);
            this.btnGroupDown.Text = "▼";
            this.btnGroupDown.UseVisualStyleBackColor = true;
            this.btnGroupDown.Name = "btnGroupDown";
            this.btnGroupDown.Click += new System.EventHandler(this.btnGroupDown_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(520, 38);
            this.labelTitle.Text = "Neue Anzeigegruppe:";
            this.labelTitle.Name = "labelTitle";
            // 
            // txtDisplayGroup
            // 
            this.txtDisplayGroup.BackColor = System.Drawing.SystemColors.Info;
            this.txtDisplayGroup.Location = new System.Drawing.Point(520, 58);
            this.txtDisplayGroup.Size = new System.Drawing.Size(250, 20);
            this.txtDisplayGroup.Name = "txtDisplayGroup";
            this.txtDisplayGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDisplayGroup_KeyDown);
            this.txtDisplayGroup.Leave += new System.EventHandler(this.txtDisplayGroup_Leave);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(780, 53);
            this.btnAddGroup.Size = new System.Drawing.Size(120, 30);
            this.btnAddGroup.Text = "Hinzufügen";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // cbDisplayGroup
            // 
            this.cbDisplayGroup.DataSource = this.dIM_GroupBindingSource;
            this.cbDisplayGroup.DisplayMember = "GroupName";
            this.cbDisplayGroup.FormattingEnabled = true;
            this.cbDisplayGroup.Location = new System.Drawing.Point(520, 90);
            this.cbDisplayGroup.Size = new System.Drawing.Size(250, 21);
            this.cbDisplayGroup.ValueMember = "GPId";
            this.cbDisplayGroup.Visible = false;
            this.cbDisplayGroup.Name = "cbDisplayGroup";
            this.cbDisplayGroup.SelectedValueChanged += new System.EventHandler(this.cbNewValueCheck_SelectedValueChanged);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Location = new System.Drawing.Point(520, 120);
            this.btnDeleteGroup.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteGroup.Text = "Löschen";
            this.btnDeleteGroup.UseVisualStyleBackColor = true;
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.lblNodeGroup);
            this.tabPage8.Controls.Add(this.dgvPage);
            this.tabPage8.Controls.Add(this.panel3);
            this.tabPage8.Controls.Add(this.label19);
            this.tabPage8.Controls.Add(this.txtNodeGroup);
            this.tabPage8.Controls.Add(this.btnAddNodeGroup);
            this.tabPage8.Controls.Add(this.cbNodeGroup);
            this.tabPage8.Controls.Add(this.btnDeleteNodeGroup);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(992, 622);
            this.tabPage8.Text = "Nodegruppen";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Name = "tabPage8";
            // 
            // lblNodeGroup
            // 
            this.lblNodeGroup.AutoSize = true;
            this.lblNodeGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNodeGroup.Location = new System.Drawing.Point(10, 12);
            this.lblNodeGroup.Text = "Nodegruppen";
            this.lblNodeGroup.Name = "lblNodeGroup";
            // 
            // dgvPage
            // 
            this.dgvPage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PGId,
            this.Page,
            this.VisNodeCount,
            this.PSort,
            this.dataGridViewButtonColumn9,
            this.dataGridViewButtonColumn10});
            this.dgvPage.AllowUserToAddRows = false;
            this.dgvPage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvPage.AutoGenerateColumns = false;
            this.dgvPage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPage.DataSource = this.dIM_PageBindingSource;
            this.dgvPage.Location = new System.Drawing.Point(10, 35);
            this.dgvPage.MultiSelect = false;
            this.dgvPage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPage.Size = new System.Drawing.Size(450, 510);
            this.dgvPage.Name = "dgvPage";
            // 
            // PGId
            // 
            this.PGId.DataPropertyName = "PGId";
            this.PGId.HeaderText = "PGId";
            this.PGId.Name = "PGId";
            this.PGId.ReadOnly = true;
            // 
            // Page
            // 
            this.Page.DataPropertyName = "Page";
            this.Page.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Page.HeaderText = "Nodegruppe";
            this.Page.Name = "Page";
            // 
            // VisNodeCount
            // 
            this.VisNodeCount.DataPropertyName = "VisNodeCount";
            this.VisNodeCount.HeaderText = "Sichtbare Nodes";
            this.VisNodeCount.Name = "VisNodeCount";
            this.VisNodeCount.Width = 100;
            // 
            // PSort
            // 
            this.PSort.DataPropertyName = "PSort";
            this.PSort.HeaderText = "Sortierung";
            this.PSort.Name = "PSort";
            this.PSort.ReadOnly = true;
            this.PSort.Width = 70;
            // 
            // dataGridViewButtonColumn9
            // 
            this.dataGridViewButtonColumn9.HeaderText = "";
            this.dataGridViewButtonColumn9.Name = "dataGridViewButtonColumn9";
            this.dataGridViewButtonColumn9.Text = "▲";
            this.dataGridViewButtonColumn9.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn9.Visible = false;
            this.dataGridViewButtonColumn9.Width = 30;
            // 
            // dataGridViewButtonColumn10
            // 
            this.dataGridViewButtonColumn10.HeaderText = "";
            this.dataGridViewButtonColumn10.Name = "dataGridViewButtonColumn10";
            this.dataGridViewButtonColumn10.Text = "▼";
            this.dataGridViewButtonColumn10.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn10.Visible = false;
            this.dataGridViewButtonColumn10.Width = 30;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnPageUp);
            this.panel3.Controls.Add(this.btnPageDown);
            this.panel3.Location = new System.Drawing.Point(465, 35);
            this.panel3.Size = new System.Drawing.Size(40, 75);
            this.panel3.Name = "panel3";
            // 
            // btnPageUp
            // 
            this.btnPageUp.Image = global::NodeWatch.Properties.Resources.Arrow_Up;
            this.btnPageUp.Location = new System.Drawing.Point(4, 3);
            this.btnPageUp.Size = new System.Drawing.Size(32, 32);
            this.btnPageUp.Text = "▲";
            this.btnPageUp.UseVisualStyleBackColor = true;
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnPageDown
            // 
            this.btnPageDown.Image = global::NodeWatch.Properties.Resources.Arrow_Down;
            this.btnPageDown.Location = new System.Drawing.Point(4, 38);
            this.btnPageDown.Size = new System.Drawing.Size(32, 32);
            this.btnPageDown.Text = "▼";
            this.btnPageDown.UseVisualStyleBackColor = true;
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(520, 38);
            this.label19.Text = "Neue Nodegruppe:";
            this.label19.Name = "label19";
            // 
            // txtNodeGroup
            // 
            this.txtNodeGroup.BackColor = System.Drawing.SystemColors.Info;
            this.txtNodeGroup.Location = new System.Drawing.Point(520, 58);
            this.txtNodeGroup.Size = new System.Drawing.Size(250, 20);
            this.txtNodeGroup.Name = "txtNodeGroup";
            this.txtNodeGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNodeGroup_KeyDown);
            this.txtNodeGroup.Leave += new System.EventHandler(this.txtNodeGroup_Leave);
            // 
            // btnAddNodeGroup
            // 
            this.btnAddNodeGroup.Location = new System.Drawing.Point(780, 53);
            this.btnAddNodeGroup.Size = new System.Drawing.Size(120, 30);
            this.btnAddNodeGroup.Text = "Hinzufügen";
            this.btnAddNodeGroup.UseVisualStyleBackColor = true;
            this.btnAddNodeGroup.Name = "btnAddNodeGroup";
            this.btnAddNodeGroup.Click += new System.EventHandler(this.btnAddNodeGroup_Click);
            // 
            // cbNodeGroup
            // 
            this.cbNodeGroup.DataSource = this.dIM_PageBindingSource;
            this.cbNodeGroup.DisplayMember = "Page";
            this.cbNodeGroup.FormattingEnabled = true;
            this.cbNodeGroup.Location = new System.Drawing.Point(520, 90);
            this.cbNodeGroup.Size = new System.Drawing.Size(250, 21);
            this.cbNodeGroup.ValueMember = "PGId";
            this.cbNodeGroup.Visible = false;
            this.cbNodeGroup.Name = "cbNodeGroup";
            this.cbNodeGroup.SelectedValueChanged += new System.EventHandler(this.cbNewValueCheck_SelectedValueChanged);
            // 
            // btnDeleteNodeGroup
            // 
            this.btnDeleteNodeGroup.Location = new System.Drawing.Point(520, 120);
            this.btnDeleteNodeGroup.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteNodeGroup.Text = "Löschen";
            this.btnDeleteNodeGroup.UseVisualStyleBackColor = true;
            this.btnDeleteNodeGroup.Name = "btnDeleteNodeGroup";
            this.btnDeleteNodeGroup.Click += new System.EventHandler(this.btnDeleteNodeGroup_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.dgvPortGroup);
            this.tabPage3.Controls.Add(this.btnAddPortGroup);
            this.tabPage3.Controls.Add(this.btnDeletePortGroup);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.dgvPorts);
            this.tabPage3.Controls.Add(this.btnAddPort);
            this.tabPage3.Controls.Add(this.btnDeletePort);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(992, 622);
            this.tabPage3.Text = "Ports";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Text = "Portgruppen";
            this.label1.Name = "label1";
            // 
            // dgvPortGroup
            // 
            this.dgvPortGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pgPrtGPId,
            this.dataGridViewTextBoxColumn6});
            this.dgvPortGroup.AllowUserToAddRows = false;
            this.dgvPortGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvPortGroup.AutoGenerateColumns = false;
            this.dgvPortGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPortGroup.DataSource = this.dIM_PortgroupBindingSource;
            this.dgvPortGroup.Location = new System.Drawing.Point(10, 35);
            this.dgvPortGroup.MultiSelect = false;
            this.dgvPortGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPortGroup.Size = new System.Drawing.Size(350, 510);
            this.dgvPortGroup.Name = "dgvPortGroup";
            this.dgvPortGroup.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtPortgroupDefaultValuesNeeded);
            this.dgvPortGroup.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtPortGroupRowLeave);
            this.dgvPortGroup.SelectionChanged += new System.EventHandler(this.evtPortGroupSelectionChanged);
            this.dgvPortGroup.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.evtPortGroupUserDeletingRow);
            // 
            // pgPrtGPId
            // 
            this.pgPrtGPId.DataPropertyName = "PrtGPId";
            this.pgPrtGPId.HeaderText = "PrtGPId";
            this.pgPrtGPId.Name = "pgPrtGPId";
            this.pgPrtGPId.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Gruppe";
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "Portgruppe";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // btnAddPortGroup
            // 
            this.btnAddPortGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnAddPortGroup.Location = new System.Drawing.Point(10, 555);
            this.btnAddPortGroup.Size = new System.Drawing.Size(120, 30);
            this.btnAddPortGroup.Text = "Hinzufügen";
            this.btnAddPortGroup.UseVisualStyleBackColor = true;
            this.btnAddPortGroup.Name = "btnAddPortGroup";
            this.btnAddPortGroup.Click += new System.EventHandler(this.btnAddPortGroup_Click);
            // 
            // btnDeletePortGroup
            // 
            this.btnDeletePortGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDeletePortGroup.Location = new System.Drawing.Point(140, 555);
            this.btnDeletePortGroup.Size = new System.Drawing.Size(120, 30);
            this.btnDeletePortGroup.Text = "Löschen";
            this.btnDeletePortGroup.UseVisualStyleBackColor = true;
            this.btnDeletePortGroup.Name = "btnDeletePortGroup";
            this.btnDeletePortGroup.Click += new System.EventHandler(this.btnDeletePortGroup_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(380, 12);
            this.label2.Text = "Ports der Portgruppen";
            this.label2.Name = "label2";
            // 
            // dgvPorts
            // 
            this.dgvPorts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.prtPrtGPId,
            this.prtActive,
            this.prtProtocol,
            this.prtExclude,
            this.prtStartPort,
            this.prtEndPort});
            // Mono: the grid's new row, which it enters itself when its list is reset, stays behind as a pending row when
            // the list becomes another group's ports, and the switch throws; ports are added with their "Hinzufügen".
            this.dgvPorts.AllowUserToAddRows = false;
            this.dgvPorts.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dgvPorts.AutoGenerateColumns = false;
            this.dgvPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPorts.DataSource = this.tbl_PortGroupBindingSource;
            this.dgvPorts.Location = new System.Drawing.Point(380, 35);
            this.dgvPorts.MultiSelect = false;
            this.dgvPorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPorts.Size = new System.Drawing.Size(600, 510);
            this.dgvPorts.Name = "dgvPorts";
            this.dgvPorts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evt_dgvPortsCellContentClick);
            this.dgvPorts.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.evt_dgvPortsCellStateChanged);
            this.dgvPorts.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.evt_PortsCellValidating);
            this.dgvPorts.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.evtDefaultValuesNeededPortgroup);
            this.dgvPorts.SelectionChanged += new System.EventHandler(this.evtPortgroupTblSelectionChanged);
            this.dgvPorts.Validating += new System.ComponentModel.CancelEventHandler(this.evt_PortValidating);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Id";
            this.dataGridViewTextBoxColumn4.HeaderText = "Id";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // prtPrtGPId
            // 
            this.prtPrtGPId.DataPropertyName = "PrtGPId";
            this.prtPrtGPId.HeaderText = "PrtGPId";
            this.prtPrtGPId.Name = "prtPrtGPId";
            // 
            // prtActive
            // 
            this.prtActive.DataPropertyName = "Active";
            this.prtActive.HeaderText = "Aktiv";
            this.prtActive.Name = "prtActive";
            this.prtActive.Width = 50;
            // 
            // prtProtocol
            // 
            this.prtProtocol.DataPropertyName = "Protocol";
            this.prtProtocol.HeaderText = "Protokoll";
            this.prtProtocol.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.prtProtocol.Name = "prtProtocol";
            this.prtProtocol.Width = 80;
            // 
            // prtExclude
            // 
            this.prtExclude.DataPropertyName = "Exclude";
            this.prtExclude.HeaderText = "Ausschluss";
            this.prtExclude.Name = "prtExclude";
            this.prtExclude.Width = 70;
            // 
            // prtStartPort
            // 
            this.prtStartPort.DataPropertyName = "StartPort";
            this.prtStartPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prtStartPort.HeaderText = "Port von";
            this.prtStartPort.MaxInputLength = 5;
            this.prtStartPort.Name = "prtStartPort";
            // 
            // prtEndPort
            // 
            this.prtEndPort.DataPropertyName = "EndPort";
            this.prtEndPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prtEndPort.HeaderText = "Port bis";
            this.prtEndPort.MaxInputLength = 5;
            this.prtEndPort.Name = "prtEndPort";
            // 
            // btnAddPort
            // 
            this.btnAddPort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnAddPort.Location = new System.Drawing.Point(380, 555);
            this.btnAddPort.Size = new System.Drawing.Size(120, 30);
            this.btnAddPort.Text = "Hinzufügen";
            this.btnAddPort.UseVisualStyleBackColor = true;
            this.btnAddPort.Name = "btnAddPort";
            this.btnAddPort.Click += new System.EventHandler(this.btnAddPort_Click);
            // 
            // btnDeletePort
            // 
            this.btnDeletePort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDeletePort.Location = new System.Drawing.Point(510, 555);
            this.btnDeletePort.Size = new System.Drawing.Size(120, 30);
            this.btnDeletePort.Text = "Löschen";
            this.btnDeletePort.UseVisualStyleBackColor = true;
            this.btnDeletePort.Name = "btnDeletePort";
            this.btnDeletePort.Click += new System.EventHandler(this.btnDeletePort_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(640, 560);
            this.label4.Text = "Ports von 1 bis 65535";
            this.label4.Name = "label4";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(640, 585);
            this.label8.Text = "Ein neuer Port gehört zur gewählten Portgruppe.";
            this.label8.Name = "label8";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.dgvManufacturer);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.txtManufacturer);
            this.tabPage4.Controls.Add(this.btnAddManufacturer);
            this.tabPage4.Controls.Add(this.cbManufacturer);
            this.tabPage4.Controls.Add(this.btnDeleteManufacturer);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(992, 622);
            this.tabPage4.Text = "Hersteller";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(10, 12);
            this.label10.Text = "Hersteller";
            this.label10.Name = "label10";
            // 
            // dgvManufacturer
            // 
            this.dgvManufacturer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMFID,
            this.manufacturerDataGridViewTextBoxColumn,
            this.dataGridViewButtonColumn1,
            this.dataGridViewButtonColumn2});
            this.dgvManufacturer.AllowUserToAddRows = false;
            this.dgvManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvManufacturer.AutoGenerateColumns = false;
            this.dgvManufacturer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvManufacturer.DataSource = this.dIM_ManufacturerBindingSource;
            this.dgvManufacturer.Location = new System.Drawing.Point(10, 35);
            this.dgvManufacturer.MultiSelect = false;
            this.dgvManufacturer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvManufacturer.Size = new System.Drawing.Size(450, 510);
            this.dgvManufacturer.Name = "dgvManufacturer";
            // 
            // dgvMFID
            // 
            this.dgvMFID.DataPropertyName = "MFID";
            this.dgvMFID.HeaderText = "MFID";
            this.dgvMFID.Name = "dgvMFID";
            this.dgvMFID.ReadOnly = true;
            // 
            // manufacturerDataGridViewTextBoxColumn
            // 
            this.manufacturerDataGridViewTextBoxColumn.DataPropertyName = "Manufacturer";
            this.manufacturerDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.manufacturerDataGridViewTextBoxColumn.HeaderText = "Hersteller";
            this.manufacturerDataGridViewTextBoxColumn.Name = "manufacturerDataGridViewTextBoxColumn";
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "▲";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Visible = false;
            this.dataGridViewButtonColumn1.Width = 30;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "▼";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Visible = false;
            this.dataGridViewButtonColumn2.Width = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(520, 38);
            this.label11.Text = "Neuer Hersteller:";
            this.label11.Name = "label11";
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.BackColor = System.Drawing.SystemColors.Info;
            this.txtManufacturer.Location = new System.Drawing.Point(520, 58);
            this.txtManufacturer.Size = new System.Drawing.Size(250, 20);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtManufacturer_KeyDown);
            this.txtManufacturer.Leave += new System.EventHandler(this.txtManufacturer_Leave);
            // 
            // btnAddManufacturer
            // 
            this.btnAddManufacturer.Location = new System.Drawing.Point(780, 53);
            this.btnAddManufacturer.Size = new System.Drawing.Size(120, 30);
            this.btnAddManufacturer.Text = "Hinzufügen";
            this.btnAddManufacturer.UseVisualStyleBackColor = true;
            this.btnAddManufacturer.Name = "btnAddManufacturer";
            this.btnAddManufacturer.Click += new System.EventHandler(this.btnAddManufacturer_Click);
            // 
            // cbManufacturer
            // 
            this.cbManufacturer.DataSource = this.dIM_ManufacturerBindingSource;
            this.cbManufacturer.DisplayMember = "Manufacturer";
            this.cbManufacturer.FormattingEnabled = true;
            this.cbManufacturer.Location = new System.Drawing.Point(520, 90);
            this.cbManufacturer.Size = new System.Drawing.Size(250, 21);
            this.cbManufacturer.ValueMember = "MFID";
            this.cbManufacturer.Visible = false;
            this.cbManufacturer.Name = "cbManufacturer";
            this.cbManufacturer.SelectedValueChanged += new System.EventHandler(this.cbNewValueCheck_SelectedValueChanged);
            // 
            // btnDeleteManufacturer
            // 
            this.btnDeleteManufacturer.Location = new System.Drawing.Point(520, 120);
            this.btnDeleteManufacturer.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteManufacturer.Text = "Löschen";
            this.btnDeleteManufacturer.UseVisualStyleBackColor = true;
            this.btnDeleteManufacturer.Name = "btnDeleteManufacturer";
            this.btnDeleteManufacturer.Click += new System.EventHandler(this.btnDeleteManufacturer_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label12);
            this.tabPage5.Controls.Add(this.dgvDevice);
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.txtDeviceType);
            this.tabPage5.Controls.Add(this.btnAddDeviceType);
            this.tabPage5.Controls.Add(this.cbDeviceType);
            this.tabPage5.Controls.Add(this.btnDeleteDeviceType);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(992, 622);
            this.tabPage5.Text = "Gerätetypen";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(10, 12);
            this.label12.Text = "Gerätetypen";
            this.label12.Name = "label12";
            // 
            // dgvDevice
            // 
            this.dgvDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvDTID,
            this.deviceTypeDataGridViewTextBoxColumn,
            this.dataGridViewButtonColumn3,
            this.dataGridViewButtonColumn4});
            this.dgvDevice.AllowUserToAddRows = false;
            this.dgvDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvDevice.AutoGenerateColumns = false;
            this.dgvDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevice.DataSource = this.dIM_DeviceTypeBindingSource;
            this.dgvDevice.Location = new System.Drawing.Point(10, 35);
            this.dgvDevice.MultiSelect = false;
            this.dgvDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevice.Size = new System.Drawing.Size(450, 510);
            this.dgvDevice.Name = "dgvDevice";
            this.dgvDevice.SelectionChanged += new System.EventHandler(this.evtDeviceGroupSelectionChanged);
            // 
            // dgvDTID
            // 
            this.dgvDTID.DataPropertyName = "DTID";
            this.dgvDTID.HeaderText = "DTID";
            this.dgvDTID.Name = "dgvDTID";
            this.dgvDTID.ReadOnly = true;
            // 
            // deviceTypeDataGridViewTextBoxColumn
            // 
            this.deviceTypeDataGridViewTextBoxColumn.DataPropertyName = "DeviceType";
            this.deviceTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.deviceTypeDataGridViewTextBoxColumn.HeaderText = "Gerätetyp";
            this.deviceTypeDataGridViewTextBoxColumn.Name = "deviceTypeDataGridViewTextBoxColumn";
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.HeaderText = "";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Text = "▲";
            this.dataGridViewButtonColumn3.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn3.Visible = false;
            this.dataGridViewButtonColumn3.Width = 30;
            // 
            // dataGridViewButtonColumn4
            // 
            this.dataGridViewButtonColumn4.HeaderText = "";
            this.dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            this.dataGridViewButtonColumn4.Text = "▼";
            this.dataGridViewButtonColumn4.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn4.Visible = false;
            this.dataGridViewButtonColumn4.Width = 30;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(520, 38);
            this.label13.Text = "Neuer Gerätetyp:";
            this.label13.Name = "label13";
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.BackColor = System.Drawing.SystemColors.Info;
            this.txtDeviceType.Location = new System.Drawing.Point(520, 58);
            this.txtDeviceType.Size = new System.Drawing.Size(250, 20);
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDeviceType_KeyDown);
            this.txtDeviceType.Leave += new System.EventHandler(this.txtDeviceType_Leave);
            // 
            // btnAddDeviceType
            // 
            this.btnAddDeviceType.Location = new System.Drawing.Point(780, 53);
            this.btnAddDeviceType.Size = new System.Drawing.Size(120, 30);
            this.btnAddDeviceType.Text = "Hinzufügen";
            this.btnAddDeviceType.UseVisualStyleBackColor = true;
            this.btnAddDeviceType.Name = "btnAddDeviceType";
            this.btnAddDeviceType.Click += new System.EventHandler(this.btnAddDeviceType_Click);
            // 
            // cbDeviceType
            // 
            this.cbDeviceType.DataSource = this.dIM_DeviceTypeBindingSource;
            this.cbDeviceType.DisplayMember = "DeviceType";
            this.cbDeviceType.FormattingEnabled = true;
            this.cbDeviceType.Location = new System.Drawing.Point(520, 90);
            this.cbDeviceType.Size = new System.Drawing.Size(250, 21);
            this.cbDeviceType.ValueMember = "DTID";
            this.cbDeviceType.Visible = false;
            this.cbDeviceType.Name = "cbDeviceType";
            this.cbDeviceType.SelectedValueChanged += new System.EventHandler(this.cbNewValueCheck_SelectedValueChanged);
            // 
            // btnDeleteDeviceType
            // 
            this.btnDeleteDeviceType.Location = new System.Drawing.Point(520, 120);
            this.btnDeleteDeviceType.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteDeviceType.Text = "Löschen";
            this.btnDeleteDeviceType.UseVisualStyleBackColor = true;
            this.btnDeleteDeviceType.Name = "btnDeleteDeviceType";
            this.btnDeleteDeviceType.Click += new System.EventHandler(this.btnDeleteDeviceType_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Controls.Add(this.dgvSNMPTempGroup);
            this.tabPage6.Controls.Add(this.label15);
            this.tabPage6.Controls.Add(this.txtSNMPTempGroup);
            this.tabPage6.Controls.Add(this.btnAddTempGroup);
            this.tabPage6.Controls.Add(this.cbSNMPTempGroup);
            this.tabPage6.Controls.Add(this.btnDeleteSNMPTempGroup);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(992, 622);
            this.tabPage6.Text = "SNMP-Vorlagengruppen";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(10, 12);
            this.label14.Text = "SNMP-Vorlagengruppen";
            this.label14.Name = "label14";
            // 
            // dgvSNMPTempGroup
            // 
            this.dgvSNMPTempGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvTGID,
            this.dgvTemplate,
            this.dataGridViewButtonColumn5,
            this.dataGridViewButtonColumn6});
            this.dgvSNMPTempGroup.AllowUserToAddRows = false;
            this.dgvSNMPTempGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvSNMPTempGroup.AutoGenerateColumns = false;
            this.dgvSNMPTempGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSNMPTempGroup.DataSource = this.dIM_SNMPTempGroupBindingSource;
            this.dgvSNMPTempGroup.Location = new System.Drawing.Point(10, 35);
            this.dgvSNMPTempGroup.MultiSelect = false;
            this.dgvSNMPTempGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSNMPTempGroup.Size = new System.Drawing.Size(450, 510);
            this.dgvSNMPTempGroup.Name = "dgvSNMPTempGroup";
            // 
            // dgvTGID
            // 
            this.dgvTGID.DataPropertyName = "TGID";
            this.dgvTGID.HeaderText = "TGID";
            this.dgvTGID.Name = "dgvTGID";
            this.dgvTGID.ReadOnly = true;
            // 
            // dgvTemplate
            // 
            this.dgvTemplate.DataPropertyName = "Template";
            this.dgvTemplate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvTemplate.HeaderText = "Vorlagengruppe";
            this.dgvTemplate.Name = "dgvTemplate";
            // 
            // dataGridViewButtonColumn5
            // 
            this.dataGridViewButtonColumn5.HeaderText = "";
            this.dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            this.dataGridViewButtonColumn5.Text = "▲";
            this.dataGridViewButtonColumn5.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn5.Visible = false;
            this.dataGridViewButtonColumn5.Width = 30;
            // 
            // dataGridViewButtonColumn6
            // 
            this.dataGridViewButtonColumn6.HeaderText = "";
            this.dataGridViewButtonColumn6.Name = "dataGridViewButtonColumn6";
            this.dataGridViewButtonColumn6.Text = "▼";
            this.dataGridViewButtonColumn6.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn6.Visible = false;
            this.dataGridViewButtonColumn6.Width = 30;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(520, 38);
            this.label15.Text = "Neue Vorlagengruppe:";
            this.label15.Name = "label15";
            // 
            // txtSNMPTempGroup
            // 
            this.txtSNMPTempGroup.BackColor = System.Drawing.SystemColors.Info;
            this.txtSNMPTempGroup.Location = new System.Drawing.Point(520, 58);
            this.txtSNMPTempGroup.Size = new System.Drawing.Size(250, 20);
            this.txtSNMPTempGroup.Name = "txtSNMPTempGroup";
            this.txtSNMPTempGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSNMPTempGroup_KeyDown);
            this.txtSNMPTempGroup.Leave += new System.EventHandler(this.txtSNMPTempGroup_Leave);
            // 
            // btnAddTempGroup
            // 
            this.btnAddTempGroup.Location = new System.Drawing.Point(780, 53);
            this.btnAddTempGroup.Size = new System.Drawing.Size(120, 30);
            this.btnAddTempGroup.Text = "Hinzufügen";
            this.btnAddTempGroup.UseVisualStyleBackColor = true;
            this.btnAddTempGroup.Name = "btnAddTempGroup";
            this.btnAddTempGroup.Click += new System.EventHandler(this.btnAddTempGroup_Click);
            // 
            // cbSNMPTempGroup
            // 
            this.cbSNMPTempGroup.DataSource = this.dIM_SNMPTempGroupBindingSource;
            this.cbSNMPTempGroup.DisplayMember = "Template";
            this.cbSNMPTempGroup.FormattingEnabled = true;
            this.cbSNMPTempGroup.Location = new System.Drawing.Point(520, 90);
            this.cbSNMPTempGroup.Size = new System.Drawing.Size(250, 21);
            this.cbSNMPTempGroup.ValueMember = "TGID";
            this.cbSNMPTempGroup.Visible = false;
            this.cbSNMPTempGroup.Name = "cbSNMPTempGroup";
            this.cbSNMPTempGroup.SelectedValueChanged += new System.EventHandler(this.cbNewValueCheck_SelectedValueChanged);
            // 
            // btnDeleteSNMPTempGroup
            // 
            this.btnDeleteSNMPTempGroup.Location = new System.Drawing.Point(520, 120);
            this.btnDeleteSNMPTempGroup.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteSNMPTempGroup.Text = "Löschen";
            this.btnDeleteSNMPTempGroup.UseVisualStyleBackColor = true;
            this.btnDeleteSNMPTempGroup.Name = "btnDeleteSNMPTempGroup";
            this.btnDeleteSNMPTempGroup.Click += new System.EventHandler(this.btnDeleteSNMPTempGroup_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label16);
            this.tabPage7.Controls.Add(this.dgvSNMPInfoGroup);
            this.tabPage7.Controls.Add(this.label17);
            this.tabPage7.Controls.Add(this.txtSNMPInfoGroup);
            this.tabPage7.Controls.Add(this.btnAddSNMPInfoGroup);
            this.tabPage7.Controls.Add(this.cbSNMPInfoGroup);
            this.tabPage7.Controls.Add(this.btnDeleteSNMPInfoGroup);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(992, 622);
            this.tabPage7.Text = "SNMP-Infogruppen";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Name = "tabPage7";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(10, 12);
            this.label16.Text = "SNMP-Infogruppen";
            this.label16.Name = "label16";
            // 
            // dgvSNMPInfoGroup
            // 
            this.dgvSNMPInfoGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvQGID,
            this.dgvQueryGroup,
            this.dataGridViewButtonColumn7,
            this.dataGridViewButtonColumn8});
            this.dgvSNMPInfoGroup.AllowUserToAddRows = false;
            this.dgvSNMPInfoGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvSNMPInfoGroup.AutoGenerateColumns = false;
            this.dgvSNMPInfoGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSNMPInfoGroup.DataSource = this.dIM_SNMPQueryGroupBindingSource;
            this.dgvSNMPInfoGroup.Location = new System.Drawing.Point(10, 35);
            this.dgvSNMPInfoGroup.MultiSelect = false;
            this.dgvSNMPInfoGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSNMPInfoGroup.Size = new System.Drawing.Size(450, 510);
            this.dgvSNMPInfoGroup.Name = "dgvSNMPInfoGroup";
            // 
            // dgvQGID
            // 
            this.dgvQGID.DataPropertyName = "QGID";
            this.dgvQGID.HeaderText = "QGID";
            this.dgvQGID.Name = "dgvQGID";
            this.dgvQGID.ReadOnly = true;
            // 
            // dgvQueryGroup
            // 
            this.dgvQueryGroup.DataPropertyName = "QueryGroup";
            this.dgvQueryGroup.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvQueryGroup.HeaderText = "Infogruppe";
            this.dgvQueryGroup.Name = "dgvQueryGroup";
            // 
            // dataGridViewButtonColumn7
            // 
            this.dataGridViewButtonColumn7.HeaderText = "";
            this.dataGridViewButtonColumn7.Name = "dataGridViewButtonColumn7";
            this.dataGridViewButtonColumn7.Text = "▲";
            this.dataGridViewButtonColumn7.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn7.Visible = false;
            this.dataGridViewButtonColumn7.Width = 30;
            // 
            // dataGridViewButtonColumn8
            // 
            this.dataGridViewButtonColumn8.HeaderText = "";
            this.dataGridViewButtonColumn8.Name = "dataGridViewButtonColumn8";
            this.dataGridViewButtonColumn8.Text = "▼";
            this.dataGridViewButtonColumn8.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn8.Visible = false;
            this.dataGridViewButtonColumn8.Width = 30;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(520, 38);
            this.label17.Text = "Neue Infogruppe:";
            this.label17.Name = "label17";
            // 
            // txtSNMPInfoGroup
            // 
            this.txtSNMPInfoGroup.BackColor = System.Drawing.SystemColors.Info;
            this.txtSNMPInfoGroup.Location = new System.Drawing.Point(520, 58);
            this.txtSNMPInfoGroup.Size = new System.Drawing.Size(250, 20);
            this.txtSNMPInfoGroup.Name = "txtSNMPInfoGroup";
            this.txtSNMPInfoGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSNMPInfoGroup_KeyDown);
            this.txtSNMPInfoGroup.Leave += new System.EventHandler(this.txtSNMPInfoGroup_Leave);
            // 
            // btnAddSNMPInfoGroup
            // 
            this.btnAddSNMPInfoGroup.Location = new System.Drawing.Point(780, 53);
            this.btnAddSNMPInfoGroup.Size = new System.Drawing.Size(120, 30);
            this.btnAddSNMPInfoGroup.Text = "Hinzufügen";
            this.btnAddSNMPInfoGroup.UseVisualStyleBackColor = true;
            this.btnAddSNMPInfoGroup.Name = "btnAddSNMPInfoGroup";
            this.btnAddSNMPInfoGroup.Click += new System.EventHandler(this.btnAddSNMPInfoGroup_Click);
            // 
            // cbSNMPInfoGroup
            // 
            this.cbSNMPInfoGroup.DataSource = this.dIM_SNMPQueryGroupBindingSource;
            this.cbSNMPInfoGroup.DisplayMember = "QueryGroup";
            this.cbSNMPInfoGroup.FormattingEnabled = true;
            this.cbSNMPInfoGroup.Location = new System.Drawing.Point(520, 90);
            this.cbSNMPInfoGroup.Size = new System.Drawing.Size(250, 21);
            this.cbSNMPInfoGroup.ValueMember = "QGID";
            this.cbSNMPInfoGroup.Visible = false;
            this.cbSNMPInfoGroup.Name = "cbSNMPInfoGroup";
            this.cbSNMPInfoGroup.SelectedValueChanged += new System.EventHandler(this.cbNewValueCheck_SelectedValueChanged);
            // 
            // btnDeleteSNMPInfoGroup
            // 
            this.btnDeleteSNMPInfoGroup.Location = new System.Drawing.Point(520, 120);
            this.btnDeleteSNMPInfoGroup.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteSNMPInfoGroup.Text = "Löschen";
            this.btnDeleteSNMPInfoGroup.UseVisualStyleBackColor = true;
            this.btnDeleteSNMPInfoGroup.Name = "btnDeleteSNMPInfoGroup";
            this.btnDeleteSNMPInfoGroup.Click += new System.EventHandler(this.btnDeleteSNMPInfoGroup_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label9);
            this.tabPage9.Controls.Add(this.dgvCategory);
            this.tabPage9.Controls.Add(this.panel4);
            this.tabPage9.Controls.Add(this.label18);
            this.tabPage9.Controls.Add(this.txtSNMPCategory);
            this.tabPage9.Controls.Add(this.btnAddCategory);
            this.tabPage9.Controls.Add(this.btnDeleteCategory);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(992, 622);
            this.tabPage9.Text = "SNMP-Kategorien";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Name = "tabPage9";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(10, 12);
            this.label9.Text = "SNMP-Anzeigekategorien";
            this.label9.Name = "label9";
            // 
            // dgvCategory
            // 
            this.dgvCategory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvKTID,
            this.Category,
            this.SORT,
            this.dataGridViewButtonColumn11,
            this.dataGridViewButtonColumn12});
            this.dgvCategory.AllowUserToAddRows = false;
            this.dgvCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.dgvCategory.AutoGenerateColumns = false;
            this.dgvCategory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCategory.DataSource = this.dIM_SNMPDispCategoryBindingSource;
            this.dgvCategory.Location = new System.Drawing.Point(10, 35);
            this.dgvCategory.MultiSelect = false;
            this.dgvCategory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCategory.Size = new System.Drawing.Size(450, 510);
            this.dgvCategory.Name = "dgvCategory";
            // 
            // dgvKTID
            // 
            this.dgvKTID.DataPropertyName = "KTID";
            this.dgvKTID.HeaderText = "KTID";
            this.dgvKTID.Name = "dgvKTID";
            this.dgvKTID.ReadOnly = true;
            // 
            // Category
            // 
            this.Category.DataPropertyName = "Category";
            this.Category.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Category.HeaderText = "Kategorie";
            this.Category.Name = "Category";
            // 
            // SORT
            // 
            this.SORT.DataPropertyName = "KSort";
            this.SORT.HeaderText = "Sortierung";
            this.SORT.Name = "SORT";
            this.SORT.ReadOnly = true;
            this.SORT.Width = 70;
            // 
            // dataGridViewButtonColumn11
            // 
            this.dataGridViewButtonColumn11.HeaderText = "";
            this.dataGridViewButtonColumn11.Name = "dataGridViewButtonColumn11";
            this.dataGridViewButtonColumn11.Text = "▲";
            this.dataGridViewButtonColumn11.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn11.Visible = false;
            this.dataGridViewButtonColumn11.Width = 30;
            // 
            // dataGridViewButtonColumn12
            // 
            this.dataGridViewButtonColumn12.HeaderText = "";
            this.dataGridViewButtonColumn12.Name = "dataGridViewButtonColumn12";
            this.dataGridViewButtonColumn12.Text = "▼";
            this.dataGridViewButtonColumn12.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn12.Visible = false;
            this.dataGridViewButtonColumn12.Width = 30;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCategoryUp);
            this.panel4.Controls.Add(this.btnCategoryDown);
            this.panel4.Location = new System.Drawing.Point(465, 35);
            this.panel4.Size = new System.Drawing.Size(40, 75);
            this.panel4.Name = "panel4";
            // 
            // btnCategoryUp
            // 
            this.btnCategoryUp.Image = global::NodeWatch.Properties.Resources.Arrow_Up;
            this.btnCategoryUp.Location = new System.Drawing.Point(4, 3);
            this.btnCategoryUp.Size = new System.Drawing.Size(32, 32);
            this.btnCategoryUp.Text = "▲";
            this.btnCategoryUp.UseVisualStyleBackColor = true;
            this.btnCategoryUp.Name = "btnCategoryUp";
            this.btnCategoryUp.Click += new System.EventHandler(this.btnCategoryUp_Click);
            // 
            // btnCategoryDown
            // 
            this.btnCategoryDown.Image = global::NodeWatch.Properties.Resources.Arrow_Down;
            this.btnCategoryDown.Location = new System.Drawing.Point(4, 38);
            this.btnCategoryDown.Size = new System.Drawing.Size(32, 32);
            this.btnCategoryDown.Text = "▼";
            this.btnCategoryDown.UseVisualStyleBackColor = true;
            this.btnCategoryDown.Name = "btnCategoryDown";
            this.btnCategoryDown.Click += new System.EventHandler(this.btnCategoryDown_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(520, 38);
            this.label18.Text = "Neue Kategorie:";
            this.label18.Name = "label18";
            // 
            // txtSNMPCategory
            // 
            this.txtSNMPCategory.BackColor = System.Drawing.SystemColors.Info;
            this.txtSNMPCategory.Location = new System.Drawing.Point(520, 58);
            this.txtSNMPCategory.Size = new System.Drawing.Size(250, 20);
            this.txtSNMPCategory.Name = "txtSNMPCategory";
            this.txtSNMPCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSNMPCategory_KeyDown);
            this.txtSNMPCategory.Leave += new System.EventHandler(this.txtSNMPCategory_Leave);
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.Location = new System.Drawing.Point(780, 53);
            this.btnAddCategory.Size = new System.Drawing.Size(120, 30);
            this.btnAddCategory.Text = "Hinzufügen";
            this.btnAddCategory.UseVisualStyleBackColor = true;
            this.btnAddCategory.Name = "btnAddCategory";
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            // 
            // btnDeleteCategory
            // 
            this.btnDeleteCategory.Location = new System.Drawing.Point(520, 120);
            this.btnDeleteCategory.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteCategory.Text = "Löschen";
            this.btnDeleteCategory.UseVisualStyleBackColor = true;
            this.btnDeleteCategory.Name = "btnDeleteCategory";
            this.btnDeleteCategory.Click += new System.EventHandler(this.btnDeleteCategory_Click);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // FormStammdaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelTitle);
            this.Name = "FormStammdaten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stammdaten bearbeiten";
            this.Load += new System.EventHandler(this.Form8_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sNMPDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NetworksBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_PageBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_PortgroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_PortGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_ManufacturerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_DeviceTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_SNMPTempGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_SNMPQueryGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_SNMPDispCategoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNetworks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvManufacturer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSNMPTempGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSNMPInfoGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategory)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.contextMenuLocation.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
