using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SnmpSharpNet;

namespace NodeWatch
{
    /// <summary>
    /// Shows SNMP values as clSNMP checks them, each with the state its rule gives: the system
    /// information and SNMP values of one node (knoten.getSystemInfo), the test of a template
    /// (FormSNMP) or the values of one query group on every node that has it (Form1). The checks
    /// run in the constructor; a cancelled query group selection leaves DialogResult at Cancel.
    /// </summary>
    public partial class FormSNMPInfo : Form
    {
        /// <summary>
        /// The system group of MIB-II, read for a node before its checks.
        /// </summary>
        private static readonly string[][] SystemOIDs =
        {
            new[] { "1.3.6.1.2.1.1.5.0", "Name" },
            new[] { "1.3.6.1.2.1.1.1.0", "Beschreibung" },
            new[] { "1.3.6.1.2.1.1.6.0", "Standort" },
            new[] { "1.3.6.1.2.1.1.4.0", "Kontakt" },
            new[] { "1.3.6.1.2.1.1.3.0", "Laufzeit" },
            new[] { "1.3.6.1.2.1.1.2.0", "Objekt-ID" },
        };

        private readonly DataTable tblSystem = new DataTable("tblSNMPSystem");
        private readonly DataTable tblValues = new DataTable("tblSNMPInfo");
        private readonly NodeWatchDataSet.DIM_SNMPDispCategoryDataTable tblCategory = new NodeWatchDataSet.DIM_SNMPDispCategoryDataTable();
        private readonly clState state = new clState();

        private FormSNMPInfo(string text)
        {
            InitializeComponent();
            tblSystem.Columns.Add("Eigenschaft", typeof(string));
            tblSystem.Columns.Add("Wert", typeof(string));
            foreach (string column in new[] { "Knoten", "Gruppe", "Bezeichnung", "Wert", "Bedeutung", "Status" })
            {
                tblValues.Columns.Add(column, typeof(string));
            }
            tblValues.Columns.Add("StatusID", typeof(int));
            tblValues.Columns.Add("SortGroup", typeof(int));
            tblValues.Columns.Add("SortDesc", typeof(int));
            using (var adapter = new NodeWatchDataSetTableAdapters.DIM_SNMPDispCategoryTableAdapter())
            {
                adapter.FillForSelect(tblCategory);
            }
            lblTitle.Text = "SNMP Info " + text;
            this.SetTitle(true);
            dgvSystem.setStyle(false);
            dgvValues.setStyle(true);
            state.ResetState(NodeState.Undefined);
        }

        /// <summary>
        /// knoten.getSystemInfo: system information and SNMP values of the node, checked as the
        /// node check does (its active tbl_SNMP rows with their value rules, templates expanded).
        /// </summary>
        public FormSNMPInfo(string text, IPAddress ipAddress, int NodeID, DataRow node) : this(text)
        {
            NodeWatchDataSet ds = loadSNMPTables();
            DataRow[] rows = ds.tbl_SNMP.Rows.Cast<DataRow>().Where(r => (bool)r["Active"] && (int)r["NodeID"] == NodeID).ToArray();
            check(text, ipAddress, node, rows, childRows(rows), "", "", intOf(node["SNMPAuth"]), null, null, null, true);
            showResult(text + "  (" + ipAddress + ")", false);
        }

        /// <summary>
        /// FormSNMP: test of a template with its value checks (tables of SNMPDataSet) against the
        /// device of the editor, with the editor's credentials.
        /// </summary>
        public FormSNMPInfo(string text, IPAddress ipAddress, DataRow node, DataTable snmp, DataTable values, string MACObject, string IPObject, int AuthID, string Username, string Password, string PrivacyKey) : this(text)
        {
            check(node["Nodename"].ToString(), ipAddress, node, snmp.Rows.Cast<DataRow>(), values.Rows.Cast<DataRow>(), MACObject, IPObject, AuthID, Username, Password, PrivacyKey, false);
            showResult(ipAddress.ToString(), false);
        }

        /// <summary>
        /// Form1: the values of a query group on every active node that has it. QGID 0 asks for
        /// the group; a template of the group that needs a MAC or IP address asks for it when
        /// none is given.
        /// </summary>
        public FormSNMPInfo(string text, int QGID, string MACObject, string IPObject) : this(text)
        {
            if (QGID == 0)
            {
                if (scInput.QueryGroup("SNMP Abfragegruppe", "Bitte wählen Sie die Abfragegruppe:", ref QGID) != DialogResult.OK || QGID == 0)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                text = text == "" ? scInput.QueryGroupText : text;
                lblTitle.Text = "SNMP Info " + text;
            }

            NodeWatchDataSet ds = loadSNMPTables();
            DataRow[] rows = ds.tbl_SNMP.Rows.Cast<DataRow>().Where(r => (bool)r["Active"] && (int)r["QGROUP"] == QGID).ToArray();
            if ((MACObject ?? "") == "" && rows.Any(r => r["Dynamic"].ToString() == scDynamic.MAC)
                && scInput.MACInput("MAC-Adresse", "Bitte geben Sie die zu suchende MAC-Adresse ein:", ref MACObject) != DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if ((IPObject ?? "") == "" && rows.Any(r => r["Dynamic"].ToString() == scDynamic.IP)
                && scInput.IPInput("IP-Adresse", "Bitte geben Sie die zu suchende IP-Adresse ein:", ref IPObject) != DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            using (var nodes = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter())
            {
                nodes.Fill(ds.tbl_Nodes);
            }
            using (var addresses = new NodeWatchDataSetTableAdapters.tbl_IPAddressTableAdapter())
            {
                addresses.Fill(ds.tbl_IPAddress);
            }
            foreach (DataRow node in ds.tbl_Nodes.Rows)
            {
                int nodeID = (int)node["NodeID"];
                DataRow[] nodeRows = rows.Where(r => (int)r["NodeID"] == nodeID).ToArray();
                IPAddress ip = firstAddress(ds, nodeID);
                if (!(bool)node["Active"] || nodeRows.Length == 0 || ip == null) continue;
                check(node["Nodename"].ToString(), ip, node, nodeRows, childRows(nodeRows), MACObject ?? "", IPObject ?? "", intOf(node["SNMPAuth"]), null, null, null, false);
            }
            showResult("Abfragegruppe: " + text, true);
        }

        /// <summary>
        /// The SNMP rows and value rules of all nodes with templates expanded, as knoten loads them.
        /// </summary>
        private static NodeWatchDataSet loadSNMPTables()
        {
            NodeWatchDataSet ds = new NodeWatchDataSet();
            new clSNMPTableTools().load_SNMP_Tables(ds);
            return ds;
        }

        private static IEnumerable<DataRow> childRows(IEnumerable<DataRow> rows)
        {
            return rows.SelectMany(r => r.GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value")).ToArray();
        }

        private static int intOf(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// The node's first active address, resolved when it is a host name.
        /// </summary>
        private static IPAddress firstAddress(NodeWatchDataSet ds, int nodeID)
        {
            foreach (DataRow row in ds.tbl_IPAddress.Rows)
            {
                if ((int)row["NodeID"] != nodeID || !(bool)row["Active"]) continue;
                IPAddress ip;
                if (IPAddress.TryParse(row["IPAddress"].ToString(), out ip)) return ip;
                try
                {
                    return Dns.GetHostEntry(row["IPAddress"].ToString()).AddressList[0];
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks the rows on one device with clSNMP (connection data from the node row) and adds
        /// every value of clSNMP's display table with the state its rule gave.
        /// </summary>
        private void check(string nodeName, IPAddress ip, DataRow node, IEnumerable<DataRow> rows, IEnumerable<DataRow> values, string MACObject, string IPObject, int AuthID, string Username, string Password, string PrivacyKey, bool systemInfo)
        {
            clSNMP snmp = new clSNMP();
            foreach (DataRow row in rows) snmp.AddRow(row);
            foreach (DataRow row in values) snmp.AddValueRow(row);

            SnmpVersion version = (SnmpVersion)intOf(node["SNMPVersion"]);
            snmp.setTarget(ip, intOf(node["SNMPPort"]), 2000, 3);
            snmp.Agent(node["ReadCommunity"].ToString(), version, AuthID, (AuthenticationDigests)intOf(node["SNMPAuthHash"]), (PrivacyProtocols)intOf(node["SNMPEncryption"]), Username, Password, PrivacyKey);

            if (systemInfo)
            {
                foreach (string[] oid in SystemOIDs)
                {
                    snmp.request(oid[0], "", "", clSNMP.RequestType.Get, version, scConvert.Rule.None, 0);
                    foreach (clSNMP.Result result in snmp.dicSNMPResult.Values)
                    {
                        tblSystem.Rows.Add(oid[1], result.Value);
                    }
                }
            }

            state.SetState(snmp.StartCheck(null, true, MACObject, IPObject).GetState);

            foreach (DataRow display in snmp.snmpDisplay.getTable.Rows)
            {
                int status;
                int.TryParse(display["Status"].ToString(), out status);
                tblValues.Rows.Add(nodeName, categoryText(display["Group"].ToString()), display["Desc"], display["Value"], display["Meaning"],
                    statusText(status), status, display["SortGroup"], display["SortDesc"]);
            }
        }

        private string categoryText(string group)
        {
            int id;
            if (!int.TryParse(group, out id) || id == 0) return "";
            DataRow[] rows = tblCategory.Select("KTID = " + id);
            return rows.Length > 0 ? rows[0]["Category"].ToString() : group;
        }

        private static string statusText(int status)
        {
            return ProtocolStatus.getProtocolID.Rows.Find(status) != null ? ProtocolStatus.getStatustext(status) : status.ToString();
        }

        private void showResult(string caption, bool nodeColumn)
        {
            lblNode.Text = caption;
            lblState.Text = "Status: " + statusText((int)state.GetState);
            lblState.BackColor = state.GetColor(state.GetState);
            colNode.Visible = nodeColumn;
            if (tblSystem.Rows.Count == 0)
            {
                // nothing to show above the values: they take the space
                lblSystem.Visible = dgvSystem.Visible = false;
                dgvValues.Height += dgvValues.Top - dgvSystem.Top;
                lblValues.Top = lblSystem.Top;
                dgvValues.Top = dgvSystem.Top;
            }
            dgvSystem.DataSource = tblSystem;
            DataView view = new DataView(tblValues);
            view.Sort = "Knoten, SortGroup, SortDesc";
            dgvValues.DataSource = view;
        }

        private void dgvValues_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colStatus.Index) return;
            DataRowView row = dgvValues.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row != null)
            {
                e.CellStyle.BackColor = state.GetColor((int)row["StatusID"]);
            }
        }
    }
}
