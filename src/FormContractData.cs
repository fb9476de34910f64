/*
 * Shows one node's maintenance contracts and, for the current contract, its partner's address and
 * contacts. Whenever the current contract changes, showPartner filters the contacts to that
 * contract's partner, builds the partner text and moves to the contract's own contact. setNodeID
 * must run after construction, because it loads the address, contact and contract tables that
 * showPartner reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Emergency view of one node (Form1's EMERGENCY button): the maintenance contracts linked to
    /// the node, and for the selected contract its partner and the partner's contacts, the
    /// contract's own contact person selected.
    /// </summary>
    public partial class FormContractData : Form
    {
        public FormContractData()
        {
            InitializeComponent();
            // The contract-type grid column shows each type's Display text for the ID stored in
            // the contract row.
            dgvContractType.DataSource = new DataView(scContractType.getTable);
            dgvContractType.DisplayMember = "Display";
            dgvContractType.ValueMember = "ID";
            scStyle.SetTitle(this, true);
            scStyle.setStyle(dgvContracts, true);
            scStyle.setStyle(dgvContacts, true);
        }

        /// <summary>
        /// Loads the contracts of the node with partners and contacts.
        /// </summary>
        public void setNodeID(int NodeID, string NodeName)
        {
            lblTitle.Text = "Notfallkontakte " + NodeName;
            Text = "Verträge und Notfallkontakte - " + NodeName;
            // Addresses and contacts are loaded in full before the contracts, so that showPartner
            // can find their rows once contracts are bound.
            tbl_AddressTableAdapter.Fill(nodeWatchDataSet.tbl_Address);
            tbl_ContactTableAdapter.Fill(nodeWatchDataSet.tbl_Contact);
            vw_ContractsTableAdapter.FillByNodeID(nodeWatchDataSet.vw_Contracts, NodeID);
            lblNoContract.Visible = nodeWatchDataSet.vw_Contracts.Rows.Count == 0;
            // Refreshes the partner panel for whichever contract is current after loading.
            showPartner();
        }

        private void bsContracts_CurrentChanged(object sender, EventArgs e)
        {
            showPartner();
        }

        private void showPartner()
        {
            DataRowView contract = bsContracts.Current as DataRowView;
            // 0 is used when there is no current contract or it has no partner; the contact filter
            // and the address lookup below then both run with 0.
            int ADRId = contract == null || contract["ADRIdFK"] == DBNull.Value ? 0 : (int)contract["ADRIdFK"];
            bsContacts.Filter = "ADRIdFK = " + ADRId;

            List<string> lines = new List<string>();
            DataRow adr = nodeWatchDataSet.tbl_Address.FindByADRId(ADRId);
            if (adr != null)
            {
                // Empty optional fields give empty strings; PLZ and ORT are joined and trimmed, so
                // two empty values give "" instead of " ".
                string[] parts = {
                    adr["Name1"].ToString(), adr["Name2"].ToString(), adr["Strasse"].ToString(),
                    (adr["PLZ"] + " " + adr["ORT"]).Trim(), adr["Land"].ToString(),
                    adr["Tel"].ToString() == "" ? "" : "Telefon: " + adr["Tel"],
                    adr["Fax"].ToString() == "" ? "" : "Fax: " + adr["Fax"],
                    adr["EMail"].ToString() == "" ? "" : "E-Mail: " + adr["EMail"],
                    adr["Internet"].ToString() == "" ? "" : "Internet: " + adr["Internet"],
                    adr["KdNr"].ToString() == "" ? "" : "Kundennummer: " + adr["KdNr"] };
                foreach (string part in parts)
                {
                    // Blank entries are dropped, so the label has no empty lines.
                    if (part.Trim() != "") lines.Add(part);
                }
                grpPartner.Text = adr["DisplayName"].ToString();
            }
            else
            {
                grpPartner.Text = "Partner";
            }
            lblPartner.Text = string.Join(Environment.NewLine, lines.ToArray());

            if (contract != null && contract["COIdFK"] != DBNull.Value)
            {
                // Selects the contract's own contact among the filtered contacts; if it is not
                // found, the position stays unchanged.
                int pos = bsContacts.Find("CoId", contract["COIdFK"]);
                if (pos >= 0) bsContacts.Position = pos;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
