/*
 * Dialog for editing one document's fields and its list of versions, kept in memory until OK.
 * initForm must run before the form is shown: it loads the controls from the row and binds the
 * grid to that document's versions. Adding a version or editing its checkboxes changes only the
 * in-memory data. OK copies the fields back into the row and calls Document.Save; closing any
 * other way calls Document.RejectVersions for the row.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Edits one document and its versions. initForm takes the document row and the clDocuments
    /// holding it and its versions; OK writes both to the database (clDocuments.Save), and leaves
    /// Caption, Category, Version and Bitmap of the row up to date for the caller.
    /// </summary>
    public partial class FormDocuments : Form
    {
        /// <summary>
        /// Both fields are set only by initForm; the click handlers use them without null checks.
        /// </summary>
        private DataRow drDocument;
        private clDocuments Document;

        public FormDocuments()
        {
            InitializeComponent();
            btnAddVersion.BackColor = StandardColor.AddRow;
            btnOpenVersion.BackColor = StandardColor.ChangeRow;
            // The combo shows each category's Display text and stores its ID, which initForm and
            // OK read as SelectedValue.
            cbCategory.DataSource = new DataView(scDocCategory.getTable);
            cbCategory.DisplayMember = "Display";
            cbCategory.ValueMember = "ID";
            scStyle.SetTitle(this, true);
            scStyle.setStyle(dgvVersion, true);
        }

        public void initForm(DataRow row, clDocuments Document)
        {
            drDocument = row;
            this.Document = Document;
            // A negative DOCID marks a document not yet in the database.
            lblTitle.Text = (int)row["DOCID"] < 0 ? "Neues Dokument" : "Dokument bearbeiten";
            txtCaption.Text = row["Caption"].ToString();
            // A missing category maps to 0, the same value OK writes back when nothing is
            // selected.
            cbCategory.SelectedValue = row["Category"] == DBNull.Value ? 0 : (int)row["Category"];
            txtKeyword1.Text = row["Keyword1"].ToString();
            txtKeyword2.Text = row["Keyword2"].ToString();
            chkCritical.Checked = (bool)row["Critical"];
            txtComment.Text = row["Comment"].ToString();
            lblCreated.Text = row["CreateDate"] == DBNull.Value ? "" :
                "Angelegt am " + ((DateTime)row["CreateDate"]).ToString("g") + " von " + row["CreateFrom"];
            txtFile.Text = "";
            txtVersionComment.Text = "";
            // The view shows only this document's versions, newest first. CurrentRows leaves out
            // deleted rows and includes added ones.
            dgvVersion.DataSource = new DataView(Document.tblDocumentVersion, "DOCID = " + (int)row["DOCID"], "Version DESC", DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Writes only when the value differs, so unchanged fields are never reassigned. Example: a
        /// row holding DBNull for Category and value 0 are not Equal, so 0 is written.
        /// </summary>
        private static void set(DataRow row, string column, object value)
        {
            if (!Equals(row[column], value)) row[column] = value;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = openFileDialog1.FileName;
            }
        }

        private void btnAddVersion_Click(object sender, EventArgs e)
        {
            string file = txtFile.Text.Trim();
            // File.Exists is false for an empty path, so an empty box also gets the message.
            if (!File.Exists(file))
            {
                MessageBox.Show("Bitte eine vorhandene Datei auswählen.", "Neue Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Document.AddVersion(drDocument, file, txtVersionComment.Text.Trim());
            // An empty caption is filled from the file name, e.g. C:\docs\Plan.v2.pdf gives
            // "Plan.v2".
            if (txtCaption.Text.Trim() == "")
            {
                txtCaption.Text = Path.GetFileNameWithoutExtension(file);
            }
            txtFile.Text = "";
            txtVersionComment.Text = "";
        }

        private void btnOpenVersion_Click(object sender, EventArgs e)
        {
            DataRowView v = dgvVersion.CurrentRow == null ? null : dgvVersion.CurrentRow.DataBoundItem as DataRowView;
            if (v == null) return;
            // An Added row has not been saved yet, so there is no stored file to open.
            if (v.Row.RowState == DataRowState.Added)
            {
                MessageBox.Show("Die Version wird erst beim Speichern abgelegt.", "Version öffnen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A version in progress is opened itself, any other as a write-protected copy.
            Document.Open(v.Row, (bool)v["inProgress"]);
        }

        /// <summary>
        /// Changing a version notes who changed it and when; setting Free or Valid also sets its date.
        /// </summary>
        private void dgvVersion_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataRowView v = dgvVersion.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (v == null) return;
            string column = dgvVersion.Columns[e.ColumnIndex].DataPropertyName;
            // Every committed cell change stamps the current user and time, not only Free or
            // Valid.
            v["ChangedFrom"] = Environment.UserName;
            v["ChangeDate"] = DateTime.Now;
            // The date is set only when the box becomes checked; unchecking keeps the earlier
            // date.
            if (column == "Free" && (bool)v["Free"]) v["FreeDate"] = DateTime.Now;
            if (column == "Valid" && (bool)v["Valid"]) v["ValidDate"] = DateTime.Now;
        }

        private void dgvVersion_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits checkbox clicks at once, so CellValueChanged fires on the click rather than
            // when the cell loses focus.
            if (dgvVersion.IsCurrentCellDirty && dgvVersion.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgvVersion.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Pushes any pending grid edit into the row before the checks and the save.
            dgvVersion.EndEdit();
            if (txtCaption.Text.Trim() == "")
            {
                MessageBox.Show("Bitte eine Bezeichnung eingeben.", "Dokument", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCaption.Focus();
                return;
            }
            // A document cannot be saved without at least one version.
            if (Document.getVersions(drDocument).Length == 0)
            {
                MessageBox.Show("Bitte eine Datei als erste Version hinzufügen.", "Dokument", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            set(drDocument, "Caption", txtCaption.Text.Trim());
            set(drDocument, "Category", cbCategory.SelectedValue ?? 0);
            set(drDocument, "Keyword1", txtKeyword1.Text.Trim());
            set(drDocument, "Keyword2", txtKeyword2.Text.Trim());
            set(drDocument, "Critical", chkCritical.Checked);
            set(drDocument, "Comment", txtComment.Text.Trim());
            try
            {
                // If Save throws, the message is shown and DialogResult stays unset, so the dialog
                // remains open.
                Document.Save(drDocument);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Speichern des Dokuments\n" + ex.Message, "Dokument", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FormDocuments_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This covers Cancel, the close box, and closing after a failed save.
            if (DialogResult != DialogResult.OK && Document != null)
            {
                Document.RejectVersions(drDocument);
            }
        }
    }
}
