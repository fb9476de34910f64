/*
 * Loads partners and their contacts into one typed dataset and keeps the contact grid filtered to
 * the partner selected in the address grid. Adding and deleting only change that dataset; nothing
 * reaches the database until OK. Deleting a partner first asks the database whether emergency
 * entries still point to it. On OK, partners are written first so that new rows get their database
 * IDs, then the contacts are re-pointed to those IDs and written. Cancel only sets the dialog
 * result and writes nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Partners (tbl_Address) with their contacts (tbl_Contact). Contracts name a partner and one
    /// of its contacts as emergency contact. Changes are written with Speichern.
    /// </summary>
    public partial class FormAddresslist : Form
    {
        public FormAddresslist()
        {
            InitializeComponent();
            btnAddAddress.BackColor = StandardColor.AddRow;
            btnAddContact.BackColor = StandardColor.AddRow;
            btnDeleteAddress.BackColor = StandardColor.DeleteRow;
            btnDeleteContact.BackColor = StandardColor.DeleteRow;
        }

        private void FormAddresslist_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);
            scStyle.setStyle(dgvAddress, true);
            scStyle.setStyle(dgvContact, true);
            tbl_AddressTableAdapter.Fill(nodeWatchDataSet.tbl_Address);
            tbl_ContactTableAdapter.Fill(nodeWatchDataSet.tbl_Contact);
            // Called explicitly once both tables are filled, so the contact filter matches the
            // first partner even if CurrentChanged fired while the contacts were still empty.
            setContactFilter();
        }

        /// <summary>
        /// Returns null when the address list has no rows.
        /// </summary>
        private DataRowView currentAddress()
        {
            return tbl_AddressBindingSource.Current as DataRowView;
        }

        /// <summary>
        /// The contact grid shows the contacts of the selected partner.
        /// </summary>
        private void setContactFilter()
        {
            DataRowView adr = currentAddress();
            // With a partner whose ADRId is 7, the filter is "ADRIdFK = 7". With no partner, only
            // contacts that have no partner would match. The contact buttons and the partner
            // detail group are enabled only while a partner is selected.
            tbl_ContactBindingSource.Filter = adr == null ? "ADRIdFK IS NULL" : "ADRIdFK = " + adr["ADRId"];
            btnAddContact.Enabled = btnDeleteContact.Enabled = grpAddress.Enabled = adr != null;
        }

        private void tbl_AddressBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            setContactFilter();
        }

        private void btnAddAddress_Click(object sender, EventArgs e)
        {
            // Commits any pending edit of the current partner before the new row moves the
            // position.
            tbl_AddressBindingSource.EndEdit();
            DataRow adr = nodeWatchDataSet.tbl_Address.NewRow();
            adr["DisplayName"] = "Neuer Partner";
            nodeWatchDataSet.tbl_Address.Rows.Add(adr);
            // The position is found by searching for the new row's ADRId, because the binding
            // source's order need not match the table's row order.
            tbl_AddressBindingSource.Position = tbl_AddressBindingSource.Find("ADRId", adr["ADRId"]);
            // Called directly so the empty contact list of the new partner shows even if
            // CurrentChanged did not fire.
            setContactFilter();
            txtDisplayName.Focus();
            txtDisplayName.SelectAll();
        }

        private void btnDeleteAddress_Click(object sender, EventArgs e)
        {
            DataRowView adr = currentAddress();
            if (adr == null) return;
            int ADRId = (int)adr["ADRId"];
            // Only a positive ADRId is checked against the database, so partners that have not
            // been written yet skip the query.
            if (ADRId > 0 && contractCount(ADRId) > 0)
            {
                MessageBox.Show("Der Partner " + adr["DisplayName"] + " ist Wartungsverträgen zugeordnet und kann nicht gelöscht werden.",
                    "Partner löschen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The default button is No, so pressing Enter keeps the partner.
            if (MessageBox.Show("Soll der Partner " + adr["DisplayName"] + " mit allen Kontakten gelöscht werden?",
                "Partner löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // Contacts are selected from the whole table rather than through the filtered binding
            // source. Each one is only marked deleted, and the deletion reaches the database when
            // OK writes the contacts.
            foreach (DataRow contact in nodeWatchDataSet.tbl_Contact.Select("ADRIdFK = " + ADRId))
            {
                contact.Delete();
            }
            tbl_AddressBindingSource.RemoveCurrent();
            setContactFilter();
        }

        /// <summary>
        /// Opens its own connection and counts tbl_Emergency rows for the partner. Because it reads
        /// the database, references that exist only in unsaved data are not seen.
        /// </summary>
        private static int contractCount(int ADRId)
        {
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.NodeWatchConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM [dbo].[tbl_Emergency] WHERE [ADRIdFK] = @ADRId", conn))
            {
                cmd.Parameters.AddWithValue("@ADRId", ADRId);
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private void btnAddContact_Click(object sender, EventArgs e)
        {
            // Commits the partner edit first, so the ADRId read next is the current one.
            tbl_AddressBindingSource.EndEdit();
            DataRowView adr = currentAddress();
            if (adr == null) return;
            tbl_ContactBindingSource.EndEdit();
            DataRow contact = nodeWatchDataSet.tbl_Contact.NewRow();
            // Links the contact to the partner's current ADRId. For a partner that is not yet
            // saved, OK replaces this value before writing.
            contact["ADRIdFK"] = adr["ADRId"];
            contact["Displayname"] = "Neuer Kontakt";
            nodeWatchDataSet.tbl_Contact.Rows.Add(contact);
            tbl_ContactBindingSource.Position = tbl_ContactBindingSource.Find("CoId", contact["CoId"]);
        }

        private void btnDeleteContact_Click(object sender, EventArgs e)
        {
            if (tbl_ContactBindingSource.Current != null)
            {
                // Marks the row deleted in the dataset. The delete is written on OK.
                tbl_ContactBindingSource.RemoveCurrent();
            }
        }

        /// <summary>
        /// New partners get their ADRId from the database; their contacts take it over before they
        /// are written.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validate pushes the value of the focused control into its binding before both
            // EndEdit calls commit the rows.
            Validate();
            tbl_AddressBindingSource.EndEdit();
            tbl_ContactBindingSource.EndEdit();
            try
            {
                // Only rows in the Added state are collected. Their IDs are saved before Update,
                // which replaces them with the IDs returned by the database.
                DataRow[] added = nodeWatchDataSet.tbl_Address.Select("", "", DataViewRowState.Added);
                int[] oldIDs = new int[added.Length];
                for (int i = 0; i < added.Length; i++)
                {
                    oldIDs[i] = (int)added[i]["ADRId"];
                }
                tbl_AddressTableAdapter.Update(nodeWatchDataSet.tbl_Address);
                // Example: if a new partner held ADRId 5 before Update and 42 after it, every
                // contact with ADRIdFK = 5 is set to 42.
                for (int i = 0; i < added.Length; i++)
                {
                    foreach (DataRow contact in nodeWatchDataSet.tbl_Contact.Select("ADRIdFK = " + oldIDs[i]))
                    {
                        contact["ADRIdFK"] = added[i]["ADRId"];
                    }
                }
                // Contacts are written only after the remapping, so their ADRIdFK values point to
                // partners that are already stored.
                tbl_ContactTableAdapter.Update(nodeWatchDataSet.tbl_Contact);
            }
            catch (Exception ex)
            {
                // The form stays open after an error, so the user can correct the data and press
                // OK again.
                MessageBox.Show("Fehler beim Speichern der Kontaktdaten\n" + ex.Message, "Kontaktdaten", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
