-- NodeWatch database schema (SQL Server dialect). Run by DBOperation/FormNWDatabase.createDB():
-- the script is split at lines that hold only GO and each batch is executed in turn.
-- It creates every table and view that NodeWatchDataSet, SNMPDataSet and ProtocolDataSet read
-- and write, and tbl_Version with the version DBOperation.DBVersion expects.
-- tools/gen_datasets.py reads the CREATE TABLE / CREATE VIEW statements of this file to build the
-- typed DataSets, so the column order here is the column order of the DataTables.

CREATE TABLE [dbo].[tbl_Version] (
    [Version] [varchar](20) NOT NULL,
    CONSTRAINT [PK_tbl_Version] PRIMARY KEY CLUSTERED ([Version] ASC)
)
GO
INSERT INTO [dbo].[tbl_Version] ([Version]) VALUES ('1.0.0')
GO

-- ---------------------------------------------------------------- dimensions

CREATE TABLE [dbo].[DIM_LogonType] (
    [LTId] [int] NOT NULL,
    [LogonType] [varchar](50) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_LogonType] PRIMARY KEY CLUSTERED ([LTId] ASC)
)
GO
INSERT INTO [dbo].[DIM_LogonType] ([LTId], [LogonType]) VALUES (1, 'Windows / Domäne')
INSERT INTO [dbo].[DIM_LogonType] ([LTId], [LogonType]) VALUES (2, 'SQL-Server')
INSERT INTO [dbo].[DIM_LogonType] ([LTId], [LogonType]) VALUES (3, 'SNMP V3')
GO

CREATE TABLE [dbo].[DIM_Page] (
    [PGId] [int] IDENTITY(1,1) NOT NULL,
    [Page] [varchar](50) NULL DEFAULT (''),
    [PSort] [int] NOT NULL DEFAULT ((0)),
    [VisNodeCount] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_DIM_Page] PRIMARY KEY CLUSTERED ([PGId] ASC)
)
GO

CREATE TABLE [dbo].[DIM_Group] (
    [GPId] [int] IDENTITY(100,1) NOT NULL,
    [GroupName] [varchar](50) NULL DEFAULT (''),
    [GSort] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_DIM_Group] PRIMARY KEY CLUSTERED ([GPId] ASC)
)
GO

-- The groups that the network scan gives servers (1) and workstations (3); own groups start at 100.
SET IDENTITY_INSERT [dbo].[DIM_Group] ON
INSERT INTO [dbo].[DIM_Group] ([GPId], [GroupName], [GSort]) VALUES (1, 'Server', 1)
INSERT INTO [dbo].[DIM_Group] ([GPId], [GroupName], [GSort]) VALUES (3, 'Arbeitsplatz', 3)
SET IDENTITY_INSERT [dbo].[DIM_Group] OFF
GO

CREATE TABLE [dbo].[DIM_Location] (
    [LCId] [int] IDENTITY(1,1) NOT NULL,
    [LocationName] [varchar](100) NULL DEFAULT (''),
    [LSort] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_DIM_Location] PRIMARY KEY CLUSTERED ([LCId] ASC)
)
GO

CREATE TABLE [dbo].[DIM_WatchGroup] (
    [WGGID] [int] NOT NULL,
    [WatchGroup] [varchar](50) NULL DEFAULT (''),
    [WGUnconfirmed] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_DIM_WatchGroup] PRIMARY KEY CLUSTERED ([WGGID] ASC)
)
GO
INSERT INTO [dbo].[DIM_WatchGroup] ([WGGID], [WatchGroup], [WGUnconfirmed]) VALUES (1, 'Administrative Gruppen', 0)
INSERT INTO [dbo].[DIM_WatchGroup] ([WGGID], [WatchGroup], [WGUnconfirmed]) VALUES (2, 'Anwendungsgruppen', 0)
INSERT INTO [dbo].[DIM_WatchGroup] ([WGGID], [WatchGroup], [WGUnconfirmed]) VALUES (3, 'Sonstige Gruppen', 0)
GO

CREATE TABLE [dbo].[DIM_EventLogWatch] (
    [WAId] [int] NOT NULL,
    [Watch] [varchar](50) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_EventLogWatch] PRIMARY KEY CLUSTERED ([WAId] ASC)
)
GO

CREATE TABLE [dbo].[DIM_Portgroup] (
    [PrtGPId] [int] IDENTITY(1,1) NOT NULL,
    [Gruppe] [varchar](50) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_Portgroup] PRIMARY KEY CLUSTERED ([PrtGPId] ASC)
)
GO

CREATE TABLE [dbo].[DIM_Manufacturer] (
    [MFID] [int] IDENTITY(10000,1) NOT NULL,
    [Manufacturer] [varchar](100) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_Manufacturer] PRIMARY KEY CLUSTERED ([MFID] ASC)
)
GO

CREATE TABLE [dbo].[DIM_DeviceType] (
    [DTID] [int] IDENTITY(10000,1) NOT NULL,
    [DeviceType] [varchar](100) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_DeviceType] PRIMARY KEY CLUSTERED ([DTID] ASC)
)
GO

CREATE TABLE [dbo].[DIM_SNMPDispCategory] (
    [KTID] [int] IDENTITY(100,1) NOT NULL,
    [Category] [varchar](100) NULL DEFAULT (''),
    [KSort] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_DIM_SNMPDispCategory] PRIMARY KEY CLUSTERED ([KTID] ASC)
)
GO

CREATE TABLE [dbo].[DIM_SNMPTempGroup] (
    [TGID] [int] IDENTITY(10000,1) NOT NULL,
    [Template] [varchar](100) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_SNMPTempGroup] PRIMARY KEY CLUSTERED ([TGID] ASC)
)
GO

CREATE TABLE [dbo].[DIM_SNMPQueryGroup] (
    [QGID] [int] IDENTITY(10000,1) NOT NULL,
    [QueryGroup] [varchar](100) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_SNMPQueryGroup] PRIMARY KEY CLUSTERED ([QGID] ASC)
)
GO

CREATE TABLE [dbo].[DIM_MACList] (
    [MAC] [varchar](6) NOT NULL,
    [Name] [varchar](100) NULL DEFAULT (''),
    [Address] [varchar](255) NULL DEFAULT (''),
    CONSTRAINT [PK_DIM_MACList] PRIMARY KEY CLUSTERED ([MAC] ASC)
)
GO

-- ---------------------------------------------------------------- credentials, settings

CREATE TABLE [dbo].[tbl_Auth] (
    [AuthId] [int] IDENTITY(1,1) NOT NULL,
    [Name] [varchar](50) NULL DEFAULT (''),
    [LTIdFK] [int] NOT NULL DEFAULT ((1)),
    [Username] [varchar](100) NULL DEFAULT (''),
    [Password] [varchar](512) NULL DEFAULT (''),
    [Domain] [varchar](100) NULL DEFAULT (''),
    [PrivacyKey] [varchar](512) NULL DEFAULT (''),
    [PIN] [varchar](512) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_Auth] PRIMARY KEY CLUSTERED ([AuthId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Settings] (
    [Key] [varchar](30) NOT NULL,
    [Value] [varchar](512) NOT NULL DEFAULT (''),
    [DataType] [varchar](20) NOT NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_Settings] PRIMARY KEY CLUSTERED ([Key] ASC)
)
GO

-- The licence server of this installation: the program asks it for a licence key.
INSERT INTO [dbo].[tbl_Settings] ([Key], [Value], [DataType]) VALUES ('LicenceServer', '127.0.0.1', 'System.String')
GO

CREATE TABLE [dbo].[tbl_Notification] (
    [NoID] [int] IDENTITY(1,1) NOT NULL,
    [Recipient] [varchar](100) NULL DEFAULT (''),
    [EMailAddress] [varchar](1000) NULL DEFAULT (''),
    [Subject] [varchar](255) NULL DEFAULT (''),
    [TestOK] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Notification] PRIMARY KEY CLUSTERED ([NoID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_TimeTable] (
    [TTID] [int] IDENTITY(1,1) NOT NULL,
    [Name] [varchar](100) NULL DEFAULT (''),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    CONSTRAINT [PK_tbl_TimeTable] PRIMARY KEY CLUSTERED ([TTID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_TimeTable_Timespan] (
    [TSID] [int] IDENTITY(1,1) NOT NULL,
    [TTID] [int] NOT NULL DEFAULT ((0)),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [Startdate] [datetime] NOT NULL DEFAULT (getdate()),
    [Enddate] [datetime] NOT NULL DEFAULT (getdate()),
    [Starttime] [time](7) NOT NULL DEFAULT ('00:00:00'),
    [Endtime] [time](7) NOT NULL DEFAULT ('23:59:59'),
    [TimeID] [int] NOT NULL DEFAULT ((0)),
    [Tag] [int] NOT NULL DEFAULT ((0)),
    [Mo] [bit] NOT NULL DEFAULT ((0)),
    [Di] [bit] NOT NULL DEFAULT ((0)),
    [Mi] [bit] NOT NULL DEFAULT ((0)),
    [Do] [bit] NOT NULL DEFAULT ((0)),
    [Fr] [bit] NOT NULL DEFAULT ((0)),
    [Sa] [bit] NOT NULL DEFAULT ((0)),
    [So] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_TimeTable_Timespan] PRIMARY KEY CLUSTERED ([TSID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Netscan_Filter] (
    [NSID] [int] IDENTITY(1,1) NOT NULL,
    [Scanarea] [varchar](10) NULL DEFAULT (''),
    [Active] [bit] NOT NULL DEFAULT ((0)),
    [Caption] [varchar](30) NULL DEFAULT (''),
    [Filter] [varchar](500) NULL DEFAULT (''),
    [Zone] [varchar](255) NULL DEFAULT (''),
    [Hostname] [varchar](100) NULL DEFAULT (''),
    [IPVersion] [varchar](4) NULL DEFAULT ('IPV4'),
    [IPAddress_Start] [varchar](40) NULL,
    [IPAddress_End] [varchar](40) NULL,
    [Description] [varchar](255) NULL DEFAULT (''),
    [LCID] [int] NOT NULL DEFAULT ((0)),
    [GPID] [int] NOT NULL DEFAULT ((0)),
    [PGID] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Netscan_Filter] PRIMARY KEY CLUSTERED ([NSID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Networks] (
    [NWID] [int] IDENTITY(1,1) NOT NULL,
    [LCId] [int] NOT NULL DEFAULT ((0)),
    [IPAddress] [varchar](40) NULL DEFAULT (''),
    [Subnet] [int] NOT NULL DEFAULT ((24)),
    CONSTRAINT [PK_tbl_Networks] PRIMARY KEY CLUSTERED ([NWID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_PortGroup] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [PrtGPId] [int] NOT NULL DEFAULT ((0)),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [Protocol] [varchar](10) NULL DEFAULT ('TCP'),
    [Exclude] [bit] NOT NULL DEFAULT ((0)),
    [StartPort] [varchar](5) NULL DEFAULT ('0'),
    [EndPort] [varchar](5) NULL DEFAULT ('0'),
    CONSTRAINT [PK_tbl_PortGroup] PRIMARY KEY CLUSTERED ([Id] ASC)
)
GO

-- ---------------------------------------------------------------- nodes and their checks

CREATE TABLE [dbo].[tbl_Nodes] (
    [NodeID] [int] IDENTITY(1,1) NOT NULL,
    [Nodename] [varchar](15) NULL DEFAULT (''),
    [LocationFK] [int] NOT NULL DEFAULT ((0)),
    [GroupFK] [int] NOT NULL DEFAULT ((0)),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [Description] [varchar](255) NULL DEFAULT (''),
    [PageFK] [int] NOT NULL DEFAULT ((0)),
    [CheckICMP] [bit] NOT NULL DEFAULT ((1)),
    [CheckPort] [bit] NOT NULL DEFAULT ((0)),
    [CheckDisk] [bit] NOT NULL DEFAULT ((0)),
    [CheckService] [bit] NOT NULL DEFAULT ((0)),
    [CheckEventLog] [bit] NOT NULL DEFAULT ((0)),
    [CheckSQLTasks] [bit] NOT NULL DEFAULT ((0)),
    [Notification] [int] NOT NULL DEFAULT ((-1)),
    [NetName] [varchar](100) NULL DEFAULT (''),
    [ServiceTag] [varchar](100) NULL DEFAULT (''),
    [Emergency] [varchar](10) NULL DEFAULT (''),
    [NSort] [int] NOT NULL DEFAULT ((1)),
    [AuthFK] [int] NOT NULL DEFAULT ((0)),
    [chkWMI] [bit] NOT NULL DEFAULT ((0)),
    [chkImportant] [bit] NOT NULL DEFAULT ((0)),
    [Error] [varchar](50) NULL DEFAULT (''),
    [Nodetype] [int] NOT NULL DEFAULT ((0)),
    [Location] [varchar](100) NULL DEFAULT (''),
    [ProtocolID] [varchar](16) NULL DEFAULT (''),
    [TTIDFK] [int] NOT NULL DEFAULT ((0)),
    [PingErrorState] [int] NOT NULL DEFAULT ((0)),
    [ReadCommunity] [varchar](50) NULL DEFAULT ('public'),
    [WriteCommunity] [varchar](50) NULL DEFAULT ('public'),
    [SNMPPort] [int] NOT NULL DEFAULT ((161)),
    [SNMPVersion] [int] NOT NULL DEFAULT ((1)),
    [SNMPAuth] [int] NOT NULL DEFAULT ((0)),
    [SNMPAuthHash] [int] NOT NULL DEFAULT ((0)),
    [SNMPEncryption] [int] NOT NULL DEFAULT ((0)),
    [SerialNumber] [varchar](100) NULL DEFAULT (''),
    [MODELL] [varchar](100) NULL DEFAULT (''),
    [DTIDFK] [int] NOT NULL DEFAULT ((0)),
    [MFIDFK] [int] NOT NULL DEFAULT ((0)),
    [WhenAdded] [datetime] NULL DEFAULT (getdate()),
    [IsNew] [bit] NULL DEFAULT ((0)),
    [Maintenance] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Nodes] PRIMARY KEY CLUSTERED ([NodeID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_IPAddress] (
    [IPId] [int] IDENTITY(1,1) NOT NULL,
    [NodeID] [int] NOT NULL,
    [IPAddress] [varchar](100) NULL DEFAULT (''),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [CheckICMP] [bit] NOT NULL DEFAULT ((1)),
    [CheckPort] [bit] NOT NULL DEFAULT ((0)),
    [CheckDisk] [bit] NOT NULL DEFAULT ((0)),
    [CheckService] [bit] NOT NULL DEFAULT ((0)),
    [CheckEventLog] [bit] NOT NULL DEFAULT ((0)),
    [Description] [varchar](255) NULL DEFAULT (''),
    [MAC] [varchar](20) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_IPAddress] PRIMARY KEY CLUSTERED ([IPId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Ports] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [NodeID] [int] NOT NULL,
    [IPId] [int] NOT NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [Group] [int] NOT NULL DEFAULT ((0)),
    [Protocol] [varchar](10) NULL DEFAULT ('TCP'),
    [Exclude] [bit] NOT NULL DEFAULT ((0)),
    [StartPort] [varchar](5) NULL DEFAULT ('0'),
    [EndPort] [varchar](5) NULL DEFAULT ('0'),
    CONSTRAINT [PK_tbl_Ports] PRIMARY KEY CLUSTERED ([Id] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Disks] (
    [DiskId] [int] IDENTITY(1,1) NOT NULL,
    [IPId] [int] NULL,
    [NodeID] [int] NOT NULL,
    [DriveLetter] [varchar](50) NULL DEFAULT (''),
    [Exclude] [bit] NOT NULL DEFAULT ((0)),
    [ThresholdPercent1] [decimal](18, 2) NULL DEFAULT ((10)),
    [Entity1] [varchar](5) NULL DEFAULT ('%'),
    [ThresholdPercent2] [decimal](18, 2) NULL DEFAULT ((5)),
    [Entity2] [varchar](5) NULL DEFAULT ('%'),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    CONSTRAINT [PK_tbl_Disks] PRIMARY KEY CLUSTERED ([DiskId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Services] (
    [ServiceIDId] [int] IDENTITY(1,1) NOT NULL,
    [IPId] [int] NULL,
    [NodeID] [int] NOT NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [ServiceName] [varchar](255) NULL DEFAULT (''),
    [SvcDescription] [varchar](255) NULL DEFAULT (''),
    [Start] [bit] NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Services] PRIMARY KEY CLUSTERED ([ServiceIDId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Processes] (
    [PRId] [int] IDENTITY(1,1) NOT NULL,
    [NodeID] [int] NOT NULL,
    [IPId] [int] NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [ProcessName] [varchar](255) NULL DEFAULT (''),
    [ProcCActive] [bit] NOT NULL DEFAULT ((0)),
    [ProcessDescription] [varchar](255) NULL DEFAULT (''),
    [KillPRC] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Processes] PRIMARY KEY CLUSTERED ([PRId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_EventLogProtocol] (
    [ELPId] [int] IDENTITY(1,1) NOT NULL,
    [NodeID] [int] NOT NULL,
    [IPId] [int] NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [ProtocolName] [varchar](255) NULL DEFAULT (''),
    [WAId] [int] NOT NULL DEFAULT ((1)),
    [RecLastRead] [bigint] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_EventLogProtocol] PRIMARY KEY CLUSTERED ([ELPId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_EventLog] (
    [Id] [int] IDENTITY(1,1) NOT NULL,
    [IPId] [int] NULL,
    [NodeID] [int] NOT NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [ExcludeEventID] [varchar](20) NULL DEFAULT (''),
    [EcxludeEventGroup] [varchar](50) NULL DEFAULT (''),
    [ELPId] [int] NOT NULL,
    [Description] [varchar](255) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_EventLog] PRIMARY KEY CLUSTERED ([Id] ASC)
)
GO

CREATE TABLE [dbo].[tbl_SFTP] (
    [SSID] [int] IDENTITY(1,1) NOT NULL,
    [NodeID] [int] NOT NULL DEFAULT ((0)),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [Title] [varchar](100) NULL DEFAULT (''),
    [TYP] [int] NOT NULL DEFAULT ((0)),
    [Hostname] [varchar](100) NULL DEFAULT ('.'),
    [Port] [int] NOT NULL DEFAULT ((22)),
    [Username] [varchar](100) NULL DEFAULT (''),
    [Password] [varchar](512) NULL DEFAULT (''),
    [TestTransfer] [bit] NOT NULL DEFAULT ((0)),
    [Download] [bit] NOT NULL DEFAULT ((0)),
    [Upload] [bit] NOT NULL DEFAULT ((0)),
    [RemotePath] [varchar](255) NULL DEFAULT (''),
    [LocalPath] [varchar](255) NULL DEFAULT (''),
    [CompareMode] [bit] NOT NULL DEFAULT ((0)),
    [Command] [varchar](1000) NULL DEFAULT (''),
    [Interval] [int] NOT NULL DEFAULT ((3600)),
    [Errorstate] [int] NOT NULL DEFAULT ((0)),
    [LastCheck] [datetime] NULL,
    [ConnAttempt] [int] NOT NULL DEFAULT ((3)),
    CONSTRAINT [PK_tbl_SFTP] PRIMARY KEY CLUSTERED ([SSID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_SQLServerTasks] (
    [Servername] [varchar](128) NOT NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [AuthFK] [int] NOT NULL DEFAULT ((0)),
    [Description] [varchar](255) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_SQLServerTasks] PRIMARY KEY CLUSTERED ([Servername] ASC)
)
GO

-- ---------------------------------------------------------------- PowerShell queries

CREATE TABLE [dbo].[tbl_PowerQuery] (
    [QSID] [int] IDENTITY(1,1) NOT NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [QueryType] [int] NOT NULL DEFAULT ((0)),
    [QueryTitle] [varchar](100) NULL DEFAULT (''),
    [Description] [varchar](1000) NULL DEFAULT (''),
    [QueryText] [varchar](max) NULL DEFAULT (''),
    [GroupBy] [bit] NOT NULL DEFAULT ((0)),
    [ResultColumn] [varchar](100) NULL DEFAULT (''),
    [Validated] [bit] NOT NULL DEFAULT ((0)),
    [PKWatch] [bit] NOT NULL DEFAULT ((0)),
    [CreatedFrom] [varchar](50) NULL DEFAULT (''),
    [WhenCreated] [datetime] NULL DEFAULT (getdate()),
    [ChangedFrom] [varchar](50) NULL DEFAULT (''),
    [WhenChanged] [datetime] NULL DEFAULT (getdate()),
    [STATE] [int] NOT NULL DEFAULT ((0)),
    [DESC] [varchar](255) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_PowerQuery] PRIMARY KEY CLUSTERED ([QSID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_PowerQueryColumns] (
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [QSID] [int] NOT NULL DEFAULT ((0)),
    [ColName] [varchar](100) NULL DEFAULT (''),
    [DataType] [varchar](50) NULL DEFAULT (''),
    [Format] [varchar](50) NULL DEFAULT (''),
    [Aggregat] [varchar](50) NULL DEFAULT (''),
    [GroupBy] [varchar](50) NULL DEFAULT (''),
    [KeyColumn] [bit] NOT NULL DEFAULT ((0)),
    [DisplayName] [varchar](100) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_PowerQueryColumns] PRIMARY KEY CLUSTERED ([ID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_PowerQueryValues] (
    [ID] [int] IDENTITY(1,1) NOT NULL,
    [QSID] [int] NOT NULL DEFAULT ((0)),
    [COMPARE] [varchar](10) NULL DEFAULT (''),
    [FROM] [varchar](255) NULL DEFAULT (''),
    [TO] [varchar](255) NULL DEFAULT (''),
    [DESC] [varchar](255) NULL DEFAULT (''),
    [STATE] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_PowerQueryValues] PRIMARY KEY CLUSTERED ([ID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_NodeToPowerQuery] (
    [QSID] [int] NOT NULL,
    [NodeID] [int] NOT NULL,
    [QueryType] [int] NOT NULL DEFAULT ((0)),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [Interval] [int] NOT NULL DEFAULT ((3600)),
    [User] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_NodeToPowerQuery] PRIMARY KEY CLUSTERED ([QSID] ASC, [NodeID] ASC)
)
GO

-- ---------------------------------------------------------------- contacts, contracts, documents

CREATE TABLE [dbo].[tbl_Address] (
    [ADRId] [int] IDENTITY(1,1) NOT NULL,
    [DisplayName] [varchar](100) NULL DEFAULT (''),
    [Name1] [varchar](100) NULL DEFAULT (''),
    [Name2] [varchar](100) NULL DEFAULT (''),
    [Strasse] [varchar](100) NULL DEFAULT (''),
    [PLZ] [varchar](10) NULL DEFAULT (''),
    [ORT] [varchar](100) NULL DEFAULT (''),
    [Land] [varchar](50) NULL DEFAULT (''),
    [KdNr] [varchar](50) NULL DEFAULT (''),
    [Tel] [varchar](50) NULL DEFAULT (''),
    [Fax] [varchar](50) NULL DEFAULT (''),
    [EMail] [varchar](100) NULL DEFAULT (''),
    [Internet] [varchar](100) NULL DEFAULT (''),
    [Comment] [varchar](1000) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_Address] PRIMARY KEY CLUSTERED ([ADRId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Contact] (
    [CoId] [int] IDENTITY(1,1) NOT NULL,
    [ADRIdFK] [int] NOT NULL DEFAULT ((0)),
    [Displayname] [varchar](100) NULL DEFAULT (''),
    [Name] [varchar](100) NULL DEFAULT (''),
    [Vorname] [varchar](100) NULL DEFAULT (''),
    [Position] [varchar](100) NULL DEFAULT (''),
    [Tel] [varchar](50) NULL DEFAULT (''),
    [TelDW] [varchar](50) NULL DEFAULT (''),
    [Mobil] [varchar](50) NULL DEFAULT (''),
    [EMail] [varchar](100) NULL DEFAULT (''),
    [Comment] [varchar](1000) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_Contact] PRIMARY KEY CLUSTERED ([CoId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Emergency] (
    [EMId] [int] IDENTITY(1,1) NOT NULL,
    [ADRIdFK] [int] NOT NULL DEFAULT ((0)),
    [COIdFK] [int] NOT NULL DEFAULT ((0)),
    [ContractType] [int] NOT NULL DEFAULT ((0)),
    [ContractNr] [varchar](50) NULL DEFAULT (''),
    [ServiceLevel] [varchar](255) NULL DEFAULT (''),
    [ContractStartDate] [datetime] NULL,
    [ContractEndDate] [datetime] NULL,
    [PortalUser] [varchar](100) NULL DEFAULT (''),
    [Comment] [varchar](1000) NULL DEFAULT (''),
    [TermOfContract] [int] NULL DEFAULT ((0)),
    [NoticePeriod] [int] NULL DEFAULT ((0)),
    [Extension] [int] NULL DEFAULT ((0)),
    [ExtensionPeriod] [int] NULL DEFAULT ((0)),
    [AccountingPeriod] [int] NULL DEFAULT ((0)),
    [ContractCancelled] [bit] NOT NULL DEFAULT ((0)),
    [CancelledDate] [date] NULL,
    [CancelledFrom] [varchar](50) NULL DEFAULT (''),
    [Medium] [varchar](50) NULL DEFAULT (''),
    [Confirmation] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Emergency] PRIMARY KEY CLUSTERED ([EMId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_NodeToEmergency] (
    [NodeID] [int] NOT NULL,
    [EMId] [int] NOT NULL,
    CONSTRAINT [PK_tbl_NodeToEmergency] PRIMARY KEY CLUSTERED ([NodeID] ASC, [EMId] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Documents] (
    [DOCID] [int] IDENTITY(1,1) NOT NULL,
    [Caption] [varchar](100) NULL DEFAULT (''),
    [Keyword1] [varchar](50) NULL DEFAULT (''),
    [Keyword2] [varchar](50) NULL DEFAULT (''),
    [Category] [int] NULL DEFAULT ((0)),
    [CreateDate] [datetime] NULL DEFAULT (getdate()),
    [Critical] [bit] NOT NULL DEFAULT ((0)),
    [Comment] [varchar](1000) NOT NULL DEFAULT (''),
    [CreateFrom] [varchar](50) NOT NULL DEFAULT (''),
    [Version] [int] NOT NULL DEFAULT ((0)),
    [Filename] [varchar](100) NOT NULL DEFAULT (''),
    [Filetype] [varchar](20) NOT NULL DEFAULT (''),
    [Bitmap] [varbinary](max) NULL,
    CONSTRAINT [PK_tbl_Documents] PRIMARY KEY CLUSTERED ([DOCID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_NodeToDocument] (
    [NodeID] [int] NOT NULL,
    [DOCID] [int] NOT NULL,
    CONSTRAINT [PK_tbl_NodeToDocument] PRIMARY KEY CLUSTERED ([NodeID] ASC, [DOCID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_DocumentVersion] (
    [DOCID] [int] NOT NULL,
    [Version] [int] NOT NULL,
    [Filename] [varchar](100) NULL DEFAULT (''),
    [Comment] [varchar](1000) NOT NULL DEFAULT (''),
    [New] [bit] NOT NULL DEFAULT ((-1)),
    [inProgress] [bit] NOT NULL DEFAULT ((0)),
    [Free] [bit] NOT NULL DEFAULT ((0)),
    [Valid] [bit] NOT NULL DEFAULT ((0)),
    [CreatedFrom] [varchar](50) NOT NULL DEFAULT (''),
    [CreateDate] [datetime] NULL DEFAULT (getdate()),
    [ChangedFrom] [varchar](50) NOT NULL DEFAULT (''),
    [ChangeDate] [datetime] NULL DEFAULT (getdate()),
    [FreeDate] [datetime] NULL DEFAULT (getdate()),
    [ValidDate] [datetime] NULL DEFAULT (getdate()),
    [Filetype] [varchar](20) NOT NULL DEFAULT (''),
    [Bitmap] [varbinary](max) NULL,
    CONSTRAINT [PK_tbl_DocumentVersion] PRIMARY KEY CLUSTERED ([DOCID] ASC, [Version] ASC)
)
GO

-- ---------------------------------------------------------------- Active Directory

CREATE TABLE [dbo].[tbl_ADObject] (
    [objectGUID] [varchar](40) NOT NULL,
    [DN] [varchar](512) NULL DEFAULT (''),
    [sAMAccountName] [varchar](256) NULL DEFAULT (''),
    [whenCreated] [datetime] NULL,
    [whenChanged] [datetime] NULL,
    [Category] [varchar](50) NULL DEFAULT (''),
    [DisplayName] [varchar](256) NULL DEFAULT (''),
    [maxPWAge] [int] NOT NULL DEFAULT ((0)),
    [pwLastSet] [datetime] NULL,
    [PWNotRequired] [bit] NULL DEFAULT ((0)),
    [AccountLocked] [bit] NOT NULL DEFAULT ((0)),
    [AccountDisabled] [bit] NOT NULL DEFAULT ((0)),
    [PWDontExpire] [bit] NOT NULL DEFAULT ((0)),
    [CantChangePW] [bit] NOT NULL DEFAULT ((0)),
    [PWExpired] [bit] NOT NULL DEFAULT ((0)),
    [AccountExpired] [bit] NOT NULL DEFAULT ((0)),
    [ExpireDate] [datetime] NULL,
    [DaysToExpiration] [int] NOT NULL DEFAULT ((0)),
    [PWAge] [int] NOT NULL DEFAULT ((0)),
    [Outdated] [bit] NOT NULL DEFAULT ((0)),
    [LastLogon] [datetime] NULL,
    [logonCount] [int] NOT NULL DEFAULT ((0)),
    [lastLogonDC] [varchar](256) NULL DEFAULT (''),
    [badPasswordTime] [datetime] NULL,
    [badPwdCount] [int] NOT NULL DEFAULT ((0)),
    [badLogonDC] [varchar](256) NULL DEFAULT (''),
    [LastLogonDays] [int] NOT NULL DEFAULT ((0)),
    [objectSID] [varchar](256) NULL DEFAULT (''),
    [ChangeState] [varchar](50) NULL DEFAULT (''),
    [primaryGroupID] [int] NOT NULL DEFAULT ((513)),
    [logonHours] [varbinary](max) NULL,
    [logonHoursBinString] [varchar](200) NULL DEFAULT (''),
    [userWorkstations] [varchar](1000) NULL DEFAULT (''),
    [toCheck] [bit] NOT NULL DEFAULT ((0)),
    [rememberDate] [datetime] NULL,
    [remember] [bit] NOT NULL DEFAULT ((0)),
    [checkedFrom] [varchar](50) NULL DEFAULT (''),
    [checkDate] [datetime] NULL,
    [memberOf] [varchar](max) NULL DEFAULT (''),
    [objectMonitoring] [bit] NOT NULL DEFAULT ((0)),
    [changedAttributes] [int] NOT NULL DEFAULT ((0)),
    [watched] [bit] NOT NULL DEFAULT ((0)),
    [passwordAlert] [bit] NOT NULL DEFAULT ((0)),
    [objectExistsInAD] [bit] NOT NULL DEFAULT ((1)),
    [objectLastFound] [datetime] NULL,
    CONSTRAINT [PK_tbl_ADObject] PRIMARY KEY CLUSTERED ([objectGUID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_ADObjectToWatch] (
    [objectGUID] [varchar](40) NOT NULL,
    [DN] [varchar](512) NULL DEFAULT (''),
    [sAMAccountName] [varchar](256) NULL DEFAULT (''),
    [DisplayName] [varchar](256) NULL DEFAULT (''),
    [Category] [varchar](50) NULL DEFAULT (''),
    [whenCreated] [datetime] NULL,
    [objectSID] [varchar](256) NULL DEFAULT (''),
    [primaryGroupID] [int] NOT NULL DEFAULT ((513)),
    [memberOf] [varchar](max) NULL DEFAULT (''),
    [userWorkstations] [varchar](1000) NULL DEFAULT (''),
    [logonHours] [varbinary](max) NULL,
    [logonHoursBinString] [varchar](200) NULL DEFAULT (''),
    [AccountDisabled] [bit] NOT NULL DEFAULT ((0)),
    [ExpireDate] [datetime] NULL,
    [maxPWAge] [int] NOT NULL DEFAULT ((0)),
    [PWDontExpire] [bit] NOT NULL DEFAULT ((0)),
    [CantChangePW] [bit] NOT NULL DEFAULT ((0)),
    [createDate] [datetime] NULL DEFAULT (getdate()),
    [createdFrom] [varchar](50) NULL DEFAULT (''),
    [hasChanged] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_ADObjectToWatch] PRIMARY KEY CLUSTERED ([objectGUID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_ADEclObject] (
    [objectGUID] [varchar](40) NOT NULL,
    [ObjectType] [varchar](50) NULL DEFAULT (''),
    [DontWatch] [bit] NOT NULL DEFAULT ((0)),
    [NextAudit] [datetime] NULL,
    [AuditDate] [datetime] NULL,
    [ValidatedFrom] [varchar](50) NULL DEFAULT (''),
    [Description] [varchar](255) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_ADEclObject] PRIMARY KEY CLUSTERED ([objectGUID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_ADGroups] (
    [GroupID] [int] IDENTITY(1,1) NOT NULL,
    [WGGIDFK] [int] NOT NULL DEFAULT ((3)),
    [objectGUID] [varchar](40) NULL DEFAULT (''),
    [DisplayName] [varchar](256) NULL DEFAULT (''),
    [MemberCount] [int] NOT NULL DEFAULT ((0)),
    [unconfirmedCount] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_ADGroups] PRIMARY KEY CLUSTERED ([GroupID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_ADUsers] (
    [UserID] [int] IDENTITY(1,1) NOT NULL,
    [GroupFK] [int] NOT NULL,
    [objectGUID] [varchar](40) NULL DEFAULT (''),
    [objectSID] [varchar](256) NULL DEFAULT (''),
    [DisplayName] [varchar](256) NULL DEFAULT (''),
    [SchemaClassName] [varchar](50) NULL DEFAULT (''),
    [whenCreated] [datetime] NULL,
    [LastChange] [datetime] NULL,
    [IsActive] [bit] NOT NULL DEFAULT ((1)),
    [IsValid] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_ADUsers] PRIMARY KEY CLUSTERED ([UserID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_ADActiveSyncDevice] (
    [objectGUID] [varchar](40) NOT NULL,
    [name] [varchar](256) NULL DEFAULT (''),
    [DeviceType] [varchar](100) NULL DEFAULT (''),
    [DeviceOS] [varchar](100) NULL DEFAULT (''),
    [DeviceModel] [varchar](100) NULL DEFAULT (''),
    [DeviceID] [varchar](100) NULL DEFAULT (''),
    [FriendlyName] [varchar](100) NULL DEFAULT (''),
    [AccessState] [varchar](50) NULL DEFAULT (''),
    [AccessReason] [varchar](50) NULL DEFAULT (''),
    [whenCreated] [varchar](50) NULL DEFAULT (''),
    [whenChanged] [varchar](50) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_ADActiveSyncDevice] PRIMARY KEY CLUSTERED ([objectGUID] ASC)
)
GO

-- ---------------------------------------------------------------- SNMP

CREATE TABLE [dbo].[tbl_SNMP] (
    [SNMPID] [int] IDENTITY(1,1) NOT NULL,
    [NodeID] [int] NOT NULL DEFAULT ((0)),
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [SINFO] [bit] NOT NULL DEFAULT ((0)),
    [AREA] [varchar](100) NULL DEFAULT (''),
    [DISPGROUP] [int] NOT NULL DEFAULT ((0)),
    [OID] [varchar](255) NULL DEFAULT (''),
    [Dynamic] [varchar](10) NULL DEFAULT (''),
    [LFROM] [varchar](50) NULL DEFAULT (''),
    [LTO] [varchar](50) NULL DEFAULT (''),
    [UNIT] [varchar](20) NULL DEFAULT (''),
    [OID2] [varchar](255) NULL DEFAULT (''),
    [STATE] [int] NOT NULL DEFAULT ((0)),
    [OPERATION] [varchar](5) NULL DEFAULT (''),
    [OIDMATH] [varchar](255) NULL DEFAULT (''),
    [OPERATION2] [varchar](5) NULL DEFAULT (''),
    [VALUE2] [varchar](50) NULL DEFAULT ('0'),
    [TypeVal] [int] NOT NULL DEFAULT ((0)),
    [TEMPLATE] [int] NOT NULL DEFAULT ((0)),
    [TypeName] [varchar](50) NULL DEFAULT (''),
    [ConvertRule] [int] NOT NULL DEFAULT ((0)),
    [UpdateField] [int] NOT NULL DEFAULT ((0)),
    [DSORT] [int] NOT NULL DEFAULT ((0)),
    [TEMPID] [int] NOT NULL DEFAULT ((0)),
    [QGROUP] [int] NOT NULL DEFAULT ((0)),
    [ASCOLUMN] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_SNMP] PRIMARY KEY CLUSTERED ([SNMPID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_SNMP_Value] (
    [SVALID] [int] IDENTITY(1,1) NOT NULL,
    [TMPVID] [int] NOT NULL DEFAULT ((0)),
    [SNMPIDFK] [int] NOT NULL,
    [NodeID] [int] NOT NULL DEFAULT ((0)),
    [COMPARE] [varchar](10) NULL DEFAULT ('0'),
    [FROM] [varchar](255) NULL DEFAULT (''),
    [TO] [varchar](255) NULL DEFAULT (''),
    [DESC] [varchar](255) NULL DEFAULT (''),
    [STATE] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_SNMP_Value] PRIMARY KEY CLUSTERED ([SVALID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_SNMP_Template] (
    [SPID] [int] IDENTITY(100000,1) NOT NULL,
    [Active] [bit] NOT NULL DEFAULT ((1)),
    [SINFO] [bit] NOT NULL DEFAULT ((0)),
    [MFIDFK] [int] NOT NULL DEFAULT ((0)),
    [DTIDFK] [int] NOT NULL DEFAULT ((0)),
    [MODELL] [varchar](100) NULL DEFAULT (''),
    [AREA] [varchar](100) NULL DEFAULT (''),
    [DISPGROUP] [int] NOT NULL DEFAULT ((0)),
    [OID] [varchar](255) NULL DEFAULT (''),
    [Dynamic] [varchar](10) NULL DEFAULT (''),
    [LFROM] [varchar](50) NULL DEFAULT (''),
    [LTO] [varchar](50) NULL DEFAULT (''),
    [UNIT] [varchar](20) NULL DEFAULT (''),
    [OID2] [varchar](255) NULL DEFAULT (''),
    [STATE] [int] NOT NULL DEFAULT ((0)),
    [OPERATION] [varchar](5) NULL DEFAULT (''),
    [OIDMATH] [varchar](255) NULL DEFAULT (''),
    [OPERATION2] [varchar](5) NULL DEFAULT (''),
    [VALUE2] [varchar](50) NULL DEFAULT ('0'),
    [COMMENT] [varchar](1000) NULL DEFAULT (''),
    [TypeVal] [int] NOT NULL DEFAULT ((0)),
    [TypeName] [varchar](50) NULL DEFAULT (''),
    [ConvertRule] [int] NOT NULL DEFAULT ((0)),
    [DSORT] [int] NOT NULL DEFAULT ((0)),
    [QGROUP] [int] NOT NULL DEFAULT ((0)),
    [TEMPLATE] [int] NOT NULL DEFAULT ((0)),
    [UpdateField] [int] NOT NULL DEFAULT ((0)),
    [ASCOLUMN] [bit] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_SNMP_Template] PRIMARY KEY CLUSTERED ([SPID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_SNMP_TempVal] (
    [SVID] [int] IDENTITY(100000,1) NOT NULL,
    [SPIDFK] [int] NOT NULL,
    [COMPARE] [varchar](10) NULL DEFAULT ('0'),
    [FROM] [varchar](255) NULL DEFAULT (''),
    [TO] [varchar](255) NULL DEFAULT (''),
    [DESC] [varchar](255) NULL DEFAULT (''),
    [STATE] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_SNMP_TempVal] PRIMARY KEY CLUSTERED ([SVID] ASC)
)
GO

-- ---------------------------------------------------------------- status protocol

CREATE TABLE [dbo].[tbl_Prtcl1] (
    [PID] [int] IDENTITY(1,1) NOT NULL,
    [NodePrtID] [varchar](16) NULL DEFAULT (''),
    [DateTime] [datetime] NOT NULL DEFAULT (getdate()),
    [Status] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Prtcl1] PRIMARY KEY CLUSTERED ([PID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Prtcl2Scope] (
    [PSCID] [int] IDENTITY(1,1) NOT NULL,
    [PIDFK] [int] NOT NULL,
    [TestScope] [int] NOT NULL DEFAULT ((0)),
    [DateTime] [datetime] NOT NULL DEFAULT (getdate()),
    [Duration] [int] NOT NULL DEFAULT ((0)),
    [Status] [int] NOT NULL DEFAULT ((0)),
    [StartKz] [bit] NOT NULL DEFAULT ((0)),
    [OldStat] [int] NOT NULL DEFAULT ((-999)),
    [ChangePeriode] [int] NOT NULL DEFAULT ((0)),
    [LastCheckTime] [datetime] NOT NULL DEFAULT (getdate()),
    [CheckInterval] [int] NOT NULL DEFAULT ((0)),
    [CheckCount] [int] NOT NULL DEFAULT ((0)),
    [CheckCountMan] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Prtcl2Scope] PRIMARY KEY CLUSTERED ([PSCID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Prtcl3Object] (
    [POID] [int] IDENTITY(1,1) NOT NULL,
    [PSCIDFK] [int] NOT NULL,
    [OBJKEY] [varchar](100) NULL DEFAULT (''),
    [Object] [varchar](100) NULL DEFAULT (''),
    [Status] [int] NOT NULL DEFAULT ((0)),
    CONSTRAINT [PK_tbl_Prtcl3Object] PRIMARY KEY CLUSTERED ([POID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_Prtcl4Subject] (
    [PSUID] [int] IDENTITY(1,1) NOT NULL,
    [POIDFK] [int] NOT NULL,
    [PSCIDFK] [int] NULL,
    [PIDFK] [int] NULL,
    [DatTim] [datetime] NULL DEFAULT (getdate()),
    [SUBKEY] [varchar](100) NULL DEFAULT (''),
    [Subject] [varchar](100) NULL DEFAULT (''),
    [Status] [int] NOT NULL DEFAULT ((-1)),
    [Value1] [varchar](30) NULL DEFAULT (''),
    [Value2] [varchar](30) NULL DEFAULT (''),
    [Value3] [varchar](30) NULL DEFAULT (''),
    [Value4] [varchar](30) NULL DEFAULT (''),
    [Value5] [varchar](30) NULL DEFAULT (''),
    [Value6] [varchar](30) NULL DEFAULT (''),
    [Message] [varchar](max) NULL DEFAULT (''),
    CONSTRAINT [PK_tbl_Prtcl4Subject] PRIMARY KEY CLUSTERED ([PSUID] ASC)
)
GO

CREATE TABLE [dbo].[tbl_EventLogs] (
    [ELID] [int] IDENTITY(1,1) NOT NULL,
    [Servername] [varchar](100) NULL DEFAULT (''),
    [Logfile] [varchar](100) NULL DEFAULT (''),
    [RecordNumber] [int] NOT NULL DEFAULT ((0)),
    [Category] [int] NULL,
    [CategoryString] [varchar](255) NULL DEFAULT (''),
    [ComputerName] [varchar](255) NULL DEFAULT (''),
    [EventCode] [int] NULL,
    [EventIdentifier] [int] NULL,
    [EventType] [smallint] NOT NULL DEFAULT ((0)),
    [SourceName] [varchar](255) NULL DEFAULT (''),
    [Message] [varchar](max) NULL DEFAULT (''),
    [TimeGenerated] [datetime] NULL,
    [TimeWritten] [datetime] NULL,
    [Type] [varchar](50) NULL DEFAULT (''),
    [User] [varchar](255) NULL DEFAULT (''),
    [Value1] [varchar](50) NULL DEFAULT (''),
    [Value2] [varchar](50) NULL DEFAULT (''),
    [Value3] [varchar](50) NULL DEFAULT (''),
    [Value4] [varchar](50) NULL DEFAULT (''),
    [Value5] [varchar](50) NULL DEFAULT (''),
    [Value6] [varchar](50) NULL DEFAULT (''),
    [GroupCount] [int] NOT NULL DEFAULT ((1)),
    CONSTRAINT [PK_tbl_EventLogs] PRIMARY KEY CLUSTERED ([ELID] ASC)
)
GO

-- ---------------------------------------------------------------- views

CREATE VIEW [dbo].[vw_Auth] AS
SELECT tbl_Auth.AuthId, tbl_Auth.Name, tbl_Auth.LTIdFK, tbl_Auth.Username, tbl_Auth.Password, tbl_Auth.Domain,
       tbl_Auth.PrivacyKey, tbl_Auth.PIN, DIM_LogonType.LogonType
FROM tbl_Auth LEFT OUTER JOIN DIM_LogonType ON tbl_Auth.LTIdFK = DIM_LogonType.LTId
GO

CREATE VIEW [dbo].[vw_Description] AS
SELECT DISTINCT Description FROM tbl_ADEclObject WHERE Description <> ''
GO

CREATE VIEW [dbo].[vw_Contracts] AS SELECT    tbl_Emergency.*
    , tbl_Address.DisplayName as Matchcode, tbl_Address.Name1, tbl_Address.Name2, tbl_Address.Land, tbl_Address.PLZ, tbl_Address.ORT, tbl_Address.KdNr
    , tbl_Contact.Displayname, tbl_Contact.Tel, tbl_Contact.TelDW from [tbl_Emergency]
    left outer join tbl_Address on tbl_Emergency.ADRIdFK = tbl_Address.ADRId
    left outer join tbl_Contact on tbl_Emergency.ADRIdFK = tbl_Contact.ADRIdFK and tbl_Emergency.COIdFK = tbl_Contact.CoId
GO

CREATE VIEW [dbo].[vw_SLA] AS
SELECT DISTINCT ServiceLevel FROM tbl_Emergency WHERE ServiceLevel <> ''
GO

CREATE VIEW [dbo].[vw_DeviceType] AS
SELECT DIM_DeviceType.DTID, DIM_DeviceType.DeviceType,
       (SELECT COUNT(*) FROM tbl_Nodes WHERE tbl_Nodes.DTIDFK = DIM_DeviceType.DTID) AS NodeCount
FROM DIM_DeviceType
GO
