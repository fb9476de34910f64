using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using static NodeWatch.Tests.UiThread;

namespace NodeWatch.Tests
{
    /// <summary>
    /// Form4, FormNode, FormStammdaten and FormADObjectInfo with their designer code, shown in the
    /// Xvfb screen and working on the program's own database (settings' connection string) in the
    /// SQL Server stand-in. Dialogs the forms open modally are answered by a timer.
    /// </summary>
    public class FormDesignerTests
    {
        /// <summary>FormNode asks for the document folder when none is set.</summary>
        internal static void SetDocumentPath()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nodewatch-xunit-docs") + System.IO.Path.DirectorySeparatorChar;
            System.IO.Directory.CreateDirectory(path);
            scSettings.DocumentPath = path;
        }

        private static object Sql(string sql, params object[] nameValue)
        {
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.NodeWatchConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < nameValue.Length; i += 2)
                    command.Parameters.AddWithValue((string)nameValue[i], nameValue[i + 1]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Removes the test's nodes: their rows in the given tables, their addresses and the nodes.</summary>
        private static void DeleteNodes(IEnumerable<int> ids, params string[] tables)
        {
            foreach (int id in ids)
                foreach (string table in tables.Concat(new[] { "tbl_IPAddress", "tbl_Nodes" }))
                    Sql("DELETE FROM [dbo].[" + table + "] WHERE [NodeID] = @id", "@id", id);
        }

        /// <summary>Removes the nodes of that name (made through "Neu", so their ids are not known) as DeleteNodes does.</summary>
        private static void DeleteNodes(string name, params string[] tables)
        {
            DeleteNodes(TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString, "SELECT [NodeID] FROM [dbo].[tbl_Nodes] WHERE [Nodename] = @p0", name).Select(Convert.ToInt32), tables);
        }

        /// <summary>Makes the named node Form4's current node, as a click on its name does.</summary>
        private static void SelectNode(DataGridView nodes, string name)
        {
            nodes.CurrentCell = nodes.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells["nodesNodename"].Value)).Cells["nodesNodename"];
        }

        /// <summary>Shows Form4 with the named node as its current node.</summary>
        private static void ShowAtNode(Form4 form, string name)
        {
            form.Show();
            Application.DoEvents();
            SelectNode(Find<DataGridView>(form, "tbl_NodesDataGridView"), name);
            Application.DoEvents();
        }

        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Form4 and FormStammdaten ask for an automatic location search when none is stored.</summary>
        private static void EnsureLocation()
        {
            if ((int)Sql("SELECT COUNT(*) FROM [dbo].[DIM_Location]") == 0)
                Sql("INSERT INTO [dbo].[DIM_Location] ([LocationName], [LSort]) VALUES (@n, 1)", "@n", "xunit Standort");
        }

        private static int InsertNode(string name, string description)
        {
            return Convert.ToInt32(Sql("INSERT INTO [dbo].[tbl_Nodes] ([Nodename], [Description], [ProtocolID]) VALUES (@n, @d, @n); SELECT CAST(SCOPE_IDENTITY() AS int)",
                "@n", name, "@d", description));
        }

        private static string Texts(Control control)
        {
            return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(Texts)).Trim();
        }

        /// <summary>
        /// Runs action while a timer answers the dialogs it opens: answer gets each new modal form once
        /// it is shown and returns true when it has dealt with it. A form it does not take (a
        /// message box, say) is closed and reported, and so is a dialog still open long after the limit.
        /// </summary>
        private static List<string> WithDialogs(Action action, Func<Form, bool> answer, int seconds = 60)
        {
            List<string> unexpected = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> done = new HashSet<Form>();
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // only the newest dialog: one below it is still waiting in its own code
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && f.Visible && f.Modal);
                if (form != null)
                {
                    if (done.Contains(form))
                    {
                        if (DateTime.Now > limit.AddSeconds(seconds))
                        {
                            unexpected.Add("time limit: " + form.GetType().Name);
                            form.Close();
                        }
                        return;
                    }
                    done.Add(form);
                    try
                    {
                        if (DateTime.Now <= limit && answer(form))
                            return;
                        unexpected.Add(form.GetType().Name + ": " + Texts(form));
                    }
                    catch (Exception ex)
                    {
                        unexpected.Add(form.GetType().Name + ": " + ex);
                    }
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return unexpected;
        }

        [Fact]
        public void FormStammdaten_AddsLocationAndGroupAndSavesThem()
        {
            TestDatabase.Use();
            EnsureLocation();
            string location = Unique("Ort ");
            string group = Unique("Gruppe ");
            try
            {
                FormStammdaten form = new FormStammdaten();
                List<string> unexpected = WithDialogs(() =>
                {
                    form.Show();
                    Application.DoEvents();
                    TabControl tabs = Find<TabControl>(form, "tabControl1");
                    Assert.Equal(new[] { "Standorte", "Anzeigegruppen", "Nodegruppen", "Ports", "Hersteller", "Gerätetypen", "SNMP-Vorlagengruppen", "SNMP-Infogruppen", "SNMP-Kategorien" },
                        tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());

                    // a location: the add button appends a row, its name is typed into the grid
                    DataGridView locations = Find<DataGridView>(form, "dgvLocation");
                    int stored = locations.Rows.Count;
                    Assert.True(stored > 0, "no stored location in the grid");
                    Find<Button>(form, "btnAddLoc").PerformClick();
                    Application.DoEvents();
                    Assert.Equal(stored + 1, locations.Rows.Count);
                    // not stored yet: the key is a negative number from the DataSet
                    DataRowView newLocation = locations.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem).Single(v => (int)v["LCId"] < 0);
                    newLocation["LocationName"] = location;
                    newLocation.EndEdit();

                    // a group: typed into the text box, added with the button
                    tabs.SelectedTab = tabs.TabPages["tabPage2"];
                    Application.DoEvents();
                    DataGridView groups = Find<DataGridView>(form, "dgvGroups");
                    int groupRows = groups.Rows.Count;
                    Find<TextBox>(form, "txtDisplayGroup").Text = group;
                    Find<Button>(form, "btnAddGroup").PerformClick();
                    Application.DoEvents();
                    Assert.Equal(groupRows + 1, groups.Rows.Count);
                    Assert.Contains(group, groups.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["GroupName"]));

                    // "Schließen" saves and closes
                    Find<Button>(form, "btnClose").PerformClick();
                    Application.DoEvents();
                }, f => false);
                Assert.Empty(unexpected);
                Assert.True(form.IsDisposed);

                Assert.Equal(1, (int)Sql("SELECT COUNT(*) FROM [dbo].[DIM_Location] WHERE [LocationName] = @n", "@n", location));
                Assert.Equal(1, (int)Sql("SELECT COUNT(*) FROM [dbo].[DIM_Group] WHERE [GroupName] = @n", "@n", group));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[DIM_Location] WHERE [LocationName] = @n", "@n", location);
                Sql("DELETE FROM [dbo].[DIM_Group] WHERE [GroupName] = @n", "@n", group);
            }
        }

        private static List<string> GridTexts(Form form, string grid, int column)
        {
            return Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => (r.Cells[column].Value ?? "").ToString()).ToList();
        }

        [Fact]
        public void FormStammdaten_KeepsTheLastOfTwoAddedManufacturers()
        {
            TestDatabase.Use();
            EnsureLocation();
            string first = Unique("Hersteller "), last = Unique("Hersteller ");
            List<string> unexpected = WithDialogs(() =>
            {
                FormStammdaten form = new FormStammdaten();
                form.Show();
                Find<TabControl>(form, "tabControl1").SelectedIndex = 4;
                Application.DoEvents();
                foreach (string name in new[] { first, last })
                {
                    Find<TextBox>(form, "txtManufacturer").Text = name;
                    Find<Button>(form, "btnAddManufacturer").PerformClick();
                    Application.DoEvents();
                }
                Find<Button>(form, "btnClose").PerformClick();
                using (form = new FormStammdaten())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Contains(last, GridTexts(form, "dgvManufacturer", 1));
                }
            }, f => false);
            Assert.Empty(unexpected);
        }

        [Fact]
        public void FormStammdaten_DeletedLocationLeavesTheOtherRows()
        {
            TestDatabase.Use();
            EnsureLocation();
            string[] names = { Unique("Berlin "), Unique("Hamburg "), Unique("Muenchen ") };
            for (int i = 0; i < 3; i++)
                Sql("INSERT INTO [dbo].[DIM_Location] ([LocationName], [LSort]) VALUES (@n, @s)", "@n", names[i], "@s", 100 + i);
            List<string> unexpected = WithDialogs(() =>
            {
                using (FormStammdaten form = new FormStammdaten())
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView locations = Find<DataGridView>(form, "dgvLocation");
                    List<string> before = GridTexts(form, "dgvLocation", 1);
                    locations.CurrentCell = locations.Rows[before.IndexOf(names[1])].Cells[1];
                    Application.DoEvents();
                    Find<Button>(form, "btnDeleteLoc").PerformClick();
                    Application.DoEvents();
                    before.Remove(names[1]);
                    Assert.Equal(before, GridTexts(form, "dgvLocation", 1));
                }
            }, f => false);
            Assert.Empty(unexpected);
            Sql("DELETE FROM [dbo].[DIM_Location] WHERE [LSort] >= 100");
        }

        /// <summary>Selects the port group of the row; returns its PrtGPId, then the PrtGPId of each port the ports grid shows.</summary>
        private static List<object> SelectPortGroup(Form form, int row)
        {
            DataGridView groups = Find<DataGridView>(form, "dgvPortGroup");
            groups.CurrentCell = groups.Rows[row].Cells[1];
            Application.DoEvents();
            return new[] { ((DataRowView)groups.Rows[row].DataBoundItem)["PrtGPId"] }
                .Concat(Find<DataGridView>(form, "dgvPorts").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["PrtGPId"])).ToList();
        }

        [Fact]
        public void FormStammdaten_KeepsEachPortUnderItsPortGroup()
        {
            TestDatabase.Use();
            EnsureLocation();
            string[] groups = { Unique("Portgruppe "), Unique("Portgruppe ") };
            try
            {
                List<string> unexpected = WithDialogs(() =>
                {
                    FormStammdaten form = new FormStammdaten();
                    form.Show();
                    Find<TabControl>(form, "tabControl1").SelectedIndex = 3;
                    Application.DoEvents();
                    DataGridView groupGrid = Find<DataGridView>(form, "dgvPortGroup");
                    int first = groupGrid.Rows.Count;
                    for (int i = 0; i < 2; i++)
                    {
                        // the groups' "Hinzufügen" adds one row, and a port of that group; the name is typed into the row
                        Click(form, "btnAddPortGroup");
                        Application.DoEvents();
                        Assert.Equal(first + i + 1, groupGrid.Rows.Count);
                        Type(form, "dgvPortGroup", first + i, "dataGridViewTextBoxColumn6", groups[i]);
                    }
                    // each group shows one port, its own
                    for (int i = 0; i < 2; i++)
                    {
                        List<object> ids = SelectPortGroup(form, first + i);
                        Assert.Equal(new[] { ids[0], ids[0] }, ids);
                    }
                    Click(form, "btnClose");

                    using (form = new FormStammdaten())
                    {
                        form.Show();
                        Find<TabControl>(form, "tabControl1").SelectedIndex = 3;
                        Application.DoEvents();
                        foreach (string group in groups)
                        {
                            List<object> ids = SelectPortGroup(form, GridTexts(form, "dgvPortGroup", 1).IndexOf(group));
                            Assert.Equal(new[] { ids[0], ids[0] }, ids);
                        }
                    }
                }, f => false);
                Assert.Empty(unexpected);
                foreach (string group in groups)
                    Assert.Equal(1, (int)Sql("SELECT COUNT(*) FROM [dbo].[tbl_PortGroup] WHERE [PrtGPId] = (SELECT [PrtGPId] FROM [dbo].[DIM_Portgroup] WHERE [Gruppe] = @n)", "@n", group));
            }
            finally
            {
                foreach (string group in groups)
                {
                    Sql("DELETE FROM [dbo].[tbl_PortGroup] WHERE [PrtGPId] IN (SELECT [PrtGPId] FROM [dbo].[DIM_Portgroup] WHERE [Gruppe] = @n)", "@n", group);
                    Sql("DELETE FROM [dbo].[DIM_Portgroup] WHERE [Gruppe] = @n", "@n", group);
                }
            }
        }

        [Fact]
        public void FormStammdaten_PortTypedOutOfRangeIsClampedAndACategoryPatternIsChecked()
        {
            TestDatabase.Use();
            EnsureLocation();
            List<string> unexpected = WithDialogs(() =>
            {
                using (FormStammdaten form = new FormStammdaten())
                {
                    form.Show();
                    TabControl tabs = Find<TabControl>(form, "tabControl1");
                    tabs.SelectedIndex = 3;
                    Application.DoEvents();
                    int group = Find<DataGridView>(form, "dgvPortGroup").Rows.Count;
                    Click(form, "btnAddPortGroup");
                    SelectPortGroup(form, group);
                    DataGridView ports = Find<DataGridView>(form, "dgvPorts");
                    DataRowView port = (DataRowView)ports.Rows[0].DataBoundItem;
                    // a port above 65535 typed into "Port von", text into "Port bis"; each cell is left
                    Type(form, "dgvPorts", 0, "prtStartPort", "99999");
                    Type(form, "dgvPorts", 0, "prtEndPort", "abc");
                    ports.CurrentCell = ports.Rows[0].Cells["prtStartPort"];
                    Application.DoEvents();
                    Assert.Equal(new object[] { "65535", "135" }, new[] { port["StartPort"], port["EndPort"] });

                    // a category added, then one with a "*" inside typed and the field left
                    tabs.SelectedIndex = 8;
                    Application.DoEvents();
                    TextBox category = Find<TextBox>(form, "txtSNMPCategory");
                    category.Focus();
                    category.Text = Unique("Kategorie ");
                    Click(form, "btnAddCategory");
                    category.Text = "a*b";
                    Find<DataGridView>(form, "dgvCategory").Focus();
                    Application.DoEvents();
                    Assert.Equal(System.Drawing.Color.LightSkyBlue, category.BackColor);   // no such category
                }
            }, f => false);
            Assert.Empty(unexpected);
        }

        [Fact]
        public void Form4_ShowsStoredNodesAndSavesANodeAddedThroughTheNodeDialog()
        {
            TestDatabase.Use();
            EnsureLocation();
            string stored = Unique("xs");
            string added = Unique("xa");
            SetDocumentPath();
            int storedId = InsertNode(stored, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.9')", "@id", storedId);
            try
            {
                Form4 form = new Form4();
                bool dialogSeen = false;
                List<string> unexpected = WithDialogs(() =>
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView nodes = Find<DataGridView>(form, "tbl_NodesDataGridView");
                    SelectNode(nodes, stored);
                    Assert.Equal("127.0.0.9", Find<DataGridView>(form, "tbl_IPAddressDataGridView").Rows[0].Cells["ipaddressIPAddress"].Value);

                    // the filter: brackets and a star stand for themselves; the node's name leaves it
                    // alone in the first row, whose "Aktiv" cell is coloured as any other row's
                    TextBox filter = Find<TextBox>(form, "txtFilter");
                    filter.Text = stored + "*[";
                    Assert.Equal(0, nodes.Rows.Count);
                    filter.Text = stored;
                    System.Drawing.Color active = System.Drawing.Color.Empty;
                    nodes.CellFormatting += (s, e) => { if (e.RowIndex == 0 && e.ColumnIndex == nodes.Columns["nodesActive"].Index) active = e.CellStyle.BackColor; };
                    Assert.Equal(stored, nodes.Rows.Cast<DataGridViewRow>().Single().Cells["nodesNodename"].Value);
                    nodes.Refresh();
                    Assert.Equal(System.Drawing.Color.LimeGreen, active);
                    filter.Text = "";

                    // "+" opens the node dialog (FormNode.editNode) for a new row; OK takes it over
                    Find<Button>(form, "btnAddNode").PerformClick();
                    Assert.True(dialogSeen);
                    Assert.Contains(added, nodes.Rows.Cast<DataGridViewRow>().Select(r => (r.Cells["nodesNodename"].Value ?? "").ToString()));

                    // "Beenden" saves everything and closes
                    Find<Button>(form, "btnBeenden").PerformClick();
                    Application.DoEvents();
                }, f =>
                {
                    if (!(f is FormNode))
                        return false;
                    dialogSeen = true;
                    Find<TextBox>(f, "nodename").Text = added;
                    Find<TextBox>(f, "description").Text = "xunit neu";
                    Find<Button>(f, "btnOK").PerformClick();
                    return true;
                });
                Assert.Empty(unexpected);
                Assert.Equal(1, (int)Sql("SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE [Nodename] = @n AND [Description] = 'xunit neu'", "@n", added));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[tbl_IPAddress] WHERE [NodeID] IN (SELECT [NodeID] FROM [dbo].[tbl_Nodes] WHERE [Nodename] = @a OR [Nodename] = @s)", "@a", added, "@s", stored);
                Sql("DELETE FROM [dbo].[tbl_Nodes] WHERE [Nodename] = @a OR [Nodename] = @s", "@a", added, "@s", stored);
            }
        }

        /// <summary>A click as the mouse gives it: the button takes the focus (the control left is validated), then clicks.</summary>
        internal static void Click(Control form, string button)
        {
            Button b = Find<Button>(form, button);
            b.Focus();
            b.PerformClick();
        }

        /// <summary>Types text into a cell of the grid as the user does: click into the cell, type.</summary>
        internal static void Type(Control form, string grid, int row, string column, string text)
        {
            DataGridView g = Find<DataGridView>(form, grid);
            g.Focus();
            g.CurrentCell = g.Rows[row].Cells[column];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
        }

        /// <summary>A click into the grid's entry row, then the text typed into the row that is current.</summary>
        private static void TypeInTheEntryRow(Control form, string grid, string column, string text)
        {
            DataGridView g = Find<DataGridView>(form, grid);
            g.CurrentCell = g.Rows[g.NewRowIndex].Cells[column];
            Type(form, grid, g.CurrentRow.Index, column, text);
        }

        [Fact]
        public void Form4_NewNodeWithTwoAddressesKeepsEachPortUnderItsAddress()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xp");
            List<string> unexpected = AddInForm4(f =>
            {
                if (!(f is FormNode))
                    return false;
                Find<TextBox>(f, "nodename").Text = name;
                Type(f, "tbl_IPAddressDataGridView", 0, "ipaddressIPAddress", "127.0.0.1");
                Click(f, "btnAddPort");
                Type(f, "tbl_PortsDataGridView", 0, "portsStartPort", "1433");
                Click(f, "btnAddIPAddress");
                Type(f, "tbl_IPAddressDataGridView", 1, "ipaddressIPAddress", "127.0.0.2");
                Click(f, "btnAddPort");
                Type(f, "tbl_PortsDataGridView", 0, "portsStartPort", "22");
                Click(f, "btnOK");
                return true;
            });
            try
            {
                Assert.Empty(unexpected);
                List<object> ports = TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT a.[IPAddress] + ':' + p.[StartPort] FROM [dbo].[tbl_Ports] p JOIN [dbo].[tbl_IPAddress] a ON a.[IPId] = p.[IPId] AND a.[NodeID] = p.[NodeID] " +
                    "JOIN [dbo].[tbl_Nodes] n ON n.[NodeID] = a.[NodeID] WHERE n.[Nodename] = @p0 ORDER BY a.[IPAddress]", name);
                Assert.Equal(new object[] { "127.0.0.1:1433", "127.0.0.2:22" }, ports);
            }
            finally
            {
                DeleteNodes(name, "tbl_Ports");
            }
        }

        /// <summary>Form4's "Neu" with the dialogs answered by answer, then "Schließen"; returns the dialogs nobody answered.</summary>
        private static List<string> AddInForm4(Func<Form, bool> answer)
        {
            Form4 form = new Form4();
            return WithDialogs(() =>
            {
                form.Show();
                Application.DoEvents();
                Find<Button>(form, "btnAddNode").PerformClick();
                Click(form, "btnBeenden");
            }, answer);
        }

        /// <summary>FormNode's Power Query tab: the script picked by its title in the list of all scripts and added; gives that list.</summary>
        private static DataGridView AddScript(Form f, string title)
        {
            Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPowerScript");
            Application.DoEvents();
            DataGridView all = Find<DataGridView>(f, "dgvAllPowerScripts");
            all.CurrentCell = all.Rows.Cast<DataGridViewRow>().Single(r => title.Equals(r.Cells["apqQueryTitle"].Value)).Cells["apqQueryTitle"];
            Click(f, "btnAddPowerQuery");
            return all;
        }

        /// <summary>Form4's "Neu": how many Power Query links its dialog shows; the dialog is closed without OK.</summary>
        private static int LinksShownByTheNextNew()
        {
            int shown = -1;
            Assert.Empty(AddInForm4(f =>
            {
                if (!(f is FormNode))
                    return false;
                shown = Find<DataGridView>(f, "dgvPowerScripts").Rows.Count;
                f.Close();
                return true;
            }));
            return shown;
        }

        /// <summary>Form4: a click on the node's edit image opens FormNode, which inDialog fills and OKs; then (after, with the nodes grid) "Schließen".</summary>
        private static void EditInForm4(string name, Action<Form> inDialog, Action<DataGridView> after = null)
        {
            Form4 form = new Form4();
            List<string> unexpected = WithDialogs(() =>
            {
                form.Show();
                Application.DoEvents();
                DataGridView nodes = Find<DataGridView>(form, "tbl_NodesDataGridView");
                DataGridViewCell edit = nodes.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells["nodesNodename"].Value)).Cells["Edit"];
                nodes.CurrentCell = edit;
                typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(nodes, new object[] { new DataGridViewCellEventArgs(edit.ColumnIndex, edit.RowIndex) });
                after?.Invoke(nodes);
                Click(form, "btnBeenden");
            }, f =>
            {
                if (!(f is FormNode))
                    return false;
                inDialog(f);
                Click(f, "btnOK");
                return true;
            });
            Assert.Empty(unexpected);
        }

        [Fact]
        public void Form4_NodeWithoutANewMarkOpensInTheNodeDialog()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xi");
            int id = InsertNode(name, "xunit");
            Sql("UPDATE [dbo].[tbl_Nodes] SET [IsNew] = NULL WHERE [NodeID] = @id", "@id", id);
            try
            {
                string shown = null;
                EditInForm4(name, f => shown = Find<TextBox>(f, "nodename").Text + " " + Find<Label>(f, "lblIsNew").Text);
                Assert.Equal(name + " X", shown);   // shown as new
            }
            finally
            {
                DeleteNodes(new[] { id });
            }
        }

        [Fact]
        public void Form4_PortAddedThroughEditLeavesForm4AbleToChangeNodeAndSave()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string[] names = { Unique("xt"), Unique("xt") };
            int[] ids = names.Select(n => InsertNode(n, "xunit")).ToArray();
            foreach (int id in ids)
            {
                Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
                Sql("INSERT INTO [dbo].[tbl_Ports] ([NodeID], [IPId], [StartPort], [EndPort]) SELECT [NodeID], [IPId], '22', '22' FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id", "@id", id);
            }
            try
            {
                // the port added is typed into the node's second row, so the ports' position is beyond the other node's one port
                EditInForm4(names[0], f =>
                {
                    Click(f, "btnAddPort");
                    Type(f, "tbl_PortsDataGridView", 1, "portsStartPort", "5985");
                    Type(f, "tbl_PortsDataGridView", 1, "portsEndPort", "5986");
                }, nodes =>
                {
                    // Form4's ports grid shows the node's two ports and no blank row, then the other node is selected
                    Assert.Equal(2, Find<DataGridView>(nodes.FindForm(), "tbl_PortsDataGridView").Rows.Count);
                    SelectNode(nodes, names[1]);
                });
                Assert.Equal(new object[] { "22-22", "5985-5986" }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT [StartPort] + '-' + [EndPort] FROM [dbo].[tbl_Ports] WHERE [NodeID] = @p0 ORDER BY [StartPort]", ids[0]));
            }
            finally
            {
                DeleteNodes(ids, "tbl_Ports");
            }
        }

        [Fact]
        public void Form4_PortAddedInForm4IsStoredUnderItsNode()
        {
            TestDatabase.Use();
            EnsureLocation();
            string name = Unique("xp");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            try
            {
                Form4 form = new Form4();
                Assert.Empty(WithDialogs(() =>
                {
                    ShowAtNode(form, name);
                    Click(form, "btnAddPort");
                    Assert.Equal(1, Find<DataGridView>(form, "tbl_PortsDataGridView").Rows.Count);
                    Type(form, "tbl_PortsDataGridView", 0, "portsStartPort", "8080");
                    Click(form, "btnBeenden");
                }, f => false));
                Assert.Equal(new object[] { "8080" }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT [StartPort] FROM [dbo].[tbl_Ports] WHERE [NodeID] = @p0", id));
            }
            finally
            {
                DeleteNodes(new[] { id }, "tbl_Ports");
            }
        }

        [Fact]
        public void Form4_ChangeToANodeWithFewerAddressesThanTheCurrentRowKeepsTheSave()
        {
            TestDatabase.Use();
            EnsureLocation();
            string[] names = { Unique("xf"), Unique("xf") };
            int[] ids = names.Select(n => InsertNode(n, "xunit")).ToArray();
            foreach (string address in new[] { "127.0.0.1", "127.0.0.2", "127.0.0.3" })
                Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, @ip)", "@id", ids[address == "127.0.0.3" ? 1 : 0], "@ip", address);
            try
            {
                Form4 form = new Form4();
                Assert.Empty(WithDialogs(() =>
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView nodes = Find<DataGridView>(form, "tbl_NodesDataGridView");
                    SelectNode(nodes, names[0]);
                    // the first node's second address is changed, then the node with one address is selected
                    Type(form, "tbl_IPAddressDataGridView", 1, "ipaddressIPAddress", "127.0.0.9");
                    nodes.Focus();
                    SelectNode(nodes, names[1]);
                    Click(form, "btnBeenden");
                }, f => false));
                Assert.Equal(new object[] { "127.0.0.1", "127.0.0.9" }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT [IPAddress] FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @p0 ORDER BY [IPAddress]", ids[0]));
            }
            finally
            {
                DeleteNodes(ids);
            }
        }

        [Fact]
        public void Form4_AddressPlusShowsAsManyRowsAsAddressesAndTheNextNodeShowsItsOwn()
        {
            TestDatabase.Use();
            EnsureLocation();
            string[] names = { Unique("xa"), Unique("xa") };
            int[] ids = names.Select(n => InsertNode(n, "xunit")).ToArray();
            foreach (int id in ids)
                Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            int afterPlus = 0, afterChange = 0;
            try
            {
                Form4 form = new Form4();
                Assert.Empty(WithDialogs(() =>
                {
                    ShowAtNode(form, names[0]);
                    DataGridView nodes = Find<DataGridView>(form, "tbl_NodesDataGridView"), addresses = Find<DataGridView>(form, "tbl_IPAddressDataGridView");
                    Click(form, "btnAddIPAddress");
                    afterPlus = addresses.Rows.Count;
                    // then a click on the other node
                    nodes.Focus();
                    SelectNode(nodes, names[1]);
                    Application.DoEvents();
                    afterChange = addresses.Rows.Count;
                    Click(form, "btnBeenden");
                }, f => false));
                Assert.Equal(2, afterPlus);
                Assert.Equal(1, afterChange);
            }
            finally
            {
                DeleteNodes(ids);
            }
        }

        [Fact]
        public void Form4_ShowsEachNodesEventLogCheckWhenMovingBetweenTheNodes()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string[] names = { Unique("xw"), Unique("xw") }, logs = { "System", "Application" };
            int[] ids = new int[2];
            for (int i = 0; i < 2; i++)
            {
                ids[i] = InsertNode(names[i], "xunit");
                Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, @ip)", "@id", ids[i], "@ip", "127.0.0." + (i + 1));
                Sql("INSERT INTO [dbo].[tbl_EventLogProtocol] ([NodeID], [IPId], [Active], [ProtocolName], [WAId], [RecLastRead]) SELECT [NodeID], [IPId], 1, @log, 1, 0 FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id",
                    "@id", ids[i], "@log", logs[i]);
            }
            try
            {
                Form4 form = new Form4();
                List<string> shown = new List<string>();
                List<string> unexpected = WithDialogs(() =>
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView nodes = Find<DataGridView>(form, "tbl_NodesDataGridView");
                    foreach (int i in new[] { 0, 1, 0 })
                    {
                        SelectNode(nodes, names[i]);
                        Application.DoEvents();
                        // the check's log and its watch (WAId 1) by name
                        shown.AddRange(Find<DataGridView>(form, "tbl_EventLogProtocolDataGridView").Rows.Cast<DataGridViewRow>()
                            .Select(r => r.Cells["evtProtocolName"].Value + " " + r.Cells["evtWAId"].FormattedValue));
                    }
                    Click(form, "btnBeenden");
                }, f => false);
                Assert.Empty(unexpected);
                Assert.Equal(new[] { "System Fehler", "Application Fehler", "System Fehler" }, shown);
            }
            finally
            {
                DeleteNodes(ids, "tbl_EventLogProtocol");
            }
        }

        [Fact]
        public void Form4_NewNodeWithAPickedProcessIsStoredAndTheMonitorLoads()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xq");
            WmiTests.Host("127.0.0.27", "[Win32_Process]\nName=notepad.exe\nHandle=4711\nExecutablePath=C:\\Windows\\notepad.exe\n");
            // the WMI port that cl_WMISelect tries before it connects
            TcpListener wmiPort = new TcpListener(System.Net.IPAddress.Parse("127.0.0.27"), 135);
            wmiPort.Start();
            try
            {
                List<string> unexpected = AddInForm4(f =>
                {
                    if (f is frmSelectServices)
                    {
                        Find<ListView>(f, "lvSelectObject").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "notepad.exe").Checked = true;
                        Find<Button>(f, "btnOK").PerformClick();
                        return true;
                    }
                    if (!(f is FormNode))
                        return false;
                    Find<TextBox>(f, "nodename").Text = name;
                    Type(f, "tbl_IPAddressDataGridView", 0, "ipaddressIPAddress", "127.0.0.27");
                    TabPage wmi = Find<TabPage>(f, "tabWMI");
                    ((TabControl)wmi.Parent).SelectedTab = wmi;
                    // after this tick: the selection dialog is answered by a later one
                    f.BeginInvoke((Action)(() =>
                    {
                        Click(f, "btnProcessChoose");
                        Click(f, "btnOK");
                    }));
                    return true;
                });
                Assert.Empty(unexpected);
                Assert.Equal(new object[] { "notepad.exe" }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT p.[ProcessName] FROM [dbo].[tbl_Processes] p JOIN [dbo].[tbl_Nodes] n ON n.[NodeID] = p.[NodeID] WHERE n.[Nodename] = @p0", name));
                // "Überwachung starten": the monitor loads the stored checks.
                Assert.Empty(WithDialogs(() => new Form1(false).Dispose(), f => false));
            }
            finally
            {
                wmiPort.Stop();
                foreach (string table in new[] { "tbl_Processes", "tbl_IPAddress", "tbl_Nodes" })
                    Sql("DELETE FROM [dbo].[" + table + "] WHERE [NodeID] IN (SELECT [NodeID] FROM [dbo].[tbl_Nodes] WHERE [Nodename] = @n)", "@n", name);
            }
        }

        [Fact]
        public void Form4_ProcessNameTypedIntoTheNewRowIsStoredAndChecked()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xt");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.29')", "@id", id);
            string started = System.Management.ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now.AddHours(-1));
            WmiTests.Host("127.0.0.29", "[Win32_Process]\nName=notepad.exe\nHandle=4751\nCreationDate=" + started +
                "\n[Win32_Process]\nName=svchost.exe\nHandle=4752\nCreationDate=" + started + "\n");
            try
            {
                Form4 form = new Form4();
                Assert.Empty(WithDialogs(() =>
                {
                    ShowAtNode(form, name);
                    TypeInTheEntryRow(form, "tbl_ProcessesDataGridView", "prcProcessName", "svchost.exe");
                    TypeInTheEntryRow(form, "tbl_ProcessesDataGridView", "prcProcessName", "note*");
                    Click(form, "btnBeenden");
                }, f => false));
                Assert.Equal(new object[] { "note*", "svchost.exe" }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT [ProcessName] FROM [dbo].[tbl_Processes] WHERE [NodeID] = @p0 ORDER BY [ProcessName]", id));
                // the monitor's check of the node finds both processes by the names typed
                Assert.Equal(NodeState.OK, WmiTests.Cycle(WmiTests.Load(id)).Check.Process.Status.GetState);
            }
            finally
            {
                DeleteNodes(new[] { id }, "tbl_Processes");
            }
        }

        [Fact]
        public void Form4_NewNodeAfterWmiRowsWithATypedProcessStoresNoEmptyRowAndTheMonitorLoads()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string stored = Unique("xv"), added = Unique("xn");
            int id = InsertNode(stored, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            Sql("INSERT INTO [dbo].[tbl_Processes] ([NodeID], [Active], [ProcessName]) VALUES (@id, 1, 'notepad.exe')", "@id", id);
            try
            {
                Form4 form = new Form4();
                Assert.Empty(WithDialogs(() =>
                {
                    // the node with its WMI rows first, then "Neu"
                    ShowAtNode(form, stored);
                    Find<Button>(form, "btnAddNode").PerformClick();
                    Click(form, "btnBeenden");
                }, f =>
                {
                    if (!(f is FormNode))
                        return false;
                    Find<TextBox>(f, "nodename").Text = added;
                    Type(f, "tbl_IPAddressDataGridView", 0, "ipaddressIPAddress", "127.0.0.30");
                    Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabWMI");
                    Application.DoEvents();
                    TypeInTheEntryRow(f, "tbl_ProcessesDataGridView", "prcProcessName", "sqlservr.exe");
                    TypeInTheEntryRow(f, "tbl_ProcessesDataGridView", "prcProcessName", "sql*");
                    Click(f, "btnOK");
                    return true;
                }));
                Assert.Equal(new object[] { "sql*", "sqlservr.exe" }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT p.[ProcessName] FROM [dbo].[tbl_Processes] p JOIN [dbo].[tbl_Nodes] n ON n.[NodeID] = p.[NodeID] WHERE n.[Nodename] = @p0 ORDER BY p.[ProcessName]", added));
                Assert.Equal(0, (int)Sql("SELECT COUNT(*) FROM [dbo].[tbl_Processes] WHERE ISNULL([ProcessName], '') = '' OR [NodeID] NOT IN (SELECT [NodeID] FROM [dbo].[tbl_Nodes])"));
                // "Überwachung starten" (its background: see Form4_NewNodeWithAPickedProcessIsStoredAndTheMonitorLoads)
                scSettings.colBackground = System.Drawing.Color.White;
                Assert.Empty(WithDialogs(() => new Form1(false).Dispose(), f => false));
            }
            finally
            {
                foreach (string table in new[] { "tbl_Processes", "tbl_IPAddress", "tbl_Nodes" })
                    Sql("DELETE FROM [dbo].[" + table + "] WHERE [NodeID] IN (SELECT [NodeID] FROM [dbo].[tbl_Nodes] WHERE [Nodename] = @s OR [Nodename] = @a)", "@s", stored, "@a", added);
            }
        }

        [Fact]
        public void Form4_AddressTypedInTheNodeDialogIsSaved()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xi");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '')", "@id", id);
            try
            {
                EditInForm4(name, f => Type(f, "tbl_IPAddressDataGridView", 0, "ipaddressIPAddress", "127.0.0.1"));
                Assert.Equal("127.0.0.1", (string)Sql("SELECT [IPAddress] FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id", "@id", id));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id", "@id", id);
                Sql("DELETE FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @id", "@id", id);
            }
        }

        [Fact]
        public void FormNode_PowerQueryIntervalChangedIsSaved()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xy");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            int qsid = Convert.ToInt32(Sql("INSERT INTO [dbo].[tbl_PowerQuery] ([QueryType], [QueryTitle]) VALUES (1, @n); SELECT CAST(SCOPE_IDENTITY() AS int)", "@n", name));
            Sql("INSERT INTO [dbo].[tbl_NodeToPowerQuery] ([QSID], [NodeID], [QueryType]) VALUES (@q, @id, 1)", "@q", qsid, "@id", id);
            try
            {
                EditInForm4(name, f =>
                {
                    Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabPowerScript");
                    Application.DoEvents();
                    // "5 Minuten" picked in the script's interval cell
                    Type(f, "dgvPowerScripts", 0, "pqIntervall", "5 Minuten");
                });
                Assert.Equal(300, (int)Sql("SELECT [Interval] FROM [dbo].[tbl_NodeToPowerQuery] WHERE [NodeID] = @id", "@id", id));
            }
            finally
            {
                DeleteNodes(new[] { id }, "tbl_NodeToPowerQuery");
                Sql("DELETE FROM [dbo].[tbl_PowerQuery] WHERE [QSID] = @q", "@q", qsid);
            }
        }

        [Fact]
        public void Form4_PowerQueryScriptOfANewNodeIsStoredWithItsIdAndTheNextNewNodeShowsNoLink()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xz");
            int qsid = Convert.ToInt32(Sql("INSERT INTO [dbo].[tbl_PowerQuery] ([QueryType], [QueryTitle]) VALUES (1, @n); SELECT CAST(SCOPE_IDENTITY() AS int)", "@n", name));
            try
            {
                // "Neu": the script added in the dialog's Power Query tab, then OK
                Assert.Empty(AddInForm4(f =>
                {
                    if (!(f is FormNode))
                        return false;
                    Find<TextBox>(f, "nodename").Text = name;
                    AddScript(f, name);
                    Click(f, "btnOK");
                    return true;
                }));
                // the next "Neu" shows no link in its dialog
                Assert.Equal(0, LinksShownByTheNextNew());
                Assert.Equal(new object[] { name }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT n.[Nodename] FROM [dbo].[tbl_NodeToPowerQuery] q LEFT JOIN [dbo].[tbl_Nodes] n ON n.[NodeID] = q.[NodeID] WHERE q.[QSID] = @p0", qsid));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[tbl_NodeToPowerQuery] WHERE [QSID] = @q", "@q", qsid);
                Sql("DELETE FROM [dbo].[tbl_PowerQuery] WHERE [QSID] = @q", "@q", qsid);
                DeleteNodes(name);
            }
        }

        [Fact]
        public void Form4_PowerQueryScriptOfANewNodeClosedWithoutOkLeavesNoLinkAndTheListShowsTypAndTitle()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xc");
            int qsid = Convert.ToInt32(Sql("INSERT INTO [dbo].[tbl_PowerQuery] ([QueryType], [QueryTitle]) VALUES (1, @n); SELECT CAST(SCOPE_IDENTITY() AS int)", "@n", name));
            string[] columns = null;
            try
            {
                // "Neu": the script picked by its title and added, then the dialog closed without OK
                Assert.Empty(AddInForm4(f =>
                {
                    if (!(f is FormNode))
                        return false;
                    columns = AddScript(f, name).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                    f.Close();
                    return true;
                }));
                // the next "Neu" shows no link in its dialog
                Assert.Equal(0, LinksShownByTheNextNew());
                Assert.Equal(new[] { "Typ", "Title" }, columns);
                Assert.Equal(0, (int)Sql("SELECT COUNT(*) FROM [dbo].[tbl_NodeToPowerQuery] WHERE [QSID] = @q", "@q", qsid));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[tbl_NodeToPowerQuery] WHERE [QSID] = @q", "@q", qsid);
                Sql("DELETE FROM [dbo].[tbl_PowerQuery] WHERE [QSID] = @q", "@q", qsid);
            }
        }

        [Fact]
        public void Form4_ClickOnADisksSecondThresholdOpensTheThresholdDialog()
        {
            TestDatabase.Use();
            EnsureLocation();
            string name = Unique("xd");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            Sql("INSERT INTO [dbo].[tbl_Disks] ([NodeID], [IPId], [DriveLetter], [Active], [ThresholdPercent1], [Entity1], [ThresholdPercent2], [Entity2]) " +
                "SELECT [NodeID], [IPId], 'C:', 1, 10, '%', 5, '%' FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id", "@id", id);
            object shown = null;
            try
            {
                Form4 form = new Form4();
                Assert.Empty(WithDialogs(() =>
                {
                    ShowAtNode(form, name);
                    // a click on the disk's "Grenze" 2 cell, as the grid raises it
                    DataGridView disks = Find<DataGridView>(form, "tbl_DisksDataGridView");
                    disks.CurrentCell = disks.Rows[0].Cells["dskValue2"];
                    typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(disks, new object[] { new DataGridViewCellEventArgs(disks.CurrentCell.ColumnIndex, 0) });
                    shown = disks.Rows[0].Cells["dskValue2"].Value;
                    Click(form, "btnBeenden");
                }, f =>
                {
                    if (!(f is FormDiskSpaceInput))
                        return false;
                    Find<NumericUpDown>(f, "numValue").Value = 3;
                    Click(f, "btnOK");
                    return true;
                }));
                Assert.Equal(3, Convert.ToInt32(shown));
            }
            finally
            {
                DeleteNodes(new[] { id }, "tbl_Disks");
            }
        }

        [Fact]
        public void FormNode_AddressPlusAndFormSnmp_TemplateAddShowAsManyRowsAsTheirLists()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xr");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            int addresses = 0, templates = 0;
            try
            {
                EditInForm4(name, f =>
                {
                    Click(f, "btnAddIPAddress");
                    addresses = Find<DataGridView>(f, "tbl_IPAddressDataGridView").Rows.Count;
                });
                // "Als Vorlage übernehmen" of a value the agent gave, on the empty template list; closed without saving
                using (FormSNMP form = new FormSNMP())
                {
                    form.Show();
                    Application.DoEvents();
                    SettingsFormsTests.TargetTheAgent(form);
                    Find<ComboBox>(form, "cbOID").Text = "1.3.6.1.2.1.1.1.0";
                    Click(form, "btnGet");
                    Application.DoEvents();
                    Find<DataGridView>(form, "dgvResult").Rows[0].Selected = true;
                    Find<TextBox>(form, "txtLabel").Text = "Systembeschreibung";
                    Find<ComboBox>(form, "cbDeviceType").SelectedIndex = 0;
                    Find<ComboBox>(form, "cbManufacturer").SelectedIndex = 0;
                    Click(form, "btnAddTemplate");
                    templates = Find<DataGridView>(form, "dgvSNMPTemp").Rows.Count;
                }
                Assert.Equal(2, addresses);
                Assert.Equal(1, templates);
            }
            finally
            {
                DeleteNodes(new[] { id });
            }
        }

        [Fact]
        public void FormNode_SnmpCheckEnteredInTheNewRowIsSaved()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xs");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            try
            {
                EditInForm4(name, f =>
                {
                    Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabSNMP");
                    Application.DoEvents();
                    DataGridView grid = Find<DataGridView>(f, "dgvSNMP");
                    // a click into the new row, then the check typed into the row that is current
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["dgAREA"];
                    Type(f, "dgvSNMP", grid.CurrentRow.Index, "dgAREA", "Laufzeit");
                    Type(f, "dgvSNMP", grid.CurrentRow.Index, "dgOID", "1.3.6.1.2.1.1.3.0");
                });
                Assert.Equal(new object[] { "Laufzeit 1.3.6.1.2.1.1.3.0" }, TestDatabase.Query(Properties.Settings.Default.NodeWatchConnectionString,
                    "SELECT [AREA] + ' ' + [OID] FROM [dbo].[tbl_SNMP] WHERE [NodeID] = @p0", id));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[tbl_SNMP] WHERE [NodeID] = @id", "@id", id);
                Sql("DELETE FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id", "@id", id);
                Sql("DELETE FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @id", "@id", id);
            }
        }

        [Fact]
        public void Form4_SftpAndSnmpChecksOfANewNodeAreSavedWithItsId()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xf");
            List<string> unexpected = AddInForm4(f =>
            {
                if (f is FormSFTP)
                {
                    Find<TextBox>(f, "txtTitle").Text = name;
                    Find<TextBox>(f, "txtUsername").Text = "nwsftp";
                    Find<TextBox>(f, "txtPassword").Text = "nwsftp-Test1";
                    Find<CheckBox>(f, "cbDownload").Checked = true;
                    Find<TextBox>(f, "txtRemotePath").Text = "a.txt";
                    Find<TextBox>(f, "txtLocalPath").Text = System.IO.Path.GetTempPath();
                    Click(f, "btnOK");
                    return true;
                }
                if (!(f is FormNode))
                    return false;
                Find<TextBox>(f, "nodename").Text = name;
                Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabSNMP");
                Application.DoEvents();
                DataGridView snmp = Find<DataGridView>(f, "dgvSNMP");
                snmp.CurrentCell = snmp.Rows[snmp.NewRowIndex].Cells["dgAREA"];
                Type(f, "dgvSNMP", snmp.CurrentRow.Index, "dgAREA", name);
                Type(f, "dgvSNMP", snmp.CurrentRow.Index, "dgOID", "1.3.6.1.2.1.1.3.0");
                Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabSFTP");
                // after this tick: "Neu" opens FormSFTP modally, which the next ticks answer
                f.BeginInvoke(new Action(() =>
                {
                    Click(f, "btnNew");
                    Click(f, "btnNew");
                    Click(f, "btnOK");
                }));
                return true;
            });
            try
            {
                Assert.Empty(unexpected);
                Assert.Equal(2, (int)Sql("SELECT COUNT(*) FROM [dbo].[tbl_SFTP] s JOIN [dbo].[tbl_Nodes] n ON n.[NodeID] = s.[NodeID] WHERE n.[Nodename] = @n", "@n", name));
                Assert.Equal(1, (int)Sql("SELECT COUNT(*) FROM [dbo].[tbl_SNMP] s JOIN [dbo].[tbl_Nodes] n ON n.[NodeID] = s.[NodeID] WHERE n.[Nodename] = @n", "@n", name));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[tbl_SFTP] WHERE [Title] = @n", "@n", name);
                Sql("DELETE FROM [dbo].[tbl_SNMP] WHERE [AREA] = @n", "@n", name);
                DeleteNodes(name);
            }
        }

        [Fact]
        public void FormNode_OkWithoutANodeNameKeepsTheDialogOpenWithTheInput()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xe");
            string kept = null;
            // Mono's dialog loop ends the dialog only after the next message it handles, so the dialog is looked at on a later tick
            Timer later = new Timer { Interval = 500 };
            List<string> unexpected = AddInForm4(f =>
            {
                if (!(f is FormNode))
                    return false;
                Find<TextBox>(f, "description").Text = "xunit ohne Namen";
                Click(f, "btnOK");
                later.Tick += (s, e) =>
                {
                    later.Stop();
                    kept = f.Visible ? Find<TextBox>(f, "description").Text : "closed";
                    Find<TextBox>(f, "nodename").Text = name;
                    Click(f, "btnOK");
                };
                later.Start();
                return true;
            });
            try
            {
                Assert.Empty(unexpected);
                Assert.Equal("xunit ohne Namen", kept);
                Assert.Equal(1, (int)Sql("SELECT COUNT(*) FROM [dbo].[tbl_Nodes] WHERE [Nodename] = @n AND [Description] = 'xunit ohne Namen'", "@n", name));
            }
            finally
            {
                later.Dispose();
                DeleteNodes(name);
            }
        }

        [Fact]
        public void FormNode_PortsGridShowsThePortGroupsName()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xg");
            string group = Unique("xunit Gruppe ");
            int id = InsertNode(name, "xunit");
            int groupId = Convert.ToInt32(Sql("INSERT INTO [dbo].[DIM_Portgroup] ([Gruppe]) VALUES (@g); SELECT CAST(SCOPE_IDENTITY() AS int)", "@g", group));
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            Sql("INSERT INTO [dbo].[tbl_Ports] ([NodeID], [IPId], [Group], [StartPort]) SELECT [NodeID], [IPId], @g, '22' FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id", "@g", groupId, "@id", id);
            object shown = null;
            try
            {
                EditInForm4(name, f => shown = Find<DataGridView>(f, "tbl_PortsDataGridView").Rows[0].Cells["portsGroup"].FormattedValue);
                Assert.Equal(group, shown);
            }
            finally
            {
                DeleteNodes(new[] { id }, "tbl_Ports");
                Sql("DELETE FROM [dbo].[DIM_Portgroup] WHERE [PrtGPId] = @g", "@g", groupId);
            }
        }

        [Fact]
        public void FormNode_SftpListShowsEachJobsOwnInterval()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xs");
            int id = InsertNode(name, "xunit");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress]) VALUES (@id, '127.0.0.1')", "@id", id);
            foreach (int interval in new[] { 3600, 300 })
                Sql("INSERT INTO [dbo].[tbl_SFTP] ([NodeID], [Title], [Interval]) VALUES (@id, @t, @i)", "@id", id, "@t", name, "@i", interval);
            string[] shown = null;
            try
            {
                EditInForm4(name, f =>
                {
                    Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tabSFTP");
                    Application.DoEvents();
                    shown = Find<Microsoft.VisualBasic.PowerPacks.DataRepeater>(f, "dataRepeater1").Controls
                        .OfType<Microsoft.VisualBasic.PowerPacks.DataRepeaterItem>().Select(i => i.Controls["txtInterval"].Text).ToArray();
                });
                Assert.Equal(new[] { "1 Stunde", "5 Minuten" }, shown);
            }
            finally
            {
                DeleteNodes(new[] { id }, "tbl_SFTP");
            }
        }

        [Fact]
        public void FormNode_EditNodeShowsTheStoredNodeAndSavesAChange()
        {
            TestDatabase.Use();
            EnsureLocation();
            string name = Unique("xn");
            SetDocumentPath();
            int id = InsertNode(name, "vorher");
            try
            {
                NodeWatchDataSet ds = new NodeWatchDataSet();
                new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter().Fill(ds.tbl_Nodes);
                new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter().Fill(ds.tbl_IPAddress);
                DataRow row = ds.tbl_Nodes.Select("NodeID = " + id).Single();
                Func<string, BindingSource> source = table => new BindingSource(ds, table);

                string shownName = null, shownDescription = null, shownID = null;
                DialogResult result = DialogResult.None;
                using (FormNode form = new FormNode())
                {
                    List<string> unexpected = WithDialogs(() =>
                    {
                        result = form.editNode(ds, row, source("tbl_IPAddress"), source("tbl_Ports"), source("tbl_Disks"), source("tbl_Services"),
                            source("tbl_EventLogProtocol"), source("tbl_EventLog"), source("tbl_Processes"));
                    }, f =>
                    {
                        if (f != form)
                            return false;
                        shownName = Find<TextBox>(f, "nodename").Text;
                        shownDescription = Find<TextBox>(f, "description").Text;
                        shownID = Find<Label>(f, "nodeID").Text;
                        Find<TextBox>(f, "description").Text = "nachher";
                        Find<Button>(f, "btnOK").PerformClick();
                        return true;
                    });
                    Assert.Empty(unexpected);
                }
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(name, shownName);
                Assert.Equal("vorher", shownDescription);
                Assert.Equal(id.ToString(), shownID);
                Assert.Equal("nachher", (string)Sql("SELECT [Description] FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @id", "@id", id));
            }
            finally
            {
                Sql("DELETE FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @id", "@id", id);
            }
        }

        [Fact]
        public void FormADObjectInfo_OpensWithItsTabsAndGrids()
        {
            TestDatabase.Use();
            using (FormADObjectInfo form = new FormADObjectInfo(new DCADEntries()))
            {
                List<string> unexpected = WithDialogs(() =>
                {
                    form.Show();
                    Application.DoEvents();
                    TabControl tabs = Find<TabControl>(form, "tabContactInfo");
                    Assert.Equal(new[] { "Kontakt", "Konto", "ActiveSync-Geräte" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
                    Assert.Equal(25, Find<DataGridView>(form, "dgvZeiten").Columns.Count);
                    DataGridView devices = Find<DataGridView>(form, "dgvActiveSyncDevice");
                    Assert.Equal("AccessState", devices.Columns["dgvAccessState"].DataPropertyName);
                    Assert.False(devices.Columns["dgvAccessState"].Visible);
                    Assert.Equal("Schließen", Find<Button>(form, "btnClose").Text);
                    Assert.True(Find<TextBox>(form, "txtG1S1Z1").ReadOnly);
                    form.Close();
                }, f => false);
                Assert.Empty(unexpected);
            }
        }
        [Fact]
        public void FormNode_ServiceSelectionListsTheServicesOfTheNodesHost()
        {
            TestDatabase.Use();
            EnsureLocation();
            SetDocumentPath();
            string name = Unique("xs");
            int id = InsertNode(name, "Dienste");
            Sql("INSERT INTO [dbo].[tbl_IPAddress] ([NodeID], [IPAddress], [Active], [CheckICMP]) VALUES (@id, '127.0.0.26', 1, 1)", "@id", id);
            WmiTests.Host("127.0.0.26", "[Win32_Service]\nName=Spooler\nDisplayName=Druckwarteschlange\nStarted:boolean=true\nState=Running\nStartName=LocalSystem\n" +
                                         "[Win32_Service]\nName=W32Time\nDisplayName=Windows-Zeitgeber\nStarted:boolean=false\nState=Stopped\nStartName=NT AUTHORITY\\LocalService\n");
            // the WMI port that cl_WMISelect tries before it connects
            TcpListener wmiPort = new TcpListener(System.Net.IPAddress.Parse("127.0.0.26"), 135);
            wmiPort.Start();
            try
            {
                NodeWatchDataSet ds = new NodeWatchDataSet();
                new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter().Fill(ds.tbl_Nodes);
                new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter().Fill(ds.tbl_IPAddress);
                new NodeWatchDataSetTableAdapters.tbl_ServicesTableAdapter().Fill(ds.tbl_Services);
                DataRow row = ds.tbl_Nodes.Select("NodeID = " + id).Single();
                // the node's rows, as Form4 hands them over (child rows of the node)
                Func<string, BindingSource> source = table => new BindingSource(ds, table) { Filter = "NodeID = " + id };
                string[][] listed = null;
                using (FormNode form = new FormNode())
                {
                    List<string> unexpected = WithDialogs(() =>
                    {
                        form.editNode(ds, row, source("tbl_IPAddress"), source("tbl_Ports"), source("tbl_Disks"), source("tbl_Services"),
                            source("tbl_EventLogProtocol"), source("tbl_EventLog"), source("tbl_Processes"));
                    }, f =>
                    {
                        if (f is frmSelectServices)
                        {
                            ListView list = Find<ListView>(f, "lvSelectObject");
                            listed = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
                            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "W32Time").Checked = true;
                            Find<Button>(f, "btnOK").PerformClick();
                            return true;
                        }
                        if (f != form)
                            return false;
                        DataGridView addresses = Find<DataGridView>(f, "tbl_IPAddressDataGridView");
                        addresses.CurrentCell = addresses.Rows[0].Cells["ipaddressIPAddress"];
                        TabPage wmi = Find<TabPage>(f, "tabWMI");
                        ((TabControl)wmi.Parent).SelectedTab = wmi;
                        // after this tick: the selection dialog is answered by a later one
                        f.BeginInvoke((Action)(() =>
                        {
                            Find<Button>(f, "btnServiceChoose").PerformClick();
                            Find<Button>(f, "btnOK").PerformClick();
                        }));
                        return true;
                    });
                    Assert.Empty(unexpected);
                }
                Assert.Equal(new[] { "True|Spooler|Druckwarteschlange|LocalSystem", @"False|W32Time|Windows-Zeitgeber|NT AUTHORITY\LocalService" },
                    listed.Select(i => string.Join("|", i)).ToArray());
                Assert.Equal(new[] { "W32Time" }, ds.tbl_Services.Select("NodeID = " + id).Select(r => r["ServiceName"]).ToArray());
            }
            finally
            {
                wmiPort.Stop();
                Sql("DELETE FROM [dbo].[tbl_Services] WHERE [NodeID] = @id", "@id", id);
                Sql("DELETE FROM [dbo].[tbl_IPAddress] WHERE [NodeID] = @id", "@id", id);
                Sql("DELETE FROM [dbo].[tbl_Nodes] WHERE [NodeID] = @id", "@id", id);
            }
        }
    }
}
