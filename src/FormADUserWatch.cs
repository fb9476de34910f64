/*
 * Shows the watched users next to their last read state and colours the attributes whose bits in
 * changedAttributes are set. The constructor binds bsWatch to tbl_ADObjectToWatch and a filtered
 * view of tbl_ADObject to the combo box. Every change of the selected row, every read of the
 * directory and every button action ends in showAttributes, which rebuilds the lower grid from the
 * current watch row and its read row, matched by objectGUID. The form creates the shared
 * DCADEntries instance and disposes it when it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// "AD Benutzeränderungen": die überwachten Benutzer (tbl_ADObjectToWatch) mit dem Stand ihrer
    /// sicherheitsrelevanten Merkmale zum Zeitpunkt der Aufnahme und dem zuletzt eingelesenen Stand
    /// (tbl_ADObject). Die Bits von changedAttributes setzt DCADEntries.checkADObjWatch beim
    /// Einlesen; hier werden sie je Merkmal angezeigt. Benutzer werden aus dem eingelesenen AD in
    /// die Überwachung aufgenommen, daraus entfernt, oder ihr aktueller Stand wird übernommen.
    /// </summary>
    public partial class FormADUserWatch : Form
    {
        /// <summary>
        /// Created in the constructor and owned by this form; every handler reads and writes its
        /// dataset, and FormClosed disposes it.
        /// </summary>
        private DCADEntries DCADE;
        /// <summary>
        /// A live view of unwatched persons, so setting a row's watched flag adds it to or drops it
        /// from the combo box without rebinding.
        /// </summary>
        private DataView dvUsers;

        /// <summary>Merkmal je Bit von changedAttributes (Bit 0 bis 9) und die Spalte, die es hält.</summary>
        private static readonly string[] attributeNames = { "Primäre Gruppe", "Gruppenmitgliedschaft", "Anmeldestationen", "Anmeldezeiten", "Deaktiviert", "Ablaufdatum", "Max. Kennwortalter", "Kennwort läuft nie ab", "Kennwort nicht änderbar", "Erstelldatum" };
        /// <summary>
        /// Must keep the order and length of attributeNames: both loops run up to
        /// attributeNames.Length and use the same index for this array and for bit i.
        /// </summary>
        private static readonly string[] attributeColumns = { "primaryGroupID", "memberOf", "userWorkstations", "logonHoursBinstring", "AccountDisabled", "ExpireDate", "maxPWAge", "PWDontExpire", "CantChangePW", "whenCreated" };

        public FormADUserWatch()
        {
            InitializeComponent();
            btnClose.BackColor = StandardColor.ButtonGreen;
            btnWatch.BackColor = StandardColor.AddRow;
            btnUnwatch.BackColor = StandardColor.DeleteRow;

            DCADE = new DCADEntries();
            DCADE.blStartFromWatchForm = false;
            // The watch grid reads from the same dataset that startCheck and setADObjectWatch
            // fill, so their results show up without rebinding.
            bsWatch.DataSource = DCADE.dsNodeWatch;
            bsWatch.DataMember = "tbl_ADObjectToWatch";
            bsWatch.Sort = "DisplayName";
            dgvWatch.DataSource = bsWatch;
            dvUsers = new DataView(DCADE.dsNodeWatch.tbl_ADObject, "Category = 'Person' and watched = false", "DisplayName", DataViewRowState.CurrentRows);
            cbUser.DisplayMember = "DisplayName";
            cbUser.ValueMember = "objectGUID";
            cbUser.DataSource = dvUsers;
            // The constructor fills the attribute grid for the first watched row; after that,
            // CurrentChanged keeps it up to date.
            showAttributes();
        }

        /// <summary>Eingelesene Zeile (tbl_ADObject) zum gewählten überwachten Benutzer, sonst null.</summary>
        private DataRow currentObject(out DataRow watchRow)
        {
            DataRowView drv = bsWatch.Current as DataRowView;
            watchRow = drv == null ? null : drv.Row;
            // Returns null when nothing is selected, or when the watched GUID is not in the read
            // table yet, for example before the first "AD einlesen".
            return watchRow == null ? null : DCADE.dsNodeWatch.tbl_ADObject.FindByobjectGUID(watchRow["objectGUID"].ToString());
        }

        private void showAttributes()
        {
            dgvAttributes.Rows.Clear();
            DataRow watchRow;
            DataRow obj = currentObject(out watchRow);
            if (watchRow == null) return;
            // Without a read row, no bits count as changed and the current column stays empty.
            // Example: changed = 5 (binary 101) colours rows 0 and 2, "Primäre Gruppe" and
            // "Anmeldestationen".
            int changed = obj == null ? 0 : (int)obj["changedAttributes"];
            for (int i = 0; i < attributeNames.Length; i++)
            {
                int r = dgvAttributes.Rows.Add(attributeNames[i], watchRow[attributeColumns[i]], obj == null ? "" : obj[attributeColumns[i]]);
                if ((changed & (1 << i)) != 0)
                    dgvAttributes.Rows[r].DefaultCellStyle.BackColor = NodeBackColor.LightRed;
            }
            lblState.Text = obj == null ? "Noch nicht eingelesen - \"AD einlesen\" liest den aktuellen Stand."
                          : changed == 0 ? "Keine Änderungen seit Beginn der Überwachung."
                          : "Geänderte Merkmale sind rot markiert.";
        }

        private void dgvWatch_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // colChanges has no DataPropertyName, so its text is built here for each row from the
            // read row's bits, and the header row (index -1) is skipped.
            if (e.RowIndex < 0 || dgvWatch.Columns[e.ColumnIndex] != colChanges) return;
            DataRowView drv = dgvWatch.Rows[e.RowIndex].DataBoundItem as DataRowView;
            DataRow obj = drv == null ? null : DCADE.dsNodeWatch.tbl_ADObject.FindByobjectGUID(drv["objectGUID"].ToString());
            string text = "";
            // Example: changedAttributes = 3 sets bits 0 and 1 and gives "Primäre Gruppe,
            // Gruppenmitgliedschaft"; zero gives an empty, uncoloured cell.
            if (obj != null)
                for (int i = 0; i < attributeNames.Length; i++)
                    if (((int)obj["changedAttributes"] & (1 << i)) != 0)
                        text += (text == "" ? "" : ", ") + attributeNames[i];
            e.Value = text;
            if (text != "") e.CellStyle.BackColor = NodeBackColor.LightRed;
        }

        private void bsWatch_CurrentChanged(object sender, EventArgs e)
        {
            showAttributes();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Alle Benutzer und Computer einlesen (UserWatchForm: ohne Meldungen).
                DCADE.startCheck(false, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Active Directory nicht erreichbar:\n" + ex.Message, "AD Benutzeränderungen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs after the catch as well, so the cursor is reset even when the directory cannot
            // be reached.
            this.Cursor = Cursors.Default;
            // Repaints the watch grid so CellFormatting runs again and picks up the bits that were
            // just read.
            dgvWatch.Refresh();
            showAttributes();
        }

        private void btnWatch_Click(object sender, EventArgs e)
        {
            if (cbUser.SelectedValue == null) return;
            // The combo box lists only rows of tbl_ADObject, so the lookup goes by the GUID of
            // that same table.
            DataRow obj = DCADE.dsNodeWatch.tbl_ADObject.FindByobjectGUID(cbUser.SelectedValue.ToString());
            try
            {
                DCADE.setADObjectWatch(obj);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Benutzer konnte nicht aufgenommen werden:\n" + ex.Message, "AD Benutzeränderungen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            showAttributes();
        }

        private void btnUnwatch_Click(object sender, EventArgs e)
        {
            DataRow watchRow;
            DataRow obj = currentObject(out watchRow);
            if (watchRow == null) return;
            if (MessageBox.Show("Überwachung von " + watchRow["DisplayName"] + " beenden?", "AD Benutzeränderungen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The database row is deleted before the in-memory row is removed, because watchRow's
            // fields are no longer readable after Remove.
            DCADE.tbl_ADObjectToWatchTableAdapter.Delete(watchRow["objectGUID"].ToString());
            DCADE.dsNodeWatch.tbl_ADObjectToWatch.Rows.Remove(watchRow);
            if (obj != null)
            {
                // Clearing watched brings the user back into dvUsers and so into the combo box;
                // clearing the bits removes the red marks.
                obj["watched"] = false;
                obj["objectMonitoring"] = false;
                obj["changedAttributes"] = 0;
            }
            showAttributes();
        }

        /// <summary>
        /// Übernimmt den eingelesenen Stand als neuen überwachten Stand, wie die Bestätigung in
        /// FormADEExeptionList: Überwachung löschen und mit der aktuellen Zeile neu anlegen.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            DataRow watchRow;
            DataRow obj = currentObject(out watchRow);
            if (watchRow == null) return;
            if (obj == null)
            {
                MessageBox.Show("Bitte zuerst das AD einlesen.", "AD Benutzeränderungen");
                return;
            }
            if (MessageBox.Show("Sollen die Änderungen an den Sicherheitsrelevanten Merkmalen des Benutzers übernommen werden?", "Änderungen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The watch row is rebuilt from obj (the current read state), so obj must exist,
                // which the check above ensures.
                DCADE.tbl_ADObjectToWatchTableAdapter.Delete(obj["objectGUID"].ToString());
                DCADE.dsNodeWatch.tbl_ADObjectToWatch.Rows.Remove(watchRow);
                DCADE.setADObjectWatch(obj);
                // Runs after setADObjectWatch, so the reset flags and bits describe the new
                // watched state.
                obj["objectMonitoring"] = false;
                obj["changedAttributes"] = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Änderungen konnten nicht übernommen werden:\n" + ex.Message, "AD Benutzeränderungen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Cursor = Cursors.Default;
            showAttributes();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormADUserWatch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the DCADEntries instance created by this form; it is not used after
            // closing.
            DCADE.Dispose();
        }
    }
}
