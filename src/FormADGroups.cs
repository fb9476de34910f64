/*
 * Shows the watched directory groups of each watch group, with their members, in three linked
 * grids. From here the user can search the directory for groups, add or drop groups from watching,
 * confirm new members, run a membership check and save. The grids, the table adapters and ADGroup
 * all work on one NodeWatchDataSet, which is either passed in or created here. refreshCounts
 * repaints the counts that ADGroup recalculates. OK writes the tables back in a fixed order, and
 * any other close rolls back their pending changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// "AD Gruppenmitglieder": die überwachten AD-Gruppen (tbl_ADGroups) je Überwachungsgruppe
    /// (DIM_WatchGroup) mit ihren Mitgliedern (tbl_ADUsers). ADGroup.startCheck legt neue Mitglieder
    /// unbestätigt an und setzt ausgetretene auf inaktiv; hier werden sie bestätigt und die Zähler
    /// neu berechnet. Aus Form1 kommt dessen DataSet (an das ADGroup schon gebunden ist), aus
    /// FormStart null: dann bindet das Fenster ADGroup an ein eigenes DataSet. Ist das AD nicht
    /// erreichbar (ADGroup lässt sich nicht initialisieren), zeigt das Fenster nur den
    /// gespeicherten Stand. OK speichert Gruppen, Mitglieder und Zähler.
    /// </summary>
    public partial class FormADGroups : Form
    {
        /// <summary>
        /// Never null after the constructor, because a null argument is replaced by a new set that
        /// this window fills itself.
        /// </summary>
        private NodeWatchDataSet ds;
        /// <summary>
        /// False only when no set was passed in and ADGroup.initialisation threw. In that case
        /// editing is disabled and OK closes without saving.
        /// </summary>
        private bool adGroupReady;
        /// <summary>
        /// These adapters are used for the fallback fill when the directory cannot be reached and
        /// for saving on OK.
        /// </summary>
        private NodeWatchDataSetTableAdapters.DIM_WatchGroupTableAdapter watchGroupAdapter = new NodeWatchDataSetTableAdapters.DIM_WatchGroupTableAdapter();
        private NodeWatchDataSetTableAdapters.tbl_ADGroupsTableAdapter groupsAdapter = new NodeWatchDataSetTableAdapters.tbl_ADGroupsTableAdapter();
        private NodeWatchDataSetTableAdapters.tbl_ADUsersTableAdapter usersAdapter = new NodeWatchDataSetTableAdapters.tbl_ADUsersTableAdapter();

        public FormADGroups(NodeWatchDataSet nodeWatchDataSet)
        {
            InitializeComponent();
            btnOK.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
            btnAddGroup.BackColor = StandardColor.AddRow;
            btnRemoveGroup.BackColor = StandardColor.DeleteRow;

            ds = nodeWatchDataSet;
            // A passed-in set is taken as already bound to ADGroup, so no initialisation is tried
            // for it.
            adGroupReady = ds != null;
            if (ds == null)
            {
                ds = new NodeWatchDataSet();
                try
                {
                    ADGroup.initialisation(ds);                 // lädt DIM_WatchGroup, tbl_ADGroups, tbl_ADUsers
                    adGroupReady = true;
                }
                catch (TypeInitializationException)             // kein AD: RootDSE nicht lesbar
                {
                    // Constraint checks are switched off so the three separate fills cannot fail
                    // on the relations between the tables.
                    ds.EnforceConstraints = false;
                    watchGroupAdapter.Fill(ds.DIM_WatchGroup);
                    groupsAdapter.Fill(ds.tbl_ADGroups);
                    usersAdapter.Fill(ds.tbl_ADUsers);
                }
            }

            // Each child binding source uses its parent binding source as DataSource and a
            // relation name as DataMember. The groups therefore follow the selected watch group,
            // and the members follow the selected group.
            bsWatchGroups.DataSource = ds;
            bsWatchGroups.DataMember = "DIM_WatchGroup";
            bsGroups.DataSource = bsWatchGroups;
            bsGroups.DataMember = "FK_DIM_WatchGroup_tbl_ADGroups";
            bsUsers.DataSource = bsGroups;
            bsUsers.DataMember = "FK_tbl_ADGroups_tbl_ADUsers";
            dgvWatchGroups.DataSource = bsWatchGroups;
            dgvGroups.DataSource = bsGroups;
            dgvUsers.DataSource = bsUsers;

            // Read-only mode: only the stored rows are shown, and every button that needs the
            // directory or ADGroup is disabled.
            if (!adGroupReady)
            {
                dgvUsers.ReadOnly = true;
                btnSearch.Enabled = btnAddGroup.Enabled = btnRemoveGroup.Enabled = btnConfirmAll.Enabled = btnCheck.Enabled = false;
                lblStatus.Text = "Active Directory nicht erreichbar - nur Anzeige des gespeicherten Stands.";
            }
        }

        /// <summary>
        /// Zähler je Gruppe und Überwachungsgruppe nach der Regel von ADGroup: aktiv und nicht bestätigt.
        /// </summary>
        private void refreshCounts()
        {
            // setUnconfirmedCounts writes the counts into the dataset rows, and the three grids
            // are refreshed so the new values are painted at once.
            ADGroup.setUnconfirmedCounts();
            dgvWatchGroups.Refresh();
            dgvGroups.Refresh();
            dgvUsers.Refresh();
        }

        /// <summary>
        /// Committing the edit here makes a checkbox click raise CellValueChanged right away, so
        /// the counts update as soon as the box is ticked.
        /// </summary>
        private void dgvUsers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Das Häkchen soll sofort in die Zeile übernommen werden, nicht erst beim Zeilenwechsel.
            if (dgvUsers.IsCurrentCellDirty)
                dgvUsers.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvUsers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (row index -1) and every column other than the confirmation checkbox
            // are ignored.
            if (e.RowIndex < 0 || dgvUsers.Columns[e.ColumnIndex] != colIsValid) return;
            DataRow row = ((DataRowView)dgvUsers.Rows[e.RowIndex].DataBoundItem).Row;
            row["LastChange"] = DateTime.Now;
            refreshCounts();
        }

        private void dgvUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // An inactive member is shown grey even when unconfirmed, because the inactive test
            // comes first. Only active, unconfirmed members get the red background.
            if (e.RowIndex < 0) return;
            DataRowView drv = dgvUsers.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv == null) return;
            if (!(bool)drv["IsActive"])
                e.CellStyle.ForeColor = System.Drawing.Color.Gray;        // nicht mehr Mitglied
            else if (!(bool)drv["IsValid"])
                e.CellStyle.BackColor = NodeBackColor.LightRed;           // neu, unbestätigt
        }

        private void btnConfirmAll_Click(object sender, EventArgs e)
        {
            // Any open cell edit is committed first, so it is not lost while the rows are changed
            // in code.
            dgvUsers.EndEdit();
            // bsUsers.List holds only the members of the current group. For example, with 3 active
            // unconfirmed members and 1 inactive one, only the 3 active rows are set valid.
            foreach (DataRowView drv in bsUsers.List)
            {
                if ((bool)drv["IsActive"] && !(bool)drv["IsValid"])
                {
                    drv["IsValid"] = true;
                    drv["LastChange"] = DateTime.Now;
                }
            }
            bsUsers.EndEdit();
            refreshCounts();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // While a check is already running, the click does nothing and shows no message.
            if (ADGroup.busy) return;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Pending grid edits are pushed into the dataset before the check reads it.
                Validate();
                bsUsers.EndEdit();
                ADGroup.startCheck();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Prüfung nicht möglich:\n" + ex.Message, "AD Gruppenmitglieder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The exception is caught above, so the cursor reset and the count refresh run after
            // both success and failure.
            this.Cursor = Cursors.Default;
            refreshCounts();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The result list is emptied before the search, so it stays empty if the directory
            // cannot be reached.
            lbFound.Items.Clear();
            // Werte im LDAP-Filter maskieren (RFC 4515).
            string name = txtSearch.Text.Trim().Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (DirectoryEntry root = new DirectoryEntry("LDAP://" + environmentInfo.dnsHostName + "/" + environmentInfo.defaultNamingContext))
                using (DirectorySearcher searcher = new DirectorySearcher(root))
                {
                    searcher.PageSize = scSettings.ActiveDirectoryPageSize;
                    // Prefix match: typing "Sales" gives (name=Sales*), and an empty box matches
                    // every group.
                    searcher.Filter = "(&(objectCategory=group)(name=" + name + "*))";
                    searcher.PropertiesToLoad.Add("name");
                    using (SearchResultCollection results = searcher.FindAll())
                    {
                        // Each entry pairs the object's NativeGuid with its name. btnAddGroup
                        // stores the Key as objectGUID and the Value as DisplayName.
                        foreach (SearchResult sr in results)
                            using (DirectoryEntry de = sr.GetDirectoryEntry())
                                lbFound.Items.Add(new KeyValuePair<string, string>(de.NativeGuid, de.Properties["name"].Value.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Active Directory nicht erreichbar:\n" + ex.Message, "AD Gruppenmitglieder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Cursor = Cursors.Default;
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            DataRowView wg = bsWatchGroups.Current as DataRowView;
            // Nothing happens unless a watch group is current and a search result is selected.
            if (wg == null || lbFound.SelectedItem == null) return;
            KeyValuePair<string, string> found = (KeyValuePair<string, string>)lbFound.SelectedItem;
            // The duplicate check runs across all watch groups, not just the current one. Deleted
            // rows are skipped because reading their current values throws.
            foreach (DataRow r in ds.tbl_ADGroups.Rows)
            {
                if (r.RowState != DataRowState.Deleted && r["objectGUID"].ToString() == found.Key)
                {
                    MessageBox.Show("Die Gruppe " + found.Value + " wird bereits überwacht.", "AD Gruppenmitglieder");
                    return;
                }
            }
            DataRow g = ds.tbl_ADGroups.NewRow();
            g["WGGIDFK"] = wg["WGGID"];
            g["objectGUID"] = found.Key;
            g["DisplayName"] = found.Value;
            // Both counts start at 0, since the members are read only by the next check.
            g["MemberCount"] = 0;
            g["unconfirmedCount"] = 0;
            ds.tbl_ADGroups.Rows.Add(g);
            // Mono: the members' BindingSource, made while no group was current, keeps the groups' columns, so
            // the grid would show empty rows; bound again now that a group is there, it takes the members' columns
            bsUsers.DataMember = "";
            bsUsers.DataMember = "FK_tbl_ADGroups_tbl_ADUsers";
            dgvUsers.DataSource = null;
            dgvUsers.DataSource = bsUsers;
            lblStatus.Text = "Mitglieder werden bei der nächsten Prüfung eingelesen.";
        }

        private void btnRemoveGroup_Click(object sender, EventArgs e)
        {
            DataRowView g = bsGroups.Current as DataRowView;
            if (g == null) return;
            if (MessageBox.Show("Die Gruppe " + g["DisplayName"] + " nicht mehr überwachen?", "AD Gruppenmitglieder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Members are deleted before their group, so each is marked Deleted and removed from
            // the database by the first update in btnOK_Click.
            foreach (DataRow u in g.Row.GetChildRows("FK_tbl_ADGroups_tbl_ADUsers"))
                u.Delete();
            g.Row.Delete();
            refreshCounts();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When not ready, nothing is saved, but DialogResult still becomes OK, so FormClosing
            // keeps the in-memory changes.
            if (adGroupReady)
            {
                try
                {
                    Validate();
                    bsUsers.EndEdit();
                    bsGroups.EndEdit();
                    refreshCounts();
                    // Mitglieder gelöschter Gruppen zuerst, dann Gruppen (neue bekommen ihre GroupID,
                    // die über die Relation in GroupFK übernommen wird), dann Mitglieder und Zähler.
                    usersAdapter.Update(ds.tbl_ADUsers.Select("", "", DataViewRowState.Deleted));
                    groupsAdapter.Update(ds.tbl_ADGroups);
                    usersAdapter.Update(ds.tbl_ADUsers);
                    watchGroupAdapter.Update(ds.DIM_WatchGroup);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fehler beim Speichern:\n" + ex.Message, "AD Gruppenmitglieder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After a failed save the window stays open with the changes intact, so the
                    // user can retry or cancel.
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void FormADGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abbrechen verwirft die Änderungen dieses Fensters (auch im DataSet von Form1).
            if (this.DialogResult != DialogResult.OK)
            {
                // RejectChanges returns each table to its last accepted state. This undoes rows
                // added, edited or deleted here and any changes a check made since the set was
                // loaded or last accepted.
                ds.tbl_ADUsers.RejectChanges();
                ds.tbl_ADGroups.RejectChanges();
                ds.DIM_WatchGroup.RejectChanges();
            }
        }
    }
}
