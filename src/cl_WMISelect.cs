/*
 * Lets the user pick, from what a remote Windows host reports over WMI, which logical disks,
 * services, processes, event logs and event IDs to monitor, and writes those picks back into the
 * NodeWatch dataset tables. Each public method stores the dataset and IDs it receives in the
 * shared fields and loads credentials through getAuth. It then probes TCP port 135 and builds a
 * ManagementScope on root\CIMV2, with the credentials when an authentication ID is set. Next it
 * connects through openConnection, runs one WQL query and fills the list view of a modal
 * frmSelectServices dialog, pre-checking entries that are already stored. When ServiceOK is true
 * after the dialog closes, stored rows the user no longer selected are deleted and the remaining
 * picks are added as new rows. Every call overwrites the fields.
 */
using System;
using System.Data;
using System.Management;

using System.Net.Sockets;
using System.Security;
using System.Windows.Forms;
using NodeWatch.Properties;


namespace NodeWatch
{

    class cl_WMISelect
    {

        #region Felder & Erstelleung
        /// <summary>
        /// getAuth fills this through its ref parameter, and connectionParameter then sets it as
        /// ConnectionOptions.SecurePassword; one instance serves all calls of this object.
        /// </summary>
        private SecureString ConnPW = new SecureString(); //AuthenitcationPSW   

        /// <summary>
        /// ConnUser and ConnAuth are overwritten by getAuth on every public call, and
        /// connectionParameter puts them into the connection options as user name and authority.
        /// </summary>
        private string ConnUser;      //AuthenitcationUser
        private string ConnAuth;      //AuthenitcationAuth
        private int ConnType;      //AuthenitcationType

        /// <summary>
        /// The dataset that the reconcile steps add rows to and delete rows from; each public
        /// method replaces it with the one it is given.
        /// </summary>
        private NodeWatchDataSet dsNodeWatch;
        /// <summary>
        /// Key of the stored credentials. 0 means none were given, so getAuth substitutes
        /// scSettings.Authentication. If that is 0 too, the scope keeps its default connection
        /// options.
        /// </summary>
        private int AuthID;
        /// <summary>
        /// Written into every new row as the node key; SelectEvents reads it from the protocol row
        /// instead of taking it as a parameter.
        /// </summary>
        private int NodeID;
        /// <summary>
        /// Every public method sets this to 0 before writing it into new rows.
        /// </summary>
        private int IPId;
        /// <summary>
        /// Set only by SelectEvents; used there to filter tbl_EventLog rows and as the protocol key
        /// of the rows it adds.
        /// </summary>
        private int ELPId;

        /// <summary>
        /// Every public method probes TCP port 135 with this before connecting, so an unreachable
        /// host is reported in a message box and the method returns with the dataset unchanged.
        /// </summary>
        public clPortscan TestPort = new clPortscan();
        #endregion

        #region WMI-Verbindungsdaten
        /// <summary>
        /// Must run before connectionParameter, which copies the user, password and authority this
        /// loads. The authentication table is refreshed first so the lookup by AuthID sees current
        /// data.
        /// </summary>
        private void getAuth()
        {
            if (AuthID == 0) AuthID = scSettings.Authentication;
            Authority.refreshAuthTable();
            Authority.getAuthDataSecString(AuthID, ref ConnUser, ref ConnPW, ref ConnAuth, ref ConnType);
        }

        //Methode zum generieren der einzelnen Verbindungsparameters in Abhängigkeit
        //des der Authentifizierung
        private void connectionParameter(ref ConnectionOptions SetConnectionParameter)
        {
            // Repeats getAuth's fallback so a call without getAuth still picks the default ID.
            // With AuthID still 0 the options stay as constructed, and the callers then skip
            // assigning them to the scope.
            if (AuthID == 0) AuthID = scSettings.Authentication;
            if (AuthID != 0)
            {
                SetConnectionParameter.Username = ConnUser;
                SetConnectionParameter.SecurePassword = ConnPW;
                SetConnectionParameter.Authority = ConnAuth;
                // Impersonate lets the remote WMI service act under the identity of the given
                // account.
                SetConnectionParameter.Impersonation = ImpersonationLevel.Impersonate;

            }
        }
        //Methode um eine WMI-Verbindung zu öffenen 
        private bool openConnection(ref ManagementScope Scope1, ref string NodeAddress)
        {
            //Conntecting
            try
            {
                // First attempt uses the scope as the caller built it, including its credential
                // options. Scope1 is passed by ref so that the caller goes on to query whichever
                // scope actually connected.
                Scope1.Connect();
                return true;
            }
            catch
            {
                //Conntecting with IP Adresse

                try
                {
                    // The retry builds a fresh scope for the same address with null options, so
                    // any credentials set by the caller are replaced by default connection
                    // options. The new scope reaches the caller through the ref parameter;
                    // NodeAddress is only read.
                    Scope1 = null;
                    Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), null);
                    Scope1.Connect();
                    return true;
                }
                catch (Exception exp)
                {
                    // Only the second failure is shown; the first exception is discarded. A false
                    // result makes every caller skip its query and leave the dataset unchanged.
                    MessageBox.Show("Verbindungsabbruch\n" + exp.Message + "\n");
                    return false;
                }
            }

        }

       
        #endregion

        #region SelectDisk

        /// <summary>
        /// Shows the fixed disks of the host, plus a leading "*" entry, and reconciles tbl_Disks
        /// with the checked ones. A "*" returned first in the list sets the exclude flag on all
        /// other disk rows, old and new. The whole body sits in one try block, so any exception,
        /// including from parsing or the dataset, is printed to the console rather than thrown.
        /// Dataset changes already made before it stay in place.
        /// </summary>
        public void selectDisk(string NodeAddress, int nodeID, int authID, DataGridView tbl_DisksDataGridView, NodeWatchDataSet dataSetNodeWatch)
        {

            dsNodeWatch = dataSetNodeWatch;
            NodeID = nodeID;
            IPId = 0;
            AuthID = authID;

            // Loads ConnUser, ConnPW and ConnAuth, which connectionParameter reads a few steps
            // below.
            getAuth();

            try
            {
                //Portscan auf WMI
                if (!TestPort.Scan(NodeAddress, 135, System.Net.Sockets.ProtocolType.Tcp))
                {
                    // No dialog opens and no field but the IDs and credentials has changed when
                    // the probe fails.
                    MessageBox.Show("Die WMI-Dienst auf '" + NodeAddress + "' ist nicht erreichbar!\n" +
                    "Prüfen Sie, ob es sich bei '" + NodeAddress + "' um eine gültige IP-Adresse,\n" +
                    "oder einen gültigen DNS-Namen handelt!", "WMI nicht erreichbar!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                ConnectionOptions Connect2WMI = new ConnectionOptions();
                connectionParameter(ref Connect2WMI);

                // The path \\host\root\CIMV2 is the namespace holding the Win32_ classes queried
                // below; the credential options go on the scope only when AuthID is nonzero.
                ManagementScope Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), null);
                if (AuthID != 0) Scope1.Options = Connect2WMI;
                ;
                if (openConnection(ref Scope1, ref NodeAddress))
                {
                    // Only instances with a Size value and DriveType 3 are returned, so every
                    // result has a Size for the space calculation below.
                    ObjectQuery Query1 = new ObjectQuery("SELECT * FROM Win32_LogicalDisk WHERE Size is not NULL and DriveType = 3 ");
                    ManagementObjectSearcher Service1 = new ManagementObjectSearcher(Scope1, Query1);
                    // Each Get() call runs the query again. With zero results a message appears
                    // and the dataset stays as it was.
                    if (Service1.Get().Count == 0)
                    {
                        MessageBox.Show("Die Laufweke konnten nicht abgerufen werden!");
                    }
                    else
                    {

                        // Clear() removes all items and columns from the dialog's list view before
                        // it is set up for disks.
                        frmSelectServices SelectNewPFServices = new frmSelectServices();

                        SelectNewPFServices.lvSelectObject.Clear();
                        SelectNewPFServices.lvSelectObject.View = View.Details;
                        SelectNewPFServices.lvSelectObject.LabelEdit = false;
                        SelectNewPFServices.lvSelectObject.AllowColumnReorder = false;
                        SelectNewPFServices.lvSelectObject.CheckBoxes = true;
                        SelectNewPFServices.lvSelectObject.FullRowSelect = true;
                        SelectNewPFServices.lvSelectObject.GridLines = true;
                        SelectNewPFServices.lvSelectObject.Sorting = SortOrder.None;
                        SelectNewPFServices.lvSelectObject.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                        SelectNewPFServices.lvSelectObject.Activation = ItemActivation.OneClick;
                        SelectNewPFServices.lvSelectObject.LabelWrap = false;
                        SelectNewPFServices.lvSelectObject.MultiSelect = false;

                        SelectNewPFServices.lvSelectObject.LabelEdit = false;


                       
                        // The five columns match the item layout built below: drive letter as item
                        // text, then size, free space, percentage and volume name as subitems.
                        SelectNewPFServices.lvSelectObject.Columns.Add("Drive", 50, HorizontalAlignment.Left);
                        SelectNewPFServices.lvSelectObject.Columns.Add("Size", 100, HorizontalAlignment.Right);
                        SelectNewPFServices.lvSelectObject.Columns.Add("Free", 100, HorizontalAlignment.Right);
                        SelectNewPFServices.lvSelectObject.Columns.Add("% Free", 80, HorizontalAlignment.Right);
                        SelectNewPFServices.lvSelectObject.Columns.Add("Volume Name", 200, HorizontalAlignment.Left);


                        if (Service1.Get().Count != 0)
                        {
                            // With AllowUserToAddRows the grid ends in an empty placeholder row
                            // for new input. Rows = 1 keeps that row out of the comparisons below.
                            // Example: 3 grid rows with the placeholder means only indices 0 and 1
                            // are compared.
                            int Rows = 0;
                            if (tbl_DisksDataGridView.AllowUserToAddRows) Rows = 1;

                            int __index = 0;
                            ListViewGroup EventLogGroup = new ListViewGroup("Logical Diskdrives from " + NodeAddress + " ");


                            __index = 0;
                            ListViewItem lvItem;

                            // The "*" entry comes first, outside any group, with four empty
                            // subitems so its column count matches the disk items.
                            lvItem = new ListViewItem("*",__index) { };
                            lvItem.SubItems.Add("");
                            lvItem.SubItems.Add("");
                            lvItem.SubItems.Add("");
                            lvItem.SubItems.Add("");
                            SelectNewPFServices.lvSelectObject.Items.Add(lvItem);

                            // Only grid row 0 is checked for "*", so the entry starts checked just
                            // when the stored "*" row is the first one shown.
                            if (tbl_DisksDataGridView.Rows.Count - Rows > 0)
                                if (tbl_DisksDataGridView.Rows[0].Cells["diskDriveLetter"].Value.ToString() == "*")
                                    lvItem.Checked = true;

                            
                                foreach (ManagementObject service in Service1.Get())
                                {
                                    float freeSpace;
                                    float frreSpacePercent = 0;
                                    float totalSpace;
                                    // 1024 * 1024 * 1024 = 1073741824 fits in int, and dividing
                                    // byte counts by it gives gibibytes. Example: Size
                                    // 107374182400 and FreeSpace 26843545600 show as 100.000 and
                                    // 25.000, with "25 %" free.
                                    float divider = 1024 * 1024 * 1024;


                                    string deviceID = service["DeviceID"].ToString();
                                    // A missing FreeSpace counts as 0, which also gives 0 % free.
                                    if (service["FreeSpace"] == null)
                                        freeSpace = 0;
                                    else
                                        freeSpace = float.Parse(service["FreeSpace"].ToString()) / divider;
                              
                                    totalSpace = float.Parse(service["Size"].ToString()) / divider;
                                    // The percentage stays 0 when Size is 0, so no division by
                                    // zero reaches the display.
                                    if (totalSpace > 0)
                                        frreSpacePercent = freeSpace / totalSpace * 100;
                                    string driveVolumeName = service["VolumeName"].ToString();

                                    SelectNewPFServices.lvSelectObject.Groups.Add(EventLogGroup);
                                    __index = 0;
                                    // Disk items go into the host group and start checked when any
                                    // stored row, the placeholder excepted, has the same drive
                                    // letter. That pre-check is case-sensitive, unlike the
                                    // case-insensitive match in the reconcile step.
                                    lvItem = new ListViewItem(service["DeviceID"].ToString(), __index) { Group = EventLogGroup };
                                    lvItem.SubItems.Add(totalSpace.ToString("0.000"));
                                    lvItem.SubItems.Add(freeSpace.ToString("0.000"));
                                    lvItem.SubItems.Add(frreSpacePercent.ToString("0") + " %");
                                    lvItem.SubItems.Add(driveVolumeName);


                                    foreach (DataGridViewRow row in tbl_DisksDataGridView.Rows)
                                    {
                                        if (row.Index < tbl_DisksDataGridView.Rows.Count - Rows && row.Cells["diskDriveLetter"].Value.ToString() == service["DeviceID"].ToString())
                                        {
                                            lvItem.Checked = true;
                                        }
                                    }
                                    SelectNewPFServices.lvSelectObject.Items.Add(lvItem);
                                };


                                // Reset before showing the dialog; the dataset is changed only if
                                // ServiceOK is true once ShowDialog returns.
                                SelectNewPFServices.ServiceOK = false;
                                SelectNewPFServices.Caller = "Disks";
                                SelectNewPFServices.ShowDialog();

                                bool Exclude = false;
                                bool disAllDiskExclude = false;


                                //Gewählte Laufwerke Hizufügen / Endfernen
                                if (SelectNewPFServices.ServiceOK)
                                {

                                    // disAllDiskExclude becomes true only when the first returned
                                    // name is "*". Example: returned ["*", "D:"] gives true, while
                                    // ["C:", "D:"] gives false.
                                    if (SelectNewPFServices.svcList[0] != null)
                                        if (SelectNewPFServices.svcList[0] == "*")
                                            disAllDiskExclude = true;


                                    //Löschen
                                    for (int i = 0; i < tbl_DisksDataGridView.Rows.Count; i++)
                                    {
                                        // Before matching, every grid row except "*" gets its
                                        // diskExclude cell set to disAllDiskExclude, whether the
                                        // row is kept or later deleted.
                                        DataGridViewRow __datarow = tbl_DisksDataGridView.Rows[i];
                                        if (__datarow.Cells["diskDriveLetter"].Value.ToString() != "*") 
                                            __datarow.Cells["diskExclude"].Value = disAllDiskExclude;

                                        bool __Delete = false;

                                        // Searches the returned names case-insensitively. A match
                                        // blanks that name so the add step skips it, and no match
                                        // deletes the row by its diskDiskID key. Example: grid
                                        // rows "*" and "C:" with returned ["*", "D:"]: "*" is kept
                                        // and blanked, "C:" is deleted, and only "D:" is added.
                                        for (int __DelElem = 0; __DelElem <= SelectNewPFServices.svcList.GetUpperBound(0); __DelElem++)
                                        {
                                            if (__datarow.Cells["diskDriveLetter"].Value.ToString().ToUpper() == SelectNewPFServices.svcList[__DelElem].ToUpper())
                                            {
                                                __Delete = true;
                                                SelectNewPFServices.svcList[__DelElem] = "";
                                                break;
                                            }
                                        }

                                        if (!__Delete)
                                        {
                                            dsNodeWatch.tbl_Disks.Rows.Find(int.Parse(__datarow.Cells["diskDiskID"].Value.ToString())).Delete();
                                            // Steps back on the premise that the deleted row drops
                                            // out of the grid, so the row moving into index i is
                                            // not skipped.
                                            i--;
                                        }
                                    }


                                    //Hinzufügen
                                    if (SelectNewPFServices.svcList != null)
                                    {
                                        // Names blanked by the matching step are skipped. "*" is
                                        // always added with Exclude false, and other names take
                                        // disAllDiskExclude. Excluded rows get null in the four
                                        // value columns, and the others get the fixed 10, "GB", 5,
                                        // "GB". The first column is left null.
                                        foreach (string __returnString in SelectNewPFServices.svcList)
                                        {
                                            if (__returnString == "*")
                                                Exclude = false;
                                            else
                                                Exclude = disAllDiskExclude;

                                            if (__returnString != "")
                                            {
                                                if (Exclude)
                                                    dsNodeWatch.tbl_Disks.Rows.Add(null, IPId, NodeID, __returnString, Exclude, null, null, null, null, true);
                                                else
                                                    dsNodeWatch.tbl_Disks.Rows.Add(null, IPId, NodeID, __returnString, Exclude, 10, "GB", 5, "GB", true);

                                            }
                                        }
                                    }
                                    // Empties the dialog's returned list after the dataset has
                                    // been updated.
                                    SelectNewPFServices.svcList = new string[0];
                                }
                        }
                    }
                }    //End WMI
            }
            catch (Exception ex)
            {
                // Every failure in the method ends here and is written to the console; the caller
                // gets no exception or return value to tell it apart from success.
                Console.WriteLine("Fehler: " + ex.Message);

            }
        }
        #endregion

        #region SelectServiceList

        /// <summary>
        /// Lists the services of the host with their started state and reconciles tbl_Services with
        /// the checked ones. Unlike selectDisk, this method has no try block, so exceptions from
        /// the dataset or the WMI query reach the caller.
        /// </summary>
        public void SelectService(string NodeAddress, int nodeID, int authID, DataGridView tbl_ServicesDataGridView, NodeWatchDataSet dataSetNodeWatch)
        {

            dsNodeWatch = dataSetNodeWatch;
            NodeID = nodeID;
            IPId = 0;
            AuthID = authID;

            getAuth();

            //Portscan auf WMI
            if (!TestPort.Scan(NodeAddress, 135, System.Net.Sockets.ProtocolType.Tcp))
            {
                MessageBox.Show("Die WMI-Dienste auf '" + NodeAddress + "' sind nicht erreichbar!\n" +
                "Prüfen Sie, ob es sich bei '" + NodeAddress + "' um eine gültige IP-Adresse,\n" +
                "oder einen gültigen DNS-Namen handelt!", "WMI nicht erreichbar!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ConnectionOptions Connect2WMI = new ConnectionOptions();
            connectionParameter(ref Connect2WMI);

            ManagementScope Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), null);
            if (AuthID != 0) Scope1.Options = Connect2WMI;    //using owen Authentification
            ;
            if (openConnection(ref Scope1, ref NodeAddress))
            {
                // Only the five listed properties are fetched; Started becomes the item text, and
                // Name, DisplayName and StartName become the subitems.
                ObjectQuery Query1 = new ObjectQuery("SELECT Name, Started, StartName, DisplayName, State FROM Win32_Service ");
                ManagementObjectSearcher Service1 = new ManagementObjectSearcher(Scope1, Query1);

                if (Service1.Get().Count == 0)
                    MessageBox.Show("Die Dienstliste konnte nicht abgerufen werden!");
                else
                {

                    // Excludes the grid's new-row placeholder from the pre-check comparisons, as
                    // in selectDisk.
                    int Rows = 0;
                    if (tbl_ServicesDataGridView.AllowUserToAddRows) Rows = 1;

                    frmSelectServices SelectNewPFServices = new frmSelectServices();

                    SelectNewPFServices.lvSelectObject.Clear();
                    SelectNewPFServices.lvSelectObject.View = View.Details;
                    SelectNewPFServices.lvSelectObject.LabelEdit = false;
                    SelectNewPFServices.lvSelectObject.AllowColumnReorder = false;
                    SelectNewPFServices.lvSelectObject.CheckBoxes = true;
                    SelectNewPFServices.lvSelectObject.FullRowSelect = true;
                    SelectNewPFServices.lvSelectObject.GridLines = true;
                    SelectNewPFServices.lvSelectObject.Sorting = SortOrder.None;
                    SelectNewPFServices.lvSelectObject.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    SelectNewPFServices.lvSelectObject.Activation = ItemActivation.OneClick;
                    SelectNewPFServices.lvSelectObject.LabelWrap = false;
                    SelectNewPFServices.lvSelectObject.MultiSelect = false;

                    SelectNewPFServices.lvSelectObject.Columns.Add("Status", 70, HorizontalAlignment.Center);
                    SelectNewPFServices.lvSelectObject.Columns.Add("Name", 100, HorizontalAlignment.Left);
                    SelectNewPFServices.lvSelectObject.Columns.Add("DisplayName", 300, HorizontalAlignment.Left);
                    SelectNewPFServices.lvSelectObject.Columns.Add("Description", 200, HorizontalAlignment.Left);


                    int __index = 0;
                    ListViewGroup EventLogGroup = new ListViewGroup("Servicelist from " + NodeAddress + " ");




                    // Started and Name are read without a null check, while a null DisplayName or
                    // StartName is shown as empty text. StartName fills the column headed
                    // "Description".
                    foreach (ManagementObject service in Service1.Get())
                    {
                        SelectNewPFServices.lvSelectObject.Groups.Add(EventLogGroup);
                        __index = 0;
                        ListViewItem lvItem;
                        lvItem = new ListViewItem(service["Started"].ToString(), __index) { Group = EventLogGroup };
                        lvItem.SubItems.Add(service["Name"].ToString());
                        lvItem.SubItems.Add(service["DisplayName"] == null ? "" : service["DisplayName"].ToString());
                        lvItem.SubItems.Add(service["StartName"] == null ? "" : service["StartName"].ToString());


                        // Pre-checks a service when any stored row, the placeholder excepted, has
                        // exactly the same name, case included.
                        foreach (DataGridViewRow row in tbl_ServicesDataGridView.Rows)
                        {
                            if (row.Index < tbl_ServicesDataGridView.Rows.Count - Rows && row.Cells["svcServiceName"].Value.ToString() == service["Name"].ToString())
                                lvItem.Checked = true;
                        }
                        SelectNewPFServices.lvSelectObject.Items.Add(lvItem);
                    };

                    SelectNewPFServices.ServiceOK = false;
                    SelectNewPFServices.Caller = "Services";
                    SelectNewPFServices.ShowDialog();

                    if (SelectNewPFServices.ServiceOK)
                    {


                        //Löschen
                        for (int i = 0; i < tbl_ServicesDataGridView.Rows.Count; i++)
                        {
                            // Rows whose svcServiceName is null, such as the new-row placeholder,
                            // are neither matched nor deleted.
                            DataGridViewRow __datarow = tbl_ServicesDataGridView.Rows[i];
                            if (__datarow.Cells["svcServiceName"].Value != null)
                            {
                                bool __Delete = false;

                                // Case-insensitive match against the returned names. A hit blanks
                                // the name so it is not added again, and a miss deletes the row by
                                // its svcServiceID key. Example: stored "Spooler", returned
                                // ["spooler", "W32Time"] keeps Spooler and adds only W32Time.
                                for (int __DelElem = 0; __DelElem <= SelectNewPFServices.svcList.GetUpperBound(0); __DelElem++)
                                {
                                    if (__datarow.Cells["svcServiceName"].Value.ToString().ToUpper() == SelectNewPFServices.svcList[__DelElem].ToUpper())
                                    {
                                        __Delete = true;
                                        SelectNewPFServices.svcList[__DelElem] = "";
                                        break;
                                    }
                                }

                                if (!__Delete)
                                {
                                    dsNodeWatch.tbl_Services.Rows.Find(int.Parse(__datarow.Cells["svcServiceID"].Value.ToString())).Delete();
                                    // Steps back on the premise that the deleted row leaves the
                                    // grid, so the next row is not skipped.
                                    i--;
                                }
                            }
                        }


                        //Hinzufügen
                        for (int i = 0; i <= SelectNewPFServices.svcList.GetUpperBound(0); i++)
                        {
                            if (SelectNewPFServices.svcList[i] != "")
                            {
                                dsNodeWatch.tbl_Services.Rows.Add(null, null, NodeID, true, SelectNewPFServices.svcList[i], SelectNewPFServices.svcList2[i]);
                            }
                        }

                        // Both returned arrays are emptied once the rows are written.
                        SelectNewPFServices.svcList = new string[0];
                        SelectNewPFServices.svcList2 = new string[0];

                    }

                    // Releases the dialog form once its results have been used.
                    SelectNewPFServices.Dispose();
                }                                                    //End Server
            }                                                    //End WMI


        }
        #endregion

        #region SelectProcessList

        /// <summary>
        /// Lists the running processes of the host, after two fixed entries for a lock screen and a
        /// screensaver, and reconciles tbl_Processes with the checked ones. Each process name
        /// appears once, however many instances run.
        /// </summary>
        public void SelectProcess(string NodeAddress, int nodeID, int authID, DataGridView tbl_ProcessesDataGridView, NodeWatchDataSet dataSetNodeWatch)
        {

            dsNodeWatch = dataSetNodeWatch;
            NodeID = nodeID;
            IPId = 0;
            AuthID = authID;

            getAuth();

            //Portscan auf WMI
            if (!TestPort.Scan(NodeAddress, 135, System.Net.Sockets.ProtocolType.Tcp))
            {
                MessageBox.Show("Die WMI-Dienste auf '" + NodeAddress + "' sind nicht erreichbar!\n" +
                "Prüfen Sie, ob es sich bei '" + NodeAddress + "' um eine gültige IP-Adresse,\n" +
                "oder einen gültigen DNS-Namen handelt!", "WMI nicht erreichbar!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ConnectionOptions Connect2WMI = new ConnectionOptions();
            connectionParameter(ref Connect2WMI);

            ManagementScope Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), null);
            if (AuthID != 0) Scope1.Options = Connect2WMI;    //using owen Authentification
            ;
            if (openConnection(ref Scope1, ref NodeAddress))
            {
                // All properties are fetched, but only Name and ExecutablePath are read below.
                ObjectQuery Query1 = new ObjectQuery("SELECT * FROM Win32_Process ");
                ManagementObjectSearcher Service1 = new ManagementObjectSearcher(Scope1, Query1);

                if (Service1.Get().Count == 0)
                    MessageBox.Show("Die Prozessliste konnte nicht abgerufen werden!");
                else
                {
                    // Excludes the grid's new-row placeholder from the comparisons, including
                    // those inside isStored.
                    int Rows = 0;
                    if (tbl_ProcessesDataGridView.AllowUserToAddRows) Rows = 1;

                    frmSelectServices SelectNewPFServices = new frmSelectServices();

                    SelectNewPFServices.lvSelectObject.Clear();
                    SelectNewPFServices.lvSelectObject.View = View.Details;
                    SelectNewPFServices.lvSelectObject.LabelEdit = false;
                    SelectNewPFServices.lvSelectObject.AllowColumnReorder = false;
                    SelectNewPFServices.lvSelectObject.CheckBoxes = true;
                    SelectNewPFServices.lvSelectObject.FullRowSelect = true;
                    SelectNewPFServices.lvSelectObject.GridLines = true;
                    SelectNewPFServices.lvSelectObject.Sorting = SortOrder.None;
                    SelectNewPFServices.lvSelectObject.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    SelectNewPFServices.lvSelectObject.Activation = ItemActivation.OneClick;
                    SelectNewPFServices.lvSelectObject.LabelWrap = false;
                    SelectNewPFServices.lvSelectObject.MultiSelect = false;

                    SelectNewPFServices.lvSelectObject.Columns.Add("Status", 50, HorizontalAlignment.Center);
                    SelectNewPFServices.lvSelectObject.Columns.Add("Name", 100, HorizontalAlignment.Left);
                    SelectNewPFServices.lvSelectObject.Columns.Add("Description", 200, HorizontalAlignment.Left);

                    int __index = 0;
                    ListViewGroup EventLogGroup = new ListViewGroup("Processlist from " + NodeAddress + " ");

                    __index = 0;
                    ListViewItem lvItem;

                    // These fixed entries let the user watch for a lock screen or a screensaver
                    // even when neither is running now. Each is ticked when its process is stored
                    // already, whatever the case of the stored name.
                    bool isStored(string name)
                    {
                        // Compares case-insensitively and skips the placeholder row through Rows,
                        // so "logonui.exe" stored in any case ticks the fixed entry.
                        foreach (DataGridViewRow row in tbl_ProcessesDataGridView.Rows)
                            if (row.Index < tbl_ProcessesDataGridView.Rows.Count - Rows && row.Cells["prcProcessName"].Value.ToString().ToUpper() == name.ToUpper())
                                return true;
                        return false;
                    }
                    // The fixed entries are added before the WMI loop on purpose. The duplicate
                    // check below then drops a running LogonUI.exe, and its fixed entry stays with
                    // the text "false".
                    lvItem = new ListViewItem("false", __index);
                    lvItem.SubItems.Add("LogonUI.exe");
                    lvItem.SubItems.Add("Aktiver Sperrbildschirm");
                    lvItem.Checked = isStored(lvItem.SubItems[1].Text);
                    SelectNewPFServices.lvSelectObject.Items.Add(lvItem);


                    __index = 0;

                    lvItem = new ListViewItem("false", __index) ;
                    lvItem.SubItems.Add("scrnsave.scr");
                    lvItem.SubItems.Add("Aktiver Bildschirmschoner");
                    lvItem.Checked = isStored(lvItem.SubItems[1].Text);
                    SelectNewPFServices.lvSelectObject.Items.Add(lvItem);

 
                    foreach (ManagementObject service in Service1.Get())
                    {
                        SelectNewPFServices.lvSelectObject.Groups.Add(EventLogGroup);
                        __index = 0;

                        // Processes reported by WMI carry the text "true"; a null ExecutablePath
                        // is shown as empty text.
                        lvItem = new ListViewItem("true", __index) ;
                        lvItem.SubItems.Add(service["Name"].ToString());
                        lvItem.SubItems.Add(service["ExecutablePath"] == null ? "" : service["ExecutablePath"].ToString());

                       // Scans every item already listed, fixed entries included,
                       // case-insensitively. Example: three svchost.exe instances yield one entry,
                       // because the second and third find the first and are skipped.
                       bool dupProcess = false;
                       for (var i = 0; i < SelectNewPFServices.lvSelectObject.Items.Count; i++)
                            if (SelectNewPFServices.lvSelectObject.Items[i].SubItems[1].Text.ToUpper() == service["Name"].ToString().ToUpper())
                            {
                                dupProcess = true; break;
                            }   

                        if (dupProcess == false)
                        {

                            // Pre-checks a process when a stored name matches exactly, case
                            // included, unlike isStored.
                            foreach (DataGridViewRow row in tbl_ProcessesDataGridView.Rows)
                            {
                                if (row.Index < tbl_ProcessesDataGridView.Rows.Count - Rows && row.Cells["prcProcessName"].Value.ToString() == service["Name"].ToString())
                                {
                                    lvItem.Checked = true;
                                }
                            }
                            SelectNewPFServices.lvSelectObject.Items.Add(lvItem);
                        }

                    };

                    SelectNewPFServices.ServiceOK = false;
                    SelectNewPFServices.Caller = "Processes";
                    SelectNewPFServices.ShowDialog();

                    if (SelectNewPFServices.ServiceOK)
                    {
                        //Löschen
                        for (int i = 0; i < tbl_ProcessesDataGridView.Rows.Count; i++)
                        {
                            DataGridViewRow __datarow = tbl_ProcessesDataGridView.Rows[i];
                            // Rows whose prcProcessName is null, such as the new-row placeholder,
                            // are left alone.
                            if (__datarow.Cells["prcProcessName"].Value != null)
                            {
                                bool __Delete = false;

                                // Case-insensitive match against the returned names. A hit blanks
                                // the name so the add step skips it, and a miss deletes the row by
                                // its prcPRId key.
                                for (int __DelElem = 0; __DelElem <= SelectNewPFServices.svcList.GetUpperBound(0); __DelElem++)
                                {
                                    if (__datarow.Cells["prcProcessName"].Value.ToString().ToUpper() == SelectNewPFServices.svcList[__DelElem].ToUpper())
                                    {
                                        __Delete = true;
                                        SelectNewPFServices.svcList[__DelElem] = "";
                                        break;
                                    }
                                }

                                if (!__Delete)
                                {
                                    dsNodeWatch.tbl_Processes.Rows.Find(int.Parse(__datarow.Cells["prcPRId"].Value.ToString())).Delete();
                                    // Steps back on the premise that the deleted row leaves the
                                    // grid, so the next row is not skipped.
                                    i--;
                                }
                            }
                        }


                        //Hinzufügen
                        for (int i = 0; i <= SelectNewPFServices.svcList.GetUpperBound(0); i++)
                        {
                            // Indexes svcList2 in step with svcList. New rows get null, NodeID,
                            // IPId, true, the name, false, the paired svcList2 entry and false;
                            // here NodeID comes before IPId, the reverse of the disk rows.
                            if (SelectNewPFServices.svcList[i] != "")
                                dsNodeWatch.tbl_Processes.Rows.Add(null, NodeID, IPId, true, SelectNewPFServices.svcList[i], false, SelectNewPFServices.svcList2[i], false);
                        }

                        SelectNewPFServices.svcList = new string[0];

                    }
                    SelectNewPFServices.Dispose();


                }                                                    //End Server
            }                                                    //End WMI
        }
        #endregion

        #region SelectLogProtocol

        /// <summary>
        /// Lists the event log files of the host with their record counts and reconciles
        /// tbl_EventLogProtocol with the checked ones. A log name reported twice is listed once.
        /// </summary>
        public void SelectEventProtocol(string NodeAddress, int nodeID, int authID, DataGridView tbl_EventLogProtocolDataGridView, NodeWatchDataSet dataSetNodeWatch)
        {

            dsNodeWatch = dataSetNodeWatch;
            NodeID = nodeID;
            IPId = 0;
            AuthID = authID;

            getAuth();

            //Portscan auf WMI
            if (!TestPort.Scan(NodeAddress, 135, System.Net.Sockets.ProtocolType.Tcp))
            {
                MessageBox.Show("Die WMI-Dienste auf '" + NodeAddress + "' sind nicht erreichbar!\n" +
                "Prüfen Sie, ob es sich bei '" + NodeAddress + "' um eine gültige IP-Adresse,\n" +
                "oder einen gültigen DNS-Namen handelt!", "WMI nicht erreichbar!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ConnectionOptions Connect2WMI = new ConnectionOptions();
            connectionParameter(ref Connect2WMI);

            ManagementScope Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), null);
            if (AuthID != 0) Scope1.Options = Connect2WMI;    //using owen Authentification
            ;
            if (openConnection(ref Scope1, ref NodeAddress))
            {


                DateTime now = DateTime.UtcNow;
                ManagementDateTimeConverter.ToDmtfDateTime(now.AddHours(-24));

                // Only the log name and the record count are fetched; they become the item text
                // and the single subitem.
                ObjectQuery Query1 = new ObjectQuery("SELECT LogfileName, NumberOfRecords FROM Win32_NTEventlogFile ");

                ManagementObjectSearcher Service1 = new ManagementObjectSearcher(Scope1, Query1);

                if (Service1.Get().Count == 0)
                {
                    MessageBox.Show("Es wurden keine EventLog Protokolle gefunden!");
                }
                else
                {

                    frmSelectServices SelectNewPFServices = new frmSelectServices();

                    SelectNewPFServices.lvSelectObject.Clear();
                    SelectNewPFServices.lvSelectObject.View = View.Details;

                    SelectNewPFServices.lvSelectObject.LabelEdit = false;
                    SelectNewPFServices.lvSelectObject.AllowColumnReorder = false;
                    SelectNewPFServices.lvSelectObject.CheckBoxes = true;
                    SelectNewPFServices.lvSelectObject.FullRowSelect = true;
                    SelectNewPFServices.lvSelectObject.GridLines = true;
                    SelectNewPFServices.lvSelectObject.Sorting = SortOrder.None;
                    SelectNewPFServices.lvSelectObject.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    SelectNewPFServices.lvSelectObject.Activation = ItemActivation.OneClick;
                    SelectNewPFServices.lvSelectObject.LabelWrap = false;
                    SelectNewPFServices.lvSelectObject.MultiSelect = false;

                    SelectNewPFServices.lvSelectObject.Columns.Add("Protokoll", 200, HorizontalAlignment.Left);
                    SelectNewPFServices.lvSelectObject.Columns.Add("NumberOfRecord", 100, HorizontalAlignment.Left);

                    // Small images 0 to 3 are OK, I, W and E, and items here use index 1. In
                    // Details view the list view draws from SmallImageList, so the large list has
                    // no effect on this display.
                    ImageList mySmallImageList = new ImageList();
                    mySmallImageList.Images.Add(Resources.OK);     //add 0 Index
                    mySmallImageList.Images.Add(Resources.I);      //add 1 Index
                    mySmallImageList.Images.Add(Resources.W);      //add 2 Index
                    mySmallImageList.Images.Add(Resources.E);      //add 3 Index

                    ImageList mylargeImageList = new ImageList();
                    mylargeImageList.Images.Add(Resources.W);      //add 0 Index
                    mylargeImageList.Images.Add(Resources.I);      //add 1 Index
                    SelectNewPFServices.lvSelectObject.LargeImageList = mylargeImageList;
                    SelectNewPFServices.lvSelectObject.SmallImageList = mySmallImageList;
                    SelectNewPFServices.lvSelectObject.LargeImageList = mylargeImageList;
                    SelectNewPFServices.lvSelectObject.SmallImageList = mySmallImageList;

                    if (Service1.Get().Count != 0)
                    {
                        // Excludes the grid's new-row placeholder from the pre-check comparisons.
                        int Rows = 0;
                        if (tbl_EventLogProtocolDataGridView.AllowUserToAddRows) Rows = 1;
                        ListViewGroup EventLogGroup = new ListViewGroup("EventLog Prptocol from " + NodeAddress + " ");

                        foreach (ManagementObject service in Service1.Get())
                        {
                            bool dupProtocol = false;
                            Console.WriteLine("EventType: {0}      -     EventCode: {1}", service["LogfileName"], service["NumberOfRecords"]);

                            var __index = 1;

                            ListViewItem lvItem;
                            lvItem = new ListViewItem(service["LogfileName"].ToString(), __index);
                            lvItem.SubItems.Add(service["NumberOfRecords"].ToString());
                            // Pre-checks a log when a stored protocol name matches exactly, case
                            // included.
                            foreach (DataGridViewRow row in tbl_EventLogProtocolDataGridView.Rows)
                            {
                                if (row.Index < tbl_EventLogProtocolDataGridView.Rows.Count - Rows && row.Cells["evtProtocolName"].Value.ToString() == service["LogfileName"].ToString())
                                {
                                    lvItem.Checked = true;
                                }
                            }

                            // Compares the log name against every item already listed; a log that
                            // appears again is not added, so the first entry and its record count
                            // remain.
                            foreach (var item in SelectNewPFServices.lvSelectObject.Items)
                            {
                                if (((ListViewItem)item).SubItems[0].Text == service["LogfileName"].ToString())
                                {
                                    Console.WriteLine("JAAAAA");
                                    dupProtocol = true;
                                }
                            }

                            if (dupProtocol == false)
                                SelectNewPFServices.lvSelectObject.Items.Add(lvItem);

                        }
                        SelectNewPFServices.ServiceOK = false;
                        SelectNewPFServices.Caller = "EventLogProtocol";
                        SelectNewPFServices.ShowDialog();

                        if (SelectNewPFServices.ServiceOK)
                        {
                            //Löschen
                            for (int i = 0; i < tbl_EventLogProtocolDataGridView.Rows.Count; i++)
                            {
                                DataGridViewRow datarow = tbl_EventLogProtocolDataGridView.Rows[i];
                                // Rows whose evtProtocolName is null, such as the new-row
                                // placeholder, are left alone.
                                if (datarow.Cells["evtProtocolName"].Value != null)
                                {
                                    bool delete = false;

                                    // Case-insensitive match against the returned names. A hit
                                    // blanks the name so the add step skips it, and a miss deletes
                                    // the row by its evtELPId key.
                                    for (int delItem = 0; delItem <= SelectNewPFServices.svcList.GetUpperBound(0); delItem++)
                                    {
                                        if (datarow.Cells["evtProtocolName"].Value.ToString().ToUpper() == SelectNewPFServices.svcList[delItem].ToUpper())
                                        {
                                            delete = true;
                                            SelectNewPFServices.svcList[delItem] = "";
                                            break;
                                        }
                                    }

                                    if (!delete)
                                    {
                                        dsNodeWatch.tbl_EventLogProtocol.Rows.Find(int.Parse(datarow.Cells["evtELPId"].Value.ToString())).Delete();
                                        // Steps back on the premise that the deleted row leaves
                                        // the grid, so the next row is not skipped.
                                        i--;
                                    }
                                }
                            }


                            //Hinzufügen
                            foreach (string returnString in SelectNewPFServices.svcList)
                            {
                                // New rows get null, NodeID, null, true, the log name, then the
                                // fixed values 1 and 0.
                                if (returnString != "")
                                {
                                    dsNodeWatch.tbl_EventLogProtocol.Rows.Add(null, NodeID, null, true, returnString, 1,0);
                                }
                            }

                            SelectNewPFServices.svcList = new string[0];

                        }
                    }
                    SelectNewPFServices.Dispose();
                    // Drops the local reference to the disposed form.
                    SelectNewPFServices = null;

                }                                                    //End Server
            }                                                    //End WMI
        }

        #endregion

        #region SelectLogEvents

        /// <summary>
        /// For the log selected in the protocol grid, lists the distinct event codes of the last 24
        /// hours and reconciles the tbl_EventLog rows of that protocol. Stored codes that do not
        /// appear in the list are shown in a separate editable grid of the dialog. Codes checked in
        /// the list, or entered with a description in that grid, are kept or added, and all other
        /// stored rows of the protocol are deleted.
        /// </summary>
        public void SelectEvents (string NodeAddress, int eLPId, int authID, DataGridView tbl_EventLogProtocolDataGridView, BindingSource tbl_EventLogBindingSource, NodeWatchDataSet dataSetNodeWatch ) 
        {
           
            // SelectedCells[0] needs at least one selected cell in the protocol grid; its row's
            // evtProtocolName is the log to query.
            string EventType  = tbl_EventLogProtocolDataGridView.Rows[tbl_EventLogProtocolDataGridView.SelectedCells[0].RowIndex].Cells["evtProtocolName"].Value.ToString();

            //Portscan auf WMI
            if (!TestPort.Scan(NodeAddress, 135, System.Net.Sockets.ProtocolType.Tcp))
            {
                MessageBox.Show("Die WMI-Dienste auf '" + NodeAddress + "' sind nicht erreichbar!\n" +
                "Prüfen Sie, ob es sich bei '" + NodeAddress + "' um eine gültige IP-Adresse,\n" +
                "oder einen gültigen DNS-Namen handelt!", "WMI nicht erreichbar!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }



            // Unlike the other methods, these fields are set only after the port probe succeeds,
            // so a failed probe leaves them as the last call left them.
            dsNodeWatch = dataSetNodeWatch;
            ELPId = eLPId;
            // The protocol row found by ELPId supplies the node key from its column index 1;
            // DataRowCollection.Find returns null for an unknown key, so ELPId must exist in
            // tbl_EventLogProtocol.
            NodeID = int.Parse(dsNodeWatch.tbl_EventLogProtocol.Rows.Find(ELPId)[1].ToString());
            IPId = 0;
            AuthID = authID;

            getAuth();

            ConnectionOptions Connect2WMI = new ConnectionOptions();
            connectionParameter(ref Connect2WMI);

            ManagementScope Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), null);
            if (AuthID != 0) Scope1.Options = Connect2WMI;    //using owen Authentification
            ;
            if (openConnection(ref Scope1, ref NodeAddress))
            {
                DateTime now = DateTime.UtcNow;
                // DMTF text for 24 hours before the current UTC time; the queries keep only
                // entries whose TimeWritten is not earlier.
                string EventLogTime = ManagementDateTimeConverter.ToDmtfDateTime(now.AddHours(-24));

                // Escapes backslashes and single quotes for the quoted WQL literal. Example: a log
                // name O'Log becomes O\'Log, and A\B becomes A\\B.
                string wqlEventType = EventType.Replace("\\", "\\\\").Replace("'", "\\'");

                ObjectQuery Query1;
                // The comparison ignores case, and the Security log gets EventType '5' while every
                // other log gets '1' or '2'. The empty-result message speaks of warnings or
                // errors.
                if (EventType.ToUpper() == "SECURITY")
                {
                    Query1 = new ObjectQuery("SELECT * FROM Win32_NTLogEvent WHERE Logfile='" + wqlEventType +
                                                          "' and EventType = '5' AND TimeWritten >= '" + EventLogTime + "' ");
                }
                else
                {
                    Query1 = new ObjectQuery("SELECT * FROM Win32_NTLogEvent WHERE Logfile='" + wqlEventType +
                                                          "' and (EventType = '1' OR EventType = '2')  AND TimeWritten >= '" + EventLogTime + "' ");
                }

                ManagementObjectSearcher Service1 = new ManagementObjectSearcher(Scope1, Query1);

                if (Service1.Get().Count == 0)
                {
                    MessageBox.Show("Es wurden keine Logeinträge mit Status Warnung oder Fehler gefunden!");
                }
                else
                {

                    frmSelectServices SelectNewPFServices = new frmSelectServices();

                    SelectNewPFServices.lvSelectObject.Clear();
                    SelectNewPFServices.lvSelectObject.View = View.Details;
                    SelectNewPFServices.lvSelectObject.LabelEdit = false;
                    SelectNewPFServices.lvSelectObject.AllowColumnReorder = false;
                    SelectNewPFServices.lvSelectObject.CheckBoxes = true;
                    SelectNewPFServices.lvSelectObject.FullRowSelect = true;
                    SelectNewPFServices.lvSelectObject.GridLines = true;
                    SelectNewPFServices.lvSelectObject.Sorting = SortOrder.None;
                    SelectNewPFServices.lvSelectObject.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    SelectNewPFServices.lvSelectObject.Activation = ItemActivation.OneClick;
                    SelectNewPFServices.lvSelectObject.LabelWrap = false;
                    SelectNewPFServices.lvSelectObject.MultiSelect = false;

                    SelectNewPFServices.lvSelectObject.Columns.Add("Status", 50, HorizontalAlignment.Left);
                    SelectNewPFServices.lvSelectObject.Columns.Add("Event", 100, HorizontalAlignment.Left);
                    // The third column takes the list width minus 50 and 100 for the first two
                    // columns and 4 more. Example: a width of 600 gives 446.
                    SelectNewPFServices.lvSelectObject.Columns.Add("SourceName", SelectNewPFServices.lvSelectObject.Width - 50 - 100 - 4, HorizontalAlignment.Left);

                    ImageList mySmallImageList = new ImageList();
                    mySmallImageList.Images.Add(Resources.OK);     //add 0 Index
                    mySmallImageList.Images.Add(Resources.I);      //add 1 Index
                    mySmallImageList.Images.Add(Resources.W);      //add 2 Index

                    // Index 3 holds L for the Security log and E for every other log, so the same
                    // item index shows a different image per log.
                    if (EventType.ToUpper() == "SECURITY")
                        mySmallImageList.Images.Add(Resources.L);
                    else
                        mySmallImageList.Images.Add(Resources.E);  //add 3 Index


                    ImageList mylargeImageList = new ImageList();
                    mylargeImageList.Images.Add(Resources.W);      //add 0 Index
                    mylargeImageList.Images.Add(Resources.I);      //add 1 Index
                    SelectNewPFServices.lvSelectObject.LargeImageList = mylargeImageList;
                    SelectNewPFServices.lvSelectObject.SmallImageList = mySmallImageList;
                    SelectNewPFServices.lvSelectObject.LargeImageList = mylargeImageList;
                    SelectNewPFServices.lvSelectObject.SmallImageList = mySmallImageList;

                    if (Service1.Get().Count != 0)
                    {
                        ListViewGroup EventLogGroup = new ListViewGroup("EventLog entries from " + NodeAddress + " ");

                        // Reused by the listing, the grid fill and the reconcile loops, and reset
                        // at the start of each pass.
                        bool dupEvent = false;
                        foreach (ManagementObject service in Service1.Get())
                        {
                            dupEvent = false;
                            Console.WriteLine("EventType: {0}      -     EventCode: {1}", service["EventType"], service["EventCode"]);

                            // Image index from the event type: 2 picks image 2, W, and any other
                            // value picks image 3. EventType goes through int.Parse, so it must be
                            // numeric text.
                            var __index = 3;
                            if (int.Parse(service["EventType"].ToString()) == 2)
                                __index = 2;

                            ListViewItem lvItem;
                            lvItem = new ListViewItem(service["EventType"].ToString(), __index);
                            lvItem.SubItems.Add(service["EventCode"].ToString());
                            lvItem.SubItems.Add(service["SourceName"].ToString());


                            // Sets the same filter on every pass, so the bound view shows only
                            // this protocol's stored events.
                            tbl_EventLogBindingSource.Filter = "ELPId=" + ELPId.ToString();
                            // Pre-checks an entry when a stored row of this protocol has an
                            // ExcludeEventID equal to the EventCode; the first match is enough.
                            foreach (DataRow row in dsNodeWatch.tbl_EventLog.Select("ELPId=" + ELPId.ToString(), "", DataViewRowState.CurrentRows))
                            {
                                if (row["ExcludeEventID"].ToString() == service["EventCode"].ToString())
                                {
                                    lvItem.Checked = true;
                                    break;
                                }
                            }

                            // Compares by event code only. Example: code 7036 from two sources
                            // yields one entry, showing the source of the first one.
                            foreach (var item in SelectNewPFServices.lvSelectObject.Items)
                            {
                                if (((ListViewItem)item).SubItems[1].Text == service["EventCode"].ToString())
                                {
                                    dupEvent = true;
                                }
                            }

                            if (dupEvent == false)
                                SelectNewPFServices.lvSelectObject.Items.Add(lvItem);

                        }

                        // Stored codes that found no list entry go into the dialog's grid with
                        // their descriptions, so they can be kept even when they did not occur in
                        // the last 24 hours.
                        foreach (DataRow row in dsNodeWatch.tbl_EventLog.Select("ELPId=" + ELPId.ToString(), "", DataViewRowState.CurrentRows))
                        {
                            dupEvent = false;
                            foreach (var item in SelectNewPFServices.lvSelectObject.Items)
                            {
                                if (((ListViewItem)item).SubItems[1].Text == row["ExcludeEventID"].ToString())
                                {
                                    dupEvent = true;
                                }
                            }

                            if (dupEvent == false)
                                SelectNewPFServices.DataGridViewEventID.Rows.Add(row["ExcludeEventID"].ToString(), row["Description"].ToString());

                        }
                        // Shrinks the list to make room for the grid, which is hidden by default
                        // in the other modes.
                        SelectNewPFServices.lvSelectObject.Height = 313;
                        SelectNewPFServices.DataGridViewEventID.Visible = true;
                        SelectNewPFServices.ServiceOK = false;
                        SelectNewPFServices.Caller = "EventLog";
                        SelectNewPFServices.ShowDialog();

                        if (SelectNewPFServices.ServiceOK)
                        {

                            // Select returns an array of rows, so deleting rows inside this loop
                            // does not disturb it, and CurrentRows leaves out rows already
                            // deleted.
                            foreach (DataRow row in dsNodeWatch.tbl_EventLog.Select("ELPId=" + ELPId.ToString(), "", DataViewRowState.CurrentRows))
                            {
                                dupEvent = false;
                                // A checked item with the stored code keeps the row as it is.
                                // Blanking the item's code stops the add step from adding the code
                                // again.
                                foreach (ListViewItem item in SelectNewPFServices.lvSelectObject.CheckedItems)
                                {
                                    if (item.SubItems[1].Text == row["ExcludeEventID"].ToString())
                                    {
                                        item.SubItems[1].Text = "";
                                        dupEvent = true;
                                        break;
                                    }
                                }

                                // A grid row with the stored code keeps the row and replaces its
                                // Description with the grid text, or with empty text when the cell
                                // is null. The cell is blanked so the final loop skips it.
                                foreach (DataGridViewRow rowg in SelectNewPFServices.DataGridViewEventID.Rows)
                                {
                                    if (rowg.Cells[0].Value != null && rowg.Cells[0].Value.ToString().Trim() == row["ExcludeEventID"].ToString())
                                    {
                                        rowg.Cells[0].Value = "";
                                        string description = rowg.Cells[1].Value == null ? "" : rowg.Cells[1].Value.ToString(); 
                                        row["Description"] = description;
                                        dupEvent = true;
                                        break;
                                    }
                                }

                                // A stored code found neither among the checked items nor in the
                                // grid is deleted by its Id.
                                if (dupEvent == false)
                                    dsNodeWatch.tbl_EventLog.Rows.Find(int.Parse(row["Id"].ToString())).Delete();
                            }



                            //Hinzufügen                            
                            foreach (ListViewItem item in SelectNewPFServices.lvSelectObject.CheckedItems)
                            {
                                // Checked items whose code was not blanked are new. The row gets
                                // null, IPId, NodeID, true, the code, "", ELPId, and the item's
                                // SourceName in the last column.
                                if (item.SubItems[1].Text != "")
                                {
                                    dsNodeWatch.tbl_EventLog.Rows.Add(null,IPId,NodeID,true,item.SubItems[1].Text, "", ELPId, item.SubItems[2].Text);
                                }
                            }



                            //Eintrag in die Spalte Description
                            foreach (DataGridViewRow rowg in SelectNewPFServices.DataGridViewEventID.Rows)
                            {
                                // Grid entries with a non-blank code become new rows unless a
                                // current row of this protocol already has that code. The check
                                // sees the rows just added from the list, so a code both checked
                                // and typed into the grid is stored once. Example: stored 100, 200
                                // and 300; 100 and 400 checked; grid holds 200 "disk" and 500 "x".
                                // Then 100 is kept, 200 gets "disk", 300 is deleted, and 400 and
                                // 500 are added.
                                if (rowg.Cells[0].Value != null && rowg.Cells[0].Value.ToString().Trim() != string.Empty)
                                {
                                    dupEvent = false;
                                    foreach (DataRow row in dsNodeWatch.tbl_EventLog.Select("ELPId=" + ELPId.ToString(), "", DataViewRowState.CurrentRows))
                                    {
                                        if (rowg.Cells[0].Value.ToString() == row["ExcludeEventID"].ToString())
                                        {
                                            dupEvent = true;
                                            break;
                                        }
                                    }


                                    if (dupEvent == false)
                                    {
                                        string description = rowg.Cells[1].Value == null ? "" : rowg.Cells[1].Value.ToString();
                                        dsNodeWatch.tbl_EventLog.Rows.Add(null, IPId, NodeID, true, rowg.Cells[0].Value.ToString(), "", ELPId, description);
                                    }
                                }
                            }


                            // Empties the dialog's returned list; the event reconcile works from
                            // the list view and grid directly.
                            SelectNewPFServices.svcList = new string[0];

                        }
                    }


                    // Releases the dialog once the checked items and grid rows have been read.
                    SelectNewPFServices.Dispose();

                }                                                    //End Server
            }                                                    //End WMI
        }
        #endregion

    }
}
