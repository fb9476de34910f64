using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Auto-configuration of the nodes selected in Form4 (or its current node): each node's first
    /// active address is resolved, pinged and tested on the WMI/RPC port 135. Übernehmen writes the
    /// result into Form4's node rows: CheckICMP (node and address), NetName from DNS, chkWMI, and
    /// Error 0 for a reachable node, -1 otherwise, which Form4 marks red once the dialog has not
    /// been cancelled. Form4 saves the rows with its own save.
    /// </summary>
    public partial class Form3 : Form
    {
        private class Result
        {
            public DataRow Node, IP;
            public string Address, DNS = "";
            public bool Valid, Ping, WMI;
        }

        private const int WMIPort = 135;
        private readonly Form4 owner;
        private readonly List<DataRow> nodes = new List<DataRow>();
        private readonly List<Result> results = new List<Result>();

        public Form3(Form4 owner)
        {
            InitializeComponent();
            this.owner = owner;
            btnStart.BackColor = StandardColor.AddRow;
            scStyle.SetTitle(this, true);

            Control[] found = owner.Controls.Find("tbl_NodesDataGridView", true);
            DataGridView grid = found.Length > 0 ? found[0] as DataGridView : null;
            if (grid != null)
            {
                grid.EndEdit();
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    addNode(row);
                }
                if (nodes.Count == 0 && grid.CurrentRow != null)
                {
                    addNode(grid.CurrentRow);
                }
            }
            lblNodes.Text = nodes.Count + " Node(s) ausgewählt";
            btnStart.Enabled = nodes.Count > 0;
            btnOK.Enabled = false;
        }

        private void addNode(DataGridViewRow row)
        {
            DataRowView drv = row.DataBoundItem as DataRowView;
            if (drv != null && drv.Row.RowState != DataRowState.Detached && drv.Row.RowState != DataRowState.Deleted)
            {
                nodes.Insert(0, drv.Row);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            btnStart.Enabled = false;
            results.Clear();
            lstResult.Items.Clear();
            progressBar1.Maximum = nodes.Count;
            progressBar1.Value = 0;
            using (myPing ping = new myPing())
            {
                foreach (DataRow node in nodes)
                {
                    Result r = check(node, ping);
                    results.Add(r);
                    lstResult.Items.Add(node["Nodename"] + " (" + r.Address + "): " +
                        (!r.Valid ? "Adresse ungültig" :
                        "Ping " + (r.Ping ? "OK" : "keine Antwort") + ", WMI " + (r.WMI ? "erreichbar" : "nicht erreichbar") +
                        (r.DNS != "" ? ", DNS " + r.DNS : "")));
                    progressBar1.Value++;
                    lstResult.Refresh();
                    progressBar1.Refresh();
                }
            }
            btnStart.Enabled = true;
            btnOK.Enabled = results.Count > 0;
            Cursor = Cursors.Default;
        }

        private Result check(DataRow node, myPing ping)
        {
            Result r = new Result { Node = node };
            NodeWatchDataSet ds = node.Table.DataSet as NodeWatchDataSet;
            if (ds != null)
            {
                DataRow[] ips = ds.tbl_IPAddress.Select("NodeID = " + node["NodeID"] + " AND Active = true", "IPId");
                if (ips.Length > 0) r.IP = ips[0];
            }
            r.Address = (r.IP != null ? r.IP["IPAddress"] : node["Nodename"]).ToString().Trim();
            r.Valid = new CheckIPorDNS().check(r.Address);
            if (!r.Valid) return r;
            r.Ping = ping.ping(r.Address, false);
            r.WMI = owner.TestPort.Scan(r.Address, WMIPort, ProtocolType.Tcp);
            try
            {
                r.DNS = Dns.GetHostEntry(r.Address).HostName;
            }
            catch (Exception ex) when (ex is SocketException || ex is ArgumentException)
            {
            }
            return r;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (Result r in results)
            {
                if (chkPing.Checked)
                {
                    r.Node["CheckICMP"] = r.Ping;
                    if (r.IP != null) r.IP["CheckICMP"] = r.Ping;
                }
                if (chkDNS.Checked && r.DNS != "")
                {
                    r.Node["NetName"] = r.DNS.Length > 100 ? r.DNS.Substring(0, 100) : r.DNS;
                }
                if (chkWMI.Checked)
                {
                    r.Node["chkWMI"] = r.WMI;
                }
                r.Node["Error"] = r.Valid && (r.Ping || r.WMI) ? "0" : "-1";
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
