/*
 * Configures the detection-tab controls, the three scan-filter grids bound to dataset tables, and
 * the title and body panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormBasisConfig : Form
    {
        /// <summary>
        /// All property assignments come before the closing EndInit and ResumeLayout calls, so the
        /// settings are applied together.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBasisConfig));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();

            this.panel6.Controls.Add(this.lblUpdateDescription);
            this.panel6.Location = new Point(779, 289);
            this.panel6.Margin = new Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(546, 118);
            this.panel6.TabIndex = 181;

            this.label14.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label14.Location = new Point(48, 39);
            this.label14.Margin = new Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(445, 26);
            this.label14.TabIndex = 92;
            this.label14.Text = "Standort aus Active Directory übernehmen";
            this.lblUpdateLocation.BackColor = SystemColors.Info;
            this.lblUpdateLocation.BorderStyle = BorderStyle.FixedSingle;
            this.lblUpdateLocation.FlatStyle = FlatStyle.Flat;
            this.lblUpdateLocation.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblUpdateLocation.Location = new Point(12, 38);
            this.lblUpdateLocation.Margin = new Padding(4, 0, 4, 0);
            this.lblUpdateLocation.Name = "lblUpdateLocation";
            this.lblUpdateLocation.Size = new Size(27, 25);
            this.lblUpdateLocation.TabIndex = 97;
            this.lblUpdateLocation.Text = "X";
            this.lblUpdateLocation.TextAlign = ContentAlignment.MiddleCenter;

            this.label8.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label8.Location = new Point(48, 11);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(445, 26);
            this.label8.TabIndex = 92;
            this.label8.Text = "Bezeichnungen aus Active Directory übernehmen";
            this.lblUpdateDescription.BackColor = SystemColors.Info;
            this.lblUpdateDescription.BorderStyle = BorderStyle.FixedSingle;
            this.lblUpdateDescription.FlatStyle = FlatStyle.Flat;
            this.lblUpdateDescription.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblUpdateDescription.Location = new Point(12, 10);
            this.lblUpdateDescription.Margin = new Padding(4, 0, 4, 0);
            this.lblUpdateDescription.Name = "lblUpdateDescription";
            this.lblUpdateDescription.Size = new Size(27, 25);
            this.lblUpdateDescription.TabIndex = 97;
            this.lblUpdateDescription.Text = "X";
            this.lblUpdateDescription.TextAlign = ContentAlignment.MiddleCenter;

            this.panel5.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.panel5.BackColor = Color.WhiteSmoke;
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.numDiskTreshold2);
            this.panel5.Controls.Add(this.numDiskTreshold1);
            this.panel5.Controls.Add(this.cbApplicationLogCheck);
            this.panel5.Controls.Add(this.DiskUnit2);
            this.panel5.Controls.Add(this.DiskUnit1);
            this.panel5.Controls.Add(this.cbSystemLogCheck);
            this.panel5.Controls.Add(this.cbDiskCheck);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.lblWMI);
            this.panel5.Location = new Point(57, 289);
            this.panel5.Margin = new Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(722, 118);
            this.panel5.TabIndex = 179;

            this.numDiskTreshold2.BackColor = SystemColors.Info;
            this.numDiskTreshold2.Location = new Point(228, 75);
            this.numDiskTreshold2.Margin = new Padding(4);
            this.numDiskTreshold2.Maximum = new decimal(new global::System.Int32[] { 1024, 0, 0, 0 });
            this.numDiskTreshold2.Minimum = new decimal(new global::System.Int32[] { 1, 0, 0, 0 });
            this.numDiskTreshold2.Name = "numDiskTreshold2";
            this.numDiskTreshold2.Size = new Size(83, 26);
            this.numDiskTreshold2.TabIndex = 179;
            this.numDiskTreshold2.Value = new decimal(new global::System.Int32[] { 5, 0, 0, 0 });

            this.numDiskTreshold1.BackColor = SystemColors.Info;
            this.numDiskTreshold1.Location = new Point(55, 75);
            this.numDiskTreshold1.Margin = new Padding(4);
            this.numDiskTreshold1.Maximum = new decimal(new global::System.Int32[] { 1024, 0, 0, 0 });
            this.numDiskTreshold1.Minimum = new decimal(new global::System.Int32[] { 1, 0, 0, 0 });
            this.numDiskTreshold1.Name = "numDiskTreshold1";
            this.numDiskTreshold1.Size = new Size(83, 26);
            this.numDiskTreshold1.TabIndex = 179;
            this.numDiskTreshold1.Value = new decimal(new global::System.Int32[] { 10, 0, 0, 0 });

            this.cbApplicationLogCheck.AutoSize = true;
            this.cbApplicationLogCheck.Checked = true;
            this.cbApplicationLogCheck.CheckState = CheckState.Checked;
            this.cbApplicationLogCheck.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.cbApplicationLogCheck.Location = new Point(441, 73);
            this.cbApplicationLogCheck.Margin = new Padding(4);
            this.cbApplicationLogCheck.Name = "cbApplicationLogCheck";
            this.cbApplicationLogCheck.Size = new Size(220, 24);
            this.cbApplicationLogCheck.TabIndex = 178;
            this.cbApplicationLogCheck.Text = "Application Log prüfen";
            this.cbApplicationLogCheck.UseVisualStyleBackColor = true;

            this.DiskUnit2.BackColor = SystemColors.Info;
            this.DiskUnit2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.DiskUnit2.FormattingEnabled = true;
            this.DiskUnit2.Items.AddRange(new object[] {  "%",  "MB",  "GB",  "TB"});
            this.DiskUnit2.Location = new Point(319, 73);
            this.DiskUnit2.Margin = new Padding(4);
            this.DiskUnit2.Name = "DiskUnit2";
            this.DiskUnit2.Size = new Size(60, 28);
            this.DiskUnit2.TabIndex = 176;
            this.DiskUnit2.Text = "GB";
            this.DiskUnit2.SelectedIndexChanged += new EventHandler(this.DiskUnit2_SelectedIndexChanged);

            this.DiskUnit1.BackColor = SystemColors.Info;
            this.DiskUnit1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.DiskUnit1.FormattingEnabled = true;
            this.DiskUnit1.Items.AddRange(new object[] { "%", "MB", "GB", "TB" });
            this.DiskUnit1.Location = new Point(143, 74);
            this.DiskUnit1.Margin = new Padding(4);
            this.DiskUnit1.Name = "DiskUnit1";
            this.DiskUnit1.Size = new Size(60, 28);
            this.DiskUnit1.TabIndex = 177;
            this.DiskUnit1.Text = "%";
            this.DiskUnit1.SelectedIndexChanged += new EventHandler(this.DiskUnit1_SelectedIndexChanged);

            this.cbSystemLogCheck.AutoSize = true;
            this.cbSystemLogCheck.Checked = true;
            this.cbSystemLogCheck.CheckState = CheckState.Checked;
            this.cbSystemLogCheck.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.cbSystemLogCheck.Location = new Point(441, 39);
            this.cbSystemLogCheck.Margin = new Padding(4);
            this.cbSystemLogCheck.Name = "cbSystemLogCheck";
            this.cbSystemLogCheck.Size = new Size(189, 24);
            this.cbSystemLogCheck.TabIndex = 172;
            this.cbSystemLogCheck.Text = "System Log prüfen";
            this.cbSystemLogCheck.UseVisualStyleBackColor = true;

            this.cbDiskCheck.AutoSize = true;
            this.cbDiskCheck.Checked = true;
            this.cbDiskCheck.CheckState = CheckState.Checked;
            this.cbDiskCheck.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.cbDiskCheck.Location = new Point(55, 39);
            this.cbDiskCheck.Margin = new Padding(4);
            this.cbDiskCheck.Name = "cbDiskCheck";
            this.cbDiskCheck.Size = new Size(128, 24);
            this.cbDiskCheck.TabIndex = 173;
            this.cbDiskCheck.Text = "Disk prüfen";
            this.cbDiskCheck.UseVisualStyleBackColor = true;

            this.label15.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label15.Location = new Point(51, 9);
            this.label15.Margin = new Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(645, 26);
            this.label15.TabIndex = 92;
            this.label15.Text = "WMI für Windows Server vorkonfigurieren";
            this.lblWMI.BackColor = SystemColors.Info;
            this.lblWMI.BorderStyle = BorderStyle.FixedSingle;
            this.lblWMI.FlatStyle = FlatStyle.Flat;
            this.lblWMI.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblWMI.Location = new Point(15, 7);
            this.lblWMI.Margin = new Padding(4, 0, 4, 0);
            this.lblWMI.Name = "lblWMI";
            this.lblWMI.Size = new Size(27, 25);
            this.lblWMI.TabIndex = 97;
            this.lblWMI.Text = "X";
            this.lblWMI.TextAlign = ContentAlignment.MiddleCenter;
            this.lblWMI.TextChanged += new EventHandler(this.lblWMI_TextChanged);

            this.dtScanTime.CalendarMonthBackground = System.Drawing.SystemColors.Info;
            this.dtScanTime.Cursor = Cursors.Default;
            this.dtScanTime.CustomFormat = "HH:mm";
            this.dtScanTime.Format = DateTimePickerFormat.Custom;
            this.dtScanTime.Location = new Point(809, 21);
            this.dtScanTime.Margin = new Padding(4);
            this.dtScanTime.Name = "dtScanTime";
            this.dtScanTime.ShowUpDown = true;
            this.dtScanTime.Size = new Size(77, 26);
            this.dtScanTime.TabIndex = 169;
            this.dtScanTime.Value = new DateTime(2019, 9, 14, 20, 0, 0, 0);

            this.dgvNET.AllowUserToAddRows = false;
            this.dgvNET.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.dgvNET.AutoGenerateColumns = false;
            this.dgvNET.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNET.Columns.AddRange(new DataGridViewColumn[] { this.dgvNETActiv, this.FILL, this.dgvNETvonIP, this.dgvNETbisIP, this.dgvNETGPID, this.dgvNETLCID, this.dataGridViewButtonColumn2, this.dgvNETScanarea, this.dgvNETFilter, this.dgvNETZone, this.dgvNETHostname });
            this.dgvNET.DataSource = this.bsNetscanNET;
            this.dgvNET.EnableHeadersVisualStyles = false;
            this.dgvNET.Location = new Point(57, 788);
            this.dgvNET.Margin = new Padding(4);
            this.dgvNET.Name = "dgvNET";
            this.dgvNET.RowHeadersWidth = 12;
            this.dgvNET.RowTemplate.Height = 30;
            this.dgvNET.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvNET.Size = new Size(1268, 148);
            this.dgvNET.TabIndex = 168;
            this.dgvNET.CellClick += new DataGridViewCellEventHandler(this.evt_dgv_CellClick);

            this.dgvNETActiv.DataPropertyName = "Active";
            this.dgvNETActiv.HeaderText = "Aktiv";
            this.dgvNETActiv.MinimumWidth = 40;
            this.dgvNETActiv.Name = "dgvNETActiv";
            this.dgvNETActiv.Width = 40;

            this.FILL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.FILL.DataPropertyName = "Caption";
            this.FILL.HeaderText = "Bezeichnung";
            this.FILL.MaxInputLength = 30;
            this.FILL.Name = "FILL";

            this.dgvNETvonIP.DataPropertyName = "IPAddress_Start";
            this.dgvNETvonIP.HeaderText = "von IP";
            this.dgvNETvonIP.MaxInputLength = 40;
            this.dgvNETvonIP.Name = "dgvNETvonIP";
            this.dgvNETvonIP.Width = 200;

            this.dgvNETbisIP.DataPropertyName = "IPAddress_End";
            this.dgvNETbisIP.HeaderText = "bis IP";
            this.dgvNETbisIP.MaxInputLength = 40;
            this.dgvNETbisIP.Name = "dgvNETbisIP";
            this.dgvNETbisIP.Width = 200;

            this.dgvNETGPID.DataPropertyName = "GPID";
            this.dgvNETGPID.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvNETGPID.FlatStyle = FlatStyle.Flat;
            this.dgvNETGPID.HeaderText = "Gerätegruppe";
            this.dgvNETGPID.Name = "dgvNETGPID";

            this.dgvNETLCID.DataPropertyName = "LCID";
            this.dgvNETLCID.DataSource = this.dIM_LocationBindingSource;
            this.dgvNETLCID.DisplayMember = "LocationName";
            this.dgvNETLCID.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvNETLCID.FlatStyle = FlatStyle.Flat;
            this.dgvNETLCID.HeaderText = "Location";
            this.dgvNETLCID.Name = "dgvNETLCID";
            this.dgvNETLCID.ValueMember = "LCId";

            this.dIM_LocationBindingSource.DataMember = "DIM_Location";
            this.dIM_LocationBindingSource.DataSource = this.nodeWatchDataSet;

            this.dataGridViewButtonColumn2.DataPropertyName = "NSID";
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewButtonColumn2.FlatStyle = FlatStyle.Flat;
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.MinimumWidth = 30;
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "Del";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 30;

            this.dgvNETScanarea.DataPropertyName = "Scanarea";
            this.dgvNETScanarea.HeaderText = "Scanarea";
            this.dgvNETScanarea.Name = "dgvNETScanarea";
            this.dgvNETScanarea.Visible = false;

            this.dgvNETFilter.DataPropertyName = "Filter";
            this.dgvNETFilter.HeaderText = "Filter";
            this.dgvNETFilter.Name = "dgvNETFilter";
            this.dgvNETFilter.Visible = false;

            this.dgvNETZone.DataPropertyName = "Zone";
            this.dgvNETZone.HeaderText = "Zone";
            this.dgvNETZone.Name = "dgvNETZone";
            this.dgvNETZone.Visible = false;

            this.dgvNETHostname.DataPropertyName = "Hostname";
            this.dgvNETHostname.HeaderText = "Hostname";
            this.dgvNETHostname.Name = "dgvNETHostname";
            this.dgvNETHostname.Visible = false;

            this.dgvDNS.AllowUserToAddRows = false;
            this.dgvDNS.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.dgvDNS.AutoGenerateColumns = false;
            this.dgvDNS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDNS.Columns.AddRange(new DataGridViewColumn[] { this.dgvDNSActive, this.DNSFILL, this.dgvDNSZone, this.dgvDNSHostname, this.dgvDNSIPRange, this.dgvDNSIPAddress_END, this.dgvDNSGPID, this.dgvDNSLCID, this.dataGridViewButtonColumn1, this.dgvDNSScanarea, this.dgvDNSFilter, this.dgvDNSPGID, this.dgvDNSIPVersion, this.dgvDNSDescription });
            this.dgvDNS.DataSource = this.bsNetscanDNS;
            this.dgvDNS.EnableHeadersVisualStyles = false;
            this.dgvDNS.Location = new Point(57, 556);
            this.dgvDNS.Margin = new Padding(4);
            this.dgvDNS.Name = "dgvDNS";
            this.dgvDNS.RowHeadersWidth = 12;
            this.dgvDNS.RowTemplate.Height = 30;
            this.dgvDNS.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDNS.Size = new Size(1268, 181);
            this.dgvDNS.TabIndex = 168;
            this.dgvDNS.CellClick += new DataGridViewCellEventHandler(this.evt_dgv_CellClick);

            this.dgvDNSActive.DataPropertyName = "Active";
            this.dgvDNSActive.HeaderText = "Aktiv";
            this.dgvDNSActive.MinimumWidth = 40;
            this.dgvDNSActive.Name = "dgvDNSActive";
            this.dgvDNSActive.Width = 40;

            this.DNSFILL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.DNSFILL.DataPropertyName = "Caption";
            this.DNSFILL.HeaderText = "Bezeichnung";
            this.DNSFILL.MaxInputLength = 100;
            this.DNSFILL.Name = "DNSFILL";

            this.dgvDNSZone.DataPropertyName = "Zone";
            this.dgvDNSZone.HeaderText = "Zone";
            this.dgvDNSZone.Name = "dgvDNSZone";
            this.dgvDNSZone.Width = 150;

            this.dgvDNSHostname.DataPropertyName = "Hostname";
            this.dgvDNSHostname.HeaderText = "Hostname";
            this.dgvDNSHostname.Name = "dgvDNSHostname";

            this.dgvDNSIPRange.DataPropertyName = "IPAddress_Start";
            this.dgvDNSIPRange.HeaderText = "von IP";
            this.dgvDNSIPRange.MaxInputLength = 40;
            this.dgvDNSIPRange.Name = "dgvDNSIPRange";
            this.dgvDNSIPRange.Width = 130;

            this.dgvDNSIPAddress_END.DataPropertyName = "IPAddress_End";
            this.dgvDNSIPAddress_END.HeaderText = "bis IP";
            this.dgvDNSIPAddress_END.Name = "dgvDNSIPAddress_END";
            this.dgvDNSIPAddress_END.Width = 130;

            this.dgvDNSGPID.DataPropertyName = "GPID";
            this.dgvDNSGPID.DataSource = this.dIM_GroupBindingSource;
            this.dgvDNSGPID.DisplayMember = "GroupName";
            this.dgvDNSGPID.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvDNSGPID.FlatStyle = FlatStyle.Flat;
            this.dgvDNSGPID.HeaderText = "Gerätegruppe";
            this.dgvDNSGPID.Name = "dgvDNSGPID";
            this.dgvDNSGPID.ValueMember = "GPId";

            this.dIM_GroupBindingSource.DataMember = "DIM_Group";
            this.dIM_GroupBindingSource.DataSource = this.nodeWatchDataSet;

            this.dgvDNSLCID.DataPropertyName = "LCID";
            this.dgvDNSLCID.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvDNSLCID.FlatStyle = FlatStyle.Flat;
            this.dgvDNSLCID.HeaderText = "Location";
            this.dgvDNSLCID.Name = "dgvDNSLCID";

            this.dataGridViewButtonColumn1.DataPropertyName = "NSID";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewButtonColumn1.FlatStyle = FlatStyle.Flat;
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.MinimumWidth = 30;
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "Del";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 30;

            this.dgvDNSScanarea.DataPropertyName = "Scanarea";
            this.dgvDNSScanarea.HeaderText = "Scanarea";
            this.dgvDNSScanarea.Name = "dgvDNSScanarea";
            this.dgvDNSScanarea.Visible = false;

            this.dgvDNSFilter.DataPropertyName = "Filter";
            this.dgvDNSFilter.HeaderText = "Filter";
            this.dgvDNSFilter.Name = "dgvDNSFilter";
            this.dgvDNSFilter.Visible = false;

            this.dgvDNSPGID.DataPropertyName = "PGID";
            this.dgvDNSPGID.HeaderText = "PGID";
            this.dgvDNSPGID.Name = "dgvDNSPGID";
            this.dgvDNSPGID.Visible = false;

            this.dgvDNSIPVersion.DataPropertyName = "IPVersion";
            this.dgvDNSIPVersion.HeaderText = "IPVersion";
            this.dgvDNSIPVersion.Name = "dgvDNSIPVersion";
            this.dgvDNSIPVersion.Visible = false;

            this.dgvDNSDescription.DataPropertyName = "Description";
            this.dgvDNSDescription.HeaderText = "Bezeichnung";
            this.dgvDNSDescription.Name = "dgvDNSDescription";
            this.dgvDNSDescription.Visible = false;

            this.dgvAD.AllowUserToAddRows = false;
            this.dgvAD.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.dgvAD.AutoGenerateColumns = false;
            this.dgvAD.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAD.Columns.AddRange(new DataGridViewColumn[] { this.dgvADNSID, this.dataGridViewTextBoxColumn2, this.dataGridViewCheckBoxColumn1, this.dataGridViewTextBoxColumn3, this.dgvADFilter, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn6, this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn8, this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn10, this.dgvADGPID, this.dgvADLCID, this.dataGridViewTextBoxColumn13, this.dgvADDelete });
            this.dgvAD.DataSource = this.bsTbl_NetscanAD;
            this.dgvAD.EnableHeadersVisualStyles = false;
            this.dgvAD.Location = new Point(57, 103);
            this.dgvAD.Margin = new Padding(4);
            this.dgvAD.Name = "dgvAD";
            this.dgvAD.RowHeadersWidth = 12;
            this.dgvAD.RowTemplate.Height = 30;
            this.dgvAD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAD.Size = new Size(1268, 187);
            this.dgvAD.TabIndex = 168;
            this.dgvAD.CellClick += new DataGridViewCellEventHandler(this.evt_dgv_CellClick);

            this.dgvADNSID.DataPropertyName = "NSID";
            this.dgvADNSID.HeaderText = "NSID";
            this.dgvADNSID.Name = "dgvADNSID";
            this.dgvADNSID.Visible = false;

            this.dataGridViewTextBoxColumn2.DataPropertyName = "Scanarea";
            this.dataGridViewTextBoxColumn2.HeaderText = "Scanarea";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;

            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Active";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Aktiv";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 40;

            this.dataGridViewTextBoxColumn3.DataPropertyName = "Caption";
            this.dataGridViewTextBoxColumn3.HeaderText = "Bedeutung";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 30;
            this.dataGridViewTextBoxColumn3.MinimumWidth = 140;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 140;

            this.dgvADFilter.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvADFilter.DataPropertyName = "Filter";
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvADFilter.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvADFilter.HeaderText = "Filter";
            this.dgvADFilter.MaxInputLength = 500;
            this.dgvADFilter.Name = "dgvADFilter";

            this.dataGridViewTextBoxColumn5.DataPropertyName = "Zone";
            this.dataGridViewTextBoxColumn5.HeaderText = "Zone";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 255;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;

            this.dataGridViewTextBoxColumn6.DataPropertyName = "Hostname";
            this.dataGridViewTextBoxColumn6.HeaderText = "Hostname";
            this.dataGridViewTextBoxColumn6.MaxInputLength = 100;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;

            this.dataGridViewTextBoxColumn7.DataPropertyName = "IPVersion";
            this.dataGridViewTextBoxColumn7.HeaderText = "IPVersion";
            this.dataGridViewTextBoxColumn7.MaxInputLength = 4;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Visible = false;

            this.dataGridViewTextBoxColumn8.DataPropertyName = "IPAddress_Start";
            this.dataGridViewTextBoxColumn8.HeaderText = "IPAddress_Start";
            this.dataGridViewTextBoxColumn8.MaxInputLength = 40;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Visible = false;

            this.dataGridViewTextBoxColumn9.DataPropertyName = "IPAddress_End";
            this.dataGridViewTextBoxColumn9.HeaderText = "IPAddress_End";
            this.dataGridViewTextBoxColumn9.MaxInputLength = 40;
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Visible = false;

            this.dataGridViewTextBoxColumn10.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn10.HeaderText = "Description";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Visible = false;

            this.dgvADGPID.DataPropertyName = "GPID";
            this.dgvADGPID.DataSource = this.dIM_GroupBindingSource;
            this.dgvADGPID.DisplayMember = "GroupName";
            this.dgvADGPID.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvADGPID.FlatStyle = FlatStyle.Flat;
            this.dgvADGPID.HeaderText = "Gerätegruppe";
            this.dgvADGPID.Name = "dgvADGPID";
            this.dgvADGPID.Resizable = DataGridViewTriState.True;
            this.dgvADGPID.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dgvADGPID.ValueMember = "GPId";
            this.dgvADGPID.Width = 120;

            this.dgvADLCID.DataPropertyName = "LCID";
            this.dgvADLCID.DataSource = this.dIM_LocationBindingSource;
            this.dgvADLCID.DisplayMember = "LocationName";
            this.dgvADLCID.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.dgvADLCID.FlatStyle = FlatStyle.Flat;
            this.dgvADLCID.HeaderText = "Location";
            this.dgvADLCID.Name = "dgvADLCID";
            this.dgvADLCID.Resizable = DataGridViewTriState.True;
            this.dgvADLCID.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dgvADLCID.ValueMember = "LCId";
            this.dgvADLCID.Width = 120;

            this.dataGridViewTextBoxColumn13.DataPropertyName = "PGID";
            this.dataGridViewTextBoxColumn13.HeaderText = "PGID";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Visible = false;

            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(255, 192, 192);
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.dgvADDelete.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvADDelete.FlatStyle = FlatStyle.Flat;
            this.dgvADDelete.HeaderText = "";
            this.dgvADDelete.MinimumWidth = 30;
            this.dgvADDelete.Name = "dgvADDelete";
            this.dgvADDelete.Text = "Del";
            this.dgvADDelete.UseColumnTextForButtonValue = true;
            this.dgvADDelete.Width = 30;

            this.bsTbl_NetscanAD.DataMember = "tbl_Netscan_Filter";
            this.bsTbl_NetscanAD.DataSource = this.nodeWatchDataSet;

            this.btnAddNetfilterNET.BackColor = Color.LightSkyBlue;
            this.btnAddNetfilterNET.Location = new Point(19, 897);
            this.btnAddNetfilterNET.Margin = new Padding(4);
            this.btnAddNetfilterNET.Name = "btnAddNetfilterNET";
            this.btnAddNetfilterNET.Size = new Size(40, 39);
            this.btnAddNetfilterNET.TabIndex = 168;
            this.btnAddNetfilterNET.Text = "+";
            this.btnAddNetfilterNET.UseVisualStyleBackColor = false;
            this.btnAddNetfilterNET.Click += new EventHandler(this.btnAddNetfilterNET_Click);

            this.btnAddNetfilterDNS.BackColor = Color.LightSkyBlue;
            this.btnAddNetfilterDNS.Location = new Point(19, 699);
            this.btnAddNetfilterDNS.Margin = new Padding(4);
            this.btnAddNetfilterDNS.Name = "btnAddNetfilterDNS";
            this.btnAddNetfilterDNS.Size = new Size(40, 39);
            this.btnAddNetfilterDNS.TabIndex = 168;
            this.btnAddNetfilterDNS.Text = "+";
            this.btnAddNetfilterDNS.UseVisualStyleBackColor = false;
            this.btnAddNetfilterDNS.Click += new EventHandler(this.btnAddNetfilterDNS_Click);

            this.btnAddNetfilterAD.BackColor = Color.LightSkyBlue;
            this.btnAddNetfilterAD.Location = new Point(19, 252);
            this.btnAddNetfilterAD.Margin = new Padding(4);
            this.btnAddNetfilterAD.Name = "btnAddNetfilterAD";
            this.btnAddNetfilterAD.Size = new Size(40, 39);
            this.btnAddNetfilterAD.TabIndex = 168;
            this.btnAddNetfilterAD.Text = "+";
            this.btnAddNetfilterAD.UseVisualStyleBackColor = false;
            this.btnAddNetfilterAD.Click += new EventHandler(this.btnAddNetfilterAD_Click);

            this.txtDNS1.BackColor = SystemColors.Info;
            this.txtDNS1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtDNS1.Location = new Point(255, 514);
            this.txtDNS1.Margin = new Padding(4);
            this.txtDNS1.Name = "txtDNS1";
            this.txtDNS1.Size = new Size(139, 26);
            this.txtDNS1.TabIndex = 105;
            this.txtDNS1.Text = "10.0.0.1";

            this.label16.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.label16.BackColor = SystemColors.Control;
            this.label16.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label16.Location = new Point(52, 758);
            this.label16.Margin = new Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(1273, 26);
            this.label16.TabIndex = 82;
            this.label16.Text = "IP-Adressbereich";

            this.label17.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.label17.BackColor = SystemColors.Control;
            this.label17.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label17.Location = new Point(52, 443);
            this.label17.Margin = new Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(1273, 26);
            this.label17.TabIndex = 83;
            this.label17.Text = "DNS-Filter";

            this.lblLDAPFilter.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lblLDAPFilter.BackColor = SystemColors.Control;
            this.lblLDAPFilter.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblLDAPFilter.Location = new Point(57, 71);
            this.lblLDAPFilter.Margin = new Padding(4, 0, 4, 0);
            this.lblLDAPFilter.Name = "lblLDAPFilter";
            this.lblLDAPFilter.Size = new Size(1265, 26);
            this.lblLDAPFilter.TabIndex = 84;
            this.lblLDAPFilter.Text = "LDAP-Filter";

            this.label3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label3.Location = new Point(59, 22);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(501, 26);
            this.label3.TabIndex = 92;
            this.label3.Text = "Täglich automatisch nach neuen Geräten suchen";

            this.label5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label5.Location = new Point(896, 22);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(88, 26);
            this.label5.TabIndex = 92;
            this.label5.Text = "Uhr";

            this.label6.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label6.Location = new Point(585, 22);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(223, 26);
            this.label6.TabIndex = 92;
            this.label6.Text = "Scanvorgang starten um";

            this.lblDNS1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.lblDNS1.Location = new Point(95, 518);
            this.lblDNS1.Margin = new Padding(4, 0, 4, 0);
            this.lblDNS1.Name = "lblDNS1";
            this.lblDNS1.Size = new Size(152, 26);
            this.lblDNS1.TabIndex = 92;
            this.lblDNS1.Text = "IP DNS-Server 1";

            this.label56.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.label56.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label56.Location = new Point(92, 489);
            this.label56.Margin = new Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new Size(969, 26);
            this.label56.TabIndex = 90;
            this.label56.Text = "DNS-Adresse aus lokaler IP-Konfiguration auslesen";

            this.lblScanNET.BackColor = SystemColors.Info;
            this.lblScanNET.BorderStyle = BorderStyle.FixedSingle;
            this.lblScanNET.FlatStyle = FlatStyle.Flat;
            this.lblScanNET.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblScanNET.Location = new Point(19, 757);
            this.lblScanNET.Margin = new Padding(4, 0, 4, 0);
            this.lblScanNET.Name = "lblScanNET";
            this.lblScanNET.Size = new Size(27, 25);
            this.lblScanNET.TabIndex = 99;
            this.lblScanNET.Text = "X";
            this.lblScanNET.TextAlign = ContentAlignment.MiddleCenter;

            this.lblAutoScan.BackColor = SystemColors.Info;
            this.lblAutoScan.BorderStyle = BorderStyle.FixedSingle;
            this.lblAutoScan.FlatStyle = FlatStyle.Flat;
            this.lblAutoScan.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblAutoScan.Location = new Point(23, 21);
            this.lblAutoScan.Margin = new Padding(4, 0, 4, 0);
            this.lblAutoScan.Name = "lblAutoScan";
            this.lblAutoScan.Size = new Size(27, 25);
            this.lblAutoScan.TabIndex = 97;
            this.lblAutoScan.Text = "X";
            this.lblAutoScan.TextAlign = ContentAlignment.MiddleCenter;

            this.lblScanDNS.BackColor = SystemColors.Info;
            this.lblScanDNS.BorderStyle = BorderStyle.FixedSingle;
            this.lblScanDNS.FlatStyle = FlatStyle.Flat;
            this.lblScanDNS.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblScanDNS.Location = new Point(19, 443);
            this.lblScanDNS.Margin = new Padding(4, 0, 4, 0);
            this.lblScanDNS.Name = "lblScanDNS";
            this.lblScanDNS.Size = new Size(27, 25);
            this.lblScanDNS.TabIndex = 97;
            this.lblScanDNS.Text = "X";
            this.lblScanDNS.TextAlign = ContentAlignment.MiddleCenter;

            this.lblAutoDNS.BackColor = SystemColors.Info;
            this.lblAutoDNS.BorderStyle = BorderStyle.FixedSingle;
            this.lblAutoDNS.FlatStyle = FlatStyle.Flat;
            this.lblAutoDNS.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblAutoDNS.Location = new Point(52, 485);
            this.lblAutoDNS.Margin = new Padding(4, 0, 4, 0);
            this.lblAutoDNS.Name = "lblAutoDNS";
            this.lblAutoDNS.Size = new Size(27, 25);
            this.lblAutoDNS.TabIndex = 93;
            this.lblAutoDNS.Text = "X";
            this.lblAutoDNS.TextAlign = ContentAlignment.MiddleCenter;

            this.lblScanAD.BackColor = SystemColors.Info;
            this.lblScanAD.BorderStyle = BorderStyle.FixedSingle;
            this.lblScanAD.FlatStyle = FlatStyle.Flat;
            this.lblScanAD.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblScanAD.Location = new Point(24, 71);
            this.lblScanAD.Margin = new Padding(4, 0, 4, 0);
            this.lblScanAD.Name = "lblScanAD";
            this.lblScanAD.Size = new Size(27, 25);
            this.lblScanAD.TabIndex = 81;
            this.lblScanAD.Text = "X";
            this.lblScanAD.TextAlign = ContentAlignment.MiddleCenter;

            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IconTime.gif");
            this.imageList1.Images.SetKeyName(1, "btn70_ADUserComputer.png");
            this.imageList1.Images.SetKeyName(2, "SQL_grey2.gif");

            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblTitle.Location = new Point(91, 15);
            this.lblTitle.Margin = new Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(267, 31);
            this.lblTitle.TabIndex = 253;
            this.lblTitle.Text = "Grundeinstellungen";

            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_Settings;
            this.pbTitle.Location = new Point(16, 0);
            this.pbTitle.Margin = new Padding(4);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(67, 62);
            this.pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTitle.TabIndex = 254;
            this.pbTitle.TabStop = false;

            this.folderBrowserDialog1.Description = "Stammpfad für Dateiablage auswählen";

            this.panelTitle.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.panelTitle.BackColor = SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Controls.Add(this.btnCancel);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Margin = new Padding(4);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1343, 64);
            this.panelTitle.TabIndex = 255;

            this.panelBody.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.panelBody.BorderStyle = BorderStyle.FixedSingle;
            this.panelBody.Location = new Point(0, 64);
            this.panelBody.Margin = new Padding(4);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new Size(1343, 994);
            this.panelBody.TabIndex = 256;

            this.tbl_Netscan_FilterTableAdapter.ClearBeforeFill = true;
            this.dIM_GroupTableAdapter.ClearBeforeFill = true;
            this.dIM_LocationTableAdapter.ClearBeforeFill = true;
            this.tbl_Netscan_FilterTableAdapter1.ClearBeforeFill = true;

            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new global::System.Drawing.Size(1344, 1058);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelTitle);
            this.Margin = new Padding(4);
            this.Name = "FormBasisConfig";
            this.Text = "Grundeinstellungen";
            this.FormClosed += new FormClosedEventHandler(this.FormBasisConfig_FormClosed);
            this.Load += new EventHandler(this.FormBasisConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tblAuthBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbMailCommand.ResumeLayout(false);
            this.gbMailCommand.PerformLayout();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPWExpiresDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUserMessageDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAccountExpires)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPWLastSetDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTageComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTageUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clWatchIntervallBindingSource)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbSNMPV12.ResumeLayout(false);
            this.gbSNMPV12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.gbSNMPV3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nbMaxPingCount)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numADSaveTime)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.lblURL3.ResumeLayout(false);
            this.lblURL3.PerformLayout();
            this.panNode5.ResumeLayout(false);
            this.panNode2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panNode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numNodeActivityWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeLOC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeGRP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeDistanceV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeResultWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeDistanceH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNodeHeigth)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.panNode3.ResumeLayout(false);
            this.panNode4.ResumeLayout(false);
            this.tabDetect.ResumeLayout(false);
            this.tabDetect.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDiskTreshold2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDiskTreshold1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNET)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_LocationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNetscanNET)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDNS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIM_GroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNetscanDNS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTbl_NetscanAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
