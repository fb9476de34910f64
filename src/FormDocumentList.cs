/*
 * Binds the document table of a shared clDocuments instance to a grid through a BindingSource
 * sorted by Caption. The NodeID given to the constructor chooses between managing documents and
 * picking documents for one node. refreshDocumentList reloads both the documents and the node
 * links, and in node mode it drops the documents that are already linked. New and Edit hand a row
 * of the same table to FormDocuments, so that dialog changes this list in place. The filter box
 * and every change of rows update the counter label.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// List of the managed documents. With NodeID 0 (FormStart) the documents are managed here:
    /// new, edit (FormDocuments), delete, open. With a NodeID (FormNode) it lists the documents not
    /// yet assigned to that node; the caller reads the selected rows of dgvDocumentList after OK
    /// and looks them up in Document.tblDocument by the cell "dgvDOCID".
    /// </summary>
    public partial class FormDocumentList : Form
    {
        /// <summary>
        /// FormDocuments receives this same instance in initForm, so its changes show up in this
        /// list without a reload.
        /// </summary>
        public clDocuments Document = new clDocuments();
        public NodeWatchDataSet.tbl_NodeToDocumentDataTable tblNodeToDocument = new NodeWatchDataSet.tbl_NodeToDocumentDataTable();
        public NodeWatchDataSetTableAdapters.tbl_NodeToDocumentTableAdapter tbl_NodeToDocumentTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NodeToDocumentTableAdapter();
        /// <summary>
        /// Set by refreshDocumentList; the delete and double-click handlers read it to keep the
        /// current mode.
        /// </summary>
        private int NodeID;

        public FormDocumentList(int NodeID)
        {
            InitializeComponent();
            btnNew.BackColor = StandardColor.AddRow;
            btnEdit.BackColor = StandardColor.ChangeRow;
            btnOpen.BackColor = StandardColor.ChangeRow;
            btnDelete.BackColor = StandardColor.DeleteRow;
            // The category column shows the Display text of the row whose ID matches the stored
            // Category value.
            dgvCategory.DataSource = new DataView(scDocCategory.getTable);
            dgvCategory.DisplayMember = "Display";
            dgvCategory.ValueMember = "ID";
            bsDocument.DataSource = Document.tblDocument;
            bsDocument.Sort = "Caption";

            // Any NodeID above 0 means node mode; 0 or below means management mode, where Cancel
            // is hidden and OK only closes the form.
            if (NodeID > 0)
            {
                lblTitle.Text = "Dokument zuordnen";
                btnOK.Text = "&Zuordnen";
                // In node mode only Open stays available in the lower panel.
                btnNew.Visible = btnEdit.Visible = btnDelete.Visible = false;
            }
            else
            {
                btnOK.Text = "&Schließen";
                btnCancel.Visible = false;
            }
            scStyle.SetTitle(this, true);
            scStyle.setStyle(dgvDocumentList, true);
            refreshDocumentList(NodeID);
        }

        /// <summary>
        /// Reloads the documents; for a node those already assigned to it are left out.
        /// </summary>
        public void refreshDocumentList(int NodeID)
        {
            this.NodeID = NodeID;
            Document.FillAll();
            tbl_NodeToDocumentTableAdapter.Fill(tblNodeToDocument);
            if (NodeID > 0)
            {
                // Collects every link of this node; for NodeID 7 the expression is "NodeID = 7".
                foreach (DataRow link in tblNodeToDocument.Select("NodeID = " + NodeID))
                {
                    DataRow dr = Document.tblDocument.FindByDOCID((int)link["DOCID"]);
                    // Links whose document is no longer in the table are skipped.
                    if (dr != null) dr.Delete();
                }
                // AcceptChanges removes the deleted rows from the table for good, so no pending
                // deletions remain in it.
                Document.tblDocument.AcceptChanges();
            }
            setCounter();
        }

        /// <summary>
        /// Empties the tables; also called after Dispose.
        /// </summary>
        public void clear()
        {
            Document.tblDocumentVersion.Clear();
            Document.tblDocument.Clear();
            tblNodeToDocument.Clear();
        }

        private void setCounter()
        {
            // bsDocument.Count counts only the rows that pass the filter, so 3 matches show "3
            // Dokumente". The IsDisposed check keeps a late call from touching the label of a
            // closed form.
            if (!IsDisposed) lblCount.Text = bsDocument.Count + " Dokumente";
        }

        private DataRow currentDocument()
        {
            // Current is null when the filtered list is empty, and callers then do nothing.
            DataRowView drv = bsDocument.Current as DataRowView;
            return drv == null ? null : drv.Row;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!scSettings.CheckDocumentPath()) return;
            // The row is added before the dialog opens, so FormDocuments edits a real table row.
            // Any result other than OK removes it again.
            DataRow dr = Document.tblDocument.NewRow();
            dr["CreateDate"] = DateTime.Now;
            dr["CreateFrom"] = Environment.UserName;
            Document.tblDocument.Rows.Add(dr);
            using (FormDocuments form = new FormDocuments())
            {
                form.initForm(dr, Document);
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    Document.tblDocument.Rows.Remove(dr);
                }
            }
            setCounter();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow dr = currentDocument();
            if (dr == null) return;
            using (FormDocuments form = new FormDocuments())
            {
                form.initForm(dr, Document);
                // The dialog result is ignored here; the row was edited in place and the counter
                // stays as it was.
                form.ShowDialog(this);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            DataRow dr = currentDocument();
            if (dr == null) return;
            int version = Document.getActiveVersion(dr);
            // A version of 0 or below means there is no active version. Otherwise the version row
            // is looked up by the key DOCID plus version number, for example { 12, 3 }.
            DataRow drVersion = version > 0 ? Document.tblDocumentVersion.Rows.Find(new object[] { dr["DOCID"], version }) : null;
            if (drVersion == null)
            {
                MessageBox.Show("Zum Dokument wurde keine Version gefunden.", "Dokument öffnen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Document.Open(drVersion, false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow dr = currentDocument();
            if (dr == null) return;
            // Counts the node links of the document only for the warning text; 2 links add "Es ist
            // 2 Node(s) zugeordnet". The default answer is No.
            int nodes = tblNodeToDocument.Select("DOCID = " + dr["DOCID"]).Length;
            string text = "Soll das Dokument " + dr["Caption"] + " mit allen Versionen gelöscht werden?" +
                (nodes > 0 ? "\nEs ist " + nodes + " Node(s) zugeordnet; die Zuordnungen werden entfernt." : "");
            if (MessageBox.Show(text, "Dokument löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            try
            {
                Document.Delete(dr);
                // The list is reloaded only after a successful delete; on an error it stays
                // unchanged and the message shows the reason.
                refreshDocumentList(NodeID);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Löschen des Dokuments\n" + ex.Message, "Dokument löschen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvDocumentList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives a RowIndex of -1 and is ignored.
            if (e.RowIndex < 0) return;
            if (NodeID > 0) btnOK_Click(sender, e);
            else btnEdit_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form. In node mode the caller then reads the
            // selected rows.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // The text is escaped before it is placed in the LIKE pattern. "Netz" searches
            // "%Netz%" in Caption, Keyword1 and Keyword2, and an empty text removes the filter.
            string f = FormADEExeptionList.EscapeLikeValue(txtFilter.Text);
            bsDocument.Filter = f == "" ? "" : "Caption like '%" + f + "%' or Keyword1 like '%" + f + "%' or Keyword2 like '%" + f + "%'";
            setCounter();
        }
    }
}
