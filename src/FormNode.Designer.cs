namespace NodeWatch {
  partial class FormNode : System.Windows.Forms.Form {

    public System.Windows.Forms.DialogResult editNode(
      NodeWatchDataSet dataSetNodeWatch,
      System.Data.DataRow drv,
      System.Windows.Forms.BindingSource tbl_IPAddressBindingSource,
      System.Windows.Forms.BindingSource tbl_PortsBindingSource,
      System.Windows.Forms.BindingSource tbl_DisksBindingSource,
      System.Windows.Forms.BindingSource tbl_ServicesBindingSource,
      System.Windows.Forms.BindingSource tbl_EventLogProtocolBindingSource,
      System.Windows.Forms.BindingSource tbl_EventLogBindingSource,
      System.Windows.Forms.BindingSource tbl_ProcessesBindingSource ) {
      dataRepeater1.ItemCloned += DataRepeater1_ItemCloned;
      Cursor = System.Windows.Forms.Cursors.WaitCursor;
      bsIPAddress = tbl_IPAddressBindingSource;
      bsPorts = tbl_PortsBindingSource;
      dsNodeWatch = dataSetNodeWatch;
      if (!dsNodeWatch.tbl_TimeTable.Rows.Contains(0)) {
        System.Data.DataRow row = dsNodeWatch.tbl_TimeTable.NewRow();
        row["TTID"] = 0;
        row["Active"] = true;
        row["Name"] = "Immer prüfen!";
        dsNodeWatch.tbl_TimeTable.Rows.Add(row);
      }

      dgvSTATE.DisplayMember = "Status";
      dgvSTATE.ValueMember = "STID";
      dgvSTATE.DataSource = ProtocolStatus.getProtocolID;
      dgvSTATE.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
      dgSTATE.DisplayMember = "Status";
      dgSTATE.ValueMember = "STID";
      dgSTATE.DataSource = ProtocolStatus.getProtocolID;
      dgSTATE.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
      dg_STATE.DisplayMember = "Status";
      dg_STATE.ValueMember = "STID";
      dg_STATE.DataSource = ProtocolStatus.getProtocolID;
      dgCOMPARE.DisplayMember = "Display";
      dgCOMPARE.ValueMember = "ID";
      dgCOMPARE.DataSource = scCompare.getTable;
      dgCOMPARE.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;

      dgOPERATION.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
      dgOPERATION2.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;

      dgvTypeVal.DefaultCellStyle.BackColor = NodeBackColor.LightGray;
      dgvTypeVal.Visible = false;
      dgTypeVal.DefaultCellStyle.BackColor = NodeBackColor.LightGray;
      dgTypeVal.ReadOnly = true;

      NodeID = int.Parse(drv["NodeID"].ToString());
      tbl_NodeToEmergencyBindingSource.Filter = "NodeID=" + drv["NodeID"].ToString();

      nodeID.Text = drv["NodeID"].ToString();
      nodename.Text = drv["Nodename"].ToString();
      lblActive.setValue(bool.Parse(drv["Active"].ToString()));

      lblIsNew.setValue(drv["IsNew"] == System.DBNull.Value || bool.Parse(drv["IsNew"].ToString()));
      description.Text = drv["Description"].ToString();
      locationFK.SelectedValue = drv["LocationFK"];
      groupFK.SelectedValue = drv["GroupFK"];
      pageFK.SelectedValue = drv["PageFK"];
      netName.Text = drv["NetName"].ToString();
      protocolID.Text = drv["ProtocolID"].ToString();
      txtLocation.Text = drv["Location"].ToString().Left(100);
      serviceTag.Text = drv["ServiceTag"].ToString();
      notification.SelectedValue = drv["Notification"];
      bool bID = false;
      bool.TryParse(drv["chkWMI"].ToString(), out bID);
      lblWMI.setValue(bID);
      numSort.Value = (int)(drv["NSort"] ?? 1);
      bID = false;
      bool.TryParse(drv["chkImportant"].ToString(), out bID);
      lblCriticlSystem.setValue(bID);
      bID = false;
      bool.TryParse(drv["Maintenance"].ToString(), out bID);
      lblMaintenance.setValue(bID);
      authFK.SelectedValue = drv["AuthFK"];
      emergency.Text = (drv["Emergency"] == null ? "" : drv["Emergency"].ToString());
      error.Text = (drv["Error"] == null ? "" : drv["Error"].ToString());

      txtComunity.Text = (drv["ReadCommunity"] == null ? "public" : drv["ReadCommunity"].ToString());
      txtPort.Text = (drv["SNMPPort"] == null ? "161" : drv["SNMPPort"].ToString());

      cbSNMPVersion.DisplayMember = "Display";
      cbSNMPVersion.ValueMember = "ID";
      cbSNMPVersion.DataSource = scSNMPVersion.getTable;
      cbSNMPVersion.SelectedValue = (drv["SNMPVersion"] ?? 0);
      cbSNMPVersion.SelectedValue = cbSNMPVersion.SelectedValue ?? 0;
      cbSNMPAuthUser.DisplayMember = "Display";
      cbSNMPAuthUser.ValueMember = "ID";

      cbSNMPAuthUser.DataSource = Authority.getAuthTable(true, 3);
      cbSNMPAuthUser.SelectedValue = (drv["SNMPAuth"] ?? 0);
      cbSNMPAuthUser.SelectedValue = cbSNMPAuthUser.SelectedValue ?? 0;
      cbAuth.DisplayMember = "Display";
      cbAuth.ValueMember = "ID";
      cbAuth.DataSource = scAuthenticationDigests.getTable;
      cbAuth.SelectedValue = drv["SNMPAuthHash"];
      cbAuth.SelectedValue = cbAuth.SelectedValue ?? 0;

      cbPrivacy.DisplayMember = "Display";
      cbPrivacy.ValueMember = "ID";
      cbPrivacy.DataSource = scPrivacyProtocols.getTable;
      cbPrivacy.SelectedValue = drv["SNMPEncryption"];
      cbPrivacy.SelectedValue = cbPrivacy.SelectedValue ?? 0;

      cbNodetype.DisplayMember = scSettings.Language;
      cbNodetype.ValueMember = "NTID";
      cbNodetype.DataSource = clNodeType.bsNodetype;
      cbNodetype.SelectedValue = drv["Nodetype"] ?? 0;
      cbNodetype.SelectedValue = cbNodetype.SelectedValue ?? 0;

      cbPingErrorState.DisplayMember = (scSettings.Language == "DE") ? "Display" : scSettings.Language;
      cbPingErrorState.ValueMember = "ID";
      cbPingErrorState.DataSource = scPingErrorState.getTable;
      cbPingErrorState.SelectedValue = drv["PingErrorState"] ?? 0;
      cbPingErrorState.SelectedValue = cbPingErrorState.SelectedValue ?? 0;


      vw_DeviceTypeTableAdapter.ClearBeforeFill = true;
      vw_DeviceTypeTableAdapter.Fill(sNMPDataSet.vw_DeviceType);

      cbOfflineTimeTable.DisplayMember = "Name";
      cbOfflineTimeTable.ValueMember = "TTID";
      cbOfflineTimeTable.DataSource = dsNodeWatch.tbl_TimeTable;
      cbOfflineTimeTable.SelectedValue = drv["TTIDFK"] ?? 0;
      cbOfflineTimeTable.SelectedValue = cbOfflineTimeTable.SelectedValue ?? 0;

      tbl_DisksDataGridView.DataSource = tbl_DisksBindingSource;
      tbl_IPAddressDataGridView.DataSource = tbl_IPAddressBindingSource;
      tbl_PortsDataGridView.DataSource = tbl_PortsBindingSource;
      tbl_ServicesDataGridView.DataSource = tbl_ServicesBindingSource;
      tbl_EventLogProtocolDataGridView.DataSource = tbl_EventLogProtocolBindingSource;
      tbl_ProcessesDataGridView.DataSource = tbl_ProcessesBindingSource;
      tbl_ProcessesDataGridView.EntryRow(tbl_ProcessesBindingSource);
      AuthID = int.Parse(authFK.SelectedValue.ToString());

      sNMPDataSet.DIM_DeviceType.Clear();
      DIM_DeviceTypeTableAdapter.ClearBeforeFill = false;
      sNMPDataSet.DIM_DeviceType.Rows.Add(0, '-');
      DIM_DeviceTypeTableAdapter.Fill(sNMPDataSet.DIM_DeviceType);

      cbDevType.DisplayMember = "DeviceType";
      cbDevType.ValueMember = "DTID";
      cbDevType.DataSource = sNMPDataSet.DIM_DeviceType;
      cbDevType.SelectedValue = drv["DTIDFK"] ?? 0;
      cbDevType.SelectedValue = cbDevType.SelectedValue ?? 0;

      System.Data.DataTable dtDeviceType = sNMPDataSet.DIM_DeviceType.Copy();

      dgvDTIDFK.DisplayMember = "DeviceType";
      dgvDTIDFK.ValueMember = "DTID";
      dgvDTIDFK.DataSource = dtDeviceType;

      System.Data.DataTable dtDeviceType2 = sNMPDataSet.DIM_DeviceType.Copy();

      cbDeviceType.DisplayMember = "DeviceType";
      cbDeviceType.ValueMember = "DTID";
      cbDeviceType.DataSource = dtDeviceType2;
      cbDeviceType.SelectedValue = drv["DTIDFK"] ?? 0;
      cbDeviceType.SelectedValue = cbDeviceType.SelectedValue ?? 0;
      cbDeviceType.ActivateOwnerDrawMode();

      txtSerialNumber.Text = (drv["SerialNumber"] == null ? "" : drv["SerialNumber"].ToString());
      txtDevModell.Text = (drv["MODELL"] == null ? "" : drv["MODELL"].ToString());


      sNMPDataSet.DIM_Manufacturer.Clear();
      DIM_ManufacturerTableAdapter.ClearBeforeFill = false;
      sNMPDataSet.DIM_Manufacturer.Rows.Add(0, '-');
      DIM_ManufacturerTableAdapter.Fill(sNMPDataSet.DIM_Manufacturer);


      System.Data.DataTable dtManufacturer = sNMPDataSet.DIM_Manufacturer.Copy();

      cbManufacturer.DisplayMember = "Manufacturer";
      cbManufacturer.ValueMember = "MFID";
      cbManufacturer.DataSource = dtManufacturer;
      cbManufacturer.SelectedValue = drv["MFIDFK"] ?? 0;
      cbManufacturer.SelectedValue = cbManufacturer.SelectedValue ?? 0;

      dgvMFIDFK.DisplayMember = "Manufacturer";
      dgvMFIDFK.ValueMember = "MFID";
      dgvMFIDFK.DataSource = dtManufacturer;


      cbSNMPManufacturer.DisplayMember = "Manufacturer";
      cbSNMPManufacturer.ValueMember = "MFID";
      cbSNMPManufacturer.DataSource = sNMPDataSet.DIM_Manufacturer;
      cbSNMPManufacturer.SelectedValue = drv["MFIDFK"] ?? 0;
      cbSNMPManufacturer.SelectedValue = cbSNMPManufacturer.SelectedValue ?? 0;
      cbSNMPManufacturer.ActivateOwnerDrawMode();

      DIM_SNMPTempGroupTableAdapter.ClearBeforeFill = true;
      DIM_SNMPTempGroupTableAdapter.FillForSelect(sNMPDataSet.DIM_SNMPTempGroup);
      dgvTEMPLATE.DisplayMember = "Template";
      dgvTEMPLATE.ValueMember = "TGID";
      dgvTEMPLATE.DataSource = sNMPDataSet.DIM_SNMPTempGroup;

      DIM_SNMPQueryGroupTableAdapter.ClearBeforeFill = true;
      DIM_SNMPQueryGroupTableAdapter.FillForSelect(sNMPDataSet.DIM_SNMPQueryGroup);

      dgvQGROUP.DisplayMember = "QueryGroup";
      dgvQGROUP.ValueMember = "QGID";
      dgvQGROUP.DataSource = sNMPDataSet.DIM_SNMPQueryGroup;

      System.Data.DataTable dtDIM_SNMPTempGroup = sNMPDataSet.DIM_SNMPTempGroup.Copy();
      dgTEMPLATE.DisplayMember = "Template";
      dgTEMPLATE.ValueMember = "TGID";
      dgTEMPLATE.DataSource = dtDIM_SNMPTempGroup;

      System.Data.DataTable dtSNMPQueryGroup = sNMPDataSet.DIM_SNMPQueryGroup.Copy();

      dgQGROUP.DisplayMember = "QueryGroup";
      dgQGROUP.ValueMember = "QGID";
      dgQGROUP.DataSource = dtSNMPQueryGroup;


      if (cbDevType.SelectedValue != null) {
        cbDeviceType.SelectedValue = cbDevType.SelectedValue;
      }
      if (cbManufacturer.SelectedValue != null) {
        cbSNMPManufacturer.SelectedValue = cbManufacturer.SelectedValue;
      }

      pqAuthFK.DataSource = nodeWatchDataSet.tbl_Auth.Copy();
      pqAuthFK.DisplayMember = "Name";
      pqAuthFK.ValueMember = "AuthId";


      System.Data.DataTable iTable = clWatchIntervall.tblIntervall.Copy();
      iTable.Rows.RemoveAt(4);
      iTable.Rows.RemoveAt(3);
      iTable.Rows.RemoveAt(2);
      iTable.Rows.RemoveAt(1);
      iTable.Rows.RemoveAt(0);
      pqIntervall.ValueMember = "intSecond";
      pqIntervall.DisplayMember = "intText";
      pqIntervall.DataSource = iTable;

      datblPowerQuery.FillWothoutQueryText(tblPowerQuery);
      daTblNodeToPowerQuery.FillByNodeID(tblNodeToPowerQuery, NodeID);
      dgvPowerScripts.DataSource = tblNodeToPowerQuery;
      dgvAllPowerScripts.DataSource = tblPowerQuery;
      dgvPowerScripts.setStyle();
      foreach (System.Windows.Forms.DataGridViewColumn dc in dgvAllPowerScripts.Columns) {
        if (dc.Name == "apqTyp") {
          dc.Visible = true;
          dc.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        } else if (dc.Name == "apqQueryTitle") {
          dc.Visible = true;
        } else {
          dc.Visible = false;
        }
      }
      tbl_SFTPTableAdapter.FillByNodeID(nodeWatchDataSet.tbl_SFTP, NodeID);

      lblSFTPTitle.Underline(scSettings.ColorUnderline);
      lblSFTPHostmane.Underline(scSettings.ColorUnderline);
      lblSFTPUsername.Underline(scSettings.ColorUnderline);
      lblSFTPPassword.Underline(scSettings.ColorUnderline);
      lblSFTPRemotePath.Underline(scSettings.ColorUnderline);
      lblSFTPLocalPath.Underline(scSettings.ColorUnderline);





      Cursor = System.Windows.Forms.Cursors.Default;
      if (ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        drv["Nodename"] = nodename.Text.Left(15);
        drv["Active"] = lblActive.getValue();
        drv["IsNew"] = lblIsNew.getValue();
        drv["Maintenance"] = lblMaintenance.getValue();
        drv["Description"] = description.Text;
        drv["LocationFK"] = locationFK.SelectedValue;
        drv["GroupFK"] = groupFK.SelectedValue;
        drv["PageFK"] = pageFK.SelectedValue;
        drv["Description"] = description.Text;
        drv["NetName"] = netName.Text.ToUpper();
        drv["Location"] = txtLocation.Text.Left(100);
        drv["ServiceTag"] = serviceTag.Text;
        drv["Notification"] = notification.SelectedValue;
        drv["chkWMI"] = lblWMI.getValue();
        drv["NSort"] = numSort.Value;
        drv["chkImportant"] = lblCriticlSystem.getValue();
        drv["AuthFK"] = authFK.SelectedValue;
        drv["Error"] = error.Text;
        drv["Emergency"] = (vw_ContractsDataGridView.RowCount).ToString();
        drv["nodetype"] = cbNodetype.SelectedValue;
        drv["TTIDFK"] = cbOfflineTimeTable.SelectedValue;

        drv["ReadCommunity"] = txtComunity.Text;
        drv["SNMPPort"] = txtPort.Text;
        drv["SNMPVersion"] = cbSNMPVersion.SelectedValue ?? 0;
        drv["SNMPAuth"] = cbSNMPAuthUser.SelectedValue ?? 0;
        drv["SNMPAuthHash"] = cbAuth.SelectedValue ?? 0;
        drv["SNMPEncryption"] = cbPrivacy.SelectedValue ?? 0;
        drv["SerialNumber"] = txtSerialNumber.Text;
        drv["MODELL"] = txtDevModell.Text;
        drv["DTIDFK"] = cbDevType.SelectedValue ?? 0;
        drv["MFIDFK"] = cbManufacturer.SelectedValue ?? 0;
        drv["PingErrorState"] = cbPingErrorState.SelectedValue ?? 3;

        if (protocolID.Text.ToUpper() == "") {
          protocolID.Text = netName.Text.ToUpper();
        }

        if (protocolID.Text.ToUpper() == "") {
          protocolID.Text = nodename.Text.ToUpper();
        }
        System.Data.DataRow[] rowIDs = dataSetNodeWatch.tbl_Nodes.Select("ProtocolID='" + protocolID.Text.ToUpper().Replace("'", "''") + "'");
        if (rowIDs.Length != 0) {
          int i = 1;
          while ((rowIDs.Length != 0) && ((int)rowIDs[0]["NodeID"] != (int)drv["NodeID"])) {
            protocolID.Text = protocolID.Text.Left(14) + i.ToIntString0(2);
            rowIDs = dataSetNodeWatch.tbl_Nodes.Select("ProtocolID='" + protocolID.Text.ToUpper().Replace("'", "''") + "'");
            i++;
          }
        }
        drv["ProtocolID"] = protocolID.Text.ToUpper();

        try {
          NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter a = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
          a.Update(drv);
          a.Dispose();
        } catch (System.Exception ex) {
          // The node is not saved: the caller is told so by the result.
          System.Windows.Forms.MessageBox.Show(ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
          this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        // The SFTP checks are saved after the node: a new node has its id only now (it had a temporary one).
        foreach (System.Data.DataRow sftp in nodeWatchDataSet.tbl_SFTP.Select("NodeID = " + NodeID))
          sftp["NodeID"] = drv["NodeID"];
        tbl_SFTPTableAdapter.Update(nodeWatchDataSet.tbl_SFTP);
        // The SNMP checks that OK saved under a new node's temporary id get its id too.
        foreach (System.Data.DataRow snmp in sNMPDataSet.tbl_SNMP.Select("NodeID = " + NodeID))
          snmp["NodeID"] = drv["NodeID"];
        tbl_SNMPTableAdapter.Update(sNMPDataSet.tbl_SNMP);
        // The Power Query links that OK wrote under a new node's temporary id get its id too.
        foreach (System.Data.DataRow query in tblNodeToPowerQuery.Select("NodeID = " + NodeID))
          query["NodeID"] = drv["NodeID"];
        daTblNodeToPowerQuery.Update(tblNodeToPowerQuery);
        if (frmDocument != null) {
          frmDocument.Dispose();
        }
        if (frmDocList != null) {
          frmDocList.Dispose();
          frmDocList.tblNodeToDocument.Dispose();
          frmDocList.tbl_NodeToDocumentTableAdapter.Dispose();
          frmDocList.clear();
        }
      }
      return this.DialogResult;
    }

    private void evtProcessDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
      System.Windows.Forms.DataGridView dgv = sender as System.Windows.Forms.DataGridView;
      if (e.RowIndex != -1 && e.ColumnIndex != -1) {
        if (e.ColumnIndex == dgv.Columns["prcKillPRC"].Index && dgv.Rows[e.RowIndex].Cells["prcProcCActive"].Value != null) {
          if ((bool)dgv.Rows[e.RowIndex].Cells["prcProcCActive"].Value == true) {
            dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
            e.CellStyle.BackColor = NodeBackColor.LightGray;
          } else {
            dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
            e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
          }

        }
      }
    }

    private void evtDisksDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
      System.Windows.Forms.DataGridView dgv = sender as System.Windows.Forms.DataGridView;
      if (e.RowIndex != -1 && e.ColumnIndex != -1) {
        if ((bool)dgv.Rows[e.RowIndex].Cells["diskExclude"].Value == true) {
          e.CellStyle.BackColor = NodeBackColor.LightRed;
        }
      }
    }

    private void evtDgvSNMP_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {

      System.Windows.Forms.DataGridView dgv = sender as System.Windows.Forms.DataGridView;
      if (e.RowIndex != -1 && e.ColumnIndex != -1) {
        if (dgv.Rows[e.RowIndex].Cells["dgTEMPLATE"].Value != null && (int)dgv.Rows[e.RowIndex].Cells["dgTEMPLATE"].Value != 0) {
          e.CellStyle.BackColor = btnLinkTempGroup.BackColor;
          dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
          return;
        } else if (dgv.Rows[e.RowIndex].Cells["dgTEMPID"].Value != null && (int)dgv.Rows[e.RowIndex].Cells["dgTEMPID"].Value != 0) {
          e.CellStyle.BackColor = btnLinkTemplate.BackColor;
          dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
          return;
        } else if (dgv.Rows[e.RowIndex].Cells["dgDynamic"].Value != null) {
          if (dgv.Rows[e.RowIndex].Cells["dgDynamic"].Value.ToString() == "10") {
            if (e.ColumnIndex == dgv.Columns["dgLFROM"].Index || e.ColumnIndex == dgv.Columns["dgLTO"].Index) {
              e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
              dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
            }
          } else {
            if (e.ColumnIndex == dgv.Columns["dgLFROM"].Index || e.ColumnIndex == dgv.Columns["dgLTO"].Index) {
              e.CellStyle.BackColor = NodeBackColor.LightGray;
              dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
            }
          }
        }
        if (dgv.Rows[e.RowIndex].Cells["dgOPERATION2"].Value != null) {
          if (dgv.Rows[e.RowIndex].Cells["dgOPERATION2"].Value.ToString() != "") {//None selected
            if (e.ColumnIndex == dgv.Columns["dgVALUE2"].Index) {
              e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
              dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
            }
          } else {
            if (e.ColumnIndex == dgv.Columns["dgVALUE2"].Index) {
              e.CellStyle.BackColor = NodeBackColor.LightGray;
              dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
            }
          }
        }
      }
    }

    private void evtDgvSNMPValue_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
      System.Windows.Forms.DataGridView dgv = sender as System.Windows.Forms.DataGridView;
      if (e.RowIndex != -1 && e.ColumnIndex != -1) {
        if (dgv.Rows[e.RowIndex].Cells["dgCOMPARE"].Value != null) {
          if (dgv.Rows[e.RowIndex].Cells["dgCOMPARE"].Value.ToString() == "0" || dgv.Rows[e.RowIndex].Cells["dgCOMPARE"].Value.ToString() == "60" ||
            dgv.Rows[e.RowIndex].Cells["dgCOMPARE"].Value.ToString() == "10" || dgv.Rows[e.RowIndex].Cells["dgCOMPARE"].Value.ToString() == "20") {
            if (e.ColumnIndex == dgv.Columns["dgFROM"].Index) {
              e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
            } else if (e.ColumnIndex == dgv.Columns["dgTO"].Index) {
              e.CellStyle.BackColor = NodeBackColor.LightGray;
              dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
            }
          } else {
            if (e.ColumnIndex == dgv.Columns["dgFROM"].Index) {
              e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
            } else if (e.ColumnIndex == dgv.Columns["dgTO"].Index) {
              e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
              dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
            }
          }

        }
      }
    }

    private void evtPortsDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
      System.Windows.Forms.DataGridView dgv = tbl_PortsDataGridView;
      System.Console.WriteLine(e.Value == null ? "" : e.Value.ToString() + "      " + e.ColumnIndex.ToString());
      if (e.ColumnIndex == dgv.Columns["portsGroup"].Index && e.Value != null) {
        if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "0") {
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].ReadOnly = true;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.BackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.ForeColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionBackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionForeColor = System.Drawing.Color.Gray;

          dgv.Rows[e.RowIndex].Cells["portsExclude"].ReadOnly = true;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.BackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.ForeColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionBackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionForeColor = System.Drawing.Color.Gray;

          dgv.Rows[e.RowIndex].Cells["portsStartPort"].ReadOnly = true;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.BackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.ForeColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionBackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionForeColor = System.Drawing.Color.Gray;

          dgv.Rows[e.RowIndex].Cells["portsEndPort"].ReadOnly = true;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.BackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.ForeColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionBackColor = System.Drawing.Color.Gray;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionForeColor = System.Drawing.Color.Gray;

        } else {
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].ReadOnly = false;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.BackColor = System.Drawing.Color.White;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.ForeColor = System.Drawing.Color.Black;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionBackColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
          dgv.Rows[e.RowIndex].Cells["portsProtocol"].Style.SelectionForeColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;

          dgv.Rows[e.RowIndex].Cells["portsExclude"].ReadOnly = false;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.BackColor = System.Drawing.Color.White;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.ForeColor = System.Drawing.Color.Black;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionBackColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
          dgv.Rows[e.RowIndex].Cells["portsExclude"].Style.SelectionForeColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;

          dgv.Rows[e.RowIndex].Cells["portsStartPort"].ReadOnly = false;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.BackColor = System.Drawing.Color.White;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.ForeColor = System.Drawing.Color.Black;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionBackColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
          dgv.Rows[e.RowIndex].Cells["portsStartPort"].Style.SelectionForeColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;

          dgv.Rows[e.RowIndex].Cells["portsEndPort"].ReadOnly = false;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.BackColor = System.Drawing.Color.White;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.ForeColor = System.Drawing.Color.Black;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionBackColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionBackColor;
          dgv.Rows[e.RowIndex].Cells["portsEndPort"].Style.SelectionForeColor = dgv.Rows[e.RowIndex].Cells["portsID"].Style.SelectionForeColor;
        }
      }
    }

    private System.Windows.Forms.TreeNode AddTreeNode(System.Data.DataRow drow, System.Windows.Forms.TreeNode ParentNode) {
      imageListDocument.Images.Add(Document.getBitmap(drow["Bitmap"]));
      System.Windows.Forms.TreeNode tn1 = new System.Windows.Forms.TreeNode(getNodeText(drow));
      tn1.Name = drow["DOCID"].ToString();
      tn1.Tag = drow["Version"].ToString();
      tn1.NodeFont = DocumentFont;
      tn1.ForeColor = System.Drawing.Color.Black;
      tn1.SelectedImageIndex = tn1.ImageIndex = imageListDocument.Images.Count - 1;
      ParentNode.Nodes.Add(tn1);
      return tn1;
    }

  }
}
