/*
 * Measures free space on the local fixed disks of a Windows node over WMI and grades each
 * configured drive as OK, Warning or Error against two thresholds, each given in percent, MB, GB
 * or plain bytes. Callers first register rules with addDisk (a DeviceID such as "C:" or the "*"
 * wildcard) and optional exclusions with addExcludedDisk, then call StartCheck with a
 * ManagementScope. StartCheck queries Win32_LogicalDisk and matches each drive to its rule. It
 * writes entries into a working protocol, adds a mail line for each drive under a threshold, and
 * fills a StatusProtocol when one is supplied. However StartCheck exits, its finally block copies
 * the resulting state into Notification, imports the working protocol into the one getProtocol
 * returns, and saves the StatusProtocol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Management;


namespace NodeWatch
{
    /// <summary>
    /// One instance keeps its drive rules, the last Status and its protocols between calls, so
    /// results stay readable through getProtocol and getLowestDiskPercent until the next
    /// StartCheck.
    /// </summary>
    public class clWMICheckDisk
    {
        private enum DriveSize : Int32
        {
            MB = 1024,
            GB = 1048576,
            TB = 1073741824
        }

        /// <summary>
        /// Marks that a check body is running on this instance.
        /// </summary>
        private bool Busy;
        /// <summary>
        /// Cleared when a check starts and set when StartCheck falls into its exception handler.
        /// </summary>
        private bool Aborted;
        /// <summary>
        /// Working values for the drive being graded, reset at each check and overwritten per
        /// drive: sizes in bytes, thresholds scaled to bytes for the comparison and back for
        /// display, and units as byte multipliers (1, 1024², 1024³).
        /// </summary>
        private float FreeDiskSpacePercent;
        private float FreeDiskThreshold1;
        private float FreeDiskUnit1;
        private float FreeDiskThreshold2;
        private float FreeDiskUnit2;
        private float DiskSize;
        private float FreeSize;
        private float Free;

        /// <summary>
        /// ProtocolAtWork collects the entries of the running check; ProtocolResult receives them
        /// in StartCheck's finally block and is what getProtocol hands out.
        /// </summary>
        protocol ProtocolResult = new protocol();
        protocol ProtocolAtWork = new protocol();
        ProtocolElements ProtocolItem = new ProtocolElements();
        /// <summary>
        /// Scope the searcher runs on; StartCheck swaps in the caller's scope whenever one is
        /// passed, otherwise the last one, or this default, stays in use.
        /// </summary>
        ManagementScope Scope = new ManagementScope();
        /// <summary>
        /// Options tried first by openConnection; replaced by the constructor or StartCheck when
        /// they receive non-null options.
        /// </summary>
        ConnectionOptions SetConnectionParameter = new ConnectionOptions();
        /// <summary>
        /// Default target is the loopback address; it goes into the WMI path built by
        /// openConnection and into the error texts.
        /// </summary>
        String NodeAddress = "127.0.0.1";
        /// <summary>
        /// StartCheck returns this same instance, so a caller holding it sees it change on the next
        /// run.
        /// </summary>
        clState Status = new clState();
        /// <summary>
        /// Holds the DeviceID of the drive read last, so the abort message can name the drive being
        /// processed when an exception hit.
        /// </summary>
        String DriveLetter = "";
        /// <summary>
        /// Lowest free percentage among drives that crossed a threshold in the last check; 100
        /// means none did, and a drive reporting no FreeSpace forces it to 0.
        /// </summary>
        float DiskLowestFreeSpacePc = 100;
        String DiskLowestFreeSpaceTxt = "";

        /// <summary>
        /// Five parallel lists filled together by addDisk: index i of each belongs to the same
        /// rule. StartCheck reads all five by the index found in IncludeDriveLetter, so adding to
        /// one list without the others shifts rules or makes ElementAt throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<String> IncludeDriveLetter = new List<string>();
        public List<float> IncludeThreshold1 = new List<float>();
        public List<String> IncludeThreshold1Unit = new List<string>();
        public List<float> IncludeThreshold2 = new List<float>();
        public List<String> IncludeThreshold2Unit = new List<string>();
        /// <summary>
        /// Drive letters skipped even when they match an include entry or the "*" wildcard.
        /// </summary>
        public List<String> ExcludeDriveLetter = new List<string>();
        /// <summary>
        /// Filled by StartCheck: CheckTime, mailmessage with one &lt;br&gt;-terminated line per
        /// problem, LastErrorState from the previous run, then ErrorState and StateColor from the
        /// new Status.
        /// </summary>
        public MailNotification Notification = new MailNotification();

        /// <summary>
        /// A null or empty IPAddress keeps the loopback default and null options keep the
        /// ConnectionOptions created with the field, so both arguments can be left out.
        /// </summary>
        public clWMICheckDisk(string IPAddress = null, ConnectionOptions connectionParameter = null)
        {
            if ((IPAddress != null) && (IPAddress != ""))
            {
                NodeAddress = IPAddress;
            }
            if (connectionParameter != null)
            {
                SetConnectionParameter = connectionParameter;
            }
        }

        /// <summary>
        /// Returns the same protocol object each time; its content is refreshed from ProtocolAtWork
        /// at the end of every StartCheck.
        /// </summary>
        public protocol getProtocol
        {
            get { return ProtocolResult; }
        }

        /// <summary>
        /// Before the first check this is 100; afterwards it is the value left by the last
        /// StartCheck.
        /// </summary>
        public float getLowestDiskPercent
        {
            get { return DiskLowestFreeSpacePc; }
        }

        /// <summary>
        /// Changing the address affects only paths later built by openConnection and the message
        /// texts; a scope already handed to StartCheck keeps its own target.
        /// </summary>
        public String setIPAddress
        {
            get { return NodeAddress; }
            set { NodeAddress = value; }
        }

        /// <summary>
        /// Private setter for the options that openConnection tries first.
        /// </summary>
        private void connectionParameter(ConnectionOptions connectionParameter)
        {
            SetConnectionParameter = connectionParameter;
        }

        /// <summary>
        /// Connects Scope1 to root\CIMV2 on NodeAddress with the configured options; if that throws
        /// for any reason, it retries once on the same path with default ConnectionOptions. Returns
        /// true after the first Connect that succeeds and false only when the retry fails too.
        /// </summary>
        private bool openConnection(ref ManagementScope Scope1)
        {
            try
            {
                // The \\host\root\CIMV2 form targets the standard WMI namespace on NodeAddress.
                Scope1.Path.Path = String.Format(@"\\{0}\root\CIMV2", NodeAddress);
                Scope1.Options = SetConnectionParameter;
                Scope1.Connect();
                return true;
            }
            catch
            { }

            // The retry reuses the path set in the first attempt and replaces only the options.
            try
            {
                Scope1.Options = new ConnectionOptions();
                Scope1.Connect();
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends one rule at the same index of all five lists. Matching is exact and
        /// case-sensitive, and the first entry for a letter wins, so a later rule for the same
        /// letter is never used. Threshold1 means Error and Threshold2 Warning. Threshold1 is
        /// tested first, so Threshold2 must be the larger one to ever fire. "%", "MB" and "GB" are
        /// recognised; any other unit string counts as bytes. The default 0 % warning only matches
        /// a drive with no free space.
        /// </summary>
        public void addDisk(String DriveLetter, float Threshold1, String Threshold1Unit = "%", float Threshold2 = 0, String Threshold2Unit = "%")
        {
            IncludeDriveLetter.Add(DriveLetter);
            IncludeThreshold1.Add(Threshold1);
            IncludeThreshold1Unit.Add(Threshold1Unit);
            IncludeThreshold2.Add(Threshold2);
            IncludeThreshold2Unit.Add(Threshold2Unit);
        }

        /// <summary>
        /// Removes the exclusions as well as the include rules, so exclusions must be added again
        /// after a reset.
        /// </summary>
        public void clearDisk()
        {
            IncludeDriveLetter.Clear();
            IncludeThreshold1.Clear();
            IncludeThreshold1Unit.Clear();
            IncludeThreshold2.Clear();
            IncludeThreshold2Unit.Clear();
            ExcludeDriveLetter.Clear();
        }

        /// <summary>
        /// Exclusion is checked per drive before any threshold, so an excluded letter gives no
        /// protocol entry, no mail line and no state change.
        /// </summary>
        public void addExcludedDisk(String DriveLetter)
        {
            ExcludeDriveLetter.Add(DriveLetter);
        }

        /// <summary>
        /// Runs one check and returns the shared Status. With blConnectionError set, it records a
        /// connection error and returns without querying. Otherwise it uses scope if non-null, else
        /// the stored Scope. Options passed here are only stored for openConnection. Every exit,
        /// including exceptions, passes through the finally block that publishes the results.
        /// </summary>
        public clState StartCheck(ref ManagementScope scope, bool blConnectionError, ConnectionOptions connectionParameter = null, StatusProtocol NodeProtocol = null)
        {
            ObjectQuery Query = new ObjectQuery();
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher())
            {
                try
                {
                    // A call that finds Busy already set skips the whole body, clears Busy below
                    // and returns the current Status; the finally block still runs.
                    if (!Busy)
                    {
                        Busy = true;
                        Aborted = false;

                        Notification.CheckTime = DateTime.Now;
                        Notification.mailmessage = string.Empty;
                        // Keeps the previous run's ErrorState before the finally block overwrites
                        // ErrorState with this run's result, so consumers of Notification can
                        // compare the two.
                        Notification.LastErrorState = Notification.ErrorState;

                        Notification.CheckTime = DateTime.Now;
                        // Starts from Undefined; each graded drive then calls SetState, and how
                        // successive states combine is decided inside clState.
                        Status.ResetState(NodeState.Undefined);
                        (ProtocolAtWork).clear();
                        (ProtocolItem).clear();

                        if (connectionParameter != null)
                        {
                            SetConnectionParameter = connectionParameter;
                        }

                        // Per-drive values are cleared so that an early return does not carry
                        // values from the previous run; units start at 1, meaning bytes.
                        FreeDiskSpacePercent = 0;
                        DiskSize = 0;
                        FreeSize = 0;
                        Free = 0;
                        DriveLetter = "";
                        FreeDiskUnit1 = 1;
                        FreeDiskUnit2 = 1;

                        int Index = 0;

                        // The caller reports a failed connection: one ConnectionError entry is
                        // filed under C: in the node protocol, and the method returns before any
                        // WMI query.
                        if (blConnectionError)
                        {
                            Status.SetState(NodeState.ConnectionError);
                            (ProtocolAtWork).add("Disk", "Connect", Status.GetState, "Error", "Verbindungsaufbau mit '" + NodeAddress + "' fehlgeschlagen!", DateTime.Now, "Connection failed", "", "", "", "", "Verbindung mit \n" + NodeAddress + "\nkonnte nicht hergestellt werden.");
                            Notification.mailmessage += "Verbindungsaufbau fehlgeschlagen! - " + DateTime.Now.ToString() + "<br>";

                            if (NodeProtocol != null)
                            {
                                (NodeProtocol).add_Object("C:", "Verbindung mit " + NodeAddress + " konnte nicht hergestellt werden.", ProtocolStatus.ConnectionError);
                                (NodeProtocol).add_Subject("C:", "WMI-Verbindung konnte nicht hergestellt werden!", ProtocolStatus.ConnectionError, "Verbindung mit \n" + NodeAddress + "\nkonnte nicht hergestellt werden.");
                            }

                            // The finally block does not clear Busy, so each early return has to
                            // do it itself.
                            Busy = false;
                            return Status;
                        }

                        // A null scope keeps the Scope from an earlier call or the
                        // default-constructed one.
                        if (scope != null)
                        {
                            Scope = scope;
                        }

                        // DriveType 3 limits the result to local fixed disks, and rows without
                        // Size are dropped so the percentage below has a Size to divide by.
                        Query.QueryString = "SELECT DeviceID, FreeSpace, Size, FileSystem FROM Win32_LogicalDisk WHERE Size is not NULL and DriveType = 3 ";
                        Searcher.Scope = Scope;
                        Searcher.Query = Query;
                        // Get() runs the query here only to count rows; the foreach below calls
                        // Get() again and so queries the node a second time. A result without rows
                        // is graded Error, not ConnectionError.
                        if (Searcher.Get().Count == 0)
                        {
                            Status.SetState(NodeState.Error);
                            (ProtocolAtWork).add("Disk", "LogicalDisk", Status.GetState, "Error", "Keine Laufwerke gefunden!", DateTime.Now, "LogicalDisks", "", "", "", "", "Es konnten keine Laufwerke auf \n" + NodeAddress + "\nermittelt werden.");
                            Notification.mailmessage += "Keine Laufwerke gefunden! - " + DateTime.Now.ToString() + "<br>";

                            if (NodeProtocol != null)
                            {
                                (NodeProtocol).add_Object("C:", "Keine Laufwerke auf " + NodeAddress + "gefunden!", ProtocolStatus.Error);
                                (NodeProtocol).add_Subject("C:", "WMI-Verbindung konnte nicht hergestellt werden!", ProtocolStatus.Error, "Es konnten keine Laufwerke auf \n" + NodeAddress + "\nermittelt werden.");
                            }

                            Busy = false;
                            return Status;
                        }

                        // Reset before the loop, then lowered only by drives under a threshold or
                        // without FreeSpace, so a run where every drive is healthy leaves 100.
                        DiskLowestFreeSpacePc = 100;
                        DiskLowestFreeSpaceTxt = "";
                        foreach (ManagementObject queryObj in Searcher.Get())
                        {
                            DriveLetter = queryObj["DeviceID"].ToString();
                            // A missing FreeSpace counts as a full drive: FreeSize 0 makes the
                            // percentage 0 and sets the lowest percentage to 0 directly.
                            if (queryObj["FreeSpace"] == null)
                            {
                                FreeSize = 0;
                                DiskLowestFreeSpacePc = 0;
                            }
                            else
                            {
                                // WMI reports FreeSpace and Size as unsigned 64-bit byte counts;
                                // they are parsed into float for the arithmetic below.
                                FreeSize = float.Parse(queryObj["FreeSpace"].ToString());
                            }
                            DiskSize = float.Parse(queryObj["Size"].ToString());
                            // Example: a Size of 107,374,182,400 bytes (100 GB) with a FreeSpace
                            // of 8,589,934,592 (8 GB) gives 8 %.
                            FreeDiskSpacePercent = ((FreeSize / DiskSize) * 100);


                            // An exact DeviceID rule wins; only when none exists does the "*" rule
                            // apply.
                            Index = IncludeDriveLetter.IndexOf(DriveLetter);
                            if (Index == -1)
                                Index = IncludeDriveLetter.IndexOf("*");

                            String Hint = string.Empty;

                            // Drives that are excluded, or that match neither a letter nor "*",
                            // are skipped silently: no state change, no entry, and no effect on
                            // the lowest percentage.
                            if ((ExcludeDriveLetter.IndexOf(DriveLetter) == -1) && (Index != -1))
                            {

                                // The threshold is brought to bytes before the comparison. A
                                // percent value is multiplied by Size/100. An MB or GB value keeps
                                // its number and gets a unit multiplier. Any other unit leaves
                                // both as bytes. Example: 10 % of 100 GB becomes 10,737,418,240
                                // with unit 1; 5 GB stays 5 with unit 1,073,741,824, comparing as
                                // 5,368,709,120 bytes.
                                FreeDiskThreshold1 = IncludeThreshold1.ElementAt(Index);
                                FreeDiskUnit1 = 1;
                                if (IncludeThreshold1Unit.ElementAt(Index) == "%")
                                    FreeDiskThreshold1 *= (DiskSize / 100);
                                if (IncludeThreshold1Unit.ElementAt(Index) == "MB")
                                    FreeDiskUnit1 = 1024 * 1024;
                                if (IncludeThreshold1Unit.ElementAt(Index) == "GB")
                                    FreeDiskUnit1 = 1024 * 1024 * 1024;

                                // Same conversion for the warning threshold; the unit is reset to
                                // 1 for each drive so an MB or GB multiplier from the previous
                                // drive cannot carry over.
                                FreeDiskThreshold2 = IncludeThreshold2.ElementAt(Index);
                                FreeDiskUnit2 = 1;
                                if (IncludeThreshold2Unit.ElementAt(Index) == "%")
                                    FreeDiskThreshold2 *= (DiskSize / 100);
                                if (IncludeThreshold2Unit.ElementAt(Index) == "MB")
                                    FreeDiskUnit2 = 1024 * 1024;
                                if (IncludeThreshold2Unit.ElementAt(Index) == "GB")
                                    FreeDiskUnit2 = 1024 * 1024 * 1024;

                                // Error is tested first, and the else-if runs only when the drive
                                // is above Threshold1. Example: 8 GB free, Threshold1 10 %, Size
                                // 100 GB gives 8,589,934,592 <= 10,737,418,240, so the drive is
                                // graded Error.
                                if (FreeSize <= (FreeDiskThreshold1 * FreeDiskUnit1))
                                {
                                    // Only drives under a threshold can lower the tracked minimum;
                                    // its text form is rounded to whole percent.
                                    if (DiskLowestFreeSpacePc > FreeDiskSpacePercent)
                                    {
                                        DiskLowestFreeSpacePc = FreeDiskSpacePercent;
                                        DiskLowestFreeSpaceTxt = DiskLowestFreeSpacePc.ToString("0") + " %";
                                    }

                                    // Free is expressed in the threshold's unit. For percent
                                    // rules, the threshold is divided back to a percentage, Free
                                    // is replaced by the drive's percentage, and Hint adds the
                                    // free GB for the mail line. Continuing the example: Free 8.00
                                    // %, threshold 10.00 %, Hint " (8 GB) ".
                                    Free = FreeSize / FreeDiskUnit1;
                                    if (IncludeThreshold1Unit.ElementAt(Index) == "%")
                                    {
                                        FreeDiskThreshold1 /= (DiskSize / 100);
                                        Free = FreeDiskSpacePercent;
                                        Hint = " (" + ((FreeSize / 1024 / 1024 / 1024).ToString("0")) + " GB) ";
                                    }
                                    // The error entry holds the message, the thresholds and units
                                    // as raw strings, and a multi-line detail text with sizes
                                    // rounded to whole GB of 1024³ bytes.
                                    Status.SetState(NodeState.Error);
                                    (ProtocolAtWork).add("Disk", DriveLetter, Status.GetState, "Error", DriveLetter + " Freier Speicher " + Free.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index) + "< " + FreeDiskThreshold1.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index), DateTime.Now, "Freier Speicher", FreeDiskThreshold1.ToString(), IncludeThreshold1Unit.ElementAt(Index), FreeDiskThreshold2.ToString(), IncludeThreshold2Unit.ElementAt(Index), String.Format
                                        (
                                             "Laufwerk:\t {0}\n---------------------------------------\nDateisystem:\t {1}\nGröße: \t {2} GB\nBelegt:\t {3} GB\n---------------------------------------\nFrei:  \t {4} GB\n\nFreier Speicher in Prozent: \t{5} %\n\nMeldung ab Schwellenwert: \t{6} {7}",
                                             DriveLetter,
                                             queryObj["FileSystem"].ToString(),
                                             (DiskSize / 1024 / 1024 / 1024).ToString("0"),
                                             ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0"),
                                             (FreeSize / 1024 / 1024 / 1024).ToString("0"),
                                             FreeDiskSpacePercent.ToString("0.00"),
                                             FreeDiskThreshold1.ToString("0.00"),
                                             IncludeThreshold1Unit.ElementAt(Index)
                                        )
                                    );

                                    // Only the mail line carries Hint; the protocol texts show the
                                    // value without the GB figure.
                                    Notification.mailmessage += DriveLetter + " Freier Speicher " + Hint + Free.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index) + " < " + FreeDiskThreshold1.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index) + "<br>";
                                    // The StatusProtocol gets a one-line object entry and a
                                    // subject entry holding the detail text plus its parts
                                    // separately; where the OK branch passes its second threshold
                                    // text, this branch passes an empty string.
                                    if (NodeProtocol != null)
                                    {
                                        (NodeProtocol).add_Object(DriveLetter, DriveLetter + " Freier Speicher " + Free.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index) + " < " + FreeDiskThreshold1.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index), ProtocolStatus.Error);
                                        (NodeProtocol).add_Subject(DriveLetter, DriveLetter, ProtocolStatus.Error, String.Format
                                        (
                                        "Laufwerk:\t {0}\n---------------------------------------\nDateisystem:\t {1}\nGröße: \t {2} GB\nBelegt:\t {3} GB\n---------------------------------------\nFrei:  \t {4} GB\n\nFreier Speicher in Prozent: \t{5} %\n\nMeldung ab Schwellenwert: \t{6} {7}",
                                            DriveLetter,
                                            queryObj["FileSystem"].ToString(),
                                            (DiskSize / 1024 / 1024 / 1024).ToString("0"),
                                            ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0"),
                                            (FreeSize / 1024 / 1024 / 1024).ToString("0"),
                                            FreeDiskSpacePercent.ToString("0.00"),
                                            FreeDiskThreshold1.ToString("0.00"),
                                            IncludeThreshold1Unit.ElementAt(Index)),
                                            ((DiskSize / 1024 / 1024 / 1024).ToString("0")) + " GB",
                                            ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0") + " GB",
                                            (FreeSize / 1024 / 1024 / 1024).ToString("0") + " GB (" + FreeDiskSpacePercent.ToString("0.0") + " %)",
                                            FreeDiskThreshold1.ToString("0") + " " + IncludeThreshold1Unit.ElementAt(Index),
                                            "",
                                            queryObj["FileSystem"].ToString());
                                    }
                                }
                                else if (FreeSize <= (FreeDiskThreshold2 * FreeDiskUnit2))
                                {
                                    // Reached only when free space is above Threshold1 but at or
                                    // below Threshold2. Example with GB rules: 8 GB free,
                                    // Threshold1 5 GB (5,368,709,120 bytes), Threshold2 10 GB
                                    // (10,737,418,240 bytes) gives Warning, with Free
                                    // 8,589,934,592 / 1,073,741,824 = 8.00.
                                    if (DiskLowestFreeSpacePc > FreeDiskSpacePercent)
                                    {
                                        DiskLowestFreeSpacePc = FreeDiskSpacePercent;
                                        DiskLowestFreeSpaceTxt = DiskLowestFreeSpacePc.ToString("0") + " %";
                                    }
                                    Free = FreeSize / FreeDiskUnit2;

                                    // Percent rules are converted back for display just as in the
                                    // error branch.
                                    if (IncludeThreshold2Unit.ElementAt(Index) == "%")
                                    {
                                        FreeDiskThreshold2 /= (DiskSize / 100);
                                        Free = FreeDiskSpacePercent;
                                        Hint = " (" + ((FreeSize / 1024 / 1024 / 1024).ToString("0")) + " GB) ";
                                    }
                                    // The warning entry mirrors the error entry but uses
                                    // Threshold2 and its unit in the message and the detail text.
                                    Status.SetState(NodeState.Warning);
                                    (ProtocolAtWork).add("Disk", DriveLetter, Status.GetState, "Warning", DriveLetter + " Freier Speicher " + Free.ToString("0.00") + " " + IncludeThreshold2Unit.ElementAt(Index) + "< " + FreeDiskThreshold2.ToString("0.00") + " " + IncludeThreshold2Unit.ElementAt(Index), DateTime.Now, "Freier Speicher", FreeDiskThreshold1.ToString(), IncludeThreshold1Unit.ElementAt(Index), FreeDiskThreshold2.ToString(), IncludeThreshold2Unit.ElementAt(Index), String.Format
                                        (
                                             "Laufwerk:\t {0}\n---------------------------------------\nDateisystem:\t {1}\nGröße: \t {2} GB\nBelegt:\t {3} GB\n---------------------------------------\nFrei:  \t {4} GB\n\nFreier Speicher in Prozent: \t{5} %\n\nMeldung ab Schwellenwert: \t{6} {7}",
                                             DriveLetter,
                                             queryObj["FileSystem"].ToString(),
                                             (DiskSize / 1024 / 1024 / 1024).ToString("0"),
                                             ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0"),
                                             (FreeSize / 1024 / 1024 / 1024).ToString("0"),
                                             FreeDiskSpacePercent.ToString("0.00"),
                                             FreeDiskThreshold2.ToString("0.00"),
                                             IncludeThreshold2Unit.ElementAt(Index)
                                        )
                                    );
                                    // The mail line has the same layout as an error line, so the
                                    // mail text alone does not show which threshold was crossed.
                                    Notification.mailmessage += DriveLetter + " Freier Speicher " + Hint + Free.ToString("0.00") + " " + IncludeThreshold2Unit.ElementAt(Index) + " < " + FreeDiskThreshold2.ToString("0.00") + " " + IncludeThreshold2Unit.ElementAt(Index) + "<br>";
                                    if (NodeProtocol != null)
                                    {
                                        (NodeProtocol).add_Object(DriveLetter, DriveLetter + " Freier Speicher " + Free.ToString("0.00") + " " + IncludeThreshold2Unit.ElementAt(Index) + " < " + FreeDiskThreshold2.ToString("0.00") + " " + IncludeThreshold2Unit.ElementAt(Index), ProtocolStatus.Warning);
                                        (NodeProtocol).add_Subject(DriveLetter, DriveLetter, ProtocolStatus.Warning, String.Format
                                        (
                                        "Laufwerk:\t {0}\n---------------------------------------\nDateisystem:\t {1}\nGröße: \t {2} GB\nBelegt:\t {3} GB\n---------------------------------------\nFrei:  \t {4} GB\n\nFreier Speicher in Prozent: \t{5} %\n\nMeldung ab Schwellenwert: \t{6} {7}",
                                            DriveLetter,
                                            queryObj["FileSystem"].ToString(),
                                            (DiskSize / 1024 / 1024 / 1024).ToString("0"),
                                            ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0"),
                                            (FreeSize / 1024 / 1024 / 1024).ToString("0"),
                                            FreeDiskSpacePercent.ToString("0.00"),
                                            FreeDiskThreshold2.ToString("0.00"),
                                            IncludeThreshold2Unit.ElementAt(Index)),
                                            ((DiskSize / 1024 / 1024 / 1024).ToString("0")) + " GB",
                                            ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0") + " GB",
                                            (FreeSize / 1024 / 1024 / 1024).ToString("0") + " GB (" + FreeDiskSpacePercent.ToString("0.0") + " %)",
                                            FreeDiskThreshold2.ToString("0") + " " + IncludeThreshold2Unit.ElementAt(Index),
                                            "",
                                            queryObj["FileSystem"].ToString());
                                    }
                                }
                                else
                                {
                                    // Healthy drive: Free is first expressed in Threshold1's unit.
                                    // If either rule is in percent, that threshold is converted
                                    // back for display and Free becomes the percentage. No mail
                                    // line is written, and the lowest percentage is not touched.
                                    Free = FreeSize / FreeDiskUnit1;

                                    if (IncludeThreshold1Unit.ElementAt(Index) == "%")
                                    {
                                        FreeDiskThreshold1 /= (DiskSize / 100);
                                        Free = FreeDiskSpacePercent;
                                    }
                                    if (IncludeThreshold2Unit.ElementAt(Index) == "%")
                                    {
                                        FreeDiskThreshold2 /= (DiskSize / 100);
                                        Free = FreeDiskSpacePercent;
                                        Hint = " (" + ((FreeSize / 1024 / 1024 / 1024).ToString("0")) + " GB) ";
                                    }
                                    // The OK entry has severity "Information" and a blank detail
                                    // text; its message names only Threshold1's unit.
                                    Status.SetState(NodeState.OK);
                                    (ProtocolAtWork).add("Disk", DriveLetter, Status.GetState, "Information", DriveLetter + " Freier Speicher " + Free.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index), DateTime.Now, "Freier Speicher", FreeDiskThreshold1.ToString(), IncludeThreshold1Unit.ElementAt(Index), FreeDiskThreshold2.ToString(), IncludeThreshold2Unit.ElementAt(Index), " ");

                                    // Only in this branch does the subject entry get both
                                    // threshold texts.
                                    if (NodeProtocol != null)
                                    {
                                        (NodeProtocol).add_Object(DriveLetter, DriveLetter + " Freier Speicher " + Free.ToString("0.00") + " " + IncludeThreshold1Unit.ElementAt(Index), ProtocolStatus.OK);
                                        (NodeProtocol).add_Subject(DriveLetter, DriveLetter, ProtocolStatus.OK, String.Format
                                        (
                                        "Laufwerk:\t {0}:\n---------------------------------------\nDateisystem:\t {1}\nGröße: \t {2} GB\nBelegt:\t {3} GB\n---------------------------------------\nFrei:  \t {4} GB\n\nFreier Speicher in Prozent: \t{5} %\n\nMeldung ab Schwellenwert: \t{6} {7}",
                                            DriveLetter,
                                            queryObj["FileSystem"].ToString(),
                                            (DiskSize / 1024 / 1024 / 1024).ToString("0"),
                                            ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0"),
                                            (FreeSize / 1024 / 1024 / 1024).ToString("0"),
                                            FreeDiskSpacePercent.ToString("0.00"),
                                            FreeDiskThreshold2.ToString("0.00"),
                                            IncludeThreshold2Unit.ElementAt(Index)),
                                            ((DiskSize / 1024 / 1024 / 1024).ToString("0")) + " GB",
                                            ((DiskSize - FreeSize) / 1024 / 1024 / 1024).ToString("0") + " GB",
                                            (FreeSize / 1024 / 1024 / 1024).ToString("0") + " GB (" + FreeDiskSpacePercent.ToString("0") + " %)",
                                            FreeDiskThreshold1.ToString("0") + " " + IncludeThreshold1Unit.ElementAt(Index),
                                            FreeDiskThreshold2.ToString("0") + " " + IncludeThreshold2Unit.ElementAt(Index),
                                            queryObj["FileSystem"].ToString());
                                    }
                                }
                            }
                            // Each WMI object is released after use, including those of skipped
                            // drives.
                            queryObj.Dispose();
                        }
                    }
                    // Reached after the loop and also when the call found Busy already set.
                    Busy = false;
                    return Status;

                }
                catch (Exception ex)
                {
                    // Any exception in the query or the grading ends the whole check as Abort;
                    // drives graded before the failure keep their entries in ProtocolAtWork, which
                    // the finally block still imports.
                    Status.SetState(NodeState.Abort);
                    // Busy is reset first, so a failed write to the event log below does not block later checks.
                    Busy = false;

                    // Writes to the Windows event log only when the application setting enables
                    // it, first creating the configured source under the configured log if the
                    // source does not exist.
                    if (scSettings.AppErrorLog)
                    {
                        string sSource = scSettings.ErrorSource;
                        string sProtocol = scSettings.ErrorProtocol;

                        try
                        {
                            if (!(EventLog.SourceExists(sSource)))
                            {
                                EventLog.CreateEventSource(sSource, sProtocol);
                            }
                            EventLog.WriteEntry(sSource, "WMI-Disk - Create Protocol\n" + ex.Message, EventLogEntryType.FailureAudit, 36344, 1);
                        }
                        catch { }   // without the right to create the source the entry is left out
                    }


                    (ProtocolAtWork).add("Disk", "Abbruch", Status.GetState, "Abort", "Interner Fehler", DateTime.Now, "Freier Speicher","","","","", ex.ToString());
                    // The mail text gets only ex.Message, while the protocol entry above gets the
                    // full ex.ToString() with the stack trace.
                    Notification.mailmessage += "Abbruch - " + ex.Message.ToString() + "<br>";

                    // The abort is filed under C: in the node protocol whichever drive failed; the
                    // subject names the last DriveLetter read, which is empty when the failure
                    // came before the loop.
                    if (NodeProtocol != null)
                    {
                        (NodeProtocol).add_Object("C:", "Disk - Ermittlung freier Speicher - Abbruch!", ProtocolStatus.Abort);
                        (NodeProtocol).add_Subject("C:", "Disk " + DriveLetter + ":", ProtocolStatus.Abort, ex.ToString());
                    }

                    // Stays set until the next check starts.
                    Aborted = true;

                    return Status;
                }
                finally
                {
                    // Runs on every exit: the normal end, each early return, the busy skip and the
                    // abort. Notification takes the final state and colour from Status,
                    // ProtocolResult imports the working protocol, and the node protocol is saved
                    // when one was given.
                    Notification.ErrorState = Status.ErrorState;
                    Notification.StateColor = Status.GetColor();

                    (ProtocolResult).import(ProtocolAtWork.ProtocolInfo);

                    if (NodeProtocol != null)
                        (NodeProtocol).save();

                    Query = null;

                }
            }
        }
    }
}
