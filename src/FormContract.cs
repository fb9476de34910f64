using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Entry of a new maintenance contract (tbl_Emergency) for a node, opened by FormProtocol's
    /// contract tab with the new row; the caller saves the row and links it to the node.
    /// </summary>
    public partial class FormContract : Form
    {
        public FormContract()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the contract row as a dialog; with OK the entries go back into the row.
        /// DialogResult then tells the caller which button closed it.
        /// </summary>
        public void showContract(DataRowView Contract)
        {
            tbl_AddressTableAdapter.Fill(nodeWatchDataSet.tbl_Address);
            Partner.SelectedValue = Contract["ADRIdFK"] as int? ?? 0;
            if (Partner.SelectedValue == null) Partner.SelectedIndex = -1;
            contractNrTextBox.Text = Contract["ContractNr"].ToString();
            serviceLevelTextBox.Text = Contract["ServiceLevel"].ToString();
            portalUserTextBox.Text = Contract["PortalUser"].ToString();
            commentTextBox.Text = Contract["Comment"].ToString();
            contractStartDateDateTimePicker.Value = toPickerDate(Contract["ContractStartDate"]);
            contractEndDateDateTimePicker.Value = toPickerDate(Contract["ContractEndDate"]);
            if (ShowDialog() == DialogResult.OK)
            {
                Contract.BeginEdit();
                Contract["ADRIdFK"] = Partner.SelectedValue ?? 0;
                Contract["ContractNr"] = contractNrTextBox.Text.Trim();
                Contract["ServiceLevel"] = serviceLevelTextBox.Text;
                Contract["PortalUser"] = portalUserTextBox.Text;
                Contract["Comment"] = commentTextBox.Text;
                Contract["ContractStartDate"] = contractStartDateDateTimePicker.Value.Date;
                Contract["ContractEndDate"] = contractEndDateDateTimePicker.Value.Date;
                Contract.EndEdit();
            }
        }

        /// <summary>
        /// An empty date (DBNull or DateTimePicker.MinimumDateTime, the default of new rows) shows today.
        /// </summary>
        private static DateTime toPickerDate(object value)
        {
            return value is DateTime && (DateTime)value > DateTimePicker.MinimumDateTime ? (DateTime)value : DateTime.Today;
        }

        private void contractNrTextBox_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = contractNrTextBox.Text.Trim() != "";
        }
    }
}
