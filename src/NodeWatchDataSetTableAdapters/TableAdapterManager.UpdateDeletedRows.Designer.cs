#pragma warning disable 1591

namespace NodeWatch.NodeWatchDataSetTableAdapters {

    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    public partial class TableAdapterManager : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private int UpdateDeletedRows(NodeWatchDataSet dataSet, global::System.Collections.Generic.List<global::System.Data.DataRow> allChangedRows) {
            int result = 0;
            if ((this._tbl_SFTPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_SFTP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_SFTPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_TimeTable_TimespanTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_TimeTable_Timespan.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_TimeTable_TimespanTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ADActiveSyncDeviceTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_ADActiveSyncDevice.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ADActiveSyncDeviceTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_SQLServerTasksTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_SQLServerTasks.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_SQLServerTasksTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_NodeToPowerQueryTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_NodeToPowerQuery.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_NodeToPowerQueryTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ADObjectTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_ADObject.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ADObjectTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_MACListTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_MACList.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_MACListTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ADEclObjectTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_ADEclObject.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ADEclObjectTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ADUsersTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_ADUsers.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ADUsersTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ContactTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Contact.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ContactTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_NetworksTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Networks.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_NetworksTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_PortGroupTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_PortGroup.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_PortGroupTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_NodeToEmergencyTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_NodeToEmergency.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_NodeToEmergencyTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ProcessesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Processes.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ProcessesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ServicesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Services.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ServicesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_PortsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Ports.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_PortsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_EventLogTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_EventLog.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_EventLogTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_NotificationTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Notification.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_NotificationTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ADObjectToWatchTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_ADObjectToWatch.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ADObjectToWatchTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_DisksTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Disks.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_DisksTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_SNMPQueryGroupTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_SNMPQueryGroup.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_SNMPQueryGroupTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_SNMP_ValueTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_SNMP_Value.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_SNMP_ValueTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_DeviceTypeTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_DeviceType.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_DeviceTypeTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_SNMP_TempValTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_SNMP_TempVal.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_SNMP_TempValTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_SNMPTempGroupTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_SNMPTempGroup.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_SNMPTempGroupTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_Netscan_FilterTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Netscan_Filter.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_Netscan_FilterTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_SNMPDispCategoryTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_SNMPDispCategory.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_SNMPDispCategoryTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_SettingsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Settings.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_SettingsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_DocumentVersionTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_DocumentVersion.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_DocumentVersionTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_NodeToDocumentTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_NodeToDocument.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_NodeToDocumentTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_PowerQueryTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_PowerQuery.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_PowerQueryTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_PowerQueryValuesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_PowerQueryValues.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_PowerQueryValuesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_PowerQueryColumnsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_PowerQueryColumns.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_PowerQueryColumnsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_ManufacturerTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_Manufacturer.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_ManufacturerTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_EmergencyTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Emergency.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_EmergencyTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_PortgroupTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_Portgroup.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_PortgroupTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_IPAddressTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_IPAddress.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_IPAddressTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_SNMPTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_SNMP.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_SNMPTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_EventLogProtocolTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_EventLogProtocol.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_EventLogProtocolTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_ADGroupsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_ADGroups.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_ADGroupsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_SNMP_TemplateTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_SNMP_Template.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_SNMP_TemplateTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_DocumentsTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Documents.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_DocumentsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_TimeTableTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_TimeTable.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_TimeTableTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_EventLogWatchTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_EventLogWatch.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_EventLogWatchTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_AddressTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Address.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_AddressTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_WatchGroupTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_WatchGroup.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_WatchGroupTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_NodesTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Nodes.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_NodesTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_LocationTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_Location.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_LocationTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_GroupTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_Group.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_GroupTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_PageTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_Page.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_PageTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._tbl_AuthTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.tbl_Auth.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._tbl_AuthTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dIM_LogonTypeTableAdapter != null)) {
                global::System.Data.DataRow[] updatedRows = dataSet.DIM_LogonType.Select(null, null, global::System.Data.DataViewRowState.Deleted);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dIM_LogonTypeTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            return result;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private global::System.Data.DataRow[] GetRealUpdatedRows(global::System.Data.DataRow[] updatedRows, global::System.Collections.Generic.List<global::System.Data.DataRow> allAddedRows) {
            if (((updatedRows == null) 
                        || (updatedRows.Length < 1))) {
                return updatedRows;
            }
            if (((allAddedRows == null) 
                        || (allAddedRows.Count < 1))) {
                return updatedRows;
            }
            global::System.Collections.Generic.List<global::System.Data.DataRow> realUpdatedRows = new global::System.Collections.Generic.List<global::System.Data.DataRow>();
            for (int i = 0; (i < updatedRows.Length); i = (i + 1)) {
                global::System.Data.DataRow row = updatedRows[i];
                if ((allAddedRows.Contains(row) == false)) {
                    realUpdatedRows.Add(row);
                }
            }
            return realUpdatedRows.ToArray();
        }
    }
}

#pragma warning restore 1591
