/*
 * Keeps the stored members of Active Directory groups, filed under watch groups in
 * NodeWatchDataSet, in step with the directory, and counts the members not yet confirmed.
 * initialisation stores the dataset and fills DIM_WatchGroup, tbl_ADGroups and tbl_ADUsers.
 * startCheck then walks watch group, AD group and stored user rows, expands each AD group's live
 * membership through the recursive getMember, and marks, adds and counts rows from that result.
 * getMember and getPrimaryGroupMember share the static UserTab and GroupTab tables, which
 * clearTable must empty before each group is expanded. StartBackgroundRefresh runs startCheck on a
 * BackgroundWorker, with blBusy and bgWork keeping a second run from starting, and the two static
 * events report the start and the per-watch-group unconfirmed totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.DirectoryServices;
using System.Security.Principal;

namespace NodeWatch
{
    /// <summary>
    /// AD-Gruppen für Benutzerabfrage
    /// </summary>
    internal static class ADGroup
    {
        #region Event-Argument für ADGroup-Events
        /// <summary>
        /// Argument für ADGroup-Start
        /// </summary>
        public class ADGroupStartEventArgs : EventArgs
        {
            public DateTime StartTime { get; private set; }

            public ADGroupStartEventArgs(DateTime startTime)
            {
                StartTime = startTime;
            }
        }

        /// <summary>
        /// Argument für ADGroupItemEventHandler
        /// </summary>
        public class ADGroupEventArgs : EventArgs
        {
            /// <summary>
            /// startCheck fills these three from WGUnconfirmed of DIM_WatchGroup rows 0, 1 and 2,
            /// in that order.
            /// </summary>
            public int AdminMemberToCheck { get; private set; }
            public int AppMemberToCheck { get; private set; }
            public int OtherMemberToCheck { get; private set; }
            public DateTime CheckTime { get; private set; }

            public ADGroupEventArgs(int adminMemberToCheck, int appMemberToCheck, int otherMemberToCheck, DateTime checkTime)
            {
                AdminMemberToCheck = adminMemberToCheck;
                AppMemberToCheck = appMemberToCheck;
                OtherMemberToCheck = otherMemberToCheck;
                CheckTime = checkTime;
            }
        }
        #endregion

        #region Event-Handler für ADGroup-Check
        /// <summary>
        /// Event-Handler für Startzustand
        /// </summary>
        public static event EventHandler<ADGroupStartEventArgs> OnADGroupCheckStart;

        /// <summary>
        /// Event-Handler für Endzustand
        /// </summary>
        public static event EventHandler<ADGroupEventArgs> OnADGroupCheckEnd;
        #endregion

        #region Variblen initialisieren
        private static int intElementID = 0;
        private static int ADShapeCount = 3;
        /// <summary>
        /// Public switch that the finally block of startCheck sets to false after every run that
        /// gets past the blBusy test, whether the run succeeds or throws; nothing in this class
        /// sets it back to true.
        /// </summary>
        public static bool blCheckADGroup = true;
        /// <summary>
        /// Shared by every getMember call: UserTab gathers the users found and GroupTab the nested
        /// groups already expanded, so each group is walked once. clearTable empties both; without
        /// that, members of one AD group would be counted for the next.
        /// </summary>
        private static GroupUserTable UserTab = new GroupUserTable();
        private static GroupUserTable GroupTab = new GroupUserTable();
        /// <summary>
        /// Bound when the type is first initialized; if the domain cannot be reached the
        /// initializer throws, and every later use of ADGroup fails with a
        /// TypeInitializationException.
        /// </summary>
        private static DirectoryEntry rootDSE = new DirectoryEntry(@"LDAP://RootDSE"); //Stammknoten im AD
        /// <summary>
        /// Ends in a slash so that a distinguished name or a "&lt;GUID=...&gt;" form can be
        /// appended directly, which binds each lookup to the same domain controller host.
        /// </summary>
        private static string path = @"LDAP://" + rootDSE.Properties["dnsHostName"].Value.ToString() + "/"; //Pfad für Benutzer- bzw. Gruppenabfrage im AD
        private static NodeWatchDataSetTableAdapters.tbl_ADGroupsTableAdapter tbl_ADGroupsTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ADGroupsTableAdapter();
        private static NodeWatchDataSetTableAdapters.tbl_ADUsersTableAdapter tbl_ADUsersTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ADUsersTableAdapter();
        private static NodeWatchDataSetTableAdapters.DIM_WatchGroupTableAdapter dIM_WatchGroupTableAdapter = new NodeWatchDataSetTableAdapters.DIM_WatchGroupTableAdapter();
        private static NodeWatchDataSet nodeWatchDataSet;
        private static bool blBusy = false;                                             // ADGroup sind busy (auf true = alter AD-Check noch nicht fertig)
        /// <summary>
        /// True from the moment StartBackgroundRefresh queues a worker until Work or WorkerEnd
        /// clears it; while it is set, further background requests are turned away.
        /// </summary>
        private static bool bgWork = false;
        private static bool aborted = false;
        /// <summary>
        /// Chooses in StartBackgroundRefresh between a BackgroundWorker and a direct, blocking call
        /// to startCheck on the caller's thread.
        /// </summary>
        private static bool blBackground = true;
        #endregion
        // Mono: without a static constructor its JIT runs the field initializers (which bind to the domain) when
        // it compiles a method that names a field, e.g. Form1.timerADWatch_Tick, even where the AD group watch is off.
        static ADGroup() { }
        public static string getPath { get { return path; } }
        /// <summary>
        /// Must run before loadData, setUnconfirmedCounts or startCheck, since all of them read the
        /// stored nodeWatchDataSet.
        /// </summary>
        public static void initialisation(NodeWatchDataSet nodeWatchDataSet1)
        {
            nodeWatchDataSet = nodeWatchDataSet1;
            loadData();
        }
        public static void loadData()
        {
            // Constraints are switched off so that filling the three related tables one after
            // another, or loading rows whose parent row is missing, raises no constraint error.
            nodeWatchDataSet.EnforceConstraints = false;

            // With ClearBeforeFill each Fill replaces the table's rows, so calling loadData again
            // drops any rows that startCheck added or changed and that were not saved.
            dIM_WatchGroupTableAdapter.ClearBeforeFill = true;
            dIM_WatchGroupTableAdapter.Fill(nodeWatchDataSet.DIM_WatchGroup);

            tbl_ADGroupsTableAdapter.ClearBeforeFill = true;
            tbl_ADGroupsTableAdapter.Fill(nodeWatchDataSet.tbl_ADGroups);

            tbl_ADUsersTableAdapter.ClearBeforeFill = true;
            tbl_ADUsersTableAdapter.Fill(nodeWatchDataSet.tbl_ADUsers);
        }
        public static void clearTable()
        {
            UserTab.ClearADTable();
            GroupTab.ClearADTable();
        }
        /// <summary>
        /// Recomputes the counts from the stored rows alone, with no directory access: per AD group
        /// the active users whose IsValid is not true, per watch group their sum. Example: users
        /// with (active, valid) of (true, false), (true, true) and (false, false) give an
        /// unconfirmedCount of 1.
        /// </summary>
        public static void setUnconfirmedCounts()
        {
            foreach (DataRow rCompWG in nodeWatchDataSet.DIM_WatchGroup)
            {
                int intCompWG = 0;
                foreach (DataRow rADGroups in rCompWG.GetChildRows("FK_DIM_WatchGroup_tbl_ADGroups"))
                {
                    int intADUsers = 0;
                    foreach (DataRow rADUsers in rADGroups.GetChildRows("FK_tbl_ADGroups_tbl_ADUsers"))
                    {
                        if ((bool)rADUsers["IsActive"])
                        {
                            if (rADUsers["IsValid"] == null || !bool.Parse(rADUsers["IsValid"].ToString()))
                            {
                                intADUsers += 1;
                            }
                        }
                    }
                    intCompWG += intADUsers;
                    rADGroups["unconfirmedCount"] = intADUsers;
                }
                rCompWG["WGUnconfirmed"] = intCompWG;
            }
        }
        /// <summary>
        /// Haupt-Funktion für ADGroup-Check
        /// <br>läuft nur für ein User, weitere starts werden
        /// so lange abgewiesen, bis vorheriger Check beendet wird</br>
        /// <br>--------------->>>>>ACHTUNG<<<<<<<-----------------</br>
        /// <br>In dem Anwendungsfall ist die Rekursive Abfrage für
        /// alle benötigten Queries bisher akzeptabel. In anderen
        /// Anwendungsfällen könnte die Methode sehr lang werden,
        /// aus diesem Grunde wird die Methode im Hintergrund
        /// ausgeführt und fordert letztendlich ein Event. Um Perfomance
        /// zu sparen, werden Objekte auch vorher bei Objektentfernung
        /// GC.Collect() und GC.WaitForPendingFinalizers() zu rufen
        /// </br>
        /// </summary>
        public static bool busy { get { return blBusy; } }      // Returns true => ADGroup ist im Check
        /// <summary>
        /// Precondition: initialisation has run and DIM_WatchGroup holds at least three rows, since
        /// the end event reads rows 0 to 2. On an exception blBusy is reset and the error
        /// propagates, so no end event is raised.
        /// </summary>
        public static void startCheck()
        {
            if (blBusy) { }
            else                                                // nicht busy - dann los!
            {
                try
                {
                    // Raised before blBusy is set, with a null sender, on the thread that called
                    // startCheck; that is the worker thread when StartBackgroundRefresh started
                    // the run.
                    OnADGroupCheckStart?.Invoke(null, new ADGroupStartEventArgs(DateTime.Now));

                    blBusy = true;                              // Und auf busy setzen
                    aborted = false;
                    foreach (DataRow rWG in nodeWatchDataSet.DIM_WatchGroup)
                    {
                        clearTable();
                        int intWGCount = 0;
                        foreach (DataRow rADGroups in rWG.GetChildRows("FK_DIM_WatchGroup_tbl_ADGroups"))
                        {
                            int intADUsers = 0;                     // aktuelle aus AD ermittelte Benutzer
                            int intADUserUnconfirmed = 0;           // unbestätigte Benutzer
                            // Keyed by objectGUID. A second stored row with the same GUID makes
                            // Add throw, and the catch then ends the whole run with that error.
                            Dictionary<string, DataRow> dicUsers = new Dictionary<string, DataRow>();
                            foreach (var rdrUsers in rADGroups.GetChildRows("FK_tbl_ADGroups_tbl_ADUsers"))
                            {
                                dicUsers.Add(rdrUsers["objectGUID"].ToString(), rdrUsers);
                                intADUsers += 1;
                                // Every stored row starts out inactive, and only those found again
                                // in the directory below are set back to true. Members removed
                                // from the group therefore stay inactive but are kept.
                                rdrUsers["IsActive"] = false;
                            }
                            // This clear, not the one per watch group, gives each AD group its own
                            // member set, because getMember adds to the shared tables.
                            clearTable();
                            // The result holds direct, nested and primary-group members, with each
                            // objectGUID listed once.
                            DataTable dtMembers = getMember(rADGroups["objectGUID"].ToString(), 0);
                            foreach (DataRow rDRAD in dtMembers.Rows)
                            {
                                Console.WriteLine(@"!!!!![MEMBER]  " + rDRAD["Name"].ToString());
                                DataRow rAD = rDRAD;
                                // GUIDs are compared as strings. New rows take the NativeGuid
                                // string that getMember wrote, so later runs match on the same
                                // form.
                                if (dicUsers.TryGetValue(rDRAD["objectGUID"].ToString(), out DataRow rADUser))
                                {
                                    Console.WriteLine(@"    --> [ActADUser] ###  " + rDRAD["Name"].ToString() + @" " + rADUser["IsValid"].ToString() + @"   " + rADUser["DisplayName"].ToString());
                                    rADUser["IsActive"] = true;
                                    if (rADUser["IsValid"] == null || !bool.Parse(rADUser["IsValid"].ToString()))
                                    {
                                        intADUserUnconfirmed += 1;
                                    }
                                }
                                else
                                {
                                    // Worked example: there are 4 stored rows, and the directory
                                    // returns 3 of them plus 2 new users; one of the 3 has IsValid
                                    // false. MemberCount is 4 + 2 = 6, because stored rows count
                                    // whether or not they are still present, and unconfirmedCount
                                    // is 1 + 2 = 3.
                                    intADUsers += 1;
                                    intADUserUnconfirmed += 1;
                                    DataRow drNew = nodeWatchDataSet.tbl_ADUsers.NewRow();
                                    drNew["GroupFK"] = rADGroups["GroupID"];
                                    drNew["IsValid"] = false;
                                    drNew["IsActive"] = true;
                                    drNew["objectGUID"] = rAD["objectGUID"];
                                    drNew["objectSID"] = rAD["objectSID"];
                                    drNew["DisplayName"] = rAD["Name"];
                                    drNew["SchemaClassName"] = rAD["SchemaClassName"];
                                    drNew["whenCreated"] = (DateTime)rAD["whenCreated"];
                                    drNew["LastChange"] = DateTime.Now;
                                    // The row is only added to the dataset; this method calls no
                                    // table adapter Update.
                                    nodeWatchDataSet.tbl_ADUsers.Rows.Add(drNew);
                                    Console.WriteLine(@"    --> " + rAD["objectGUID"].ToString() + "   " + rAD["Name"].ToString());
                                }
                            }
                            // WGUnconfirmed is rewritten after each AD group with the running
                            // total, so it ends as the sum over all AD groups; a watch group with
                            // no AD groups keeps its earlier value.
                            intWGCount += intADUserUnconfirmed;
                            rADGroups["MemberCount"] = intADUsers;
                            rADGroups["unconfirmedCount"] = intADUserUnconfirmed;
                            rWG["WGUnconfirmed"] = intWGCount;
                        }
                    }
                }
                catch { blBusy = false; throw; }   // the caller shows the error (FormADGroups) or the worker takes it
                finally
                {
                    if (blCheckADGroup) blCheckADGroup = false;
                }
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            blBusy = false;                                             // wieder frei für den nächsten Aufruf
            // These casts need a value in all three rows, which comes from this run, from
            // setUnconfirmedCounts or from the loaded data.
            int admUnconfirmed = (int)nodeWatchDataSet.DIM_WatchGroup[0]["WGUnconfirmed"];
            int appUnconfirmed = (int)nodeWatchDataSet.DIM_WatchGroup[1]["WGUnconfirmed"];
            int othUnconfirmed = (int)nodeWatchDataSet.DIM_WatchGroup[2]["WGUnconfirmed"];
            OnADGroupCheckEnd?.Invoke(null, new ADGroupEventArgs(admUnconfirmed, appUnconfirmed, othUnconfirmed, DateTime.Now));
        }
        /// <summary>
        /// Binds the group through the "&lt;GUID=...&gt;" ADsPath form on the host in path; the
        /// entry is disposed once the overload below has built its table.
        /// </summary>
        public static DataTable getMember(string objectGUID, int Ebene = 0)           // Alle Mitglieder der Gruppe abfragen
        {
            using (DirectoryEntry de = new DirectoryEntry(path + "<GUID=" + objectGUID + ">"))
            {
                return getMember(de, Ebene);
            }
        }
        /// <summary>
        /// Adds to UserTab, in order, the users whose primary group is this entry, then each
        /// member: users directly, and groups by recursion followed by their own primary-group
        /// members. Members of any other schema class are skipped. The returned table is the shared
        /// one and holds every member added since the last clearTable.
        /// </summary>
        public static DataTable getMember(DirectoryEntry de, int Ebene = 0)           // Alle Mitglieder der Gruppe abfragen
        {
            string strTag = "Member";
            bool isSecGroup = false;
            string primGroupId;
            // The security flag of this entry is written on every row added for it in this call.
            GroupType gt = (GroupType)de.Properties["GroupType"].Value;
            isSecGroup = gt.HasFlag(GroupType.SECURITY_ENABLED);
            SecurityIdentifier ssid = new SecurityIdentifier((byte[])de.Properties["objectSid"].Value, 0);
            string strSID = ssid.ToString();
            primGroupId = "";
            // The loop keeps the last dash-separated part of the SID, its relative identifier. For
            // S-1-5-21-11-22-33-1105 it leaves "1105", the value that users carry in
            // primaryGroupID.
            foreach (string element in strSID.Split('-'))
                primGroupId = element;
            DataTable dtTable = getPrimaryGroupMember(primGroupId);
            foreach (DataRow r in dtTable.Rows)
            {
                // A user already listed keeps its first row, so a user reachable by several paths
                // stays labelled with the group it was first found under.
                if (UserTab.FindObjectGUID(r["objectGUID"].ToString()) == 0)
                {
                    UserTab.AddRow(r["SchemaClassName"].ToString(), r["Name"].ToString(), r["objectGUID"].ToString(), "", de.Properties["Name"].Value.ToString(), "", (DateTime)r["whenCreated"], isSecGroup, "", true);
                }
            }

            // Values of the member attribute are distinguished names; values that are not strings
            // are passed over.
            foreach (var rMem in de.Properties[strTag])
            {
                string strMember = rMem as string;

                if (strMember != null)
                {
                    DirectoryEntry deSubInGroup = new DirectoryEntry(path + strMember);

                    if (deSubInGroup.SchemaClassName.ToString().ToUpper() == "GROUP")
                    {
                        // GroupTab marks the nested groups already expanded in this cycle. A group
                        // met twice, or groups that contain each other, are expanded only once,
                        // and this ends the recursion.
                        if (GroupTab.FindObjectGUID(deSubInGroup.NativeGuid.ToString()) == 0)
                        {
                            DataRow drNew = GroupTab.tblADObject.NewRow();
                            drNew["objectGUID"] = deSubInGroup.NativeGuid;
                            GroupTab.tblADObject.Rows.Add(drNew);
                            Ebene += 1;
                            // The recursion shares UserTab, so its members land in the same table
                            // this call returns.
                            getMember(deSubInGroup, Ebene);

                            ssid = new SecurityIdentifier((byte[])deSubInGroup.Properties["objectSid"].Value, 0);
                            strSID = ssid.ToString();
                            foreach (string element in strSID.Split('-'))
                                primGroupId = element;
                            foreach (DataRow r in getPrimaryGroupMember(primGroupId).Rows)
                            {
                                if (UserTab.FindObjectGUID(r["objectGUID"].ToString()) == 0)
                                {
                                    // Primary-group members of the nested group are added after
                                    // its recursion and carry the outer group's name and security
                                    // flag.
                                    UserTab.AddRow(r["SchemaClassName"].ToString(), r["Name"].ToString(), r["objectGUID"].ToString(), "", de.Properties["Name"].Value.ToString(), "", (DateTime)r["whenCreated"], isSecGroup, "", true);
                                }
                            }
                        }
                    }
                    else if (deSubInGroup.SchemaClassName.ToString().ToUpper() == "USER")
                    {
                        if (UserTab.FindObjectGUID(deSubInGroup.NativeGuid.ToString()) == 0)
                            UserTab.AddRow(deSubInGroup.SchemaClassName.ToString(), deSubInGroup.Properties["Name"].Value.ToString(), deSubInGroup.NativeGuid.ToString(), "", de.Properties["Name"].Value.ToString(), "", (DateTime)deSubInGroup.Properties["whenCreated"].Value, isSecGroup, "", true);
                    }
                    deSubInGroup.Dispose();
                    deSubInGroup = null;
                }
            }
            return UserTab.tblADObject;
        }
        /// <summary>
        /// Runs a search from the domain's default naming context for person objects of class user
        /// whose primaryGroupID equals the given value, and builds a new table on each call. Each
        /// hit is bound again with GetDirectoryEntry to read its class, name, GUID and creation
        /// time.
        /// </summary>
        public static DataTable getPrimaryGroupMember(string PrimaryGroupID)// Primary Members (aus den Users, die dort stehen aber keine Member sind)
        {
            GroupUserTable PrimTab = new GroupUserTable();

            string defaultNamingContext = (string)rootDSE.Properties["defaultNamingContext"].Value;
            string dnsHostName = rootDSE.Properties["dnsHostName"].Value.ToString();
            DirectoryEntry userRoot = new DirectoryEntry(@"LDAP://" + dnsHostName + @"/" + defaultNamingContext);
            DirectorySearcher search = new DirectorySearcher(userRoot);
            // A page size above zero makes FindAll page through all matches instead of stopping at
            // the server's size limit.
            search.PageSize = scSettings.ActiveDirectoryPageSize;
            search.Filter = "(&(objectCategory=person)(objectClass=user)(primaryGroupID=" + PrimaryGroupID + "))";
            search.PropertiesToLoad.Add("distinguishedName");
            search.PropertiesToLoad.Add("whenCreated");
            search.PropertiesToLoad.Add("description");
            search.PropertiesToLoad.Add("lastLogon");
            search.PropertiesToLoad.Add("logonCount");
            search.PropertiesToLoad.Add("operatingSystem");
            search.PropertiesToLoad.Add("name");
            search.PropertiesToLoad.Add("userAccountControl");
            search.PropertiesToLoad.Add("pwdLastSet");
            search.PropertiesToLoad.Add("objectCategory");
            search.PropertiesToLoad.Add("ntSecurityDescriptor");
            search.PropertiesToLoad.Add("badPasswordTime");
            search.PropertiesToLoad.Add("badPwdCount");
            search.PropertiesToLoad.Add("accountExpires");
            search.PropertiesToLoad.Add("lockoutTime");
            search.PropertiesToLoad.Add("objectGUID");
            search.PropertiesToLoad.Add("objectSID");
            search.PropertiesToLoad.Add("sAMAccountName");
            search.PropertiesToLoad.Add("primaryGroupID");
            SearchResultCollection link = search.FindAll();
            for (int intSR = 0; intSR < link.Count; intSR++)
            {
                DirectoryEntry de = link[intSR].GetDirectoryEntry();
                if (de != null)
                {
                    // Both name columns hold the user's own name, and the security flag is always
                    // true for these rows.
                    PrimTab.AddRow(de.SchemaClassName.ToString(), de.Properties["Name"].Value.ToString(), de.NativeGuid.ToString(), "", de.Properties["Name"].Value.ToString(), "", (DateTime)de.Properties["whenCreated"].Value, true, "", true);
                }
                de.Dispose();
                de = null;
            }
            link.Dispose();
            link = null;
            search.Dispose();
            search = null;
            userRoot.Dispose();
            userRoot = null;
            using (DataTable dt = PrimTab.tblADObject) { return dt; }
        }


        /// <summary>
        /// In background mode the method returns at once, and a request made while a check or a
        /// queued worker is running is dropped without notice. In direct mode the check blocks the
        /// caller, and WorkerEnd is called by hand so that both paths end in the same state.
        /// </summary>
        public static void StartBackgroundRefresh()                                         // prüft erst die Verfügbarkeit indem es blBackground abfragt und sonst fordert es sich selber
        {
            if (blBackground == true)
            {
                if (!blBusy && !bgWork)
                {
                    // Set before the worker starts, so a second call that arrives before Work
                    // begins is already turned away.
                    bgWork = true;
                    BackgroundWorker BW = new BackgroundWorker { WorkerReportsProgress = true };
                    BW.DoWork += Work;
                    BW.ProgressChanged += UpdateProgressBar;
                    // ProgressChanged and RunWorkerCompleted are raised through the
                    // synchronization context that is current when RunWorkerAsync is called; that
                    // is the UI thread when the caller is a form's thread.
                    BW.RunWorkerCompleted += WorkerEnd;
                    BW.RunWorkerAsync();
                    BW.Dispose();
                }
            }
            else
            {
                startCheck();
                bgWork = false;
                WorkerEnd(null, null);
            }
        }
        private static void Work(object sender, EventArgs e)
        {
            BackgroundWorker BW = sender as BackgroundWorker;
            // Thread pool threads are reused, so the priority is put back to Normal after the
            // check.
            System.Threading.Thread.CurrentThread.Priority = scSettings.ThreadBackgroundPriority;

            BW.ReportProgress(0);

            BW.ReportProgress(1);

            // If startCheck throws, the rest of Work is skipped; BackgroundWorker passes the
            // exception to RunWorkerCompleted, and WorkerEnd still clears bgWork.
            startCheck();

            BW.ReportProgress(100);

            bgWork = false;
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Normal;
        }

        private static void WorkerDisposed(object sender, EventArgs e)
        {

        }

        private static void UpdateProgressBar(object sender, ProgressChangedEventArgs e)
        {
            int intPos = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs after both finished and failed background runs, so bgWork cannot stay set after an
        /// exception in Work.
        /// </summary>
        private static void WorkerEnd(object sender, EventArgs e)
        {
            bgWork = false;
        }

    }
}
