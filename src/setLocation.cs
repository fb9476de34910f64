/*
 * Imports directory objects into the location and network tables through typed dataset adapters.
 * getLocation builds a list of configuration partitions (its own forest's plus those of reachable
 * trust partners). Only when the location table holds fewer than two rows after the standard fill
 * does it search each partition, insert each match as a location with a running sort number, and
 * insert each subnet linked to it as a network row. getLocationCount returns the stored location
 * count. The static fields are shared by both methods and rebuilt on every getLocation call.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;


namespace NodeWatch
{
    public static class setLocation
    {

        #region "Properties"
        /// <summary>
        /// getLocation recreates these on each call, and getLocationCount also reassigns the
        /// location adapter field.
        /// </summary>
        private static IContainer components;
        private static NodeWatchDataSet nodeWatchDataSet;
        private static BindingSource dIM_LocationBindingSource;
        private static NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        private static BindingSource tbl_NetworksBindingSource;
        private static NodeWatchDataSetTableAdapters.tbl_NetworksTableAdapter tbl_NetworksTableAdapter;

        #endregion
        #region "Methodes"

        public static int getLocationCount()
        {
            using (dIM_LocationTableAdapter = new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter())
            {
                // A null count from the adapter is returned as 0.
                return dIM_LocationTableAdapter.GetLocationCount() ?? 0;
            }
        }


        /// <summary>
        /// Returns nothing. Any exception is shown in a message box with its stack trace and is not
        /// passed to the caller.
        /// </summary>
        public static void getLocation(bool TurstedDomains = true)
        {
            try
            {
                {
                     using (DirectoryEntry entry = new DirectoryEntry("LDAP://rootDSE"))
                    {
                        string cn = entry.Properties["rootDomainNamingContext"].Value.ToString();
                        // The list starts with this forest's configuration partition, and each
                        // reachable trust partner appends one more.
                        string[] cfg = { entry.Properties["configurationNamingContext"].Value.ToString() };

                        entry.Dispose();
                        using (DirectorySearcher dir = new DirectorySearcher(cn))
                        {
                            // Searches under the root domain for trustedDomain objects, whose
                            // trustPartner attribute names the partner domain.
                            dir.Filter = "(&(objectCategory=trustedDomain)(objectClass=trustedDomain)(cn=*))";

                            SearchResultCollection results = dir.FindAll();
                            for (int j = 0; j < results.Count; j++)
                            {
                                using (DirectoryEntry trustedDomain = results[j].GetDirectoryEntry())
                                {
                                    string tDom = "";
                                    using (DirectoryEntry entry2 = new DirectoryEntry("LDAP://" + trustedDomain.Properties["trustPartner"].Value.ToString()))
                                    {
                                        using (myPing p = new myPing())
                                        {
                                            // A partner is only queried when the ping succeeds, so
                                            // unreachable partners are skipped without a message.
                                            if (p.ping(trustedDomain.Properties["trustPartner"].Value.ToString(), false))
                                            {
                                                try
                                                {
                                                    tDom = "CN=Configuration," + entry2.Properties["distinguishedName"].Value.ToString();
                                                    // GetUpperBound plus 2 equals Length plus 1, so the
                                                    // array grows by one slot (for example from 1 to 2)
                                                    // and the new distinguished name fills the last
                                                    // slot.
                                                    Array.Resize<string>(ref cfg, cfg.GetUpperBound(0) + 2);

                                                    cfg[cfg.GetUpperBound(0)] = tDom;
                                                }
                                                catch { MessageBox.Show("Auf die Domäne " + trustedDomain.Name + " kann nicht zugegriffen werden", "Server nicht verfügbar", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                                            }
                                        }
                                    }
                                    trustedDomain.Dispose();
                                    // With TurstedDomains false the loop stops after the first
                                    // trust entry, so at most one partner's partition is added.
                                    if (!TurstedDomains)
                                        break;
                                }
                            }
                            results.Dispose();
                            dir.Dispose();
                            int k = 0;

                            components = new Container();
                            nodeWatchDataSet = new NodeWatchDataSet();
                            dIM_LocationTableAdapter = new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter();
                            dIM_LocationTableAdapter.ClearBeforeFill = true;
                            dIM_LocationBindingSource = new BindingSource(components);
                            dIM_LocationBindingSource.DataMember = "DIM_Location";
                            dIM_LocationBindingSource.DataSource = nodeWatchDataSet;
                            tbl_NetworksTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NetworksTableAdapter();
                            tbl_NetworksTableAdapter.ClearBeforeFill = true;
                            tbl_NetworksBindingSource = new BindingSource(components);
                            tbl_NetworksBindingSource.DataMember = "tbl_Networks";
                            tbl_NetworksBindingSource.DataSource = nodeWatchDataSet;


                            // k starts at the highest stored sort value, or 0 when the query
                            // returns null. With a maximum of 5, the first inserted location gets
                            // 6, the next 7, and so on.
                            k = int.Parse(dIM_LocationTableAdapter.LocationMaxLSort() == null ? "0" : dIM_LocationTableAdapter.LocationMaxLSort().ToString());

                            dIM_LocationTableAdapter.FillWithStandardLocation(nodeWatchDataSet.DIM_Location);

                            // The import runs only when the standard fill leaves fewer than two
                            // location rows, so a table that already holds locations is not
                            // imported into again.
                            if (nodeWatchDataSet.DIM_Location.Rows.Count < 2)
                            {

                                foreach (string cCN in cfg)
                                {
                                    using (DirectoryEntry entry3 = new DirectoryEntry("LDAP://" + cCN))
                                    {
                                        using (DirectorySearcher src = new DirectorySearcher(entry3))
                                        {
                                            // Matches objects whose systemflags equal this fixed
                                            // value. Sorting by whenCreated makes the sort numbers
                                            // follow creation order.
                                            src.Filter = "(&(systemflags=1107296256))";
                                            src.Sort.PropertyName = "whenCreated";
                                            SearchResultCollection r = src.FindAll();
                                            for (int i = 0; i < r.Count; i++)
                                            {
                                                using (DirectoryEntry result = r[i].GetDirectoryEntry())
                                                {
                                                    if (result != null)
                                                    {
                                                        string x = result.Properties["cn"].Value.ToString();
                                                        string x1 = result.Properties["Name"].Value.ToString();
                                                        string x2 = result.Properties["objectClass"].Value.ToString();
                                                        string dn = result.Properties["distinguishedName"].Value.ToString();
                                                        // Console output here and below is diagnostic only
                                                        // and does not affect what is stored.
                                                        Console.WriteLine("\nStandort: " + x + " ===============================  " + x1);

                                                        int? tmp = 0;
                                                        k++;
                                                        // tmp is passed by ref, and whatever value the
                                                        // adapter leaves in it becomes the first argument of
                                                        // every network row inserted for this location.
                                                        dIM_LocationTableAdapter.InsertOutLCId(x1, k, ref tmp);

                                                        using (DirectorySearcher src1 = new DirectorySearcher(entry3))
                                                        {
                                                            // Finds the objects whose siteObject attribute
                                                            // points at this entry's distinguished name.
                                                            src1.Filter = "(&(siteObject=" + dn + "))";
                                                            SearchResultCollection r1 = src1.FindAll();
                                                            for (int i1 = 0; i1 < r1.Count; i1++)
                                                            {
                                                                string sub = r1[i1].GetDirectoryEntry().Properties["cn"].Value.ToString();
                                                                Console.WriteLine(sub.Substring(0, sub.IndexOf("/")) + "# / #" + sub.Substring(sub.IndexOf("/") + 1, sub.Length - sub.IndexOf("/") - 1));
                                                                // The subnet cn is split at its first slash, so
                                                                // prefix/24 stores the text prefix and the integer
                                                                // 24. A cn without a slash makes Substring throw,
                                                                // and the outer catch then ends the whole import.
                                                                tbl_NetworksTableAdapter.Insert(int.Parse(tmp.ToString()), sub.Substring(0, sub.IndexOf("/")), int.Parse(sub.Substring(sub.IndexOf("/") + 1, sub.Length - sub.IndexOf("/") - 1)));

                                                                Console.WriteLine("Subnet: " + sub);
                                                            }
                                                        }
                                                    }
                                                    result.Dispose();
                                                }
                                            }
                                            r.Dispose();
                                        }
                                    }
                                }

                                // The container and dataset are disposed only in the import
                                // branch, while the adapters and binding sources below are
                                // disposed in both cases.
                                components.Dispose();
                                nodeWatchDataSet.Dispose();
                            }

                            tbl_NetworksTableAdapter.Dispose();
                            tbl_NetworksBindingSource.Dispose();
                            dIM_LocationBindingSource.Dispose();
                            dIM_LocationTableAdapter.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the message and stack trace of whatever failed.
                MessageBox.Show(ex.Message.ToString() + "\n\n" + ex.StackTrace.ToString(), "Fehler");
            }


        }


        #endregion
    }
}
