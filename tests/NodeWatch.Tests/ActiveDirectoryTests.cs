/*
 * Tests the Active Directory side of the program in two layers. The first layer builds rows and
 * values in memory and calls DCADEntries' conversion, counter and comparison methods directly. The
 * second drives the forms through their buttons, grids and, by reflection, their handlers, against
 * the live test domain. Most tests run their body through UiThread.Run, so forms and table
 * adapters are created on one UI thread. PerformClick does not return while a modal dialog or
 * message box is open, so a WinForms Timer is started first; its Tick runs inside the dialog's own
 * message loop, where it reads and closes the dialog. OnNewDatabase points the connection setting
 * at a fresh database for one test and restores it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ActiveDs;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The rules the AD watch rests on, through the program's classes, on AD-shaped values built
    /// here (no directory is reachable in CI): the IADsLargeInteger dates, DCADEntries' counters
    /// over stored user flags, the comparison of a watched user's group memberships and logon
    /// workstations, the exception list's "remember until" through FormRememberTimespan, the AD
    /// forms opening, and FormStart's Load under Mono. DCADEntries reads its tables from the
    /// database (SQL Server stand-in) and builds controls, so these tests need a display (Xvfb).
    /// The form tests run against the Samba AD domain NODEWATCH.TEST that tests/run.sh starts
    /// (tests/samba/start.sh: alice and bob in Staff, the disabled carol, computers WS01 and SRV01).
    /// </summary>
    public class ActiveDirectoryTests
    {
        /// <summary>
        /// 1753-01-01 is the lowest value of SQL Server's datetime type. NewObject stores it as
        /// rememberDate on rows that are not remembered; the tests set a future rememberDate where
        /// an exemption is wanted.
        /// </summary>
        private static readonly DateTime SqlMin = new DateTime(1753, 1, 1);

        /// <summary>A user or computer row as DCADEntries.startCheck stores it, with no flag set.</summary>
        private static DataRow NewObject(DCADEntries dcade, string name, string category)
        {
            // The row is only added to the in-memory tbl_ADObject and never written back. The
            // counter tests clear this table and then call getCounter, so they need no directory.
            DataRow r = dcade.dsNodeWatch.tbl_ADObject.NewRow();
            // A fresh GUID for each row keeps objectGUID unique, so the exemption written later
            // can be found again by FindByobjectGUID.
            r["objectGUID"] = Guid.NewGuid().ToString("N");
            r["DisplayName"] = name;
            // The account name is the display name with its spaces removed: "xunit Gesperrt"
            // becomes "xunitGesperrt".
            r["sAMAccountName"] = name.Replace(" ", "");
            r["DN"] = "CN=" + name + ",OU=Test,DC=test,DC=local";
            r["Category"] = category;
            r["whenCreated"] = r["whenChanged"] = DateTime.Now.AddYears(-1);
            r["pwLastSet"] = r["LastLogon"] = r["badPasswordTime"] = DateTime.Now.AddDays(-10);
            r["ExpireDate"] = DateTime.MaxValue;
            r["rememberDate"] = SqlMin;
            dcade.dsNodeWatch.tbl_ADObject.Rows.Add(r);
            return r;
        }

        /// <summary>
        /// Needs no domain. It only checks that a FILETIME split into two signed 32-bit halves
        /// comes back whole from both conversion methods.
        /// </summary>
        [Fact]
        public void LargeIntegerHalvesGiveBackTheFileTimeOfAnAdDate()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                DCADEntries dcade = new DCADEntries();
                try
                {
                    // a pwdLastSet whose low half has the sign bit set, as IADsLargeInteger hands it over
                    long ft = new DateTime(2024, 3, 1, 10, 0, 0, DateTimeKind.Local).ToFileTime();
                    while (unchecked((int)ft) >= 0) ft += TimeSpan.TicksPerMinute;
                    // The halves are split the way IADsLargeInteger holds them: HighPart is the
                    // upper 32 bits, and LowPart is the lower 32 bits read as a signed int. The
                    // loop above adds whole minutes until bit 31 of the low half is set, so
                    // LowPart is negative. If a conversion widened LowPart with its sign, for
                    // example 0x80000000 as int -2147483648 becoming 0xFFFFFFFF80000000, every bit
                    // of the high half would be set.
                    LargeInteger pwdLastSet = new LargeInteger { HighPart = (int)(ft >> 32), LowPart = unchecked((int)ft) };
                    Assert.True(pwdLastSet.LowPart < 0);
                    // Both conversion methods must return exactly ft. A sign-extended LowPart
                    // would make them differ from it.
                    Assert.Equal(ft, dcade.ConvertLargeIntegerToLong(pwdLastSet));
                    Assert.Equal(ft, dcade.ConvertLargeIntegerToInt64(pwdLastSet));
                    // Checks that the converted value also gives the same local DateTime through
                    // FromFileTime.
                    Assert.Equal(DateTime.FromFileTime(ft), DateTime.FromFileTime(dcade.ConvertLargeIntegerToInt64(pwdLastSet)));

                    // accountExpires "never" is 0x7FFFFFFFFFFFFFFF
                    LargeInteger never = new LargeInteger { HighPart = int.MaxValue, LowPart = -1 };
                    // int.MaxValue in the high half and -1 (all 32 bits set) in the low half must
                    // give long.MaxValue. That only works if the low half is taken as unsigned.
                    Assert.Equal(long.MaxValue, dcade.ConvertLargeIntegerToLong(never));
                    Assert.Equal(long.MaxValue, dcade.ConvertLargeIntegerToInt64(never));
                }
                finally { dcade.Dispose(); }
            });
        }

        /// <summary>
        /// Covers the classification rules of getCounter on hand-built rows: precedence between
        /// flags, the remember exemption, and the on/off filters.
        /// </summary>
        [Fact]
        public void CountersClassifyStoredUsersAsLockedDisabledExpiredAndPasswordAlert()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                DCADEntries dcade = new DCADEntries();
                try
                {
                    // Clearing first makes the counts depend only on the rows added below, not on
                    // rows loaded from the database.
                    dcade.dsNodeWatch.tbl_ADObject.Clear();
                    NewObject(dcade, "xunit Gesperrt", "Person")["AccountLocked"] = true;
                    // This row carries three flags but is counted only once, as disabled. That is
                    // why the locked and expired counts below each leave it out.
                    DataRow disabled = NewObject(dcade, "xunit Deaktiviert", "Person");
                    disabled["AccountDisabled"] = true;
                    disabled["AccountLocked"] = true;            // disabled accounts count only as disabled
                    disabled["AccountExpired"] = true;
                    NewObject(dcade, "xunit Abgelaufen", "Person")["AccountExpired"] = true;
                    // The password row has both PWDontExpire and passwordAlert set. The assert
                    // below shows that the stored passwordAlert flag decides, and this row is
                    // counted.
                    DataRow neverExpires = NewObject(dcade, "xunit Kennwort", "Person");
                    neverExpires["PWDontExpire"] = true;
                    neverExpires["passwordAlert"] = true;
                    // remember with a rememberDate two weeks ahead hides this expired user from
                    // the expired count.
                    DataRow expiredRemembered = NewObject(dcade, "xunit Abgelaufen gemerkt", "Person");
                    expiredRemembered["AccountExpired"] = true;
                    expiredRemembered["remember"] = true;
                    expiredRemembered["rememberDate"] = DateTime.Today.AddDays(14);
                    DataRow lockedRemembered = NewObject(dcade, "xunit Gesperrt gemerkt", "Person");
                    lockedRemembered["AccountLocked"] = true;   // a locked user is never hidden
                    lockedRemembered["remember"] = true;
                    lockedRemembered["rememberDate"] = DateTime.Today.AddDays(14);
                    // A disabled computer feeds only countCAccountDisabled, never the user
                    // counters.
                    NewObject(dcade, "xunit PC", "Computer")["AccountDisabled"] = true;

                    // All rules the assertions read are switched on. The filter flags decide which
                    // counters getCounter fills, as the last step shows.
                    dcade.FilterACCOUNT_LOCKED = dcade.FilterACCOUNT_EXPIRED = dcade.FilterACCOUNT_DISABLED = true;
                    dcade.FilterDONT_EXPIRE_PASSWD = dcade.FilterADUnusedComputer = dcade.FilterCompACCOUNT_DISABLED = true;
                    dcade.getCounter();
                    // Traced: locked is 2, the plain locked user plus the remembered locked one,
                    // with the disabled row left out. Disabled is 1, since the computer is counted
                    // apart. Expired is 1, leaving out the disabled row and the row remembered
                    // until a future date. Password alert is 1.
                    Assert.Equal(2, dcade.countUAccountLocked);
                    Assert.Equal(1, dcade.countUAccountDisabled);
                    Assert.Equal(1, dcade.countUAccountExpired);
                    Assert.Equal(1, dcade.countUPasswordExpired);
                    Assert.Equal(1, dcade.countCAccountDisabled);

                    // a rule switched off is not counted
                    dcade.FilterACCOUNT_LOCKED = false;
                    // getCounter recomputes from the rows on each call, so a rule switched off
                    // drops to 0 instead of keeping the earlier 2.
                    dcade.getCounter();
                    Assert.Equal(0, dcade.countUAccountLocked);
                }
                finally { dcade.Dispose(); }
            });
        }

        /// <summary>
        /// Calls the two comparison methods directly with stored and current values, as strings,
        /// and checks the marks in the report text.
        /// </summary>
        [Fact]
        public void WatchedUserComparisonShowsAddedAndRemovedGroupAndWorkstation()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                DCADEntries dcade = new DCADEntries();
                try
                {
                    // A group's SID is this prefix plus its relative id, and dictADGroups is keyed
                    // by the full SID. From these entries the "#id" items of the lists below get
                    // their names.
                    const string domain = "S-1-5-21-1004336348-1177238915-682003330-";
                    // objectSID and primaryGroupID describe the watched user; the primary group,
                    // present in both lists, does not appear in the report.
                    dcade.objectSID = domain + "1500";
                    dcade.primaryGroupID = 513;
                    foreach (var g in new[] { Tuple.Create("513", "Domänen-Benutzer"), Tuple.Create("1101", "Buchhaltung"), Tuple.Create("1102", "Vertrieb") })
                    {
                        // The rows take their columns from tblADGroups but are not added to it;
                        // only dictADGroups holds them.
                        DataRow row = dcade.tblADGroups.NewRow();
                        row["objectSID"] = domain + g.Item1;
                        row["displayName"] = g.Item2;
                        dcade.dictADGroups[domain + g.Item1] = row;
                    }

                    // stored when the watch began: primary group 513 and Buchhaltung; now: 513 and Vertrieb
                    string html = dcade.checkGroupMember("#513,#1101", "#513,#1102", "513", "513");
                    // An entry only in the current list is marked (+), and an entry only in the
                    // stored list is marked (─). #513 is in both lists and is not reported.
                    Assert.Contains("(+) Vertrieb (d)", html);
                    Assert.Contains("(─) Buchhaltung (d)", html);
                    Assert.DoesNotContain("Domänen-Benutzer", html);

                    // The names are compared without regard to case: PC02 and pc02 match, so only
                    // PC01 and PC03 are reported, in the exact text the asserts expect.
                    string logonAt = dcade.checkChangedLogonAt("PC01,PC02", "pc02,PC03");
                    Assert.Contains("(+) PC03", logonAt);
                    Assert.Contains("(─) ;PC01", logonAt);
                    Assert.DoesNotContain("PC02", logonAt);
                }
                finally { dcade.Dispose(); }
            });
        }

        /// <summary>
        /// Runs the whole exemption path: the tile click, the exception list, the timespan dialog,
        /// the database row, and the effect on the counter.
        /// </summary>
        [Fact]
        public void RememberUntilChosenInTimespanDialogHidesExpiredUserUntilThatDate()
        {
            TestDatabase.Use();
            // guid is captured by the lambda and set once the user row exists. The finally block
            // deletes the stored exemption only when it is set.
            string guid = null;
            UiThread.Run(() =>
            {
                DCADEntries dcade = new DCADEntries();
                try
                {
                    dcade.dsNodeWatch.tbl_ADObject.Clear();
                    DataRow user = NewObject(dcade, "xunit Ablauf", "Person");
                    guid = user["objectGUID"].ToString();
                    user["AccountExpired"] = true;
                    // An expired user, two days past its ExpireDate. The count of 1 confirms the
                    // row is seen before any exemption.
                    user["ExpireDate"] = DateTime.Today.AddDays(-2);
                    dcade.FilterACCOUNT_EXPIRED = true;
                    dcade.getCounter();
                    Assert.Equal(1, dcade.countUAccountExpired);

                    // a click on the "expired" tile opens the exception list
                    Panel tile = new Panel { Tag = ADException.UserAccountExpired.ToString() };
                    typeof(DCADEntries).GetMethod("evtADEEceptionList_OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dcade, new object[] { tile, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                    // Single fails if the click opened no list or more than one. The list does not
                    // block, so the test goes on at once.
                    FormADEExeptionList list = Application.OpenForms.OfType<FormADEExeptionList>().Single();
                    DataGridView grid = (DataGridView)list.Controls.Find("tblADEEntryDataGridView", true)[0];
                    Assert.Equal(1, grid.Rows.Count);
                    // Exactly the one row is selected before btnValidate, so the exemption applies
                    // to it alone.
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;

                    // the timespan dialog is answered: one month, confirmed, OK
                    DateTime chosen = DateTime.MinValue;
                    // btnValidate opens FormRememberTimespan modally. The answer therefore comes
                    // from this timer, started before the click, whose Tick runs in the dialog's
                    // message loop.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        FormRememberTimespan dialog = Application.OpenForms.OfType<FormRememberTimespan>().FirstOrDefault();
                        // Ticks before the dialog is visible do nothing. Stop comes before the
                        // clicks so that the handler answers only once.
                        if (dialog == null || !dialog.Visible) return;
                        timer.Stop();
                        ((Button)dialog.Controls.Find("btn1Monat", true)[0]).PerformClick();
                        // rememberDate is read after the month button and before OK closes the
                        // dialog, so chosen holds the date the dialog itself computed.
                        dialog.Remember = true;
                        chosen = dialog.rememberDate;
                        ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
                    };
                    timer.Start();
                    ((Button)list.Controls.Find("btnValidate", true)[0]).PerformClick();
                    // PerformClick returned only after the dialog closed, so the timer is no
                    // longer needed.
                    timer.Dispose();

                    // One month is added by calendar month, not by a fixed number of days. Only
                    // the date part is compared, since rememberDate may carry a time of day.
                    Assert.Equal(DateTime.Today.AddMonths(1), chosen.Date);
                    // The exemption is checked twice: in the list's own DataSet, and in a table
                    // freshly read from the database. A row that was never saved would fail the
                    // second check.
                    NodeWatchDataSet.tbl_ADEclObjectRow exemption = list.dsNodeWatch.tbl_ADEclObject.FindByobjectGUID(guid);
                    Assert.True(exemption.DontWatch);
                    Assert.Equal(chosen.Date, exemption.NextAudit.Date);
                    Assert.Equal(Environment.UserName, exemption.ValidatedFrom);
                    NodeWatchDataSet.tbl_ADEclObjectRow stored = new NodeWatchDataSetTableAdapters.tbl_ADEclObjectTableAdapter().GetData().FindByobjectGUID(guid);
                    Assert.NotNull(stored);
                    Assert.Equal(chosen.Date, stored.NextAudit.Date);

                    // closing the list hands the exemption to the watch: not counted until that date
                    list.btnClose.PerformClick();
                    Assert.True((bool)user["remember"]);
                    Assert.Equal(chosen.Date, ((DateTime)user["rememberDate"]).Date);
                    Assert.Equal(0, dcade.countUAccountExpired);
                    // Moving rememberDate one second into the past ends the exemption, so the next
                    // count includes the user again.
                    user["rememberDate"] = DateTime.Now.AddSeconds(-1);
                    dcade.getCounter();
                    Assert.Equal(1, dcade.countUAccountExpired);
                }
                finally
                {
                    // Deletes the stored exemption so that later runs do not find this user
                    // remembered. A fresh adapter reads the table, deletes the row and writes the
                    // table back.
                    dcade.Dispose();
                    if (guid != null)
                    {
                        var adapter = new NodeWatchDataSetTableAdapters.tbl_ADEclObjectTableAdapter();
                        NodeWatchDataSet.tbl_ADEclObjectDataTable t = adapter.GetData();
                        DataRow r = t.FindByobjectGUID(guid);
                        if (r != null) { r.Delete(); adapter.Update(t); }
                    }
                }
            });
        }

        /// <summary>
        /// A smoke test: both AD watch forms must load from the test database and show without
        /// error.
        /// </summary>
        [Fact]
        public void AdGroupAndUserWatchFormsOpen()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                using (FormADGroups form = new FormADGroups(null))
                {
                    form.Show();
                    // DoEvents lets Load and the first layout run before the grid is read.
                    Application.DoEvents();
                    // Three rows are expected here, the number of watched groups the test database
                    // holds when this runs.
                    Assert.Equal(3, ((DataGridView)form.Controls.Find("dgvWatchGroups", true)[0]).Rows.Count);
                    form.Close();
                }
                using (FormADUserWatch form = new FormADUserWatch())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(form.Visible);
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Quotes a field only when it holds a comma, a quote or a line break, and doubles any
        /// inner quote: a"b becomes "a""b". The export test builds its expected file with this.
        /// </summary>
        private static string CsvField(string text)
        {
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>The grid's rows by sAMAccountName.</summary>
        private static Dictionary<string, DataRowView> RowsByAccount(DataGridView grid)
        {
            // ToDictionary throws on a duplicate account name. DataBoundItem gives the DataRowView
            // behind each grid row, so columns hidden in the grid can still be read.
            return grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["sAMAccountName"].Value.ToString(), r => (DataRowView)r.DataBoundItem);
        }

        /// <summary>A counter tile of DCADEntries.Draw: the panel whose Tag is the ADException.</summary>
        private static Panel Tile(Control form, ADException kind)
        {
            // all is declared before it is assigned so that the lambda can call itself. It yields
            // every control at any depth, parent before children.
            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // kind.ToString().Equals(p.Tag) lets panels whose Tag is null or not a string fail the
            // match without throwing. Single requires exactly one tile of that kind.
            return all(form).OfType<Panel>().Single(p => kind.ToString().Equals(p.Tag));
        }

        [Fact]
        public void AdListRefreshShowsTheDomainsUsersAndComputersAndExportsThem()
        {
            TestDatabase.Use();
            // A unique file name keeps repeated runs apart. The outer finally deletes the file
            // even when an assert fails; File.Delete does not throw for a file that does not
            // exist.
            string file = Path.Combine(Path.GetTempPath(), "nw-ad-export-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                UiThread.Run(() =>
                {
                    using (FormActiveDirectory form = new FormActiveDirectory())
                    {
                        form.Show();
                        Application.DoEvents();
                        // the "Tage" field emptied: the refresh shows an error, then it runs with the days typed again
                        List<string> boxes = AnswerBoxes(t => DialogResult.OK);
                        TextBox days = Find<TextBox>(form, "txtTageUser");
                        days.Text = "";
                        Find<Button>(form, "btnRefresh").PerformClick();
                        Assert.Equal("Fehler: Bitte eine gültige Anzahl Tage eingeben.", boxes.Single());
                        days.Text = "180";
                        // Ticking this rule makes the disabled-user tile count. The tile is
                        // compared with the grid further down.
                        Find<CheckBox>(form, "cbAccountDisabled").Checked = true;   // the rule "Konto deaktiviert"
                        Find<Button>(form, "btnRefresh").PerformClick();
                        Application.DoEvents();
                        DataGridView grid = Find<DataGridView>(form, "tbl_ADExclDNDataGridView");
                        Dictionary<string, DataRowView> rows = RowsByAccount(grid);
                        // Subset, not Equal: the grid may list more accounts of the domain, but
                        // these five must be among them. Computer accounts carry a trailing $.
                        Assert.Subset(new HashSet<string>(rows.Keys), new HashSet<string> { "alice", "bob", "carol", "WS01$", "SRV01$" });
                        Assert.Equal("Alice Adler", rows["alice"]["DisplayName"]);
                        Assert.Equal("Person", rows["alice"]["Category"]);
                        Assert.Equal("Computer", rows["WS01$"]["Category"]);
                        Assert.True((bool)rows["carol"]["AccountDisabled"]);
                        Assert.False((bool)rows["alice"]["AccountDisabled"]);
                        Assert.Equal("CN=Bob Berg,CN=Users,DC=nodewatch,DC=test", rows["bob"]["DN"]);
                        // the tile counts the disabled users of the list (carol, and Samba's Guest and krbtgt)
                        int disabled = rows.Values.Count(r => (string)r["Category"] == "Person" && (bool)r["AccountDisabled"]);
                        Assert.True(disabled >= 1);
                        // The tile's count label is found by the name prefix lblCount and compared
                        // as text.
                        Assert.Equal(disabled.ToString(), Tile(form, ADException.UserAccountDisabled).Controls.OfType<Label>().Single(l => l.Name.StartsWith("lblCount")).Text);

                        // what ExportToExcel takes: the visible, titled, non-image columns before the
                        // two appended at load; the header line, then every grid row
                        var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Index <= grid.Columns.Count - 3 && c.Visible
                            && c.HeaderText.Trim() != "" && c.CellType.Name != "DataGridViewImageCell").ToList();
                        StringBuilder expected = new StringBuilder();
                        expected.Append(string.Join(",", columns.Select(c => CsvField(c.HeaderText)))).Append("\r\n");
                        // Check-box cells become X or empty text, and every other cell its
                        // Value.ToString(). Each field is CSV-quoted and each line ends in CRLF,
                        // and the written file must equal this text exactly.
                        for (int row = 0; row < grid.Rows.Count; row++)
                            expected.Append(string.Join(",", columns.Select(c => CsvField(c.CellType.Name == "DataGridViewCheckBoxCell"
                                ? ((bool)grid.Rows[row].Cells[c.Index].Value ? "X" : "") : grid.Rows[row].Cells[c.Index].Value.ToString())))).Append("\r\n");

                        // the save dialog (Mono's) is answered with the file name; a message box would be an error.
                        // It opens in the test's output folder, which holds no pictures: Mono's dialog deadlocks
                        // when it is closed while it still makes thumbnails of the pictures in the folder it shows.
                        string message = null;
                        // On each tick this walks all open forms. A visible message box has its
                        // title recorded and is closed; a visible Mono file dialog gets the file
                        // name and is saved.
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                            {
                                if (!open.Visible) continue;
                                // Forms are told apart by their type name. Any message box seen
                                // here means the export reported something, which
                                // Assert.Null(message) rejects.
                                if (open.GetType().Name.Contains("MessageBox")) { message = open.Text; open.Close(); continue; }
                                if (!open.GetType().Name.Contains("DialogForm")) continue;
                                // the dialog may still be building its controls: then the next tick tries again
                                ComboBox name = open.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                                // AcceptButton is used if the dialog has one, otherwise a button
                                // captioned Save.
                                Button save = (Button)open.AcceptButton ?? open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                                if (name == null || save == null) continue;
                                timer.Stop();
                                // The full temp path goes into the name box, so the file lands
                                // there and nowhere else.
                                name.Text = file;
                                save.PerformClick();
                            }
                        };
                        timer.Start();
                        // Returns only after the save dialog is closed and the export has run, so
                        // the file can be read straight afterwards.
                        Find<Button>(form, "btnExcelExport").PerformClick();
                        timer.Dispose();
                        Assert.Null(message);
                        // boxes still holds only the days error, so the export raised no message
                        // box that AnswerBoxes caught.
                        Assert.Single(boxes);
                        string written = File.ReadAllText(file);
                        Assert.Equal(expected.ToString(), written);
                        // The disabled user's DN must appear in the written file.
                        Assert.Contains("CN=Carol Clausen,CN=Users,DC=nodewatch,DC=test", written);
                        form.Close();
                    }
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>FormActiveDirectory opened and refreshed against the domain with the rule "Konto deaktiviert" on.</summary>
        private static FormActiveDirectory RefreshedAdList()
        {
            // Only this rule is ticked before the refresh, so the disabled tile has something to
            // count. Callers dispose the returned form with using.
            FormActiveDirectory form = new FormActiveDirectory();
            form.Show();
            Application.DoEvents();
            Find<CheckBox>(form, "cbAccountDisabled").Checked = true;
            Find<Button>(form, "btnRefresh").PerformClick();
            // DoEvents after the refresh lets queued updates land before the caller reads the
            // grid.
            Application.DoEvents();
            return form;
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calls a protected On... method by reflection, choosing the overload by the type of
            // e, so a MouseEventArgs selects OnMouseClick(MouseEventArgs). The control raises its
            // event as a real click would.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Clicks the tile's count label, not the panel; it must open the same exception list.
        /// </summary>
        [Fact]
        public void AdCounterOpensTheExceptionListOfItsObjects()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                using (FormActiveDirectory form = RefreshedAdList())
                {
                    Label count = Tile(form, ADException.UserAccountDisabled).Controls.OfType<Label>().Single(l => l.Name.StartsWith("lblCount"));
                    Raise(count, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    FormADEExeptionList list = Application.OpenForms.OfType<FormADEExeptionList>().Single();
                    DataGridView grid = Find<DataGridView>(list, "tblADEEntryDataGridView");
                    List<string> accounts = grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["sAMAccountName"].ToString()).ToList();
                    // the list's own columns: the name is shown, the table's other columns are not
                    Assert.True(grid.Columns["DisplayName"].Visible);
                    Assert.False(grid.Columns["DN"].Visible);
                    Assert.Contains("carol", accounts);
                    Assert.DoesNotContain("alice", accounts);
                    // The tile's number must equal the number of rows the opened list shows.
                    Assert.Equal(int.Parse(count.Text), accounts.Count);
                    list.btnClose.PerformClick();
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Double-clicks a grid row and checks that the modal details dialog shows this user's
        /// name, first name and groups.
        /// </summary>
        [Fact]
        public void AdListRowOpensTheObjectsDetails()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                using (FormActiveDirectory form = RefreshedAdList())
                {
                    DataGridView grid = Find<DataGridView>(form, "tbl_ADExclDNDataGridView");
                    DataGridViewRow alice = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["sAMAccountName"].ToString() == "alice");
                    // CurrentCell is set on this user's row so that the double-click acts on it.
                    grid.CurrentCell = alice.Cells["DisplayName"];
                    // the details dialog is modal: read it, then close it
                    string title = null, firstName = null, error = null;
                    List<string> groups = null;
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        // The last visible modal form is the dialog that just opened. If it is not
                        // the details form, its title is kept as an error and it is still closed.
                        Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                        if (open == null) return;
                        timer.Stop();
                        if (open is FormADObjectInfo info)
                        {
                            title = Find<Label>(info, "lblTitle").Text;
                            firstName = Find<TextBox>(info, "txtG1S1Z2").Text;
                            groups = Find<ListView>(info, "lvMemberOf").Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
                        }
                        else error = open.Text;
                        open.Close();
                    };
                    timer.Start();
                    // The details dialog opens modally, so this call returns only after the timer
                    // has closed it.
                    Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(alice.Cells["DisplayName"].ColumnIndex, alice.Index));
                    timer.Dispose();
                    Assert.Null(error);
                    Assert.Equal("Alice Adler", title);
                    Assert.Equal("Alice", firstName);
                    // Any group entry whose text contains Staff passes.
                    Assert.Contains(groups, g => g.Contains("Staff"));
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Checks that the password rule leaves out an account set to never expire, and that the
        /// tile counts only the flagged users.
        /// </summary>
        [Fact]
        public void AdListPasswordRuleLeavesOutAnAccountWhosePasswordNeverExpires()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                // samba-tool's setexpiry --noexpiry sets "Kennwort läuft nie ab" (the state the other tests leave alice in)
                TestDomain.Tool("user", "setexpiry", "alice", "--noexpiry");
                using (FormActiveDirectory form = new FormActiveDirectory())
                {
                    form.Show();
                    Application.DoEvents();
                    Find<CheckBox>(form, "cbPasswordExpired").Checked = true;   // the rule "Kennwort läuft ab in" 7 Tagen
                    Find<Button>(form, "btnRefresh").PerformClick();
                    Application.DoEvents();
                    Dictionary<string, DataRowView> rows = RowsByAccount(Find<DataGridView>(form, "tbl_ADExclDNDataGridView"));
                    Assert.True((bool)rows["alice"]["PWDontExpire"]);
                    Assert.False((bool)rows["alice"]["passwordAlert"]);
                    // The tile must equal the enabled users whose passwordAlert is set; disabled
                    // users are left out of this count.
                    int alerts = rows.Values.Count(r => (string)r["Category"] == "Person" && !(bool)r["AccountDisabled"] && (bool)r["passwordAlert"]);
                    Assert.Equal(alerts.ToString(), Tile(form, ADException.UserPasswordExpired).Controls.OfType<Label>().Single(l => l.Name.StartsWith("lblCount")).Text);
                    form.Close();
                }
            });
        }

        // ---- against the test domain ----

        /// <summary>Answers every message box that shows with the given result and records its text.</summary>
        private static List<string> AnswerBoxes(Func<string, DialogResult> answer)
        {
            // Nothing here stops or disposes the timer. It keeps answering boxes while its
            // thread's message loop runs, so each test calls this once, near its start.
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Only forms whose type name is MessageBoxForm are answered. ToList copies the
                // open forms first, because closing a box changes Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The message text comes from Mono's private field msgbox_text. Each entry is
                    // title, colon, text, which is why callers split on ':' or test the start of
                    // the entry.
                    string text = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    texts.Add(text);
                    // Setting DialogResult on a modal form closes it with that result, so the
                    // waiting caller continues.
                    box.DialogResult = answer(text);
                }
            };
            timer.Start();
            return texts;
        }

        /// <summary>
        /// Runs the group watch end to end: searching a group and checking its members, then
        /// checking again after a domain change and after the group is gone.
        /// </summary>
        [Fact]
        public void AdGroupsFindsStaffAndItsCheckListsTheMembersAndThenTheRemovedOne()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                List<string> boxes = AnswerBoxes(t => DialogResult.OK);
                using (FormADGroups form = new FormADGroups(null))
                {
                    form.Show();
                    // A partial name is searched. lbFound holds KeyValuePair items whose Value is
                    // the group name.
                    UiThread.Find<TextBox>(form, "txtSearch").Text = "Sta";
                    UiThread.Find<Button>(form, "btnSearch").PerformClick();
                    ListBox found = UiThread.Find<ListBox>(form, "lbFound");
                    found.SelectedItem = found.Items.Cast<KeyValuePair<string, string>>().Single(i => i.Value == "Staff");
                    UiThread.Find<Button>(form, "btnAddGroup").PerformClick();
                    // The check fills dgvUsers for the group row that is current, so the row is
                    // selected only after the check.
                    UiThread.Find<Button>(form, "btnCheck").PerformClick();
                    DataGridView groups = UiThread.Find<DataGridView>(form, "dgvGroups"), users = UiThread.Find<DataGridView>(form, "dgvUsers");
                    groups.CurrentCell = groups.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["DisplayName"] == "Staff").Cells[0];
                    // members() is evaluated again after each check and sorted, so the comparison
                    // does not depend on the grid's order.
                    Func<string> members = () => string.Join(",", users.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colUserName"].Value + ":" + r.Cells["colIsActive"].Value).OrderBy(m => m));
                    Assert.Equal("Alice Adler:True,Bob Berg:True", members());
                    Assert.Empty(boxes);

                    // The user is removed in the domain. The next check still lists him, but as
                    // inactive. The finally block adds him back for the other tests.
                    TestDomain.Tool("group", "removemembers", "Staff", "bob");
                    try
                    {
                        UiThread.Find<Button>(form, "btnCheck").PerformClick();
                        Assert.Equal("Alice Adler:True,Bob Berg:False", members());
                    }
                    finally { TestDomain.Tool("group", "addmembers", "Staff", "bob"); }

                    // a watched group deleted in the domain: the check says it could not run
                    string gone = "Weg" + Guid.NewGuid().ToString("N").Substring(0, 8);
                    // A group with a random suffix is watched and then deleted in the domain, so
                    // the check cannot run. The finally block removes the group from tbl_ADGroups
                    // again.
                    TestDomain.Tool("group", "add", gone);
                    try
                    {
                        UiThread.Find<TextBox>(form, "txtSearch").Text = gone;
                        UiThread.Find<Button>(form, "btnSearch").PerformClick();
                        found.SelectedItem = found.Items.Cast<KeyValuePair<string, string>>().Single(i => i.Value == gone);
                        UiThread.Find<Button>(form, "btnAddGroup").PerformClick();
                        TestDomain.Tool("group", "delete", gone);
                        UiThread.Find<Button>(form, "btnCheck").PerformClick();
                        // Assert.Single: this failure must be the only message box of the whole
                        // test.
                        Assert.StartsWith("AD Gruppenmitglieder: Prüfung nicht möglich", Assert.Single(boxes));
                        form.Close();
                    }
                    finally { TestDatabase.Exec(Properties.Settings.Default.NodeWatchConnectionString, "DELETE FROM tbl_ADGroups WHERE DisplayName = @p0", gone); }
                }
            });
        }

        [Fact]
        public void AdGroupsCheckOfDomainUsersListsTheUsersWhosePrimaryGroupItIs()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                List<string> boxes = AnswerBoxes(t => DialogResult.OK);
                using (FormADGroups form = new FormADGroups(null))
                {
                    form.Show();
                    // every user's primary group: its members are not in its member attribute
                    UiThread.Find<TextBox>(form, "txtSearch").Text = "Domain U";
                    UiThread.Find<Button>(form, "btnSearch").PerformClick();
                    ListBox found = UiThread.Find<ListBox>(form, "lbFound");
                    // Both test users must appear, although Domain Users is their primary group,
                    // not a group they are listed in.
                    found.SelectedItem = found.Items.Cast<KeyValuePair<string, string>>().Single(i => i.Value == "Domain Users");
                    UiThread.Find<Button>(form, "btnAddGroup").PerformClick();
                    UiThread.Find<Button>(form, "btnCheck").PerformClick();
                    DataGridView groups = UiThread.Find<DataGridView>(form, "dgvGroups"), users = UiThread.Find<DataGridView>(form, "dgvUsers");
                    groups.CurrentCell = groups.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["DisplayName"] == "Domain Users").Cells[0];
                    List<string> members = users.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colUserName"].Value + ":" + r.Cells["colIsActive"].Value).ToList();
                    Assert.Contains("Alice Adler:True", members);
                    Assert.Contains("Bob Berg:True", members);
                    form.Close();
                }
                // Checked after the form is closed, so a box raised while closing also fails the
                // test.
                Assert.Empty(boxes);
            });
        }

        /// <summary>
        /// Starts watching a user, changes the user's expiry in the domain, and expects the refresh
        /// to flag exactly that attribute.
        /// </summary>
        [Fact]
        public void AdUserWatchReadsTheUsersWatchesAliceAndShowsHerChangedExpiry()
        {
            TestDatabase.Use();
            UiThread.Run(() =>
            {
                // Yes answers the question shown when the form closes, the only box the final
                // assert allows.
                List<string> boxes = AnswerBoxes(t => DialogResult.Yes);
                // A known start whatever ran before: samba-tool's setexpiry --noexpiry also sets "Kennwort läuft nie ab", --days clears it.
                TestDomain.Tool("user", "setexpiry", "alice", "--days=3650");
                using (FormADUserWatch form = new FormADUserWatch())
                {
                    form.Show();
                    Button refresh = UiThread.Find<Button>(form, "btnRefresh");
                    refresh.PerformClick();
                    ComboBox user = UiThread.Find<ComboBox>(form, "cbUser");
                    List<string> names = user.Items.Cast<DataRowView>().Select(r => (string)r["DisplayName"]).ToList();
                    Assert.Contains("Bob Berg", names);
                    // names follows the combo's item order, so IndexOf gives the matching
                    // SelectedIndex.
                    user.SelectedIndex = names.IndexOf("Alice Adler");
                    UiThread.Find<Button>(form, "btnWatch").PerformClick();
                    DataGridView watch = UiThread.Find<DataGridView>(form, "dgvWatch");
                    DataGridViewRow alice = watch.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["DisplayName"] == "Alice Adler");
                    try
                    {
                        // The expiry changes after the watch began. The refresh compares the
                        // account with the stored state and names the changed attribute in
                        // colChanges.
                        TestDomain.Tool("user", "setexpiry", "alice", "--days=30");
                        refresh.PerformClick();
                        watch.CurrentCell = alice.Cells[0];
                        Assert.Equal("Ablaufdatum", watch.Rows[alice.Index].Cells["colChanges"].FormattedValue);
                        Assert.Equal("Geänderte Merkmale sind rot markiert.", UiThread.Find<Label>(form, "lblState").Text);
                    }
                    finally
                    {
                        // Leaves the account set to never expire, the state the password rule test
                        // expects, and ends the watch.
                        TestDomain.Tool("user", "setexpiry", "alice", "--noexpiry");
                        watch.CurrentCell = alice.Cells[0];
                        UiThread.Find<Button>(form, "btnUnwatch").PerformClick();
                    }
                    form.Close();
                }
                Assert.Empty(boxes.Where(b => !b.Contains("beenden?")));
            });
        }

        [Fact]
        public void AdminAccountAcceptsTheDomainAdministratorAndRefusesAWrongPassword()
        {
            TestDatabase.Use();
            // The two stored authentication ids are saved before the test. The finally block
            // deletes the saved credential and puts the old ids back.
            int authentication = scSettings.Authentication, authenticationAD = scSettings.AuthenticationAD;
            UiThread.Run(() =>
            {
                // No answers any question box. With the wrong password the failure box must
                // appear, and DialogResult stays None, so the form stays open.
                List<string> boxes = AnswerBoxes(t => DialogResult.No);
                using (FormAdminAccount form = new FormAdminAccount())
                {
                    form.Show();
                    Assert.Equal("NODEWATCH", UiThread.Find<TextBox>(form, "txtDomain").Text);
                    UiThread.Find<TextBox>(form, "txtUser").Text = "Administrator";
                    UiThread.Find<TextBox>(form, "txtPassword").Text = TestDomain.AdminPassword + "x";
                    UiThread.Find<Button>(form, "btnSave").PerformClick();
                    Assert.Contains(boxes, b => b.Contains("Die Anmeldung mit diesem Konto ist fehlgeschlagen."));
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    boxes.Clear();
                    UiThread.Find<TextBox>(form, "txtPassword").Text = TestDomain.AdminPassword;
                    UiThread.Find<Button>(form, "btnSave").PerformClick();
                    Assert.Empty(boxes);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            });
            try
            {
                // After OK the account is stored under scSettings.Authentication, where Authority
                // reads it back and checks it.
                Assert.Equal("Administrator", Authority.getUsername(scSettings.Authentication));
                Assert.True(Authority.checkAUthority(scSettings.Authentication));
            }
            finally
            {
                Authority.deleteAuth(scSettings.Authentication);
                scSettings.Authentication = authentication;
                scSettings.AuthenticationAD = authenticationAD;
            }
        }

        /// <summary>Runs the test on a database of its own (no locations, no nodes), as on a first start.</summary>
        private static void OnNewDatabase(Action<string> test)
        {
            // Use returns the shared test database's connection string. Create makes an empty
            // database named NWAD plus eight hex digits and returns its connection string.
            // Adapters built while the setting points there use the new database.
            string own = TestDatabase.Use();
            string db = TestDatabase.Create("NWAD" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Properties.Settings.Default["NodeWatchConnectionString"] = db;
            try { test(db); }
            finally { Properties.Settings.Default["NodeWatchConnectionString"] = own; }
        }

        [Fact]
        public void Form4WithoutLocationsFindsTheSiteOfTheDomain()
        {
            OnNewDatabase(db => UiThread.Run(() =>
            {
                // The location question is answered Yes, and any other box OK.
                List<string> boxes = AnswerBoxes(t => t.StartsWith("Automatische Standortermittlung") ? DialogResult.Yes : DialogResult.OK);
                using (Form4 form = new Form4())
                {
                    form.Show();
                    Application.DoEvents();
                    form.Close();
                }
                // Single: this must be the only box. Split(':')[0] takes the title part of the
                // recorded entry.
                Assert.Equal("Automatische Standortermittlung", boxes.Single().Split(':')[0]);
                // Answering Yes must store the domain's site as a location in the new database.
                Assert.Contains("Default-First-Site-Name", TestDatabase.Query(db, "SELECT LocationName FROM DIM_Location"));
            }));
        }

        [Fact]
        public void AdScanAddsTheComputersOfTheDomainAsNewNodes()
        {
            OnNewDatabase(db =>
            {
                // an active AD filter, as Grundeinstellungen stores it
                TestDatabase.Exec(db, "INSERT INTO tbl_Netscan_Filter (Scanarea, Active, Caption, Filter) VALUES ('AD', 1, 'Computer', '(objectClass=computer)')");
                // Both scan tests call StartScan with the same arguments and read the result
                // straight from the new database.
                NetScan scan = new NetScan { NewDeviceActive = true };
                scan.StartScan(true, false, false, true);
                List<object> nodes = TestDatabase.Query(db, "SELECT Nodename FROM tbl_Nodes");
                Assert.Contains("WS01", nodes);
                Assert.Contains("SRV01", nodes);
                // Each stored address must end in the test domain's suffix or be a loopback
                // address starting with 127.
                foreach (string address in TestDatabase.Query(db, "SELECT a.IPAddress FROM tbl_IPAddress a JOIN tbl_Nodes n ON n.NodeID = a.NodeID WHERE n.Nodename IN ('WS01', 'SRV01')"))
                    Assert.True(address.EndsWith(".nodewatch.test", StringComparison.OrdinalIgnoreCase) || address.StartsWith("127."), address);
                // the filter has no group (0): each computer's OS picks it, the workstation (3) first, then the server (1)
                Assert.Equal(new object[] { 3, 1 }, new[] { "WS01", "SRV01" }.Select(n => TestDatabase.Query(db, "SELECT GroupFK FROM tbl_Nodes WHERE Nodename = @p0", n).Single()));
            });
        }

        [Fact]
        public void AdScanWithoutAFilterAddsTheComputersOfTheDomain()
        {
            // no AD filter in Grundeinstellungen: the scan takes its default filter (objectClass=Computer)
            OnNewDatabase(db =>
            {
                // No filter row is inserted, so tbl_Netscan_Filter in the new database is empty
                // when the scan starts.
                new NetScan { NewDeviceActive = true }.StartScan(true, false, false, true);
                List<object> nodes = TestDatabase.Query(db, "SELECT Nodename FROM tbl_Nodes");
                Assert.Contains("WS01", nodes);
                Assert.Contains("SRV01", nodes);
            });
        }
    }
}
