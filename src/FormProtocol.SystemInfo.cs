/*
 * Reads hardware, session, OS, disk, network, service, share and profile data from a remote
 * Windows node over WMI and lays the results out on the form. One long method runs a fixed
 * sequence of WQL queries through the shared Scope, Query and Searcher fields, each query
 * replacing the last. A running vertical position (vpos) stacks each label and control below the
 * one before it, and yOffset, taken from a grid's design-time height, is reused as the per-row
 * height for later grids. Several sections depend on earlier ones: the RAM chart uses total memory
 * and lblRAM's position, and the disk grid marks the system drive found by the OS query. An
 * exception from any query ends the whole sequence in one catch, leaving the sections filled so
 * far in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Collections.Generic;
namespace NodeWatch
{
	public partial class FormProtocol : Form
	{
		#region FormEvents

		/// <summary>
		/// Fills the system-info view for NodeAddress. Nothing is queried unless openConnection
		/// succeeds on a scope built for the node's root\CIMV2 namespace.
		/// </summary>
		private void loadSystemInfo()
		{
			// Set before any query runs, so the flag stays true even when the connection fails or
			// a query throws partway through.
			blSystemInfoLoaded    = true;
						
			// Controls are placed at absolute Top values computed below, so scrolling is switched
			// off while the layout is built.
			AutoScroll            = false; 
			// Running Y coordinate for the next section. Each section sets its controls' Top to
			// vpos and then advances it past them.
			int vpos              = 0;
			// Stays 0 when the RDP grid is hidden. From the disk section on, it always holds the
			// disk grid's design-time height and serves as one row's height for the later grids.
			int yOffset           = 0;

			// Only the normal end of the try block sets the cursor back to the default.
			Cursor                = Cursors.WaitCursor;
			lblTitle.Text         = this.NodeAddress;
			clPortscan portscan   = new clPortscan();
			// Scope is a field shared with openConnection, which takes it and NodeAddress by ref
			// and may replace either before the queries use them.
			Scope                 = new ManagementScope(String.Format(@"\\{0}\root\CIMV2", NodeAddress), connection);
			if (openConnection(ref Scope, ref NodeAddress))
			{
				try
				{
					string username    = string.Empty;
					// Shown in txtUser when Win32_ComputerSystem reports no UserName, meaning
					// nobody is logged on at the console.
					string lockState   = "Keine lokale Anmeldung";
					string lockStatus  = string.Empty;
					Query              = new ObjectQuery("SELECT UserName FROM Win32_ComputerSystem ");
					Searcher           = new ManagementObjectSearcher(Scope, Query);
					// Only one Win32_ComputerSystem instance is expected. If UserName is set, the
					// node is reported as locked or active depending on whether a LogonUI.exe
					// process exists.
					foreach(ManagementObject WmiObject in Searcher.Get())
					{
						if (WmiObject["UserName"] != null)
						{
							lockState  = WmiObject["UserName"].ToString();
							// A running LogonUI.exe is taken to mean the logged-on session is
							// showing the lock screen, so any match sets the locked status.
							Query      = new ObjectQuery("SELECT Name FROM Win32_Process WHERE Name = 'LogonUI.exe' ");
							Searcher   = new ManagementObjectSearcher(Scope, Query);
							if (Searcher.Get().Count > 0)
							{
								lockStatus  = "- PC gesperrt -";
							}
							else
							{
								lockStatus  = "- aktiv -";
							}
						}
						else
						{
							// With no console user, the workstation label is hidden, and
							// txtWorkstate later receives the empty lockStatus.
							lblWorkstation.Visible  = false;
						}
					}

					// Maximum number of visible rows for a height-capped grid. It is reused for
					// the services and profile grids.
					int rowcount   = 8;
					string[] tmp   = new string[2];
					// RDP sessions are found by joining three queries: logon session to account,
					// process to logon session, then rdpclip.exe processes looked up by their
					// handle.
					username       = "";

					// Get RDP-Users

					//Mapping table  (Dependent to Antecedent)
					Dictionary<string, string> Depen2Ant  = new Dictionary<string, string>();
					// Win32_LoggedOnUser links an account (Antecedent) to a logon session
					// (Dependent). Both come back as WMI object path strings that are parsed
					// below.
					Query                                 = new ObjectQuery("SELECT * FROM Win32_LoggedOnUser ");
					Searcher                              = new ManagementObjectSearcher(Scope, Query);
					foreach (ManagementObject objectShare in Searcher.Get())
					{
						// Antecedent is a path such as ...Win32_Account.Domain="D",Name="U".
						// Cutting after the last "Domain=" and removing quotes gives D,Name=U, and
						// replacing ",Name=" with a backslash gives D\U.
						string keyAntecedent  = objectShare["Antecedent"].ToString();
						string deKeyDependent = objectShare["Dependent"].ToString();
						keyAntecedent         = keyAntecedent.Substring(keyAntecedent.LastIndexOf("Domain=") + 7).Replace("\"", "");
						keyAntecedent         = keyAntecedent.Replace(",Name=", "\\").Replace("\"", "");
						// The Dependent path ends with the session key, so the text after its last
						// '=' with quotes removed is the logon id used as the dictionary key.
						deKeyDependent        = deKeyDependent.Substring(deKeyDependent.LastIndexOf("=") + 1).Replace("\"", "");
						// Dictionary.Add throws on a repeated logon id. That exception ends the
						// whole method through the outer catch.
						Depen2Ant.Add(deKeyDependent, keyAntecedent);
						System.Console.WriteLine(deKeyDependent + "\t\t" + keyAntecedent);
					}

					//Mapping table  (Dependent to Antecedent)
					Dictionary<string, string> Antece2Dep = new Dictionary<string, string>();
					// Win32_SessionProcess links a logon session (Antecedent) to a process
					// (Dependent). The result maps process handle to the account name found in the
					// first table.
					Query                                 = new ObjectQuery("SELECT * FROM Win32_SessionProcess ");
					Searcher                              = new ManagementObjectSearcher(Scope, Query);
					foreach (ManagementObject objectShare in Searcher.Get())
					{
						string keyAntecedent  = objectShare["Antecedent"].ToString();
						string deKeyDependent = objectShare["Dependent"].ToString();
						// Here the Antecedent is the session path, so its trailing value is a
						// logon id that matches a Depen2Ant key.
						keyAntecedent         = keyAntecedent.Substring(keyAntecedent.LastIndexOf("=") + 1).Replace("\"", "");
						deKeyDependent        = deKeyDependent.Substring(deKeyDependent.LastIndexOf("=") + 1).Replace("\"", "");

						string keyName        = "";
						// When the session has no entry in Depen2Ant, TryGetValue leaves keyName
						// null, and the process is still added with a null account.
						Depen2Ant.TryGetValue(keyAntecedent, out keyName);
						Antece2Dep.Add(deKeyDependent, keyName);
					}
					// Each rdpclip.exe process is treated as one remote desktop session. Its
					// Handle is the process key built in Antece2Dep.
					Query     = new ObjectQuery("SELECT Name, Handle, CreationDate FROM Win32_Process WHERE Name like '%rdpclip.exe%' ");
					Searcher  = new ManagementObjectSearcher(Scope, Query);
					foreach (ManagementObject objectShare in Searcher.Get())
					{
						string tName  = "";
						// An unknown handle leaves tName null, so the user cell of that row stays
						// empty.
						Antece2Dep.TryGetValue(objectShare["Handle"].ToString(), out tName);
						tmp[0]        = tName;
						// CreationDate is a WMI CIM datetime string. ManagementDateTimeConverter
						// turns it into a DateTime, which is then formatted with the local
						// culture.
						tmp[1]        = System.Management.ManagementDateTimeConverter.ToDateTime(objectShare["CreationDate"].ToString()).ToString();
						dgvRDP.Rows.Add(tmp[0], tmp[1]);
					}
					if (dgvRDP.RowCount == 0)
					{
						dgvRDP.Visible  = false;
					}
					else
					{
						// The RDP grid shows at most 8 rows. Its design-time height is taken as
						// one row's height: with 3 sessions and 22 px, the height becomes (3+1)*22
						// = 88 to fit the header plus 3 rows.
						rowcount          = (dgvRDP.RowCount <= 8 ? dgvRDP.RowCount : 8);
						dgvRDP.Visible    = true;
						yOffset           = dgvRDP.Height;
						dgvRDP.Height     = (rowcount + 1) * yOffset;
						// The next section starts one row height below the grid.
						vpos              = dgvRDP.Top + dgvRDP.Height + yOffset;
					}
					Antece2Dep.Clear();
					Depen2Ant.Clear();
					Antece2Dep  = null;
					Depen2Ant   = null;

					txtUser.Text            = lockState;
					// Leaves room for the user and work-state fields, which keep their designer
					// positions.
					vpos                   += 35;

					txtWorkstate.Text       = lockStatus;

					Query                   = new ObjectQuery("SELECT IdentifyingNumber, Vendor, UUID, Name FROM Win32_ComputerSystemProduct ");
					Searcher                = new ManagementObjectSearcher(Scope, Query);
 
					string vendor           = "";
					string serial           = "";
					string uuid             = "";
					string name             = "";
					// The vendor values come from the last returned instance. When the scope is
					// not connected or there are no rows, a message box is shown and the fields
					// stay empty.
					if (Searcher.Scope.IsConnected && Searcher.Get().Count > 0)
					{
						foreach(ManagementObject WmiObject in Searcher.Get())
						{
							serial  = WmiObject["IdentifyingNumber"].ToString();
							vendor  = WmiObject["Vendor"].ToString();
							uuid    = WmiObject["UUID"].ToString();
							name    = WmiObject["Name"].ToString();
						}
					}
					else
					{
						MessageBox.Show("Die Herstellerinformation von " + NodeAddress + "konnte nicht abgerufen werden!");
					}
					txtVendor.Text          = vendor;
					txtSerial.Text          = serial;
					txtUUID.Text            = uuid;
					txtName.Text            = name;
					// Each label and its text box share one Top. The rows are 25 px apart, and the
					// second increment after the name row leaves a blank gap before the CPU
					// section.
					lblVendor.Top           = txtVendor.Top   = (vpos);
					vpos                   += 25;
					lblSerial.Top           = txtSerial.Top   = (vpos);
					vpos                   += 25;
					lblUUID.Top             = txtUUID.Top     = (vpos);
					vpos                   += 25;
					lblName.Top             = txtName.Top     = (vpos);
					vpos                   += 25;
					vpos                   += 25;


					Query                   = new ObjectQuery("SELECT Name FROM Win32_Processor ");
					Searcher                = new ManagementObjectSearcher(Scope, Query);
					string cpu              = "";
					// With several processors, the Name of the last one returned is shown.
					if (Searcher.Scope.IsConnected && Searcher.Get().Count > 0)
					{
						foreach(ManagementObject WmiObject in Searcher.Get())
						{
							cpu             = WmiObject["Name"].ToString();
						}
					}
					else
					{
						MessageBox.Show("Die CPU-Information von " + NodeAddress + "konnte nicht abgerufen werden!");
					}
					txtCPU.Text             = cpu;
					lblCPU.Top              = txtCPU.Top           = (vpos);
					vpos                   += 25;


					Query                   = new ObjectQuery("SELECT * FROM Win32_PhysicalMemoryArray ");
					Searcher                = new ManagementObjectSearcher(Scope, Query);

					int totalNumSlots       = 0;
					// MemoryDevices of every physical memory array is summed into the total slot
					// count that pads the slot string later.
					if (Searcher.Scope.IsConnected && Searcher.Get().Count > 0)
					{
						foreach(ManagementObject WmiObject in Searcher.Get())
						{
							totalNumSlots  += int.Parse(WmiObject["MemoryDevices"].ToString());
						}
						System.Console.WriteLine("Anzahl Slots " + totalNumSlots.ToString());
					}
					else
					{
						MessageBox.Show("Die Speicherinformation von " + NodeAddress + "konnte nicht abgerufen werden!");
					}
					long ttlSySMemGB        = 0;
					long volCapacity        = 0;
					string memslot          = "";
					int memno               = 0;
					int memtag              = 0;
					// Capacity is listed twice in the select list. The loop reads only Capacity
					// and Tag.
					Query                   = new ObjectQuery("SELECT Capacity, Tag, Capacity FROM Win32_PhysicalMemory ");
					Searcher                = new ManagementObjectSearcher(Scope, Query);
					foreach (ManagementObject WmiObject in Searcher.Get())
					{
						// A module whose Capacity is null is counted with 0 bytes, so it appears
						// as "(0)" in the slot string.
						if (WmiObject["Capacity"] == null)
						{
							volCapacity  = 0;
						}
						else
						{
							volCapacity  = long.Parse(WmiObject["Capacity"].ToString());
						}

						// memno counts slots already written to memslot, and memtag is the 1-based
						// slot number taken from the module's Tag.
						memno++;
						// The slot number is read from the last two characters of Tag, trimmed.
						// For a tag ending in " 2", this gives 2, plus 1, so memtag is 3.
						memtag    = int.Parse(WmiObject["Tag"].ToString().Substring(WmiObject["Tag"].ToString().Length-2).TrimStart()) + 1;
						// A module without a capacity adds 0 to the total.
						ttlSySMemGB += volCapacity;
						// Writes "(-)" for each empty slot before this module. For example, if the
						// first module has memtag 3, memno goes from 1 to 3 and "(-)(-)" is
						// appended before its size.
						for ( ; memno < memtag; memno++)
						{
							memslot  += "(-)";
						}
						// Integer division shows whole GiB per module: 8589934592 bytes becomes
						// (8), and a 512 MiB module becomes (0).
						memslot  += "(" + (volCapacity / 1024 / 1024/ 1024).ToString() + ")";
					}
					// The byte total is turned into whole GiB only after all modules are summed.
					// Two 4 GiB modules give 8.
					ttlSySMemGB           = ttlSySMemGB / 1024 / 1024 / 1024;
					// Pads the string with "(-)" up to the slot count reported by the arrays.
					// Padding is skipped entirely when that count is above 20.
					for ( ;memno < totalNumSlots && totalNumSlots <= 20; memno++)
					{
						memslot          += "(-)";
					}
					System.Console.WriteLine(ttlSySMemGB.ToString() + " GB\t" + memslot);


					txtRAM.Text             = ttlSySMemGB.ToString() + " GB";
					// The tab separates the slot count from the per-slot string, for example "4
					// \t(8)(-)(8)(-)".
					txtSLOT.Text            = totalNumSlots.ToString() + "   \t" + memslot;

					// lblRAM's Top must be set here, before the operating system loop, because the
					// memory bar chart created there is positioned from lblRAM.Location.Y.
					lblRAM.Top              = txtRAM.Top  = (vpos);
					vpos                   += 25;

					lblSlots.Top            = txtSLOT.Top = (vpos);
					vpos                   += 25;
					// Two increments leave a blank gap before the run-time row.
					vpos                   += 25;

					string bios             = "";
					Query                   = new ObjectQuery("SELECT Caption FROM Win32_BIOS ");
					Searcher                = new ManagementObjectSearcher(Scope, Query);
					// Only the Caption of the last BIOS instance returned is kept.
					foreach (ManagementObject WmiObject in Searcher.Get())
					{
						if (WmiObject["Caption"] == null)
						{
							bios                = "";
						}
						else
						{
							bios                = WmiObject["Caption"].ToString();
						}
					}
					System.Console.WriteLine(bios);

					string os               = "";
					string os_version       = "";
					string os_build         = "";
					string processes        = "";
					string bootTime         = "";
					string localTime        = "";
					string ramFree          = "";
					string ramUsed          = "";

					// SystemDrive read here is later compared with each logical disk's DeviceID to
					// mark the system drive, so this query must run before the disk section.
					Query                   = new ObjectQuery("SELECT Caption, BuildNumber, NumberOfProcesses, NumberOfProcesses, NumberOfUsers, OSArchitecture, SystemDrive, LastBootUpTime, LocalDateTime, FreePhysicalMemory FROM Win32_OperatingSystem ");
					Searcher                = new ManagementObjectSearcher(Scope, Query);
					string temp_SystemDrive = "";
					string temp_OSArch      = "";
					foreach (ManagementObject WmiObject in Searcher.Get())
					{
						os              = WmiObject["Caption"].ToString();
						os_build        = WmiObject["BuildNumber"].ToString();
						processes       = WmiObject["NumberOfProcesses"].ToString();
						string tmpUsers = WmiObject["NumberOfUsers"].ToString();
						temp_OSArch     = WmiObject["OSArchitecture"].ToString();
						temp_SystemDrive= WmiObject["SystemDrive"].ToString();

						// Both times are raw CIM datetime strings (yyyyMMddHHmmss followed by
						// fractional seconds and an offset). They are parsed by position further
						// down.
						bootTime  = WmiObject["LastBootUpTime"].ToString();
						localTime = WmiObject["LocalDateTime"].ToString();

						// Get free memory space
						ramFree          = Math.Round(double.Parse(WmiObject["FreePhysicalMemory"].ToString()) / 1024 / 1024, 1).ToString();
						// Used RAM is the installed whole-GiB total minus free memory. With 8 GB
						// installed and 2.0 free, it shows 6.
						ramUsed          = (ttlSySMemGB - Math.Round(double.Parse(WmiObject["FreePhysicalMemory"].ToString()) / 1024 / 1024, 1)).ToString();

						// A horizontal bar for memory use is drawn on panel2 to the right of the
						// RAM row.
						drawBarChart tstChart = new drawBarChart(panel2, "Power");

						// Outside border only
						tstChart.Style = BarChartStyle.AussenRahmen;

						// Horizontals
						tstChart.Direction = BarChartDirection.Horizontal;

						//Position
						tstChart.Location(new System.Drawing.Point(535, lblRAM.Location.Y + 2));

						// Groesse
						tstChart.Size(new Size(100,  14));

						// The scale is hundredths of a GB. With 8 GB, MaxValue is 800.
						tstChart.MaxValue  = (int)ttlSySMemGB * 100;

						tstChart.Visible   = true;
						// Free memory is rounded to two decimals here, unlike the one decimal
						// shown in text. With 8 GB and 2.00 free, the value is 600 out of 800.
						tstChart.Value     = (int)((ttlSySMemGB - Math.Round(double.Parse(WmiObject["FreePhysicalMemory"].ToString()) / 1024 / 1024, 2)) * 100);
						tstChart.Draw();
					}
					txtRAM.Text      = txtRAM.Text;
					txtRAMused.Text  = ramUsed + " GB";
					txtRAMfree.Text  = ramFree + " GB";
					txtRAMused.Top   = txtRAM.Top;
					txtRAMfree.Top   = txtRAM.Top;

					// Rearranges the CIM string by position into dd.MM.yyyy HH:mm. For example,
					// 20240131083000... becomes 31.01.2024 08:30.
					string bT    = bootTime.Substring(6, 2) + "." + bootTime.Substring(4, 2) + "." + bootTime.Substring(0, 4) + " " + bootTime.Substring(8, 2)  + ":" + bootTime.Substring(10, 2);
					string uzT   = localTime.Substring(6, 2) + "." + localTime.Substring(4, 2) + "." + localTime.Substring(0, 4) + " " + localTime.Substring(8, 2)  + ":" + localTime.Substring(10, 2);
					System.Console.WriteLine((DateTime.ParseExact(localTime.Substring(0, 14), "yyyyMMddHHmmss", null) - DateTime.ParseExact(bootTime.Substring(0, 14), "yyyyMMddHHmmss", null)).TotalHours.ToString());
					int minutes  = (int)(DateTime.ParseExact(localTime.Substring(0, 14), "yyyyMMddHHmmss", null) - DateTime.ParseExact(bootTime.Substring(0, 14), "yyyyMMddHHmmss", null)).TotalHours;
					    // Uptime in whole minutes is the node's local time minus its last boot
					    // time, both parsed from their first 14 characters.
					    minutes  = (int)(DateTime.ParseExact(localTime.Substring(0, 14), "yyyyMMddHHmmss", null) - DateTime.ParseExact(bootTime.Substring(0, 14), "yyyyMMddHHmmss", null)).TotalMinutes;
					System.Console.WriteLine(minutes.ToString());
					// Splits the minutes into days, hours and minutes. For example, 1565 minutes
					// gives 1 day (1440), and the remaining 125 gives 2 hours and 5 minutes.
					int dayInMin = (int)(minutes / 60 / 24);
					int hoInMin  = (int)((minutes - dayInMin * 24 * 60) / 60);
					int miInMin  = (minutes - dayInMin * 24 * 60) - (hoInMin * 60);
					System.Console.WriteLine("Tage: " + dayInMin.ToString() + " \t\t Stunden: " + hoInMin.ToString());
					txtRunTime.Text  = "Tage: " +  dayInMin.ToString() + " \t\t Stunden: " + hoInMin.ToString() + " \t\t Minuten: " + miInMin.ToString() + "\t\t(seit: " + bT + ")";
					// The run-time row takes the slot that was kept after the RAM rows. The two
					// increments after it leave a gap before the BIOS row.
					lblRunTime.Top   = txtRunTime.Top  = (vpos);
					vpos            += 25;
					vpos            += 25;

					txtBios.Text     = bios;
					lblBios.Top      = txtBios.Top    = (vpos);
					vpos            += 25;

					// The OS line is assembled as caption (architecture) - version (build).
					txtOS.Text       = os + " (" + temp_OSArch + ") - " + os_version + " (" + os_build + ")";
					lblOS.Top        = txtOS.Top      = (vpos);
					vpos            += 25;

					txtProzesse.Text = processes;
					lblProzesse.Top  = txtProzesse.Top= (vpos);
					vpos            += 25;
					// Two increments leave a gap before the disk grid.
					vpos            += 25;


					double totalGB        = 0;
					double freeGB         = 0;
					double usedGB         = 0;
					rowcount              = 8;
					string title          = "";
					string device         = "";
					string colName        = "";
					string sysMarker      = "";
					tmp                   = new string[7];
					title                 = "";
					// The numeric columns are right-aligned and the bar-chart column is centered.
					// These columns are looked up by name, so the disk grid must define Size,
					// Used, Free and Image.
					dgvDisks.Columns["Size"].HeaderCell.Style.Alignment    = DataGridViewContentAlignment.MiddleRight;
					dgvDisks.Columns["Used"].HeaderCell.Style.Alignment    = DataGridViewContentAlignment.MiddleRight;
					dgvDisks.Columns["Free"].HeaderCell.Style.Alignment    = DataGridViewContentAlignment.MiddleRight;
					dgvDisks.Columns["Image"].HeaderCell.Style.Alignment   = DataGridViewContentAlignment.MiddleCenter;
					// Logical disks with DriveType 4 are left out of the query.
					Query                 = new ObjectQuery("SELECT FreeSpace, Size, Description, FileSystem, DeviceID FROM Win32_LogicalDisk WHERE DriveType <> 4 ");
					Searcher              = new ManagementObjectSearcher(Scope, Query);
					foreach(ManagementObject objectShare in Searcher.Get())
					{
						tmp[0]             = "";
						tmp[1]             = "";
						tmp[2]             = "";
						tmp[3]             = "";
						tmp[4]             = "";
						tmp[5]             = "";
						tmp[6]             = "";
						if (objectShare["FreeSpace"] == null)
						{
							freeGB         = 0;
						}
						else
						{
							// Bytes are divided down to GB with one decimal. A null FreeSpace or
							// Size counts as 0.
							freeGB         = Math.Round(double.Parse(objectShare["FreeSpace"].ToString()) / 1024 / 1024 / 1024, 1);
						}
						string freeSp      = freeGB.ToString("0.0");

						if (objectShare["Size"] == null)
						{
							totalGB        = 0;
						}
						else
						{
							totalGB        = Math.Round(double.Parse(objectShare["Size"].ToString()) / 1024 / 1024 / 1024, 1);
						}
						string sizeSp      = totalGB.ToString("0.0");

						// Used space is derived from the two rounded values. With 100.0 GB total
						// and 70.0 free, it is 30.0.
						usedGB             = totalGB - freeGB;
						string usedSp      = usedGB.ToString("0.0");

						string description = objectShare["Description"].ToString();
						string filesystem  = "";

						if (objectShare["FileSystem"] == null)
						{
							filesystem = "";
						}
						else
						{
							filesystem = "(" + objectShare["FileSystem"].ToString() + ")";
						}

						// Build DeviceID
						device             = objectShare["DeviceID"].ToString();
						colName            = objectShare["DeviceID"].ToString();
						// The drive whose DeviceID equals the OS SystemDrive gets " *" in the
						// console title and "*" in its own column.
						if (objectShare["DeviceID"].ToString() == temp_SystemDrive)
						{
							device        += " *";
							sysMarker      = "*";
						}
						else
						{
							sysMarker      = "";
						}

						// Anzeigen
						// Listzeile zusammengefasst
						title              = device + "\tFree: " + freeSp + " GB \tSize: " + sizeSp + " GB \t" + description + " " + filesystem;
						System.Console.WriteLine(title);


						// Grafik bauen
						int chartWidth = 100;
						int chartHeight = 14;
						// The bar value is the used percentage, truncated. A disk whose size is 0
						// gets 100, but it receives a blank image rather than a bar.
						int BarchartVal = (totalGB == 0 ? 100 : (int)((usedGB / totalGB) * 100));
						Bitmap barChart;
						// den schwarze Rand etwas heller machen (Weiß)
						if (totalGB == 0) {
							// A 1x1 white image still gives the Image cell a bitmap when the size
							// is unknown.
							barChart = new Bitmap(1, 1);
							barChart.SetPixel(0, 0, Color.White);
						} else {
							// A 100x14 bitmap where each column is one percent. Rows 0-2 and 11-13
							// are white margins, and rows 3-10 hold the bar, darker in the top
							// half and lighter in the bottom half.
							barChart = new Bitmap(chartWidth, chartHeight);
							for (int i = 0; i < chartWidth; i++)
							{
								barChart.SetPixel(i,	0, Color.White);
								barChart.SetPixel(i,	1, Color.White);
								barChart.SetPixel(i,	2, Color.White);
								for (int j = 3; j < 11; j++)
								
								{
									// Columns above the used percentage are drawn in greens as
									// free space, and the rest in reds. At 30% used, columns 0-30
									// are red and 31-99 green.
									if (i > BarchartVal) {
										if (j < 7) {
											barChart.SetPixel(i, j, Color.ForestGreen);
										} else {
											barChart.SetPixel(i, j, Color.Lime);
										}
								
									} else {
										if (j < 7) {
											barChart.SetPixel(i, j, NodeBackColor.ChartRed);
										} else {
											barChart.SetPixel(i, j, NodeBackColor.ChartRed2);
										}						
									}
								}
								barChart.SetPixel(i,	11, Color.White);
								barChart.SetPixel(i,	12, Color.White);
								barChart.SetPixel(i,	13, Color.White);
							}
						}

						tmp[0]             = colName;
						tmp[1]             = sysMarker;
						tmp[2]             = sizeSp + " GB";
						tmp[3]             = usedSp + " GB";
						tmp[4]             = freeSp + " GB";

						tmp[5]             = description;
						tmp[6]             = filesystem;

						// The bitmap goes into the fifth column, between the used and free values,
						// so the cell order must match the grid's column order.
						dgvDisks.Rows.Add(tmp[0], tmp[1], tmp[2], tmp[3], barChart, tmp[4], tmp[5], tmp[6]);
					}

					lblDisks.Top             = vpos;
					dgvDisks.Top             = vpos;
					// From here on, yOffset is the disk grid's design-time height and serves as
					// the row height for all following grids.
					yOffset                  = dgvDisks.Height;
					// Unlike the RDP, services and profile grids, the disk grid is not capped at 8
					// rows and grows to fit every disk.
					dgvDisks.Height          = (dgvDisks.RowCount + 1) * yOffset;
					vpos                     = dgvDisks.Top + dgvDisks.Height + yOffset;
					device                   = "";

					int nwLine               = 0;
					title                    = "";
					tmp                      = new string[4];
					// Only adapters with IP enabled are listed. Each one adds one grid row per
					// address.
					Query                    = new ObjectQuery("Select MACAddress, IPAddress From Win32_NetworkAdapterConfiguration Where IPEnabled = True ");
					Searcher                 = new ManagementObjectSearcher(Scope, Query);
					foreach(ManagementObject objectShare in Searcher.Get())
					{
						// The first row of each adapter gets title in column 0, which is always
						// empty here. Column 0 is cleared after each added row anyway.
						tmp[0]               = title;
						tmp[1]               = "";
						tmp[2]               = "";
						tmp[3]               = "";
						string macAddress    = objectShare["MACAddress"].ToString();
						device               = "MAC: " + macAddress;
						if (objectShare != null)
						{
							// IPAddress is a string array holding every address bound to the
							// adapter. Each address becomes its own row, repeating the MAC.
							string[] addresses = (string[]) objectShare["IPAddress"];
							int i = 0;
							foreach (string ip in addresses)
							{
								tmp[1]       = macAddress;
								tmp[2]       = ip;
								tmp[3]       = "";
								i++;
								// A string[] is accepted as the params object[] of Rows.Add, so
								// each element becomes one cell.
								dgvNetwork.Rows.Add(tmp);
								tmp[0]       = "";
							}
							System.Console.WriteLine(device);
						}
					}

					//Gateway
					string gateway           = "";
					Query                    = new ObjectQuery("SELECT NextHop FROM Win32_IP4RouteTable WHERE Destination = '0.0.0.0' ");
					Searcher                 = new ManagementObjectSearcher(Scope, Query);
					foreach(ManagementObject objectShare in Searcher.Get())
					{
						gateway              = objectShare["NextHop"].ToString();
					}
					System.Console.WriteLine(gateway);
					tmp[0]                   = "";
					tmp[1]                   = "";
					tmp[2]                   = "";
					tmp[3]                   = "";
					// An all-empty row separates the adapter rows from the default-gateway row.
					dgvNetwork.Rows.Add(tmp);
					tmp[0]                   = "Standard GW";
					tmp[1]                   = "";
					tmp[2]                   = gateway;
					tmp[3]                   = "";
					dgvNetwork.Rows.Add(tmp);
					lblNetwork.Top           = vpos;
					dgvNetwork.Top           = vpos;
					// Row height comes from the disk grid, and this grid is also uncapped.
					dgvNetwork.Height        = (dgvNetwork.RowCount + 1) * yOffset;
					vpos                     = dgvNetwork.Top + dgvNetwork.Height + yOffset;


					// DGV Services
					tmp                      = new string[12];
					string[] tmpUser         = new string[3];
					title                    = "";
					// Lists services that are running or have a start mode beginning with Auto,
					// which covers automatic and delayed automatic starts.
					Query                    = new ObjectQuery("SELECT Caption, Description, DisplayName, ErrorControl, Name, PathName, ProcessId, Started, StartMode, StartName, State, Status FROM Win32_Service where State = 'Running' or StartMode like 'Auto%' ");
					Searcher                 = new ManagementObjectSearcher(Scope, Query);
					string service           = "";
					foreach (ManagementObject objectShare in Searcher.Get())
					{
						// idx walks the cells in display order. Each column's header and width are
						// set to match, at index idx-1, right after its cell is filled.
						int idx = 0;

						// Name
						tmp[idx]         = (objectShare["Name"] == null ? "" : objectShare["Name"].ToString()); service = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "Name";
						this.dgvServices.Columns[idx - 1].AutoSizeMode            = DataGridViewAutoSizeColumnMode.NotSet;
						this.dgvServices.Columns[idx - 1].Width                   = 120;
				
						// DisplayName
						tmp[idx]         = (objectShare["DisplayName"] == null ? "" : objectShare["DisplayName"].ToString()); string dispname = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "DisplayName";
						this.dgvServices.Columns[idx - 1].AutoSizeMode            = DataGridViewAutoSizeColumnMode.NotSet;
						this.dgvServices.Columns[idx - 1].Width                   = 120;

						// PathName
						tmp[idx]         = (objectShare["PathName"] == null ? "" : objectShare["PathName"].ToString()); string pathname = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "Pfad";
						// The path column fills the remaining width, while the name columns keep a
						// fixed width of 120.
						this.dgvServices.Columns[idx - 1].AutoSizeMode            = DataGridViewAutoSizeColumnMode.Fill;

						// Caption
						tmp[idx]         = (objectShare["Caption"] == null ? "" : objectShare["Caption"].ToString()); string caption = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "Caption";

						// Description
						tmp[idx]         = (objectShare["Description"] == null ? "" : objectShare["Description"].ToString()); string desc = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "Description";
				
						// ErrorControl
						tmp[idx]         = (objectShare["ErrorControl"] == null ? "" : objectShare["ErrorControl"].ToString()); string error = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "ErrorControl";
				
						// ProcessId
						tmp[idx]         = (objectShare["ProcessId"] == null ? "" : objectShare["ProcessId"].ToString()); string pid = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "ProcessID";
						this.dgvServices.Columns[idx - 1].Width                   = 80;
				
						// StartMode
						tmp[idx]         = (objectShare["StartMode"] == null ? "" : objectShare["StartMode"].ToString()); string startmode = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "StartMode";
						this.dgvServices.Columns[idx - 1].Width                   = 100;
				
						// StartName
						tmp[idx]         = (objectShare["StartName"] == null ? "" : objectShare["StartName"].ToString()); string startname = tmp[idx]; idx = idx + 1;
						this.dgvServices.Columns[idx - 1].HeaderText              = "StartName";
						this.dgvServices.Columns[idx - 1].Width                   = 160;

						// Nine of the twelve slots are filled. The last three stay null because
						// tmp is a new array.
						this.dgvServices.Rows.Add(tmp);

						// A service is listed separately when its account looks like a named user:
						// it contains this machine's own user domain followed by a backslash or
						// dot, contains an @, or is a local .\ account.
						if (startname.ToUpper().Contains(System.Environment.UserDomainName.ToUpper() + "\\") ||
							startname.ToUpper().Contains(System.Environment.UserDomainName.ToUpper() + ".") ||
							startname.ToUpper().Contains("@") ||
							startname.ToUpper().Contains("@" + System.Environment.UserDomainName.ToUpper()) ||
							startname.ToUpper().Contains(@".\"))     // Service is running as user
						{
							System.Console.WriteLine(service + "\t\t" + startname);
							int idx2 = 0;
							// tmpUser holds service name, display name and account, in the order
							// of the dgvServiceUser columns set up alongside.
							tmpUser[idx2++] = service;
							this.dgvServiceUser.Columns[idx2 - 1].HeaderText        = "ServiceName";
							this.dgvServiceUser.Columns[idx2 - 1].AutoSizeMode      = DataGridViewAutoSizeColumnMode.NotSet;
							this.dgvServiceUser.Columns[idx2 - 1].Width             = 220;
							tmpUser[idx2++] = dispname;
							this.dgvServiceUser.Columns[idx2 - 1].HeaderText        = "DisplayName";
							this.dgvServiceUser.Columns[idx2 - 1].AutoSizeMode      = DataGridViewAutoSizeColumnMode.Fill;
							this.dgvServiceUser.Columns[idx2 - 1].FillWeight        = (float) 50.0;
							this.dgvServiceUser.Columns[idx2 - 1].Width             = 220;
							tmpUser[idx2++] = startname;
							this.dgvServiceUser.Columns[idx2 - 1].HeaderText        = "UserName";
							this.dgvServiceUser.Columns[idx2 - 1].AutoSizeMode      = DataGridViewAutoSizeColumnMode.Fill;
							this.dgvServiceUser.Columns[idx2 - 1].FillWeight        = (float) 50.0;
							this.dgvServiceUser.Columns[idx2 - 1].Width             = 260;
							this.dgvServiceUser.Rows.Add(tmpUser);
						}

					}
					lblServices.Top         = vpos;
					dgvServices.Top         = vpos;
					// The services grid shows at most 8 rows and scrolls beyond that.
					rowcount                = (dgvServices.RowCount <= 8 ? dgvServices.RowCount : 8);
					dgvServices.Height      = (rowcount + 1) * yOffset;
					vpos                    = dgvServices.Top + dgvServices.Height + yOffset;

					// The user-service section is shown only when the grid counts more than one
					// row. Otherwise its label and grid are hidden and vpos is not advanced.
					if (this.dgvServiceUser.RowCount > 1)
					{
						this.lblServiceUser.Top        = vpos;
						this.dgvServiceUser.Top        = vpos;
						this.dgvServiceUser.Height     = (this.dgvServiceUser.RowCount + 1) * yOffset;
						vpos                           = this.dgvServiceUser.Top + this.dgvServiceUser.Height + yOffset;
					}
					else
					{
						this.lblServiceUser.Visible    = false;
						this.dgvServiceUser.Visible    = false;
					}

					//Share
					tmp                      = new string[5];
					Query                    = new ObjectQuery("SELECT AccessMask, AllowMaximum, Caption, Description, InstallDate, MaximumAllowed, Name, Path, Status, Type FROM Win32_Share ");
					Searcher                 = new ManagementObjectSearcher(Scope, Query);
					// Of the share properties, only name, path, caption, MaximumAllowed and status
					// reach the grid, in that order.
					foreach(ManagementObject objectShare in Searcher.Get())
					{
						if (objectShare["AccessMask"] != null)
						{
							string temp_accessmask    = objectShare["AccessMask"].ToString();
						}
						if (objectShare["AllowMaximum"] != null)
						{
							string temp_allowmaximum  = objectShare["AllowMaximum"].ToString();
						}
						string temp_caption  = (objectShare["Caption"] == null ? "" : objectShare["Caption"].ToString());
						if (objectShare["Description"] != null)
						{
							string temp_desc          = objectShare["Description"].ToString();
						}
						if (objectShare["InstallDate"] != null)
						{
							string temp_install       = objectShare["InstallDate"].ToString();
						}
						string temp_allowmax = (objectShare["MaximumAllowed"] == null ? "" : objectShare["MaximumAllowed"].ToString());
						string temp_name     = (objectShare["Name"] == null ? "" : objectShare["Name"].ToString());
						string temp_path     = (objectShare["Path"] == null ? "" : objectShare["Path"].ToString());
						string temp_status   = (objectShare["Status"] == null ? "" : objectShare["Status"].ToString());
						if (objectShare["Type"] != null)
						{
							string temp_type          = objectShare["Type"].ToString();
						}
						tmp[0]               = temp_name;
						tmp[1]               = temp_path;
						tmp[2]               = temp_caption;
						tmp[3]               = temp_allowmax;
						tmp[4]               = temp_status;
						// The cast passes the five strings as separate cell values.
						dgvShares.Rows.Add((object[]) tmp);
					}
					lblShares.Top            = vpos;
					dgvShares.Top            = vpos;
					// The shares grid is sized to all its rows, with no cap.
					dgvShares.Height         = (dgvShares.RowCount + 1) * yOffset;
					vpos                     = dgvShares.Top + dgvShares.Height + yOffset;


					//Profile
					tmp                      = new string[5];
					Query                    = new ObjectQuery("SELECT LastDownloadTime, LastUploadTime, LastUseTime, Loaded, LocalPath, RefCount, RoamingConfigured, RoamingPath, RoamingPreference, SID, Special, Status FROM Win32_UserProfile ");

					Searcher                 = new ManagementObjectSearcher(Scope, Query);
					// Each profile row shows local path, roaming-configured flag, loaded flag, SID
					// and last-use date.
					foreach (ManagementObject objectShare in Searcher.Get())
					{
						if (objectShare["LastDownloadTime"] != null)
						{
							string temp_downloadtime  = objectShare["LastDownloadTime"].ToString();
						}
						if (objectShare["LastUploadTime"] != null)
						{
							string temp_uploadtime    = objectShare["LastUploadTime"].ToString();
						}
						string temp_useTime  = (objectShare["LastUseTime"] == null ? "" : objectShare["LastUseTime"].ToString());
						string temp_loaded   = (objectShare["Loaded"] == null ? "" : objectShare["Loaded"].ToString());
						string temp_localPath   = (objectShare["LocalPath"] == null ? "" : objectShare["LocalPath"].ToString());
						if (objectShare["RefCount"] != null)
						{
							string temp_refCount      = objectShare["RefCount"].ToString();
						}
						string temp_roamConf = (objectShare["RoamingConfigured"] == null ? "" : objectShare["RoamingConfigured"].ToString());
						if (objectShare["RoamingPath"] != null)
						{
							string temp_roamPath      = objectShare["RoamingPath"].ToString();
						}
						if (objectShare["RoamingPreference"] != null)
						{
							string temp_roamPref      = objectShare["RoamingPreference"].ToString();
						}
						string temp_SID      = (objectShare["SID"] == null ? "" : objectShare["SID"].ToString());
						if (objectShare["Special"] != null)
						{
							string temp_special       = objectShare["Special"].ToString();
						}
						if (objectShare["Status"] != null)
						{
							string temp_status        = objectShare["Status"].ToString();
						}
						tmp[0]               = temp_localPath;
						tmp[1]               = temp_roamConf;
						tmp[2]               = temp_loaded;
						tmp[3]               = temp_SID;
						// Only the yyyyMMdd part of LastUseTime is parsed. The date is formatted
						// with the current culture and cut to its first ten characters. An empty
						// value gives an empty cell.
						tmp[4]               = (temp_useTime != "" ? System.DateTime.ParseExact(temp_useTime.Substring(0, 8), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).ToString().Substring(0, 10) : "");
						this.dgvProfile.Rows.Add((object[]) tmp);
					}
					lblProfile.Top           = vpos;
					dgvProfile.Top           = vpos;
					// The profile grid shows at most 8 rows.
					rowcount                 = (dgvProfile.RowCount <= 8 ? dgvProfile.RowCount : 8);
					dgvProfile.Height        = (rowcount + 1) * yOffset;
					vpos                     = dgvProfile.Top + dgvProfile.Height + yOffset;


					//Network Connections
					tmp                      = new string[1];
					Query                    = new ObjectQuery("SELECT PartComponent FROM Win32_SystemNetworkConnections ");
					Searcher                 = new ManagementObjectSearcher(Scope, Query);
					foreach (ManagementObject objectShare in Searcher.Get())
					{
						// PartComponent is an object path string and is shown unparsed, one list
						// item per connection.
						string temp_net      = (objectShare["PartComponent"] == null ? "" : objectShare["PartComponent"].ToString());
						tmp[0]               = temp_net;
						ListViewItem item    = new ListViewItem(tmp);
						lvNetworkConnection.Items.Add(item);
					}
					// The list and its label are shown only with more than one item. Otherwise
					// vpos is left unchanged.
					if (lvNetworkConnection.Items.Count <= 1)
					{
						lvNetworkConnection.Visible  = false;
						lblNetworkConnection.Visible = false;
					}
					else
					{
						lblNetworkConnection.Top = vpos;
						lvNetworkConnection.Top  = vpos;
						// The ListView is sized with the grid row height from the disk section,
						// plus one extra row.
						lvNetworkConnection.Height = (lvNetworkConnection.Items.Count + 1) * yOffset;
						vpos                       = lvNetworkConnection.Top + lvNetworkConnection.Height + yOffset;
					}


					// An empty, disabled label is placed at the final vpos, below the last shown
					// section.
					lblEnde.Visible              = true;
					this.lblEnde.Text            = "";
					this.lblEnde.Enabled         = false;
					this.lblEnde.Top             = vpos;
					this.Cursor                  = Cursors.Default;
				}
				catch (Exception exp)
				{
					// Any exception from a WMI query or from parsing ends the method here with a
					// message box. Sections filled before the failure stay on the form.
					MessageBox.Show("WMI-Funktion steht für dieses Objekt aktuell nicht zur Verfügung!\n\n" + exp.Message);
				}
			}
		}
		#endregion
	}
}
