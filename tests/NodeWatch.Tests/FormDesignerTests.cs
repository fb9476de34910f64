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
        private static void SetDocumentPath()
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

        [Fact]
        public void Form4_ShowsStoredNodesAndSavesANodeAddedThroughTheNodeDialog()
        {
            TestDatabase.Use();
            EnsureLocation();
            string stored = Unique("xs");
            string added = Unique("xa");
            SetDocumentPath();
            InsertNode(stored, "xunit");
            try
            {
                Form4 form = new Form4();
                bool dialogSeen = false;
                List<string> unexpected = WithDialogs(() =>
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView nodes = Find<DataGridView>(form, "tbl_NodesDataGridView");
                    Assert.Contains(stored, nodes.Rows.Cast<DataGridViewRow>().Select(r => (r.Cells["nodesNodename"].Value ?? "").ToString()));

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
