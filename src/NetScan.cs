/*
 * Gathers network devices from up to three sources into the in-memory table tbl_NetworkDevices:
 * Active Directory computer objects, A records read over WMI from a DNS server's root\MicrosoftDNS
 * namespace, and IPv4 hosts found by a ping sweep. It can then insert devices not yet known as
 * nodes into the database through the typed table adapters. SCAN runs the steps in a fixed order:
 * it loads DNS records into DNSTable first, so the AD and network steps can take addresses and
 * names from them, then runs AD, DNS, network and add. StartScan or StartScan_Asynchron set the
 * step flags before SCAN reads them, and every loop polls the Abort flag. Active rows of
 * tbl_Netscan_Filter, chosen by scan area "AD", "DNS" or "NET", drive each step. The shared fields
 * Progress and scanArea are reported through ScanProgress, and ScanEnd marks the end of a run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Nothing here clears tbl_NetworkDevices, so a second scan on the same instance adds to the
    /// rows of the first. DNSTable, by contrast, is cleared when the first zone query of each DNS
    /// load succeeds.
    /// </summary>
    public class NetScan
    {
        public delegate void del_Progress(NetScan sender);
        public delegate void del_ScanEnd(NetScan sender);
        /// <summary>
        /// Both events are raised on whichever thread runs SCAN. With StartScan_Asynchron that is a
        /// worker thread, so Windows Forms handlers must marshal to the UI thread before they touch
        /// controls.
        /// </summary>
        public event NetScan.del_Progress ScanProgress;
        public event NetScan.del_ScanEnd ScanEnd;

        /// <summary>
        /// Names the step that Progress currently refers to: "LOAD", "AD", "DNS", "NET" or "ADD".
        /// </summary>
        private string scanArea;
        /// <summary>
        /// Holds one row per found device, using the columns built in the constructor. The AD, DNS
        /// and network steps add to it or merge into it, and AddNewDevices reads it.
        /// </summary>
        public DataTable tbl_NetworkDevices = new DataTable("tbl_NetworkDevice");
        private DataColumn column;
        private DataColumn[] PrimaryKeyColumns = new DataColumn[2];
        /// <summary>
        /// Filled with all existing nodes in AddNewDevices and searched through
        /// tbl_NodesBindingSource to tell known devices from new ones.
        /// </summary>
        private NodeWatchDataSet.tbl_NodesDataTable tblNodes = new NodeWatchDataSet.tbl_NodesDataTable();

        /// <summary>
        /// Reloaded at the start of each step with the active filters of that step's area.
        /// ClearBeforeFill is set to true first, so each load replaces the previous area's rows.
        /// </summary>
        private NodeWatchDataSet.tbl_Netscan_FilterDataTable tbl_NetscanFilter = new NodeWatchDataSet.tbl_Netscan_FilterDataTable();
        private NodeWatchDataSetTableAdapters.tbl_Netscan_FilterTableAdapter tbl_Netscan_FilterTableAdapter = new NodeWatchDataSetTableAdapters.tbl_Netscan_FilterTableAdapter();

        private NodeWatchDataSet.tbl_IPAddressDataTable tblIPAddress = new NodeWatchDataSet.tbl_IPAddressDataTable();
        /// <summary>
        /// Both binding sources exist only so that AddNewDevices can use Find on the loaded tables,
        /// which returns a row index or -1.
        /// </summary>
        private BindingSource tbl_NodesBindingSource = new BindingSource();
        private BindingSource tbl_IPAddressBindingSource = new BindingSource();

        private NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter tbl_NodesTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
        private NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter tbl_IPAddressTableAdapter = new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter();
        private NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter tbl_DisksTableAdapter = new NodeWatchDataSetTableAdapters.tbl_DisksTableAdapter();
        private NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter tbl_EventLogProtocolTableAdapter = new NodeWatchDataSetTableAdapters.tbl_EventLogProtocolTableAdapter();
        private NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter tbl_EventLogTableAdapter = new NodeWatchDataSetTableAdapters.tbl_EventLogTableAdapter();

        /// <summary>
        /// Passed as the active flag of every node that AddNewDevices inserts.
        /// </summary>
        public bool NewDeviceActive = false;
        public bool blFilterADServer = true;
        public bool btnAutoconfigOK = false;
        public bool blFilterADClient = false;
        public bool blFilterADNONWin = false;
        public bool blFilterADPrinter = false;

        /// <summary>
        /// These values are passed unchanged into every node insert in AddNewDevices.
        /// </summary>
        private int Notification;

        private string SerialNumber = "";
        private int AuthID;

        /// <summary>
        /// Receives the ID of each newly inserted node through the ref parameter of
        /// InsertOutNodeID.
        /// </summary>
        private int? NodeIdInsert = 0;
        private int NodeID;

        /// <summary>
        /// Incremented inside each insert call, so with the start value of 999 the first new node
        /// gets sort value 1000 and the next gets 1001.
        /// </summary>
        private int NSort = 999;

        /// <summary>
        /// Set by StartScan or StartScan_Asynchron and read by SCAN to decide which steps run.
        /// </summary>
        private bool _AD;
        private bool _DNS;
        private bool _Net;
        private bool _AddDevice;

        /// <summary>
        /// Usually a percentage of the current scanArea, but PingProgress adds one per callback
        /// with no cap.
        /// </summary>
        public int Progress = 0;
        /// <summary>
        /// Busy is true from a start call until SCAN's finally block. Abort is polled between steps
        /// and inside every step's loop, and it also makes Dispose defer its work.
        /// </summary>
        public bool Busy = false;
        public bool Abort = false;

        /// <summary>
        /// Created anew for each network scan that has at least one usable IPv4 range.
        /// </summary>
        private clBroadcastPing BroadcastPing;

        //Dictionary, um die im DNS geladenen Werte abzufragen
        public DataTable DNSTable = new DataTable();
        /// <summary>
        /// Holds the DNSID column, which createDNSTable makes the primary key of DNSTable.
        /// </summary>
        DataColumn[] PrimaryKeyColumn = new DataColumn[1];
        public BindingSource bsDNSTable = new BindingSource();
        public Dictionary<String, String> getDNSInfo = new Dictionary<String, String>();
        /// <summary>
        /// True once at least one zone query in LoadDNSData has run. scanAD reads it to choose
        /// between DNSTable lookups and live name resolution.
        /// </summary>
        private bool DNSStatus;

        /// <summary>
        /// createDNSTable runs first and leaves the shared column field pointing at its last
        /// column. The code below then reuses that field to build the 15 device columns one at a
        /// time.
        /// </summary>
        public NetScan()
        {
            createDNSTable();

            //Initialisiere die DataSource des temporären Scanergebnis
            this.column = new DataColumn();
            // ID is read-only and auto-incremented from 1, so rows added without an ID get 1, 2, 3
            // and so on.
            this.column.DataType = System.Type.GetType("System.Int32");
            this.column.ColumnName = "ID";
            this.column.ReadOnly = true;
            this.column.Unique = true;
            this.column.AutoIncrement = true;
            this.column.AutoIncrementSeed = 1;
            this.column.AutoIncrementStep = 1;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "ScanSource";
            this.column.AutoIncrement = false;
            this.column.Caption = "ScanSource";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "Hostname";
            this.column.AutoIncrement = false;
            this.column.Caption = "Hostname";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "Description";
            this.column.AutoIncrement = false;
            this.column.Caption = "Description";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "Location";
            this.column.AutoIncrement = false;
            this.column.Caption = "Location";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "objectGUID";
            this.column.AutoIncrement = false;
            this.column.Caption = "objectGUID";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "FQDN";
            this.column.AutoIncrement = false;
            this.column.Caption = "FQDN";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "IPV4Address";
            this.column.AutoIncrement = false;
            this.column.Caption = "IPV6Address";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "IPV6Address";
            this.column.AutoIncrement = false;
            this.column.Caption = "IPV6Address";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.Int32");
            this.column.ColumnName = "LCID";
            this.column.AutoIncrement = false;
            this.column.Caption = "LCID";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.Int32");
            this.column.ColumnName = "GPID";
            this.column.AutoIncrement = false;
            this.column.Caption = "GPID";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "OS";
            this.column.AutoIncrement = false;
            this.column.Caption = "OS";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            // Only scanAD sets isServer and isWorkstation, and only ever to true; on every other
            // row they stay DBNull.
            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.Boolean");
            this.column.ColumnName = "isServer";
            this.column.AutoIncrement = false;
            this.column.Caption = "isServer";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.Boolean");
            this.column.ColumnName = "isWorkstation";
            this.column.AutoIncrement = false;
            this.column.Caption = "isWorkstation";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.Boolean");
            this.column.ColumnName = "noDNSEntry";
            this.column.AutoIncrement = false;
            this.column.Caption = "noDNSEntry";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.tbl_NetworkDevices.Columns.Add(this.column);

            // Only ID is a key. Every other lookup uses Select on text columns, and those
            // comparisons ignore case because CaseSensitive keeps its default of false.
            this.PrimaryKeyColumns[0] = this.tbl_NetworkDevices.Columns["ID"];
            this.tbl_NetworkDevices.PrimaryKey = this.PrimaryKeyColumns;
        }

        /// <summary>
        /// Read by ScanProgress handlers to tell which step Progress belongs to.
        /// </summary>
        public string ScanArea { get => scanArea; }        

        /// <summary>
        /// While a scan runs, this only sets Abort. SCAN's finally block calls Dispose again once
        /// Busy is false, so the tables and adapters are released only after the scan thread has
        /// left its loops.
        /// </summary>
        public void Dispose()
        {
            if (Busy)
            {
                Abort = true;
            }
            else
            {
                tblNodes.Dispose();
                tbl_NetscanFilter.Dispose();
                tbl_Netscan_FilterTableAdapter.Dispose();

                tblIPAddress.Dispose();
                tbl_NodesBindingSource.Dispose();
                tbl_IPAddressBindingSource.Dispose();

                tbl_NodesTableAdapter.Dispose();
                tbl_IPAddressTableAdapter.Dispose();
                tbl_DisksTableAdapter.Dispose();
                tbl_EventLogProtocolTableAdapter.Dispose();
                tbl_EventLogTableAdapter.Dispose();
            }
        }

        /// <summary>
        /// DNS data is loaded before the other steps, even when only AD or NET is selected, because
        /// scanAD and scanNetwork look up names and addresses in DNSTable.
        /// </summary>
        public void SCAN()
        {
            this.Busy = true;            

            try
            {
                this.Progress = 5;
                this.ScanProgress?.Invoke(this);

                // Holds the zone names to load, lowercased. With _AD it holds the user's DNS
                // domain; with _DNS it also holds the Zone of each active DNS filter. For example,
                // domain "Corp.Example.com" and filter zones "corp.example.com" and
                // "lab.example.com" give two keys.
                Dictionary<string, int> DomainFilter = new Dictionary<string, int>();
                if (_AD) DomainFilter.Add(environmentInfo.UserDNSDomain.ToLower(), 0);
                if (_DNS)
                {
                    this.tbl_Netscan_FilterTableAdapter.ClearBeforeFill = true;
                    this.tbl_Netscan_FilterTableAdapter.FillActiveBySCANAREA(this.tbl_NetscanFilter, "DNS");

                    foreach (DataRow row in tbl_NetscanFilter.Rows)
                    {
                        // Dictionary.Add throws on a duplicate key, so each zone is added only
                        // when it is not already present.
                        if (!DomainFilter.ContainsKey(row["Zone"].ToString().ToLower())) DomainFilter.Add(row["Zone"].ToString().ToLower(), 0);
                    }
                }
                scanArea = "LOAD";
                this.Progress = 1;
                this.ScanProgress?.Invoke(this);

                // The dictionary is passed even when empty, so LoadDNSData does not fall back to
                // the user's domain. With neither _AD nor _DNS, no zone is queried and DNSStatus
                // stays false.
                if(!Abort) this.LoadDNSData("", DomainFilter: DomainFilter);
                this.Progress = 20;
                this.ScanProgress?.Invoke(this);

                if(!Abort && _AD) this.scanAD();
                // Progress is set to 100 after each step, whether or not that step ran.
                this.Progress = 100;
                this.ScanProgress?.Invoke(this);

                if (!Abort && _DNS) this.scanDNS();
                this.Progress = 100;
                this.ScanProgress?.Invoke(this);

                if (!Abort && _Net) this.scanNetwork();
                this.Progress = 100;
                this.ScanProgress?.Invoke(this);

                if (!Abort && _AddDevice) this.AddNewDevices();
                this.Progress = 100;
                this.ScanProgress?.Invoke(this);
            }
            catch (Exception e)
            {
                // Any exception that escapes a step ends the run here with a message box. This may
                // appear on the worker thread when the scan was started asynchronously.
                MessageBox.Show(e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Raised after a failed step too, so the caller's scan display ends.
                ScanEnd?.Invoke(this);
                Busy = false;
                // Completes a Dispose call that arrived while the scan was still running.
                if (Abort) this.Dispose();
            }
        }

        /// <summary>
        /// Busy is set before the thread starts, so a caller checking it right after this returns
        /// already sees true. This first ScanProgress call runs on the caller's thread.
        /// </summary>
        public void StartScan_Asynchron(bool AD = true, bool DNS = true, bool Net = true, bool AddDevice = false)
        {
            this.Busy = true;
            this.Progress = 0;
            this.ScanProgress?.Invoke(this);

            this._AD = AD;
            this._DNS = DNS;
            this._Net = Net;
            this._AddDevice = AddDevice;
            // A new Thread is a foreground thread by default, so the process keeps running until
            // the scan finishes.
            Thread thread = new Thread(SCAN);
            thread.Start();
        }

        /// <summary>
        /// Runs SCAN on the caller's thread, so this call blocks until all selected steps are done
        /// and raises every event on that thread.
        /// </summary>
        public void StartScan(bool AD = true, bool DNS = true, bool Net = true, bool AddDevice = false)
        {
            this.Busy = true;
            this.Progress = 0;
            this.ScanProgress?.Invoke(this);

            this._AD = AD;
            this._DNS = DNS;
            this._Net = Net;
            this._AddDevice = AddDevice;

            SCAN();
        }

        /// <summary>
        /// ASCIIEncoding replaces each character above 127 with '?', so the conversion loses any
        /// non-ASCII text.
        /// </summary>
        private byte[] StringToByteArray(string str)
        {
            return new System.Text.ASCIIEncoding().GetBytes(str);
        }

        private string ByteArrayToString(byte[] arr)
        //Eine byteArray in einen String umwandeln
        {
            // Bytes above 127 decode to '?'.
            return new System.Text.ASCIIEncoding().GetString(arr);
        }

        /// <summary>
        /// Reads the rootDSE to get the domain name and the forest root naming context, then runs
        /// one directory search for each active AD filter and adds one device row per result. Any
        /// exception outside the per-filter try, such as a failed rootDSE bind, is swallowed by the
        /// empty catch below, which ends the AD step with no message.
        /// </summary>
        public void scanAD()
        {
            this.scanArea = "AD";
            this.Progress = 1;
            this.ScanProgress?.Invoke(this);
            try
            {
                this.tbl_Netscan_FilterTableAdapter.ClearBeforeFill = true;
                this.tbl_Netscan_FilterTableAdapter.FillActiveBySCANAREA(this.tbl_NetscanFilter, "AD");

                clNetwork.refreshtblNetworks();

                DirectoryEntry entry = new DirectoryEntry("LDAP://rootDSE");
                // ldapServiceName has the form "domain:host$@REALM", so splitting at ':' keeps the
                // DNS domain, for example "corp.example.com".
                string Domain = entry.Properties["ldapServiceName"].Value.ToString().Split(':')[0];
                string NamingContext = entry.Properties["rootDomainNamingContext"].Value.ToString();
                // Searches start at the forest root, for example "DC=corp,DC=example,DC=com", so
                // the subtree search also reaches child domains.
                DirectoryEntry searchEntry = new DirectoryEntry("LDAP://" + NamingContext);
                entry.Dispose();

                string ADSearchFilter = "";

                int GPID = 0;
                int LCID = 0;

                // Without active AD filters, a default filter for all computer objects is added to
                // the in-memory filter table only; nothing here writes it back. Its GPID of 0 lets
                // the OS pick the group, and its LCID of 0 lets AddNewDevices derive the location
                // from the IPv4 address.
                if (this.tbl_NetscanFilter.Rows.Count == 0)
                {
                    ADSearchFilter = "(objectClass=Computer)";
                    DataRow newDataRow = this.tbl_NetscanFilter.NewRow();
                    newDataRow["Active"] = true;
                    newDataRow["Filter"] = "(objectClass=Computer)";
                    newDataRow["GPID"] = 0;
                    newDataRow["LCID"] = 0;
                    this.tbl_NetscanFilter.Rows.Add(newDataRow);
                }
                // i counts the filters processed and z is their total; the progress formula below
                // uses both.
                int i = 0;
                int z = this.tbl_NetscanFilter.Rows.Count;

                foreach (DataRow row in this.tbl_NetscanFilter.Rows)
                {
                    if (Abort)
                    {
                        break;
                    }
                    i++;
                    ADSearchFilter = row["Filter"].ToString();
                    // int.Parse throws on an empty or DBNull GPID or LCID. Because this line sits
                    // outside the per-filter try, the exception reaches the outer empty catch and
                    // ends the whole AD step.
                    GPID = int.Parse(row["GPID"].ToString());
                    LCID = int.Parse(row["LCID"].ToString());

                    DirectorySearcher searcher = new DirectorySearcher(searchEntry);
                    searcher.Filter = ADSearchFilter;
                    // A nonzero PageSize turns on paged results, so searches can return more
                    // objects than the server's single-page size limit.
                    searcher.PageSize = scSettings.ActiveDirectoryPageSize;
                    searcher.PropertiesToLoad.Add("distinguishedName");
                    searcher.PropertiesToLoad.Add("whenCreated");
                    searcher.PropertiesToLoad.Add("description");
                    searcher.PropertiesToLoad.Add("location");
                    searcher.PropertiesToLoad.Add("l");
                    searcher.PropertiesToLoad.Add("operatingSystem");
                    searcher.PropertiesToLoad.Add("name");
                    searcher.PropertiesToLoad.Add("userAccountControl");
                    searcher.PropertiesToLoad.Add("printerName");
                    searcher.PropertiesToLoad.Add("objectClass");

                    // Results come back sorted by creation time, so devices are added in the order
                    // their AD objects were created.
                    searcher.Sort.PropertyName = "whenCreated";

                    SearchResultCollection results = searcher.FindAll();
                    try
                    {
                        for (int n = 0; n < results.Count; n++)
                        {
                            if (Abort)
                            {
                                break;
                            }
                            DirectoryEntry de = results[n].GetDirectoryEntry();
                            bool isClient = de.SchemaClassName.ToUpper() == "Computer".ToUpper();
                            bool isServer = false;
                            if (de.Properties["userAccountControl"].Value != null)
                                isClient = de.Properties["userAccountControl"].Value.ToString() == "532480";

                            DataRow newDataRow = this.tbl_NetworkDevices.NewRow();
                            newDataRow["ScanSource"] = "AD";
                            // A result without a name makes ToString throw. The per-filter catch
                            // then shows the error and skips the rest of that filter's results.
                            newDataRow["Hostname"] = de.Properties["name"].Value.ToString();
                            newDataRow["Description"] = de.Properties["description"].Value != null ? de.Properties["description"].Value.ToString() : ""; // AD-Beschreibungsfeld
                            newDataRow["Location"] = de.Properties["location"].Value != null ? de.Properties["location"].Value.ToString() : ""; //AD-Ortsfeld
                            // NativeGuid is the object's GUID as a hex string and is kept as the
                            // device's AD identity.
                            newDataRow["objectGUID"] = de.NativeGuid.ToString();
                            // Built from the AD name and the rootDSE domain, for example "PC01"
                            // and "corp.example.com" give "PC01.corp.example.com".
                            newDataRow["FQDN"] = de.Properties["name"].Value.ToString() + "." + Domain;
                            newDataRow["OS"] = de.Properties["operatingSystem"].Value != null ? de.Properties["operatingSystem"].Value.ToString() : ""; // Betriebssystem

                            // A filter whose GPID is 0 lets each device's OS choose its group, so
                            // the filter's GPID is taken again for every device.
                            GPID = int.Parse(row["GPID"].ToString());
                            // The OS tests are case-sensitive. "Windows 10 Pro" marks a
                            // workstation, and a GPID of 0 becomes 3. "Windows Server 2019" marks
                            // a server, and 0 becomes 1. An OS text with neither word keeps the
                            // filter's GPID.
                            if (newDataRow["OS"].ToString().Contains("Windows") && !newDataRow["OS"].ToString().Contains("Server"))
                            {
                                newDataRow["isWorkstation"] = true;
                                if (GPID == 0) GPID = 3;
                            }
                            if (newDataRow["OS"].ToString().Contains("Server"))
                            {
                                isServer = true;
                                newDataRow["isServer"] = true;
                                if (GPID == 0) GPID = 1;
                            }
                            newDataRow["GPID"] = GPID;
                            newDataRow["LCID"] = LCID;
                            // Defaults that stay in place when neither lookup below finds an
                            // address.
                            newDataRow["noDNSEntry"] = false;
                            newDataRow["IPV4Address"] = "";
                            newDataRow["IPV6Address"] = "";

                            string Hostname = de.Properties["name"].Value.ToString();
                            string DNSHostname = "", IpAddress = "";
                            // DNSTable stores host names in lowercase, but the uppercase name
                            // still matches because DataTable Select ignores case by default. The
                            // address found lands in the IPv4 or IPv6 column depending on its
                            // family.
                            if (this.getDNSStatus)
                            {
                                this.getDNSHostnameByHostname(Hostname.ToUpper(), out DNSHostname, out IpAddress);

                                if (IpAddress.Length > 0)
                                {
                                    if (IPAddress.Parse(IpAddress).AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                        newDataRow["IPV4Address"] = IpAddress;
                                    else if (IPAddress.Parse(IpAddress).AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                                        newDataRow["IPV6Address"] = IpAddress;
                                }
                            }
                            else
                            {
                                // Without DNS data, only servers are resolved live. When a server
                                // has several addresses, the last of each family wins, and a
                                // failed resolution marks the row noDNSEntry. Other devices keep
                                // empty addresses.
                                try
                                {
                                    if (isServer)
                                    {
                                        foreach (IPAddress ipaddress in Dns.GetHostAddresses(de.Properties["name"].Value.ToString()))
                                        {
                                            if (ipaddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                                newDataRow["IPV4Address"] = ipaddress.ToString();

                                            if (ipaddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                                                newDataRow["IPV6Address"] = ipaddress.ToString();
                                        }
                                    }
                                }
                                catch
                                {
                                    newDataRow["noDNSEntry"] = true;
                                }
                            }
                            this.tbl_NetworkDevices.Rows.Add(newDataRow);
                            de.Dispose();
                            // The overall percentage splits 100 evenly across the z filters, using
                            // integer division. With z = 2, the fifth of 10 results in the second
                            // filter gives 50 * 1 + 100 * 5 / 2 / 10 = 75. With z = 3 the last
                            // result tops out at 33 * 2 + 33 = 99.
                            this.Progress = ((100 / z) * (i - 1)) + (100 * (n + 1) / z / results.Count);
                            this.ScanProgress?.Invoke(this);
                        }
                        results.Dispose();
                        searcher.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // A failure inside one filter's search is reported, and the loop carries
                        // on with the next filter.
                        MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                searchEntry.Dispose();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Checks every record in DNSTable against the active DNS filters, stopping at the first
        /// filter that matches. A matched record is merged into an existing device row or added as
        /// a new one.
        /// </summary>
        public void scanDNS()
        {
            int GPID = 0;
            int LCID = 0;

            this.tbl_Netscan_FilterTableAdapter.ClearBeforeFill = true;
            this.tbl_Netscan_FilterTableAdapter.FillActiveBySCANAREA(this.tbl_NetscanFilter, "DNS");
            // With no active DNS filter, this step does nothing and leaves scanArea unchanged.
            if (this.tbl_NetscanFilter.Rows.Count > 0)
            {
                int n = 0;
                int z = getDNSTable.Count;
                // Keeps the progress division below from dividing by zero when DNSTable is empty.
                if (z == 0) z = 1;

                this.scanArea = "DNS";
                this.Progress = 1;
                this.ScanProgress?.Invoke(this);

                foreach (DataRow row in this.getDNSTable)
                {
                    if (Abort)
                    {
                        break;
                    }
                    // An empty Zone, Hostname or IPAddress_Start field in a filter leaves that
                    // test out, so a filter with all three empty matches every record. The
                    // checkFilter and checkIP string extensions decide the remaining tests.
                    bool match = true;
                    foreach (DataRow rowFilter in tbl_NetscanFilter.Rows)
                    {
                        match = true;

                        if (rowFilter["Zone"].ToString().Trim() != String.Empty && !row["DomainName"].ToString().checkFilter(rowFilter["Zone"].ToString()))
                        {
                            match = false;
                        }

                        if (match && rowFilter["Hostname"].ToString().Trim() != String.Empty && !row["Hostname"].ToString().checkFilter(rowFilter["Hostname"].ToString()))
                        {
                            match = false;
                        }

                        if (match && rowFilter["IPAddress_Start"].ToString().Trim() != String.Empty && !row["IPAddress"].ToString().Trim().checkIP(rowFilter["IPAddress_Start"].ToString(), rowFilter["IPAddress_End"].ToString()))
                        {
                            match = false;
                        }

                        // LCID and GPID are read for each filter examined, so once the loop breaks
                        // they hold the matching filter's values. The ?? operator only replaces a
                        // C# null, not DBNull, so both columns must hold integers or the cast
                        // throws and SCAN's catch ends the run.
                        LCID = (int)(rowFilter["LCID"] ?? 0);
                        GPID = (int)(rowFilter["GPID"] ?? 0);

                        if (match) break;
                    }
                    if (match)
                    {

                        // Prüfen, ob Eintrag schon angelegt wurde.
                        DataRow[] newRow = this.tbl_NetworkDevices.Select("FQDN = '" + row["DNSHostname"] + "'");
                        // The lookup tries FQDN first, then the short host name, then the address
                        // in the IPv4 and IPv6 columns. The first lookup that finds any row wins,
                        // and only its first row is used.
                        if (newRow == null || newRow.GetUpperBound(0) == -1)
                        {
                            newRow = this.tbl_NetworkDevices.Select("Hostname = '" + row["Hostname"] + "'");
                        }
                        if (newRow == null || newRow.GetUpperBound(0) == -1)
                        {
                            newRow = this.tbl_NetworkDevices.Select("IPV4Address = '" + row["IPAddress"] + "'");
                        }
                        if (newRow == null || newRow.GetUpperBound(0) == -1)
                        {
                            newRow = this.tbl_NetworkDevices.Select("IPV6Address = '" + row["IPAddress"] + "'");
                        }
                        if (newRow.GetUpperBound(0) > -1)
                        {
                            // The merge appends to the source, so "AD" becomes "ADDNS". It fills
                            // only empty fields, so AD values take precedence over DNS values.
                            newRow[0]["ScanSource"] = newRow[0]["ScanSource"].ToString() + "DNS";
                            if (newRow[0]["Hostname"].ToString() == "") newRow[0]["Hostname"] = row["Hostname"].ToString();
                            if (newRow[0]["FQDN"].ToString() == "") newRow[0]["FQDN"] = row["DNSHostname"].ToString();
                            if (newRow[0]["IPV4Address"].ToString() == "") newRow[0]["IPV4Address"] = row["IPAddress"].ToString();
                            newRow[0]["noDNSEntry"] = false;
                        }
                        else
                        {
                            DataRow newDeviceRow = this.tbl_NetworkDevices.NewRow();
                            newDeviceRow["ScanSource"] = "DNS";
                            newDeviceRow["Hostname"] = row["Hostname"].ToString();
                            newDeviceRow["Description"] = "";
                            newDeviceRow["Location"] = "";
                            newDeviceRow["objectGUID"] = "";
                            newDeviceRow["FQDN"] = row["DNSHostname"].ToString();
                            newDeviceRow["LCID"] = LCID;
                            newDeviceRow["GPID"] = GPID;
                            newDeviceRow["OS"] = "";
                            newDeviceRow["noDNSEntry"] = true;
                            newDeviceRow["IPV4Address"] = row["IPAddress"].ToString();
                            newDeviceRow["IPV6Address"] = "";
                            this.tbl_NetworkDevices.Rows.Add(newDeviceRow);
                        }
                    }
                    n++;
                    // Progress is the share of DNS records handled, for example 50 of 200 gives
                    // 25.
                    this.Progress = n * 100 / z;
                    this.ScanProgress?.Invoke(this);
                }
                this.Progress = 100;
                this.ScanProgress?.Invoke(this);
            }
        }

        /// <summary>
        /// Builds one ping range per active NET filter with an IPv4 start address and hands them to
        /// clBroadcastPing. It then walks the returned resultList and adds a row for each
        /// responding address not yet in the table. The empty catch at the end swallows any
        /// failure, and SCAN goes on to the next step.
        /// </summary>
        public void scanNetwork()
        {

            // Becomes true once at least one filter yields a usable IPv4 start; without one, no
            // ping is started.
            bool bla = false;
            this.tbl_Netscan_FilterTableAdapter.ClearBeforeFill = true;
            this.tbl_Netscan_FilterTableAdapter.FillActiveBySCANAREA(this.tbl_NetscanFilter, "NET");
            if (this.tbl_NetscanFilter.Rows.Count > 0)
            {
                try
                {
                    this.scanArea = "NET";
                    this.Progress = 1;
                    this.ScanProgress?.Invoke(this);

                    clPingresult[] pingResult = new clPingresult[0];
                    IPAddress currentIPAddress;
                    foreach (DataRow row in this.tbl_NetscanFilter.Rows)
                    {
                        if (Abort)
                        {
                            break;
                        }
                        if (IPAddress.TryParse(row["IPAddress_Start"].ToString(), out currentIPAddress) && currentIPAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            // Grows the array by one: an empty array has an upper bound of -1, so
                            // -1 + 2 gives length 1, and the next pass gives 0 + 2 = 2.
                            // pingResultCount is then the new last index.
                            Array.Resize<clPingresult>(ref pingResult, pingResult.GetUpperBound(0) + 2);
                            int pingResultCount = pingResult.GetUpperBound(0);
                            pingResult[pingResultCount] = new clPingresult();
                            pingResult[pingResultCount].IPv4Address = currentIPAddress.ToString();
                            // An IPv4 address's text is always a dotted quad, so the split yields
                            // exactly four parts.
                            string[] oktets = pingResult[pingResultCount].IPv4Address.Split(new char[]
                            {
                                '.'
                            });
                            pingResult[pingResultCount].oktett1 = int.Parse(oktets[0]);
                            pingResult[pingResultCount].oktett2 = int.Parse(oktets[1]);
                            pingResult[pingResultCount].oktett3 = int.Parse(oktets[2]);
                            pingResult[pingResultCount].oktett4 = int.Parse(oktets[3]);
                            // "bis IP" ends the range where it shares the start's first three octets; otherwise the range runs to 255.
                            IPAddress endIPAddress;
                            byte[] endOktets = IPAddress.TryParse(row["IPAddress_End"].ToString().Trim(), out endIPAddress) ? endIPAddress.GetAddressBytes() : new byte[0];
                            pingResult[pingResultCount].oktett5 = endOktets.Length == 4 && endOktets[0] == pingResult[pingResultCount].oktett1 && endOktets[1] == pingResult[pingResultCount].oktett2 && endOktets[2] == pingResult[pingResultCount].oktett3 ? endOktets[3] : 255;
                            pingResult[pingResultCount].GPID = (int)(row["GPID"] ?? 0);
                            pingResult[pingResultCount].LCID = (int)(row["LCID"] ?? 0);
                            bla = true;
                        }
                    }
                    if (bla)
                    {
                        // The instance's ResultCallback and PingProgress are passed as the
                        // delegates that clBroadcastPing calls back into.
                        this.BroadcastPing = new clBroadcastPing(pingResult, true, new BackgroundPingResult(this.ResultCallback), new BackgroundPingUpdateProgressBar(this.PingProgress));
                        this.BroadcastPing.ThreadStart();
                        int n = 0;
                        // resultList is read once ThreadStart has returned, and z guards the
                        // progress division against an empty list.
                        int z = this.BroadcastPing.resultList.Count;
                        if (z == 0) z = 1;

                        foreach (clPingresult result in this.BroadcastPing.resultList)
                        {
                            if (Abort)
                            {
                                break;
                            }
                            if (IPAddress.TryParse(result.IPv4Address, out currentIPAddress))
                            {
                                if (currentIPAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    DataRow row;
                                    // An IPv4 address already present from AD or DNS is skipped,
                                    // so the network step never changes existing rows. A new row
                                    // uses the address as its host name until DNSTable supplies a
                                    // name and domain, for example "pc01" and "corp.example.com"
                                    // give FQDN "pc01.corp.example.com".
                                    if (this.tbl_NetworkDevices.Select("IPV4Address = '" + currentIPAddress.ToString() + "'").GetUpperBound(0) < 0)
                                    {
                                        row = this.tbl_NetworkDevices.NewRow();
                                        row["ScanSource"] = "NET";
                                        row["noDNSEntry"] = true;
                                        row["IPV4Address"] = currentIPAddress.ToString();
                                        row["IPV6Address"] = "";
                                        row["Hostname"] = currentIPAddress.ToString();
                                        row["Description"] = "";
                                        row["Location"] = "";
                                        string domain = "", hostname = "";
                                        if (this.getHostnameByIPAddress(currentIPAddress, out domain, out hostname))
                                        {
                                            row["noDNSEntry"] = false;
                                            row["Hostname"] = hostname;
                                            row["FQDN"] = hostname + "." + domain;
                                            row["Description"] = "";
                                            row["Location"] = "";
                                            row["objectGUID"] = "";
                                        }
                                        row["LCID"] = result.LCID;
                                        row["GPID"] = result.GPID;
                                        row["OS"] = "";
                                        this.tbl_NetworkDevices.Rows.Add(row);
                                    }
                                }
                                else if (currentIPAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 && this.tbl_NetworkDevices.Select("IPV6Address = '" + currentIPAddress.ToString() + "'").GetUpperBound(0) < 0)
                                {
                                    DataRow row = this.tbl_NetworkDevices.NewRow();
                                    row["ScanSource"] = "NET";
                                    row["noDNSEntry"] = true;
                                    row["IPV4Address"] = "";
                                    row["IPV6Address"] = currentIPAddress.ToString();
                                    row["Hostname"] = currentIPAddress.ToString().Right(15);
                                    row["Description"] = "";
                                    row["Location"] = "";
                                    string domain = "", hostname = "";
                                    if (this.getHostnameByIPAddress(currentIPAddress, out domain, out hostname))
                                    {
                                        row["noDNSEntry"] = false;
                                        row["Hostname"] = hostname;
                                        row["FQDN"] = hostname + "." + domain;
                                        row["Description"] = "";
                                        row["Location"] = "";
                                        row["objectGUID"] = "";
                                    }
                                    row["LCID"] = 0;
                                    row["GPID"] = 0;
                                    row["OS"] = "";
                                    this.tbl_NetworkDevices.Rows.Add(row);
                                }
                            }
                            n++;
                            this.Progress = n * 100 / z;
                            this.ScanProgress?.Invoke(this);
                        }
                    }
                    this.Progress = 100;
                    this.ScanProgress?.Invoke(this);

                }
                catch (Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Raised by clBroadcastPing. Each call adds one to Progress without any cap at 100.
        /// </summary>
        public void PingProgress(object sender)
        {
            this.Progress++;
            this.ScanProgress?.Invoke(this);
        }

        /// <summary>
        /// Only writes each address to the console and swallows any error. scanNetwork takes the
        /// results from resultList instead.
        /// </summary>
        public void ResultCallback(bool ThreadResult, List<clPingresult> resultList)
        {
            try
            {
                foreach (clPingresult cplPingresult in resultList)
                {
                    Console.WriteLine(cplPingresult.IPv4Address);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Loads all nodes and IP addresses, then for each scanned device tests whether it already
        /// exists. It tries Nodename, then the uppercase NetName, then an IPAddress entry equal to
        /// the IPv4 address or the FQDN. Known nodes may get their description and location
        /// updated. Each new device gets a node row, an IP row and, for servers, optional disk and
        /// event-log rows. The inserted rows are then loaded into sourceNodeWatchDataSet so the
        /// caller's dataset shows them.
        /// </summary>
        public void AddNewDevices(NodeWatchDataSet sourceNodeWatchDataSet = null)
        {
            bool UpdateTblnodes = false;
            // Without a caller dataset, the inserted rows are loaded into a new dataset that is
            // dropped when the method returns.
            if (sourceNodeWatchDataSet == null) sourceNodeWatchDataSet = new NodeWatchDataSet();

            this.tblNodes.Clear();
            this.tbl_NodesTableAdapter.ClearBeforeFill = true;
            this.tbl_NodesTableAdapter.Fill(this.tblNodes);
            // Find searches the table's default view. No sort is set on it, so the index Find
            // returns also indexes tblNodes.Rows.
            this.tbl_NodesBindingSource.DataSource = this.tblNodes;

            this.tblIPAddress.Clear();
            this.tbl_IPAddressTableAdapter.ClearBeforeFill = true;
            this.tbl_IPAddressTableAdapter.Fill(this.tblIPAddress);
            this.tbl_IPAddressBindingSource.DataSource = this.tblIPAddress;

            int i = this.tbl_NetworkDevices.Rows.Count;
            int j = 0;

            // scanArea changes to "ADD" only when there is at least one device row to process.
            if (i > 0)
            {
                this.scanArea = "ADD";
                this.Progress = 0;
                this.ScanProgress?.Invoke(this);
            }

            foreach (DataRow row in this.tbl_NetworkDevices.Rows)
            {
                try
                {
                    if (Abort)
                    {
                        break;
                    }
                    j++;
                    int rowIndex = 0;
                    rowIndex = this.tbl_NodesBindingSource.Find("Nodename", row["Hostname"]);
                    if (rowIndex == -1) rowIndex = this.tbl_NodesBindingSource.Find("NetName", row["Hostname"].ToString().ToUpper());

                    if (rowIndex != -1 && scSettings.AutoScanUpdateDescription)
                    {
                        // The description and location updates apply only to a device found by
                        // Nodename or NetName, and only when the matching setting is on.
                        tblNodes.Rows[rowIndex]["Description"] = row["Description"] ?? "";
                        UpdateTblnodes = true;
                    }

                    if (rowIndex != -1 && scSettings.AutoScanUpdateLocation)
                    {
                        tblNodes.Rows[rowIndex]["Location"] = row["Location"] ?? "";
                        UpdateTblnodes = true;
                    }

                    if (rowIndex == -1) rowIndex = this.tbl_IPAddressBindingSource.Find("IPAddress", row["IPV4Address"]);
                    if (rowIndex == -1) rowIndex = this.tbl_IPAddressBindingSource.Find("IPAddress", row["FQDN"]);

                    bool isServer = false;
                    if (rowIndex == -1)
                    {
                        string OS = (row["OS"] ?? "").ToString();
                        // The braces that follow are a plain block, not the body of this if, so
                        // they run for every device not found; the if only sets isServer.
                        if (OS.ToUpper().Contains("Server".ToUpper())) isServer = true;
                        {
                            bool newDeviceActive = this.NewDeviceActive;

                            // A device LCID of 0 is replaced by the location that
                            // clNetwork.getLocationIDByIP gives for its IPv4 address, or stays 0
                            // when the device has no IPv4 address.
                            int newLCID = (int)row["LCID"];
                            if ((int)row["LCID"] == 0)
                            {
                                newLCID = row["IPV4Address"].ToString() == string.Empty ? 0 : clNetwork.getLocationIDByIP(row["IPV4Address"].ToString());
                            }

                            this.tbl_NodesTableAdapter.InsertOutNodeID(clExtensions.Left(row["Hostname"].ToString(), 15), row["Description"].ToString() ?? "", newLCID, (int)row["GPID"], 0, newDeviceActive, true, false, false, false, false, false, this.Notification, clExtensions.Left(row["Hostname"].ToString(), 15).ToUpper(), this.SerialNumber, "", this.NSort += 1, this.AuthID, true, false, 0, 0, 0, "000", row["Location"].ToString() ?? "", clExtensions.Left(row["Hostname"].ToString(), 15).ToUpper(), ref this.NodeIdInsert);
                            // Value throws if the insert left NodeIdInsert null; the catch then
                            // reports the device.
                            this.NodeID = this.NodeIdInsert.Value;
                            // ClearBeforeFill false makes each fill below add the new rows to the
                            // caller's tables instead of replacing their contents.
                            this.tbl_NodesTableAdapter.ClearBeforeFill = false;
                            this.tbl_NodesTableAdapter.FillByNodeID(sourceNodeWatchDataSet.tbl_Nodes, this.NodeID);

                            string Description = "";
                            // A placeholder MAC address: with ':' and '-' removed and Substring(0,
                            // 6) taken, the value passed is "000000".
                            string MACAddress = "00:00:00:00:00:00";
                            int? IPID = 0;

                            // The stored address prefers IPv4, then IPv6, then the FQDN.
                            string DeviceIPAddress = row["IPV4Address"].ToString() == string.Empty ? row["IPV6Address"].ToString() : row["IPV4Address"].ToString();
                            if (DeviceIPAddress == string.Empty) DeviceIPAddress = row["FQDN"].ToString();

                            this.tbl_IPAddressTableAdapter.InsertOutIPId(this.NodeID, DeviceIPAddress, true, true, false, true, true, true, Description, MACAddress.Replace(":", "").Replace("-", "").Substring(0, 6), ref IPID);
                            this.tbl_IPAddressTableAdapter.ClearBeforeFill = false;
                            this.tbl_IPAddressTableAdapter.FillByIPId(sourceNodeWatchDataSet.tbl_IPAddress, (int)IPID);

                            // Disk and event-log monitoring entries are created only for new
                            // servers, and only when WMIConfig is on.
                            if (scSettings.WMIConfig && isServer)
                            {
                                if (scSettings.WMIDisk)
                                {
                                    this.tbl_DisksTableAdapter.Insert(this.NodeID, (int)IPID, true, "*", false, (decimal)scSettings.WMIDiskThresold1, scSettings.WMIDiskUnit1, (decimal)scSettings.WMIDiskThresold2, scSettings.WMIDiskUnit2);
                                    this.tbl_DisksTableAdapter.ClearBeforeFill = false;
                                    this.tbl_DisksTableAdapter.FillByNodeID(sourceNodeWatchDataSet.tbl_Disks, this.NodeID);
                                }

                                if (scSettings.WMISystemLog)
                                {
                                    int? ELPID = 0;
                                    // ELPID receives the new protocol ID. int.Parse of its text
                                    // throws when it is null, because a null nullable prints as an
                                    // empty string.
                                    this.tbl_EventLogProtocolTableAdapter.InsertOutELPId(this.NodeID, (int)IPID, true, "System", 1, 0L, ref ELPID);
                                    this.tbl_EventLogTableAdapter.Insert(this.NodeID, (int)IPID, int.Parse(ELPID.ToString()), true, "1111", "", "TS Druckerumleitung");
                                }

                                if (scSettings.WMIApplicationLog)
                                {
                                    int? ELPID = 0;
                                    this.tbl_EventLogProtocolTableAdapter.InsertOutELPId(this.NodeID, (int)IPID, true, "Application", 1, 0L, ref ELPID);
                                    this.tbl_EventLogTableAdapter.Insert(this.NodeID, (int)IPID, int.Parse(ELPID.ToString()), true, "1111", "", "TS Druckerumleitung");
                                }

                                // Both tables are refilled once for the node, after the System and
                                // Application inserts.
                                if (scSettings.WMISystemLog || scSettings.WMIApplicationLog)
                                {
                                    this.tbl_EventLogProtocolTableAdapter.ClearBeforeFill = false;
                                    this.tbl_EventLogTableAdapter.ClearBeforeFill = false;
                                    this.tbl_EventLogProtocolTableAdapter.FillByNodeID(sourceNodeWatchDataSet.tbl_EventLogProtocol, this.NodeID);
                                    this.tbl_EventLogTableAdapter.FillByNodeID(sourceNodeWatchDataSet.tbl_EventLog, this.NodeID);
                                }
                            }
                        }
                    }

                    // i is at least 1 here, because the loop body only runs when the table has
                    // rows.
                    this.Progress = j * 100 / i;
                    this.ScanProgress?.Invoke(this);

                    // Once set, the flag stays true, so every later device also calls Update.
                    // Update writes only the rows still marked as changed.
                    if (UpdateTblnodes) tbl_NodesTableAdapter.Update(tblNodes);

                }
                catch (Exception e)
                {
                    // A failing device is reported, and the loop continues with the next one.
                    MessageBox.Show(clExtensions.Left(row["Hostname"].ToString(), 15) + " konnte nicht hinzugefügt werden\n" + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }       

        /// <summary>
        /// The column order here must match the positional object array built in LoadDNSData:
        /// DNSID, DNSHostname, IPAddress, Hostname, Container, DomainName.
        /// </summary>
        private void createDNSTable()
        {
            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.Int32");
            this.column.ColumnName = "DNSID";
            // The seed keeps its default of 0, so the null passed for DNSID gets 0, 1, 2 and so
            // on.
            this.column.AutoIncrement = true;
            this.column.AutoIncrementStep = 1;
            this.column.Caption = "DNSID";
            this.column.ReadOnly = false;
            this.column.Unique = true;
            this.DNSTable.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "DNSHostname";
            this.column.AutoIncrement = false;
            this.column.Caption = "DNS-Hostname";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.DNSTable.Columns.Add(this.column);


            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "IPAddress";
            this.column.AutoIncrement = false;
            this.column.Caption = "IP-Adresse";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.DNSTable.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "Hostname";
            this.column.AutoIncrement = false;
            this.column.Caption = "Hostname";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.DNSTable.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "Container";
            this.column.AutoIncrement = false;
            this.column.Caption = "Container";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.DNSTable.Columns.Add(this.column);

            this.column = new DataColumn();
            this.column.DataType = System.Type.GetType("System.String");
            this.column.ColumnName = "DomainName";
            this.column.AutoIncrement = false;
            this.column.Caption = "DomainName";
            this.column.ReadOnly = false;
            this.column.Unique = false;
            this.DNSTable.Columns.Add(this.column);

            this.PrimaryKeyColumn[0] = this.DNSTable.Columns["DNSID"];
            this.DNSTable.PrimaryKey = this.PrimaryKeyColumn;
            // bsDNSTable exposes DNSTable for data binding.
            this.bsDNSTable.DataSource = DNSTable;
        }

        /// <summary>
        /// Takes the first matching row, ignoring case. When nothing matches, it returns false with
        /// the input name as DNSHostname and an empty address.
        /// </summary>
        public bool getDNSHostnameByHostname(string Hostname, out string DNSHostname, out string IPAddress)
        {
            DataRow[] newRow = this.DNSTable.Select("Hostname='" + Hostname + "' ");
            if (newRow.Length != 0)
            {
                DNSHostname = newRow[0]["DNSHostname"].ToString();
                IPAddress = newRow[0]["IPAddress"].ToString();
                return true;
            }
            else
            {
                DNSHostname = Hostname;
                IPAddress = "";
                return false;
            }
        }

        /// <summary>
        /// The address text is lowercased to match how LoadDNSData stores addresses. Rows added by
        /// LoadDNSData never hold an address containing ':', so an IPv6 lookup finds nothing among
        /// them.
        /// </summary>
        public bool getHostnameByIPAddress(IPAddress ipaddress, out string domain, out string hostname)
        {
            DataRow[] newRow = this.DNSTable.Select("IPAddress='" + ipaddress.ToString().ToLower() + "' ");
            if (newRow.Length != 0)
            {
                domain = newRow[0]["DomainName"].ToString();
                hostname = newRow[0]["Hostname"].ToString();
                return true;
            }
            else
            {
                domain = "";
                hostname = "";
                return false;
            }
        }

        /// <summary>
        /// Returns the first matching record's address, or an empty string when the name is not in
        /// DNSTable.
        /// </summary>
        public string getIPByHostname(string Hostname)
        {
            DataRow[] row = this.DNSTable.Select("Hostname = '" + Hostname + "'");
            if (row.Length != 0)
            {
                return row[0]["IPAddress"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Connects over WMI to the DNS server's root\MicrosoftDNS namespace and reads the A
        /// records of each zone in DomainFilter into DNSTable. It returns DNSStatus, which is false
        /// on any exception. The DNSAddress parameter is always overwritten below, and the AuthID
        /// parameter is not read.
        /// </summary>
        public bool LoadDNSData(string DNSAddress, int AuthID = 0, Dictionary<string, int> DomainFilter= null)
        {

            try
            {
                this.scanArea = "LOAD";
                this.Progress = 1;
                this.ScanProgress?.Invoke(this);

                this.DNSStatus = false;

                // A null filter means only the current user's DNS domain is loaded.
                if (DomainFilter == null)
                {
                    DomainFilter = new Dictionary<string, int>();
                    DomainFilter.Add(environmentInfo.UserDNSDomain.ToLower(), 0);
                }

                IPAddress ipAddress;
                // The DNSServer setting is used only when it parses as an IP address; anything
                // else leaves the address empty, which selects the automatic lookup below.
                if (System.Net.IPAddress.TryParse(scSettings.DNSServer, out ipAddress))
                {
                    DNSAddress = ipAddress.ToString();
                }
                else
                {
                    DNSAddress = string.Empty;
                }

                //Draufgehen auf DNS Server auf dem eigenen Client
                if (DNSAddress == string.Empty || scSettings.AutoDNS)
                {
                    // The last interface that is up and whose first DNS server is IPv4 wins. If
                    // none qualifies, the configured address, or an empty string, is kept.
                    foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (n.OperationalStatus == OperationalStatus.Up)
                        {
                            IPAddressCollection dnsadresses = n.GetIPProperties().DnsAddresses;
                            if (dnsadresses.Count > 0 && !dnsadresses[0].ToString().Contains(":"))
                            {
                                DNSAddress = dnsadresses[0].ToString();
                            }
                        }
                    }
                }

                if (DNSAddress != string.Empty)
                {
                    ConnectionOptions connectionParameter = new ConnectionOptions();
                    // Credentials are added only when an authentication entry is configured;
                    // otherwise the connection uses the current user's identity.
                    this.connectionParameter(ref connectionParameter);
                    // The format string yields a path of the form \\server\root\MicrosoftDNS.
                    ManagementScope managementScope = new ManagementScope(string.Format("\\\\{0}\\root\\MicrosoftDNS", DNSAddress), connectionParameter);

                    // openConnection may replace managementScope with a scope built without the
                    // credentials.
                    if (this.openConnection(ref managementScope, ref DNSAddress))
                    {
                        int FilterNo = 0;
                        foreach (String DomainFilterName in DomainFilter.Keys)
                        {
                            FilterNo++;
                            // The zone name's backslashes and apostrophes are escaped so it stays
                            // inside the quoted WQL literal, for example "corp.example.com".
                            ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM MicrosoftDNS_AType where DomainName = '" + DomainFilterName.Replace("\\", "\\\\").Replace("'", "\\'") + "' ");
                            ManagementObjectSearcher searcher1 = new ManagementObjectSearcher(managementScope, objectQuery);

                            // Each call to Get runs the query again, so ZoneCount comes from a
                            // query separate from the one the loop walks. A ZoneCount of 0 causes
                            // no division by zero, because the loop body then never runs.
                            int ZoneCount = searcher1.Get().Count;

                            if (searcher1.Scope.IsConnected || searcher1.Get().Count > 0)
                            {
                                int i = 0;

                                // The table is cleared only before the first zone, so the records
                                // of later zones are added to it.
                                if (FilterNo == 1) this.DNSTable.Clear();
                                foreach (ManagementObject manager in searcher1.Get())
                                {
                                    i++;
                                    // Records whose address contains ':' are skipped, so DNSTable
                                    // holds only addresses without a colon.
                                    if (!manager["IPAddress"].ToString().Contains(":"))
                                    {
                                        // For owner "PC01.corp.example.com" in zone
                                        // "corp.example.com", the row holds
                                        // "PC01.CORP.EXAMPLE.COM", the lowercased address, "pc01",
                                        // the container and "corp.example.com". Replace is
                                        // case-sensitive, and a record named like the zone itself
                                        // keeps the zone name as its host name.
                                        object[] newRow = new object[] { null, manager["OwnerName"].ToString().ToUpper(), manager["IPAddress"].ToString().ToLower(), manager["OwnerName"].ToString().Replace("." + manager["DomainName"], "").ToLower(), manager["ContainerName"].ToString(), manager["DomainName"].ToString().ToLower() };
                                        this.DNSTable.Rows.Add(newRow);
                                    }

                                    // Splits 100 evenly across zones, using integer division. With
                                    // 2 zones, the fifth of 10 records in the second zone gives
                                    // 100 / 2 * 1 + 5 * 50 / 10 = 75.
                                    this.Progress = 100 / DomainFilter.Count * (FilterNo - 1 )+ i * (100 / DomainFilter.Count) / ZoneCount;
                                    this.ScanProgress?.Invoke(this);
                                }
                                // Set once a zone is processed, even if it added no rows.
                                this.DNSStatus = true;
                            }
                            searcher1.Dispose();
                        }
                        this.Progress = 100;
                        this.ScanProgress?.Invoke(this);
                    }
                }
                return this.DNSStatus;
            }
            catch (Exception ex)
            {
                // Rows added before the failure stay in DNSTable, but the status reports failure,
                // so scanAD falls back to live resolution.
                this.DNSStatus = false;
                return this.DNSStatus;
            }
        }

        /// <summary>
        /// True after a DNS load that processed at least one zone.
        /// </summary>
        public bool getDNSStatus { get => this.DNSStatus; }

        /// <summary>
        /// Copies the user name, password and domain stored under the configured authentication
        /// entry into the WMI connection options.
        /// </summary>
        private void connectionParameter(ref ConnectionOptions SetConnectionParameter)
        {
            if (scSettings.Authentication != 0)
            {
                String Name = "";
                string Domain = "";
                int Type = 0;
                System.Security.SecureString Pw = new System.Security.SecureString();
                Authority.getAuthDataSecString(scSettings.Authentication, ref Name, ref Pw, ref Domain, ref Type);

                SetConnectionParameter.Username = Name;
                SetConnectionParameter.SecurePassword = Pw;
                SetConnectionParameter.Authority = Domain;

                Pw.Clear();
                Pw = null;
                Name = null;
            }
        }

        /// <summary>
        /// First tries the scope as built. If that fails, it replaces the caller's scope through
        /// the ref parameter with one that has no explicit credentials and tries again. It returns
        /// false when both attempts fail.
        /// </summary>
        private bool openConnection(ref ManagementScope Scope1, ref string NodeAddress)
        {

            try
            {
                Scope1.Connect();
                return true;

            }
            catch
            {
                try
                {
                    Scope1 = null;
                    Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\MicrosoftDNS", NodeAddress), null);
                    Scope1.Connect();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the live row collection of DNSTable, which scanDNS iterates.
        /// </summary>
        public DataRowCollection getDNSTable { get => this.DNSTable.Rows; }


    }
}
