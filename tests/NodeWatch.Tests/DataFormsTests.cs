/*
 * Drives the data forms through their real buttons and grids, then checks what they wrote by
 * reading it back through table adapters or plain SQL. Finally blocks delete the rows and files
 * each test created. Helpers locate controls, click only buttons a user could press, list the
 * bound rows of a grid and run parameterised SQL on the settings' connection string. Names get a
 * random suffix, so reruns and leftovers from failed runs never break the Single lookups. UiGuard
 * wraps every form, so a message box is closed instead of blocking and then turns into a test
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The forms of the data jobs (time tables, contacts, contracts, documents) driven through
    /// their own buttons against the SQL Server stand-in of the settings' connection string. The
    /// forms are shown, so a display is needed (xvfb-run). A message box that would stop a test
    /// is closed by the guard and fails the test.
    /// </summary>
    public class DataFormsTests
    {
        private static void Click(Form form, string button)
        {
            // Find comes from the statically imported UiThread class.
            Button b = Find<Button>(form, button);
            // Checked first so the failure names the button, instead of PerformClick acting on a
            // button the user could not press.
            Assert.True(b.Enabled && b.Visible, button + " is not clickable");
            b.PerformClick();
        }

        /// <summary>
        /// The data rows shown by a grid (Mono's grid can hold a row without data after an add).
        /// </summary>
        private static List<DataRowView> Rows(Form form, string grid)
        {
            // DataBoundItem is null for grid rows with no data behind them, such as the
            // placeholder row. Those rows are dropped, so Single sees only real records.
            return Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as DataRowView).Where(r => r != null).ToList();
        }

        /// <summary>
        /// DOCIDs in the rows of a document list, as FormNode reads them from the cell "dgvDOCID".
        /// </summary>
        private static List<int> ListedDOCIDs(Form form)
        {
            // OfType<int> drops empty cells, for example the placeholder row's null, leaving only
            // the real document ids.
            return Find<DataGridView>(form, "dgvDocumentList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dgvDOCID"].Value).OfType<int>().ToList();
        }

        private static object Scalar(string sql, params object[] values)
        {
            // Returns the first value of the result, or null when there is none. The DELETE calls
            // use this helper too and ignore the result.
            return TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString, sql, values).FirstOrDefault();
        }

        private static string Unique(string prefix)
        {
            // Takes 8 hex digits of a fresh GUID, so "xunit Partner " becomes something like
            // "xunit Partner 3f9a0c1b". This keeps each run's records apart from the others.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static int NewNode(string name, int TTID)
        {
            // SCOPE_IDENTITY returns a decimal, which is why Convert.ToInt32 is used here rather
            // than a cast. The node is inserted as active, with the given time table id.
            return Convert.ToInt32(Scalar("INSERT INTO [dbo].[tbl_Nodes] ([Nodename], [Description], [TTIDFK], [Active]) VALUES (@p0, @p1, @p2, 1); SELECT SCOPE_IDENTITY()",
                name, "xunit", TTID));
        }

        /// <summary>
        /// Closes every message box that opens while it runs (Mono shows them as forms) and keeps
        /// their titles; Dispose fails the test when there was one.
        /// </summary>
        private sealed class UiGuard : IDisposable
        {
            /// <summary>
            /// A WinForms timer ticks on the thread that created it, which is the thread showing
            /// the forms, so it can see and close their message boxes. It checks every 100 ms.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 100 };
            public readonly List<string> MessageBoxes = new List<string>();

            public UiGuard()
            {
                timer.Tick += delegate
                {
                    // The forms are copied with ToList first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            // The title and the texts of the box's controls are kept, so the
                            // failure message shows what the box said.
                            MessageBoxes.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                            f.Close();
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
                // Dispose also runs when the using body throws. If it fails here as well, its
                // assertion replaces the body's exception.
                Assert.Empty(MessageBoxes);
            }
        }

        [Fact]
        public void TimeTableWithSpanIsStoredAndANodeInsideTheSpanIsTreatedAsOffline()
        {
            TestDatabase.Use();
            string name = Unique("xunit Zeitplan ");
            DateTime start = DateTime.Today.AddDays(-1), end = DateTime.Today.AddDays(1);
            int TTID = 0, nodeID = 0;
            try
            {
                using (UiGuard guard = new UiGuard())
                using (FormTimeTable form = new FormTimeTable())
                {
                    form.Show();
                    Click(form, "btnAddTimeTable");
                    // A time table added in the form has a negative TTID until it is saved, so the
                    // single negative row is the one just added.
                    DataRowView table = Rows(form, "dgvTimeTable").Single(r => (int)r["TTID"] < 0);
                    table["Name"] = name;
                    Click(form, "btnAddTimespan");
                    DataRowView span = Rows(form, "dgvTimespan").Single();
                    // A timespan added while this table is current takes over its temporary TTID.
                    Assert.Equal(table["TTID"], span["TTID"]);
                    span["Startdate"] = start;
                    span["Enddate"] = end;
                    span["Starttime"] = TimeSpan.Zero;
                    span["Endtime"] = new TimeSpan(23, 59, 59);
                    // OK saves both rows, and the server replaces the temporary TTID with the real
                    // one.
                    Click(form, "btnOK");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                NodeWatchDataSet.tbl_TimeTableDataTable tables = new NodeWatchDataSet.tbl_TimeTableDataTable();
                new NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter().Fill(tables);
                // The Unique name contains no quote, so the filter string stays valid.
                DataRow stored = tables.Select("Name = '" + name + "'").Single();
                TTID = (int)stored["TTID"];
                Assert.True(TTID > 0);
                Assert.True((bool)stored["Active"]);
                NodeWatchDataSet.tbl_TimeTable_TimespanDataTable spans = new NodeWatchDataSet.tbl_TimeTable_TimespanDataTable();
                new NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter().Fill(spans);
                DataRow storedSpan = spans.Select("TTID = " + TTID).Single();
                Assert.Equal(start, (DateTime)storedSpan["Startdate"]);
                Assert.Equal(end, (DateTime)storedSpan["Enddate"]);
                Assert.Equal(new TimeSpan(23, 59, 59), (TimeSpan)storedSpan["Endtime"]);
                // No repetition was chosen in the grid, so TimeID stays 0 and every weekday stays
                // on. The next test chooses 1 instead.
                Assert.Equal(0, (int)storedSpan["TimeID"]);
                foreach (string day in new[] { "Mo", "Di", "Mi", "Do", "Fr", "Sa", "So" })
                {
                    // The day name is passed as the message, so a failure says which day was off.
                    Assert.True((bool)storedSpan[day], day);
                }

                // The node gets the time table as Form4 assigns it; the check loads it as clCheckNodes does.
                nodeID = NewNode(Unique("xt"), TTID);
                NodeWatchDataSet ds = new NodeWatchDataSet();
                new NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter().FillWithStandardGroup(ds.DIM_Group);
                new NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter().FillWithStandardLocation(ds.DIM_Location);
                // Page row 0 is added first, and ClearBeforeFill is turned off, so the Fill below
                // appends the stored pages instead of wiping that row.
                ds.DIM_Page.Rows.Add(new object[] { 0, "-", 0 });
                NodeWatchDataSetTableAdapters.DIM_PageTableAdapter pages = new NodeWatchDataSetTableAdapters.DIM_PageTableAdapter();
                pages.ClearBeforeFill = false;
                pages.Fill(ds.DIM_Page);
                new NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter().Fill(ds.tbl_TimeTable);
                new NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter().Fill(ds.tbl_TimeTable_Timespan);
                new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter().Fill(ds.tbl_Nodes);
                Authority.refreshAuthTable();

                knoten node = new knoten(ds);
                node.NodeID = nodeID;
                node.LoadNodeConfig();
                // The span runs from yesterday to tomorrow, 00:00 to 23:59:59 on every day, so the
                // present moment lies inside it and checkTimeSpan returns false.
                Assert.False(node.checkTimeSpan());
                bool offline = false;
                // The assertion right after StartBackgroundRefresh requires NodeOffline to be
                // raised before that call returns.
                node.NodeOffline += (n, e) => offline = true;
                node.StartBackgroundRefresh();
                Assert.True(offline);
            }
            finally
            {
                // The node is removed before its time table because it refers to the table through
                // TTIDFK. Ids still at 0 mean nothing was created.
                if (nodeID > 0) Scalar("DELETE FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @p0", nodeID);
                if (TTID > 0) Scalar("DELETE FROM [dbo].[tbl_TimeTable_Timespan] WHERE [TTID] = @p0; DELETE FROM [dbo].[tbl_TimeTable] WHERE [TTID] = @p0", TTID);
            }
        }

        [Fact]
        public void TimespanRepetitionChosenInTheGridIsStoredAndShownByName()
        {
            TestDatabase.Use();
            string name = Unique("xunit Zeitplan ");
            int TTID = 0;
            try
            {
                using (UiGuard guard = new UiGuard())
                using (FormTimeTable form = new FormTimeTable())
                {
                    form.Show();
                    Click(form, "btnAddTimeTable");
                    Rows(form, "dgvTimeTable").Single(r => (int)r["TTID"] < 0)["Name"] = name;
                    Click(form, "btnAddTimespan");
                    DataGridView spans = Find<DataGridView>(form, "dgvTimespan");
                    // Makes the repetition cell of the new span current, so BeginEdit(true) opens
                    // its combo box as the editing control.
                    spans.CurrentCell = spans.Rows[0].Cells["tsTimeID"];
                    Assert.True(spans.BeginEdit(true));
                    ((ComboBox)spans.EditingControl).SelectedIndex = 1;
                    Assert.True(spans.EndEdit());
                    Click(form, "btnOK");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                TTID = Convert.ToInt32(Scalar("SELECT [TTID] FROM [dbo].[tbl_TimeTable] WHERE [Name] = @p0", name));
                Assert.Equal(1, Scalar("SELECT [TimeID] FROM [dbo].[tbl_TimeTable_Timespan] WHERE [TTID] = @p0", TTID));

                using (UiGuard guard = new UiGuard())
                using (FormTimeTable form = new FormTimeTable())
                {
                    form.Show();
                    // Making this table's row current loads its spans into dgvTimespan. The
                    // FormattedValue shown there is the display text that the combo column gives
                    // to TimeID 1.
                    Find<DataGridView>(form, "dgvTimeTable").CurrentCell = Find<DataGridView>(form, "dgvTimeTable").Rows.Cast<DataGridViewRow>()
                        .Single(r => name.Equals(r.Cells["ttName"].Value)).Cells["ttName"];
                    Assert.Equal("1. Woche im Monat", Find<DataGridView>(form, "dgvTimespan").Rows[0].Cells["tsTimeID"].FormattedValue);
                }
            }
            finally
            {
                if (TTID > 0) Scalar("DELETE FROM [dbo].[tbl_TimeTable_Timespan] WHERE [TTID] = @p0; DELETE FROM [dbo].[tbl_TimeTable] WHERE [TTID] = @p0", TTID);
            }
        }

        [Fact]
        public void ContactIsAddedToANewPartner()
        {
            TestDatabase.Use();
            string partner = Unique("xunit Partner ");
            using (UiGuard guard = new UiGuard())
            using (FormAddresslist form = new FormAddresslist())
            {
                form.Show();
                Click(form, "btnAddAddress");
                // The partner is typed into the form's text boxes, while the contact below is
                // edited through its bound row.
                Find<TextBox>(form, "txtDisplayName").Text = partner;
                Find<TextBox>(form, "txtORT").Text = "Musterstadt";
                Find<TextBox>(form, "txtTel").Text = "0800 123456";
                // The contact is added to the new, still unsaved partner. After saving, its
                // ADRIdFK must hold the server's ADRId, which the query below checks.
                Click(form, "btnAddContact");
                DataRowView contact = Rows(form, "dgvContact").Single();
                contact["Displayname"] = "Erika Muster";
                contact["Vorname"] = "Erika";
                contact["Name"] = "Muster";
                contact["Mobil"] = "0170 1234567";
                Click(form, "btnOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            NodeWatchDataSet.tbl_AddressDataTable addresses = new NodeWatchDataSet.tbl_AddressDataTable();
            new NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter().Fill(addresses);
            DataRow address = addresses.Select("DisplayName = '" + partner + "'").Single();
            int ADRId = (int)address["ADRId"];
            try
            {
                Assert.True(ADRId > 0);
                Assert.Equal("Musterstadt", address["ORT"]);
                Assert.Equal("0800 123456", address["Tel"]);
                NodeWatchDataSet.tbl_ContactDataTable contacts = new NodeWatchDataSet.tbl_ContactDataTable();
                new NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter().Fill(contacts);
                DataRow stored = contacts.Select("ADRIdFK = " + ADRId).Single();
                Assert.Equal("Erika Muster", stored["Displayname"]);
                Assert.Equal("Muster", stored["Name"]);
                Assert.Equal("0170 1234567", stored["Mobil"]);
            }
            finally
            {
                // Contacts are deleted first, because they refer to the address through ADRIdFK.
                Scalar("DELETE FROM [dbo].[tbl_Contact] WHERE [ADRIdFK] = @p0; DELETE FROM [dbo].[tbl_Address] WHERE [ADRId] = @p0", ADRId);
            }
        }

        [Fact]
        public void ContractIsAddedShownWithItsTypeAndLinkedToANodeAndListedByFormContractData()
        {
            TestDatabase.Use();
            string partner = Unique("xunit Partner "), contractNr = Unique("WV-");
            string nodeName = Unique("xc");
            int nodeID = NewNode(nodeName, 0), ADRId = 0, CoId = 0, EMId = 0;
            try
            {
                NodeWatchDataSet.tbl_AddressDataTable addresses = new NodeWatchDataSet.tbl_AddressDataTable();
                DataRow address = addresses.NewRow();
                address["DisplayName"] = partner;
                addresses.Rows.Add(address);
                // Update inserts the row and refreshes it with the key the server assigned, which
                // the next line reads.
                new NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter().Update(addresses);
                ADRId = (int)address["ADRId"];
                NodeWatchDataSet.tbl_ContactDataTable contacts = new NodeWatchDataSet.tbl_ContactDataTable();
                DataRow contact = contacts.NewRow();
                contact["ADRIdFK"] = ADRId;
                contact["Displayname"] = "Max Hotline";
                contact["Tel"] = "0800 999";
                contacts.Rows.Add(contact);
                new NodeWatchDataSetTableAdapters.tbl_ContactTableAdapter().Update(contacts);
                CoId = (int)contact["CoId"];

                using (UiGuard guard = new UiGuard())
                using (FormContractSelect form = new FormContractSelect(nodeID))
                {
                    form.Show();
                    Click(form, "btnNewContract");
                    Find<TextBox>(form, "txtContractNr").Text = contractNr;
                    Find<TextBox>(form, "txtServiceLevel").Text = "24/7, Reaktion 4 h";
                    Find<ComboBox>(form, "cbPartner").SelectedValue = ADRId;
                    Find<ComboBox>(form, "cbContact").SelectedValue = CoId;
                    // Type 2 is the one that the grid below must show as "Hardware
                    // Wartungsvertrag".
                    Find<ComboBox>(form, "cbContractType").SelectedValue = 2;
                    Click(form, "btnSaveContract");
                    DataRowView listed = Rows(form, "dgvContracts").Single(r => r["ContractNr"].ToString() == contractNr);
                    // Looks up the grid row bound to the listed record so that the display text of
                    // its type cell can be read.
                    Assert.Equal("Hardware Wartungsvertrag", Find<DataGridView>(form, "dgvContracts").Rows.Cast<DataGridViewRow>()
                        .Single(r => r.DataBoundItem == listed).Cells["dgvContractType"].FormattedValue);
                    EMId = (int)listed["EMId"];
                    Assert.Equal(partner, listed["Matchcode"]);
                    Assert.Equal("Max Hotline", listed["Displayname"]);
                    // A contract saved from the form that was opened for a node comes back marked
                    // as assigned. OK then writes the link row, which is checked below.
                    Assert.True((bool)listed["Assigned"]);
                    Click(form, "btnOK");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                NodeWatchDataSet.tbl_NodeToEmergencyDataTable links = new NodeWatchDataSet.tbl_NodeToEmergencyDataTable();
                new NodeWatchDataSetTableAdapters.tbl_NodeToEmergencyTableAdapter().FillBy(links, nodeID);
                Assert.Equal(EMId, (int)links.Rows.Cast<DataRow>().Single()["EMId"]);

                using (UiGuard guard = new UiGuard())
                using (FormContractData data = new FormContractData())
                {
                    // The node is set before Show so that the form loads only this node's
                    // contracts and their contacts.
                    data.setNodeID(nodeID, nodeName);
                    data.Show();
                    DataRowView shown = Rows(data, "dgvContracts").Single();
                    Assert.Equal(contractNr, shown["ContractNr"]);
                    Assert.Equal(partner, shown["Matchcode"]);
                    Assert.Equal("24/7, Reaktion 4 h", shown["ServiceLevel"]);
                    Assert.Equal("Max Hotline", Rows(data, "dgvContacts").Single()["Displayname"]);
                }
            }
            finally
            {
                // Link rows go before the node, and contacts before their address, so foreign keys
                // never block a delete.
                Scalar("DELETE FROM [dbo].[tbl_NodeToEmergency] WHERE [NodeID] = @p0; DELETE FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @p0", nodeID);
                Scalar("DELETE FROM [dbo].[tbl_Emergency] WHERE [EMId] = @p0", EMId);
                Scalar("DELETE FROM [dbo].[tbl_Contact] WHERE [ADRIdFK] = @p0; DELETE FROM [dbo].[tbl_Address] WHERE [ADRId] = @p0", ADRId);
            }
        }

        [Fact]
        public void DocumentWithFileAndSecondVersionIsAssignedToANodeAndListed()
        {
            TestDatabase.Use();
            // A unique temporary folder holds both source files and the document store, and the
            // finally block deletes it recursively.
            string folder = Path.Combine(Path.GetTempPath(), Unique("nwdocs"));
            Directory.CreateDirectory(folder);
            string file1 = Path.Combine(folder, "Handbuch.txt"), file2 = Path.Combine(folder, "Handbuch_neu.txt");
            File.WriteAllText(file1, "Version 1");
            File.WriteAllText(file2, "Version 2");
            string store = Path.Combine(folder, "ablage");
            Directory.CreateDirectory(store);
            string oldPath = scSettings.DocumentPath;
            // The store path is set with a trailing separator. The previous value is restored in
            // finally.
            scSettings.DocumentPath = store + Path.DirectorySeparatorChar;
            string caption = Unique("xunit Handbuch ");
            int nodeID = NewNode(Unique("xd"), 0), DOCID = 0;
            try
            {
                using (UiGuard guard = new UiGuard())
                using (FormDocumentList list = new FormDocumentList(0))
                {
                    list.Show();
                    // A new document row as "Neues Dokument" adds it, edited in FormDocuments.
                    DataRow doc = list.Document.tblDocument.NewRow();
                    doc["CreateDate"] = DateTime.Now;
                    doc["CreateFrom"] = Environment.UserName;
                    list.Document.tblDocument.Rows.Add(doc);
                    using (FormDocuments dialog = new FormDocuments())
                    {
                        dialog.initForm(doc, list.Document);
                        dialog.Show();
                        Find<TextBox>(dialog, "txtCaption").Text = caption;
                        Find<TextBox>(dialog, "txtFile").Text = file1;
                        Find<TextBox>(dialog, "txtVersionComment").Text = "erste Fassung";
                        // The version is taken from the file in txtFile together with its comment.
                        // After OK, the row carries the DOCID the server assigned.
                        Click(dialog, "btnAddVersion");
                        Click(dialog, "btnOK");
                        Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    }
                    DOCID = (int)doc["DOCID"];
                    Assert.True(DOCID > 0);
                    Assert.Contains(DOCID, ListedDOCIDs(list));

                    // The second version, as "Bearbeiten" (list or FormNode) opens the document.
                    using (FormDocuments dialog = new FormDocuments())
                    {
                        dialog.initForm(doc, list.Document);
                        dialog.Show();
                        Find<TextBox>(dialog, "txtFile").Text = file2;
                        // A second dialog on the same row adds file2 as a new version, which
                        // raises Version to 2.
                        Click(dialog, "btnAddVersion");
                        Click(dialog, "btnOK");
                        Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    }
                    Assert.Equal(2, (int)doc["Version"]);
                }

                // FormNode offers the documents not yet assigned to the node and assigns the chosen ones.
                using (UiGuard guard = new UiGuard())
                using (FormDocumentList offer = new FormDocumentList(nodeID))
                {
                    offer.Show();
                    // A list opened for a node offers only the documents not yet assigned to it.
                    // After the link is inserted and the list refreshed, the document drops out.
                    Assert.Contains(DOCID, ListedDOCIDs(offer));
                    Assert.NotNull(offer.Document.tblDocument.FindByDOCID(DOCID));
                    offer.Document.tbl_NodeToDocumentTableAdapter.Insert(nodeID, DOCID);
                    offer.refreshDocumentList(nodeID);
                    Assert.DoesNotContain(DOCID, ListedDOCIDs(offer));
                    offer.clear();
                }

                clDocuments ofNode = new clDocuments();
                ofNode.FillByNodeID(nodeID);
                DataRow stored = ofNode.tblDocument.Rows.Cast<DataRow>().Single();
                Assert.Equal(caption, stored["Caption"]);
                // The file name and type come from the first file: "Handbuch.txt" gives "TXT".
                // They do not change when the second version comes from Handbuch_neu.txt.
                Assert.Equal("Handbuch.txt", stored["Filename"]);
                Assert.Equal("TXT", stored["Filetype"]);
                Assert.Equal(2, ofNode.getActiveVersion(stored));
                DataRow[] versions = ofNode.getVersions(stored);
                // getVersions returns the newest version first, so index 0 is version 2 and index
                // 1 is version 1.
                Assert.Equal(new[] { 2, 1 }, versions.Select(v => (int)v["Version"]).ToArray());
                Assert.Equal("erste Fassung", versions[1]["Comment"]);
                // Each version resolves to a file with its own content, so both versions were kept
                // separately.
                Assert.Equal("Version 2", File.ReadAllText(ofNode.getFilePath(versions[0])));
                Assert.Equal("Version 1", File.ReadAllText(ofNode.getFilePath(versions[1])));
            }
            finally
            {
                scSettings.DocumentPath = oldPath;
                Scalar("DELETE FROM [dbo].[tbl_NodeToDocument] WHERE [NodeID] = @p0; DELETE FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @p0", nodeID);
                Scalar("DELETE FROM [dbo].[tbl_DocumentVersion] WHERE [DOCID] = @p0; DELETE FROM [dbo].[tbl_Documents] WHERE [DOCID] = @p0", DOCID);
                Directory.Delete(folder, true);
            }
        }
    }
}
