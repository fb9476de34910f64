/*
 * Handles three parts of the node form: the tree of documents assigned to the node, the grids that
 * link PowerScript queries to it, and the SFTP entries shown in a DataRepeater. Removing a
 * document or a PowerScript link writes to the database at once through table adapters. New and
 * edited SFTP rows only change nodeWatchDataSet.tbl_SFTP. Each repeater item gets its handlers
 * when it is cloned, and these size the marker, the path panel and its text boxes from one
 * another, so the active handler has to run before the upload and download ones. Shared state
 * includes NodeID, DocumentRefreshRequired and FirstActiveIPAdress, which is set whenever the tab
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management.Automation;
using System.Management.Instrumentation;
using System.Windows.Forms;

using NodeWatch.NodeWatchDataSetTableAdapters;

namespace NodeWatch
{
    public partial class FormNode : Form
    {
        // -------------------------------------------------------------------------------
        private String getNodeText(DataRow DocumentRow)
        {
            // Builds the tree label from caption, version and lower-cased file type, with five
            // spaces before the version; e.g. Caption "Manual", Version "2", Filetype "PDF" gives
            // "Manual     (V 2) - pdf".
            return DocumentRow["Caption"].ToString() + "     (V " + DocumentRow["Version"].ToString() + ") - " + DocumentRow["Filetype"].ToString().ToLower();
        }

        // -------------------------------------------------------------------------------
        private void btnRemoveDocument_Click(object sender, EventArgs e)
        {
            // Aktuell gewählter Knoten
            TreeNode tnd = tvDocuments.SelectedNode;

            // Nothing happens when no node is selected; nodes whose name starts with "C" are left
            // alone, and every other node name must parse as an int, which is used as the document
            // id.
            if (tnd != null)
            {
                // Der Knoten ist weder ein Schlüssel noch eine Kategorie
                // -> Dokument kann entfernt werden
                if (tnd.Name.Substring(0, 1) != "C")
                {
                    // Abfrage zum Entfernen des Dokuments
                    DialogResult vvResult = MessageBox.Show("Soll die Zuordnung des Dokuments " + tnd.Text + " zur Node entfernt werden?",
                                                            "Zuordnung entfernen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    // Only an explicit Yes removes the link; No and Cancel leave the tree and the
                    // tables as they are.
                    if (vvResult == DialogResult.Yes)
                    {
                        // Entfernt das Dokument aus der Tabelle der zugeordneten Dokumente
                        // Im Anschluss wird das in der Tabelle gespeicherte Dokument geloescht und das Untermenü der übergeordneten Kategorie über die Anzahl aktualisiert.
                        if (Document.tbl_NodeToDocumentTableAdapter.DeleteByNodeID_DOCID(NodeID, int.Parse(tnd.Name)) > 0)
                        {
                            // Loescht es in der Tabelle der Dokumente
                            Document.tblDocument.Rows.Find(int.Parse(tnd.Name)).Delete();
                            // This runs only when the adapter reported at least one removed link;
                            // AcceptChanges makes the local deletion final, so the row does not
                            // stay pending as Deleted for a later save.
                            Document.tblDocument.AcceptChanges();

                            // Dokumentenliste muss beim Wechsel auf den Reiter Dokumente zurückgesetzt werden
                            DocumentRefreshRequired = true;

                            // Entfernt den Knoten aus der Tree-View
                            TreeNode nodParent = tnd.Parent;
                            // The parent is read before Remove because a removed node no longer
                            // has a parent.
                            tnd.Remove();
                            tnd = null;

                            setTreeViewCounter(nodParent);
                        }
                    }
                }
            }
        }

        // -------------------------------------------------------------------------------
        private void FormNode_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        // -------------------------------------------------------------------------------
        private void tvDocuments_DoubleClick(object sender, EventArgs e)

        {
            // Reuses the open button's handler with null sender and arguments, so that handler
            // must not read them.
            btnOpenDocument_Click(null, null);
        }

        // -------------------------------------------------------------------------------
        private void tvDocuments_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            TreeNode nodFolder = e.Node;

            // Only top-level folders change their icon, and the node named "CCC" keeps its own;
            // both image indexes are set so the icon looks the same whether or not the node is
            // selected.
            if (nodFolder.Level == 0 && nodFolder.Name != "CCC")
            { 
                nodFolder.ImageIndex = nodFolder.SelectedImageIndex = 1;
            }
        }

        // -------------------------------------------------------------------------------
        private void tvDocuments_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode nodFolder = e.Node;

            if (nodFolder.Level == 0 && nodFolder.Name != "CCC")
            {
                // Expanded folders show image 2, collapsed ones image 1 (see the collapse
                // handler).
                nodFolder.ImageIndex = nodFolder.SelectedImageIndex = 2;
            }
        }

        private void lblWMIText_Click(object sender, EventArgs e)
        {
            // Clicking a caption label passes its companion label to the shared
            // clExtensions.LabelClick; the three handlers below follow the same pattern.
            clExtensions.LabelClick(lblWMI);
        }

        private void lblIsNewText_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblIsNew);
        }

        private void lblMaintenanceText_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblMaintenance);
        }

        private void lblActiveText_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblActive);
        }

        #region DataRepeater Stuff
        //####################################################################################
        //####################################################################################

        // Alle PowerScript Übersichtsspalte "Typ" einfärben
        private void dgvAllPowerScripts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Acts only on grids that have the apqQueryType column, and only for data rows, since
            // header cells come with row index -1.
            if (e.RowIndex >= 0 && dgv.Columns.Contains("apqQueryType"))
            {
                if (e.ColumnIndex == dgv.Columns["apqTyp"].Index)
                {
                    // Type 1 is shown as "PS", 2 as "SQL" and 3 as "WMI", each with its own back
                    // colour; the cast to int needs apqQueryType to hold a value, and any other
                    // type leaves the cell untouched.
                    if ((int)dgv.Rows[e.RowIndex].Cells["apqQueryType"].Value == 1)
                    {
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Value = "PS";
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Style.BackColor = System.Drawing.Color.DarkBlue;
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Style.ForeColor = System.Drawing.Color.White;
                    }else if ((int)dgv.Rows[e.RowIndex].Cells["apqQueryType"].Value == 2)
                    {
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Value = "SQL";
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Style.BackColor = System.Drawing.Color.Red;
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Style.ForeColor = System.Drawing.Color.White;
                    }

                    // This check stands apart from the chain above, but the type holds a single
                    // value, so at most one branch changes the cell.
                    if ((int)dgv.Rows[e.RowIndex].Cells["apqQueryType"].Value == 3)
                    {
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Value = "WMI";
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Style.BackColor = System.Drawing.Color.SandyBrown;
                        dgv.Rows[e.RowIndex].Cells["apqTyp"].Style.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        // Alle PowerScript Übersichtsspalte "Typ" einfärben
        private void dgvPowerScripts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Same mapping as the all-scripts grid, except that type 1 gets DodgerBlue here
            // instead of DarkBlue.
            if (e.RowIndex >= 0 && dgv.Columns.Contains("pqQueryType") && e.ColumnIndex == dgv.Columns["pqTyp"].Index)
            {
                if ((int)dgv.Rows[e.RowIndex].Cells["pqQueryType"].Value == 1)
                {
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Value = "PS";
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Style.BackColor = System.Drawing.Color.DodgerBlue;
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Style.ForeColor = System.Drawing.Color.White;
                }
                else
                if ((int)dgv.Rows[e.RowIndex].Cells["pqQueryType"].Value == 2)
                {
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Value = "SQL";
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Style.BackColor = System.Drawing.Color.Red;
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Style.ForeColor = System.Drawing.Color.White;
                }

                if ((int)dgv.Rows[e.RowIndex].Cells["pqQueryType"].Value == 3)
                {
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Value = "WMI";
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Style.BackColor = System.Drawing.Color.SandyBrown;
                    dgv.Rows[e.RowIndex].Cells["pqTyp"].Style.ForeColor = System.Drawing.Color.White;
                }
            } else
            if (e.RowIndex >= 0 && e.ColumnIndex == dgv.Columns["pqQueryTitle"].Index)
            {
                // FindByQSID returns null for an unknown QSID, so every linked QSID must be
                // present in tblPowerQuery or the indexer throws.
                dgv.Rows[e.RowIndex].Cells["pqQueryTitle"].Value = tblPowerQuery.FindByQSID((int)dgv.Rows[e.RowIndex].Cells["pqQSID"].Value)["QueryTitle"].ToString();
            }
        }

        // Füge eine PowerScript zur Node hinzu
        private void btnAddPowerQuery_Click(object sender, EventArgs e)
        {
            // Uses the row selected in the all-scripts grid; with no current cell nothing happens.
            if (dgvAllPowerScripts.CurrentCell != null)
            {
                DataRow all = ((DataRowView)dgvAllPowerScripts.CurrentRow.DataBoundItem).Row;

                // The lookup by QSID and NodeID keeps a script from being linked twice to the same
                // node; a duplicate shows a message instead.
                if (tblNodeToPowerQuery.FindByQSIDNodeID((int)all["QSID"],NodeID) == null)
                {
                    DataRow nodeToPowerRow = tblNodeToPowerQuery.NewRow();
                    nodeToPowerRow["NodeID"] = NodeID;
                    nodeToPowerRow["QSID"] = all["QSID"];
                    nodeToPowerRow["QueryType"] = all["QueryType"];
                    // Adding the row makes the bound grid show it as its last visible row, which
                    // the next lines rely on.
                    tblNodeToPowerQuery.Rows.Add(nodeToPowerRow);
                    
                    // Fehlenden Wert im pqQueryTitle eintragen
                    int rowCount = dgvPowerScripts.Rows.GetLastRow(DataGridViewElementStates.Visible);
                    // The title cell is set by hand from the source row so the new line shows its
                    // name right away.
                    dgvPowerScripts.Rows[rowCount].Cells["pqQueryTitle"].Value = all["QueryTitle"].ToString();

                    // EndEdit commits the grid edit before the table is written to the database.
                    dgvPowerScripts.EndEdit();
                    // A node not yet saved (temporary id below 0) gets its links written with it at OK.
                    if (NodeID >= 0)
                        daTblNodeToPowerQuery.Update(tblNodeToPowerQuery);
                }
                else
                {
                    MessageBox.Show("Das Script wurde Bereits zur Node hinzugefügt!", "Skript wurde bereits hinzugefügt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        // Entferne ein PowerScript von der Node 
        private void btnRemovePowerQuery_Click(object sender, EventArgs e)
        {
            if (dgvPowerScripts.CurrentCell != null)
            {
                DataRow nodeToPower = ((DataRowView)dgvPowerScripts.CurrentRow.DataBoundItem).Row;
                dgvPowerScripts.EndEdit();
                // The link is deleted in the database first, by QSID and the current NodeID.
                daTblNodeToPowerQuery.DeleteQueryQSIDandNodeID((int)nodeToPower["QSID"], NodeID);
                // Rows.Remove takes the row out of the table instead of marking it Deleted, so a
                // later Update of tblNodeToPowerQuery sends no second delete.
                tblNodeToPowerQuery.Rows.Remove(nodeToPower);
            }
        }

        // Initialisierung aller Einträge nach dem Cloning und Hinzufügen eines DataRepeater-Items beim DataRepeater
        private void DataRepeater1_ItemCloned(object sender, Microsoft.VisualBasic.PowerPacks.DataRepeaterItemEventArgs e)
        {
            // Referenz auf die einzelnen Controls auf dem Repeater Item
            Label txtIntervalValue = e.DataRepeaterItem.Controls["txtIntervalValue"] as Label;
            // The "Value" labels carry the bound raw values; their TextChanged handlers write
            // readable text into sibling controls.
            Label txtErrorstateValue = e.DataRepeaterItem.Controls["txtErrorstateValue"] as Label;
            Label txtCompareValue = e.DataRepeaterItem.Controls["txtCompareValue"] as Label;

            // --- Event Handler
            txtIntervalValue.TextChanged += lblIntervalDRItem_TextChanged;
            // Handlers are attached for each cloned item, because every repeater item has its own
            // copies of the controls.
            txtErrorstateValue.TextChanged += LbltxtErrorstateDRItem_TextChanged;

            ((e.DataRepeaterItem.Controls["cbUpload"])as CheckBox).CheckedChanged += CbUploadDRItem_CheckedChanged;
            ((e.DataRepeaterItem.Controls["cbDownload"]) as CheckBox).CheckedChanged += CbDownloadDRItem_CheckedChanged;
            ((e.DataRepeaterItem.Controls["cbActive"]) as CheckBox).CheckedChanged += CbActiveDRItem_CheckedChanged;

            CheckBox upDnload = ((e.DataRepeaterItem.Controls["cbDownload"]) as CheckBox);
            // Sets the first path panel visibility from download alone; the upload and download
            // calls at the end recompute it from both boxes.
            if (upDnload.Checked == true)
                upDnload.Parent.Controls["panPath"].Visible = true;
            else
                upDnload.Parent.Controls["panPath"].Visible = false;

            // --- Underline

            e.DataRepeaterItem.Controls["lblSFTPTitle"].Underline(scSettings.ColorUnderline);

            //-----
            e.DataRepeaterItem.Controls["lblSFTPHostmane"].Underline(scSettings.ColorUnderline);

            //-----
            e.DataRepeaterItem.Controls["lblSFTPUsername"].Underline(scSettings.ColorUnderline);

            //-----
            e.DataRepeaterItem.Controls["lblSFTPPassword"].Underline(scSettings.ColorUnderline);

            //-----
            e.DataRepeaterItem.Controls["panPath"].Controls["lblSFTPRemotePath"].Underline(scSettings.ColorUnderline);

            //-----
            e.DataRepeaterItem.Controls["panPath"].Controls["lblSFTPLocalPath"].Underline(scSettings.ColorUnderline);

            // --- Managing der Events "reparieren" durch Ausführung der Event-Methoden
            CbActiveDRItem_CheckedChanged(e.DataRepeaterItem.Controls["cbActive"] as CheckBox, null);
            // The active handler runs first because it sets the path panel width that the upload
            // and download handlers use for the text boxes; download runs last, so the compare
            // controls end up visible on every cloned item.
            LbltxtErrorstateDRItem_TextChanged(e.DataRepeaterItem.Controls["txtErrorstateValue"], null);
            CbUploadDRItem_CheckedChanged(e.DataRepeaterItem.Controls["cbUpload"] as CheckBox, null);
            CbDownloadDRItem_CheckedChanged(e.DataRepeaterItem.Controls["cbDownload"] as CheckBox, null);
        }
        private void PanPathDRItem_SizeChanged(object sender, EventArgs e)
        {
            // Acts only on a panel named "panPath"; each path box is stretched to end 10 pixels
            // before the panel's right edge, e.g. panel width 450 and box left 100 give width 340.
            Panel panPath = sender as Panel;
            if (panPath.Name == "panPath")
            {
                // --- Breite der Textboxen im SFTPControl anpassen
                panPath.Controls["txtRemotePath"].Width = panPath.Width - 10 - panPath.Controls["txtRemotePath"].Left;
                panPath.Controls["txtLocalPath"].Width = panPath.Width - 10 - panPath.Controls["txtLocalPath"].Left;
            }
        }
        private void CbActiveDRItem_CheckedChanged(object sender, EventArgs e)
        {
            // Places the marker 65 pixels right of the fixpoint panel and sizes the path panel to
            // stop 5 pixels before the marker; e.g. a fixpoint at left 400 puts the marker at 465,
            // and a path panel at left 10 then gets width 450.
            CheckBox cbActive = sender as CheckBox;

            // --- Korrigiere Markerposition im DataRepeater Item
            cbActive.Parent.Controls["panMarker"].Left = cbActive.Parent.Controls["panFixpoint"].Left + 65;

            // --- Breite des SFTP Pfad-Panel anpassen
            cbActive.Parent.Controls["panPath"].Width = (cbActive.Parent.Controls["panMarker"].Left - cbActive.Parent.Controls["panPath"].Left - 5);

            // --- Farbe des Markers setzen im DataRepeater Item
            if (cbActive.Checked)
                cbActive.Parent.Controls["panMarker"].BackColor = Color.LightGreen;
            else
                cbActive.Parent.Controls["panMarker"].BackColor = Color.Gray;
        }
        private void CbDownloadDRItem_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the compare controls whenever download changes, and keeps the path panel
            // visible while download or upload is checked.
            CheckBox cbDownload = sender as CheckBox;
            // The text box widths follow the current panel width, so the active handler must
            // already have sized the panel.
            Panel panPath = (cbDownload.Parent.Controls["panPath"] as Panel);

            // --- Breite der Textboxen im SFTPControl anpassen
            panPath.Controls["txtRemotePath"].Width = panPath.Width - 10 - panPath.Controls["txtRemotePath"].Left;
            panPath.Controls["txtLocalPath"].Width = panPath.Width - 10 - panPath.Controls["txtLocalPath"].Left;

            // Compare Mode ist nur bei Download verfuegbar
            panPath.Controls["cbCompare"].Visible = panPath.Controls["lblCompare"].Visible = true;

            // --- Breite des SFTP Pfad-Panel anpassen
            if (cbDownload.Checked || (cbDownload.Parent.Controls["cbUpload"] as CheckBox).Checked)
                cbDownload.Parent.Controls["panPath"].Visible = true;
            else
                cbDownload.Parent.Controls["panPath"].Visible = false;
        }
        private void CbUploadDRItem_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbUpload = sender as CheckBox;
            // Mirrors the download handler but hides the compare controls, so whichever of the two
            // handlers runs last decides whether they are shown.
            Panel panPath = (cbUpload.Parent.Controls["panPath"] as Panel);

            // --- Breite der Textboxen im SFTPControl anpassen
            panPath.Controls["txtRemotePath"].Width = panPath.Width - 10 - panPath.Controls["txtRemotePath"].Left;
            panPath.Controls["txtLocalPath"].Width = panPath.Width - 10 - panPath.Controls["txtLocalPath"].Left;

            // Compare Mode ist nur bei Download verfuegbar
            panPath.Controls["cbCompare"].Visible = panPath.Controls["lblCompare"].Visible = false;

            // --- Breite des SFTP Pfad-Panel anpassen
            if (cbUpload.Checked || (cbUpload.Parent.Controls["cbDownload"] as CheckBox).Checked)
                cbUpload.Parent.Controls["panPath"].Visible = true;
            else
                cbUpload.Parent.Controls["panPath"].Visible = false;
        }
        private void LbltxtErrorstateDRItem_TextChanged(object sender, EventArgs e)
        {
            Label lblErrorstate = sender as Label;

            // The label text is turned into a number, shown by its NodeState name, and the text
            // box gets the colour Status returns for it; a number with no enum member shows as the
            // number itself.
            int Errorvalue = clExtensions.ToInt(lblErrorstate.Text, 0);
            lblErrorstate.Parent.Controls["txtErrorstate"].Text = ((NodeState)Errorvalue).ToString();
            lblErrorstate.Parent.Controls["txtErrorstate"].BackColor = Status.GetColor(Errorvalue);
        }
        private void lblIntervalDRItem_TextChanged(object sender, EventArgs e)
        {
            Label lblInterval = sender as Label;
            string IntervalValue = lblInterval.Text;
            // The label text is the key into tblIntervall; a value with no matching row makes Find
            // return null and the indexer throw.
            string IntervalString = clWatchIntervall.tblIntervall.Rows.Find(IntervalValue)["IntText"].ToString();
            lblInterval.Parent.Controls["txtInterval"].Text = IntervalString;
        }

        //-----------------------------------------------------------------------------------------
        // btn Events im DataRepeater IntControl
        //-----------------------------------------------------------------------------------------
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Loads the SFTP entries of all nodes from the database and adds a Nodename column for
            // the import dialog.
            DataTable DtblAllSFTP = this.tbl_SFTPTableAdapter.GetData();
            DataColumn dcNodename = new DataColumn("Nodename", typeof(System.String));
            DtblAllSFTP.Columns.Add(dcNodename);

            NodeWatchDataSet.tbl_NodesDataTable DtblNodes = new NodeWatchDataSet.tbl_NodesDataTable();
            NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter NodesTA = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
            DtblNodes = NodesTA.GetData();
            NodesTA.Dispose();

            foreach (DataRow dr in DtblAllSFTP.Rows)
            {
                // Each entry's NodeID must exist in tbl_Nodes, otherwise Find returns null and the
                // lookup throws.
                string NodeName = DtblNodes.Rows.Find((int)dr["NodeID"])["Nodename"].ToString();
                dr["Nodename"] = NodeName;
            }
            DtblNodes.Clear();
            DtblNodes.Dispose();

            // With no SFTP entries at all, no dialog is shown.
            if (DtblAllSFTP.Rows.Count>0)
            {
                FormImportSFTP frmImportSFTP = new FormImportSFTP(DtblAllSFTP);
               
                if (frmImportSFTP.ShowDialog()== DialogResult.OK)
                {
                    // The chosen entry is copied field by field into a new row of this form's
                    // tbl_SFTP; NodeID is not copied but set to the current node after the edit
                    // dialog is confirmed.
                    DataRow drImportRow = frmImportSFTP.GetImportRow();
                    var tableSFTP = nodeWatchDataSet.tbl_SFTP;
                    DataRow row = tableSFTP.NewRow();
                    row["Active"] = drImportRow["Active"];
                    row["Title"] = drImportRow["Title"];
                    row["TYP"] = drImportRow["TYP"];
                    // Hostname is set to "." instead of taking the imported host.
                    row["Hostname"] = @".";
                    row["Port"] = drImportRow["Port"];
                    row["Username"] = drImportRow["Username"];
                    row["Password"] = drImportRow["Password"];
                    row["TestTransfer"] = drImportRow["TestTransfer"];

                    row["Download"] = drImportRow["Download"];
                    row["Upload"] = drImportRow["Upload"];
                    row["RemotePath"] = drImportRow["RemotePath"];
                    row["LocalPath"] = drImportRow["LocalPath"];
                    row["CompareMode"] = drImportRow["CompareMode"];
                    row["Command"] = drImportRow["Command"];
                    row["Interval"] = drImportRow["Interval"];
                    row["Errorstate"] = drImportRow["Errorstate"];
                    row["LastCheck"] = drImportRow["LastCheck"];

                    // The imported table is no longer needed once the values are copied.
                    DtblAllSFTP.Clear();
                    DtblAllSFTP.Dispose();

                    // --- Speichere den Datensatz in einem neuen DataRow Objekt
                    FormSFTP FormSFTP = new FormSFTP(row, FirstActiveIPAdress, nodename.Text);
                    // Only OK adds the row; on cancel the detached row is dropped and the table
                    // stays unchanged.
                    if (FormSFTP.ShowDialog() == DialogResult.OK)
                    {
                        row["NodeID"] = NodeID;
                        row.EndEdit();
                        tableSFTP.Rows.Add(row);
                    }
                    else
                    {
                        // --- Lösche DataRow Objekt
                        row = null;
                    }
                }
                frmImportSFTP.Dispose();
            }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            var tableSFTP = nodeWatchDataSet.tbl_SFTP;
            // NewRow gives a detached row; FormSFTP fills it, and it enters the table only on OK,
            // with the NodeID of this node.
            DataRow row = tableSFTP.NewRow();

            // --- Speichere den Datensatz in einem neuen DataRow Objekt
            FormSFTP FormSFTP = new FormSFTP(row, FirstActiveIPAdress, nodename.Text);
            if (FormSFTP.ShowDialog() == DialogResult.OK)
            {
                row["NodeID"] = NodeID;
                row.EndEdit();
                tableSFTP.Rows.Add(row);
            }
            else
            {
                // --- Lösche DataRow Objekt
                row = null;
            }
        }
        private void btnEditSFTP_Click(object sender, EventArgs e)
        {
            // The repeater item index is a position in tbl_SFTPBindingSource, the list the
            // repeater shows; deleted rows are not in it.
            Int32 index = dataRepeater1.CurrentItem.ItemIndex;
            // Resolving through the binding source yields the row at the same position the
            // repeater shows.
            DataRow row = ((DataRowView)tbl_SFTPBindingSource[index]).Row;

            // --- Editiere den Datensatz und aktualisiere bei OK die dazugehörige Tabelle
            FormSFTP FormSFTP = new FormSFTP(row, FirstActiveIPAdress, nodename.Text);
            if (FormSFTP.ShowDialog() == DialogResult.OK)
            {
                // EndEdit commits the values the dialog wrote; the repeater is then laid out and
                // redrawn to show them.
                row.EndEdit();
                dataRepeater1.ResumeLayout();
                dataRepeater1.PerformLayout();
                dataRepeater1.Refresh();
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only Yes deletes; No and Cancel keep the entry.
            if (MessageBox.Show("Soll der Eintrag wirklich gelöscht werden?", "Eintrag löschen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // --- Suche das Datarow Objekt und markiere es als entfernt
                // As in editing, the repeater item index is a position in tbl_SFTPBindingSource.
                Int32 index = dataRepeater1.CurrentItem.ItemIndex;
                DataRow row = ((DataRowView)tbl_SFTPBindingSource[index]).Row;
                row.EndEdit();
                // Delete marks a loaded row Deleted so the next save removes it, while a row added
                // since loading is dropped at once; either way it leaves the list the repeater
                // shows.
                row.Delete();
            }
        }
        #endregion DataRepeater Stuff

        #region Misc Events
        //####################################################################################
        //####################################################################################
        private void uploadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Upload and download exclude each other: checking one clears the other, and the event
            // that clearing raises finds only one box checked, so the handlers do not loop.
            if (cbUpload.Checked && cbDownload.Checked)
                cbDownload.Checked = false;
        }

        private void downloadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUpload.Checked && cbDownload.Checked)
                cbUpload.Checked = false;
        }

        private void txtInterval_TextChanged(object sender, EventArgs e)
        {

        }

        private void dataRepeater1_ItemTemplate_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On every tab change the address of the first active row in the IP address grid is stored
        /// for the SFTP dialogs; with no active row the previous value stays.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IPAdresse suchen die "Aktiv" ist
            foreach (DataGridViewRow dgvr in tbl_IPAddressDataGridView.Rows)
            {
                DataRow dr = (dgvr.DataBoundItem as DataRowView).Row;

                // The Active cell is cast straight to Boolean, so it must hold a value.
                if ((Boolean)dr["Active"])
                {
                    FirstActiveIPAdress = (dr["IPAddress"] ?? "").ToString();
                    break;
                }
            }
        }
        #endregion Misc Events

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
