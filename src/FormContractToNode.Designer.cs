namespace NodeWatch {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormContractToNode {
        private System.ComponentModel.IContainer components;
        private DataGridView dgvNodes;
        private BindingSource tbl_NodeToEmergencyBindingSource;
        private NodeWatchDataSet nodeWatchDataSet;
        private NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter tbl_NodeToEmergencyTableAdapter;
        private Panel panelOKButtons;
        public Button btnOK;
        private Button btnMatchNode;
        private Button btnDeleteNode;
        private Label lblTitle;
        private Label lblFilterResult;
        private Label lblFilter;
        private TextBox txtFilter;
        public Button btnCancel;
        private Panel panelTitle;
        private BindingSource dIM_GroupBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter dIM_GroupTableAdapter;
        private BindingSource dIM_LocationBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        private BindingSource tbl_NodesBindingSource;
        private NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter tbl_NodesTableAdapter;
        private DataGridViewTextBoxColumn dgvNodeID;
        private DataGridViewCheckBoxColumn dgvActive;
        private DataGridViewTextBoxColumn dgvNodename;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewComboBoxColumn dgvLocation;
        private DataGridViewComboBoxColumn dgvGroup;
        private DataGridViewCheckBoxColumn dgvImportant;
        private PictureBox pbTitle;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.tbl_NodeToEmergencyBindingSource = new BindingSource(this.components);
            this.tbl_NodeToEmergencyTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter();
            this.dgvNodes = new DataGridView();
            this.tbl_NodesBindingSource = new BindingSource(this.components);
            this.panelOKButtons = new Panel();
            this.lblFilterResult = new Label();
            this.lblFilter = new Label();
            this.btnMatchNode = new Button();
            this.txtFilter = new TextBox();
            this.btnDeleteNode = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblTitle = new Label();
            this.panelTitle = new Panel();
            this.dIM_GroupBindingSource = new BindingSource(this.components);
            this.dIM_GroupTableAdapter = new NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter();
            this.dIM_LocationBindingSource = new BindingSource(this.components);
            this.dIM_LocationTableAdapter = new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
            this.tbl_NodesTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
            this.pbTitle = new PictureBox();
            this.dgvNodeID = new DataGridViewTextBoxColumn();
            this.dgvActive = new DataGridViewCheckBoxColumn();
            this.dgvNodename = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            // scComboBoxColumn: Mono's combo cells show the stored id, not the name (scComboBoxColumn.cs).
            this.dgvLocation = new scComboBoxColumn();
            this.dgvGroup = new scComboBoxColumn();
            this.dgvImportant = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NodeToEmergencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NodesBindingSource)).BeginInit();
            this.panelOKButtons.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // nodeWatchDataSet
            // 
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // tbl_NodeToEmergencyBindingSource
            // 
            this.tbl_NodeToEmergencyBindingSource.DataMember = "tbl_NodeToEmergency";
            this.tbl_NodeToEmergencyBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // tbl_NodeToEmergencyTableAdapter
            // 
            this.tbl_NodeToEmergencyTableAdapter.ClearBeforeFill = true;
            // 
            // dgvNodes
            // 
            this.dgvNodes.AllowUserToAddRows = false;
            this.dgvNodes.AllowUserToDeleteRows = false;
            this.dgvNodes.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvNodes.AutoGenerateColumns = false;
            this.dgvNodes.BackgroundColor = SystemColors.Window;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvNodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNodes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNodes.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvNodeID,
            this.dgvActive,
            this.dgvNodename,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dgvLocation,
            this.dgvGroup,
            this.dgvImportant});
            this.dgvNodes.DataSource = this.tbl_NodesBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvNodes.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNodes.Location = new Point(0, 52);
            this.dgvNodes.MultiSelect = false;
            this.dgvNodes.Name = "dgvNodes";
            this.dgvNodes.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvNodes.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNodes.RowHeadersVisible = false;
            this.dgvNodes.RowTemplate.Height = 44;
            this.dgvNodes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvNodes.Size = new Size(1008, 608);
            this.dgvNodes.TabIndex = 0;
            // 
            // tbl_NodesBindingSource
            // 
            this.tbl_NodesBindingSource.DataMember = "tbl_Nodes";
            this.tbl_NodesBindingSource.DataSource = this.nodeWatchDataSet;
            this.tbl_NodesBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.evt_BindingSourceListCHanged);
            // 
            // panelOKButtons
            // 
            this.panelOKButtons.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelOKButtons.BackColor = SystemColors.ControlLight;
            this.panelOKButtons.BorderStyle = BorderStyle.FixedSingle;
            this.panelOKButtons.Controls.Add(this.lblFilterResult);
            this.panelOKButtons.Controls.Add(this.lblFilter);
            this.panelOKButtons.Controls.Add(this.btnMatchNode);
            this.panelOKButtons.Controls.Add(this.txtFilter);
            this.panelOKButtons.Controls.Add(this.btnDeleteNode);
            this.panelOKButtons.Location = new Point(0, 660);
            this.panelOKButtons.Name = "panelOKButtons";
            this.panelOKButtons.Size = new Size(1008, 50);
            this.panelOKButtons.TabIndex = 248;
            // 
            // lblFilterResult
            // 
            this.lblFilterResult.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblFilterResult.AutoSize = true;
            this.lblFilterResult.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterResult.Location = new Point(885, 12);
            this.lblFilterResult.Name = "lblFilterResult";
            this.lblFilterResult.Size = new Size(66, 17);
            this.lblFilterResult.TabIndex = 253;
            this.lblFilterResult.Text = "=Anzahl";
            this.lblFilterResult.TextAlign = ContentAlignment.TopRight;
            // 
            // lblFilter
            // 
            this.lblFilter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.Location = new Point(480, 13);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new Size(43, 17);
            this.lblFilter.TabIndex = 252;
            this.lblFilter.Text = "Filter:";
            // 
            // btnMatchNode
            // 
            this.btnMatchNode.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnMatchNode.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnMatchNode.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMatchNode.Location = new Point(11, 6);
            this.btnMatchNode.Name = "btnMatchNode";
            this.btnMatchNode.Size = new Size(120, 35);
            this.btnMatchNode.TabIndex = 248;
            this.btnMatchNode.Text = "Zuordnen";
            this.btnMatchNode.UseVisualStyleBackColor = false;
            this.btnMatchNode.Click += new EventHandler(this.btnMatchNode_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.txtFilter.BorderStyle = BorderStyle.FixedSingle;
            this.txtFilter.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new Point(526, 9);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(350, 23);
            this.txtFilter.TabIndex = 251;
            this.txtFilter.TextChanged += new EventHandler(this.evtFilterChanged);
            this.txtFilter.KeyPress += new KeyPressEventHandler(this.evtFilterKeyPress);
            // 
            // btnDeleteNode
            // 
            this.btnDeleteNode.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDeleteNode.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnDeleteNode.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteNode.Location = new Point(137, 6);
            this.btnDeleteNode.Name = "btnDeleteNode";
            this.btnDeleteNode.Size = new Size(120, 35);
            this.btnDeleteNode.TabIndex = 249;
            this.btnDeleteNode.Text = "Entfernen";
            this.btnDeleteNode.UseVisualStyleBackColor = false;
            this.btnDeleteNode.Click += new EventHandler(this.btnDeleteNode_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCancel.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = Color.RoyalBlue;
            this.btnCancel.FlatAppearance.BorderSize = 2;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(700, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.TabIndex = 240;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOK.BackColor = Color.LightGreen;
            this.btnOK.FlatAppearance.BorderColor = Color.RoyalBlue;
            this.btnOK.FlatAppearance.BorderSize = 2;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(855, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 239;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(73, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(165, 26);
            this.lblTitle.TabIndex = 250;
            this.lblTitle.Text = "Nodeübersicht";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.btnCancel);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1008, 52);
            this.panelTitle.TabIndex = 254;
            // 
            // dIM_GroupBindingSource
            // 
            this.dIM_GroupBindingSource.DataMember = "DIM_Group";
            this.dIM_GroupBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_GroupTableAdapter
            // 
            this.dIM_GroupTableAdapter.ClearBeforeFill = true;
            // 
            // dIM_LocationBindingSource
            // 
            this.dIM_LocationBindingSource.DataMember = "DIM_Location";
            this.dIM_LocationBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // dIM_LocationTableAdapter
            // 
            this.dIM_LocationTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_NodesTableAdapter
            // 
            this.tbl_NodesTableAdapter.ClearBeforeFill = true;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_Server;
            this.pbTitle.Location = new Point(12, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(50, 50);
            this.pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTitle.TabIndex = 255;
            this.pbTitle.TabStop = false;
            // 
            // dgvNodeID
            // 
            this.dgvNodeID.DataPropertyName = "NodeID";
            this.dgvNodeID.HeaderText = "NodeID";
            this.dgvNodeID.Name = "dgvNodeID";
            this.dgvNodeID.ReadOnly = true;
            this.dgvNodeID.Visible = false;
            // 
            // dgvActive
            // 
            this.dgvActive.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dgvActive.DataPropertyName = "Active";
            this.dgvActive.HeaderText = "Aktiv";
            this.dgvActive.MinimumWidth = 40;
            this.dgvActive.Name = "dgvActive";
            this.dgvActive.ReadOnly = true;
            this.dgvActive.Resizable = DataGridViewTriState.False;
            this.dgvActive.Width = 44;
            // 
            // dgvNodename
            // 
            this.dgvNodename.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvNodename.DataPropertyName = "Nodename";
            this.dgvNodename.HeaderText = "Nodename";
            this.dgvNodename.Name = "dgvNodename";
            this.dgvNodename.ReadOnly = true;
            this.dgvNodename.Width = 102;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Description";
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn3.HeaderText = "Beschreibung";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "NetName";
            this.dataGridViewTextBoxColumn8.HeaderText = "NetName";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "ServiceTag";
            this.dataGridViewTextBoxColumn9.HeaderText = "ServiceTag";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dgvLocation
            // 
            this.dgvLocation.DataPropertyName = "LocationFK";
            this.dgvLocation.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgvLocation.HeaderText = "Lokation";
            this.dgvLocation.Name = "dgvLocation";
            this.dgvLocation.ReadOnly = true;
            this.dgvLocation.Resizable = DataGridViewTriState.True;
            this.dgvLocation.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dgvGroup
            // 
            this.dgvGroup.DataPropertyName = "GroupFK";
            this.dgvGroup.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgvGroup.HeaderText = "Gruppe";
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.ReadOnly = true;
            this.dgvGroup.Resizable = DataGridViewTriState.True;
            this.dgvGroup.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dgvImportant
            // 
            this.dgvImportant.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dgvImportant.DataPropertyName = "chkImportant";
            this.dgvImportant.HeaderText = "Kritisch";
            this.dgvImportant.Name = "dgvImportant";
            this.dgvImportant.ReadOnly = true;
            this.dgvImportant.Width = 60;
            // 
            // FormContractToNode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(1008, 710);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelOKButtons);
            this.Controls.Add(this.dgvNodes);
            this.Name = "FormContractToNode";
            this.Text = "Vertragszuordnungen";
            this.Load += new EventHandler(this.FormContractToNode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NodeToEmergencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NodesBindingSource)).EndInit();
            this.panelOKButtons.ResumeLayout(false);
            this.panelOKButtons.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
