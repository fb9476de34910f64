/*
 * Scans every group object in the domain and picks those whose SID carries one of the
 * administrative relative identifiers listed below. For each such group it warns when the expanded
 * membership differs from an expected count. The constructor does all the work synchronously: it
 * finds groups with a paged DirectorySearcher, reads each SID, expands matching groups through
 * ADGroup.getMember and shows a modal MessageBox with the member list on a mismatch.
 * ADGroup.getMember adds to ADGroup's shared member tables and nothing here clears them, so each
 * count also includes members gathered for earlier groups.
 */
using System;
using System.Data;
using System.DirectoryServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace NodeWatch
{
    internal class ADGroupMonitor
    {
        // ALlg + gesch. Konten   + 3 Default-Gruppen
        private int groupCount1 = 14;

        // ALlg + gesch. Konten   + 3 Default-Gruppen + Domänenbenutzer
        private int groupCount2 = 15;

        // ALlg + lok. Administr. + 3 Default-Gruppen + Domänenbenutzer
        private int groupCount3 = 15;
        public ADGroupMonitor()
        {
            // Anfragepfad definieren:
            DirectoryEntry rootDSE = new DirectoryEntry(@"LDAP://RootDSE");
            string defaultNamingContext = (string)rootDSE.Properties["defaultNamingContext"].Value;
            string dnsHostName = rootDSE.Properties["dnsHostName"].Value.ToString();
            rootDSE.Dispose();
            DirectoryEntry groupRoot = new DirectoryEntry(@"LDAP://" + dnsHostName + @"/" + defaultNamingContext);
            DirectorySearcher searchUsers = new DirectorySearcher(groupRoot);
            searchUsers.PageSize = scSettings.ActiveDirectoryPageSize;
            searchUsers.Filter = "(&(objectCategory=group))";
            searchUsers.PropertiesToLoad.Add("whenCreated");
            searchUsers.PropertiesToLoad.Add("name");
            searchUsers.PropertiesToLoad.Add("objectCategory");
            searchUsers.PropertiesToLoad.Add("ntSecurityDescriptor");
            searchUsers.PropertiesToLoad.Add("objectGUID");
            searchUsers.PropertiesToLoad.Add("objectSID");
            SearchResultCollection link = searchUsers.FindAll();
            for (int intSR = 0; intSR < link.Count; intSR++)
            {
                DirectoryEntry de = link[intSR].GetDirectoryEntry();
                if (de.Properties["objectSid"] != null)
                {
                    SecurityIdentifier sid = new SecurityIdentifier((byte[])de.Properties["objectSid"].Value, 0);
                    string strSID = sid.ToString();

                    string primGroupId = "";
                    // Keeps the last dash-separated part of the SID, the relative identifier
                    // compared below.
                    foreach (string element in strSID.Split('-'))
                        primGroupId = element;
                    // The first nine characters select the SID prefix and the last part gives the
                    // identifier; both must match one of the listed pairs.
                    if (((strSID.Substring(0, 9) == "S-1-5-21-") && (primGroupId == "512")) ||      // DomainAdmin
                            ((strSID.Substring(0, 9) == "S-1-5-21-") && (primGroupId == "519")) ||      // Organisationsadmin
                            ((strSID.Substring(0, 9) == "S-1-5-21-") && (primGroupId == "518")) ||      // Schema Admin
                            ((strSID.Substring(0, 9) == "S-1-5-21-") && (primGroupId == "1896")) ||     // HelpdeskAdmin
                            ((strSID.Substring(0, 9) == "S-1-5-32-") && (primGroupId == "569")) ||      // Benutzer der Kryptografieoperatoren
                            ((strSID.Substring(0, 9) == "S-1-5-32-") && (primGroupId == "548")) ||      // Kontenoperatoren
                            ((strSID.Substring(0, 9) == "S-1-5-32-") && (primGroupId == "549")) ||      // Serveroperatoren
                            ((strSID.Substring(0, 9) == "S-1-5-32-") && (primGroupId == "551")) ||      // Sicherungsoperatoren
                            ((strSID.Substring(0, 9) == "S-1-5-32-") && (primGroupId == "544")))        // Administratoren
                            {
                        // Binds by GUID without a host name, so the default server is used here
                        // rather than ADGroup's path.
                        using (DirectoryEntry de2 = new DirectoryEntry(@"LDAP://<GUID=" + de.NativeGuid + ">"))
                        {
                            var t = ADGroup.getMember(de2);
                            // Every matched group is compared with groupCount1.
                            if (t.Rows.Count != groupCount1)
                            {
                                string msg = "Anzahl Gruppenmitgliedschaft hat sich geändert" + "\n\n";
                                foreach (DataRow r in t.Rows)
                                {
                                    // Each row is written by column position, tab-separated, one
                                    // per line.
                                    msg += r[7].ToString() + "\t" + r[2].ToString() + "\t(" + r[5].ToString() + ")\n";
                                }
                                // The caption is the entry's relative name, such as CN=...,
                                // followed by the row count; the box blocks until it is closed.
                                MessageBox.Show(msg, de.Name.ToString() + ": " + t.Rows.Count, MessageBoxButtons.OK);
                            }
                        }
                    }
                }
                de.Dispose();
                de = null;
            }
            link.Dispose();
            link = null;
            searchUsers.Dispose();
            searchUsers = null;
            groupRoot.Dispose();
            groupRoot = null;
        }
    }
}
