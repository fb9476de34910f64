/*
 * Lists stored credentials in a grid, grouped by logon type, and edits one entry at a time in the
 * fields beside it. Two fields hold the edit state. editID is 0 for a new entry. newPIN is null
 * when the PIN stays unchanged, empty when it is to be removed, and the new PIN otherwise. Every
 * save or delete rebuilds the grid from Authority and then selects an entry. Selecting an entry
 * loads it through showEntry.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Verwaltung der gespeicherten Anmeldeinformationen (tbl_Auth über Authority): Liste links,
    /// Bearbeitung rechts. Kennwort und Privacy Key werden verschlüsselt gespeichert; der PIN wird
    /// nur über clPIN.PINInput (zweimalige Eingabe) neu gesetzt.
    /// </summary>
    public partial class FormAuth : Form
    {
        private int editID = 0;
        /// <summary>null: PIN bleibt unverändert.</summary>
        private string newPIN = null;

        public FormAuth()
        {
            InitializeComponent();
            btnNew.BackColor = StandardColor.AddRow;
            btnSave.BackColor = StandardColor.ButtonGreen;
            btnDelete.BackColor = StandardColor.DeleteRow;
            btnClose.BackColor = StandardColor.ButtonRed;

            // the program's list of logon types, without the local logon (it needs no stored account)
            cbType.DisplayMember = "Display";
            cbType.ValueMember = "ID";
            // The view is sorted by ID. fillGrid also walks this view, so the grid lists only
            // entries whose types are offered here.
            cbType.DataSource = new DataView(scLogonType.getTable, "ID > " + (int)scLogonType.LogonType.Local, "ID", DataViewRowState.CurrentRows);
        }

        private void FormAuth_Load(object sender, EventArgs e)
        {
            // Authority's data is refreshed before the grid is first built from it.
            Authority.refreshAuthTable();
            fillGrid(0);
        }

        /// <summary>Liste neu aufbauen und den Eintrag selectID (0: keinen) wählen.</summary>
        private void fillGrid(int selectID)
        {
            DataTable list = new DataTable();
            list.Columns.Add("ID", typeof(int));
            list.Columns.Add("Name", typeof(string));
            list.Columns.Add("Benutzer", typeof(string));
            list.Columns.Add("Domäne", typeof(string));
            list.Columns.Add("Typ", typeof(string));
            // Makes one getAuthTable query per offered type, so rows appear grouped in type order
            // with the type's display name.
            foreach (DataRowView type in (DataView)cbType.DataSource)
                foreach (DataRow r in Authority.getAuthTable(false, (int)type["ID"]).Rows)
                    list.Rows.Add(r["ID"], r["Display"], Authority.getUsername((int)r["ID"]), Authority.getUserDOmainByAuthID((int)r["ID"]), type["Display"]);

            // The handler is detached while the data source changes and the selection is cleared,
            // so the row the grid selects on its own does not load into the fields.
            dgvAuth.SelectionChanged -= dgvAuth_SelectionChanged;
            dgvAuth.DataSource = list;
            dgvAuth.Columns["ID"].Visible = false;
            dgvAuth.ClearSelection();
            dgvAuth.SelectionChanged += dgvAuth_SelectionChanged;
            // Resets the fields first. Selecting the matching row below then raises
            // SelectionChanged, which loads that entry through showEntry.
            clearEntry();
            for (int i = 0; i < dgvAuth.Rows.Count; i++)
                if ((int)dgvAuth.Rows[i].Cells["ID"].Value == selectID)
                    DataGridViewRowSelect.selectRow(dgvAuth, i);
        }

        private void clearEntry()
        {
            editID = 0;
            newPIN = null;
            txtName.Text = txtUser.Text = txtPassword.Text = txtDomain.Text = txtPrivacyKey.Text = "";
            cbType.SelectedValue = (int)scLogonType.LogonType.Windows;
            lblPIN.Text = "kein PIN";
            txtName.Focus();
        }

        private void showEntry(int AuthID, string Name)
        {
            string user = "", pw = "", domain = "";
            int type = 0;
            Authority.getAuthData(AuthID, ref user, ref pw, ref domain, ref type);
            editID = AuthID;
            // Resetting newPIN here keeps a PIN chosen for one entry from being saved with
            // another.
            newPIN = null;
            txtName.Text = Name;
            cbType.SelectedValue = type;
            txtUser.Text = user;
            txtPassword.Text = pw;
            txtDomain.Text = domain;
            // The stored password and privacy key are loaded into the fields, so saving without
            // changing them writes the same values back.
            txtPrivacyKey.Text = Authority.getPrivacyKey(AuthID);
            lblPIN.Text = "PIN unverändert";
        }

        private void dgvAuth_SelectionChanged(object sender, EventArgs e)
        {
            // Requires the current row to be selected, because after ClearSelection the grid can
            // still have a current row that is not selected.
            if (dgvAuth.CurrentRow != null && dgvAuth.CurrentRow.Selected)
                showEntry((int)dgvAuth.CurrentRow.Cells["ID"].Value, dgvAuth.CurrentRow.Cells["Name"].Value.ToString());
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Domäne nur für Windows-Konten, Privacy Key nur für SNMP V3
            int type = cbType.SelectedValue as int? ?? 0;
            txtDomain.Enabled = type == (int)scLogonType.LogonType.Windows;
            txtPrivacyKey.Enabled = type == (int)scLogonType.LogonType.SNMPVersion3;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            dgvAuth.ClearSelection();
            clearEntry();
        }

        private void btnPIN_Click(object sender, EventArgs e)
        {
            string pin = "";
            // PINInput returns false when the user cancels or the two entries differ. An accepted
            // empty PIN means the PIN is removed.
            if (clPIN.PINInput(ref pin))
            {
                newPIN = pin;
                lblPIN.Text = pin == "" ? "PIN wird entfernt" : "neuer PIN";
            }
            else
                MessageBox.Show("Der PIN wurde nicht geändert (abgebrochen oder die Eingaben stimmen nicht überein).", "PIN", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "" || txtUser.Text.Trim() == "")
            {
                MessageBox.Show("Bitte Name und Benutzer angeben.", "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int pinOwner = Authority.getAuthIDByPIN(newPIN);
            // A PIN that belongs to the entry being edited is allowed. For example, editID 12 with
            // owner 12 passes, while owner 9 is refused.
            if (pinOwner > 0 && pinOwner != editID)
            {
                MessageBox.Show("Dieser PIN ist bereits einem anderen Eintrag zugeordnet.", "PIN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int type = (int)cbType.SelectedValue;
            try
            {
                // The domain is kept only for Windows and the privacy key only for SNMP V3; for
                // other types both are written empty, matching the disabled fields.
                int id = Authority.saveAuth(editID, txtName.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text,
                    type == (int)scLogonType.LogonType.Windows ? txtDomain.Text.Trim() : "", type,
                    type == (int)scLogonType.LogonType.SNMPVersion3 ? txtPrivacyKey.Text : "", newPIN);
                // The grid is rebuilt with the saved entry selected, which also reloads its fields
                // and sets editID to its ID.
                fillGrid(id);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (editID <= 0) return;
            // Entries that the settings use as the default for WMI, Active Directory or SNMP
            // cannot be deleted.
            if (editID == scSettings.Authentication || editID == scSettings.AuthenticationAD || editID == scSettings.SNMPAuthentication)
            {
                MessageBox.Show("Dieser Eintrag ist in der Grundkonfiguration als Standard eingetragen und kann nicht gelöscht werden.", "Löschen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("Eintrag \"" + txtName.Text + "\" löschen?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                Authority.deleteAuth(editID);
                fillGrid(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
