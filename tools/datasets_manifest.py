"""Manifest for tools/gen_datasets.py: which tables of src/Database/NodeWatch.sql make up each typed
DataSet, its relations, and the queries each TableAdapter has beyond Fill/GetData/Update.

Table entry keys:
  name      DataTable name (also the SQL table/view unless 'source' is given)
  adapter   False: no TableAdapter (default True)
  order     ORDER BY of the Fill/GetData query
  queries   list of (kind, method name, spec):
              ('fill', 'FillByX', {'where': 'WHERE ...', 'getdata': 'GetDataByX'})  Fill<X>(table, params)
              ('getdata', 'GetDataByX', {'where': ...})                            returns a new DataTable
                 fill/getdata spec may also hold 'sql' (whole SELECT), 'standard' ({column: value} of a
                 fixed row put in front of the stored rows) and 'order'
              ('scalar', 'CountX', {'sql': 'SELECT COUNT(*) ...', 'returns': 'int?'|'object'})
              ('nonquery', 'DeleteByX', {'sql': 'DELETE ...'})
              ('insertout', 'InsertOutX', {'cols': [...], 'out': 'XId'})  INSERT, new identity into ref int?
            Parameters are the @names of the SQL in order of appearance; their type is the column's of the
            same name, or 'ptypes' {name: 'int?'|'int'|'string'|...} of the spec or of the table.
  insert    argument order of Insert(...) by values (the callers' order)
  delete    key arguments of Delete(...) by values
"""

NW_TABLES = [
    dict(name='DIM_LogonType'),
    dict(name='tbl_Auth', order='ORDER BY [AuthId]', queries=[
        ('fill', 'FillWithStandardAuth', {'standard': {'AuthId': 0, 'Name': 'Standard', 'LTIdFK': 0}, 'order': 'ORDER BY [AuthId]'}),
        ('fill', 'FillForSQLAuth', {'where': 'WHERE ([LTIdFK] IN (1, 2))', 'standard': {'AuthId': 0, 'Name': 'Standard', 'LTIdFK': 0}, 'order': 'ORDER BY [AuthId]'}),
    ]),
    dict(name='DIM_Page', order='ORDER BY [PSort]', queries=[
        ('scalar', 'CountPageByPGId', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE ([PageFK] = @PGId)', 'ptypes': {'PGId': 'int?'}}),
    ]),
    dict(name='DIM_Group', order='ORDER BY [GSort]', queries=[
        ('fill', 'FillWithStandardGroup', {'standard': {'GPId': 0, 'GroupName': 'Standard'}, 'order': 'ORDER BY [GSort], [GPId]'}),
        ('fill', 'FillForEdit', {'order': 'ORDER BY [GSort]'}),
        ('scalar', 'CountGroupByGPId', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE ([GroupFK] = @GPId)', 'ptypes': {'GPId': 'int?'}}),
    ]),
    dict(name='DIM_Location', order='ORDER BY [LSort]', queries=[
        ('fill', 'FillWithStandardLocation', {'standard': {'LCId': 0, 'LocationName': 'Standard'}, 'order': 'ORDER BY [LSort], [LCId]'}),
        ('scalar', 'GetLocationCount', {'sql': 'SELECT COUNT(*) FROM [dbo].[DIM_Location]'}),
        ('scalar', 'LocationMaxLSort', {'sql': 'SELECT MAX([LSort]) FROM [dbo].[DIM_Location]'}),
        ('scalar', 'CountNodesByLCId', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE ([LocationFK] = @LCId)', 'ptypes': {'LCId': 'int?'}}),
        ('insertout', 'InsertOutLCId', {'cols': ['LocationName', 'LSort'], 'out': 'LCId'}),
    ]),
    dict(name='tbl_Nodes', order='ORDER BY [NSort]', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([NodeID] = @NodeID)'}),
        ('fill', 'FillByEMId', {'where': 'WHERE ([NodeID] IN (SELECT [NodeID] FROM [dbo].[tbl_NodeToEmergency] WHERE ([EMId] = @EMId)))', 'ptypes': {'EMId': 'int'}}),
        ('fill', 'FillWithoutEMId', {'where': 'WHERE ([NodeID] NOT IN (SELECT [NodeID] FROM [dbo].[tbl_NodeToEmergency] WHERE ([EMId] = @EMId)))', 'ptypes': {'EMId': 'int'}}),
        ('scalar', 'NodesMaxNSort', {'sql': 'SELECT MAX([NSort]) FROM [dbo].[tbl_Nodes]'}),
        ('insertout', 'InsertOutNodeID', {'out': 'NodeID', 'cols': [
            'Nodename', 'Description', 'LocationFK', 'GroupFK', 'PageFK', 'Active', 'CheckICMP', 'CheckPort', 'CheckDisk',
            'CheckService', 'CheckEventLog', 'CheckSQLTasks', 'Notification', 'NetName', 'ServiceTag', 'Emergency', 'NSort',
            'AuthFK', 'chkWMI', 'chkImportant', 'Nodetype', 'TTIDFK', 'PingErrorState', 'Error', 'Location', 'ProtocolID']}),
        ('nonquery', 'ResetTTIDFK', {'sql': 'UPDATE [dbo].[tbl_Nodes] SET [TTIDFK] = 0 WHERE ([TTIDFK] = @TTID)', 'ptypes': {'TTID': 'int'}}),
    ]),
    dict(name='DIM_WatchGroup', order='ORDER BY [WGGID]'),
    dict(name='tbl_Address'),
    dict(name='DIM_EventLogWatch'),
    dict(name='tbl_TimeTable'),
    dict(name='tbl_Documents', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([DOCID] IN (SELECT [DOCID] FROM [dbo].[tbl_NodeToDocument] WHERE ([NodeID] = @NodeID)))', 'ptypes': {'NodeID': 'int'}}),
    ]),
    dict(name='tbl_SNMP_Template', order='ORDER BY [SPID]'),
    dict(name='tbl_ADGroups'),
    dict(name='tbl_EventLogProtocol', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([NodeID] = @NodeID)'}),
        ('insertout', 'InsertOutELPId', {'cols': ['NodeID', 'IPId', 'Active', 'ProtocolName', 'WAId', 'RecLastRead'], 'out': 'ELPId'}),
    ]),
    dict(name='tbl_SNMP', queries=[
        ('fill', 'FillWithoutTemplate', {'where': 'WHERE ([TEMPID] = 0) AND ([TEMPLATE] = 0)'}),
        ('fill', 'FillTemplates', {'where': 'WHERE ([TEMPID] > 0)'}),
        ('fill', 'FillByTempGroup', {'where': 'WHERE ([TEMPID] = 0) AND ([TEMPLATE] > 0)'}),
    ]),
    dict(name='tbl_IPAddress', queries=[
        ('fill', 'FillByIPId', {'where': 'WHERE ([IPId] = @IPId)'}),
        # addresses of nodes with a community string (SNMP trap senders); the flag selects nodes in maintenance
        ('fill', 'FillByCheckSNMP', {'where': "WHERE ([Active] = 1) AND ([NodeID] IN (SELECT [NodeID] FROM [dbo].[tbl_Nodes] WHERE ([ReadCommunity] <> '') AND ([Maintenance] = @Maintenance)))", 'ptypes': {'Maintenance': 'bool'}}),
        ('insertout', 'InsertOutIPId', {'out': 'IPId', 'cols': [
            'NodeID', 'IPAddress', 'Active', 'CheckICMP', 'CheckPort', 'CheckDisk', 'CheckService', 'CheckEventLog', 'Description', 'MAC']}),
    ]),
    dict(name='DIM_Portgroup', order='ORDER BY [Gruppe]', queries=[
        ('fill', 'FillByWithStandardPortGroup', {'standard': {'PrtGPId': 0, 'Gruppe': '-'}, 'order': 'ORDER BY [PrtGPId]'}),
        ('scalar', 'CountPortgrpByPrtGPId', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_Ports] WHERE ([Group] = @PrtGPId)'}),
    ]),
    dict(name='tbl_Emergency', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([EMId] IN (SELECT [EMId] FROM [dbo].[tbl_NodeToEmergency] WHERE ([NodeID] = @NodeID)))', 'ptypes': {'NodeID': 'int'}}),
    ]),
    dict(name='DIM_Manufacturer', order='ORDER BY [Manufacturer]', queries=[
        ('fill', 'FillForEdit', {'order': 'ORDER BY [MFID]'}),
        ('scalar', 'CountNodesByMFID', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE ([MFIDFK] = @MFID)'}),
    ]),
    dict(name='tbl_PowerQueryColumns', queries=[
        ('fill', 'FillByQSID', {'where': 'WHERE ([QSID] = @QSID)', 'order': 'ORDER BY [ID]'}),
        ('nonquery', 'DeleteByQSID', {'sql': 'DELETE FROM [dbo].[tbl_PowerQueryColumns] WHERE ([QSID] = @QSID)'}),
    ]),
    dict(name='tbl_PowerQueryValues', queries=[
        ('fill', 'FillByQSID', {'where': 'WHERE ([QSID] = @QSID)', 'order': 'ORDER BY [ID]'}),
        ('nonquery', 'DeleteByQSID', {'sql': 'DELETE FROM [dbo].[tbl_PowerQueryValues] WHERE ([QSID] = @QSID)'}),
    ]),
    dict(name='tbl_PowerQuery', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([QSID] IN (SELECT [QSID] FROM [dbo].[tbl_NodeToPowerQuery] WHERE ([NodeID] = @NodeID) AND ([Active] = 1)))', 'ptypes': {'NodeID': 'int'}}),
        ('fill', 'FillWothoutQueryText', {'sql': 'SELECT [QSID], [Active], [QueryType], [QueryTitle], [Description], CAST(\'\' AS varchar(max)) AS [QueryText], [GroupBy], [ResultColumn], [Validated], [PKWatch], [CreatedFrom], [WhenCreated], [ChangedFrom], [WhenChanged], [STATE], [DESC] FROM [dbo].[tbl_PowerQuery]', 'order': 'ORDER BY [QueryTitle]'}),
    ]),
    dict(name='tbl_NodeToDocument', insert=['NodeID', 'DOCID'], queries=[
        ('nonquery', 'DeleteByNodeID_DOCID', {'sql': 'DELETE FROM [dbo].[tbl_NodeToDocument] WHERE ([NodeID] = @NodeID) AND ([DOCID] = @DOCID)'}),
        ('nonquery', 'DeleteByDOCID', {'sql': 'DELETE FROM [dbo].[tbl_NodeToDocument] WHERE ([DOCID] = @DOCID)'}),
    ]),
    dict(name='tbl_DocumentVersion', queries=[
        ('fill', 'FillByDOCID', {'where': 'WHERE ([DOCID] = @DOCID)', 'order': 'ORDER BY [Version]'}),
        ('fill', 'FillByNodeID', {'where': 'WHERE ([DOCID] IN (SELECT [DOCID] FROM [dbo].[tbl_NodeToDocument] WHERE ([NodeID] = @NodeID)))', 'ptypes': {'NodeID': 'int'}}),
    ]),
    dict(name='tbl_Settings'),
    dict(name='DIM_SNMPDispCategory', order='ORDER BY [KSort]', queries=[
        ('fill', 'FillForEdit', {'order': 'ORDER BY [KTID]'}),
        ('fill', 'FillForSelect', {'standard': {'KTID': 0, 'Category': '-'}, 'order': 'ORDER BY [KSort], [KTID]'}),
    ]),
    dict(name='tbl_Netscan_Filter', queries=[
        ('fill', 'FillBySCANAREA', {'where': 'WHERE ([Scanarea] = @Scanarea)'}),
        ('fill', 'FillActiveBySCANAREA', {'where': 'WHERE ([Scanarea] = @Scanarea) AND ([Active] = 1)'}),
    ]),
    dict(name='DIM_SNMPTempGroup', order='ORDER BY [Template]', queries=[
        ('fill', 'FillForEdit', {'order': 'ORDER BY [TGID]'}),
        ('fill', 'FillForSelect', {'standard': {'TGID': 0, 'Template': '-'}, 'order': 'ORDER BY [Template]'}),
        ('scalar', 'CountTemplatesByTGID', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_SNMP_Template] WHERE ([TEMPLATE] = @TGID)'}),
        ('scalar', 'CountSNMPNodesByTGID', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_SNMP] WHERE ([TEMPLATE] = @TGID)'}),
    ]),
    dict(name='tbl_SNMP_TempVal', order='ORDER BY [SVID]'),
    dict(name='DIM_DeviceType', order='ORDER BY [DeviceType]', queries=[
        ('fill', 'FillForEdit', {'order': 'ORDER BY [DTID]'}),
        ('scalar', 'CountNodesByDTID', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE ([DTIDFK] = @DTID)'}),
    ]),
    dict(name='tbl_SNMP_Value', queries=[
        ('fill', 'FillValueWithoutTemplate', {'where': 'WHERE ([TMPVID] = 0)'}),
        ('fill', 'FillTemplateValues', {'where': 'WHERE ([TMPVID] <> 0)'}),
    ]),
    dict(name='DIM_SNMPQueryGroup', order='ORDER BY [QueryGroup]', queries=[
        ('fill', 'FillForEdit', {'order': 'ORDER BY [QGID]'}),
        ('fill', 'FillForSelect', {'standard': {'QGID': 0, 'QueryGroup': '-'}, 'order': 'ORDER BY [QueryGroup]'}),
        ('scalar', 'CountTemplateByQGID', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_SNMP_Template] WHERE ([QGROUP] = @QGID)'}),
        ('scalar', 'CountSNMPNodesByQGID', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_SNMP] WHERE ([QGROUP] = @QGID)'}),
    ]),
    dict(name='tbl_Disks', insert=['NodeID', 'IPId', 'Active', 'DriveLetter', 'Exclude', 'ThresholdPercent1', 'Entity1', 'ThresholdPercent2', 'Entity2'],
         ptypes={'IPId': 'int'}, queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([NodeID] = @NodeID)'}),
    ]),
    dict(name='tbl_ADObjectToWatch', delete=['objectGUID']),
    dict(name='tbl_Notification', order='ORDER BY [NoID]', queries=[
        ('fill', 'FillByNoID', {'where': 'WHERE ([NoID] = @NoID)'}),
        ('scalar', 'CountNodesByNoID', {'sql': 'SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE ([Notification] = @NoID)'}),
        ('nonquery', 'DeleteByNoID', {'sql': 'DELETE FROM [dbo].[tbl_Notification] WHERE ([NoID] = @NoID)'}),
    ]),
    dict(name='tbl_EventLog', insert=['NodeID', 'IPId', 'ELPId', 'Active', 'ExcludeEventID', 'EcxludeEventGroup', 'Description'],
         ptypes={'IPId': 'int'}, queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([NodeID] = @NodeID)'}),
    ]),
    dict(name='tbl_Ports'),
    dict(name='tbl_Services'),
    dict(name='tbl_Processes'),
    dict(name='tbl_NodeToEmergency', insert=['NodeID', 'EMId'], queries=[
        ('fill', 'FillBy', {'where': 'WHERE ([NodeID] = @NodeID)'}),
        ('nonquery', 'DeleteByNodeIDandEMId', {'sql': 'DELETE FROM [dbo].[tbl_NodeToEmergency] WHERE ([NodeID] = @NodeID) AND ([EMId] = @EMId)'}),
        ('nonquery', 'DeleteByEMId', {'sql': 'DELETE FROM [dbo].[tbl_NodeToEmergency] WHERE ([EMId] = @EMId)'}),
    ]),
    dict(name='tbl_PortGroup', order='ORDER BY [PrtGPId], [Id]'),
    dict(name='tbl_Networks', insert=['LCId', 'IPAddress', 'Subnet'], queries=[
        ('nonquery', 'DeleteByLCId', {'sql': 'DELETE FROM [dbo].[tbl_Networks] WHERE ([LCId] = @LCId)'}),
        ('nonquery', 'Truncate', {'sql': 'DELETE FROM [dbo].[tbl_Networks]'}),
    ]),
    dict(name='tbl_Contact'),
    dict(name='tbl_ADUsers'),
    dict(name='tbl_ADEclObject'),
    dict(name='DIM_MACList', insert=['MAC', 'Name', 'Address'], queries=[
        ('scalar', 'Count', {'sql': 'SELECT COUNT(*) FROM [dbo].[DIM_MACList]'}),
    ]),
    dict(name='tbl_ADObject'),
    dict(name='tbl_NodeToPowerQuery', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([NodeID] = @NodeID)'}),
        ('nonquery', 'DeleteQueryQSIDandNodeID', {'sql': 'DELETE FROM [dbo].[tbl_NodeToPowerQuery] WHERE ([QSID] = @QSID) AND ([NodeID] = @NodeID)'}),
        ('nonquery', 'DeleteByQSID', {'sql': 'DELETE FROM [dbo].[tbl_NodeToPowerQuery] WHERE ([QSID] = @QSID)'}),
    ]),
    dict(name='tbl_SQLServerTasks'),
    dict(name='tbl_ADActiveSyncDevice'),
    dict(name='tbl_TimeTable_Timespan'),
    dict(name='tbl_SFTP', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([NodeID] = @NodeID)'}),
    ]),
    # views
    dict(name='vw_Auth', adapter=False),
    dict(name='vw_Description', order='ORDER BY [Description]'),
    dict(name='vw_Contracts', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([EMId] IN (SELECT [EMId] FROM [dbo].[tbl_NodeToEmergency] WHERE ([NodeID] = @NodeID)))', 'ptypes': {'NodeID': 'int'}}),
    ]),
    dict(name='vw_SLA', order='ORDER BY [ServiceLevel]'),
]

NW_RELATIONS = [  # (name, parent table, parent columns, child table, child columns)
    ('FK_tbl_Nodes_tbl_IPAddress', 'tbl_Nodes', 'NodeID', 'tbl_IPAddress', 'NodeID'),
    ('FK_tbl_IPAddress_tbl_Ports', 'tbl_IPAddress', 'IPId', 'tbl_Ports', 'IPId'),
    ('FK_tbl_IPAddress_tbl_Disks', 'tbl_Nodes', 'NodeID', 'tbl_Disks', 'NodeID'),  # parent tbl_Nodes (Form4.Designer.cs, knoten.cs)
    ('FK_tbl_Nodes_tbl_Services', 'tbl_Nodes', 'NodeID', 'tbl_Services', 'NodeID'),
    ('FK_tbl_Nodes_tbl_Processes', 'tbl_Nodes', 'NodeID', 'tbl_Processes', 'NodeID'),
    ('FK_tbl_Nodes_tbl_EventLogProtocol', 'tbl_Nodes', 'NodeID', 'tbl_EventLogProtocol', 'NodeID'),
    ('FK_tbl_EventLogProtocol_tbl_EventLog', 'tbl_EventLogProtocol', 'ELPId', 'tbl_EventLog', 'ELPId'),
    ('FK_tbl_SNMP_tbl_SNMP_Value', 'tbl_SNMP', 'SNMPID', 'tbl_SNMP_Value', 'SNMPIDFK'),
    ('FK_DIM_WatchGroup_tbl_ADGroups', 'DIM_WatchGroup', 'WGGID', 'tbl_ADGroups', 'WGGIDFK'),
    ('FK_tbl_ADGroups_tbl_ADUsers', 'tbl_ADGroups', 'GroupID', 'tbl_ADUsers', 'GroupFK'),
    ('FK_DIM_Portgroup_tbl_PortGroup', 'DIM_Portgroup', 'PrtGPId', 'tbl_PortGroup', 'PrtGPId'),  # FormStammdaten: the ports of the selected port group
    # not named by the callers: they carry the key of a new node into its ports and event log
    # entries when TableAdapterManager.UpdateAll writes it
    ('FK_tbl_Nodes_tbl_Ports', 'tbl_Nodes', 'NodeID', 'tbl_Ports', 'NodeID'),
    ('FK_tbl_Nodes_tbl_EventLog', 'tbl_Nodes', 'NodeID', 'tbl_EventLog', 'NodeID'),
]

DATASETS = [
    dict(name='NodeWatchDataSet', tables=NW_TABLES, relations=NW_RELATIONS,
         files=dict(dataset='src/NodeWatchDataSet.Designer.cs',
                    adapters='src/NodeWatchDataSetTableAdapters/TableAdapters.Designer.cs',
                    manager='src/NodeWatchDataSetTableAdapters/TableAdapterManager.Base.Designer.cs'),
         # the two halves with UpdateInsertedRows / UpdateDeletedRows are given files
         manager_given='src/NodeWatchDataSetTableAdapters/TableAdapterManager.Designer.cs',
         manager_parts=('base',)),
]

SNMP_TABLES = [
    dict(name='DIM_DeviceType', order='ORDER BY [DeviceType]'),
    dict(name='DIM_Manufacturer', order='ORDER BY [Manufacturer]'),
    dict(name='DIM_SNMPQueryGroup', order='ORDER BY [QueryGroup]', queries=[
        ('fill', 'FillForSelect', {'standard': {'QGID': 0, 'QueryGroup': '-'}, 'order': 'ORDER BY [QueryGroup]'}),
    ]),
    dict(name='DIM_SNMPTempGroup', order='ORDER BY [Template]', queries=[
        ('fill', 'FillForSelect', {'standard': {'TGID': 0, 'Template': '-'}, 'order': 'ORDER BY [Template]'}),
    ]),
    dict(name='tbl_SNMP_Template', order='ORDER BY [SPID]'),
    dict(name='tbl_SNMP_TempVal', order='ORDER BY [SVID]'),
    dict(name='tbl_SNMP', queries=[
        ('fill', 'FillAllByNodeID', {'where': 'WHERE ([NodeID] = @NodeID)', 'order': 'ORDER BY [DSORT]'}),
    ]),
    dict(name='tbl_SNMP_Value', queries=[
        ('fill', 'FillByNodeID', {'where': 'WHERE ([NodeID] = @NodeID) AND ([TMPVID] = 0)'}),
        ('fill', 'FillTempValByNodeID', {'where': 'WHERE ([NodeID] = @NodeID) AND ([TMPVID] <> 0)'}),
    ]),
    dict(name='vw_DeviceType', order='ORDER BY [DeviceType]'),
]

SNMP_RELATIONS = [
    ('FK_tbl_SNMP_tbl_SNMP_Value', 'tbl_SNMP', 'SNMPID', 'tbl_SNMP_Value', 'SNMPIDFK'),
    ('FK_tbl_SNMP_Template_tbl_SNMP_TempVal', 'tbl_SNMP_Template', 'SPID', 'tbl_SNMP_TempVal', 'SPIDFK'),
]

PROTOCOL_TABLES = [
    dict(name='tbl_Prtcl1', queries=[
        ('fill', 'FillByPID', {'where': 'WHERE ([PID] = @PID)'}),
        ('scalar', 'GetTodayPIDByProtocolname', {'sql': 'SELECT MAX([PID]) FROM [dbo].[tbl_Prtcl1] WHERE ([NodePrtID] = @NodePrtID) AND (CAST([DateTime] AS date) = CAST(GETDATE() AS date))'}),
        ('scalar', 'GetLastPID', {'sql': 'SELECT MAX([PID]) FROM [dbo].[tbl_Prtcl1] WHERE ([NodePrtID] = @NodePrtID)'}),
    ]),
    dict(name='tbl_Prtcl2Scope', order='ORDER BY [PSCID]', queries=[
        ('fill', 'FillByPID', {'where': 'WHERE ([PIDFK] = @PID)', 'ptypes': {'PID': 'int'}, 'order': 'ORDER BY [PSCID]'}),
        ('getdata', 'GetLastDataByProtocolNameAndScope', {'sql': 'SELECT TOP 1 [PSCID], [PIDFK], [TestScope], [DateTime], [Duration], [Status], [StartKz], [OldStat], [ChangePeriode], [LastCheckTime], [CheckInterval], [CheckCount], [CheckCountMan] FROM [dbo].[tbl_Prtcl2Scope] WHERE ([TestScope] = @TestScope) AND ([PIDFK] IN (SELECT [PID] FROM [dbo].[tbl_Prtcl1] WHERE ([NodePrtID] = @NodePrtID))) ORDER BY [LastCheckTime] DESC', 'ptypes': {'NodePrtID': 'string'}}),
    ]),
    dict(name='tbl_Prtcl3Object', order='ORDER BY [POID]',
         # the check type of the parent scope, for FormProtocol's filter "TestScopeFK in(...)"
         extra=[('TestScopeFK', 'int', 'Parent(FK_tbl_Prtcl2Scope_tbl_Prtcl3Object).TestScope')], queries=[
        ('fill', 'FillByPID', {'where': 'WHERE ([PSCIDFK] IN (SELECT [PSCID] FROM [dbo].[tbl_Prtcl2Scope] WHERE ([PIDFK] = @PID)))', 'ptypes': {'PID': 'int'}, 'order': 'ORDER BY [POID]'}),
    ]),
    dict(name='tbl_Prtcl4Subject', order='ORDER BY [PSUID]', queries=[
        ('fill', 'FillByPID', {'where': 'WHERE ([POIDFK] IN (SELECT [POID] FROM [dbo].[tbl_Prtcl3Object] WHERE ([PSCIDFK] IN (SELECT [PSCID] FROM [dbo].[tbl_Prtcl2Scope] WHERE ([PIDFK] = @PID)))))', 'ptypes': {'PID': 'int'}, 'order': 'ORDER BY [PSUID]'}),
    ]),
    dict(name='tbl_EventLogs', order='ORDER BY [TimeGenerated]', ptypes={'Category': 'int?', 'EventCode': 'int?', 'EventIdentifier': 'int?'},
         insert=['Servername', 'Logfile', 'RecordNumber', 'Category', 'CategoryString', 'ComputerName', 'EventCode', 'EventIdentifier', 'EventType',
                 'SourceName', 'Message', 'TimeGenerated', 'TimeWritten', 'Type', 'User', 'Value1', 'Value2', 'Value3', 'Value4', 'Value5', 'Value6', 'GroupCount'],
         queries=[
        ('fill', 'FillByLogfile', {'where': 'WHERE ([Servername] = @Servername) AND ([Logfile] = @Logfile)', 'order': 'ORDER BY [TimeGenerated]'}),
        ('scalar', 'GetRecordNumber', {'sql': 'SELECT MAX([RecordNumber]) FROM [dbo].[tbl_EventLogs] WHERE ([Servername] = @Servername) AND ([Logfile] = @Logfile)'}),
    ]),
]

PROTOCOL_RELATIONS = [
    ('FK_tbl_Prtcl1_tbl_Prtcl2Scope', 'tbl_Prtcl1', 'PID', 'tbl_Prtcl2Scope', 'PIDFK'),
    ('FK_tbl_Prtcl2Scope_tbl_Prtcl3Object', 'tbl_Prtcl2Scope', 'PSCID', 'tbl_Prtcl3Object', 'PSCIDFK'),
    ('FK_tbl_Prtcl3Object_tbl_Prtcl4Subject', 'tbl_Prtcl3Object', 'POID', 'tbl_Prtcl4Subject', 'POIDFK'),
]

DATASETS += [
    dict(name='SNMPDataSet', tables=SNMP_TABLES, relations=SNMP_RELATIONS,
         files=dict(dataset='src/SNMPDataSet.Designer.cs',
                    adapters='src/SNMPDataSetTableAdapters/TableAdapters.Designer.cs',
                    manager='src/SNMPDataSetTableAdapters/TableAdapterManager.Designer.cs')),
    dict(name='ProtocolDataSet', tables=PROTOCOL_TABLES, relations=PROTOCOL_RELATIONS,
         files=dict(dataset='src/ProtocolDataSet.Designer.cs',
                    adapters='src/ProtocolDataSetTableAdapters/TableAdapters.Designer.cs')),
]
