/*
 * Event handlers for the node dialog. Loading binds lookup tables to grid columns and builds a
 * document tree with one top-level node per category. It also fills the SNMP check, value and
 * template tables for NodeID and sets up the node-type combo and the SNMP version fields. The OK
 * handler commits pending grid and binding-source edits, drops empty new rows, writes the SNMP
 * checks, their values and the script links through table adapters, then sets DialogResult. The
 * other handlers add or remove addresses and ports, pick WMI items for the selected address, copy
 * or link SNMP templates and template groups, delete checks, filter templates, and import, open or
 * edit documents. The handlers share NodeID, AuthID, IPId, ELPId and the datasets, and the tree's
 * naming rule: category nodes are named "C" plus the category ID, document nodes carry a numeric
 * ID as their name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormNode : Form
    {
        /// <summary>
        /// Order matters here: the SNMP value table is filled twice (clearing, then appending),
        /// updateSNMPTemplate runs after both fills, and the version handler is called last so the
        /// SNMP fields match the loaded version.
        /// </summary>
        private void FormNode_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);

            // Style TabControls
            scStyle.setStyle(tabControl1, 0, 0);

            // Lets the SFTP tab scroll when its controls extend beyond the visible area.
            tabSFTP.AutoScroll = true;


            scStyle.setStyle(vw_ContractsDataGridView, true);

            //Pflege des Controls für erweiterten Funktionen
            dgvDynamic.DataSource = scDynamic.getTable;
            // Each column stores the lookup row's ID and shows its Display text; the same lookup
            // table feeds two columns, once per grid.
            dgvDynamic.ValueMember = "ID";
            dgvDynamic.DisplayMember = "Display";

            dgDynamic.DataSource = scDynamic.getTable;
            dgDynamic.ValueMember = "ID";
            dgDynamic.DisplayMember = "Display";

            dgUpdateField.DataSource = scUpdateField.getTable;
            dgUpdateField.ValueMember = "ID";
            dgUpdateField.DisplayMember = "Display";

            dgvUpdateField.DataSource = scUpdateField.getTable;
            dgvUpdateField.ValueMember = "ID";
            dgvUpdateField.DisplayMember = "Display";

            // Styling Buttons depending on valid Documentpath
            if (scSettings.CheckDocumentPath() == false)
            {
                // The four document buttons are switched as one group, all off when
                // CheckDocumentPath returns false and all on otherwise.
                btnImportDocument.Enabled = false;
                btnRemoveDocument.Enabled = false;
                btnEdit.Enabled = false;
                btnOpenDocument.Enabled = false;
            }
            else
            {
                btnImportDocument.Enabled = true;
                btnRemoveDocument.Enabled = true;
                btnEdit.Enabled = true;
                btnOpenDocument.Enabled = true;
            }

            // Loads the node's documents into Document.tblDocument, which the category loop below
            // filters with Select.
            Document.FillByNodeID(NodeID);
            tvDocuments.FullRowSelect = true;
           
            //Load Document-Categories and Documents into tree
            foreach (DataRow drCategory in scDocCategory.getTable.Rows)
            {
                // The name "C" plus the trimmed ID is how the import and edit handlers find a
                // category with Nodes.Find and IndexOfKey; the Tag holds the raw ID, which
                // setTreeViewCounter parses back to an int.
                TreeNode tn = new TreeNode(drCategory["Display"].ToString());
                DataRow[] CDocument;
                tn.Name = "C" + drCategory["ID"].ToString().Trim();
                tn.NodeFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
                tn.ForeColor = Color.Blue;
                tn.Tag = drCategory["ID"].ToString();
                // Image 2 marks a category with documents; it is switched to 1 below when the
                // category stays empty.
                tn.ImageIndex = tn.SelectedImageIndex = 2;
                tvDocuments.Nodes.Add(tn);

                // The filter compares Category with the unquoted ID, for example "Category=4", so
                // it matches the numeric category column.
                CDocument = Document.tblDocument.Select("Category=" + drCategory["ID"].ToString());
                foreach (DataRow dr in CDocument)
                {
                    AddTreeNode(dr, tn);
                }

                tn.ExpandAll();
                // Replaces the display text with the text plus the child count, e.g. "Manuals  -
                // 3".
                setTreeViewCounter(tn);

                // GetNodeCount(false) counts direct children only, so an empty category is
                // collapsed and gets image 1.
                if (tn.GetNodeCount(false) == 0)
                {
                    tn.Collapse();
                    tn.SelectedImageIndex = tn.ImageIndex = 1;
                }


                // An empty spacer node follows each category; its name "CCC" starts with "C", so
                // the open and edit handlers skip it as they skip categories.
                TreeNode reference = new TreeNode("");
                reference.Name = "CCC";
                reference.ImageIndex = reference.SelectedImageIndex = 0;
                tvDocuments.Nodes.Add(reference);
            }


            // Templates and their values are loaded without a node filter; every template is
            // offered in the template grid.
            tbl_SNMP_TemplateTableAdapter.Fill(sNMPDataSet.tbl_SNMP_Template);
            tbl_SNMP_TempValTableAdapter.Fill(sNMPDataSet.tbl_SNMP_TempVal);

            tbl_SNMPTableAdapter.ClearBeforeFill = true;
            // ClearBeforeFill drops any rows already held before the node's checks are loaded.
            tbl_SNMPTableAdapter.FillAllByNodeID(sNMPDataSet.tbl_SNMP, NodeID);
            // Mono raises no DefaultValuesNeeded (evt_dgvSNMPDefaultValuesNeeded) for the new row of the bound grid.
            sNMPDataSet.tbl_SNMP.NodeIDColumn.DefaultValue = NodeID;

            // The first value fill clears the table, and the second, with ClearBeforeFill false,
            // appends the template values. Swapping the two calls or leaving ClearBeforeFill true
            // would wipe the node's own values.
            tbl_SNMP_ValueTableAdapter.ClearBeforeFill = true;
            tbl_SNMP_ValueTableAdapter.FillByNodeID(sNMPDataSet.tbl_SNMP_Value, NodeID);

            //anfügen der Template-Values für das TempID
            tbl_SNMP_ValueTableAdapter.ClearBeforeFill = false;
            tbl_SNMP_ValueTableAdapter.FillTempValByNodeID(sNMPDataSet.tbl_SNMP_Value, NodeID);

            // Group rows sort by TEMPLATE in descending order, so checks of a template group come
            // first, ordered by DSORT within each group.
            tbl_SNMPBindingSource.Sort = "TEMPLATE DESC, DSORT ASC";
            // Runs only after both SNMP tables are filled; its last argument is passed as -1.
            SNMPTableTools.updateSNMPTemplate(NodeID, sNMPDataSet.tbl_SNMP, sNMPDataSet.tbl_SNMP_Value, -1);
            tbl_TimeTableTableAdapter.Fill(nodeWatchDataSet.tbl_TimeTable);
            vw_ContractsTableAdapter.FillByNodeID(nodeWatchDataSet.vw_Contracts, NodeID);
            dIM_PortgroupTableAdapter.FillByWithStandardPortGroup(nodeWatchDataSet.DIM_Portgroup);

            // Without the licence the contract tab is removed; btnManageContract_Click checks the
            // same flag before opening its dialog.
            if (!NodeWatchLicence.ModuleLicenced.Notfallkontakte)
            {
                tabControl1.TabPages.Remove(tabContract);
            }

            // DropDownList prevents typed entries; OwnerDrawVariable hands each item to
            // ComboBoxDrawItemEvent for painting.
            cbNodetype.DropDownStyle = ComboBoxStyle.DropDownList;
            cbNodetype.DrawItem += new DrawItemEventHandler(ComboBoxDrawItemEvent);
            cbNodetype.DrawMode = DrawMode.OwnerDrawVariable;
            // A Graphics object is created from the combo and kept in the pan1Symbol field with
            // anti-aliasing enabled.
            pan1Symbol = cbNodetype.CreateGraphics();
            pan1Symbol.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;


            // These key columns stay bound but are hidden from the user.
            dgvSPID.Visible=false;
            dgSNMPID.Visible = false;
            dgSVALID.Visible =false;
            dgvEMID.Visible = false;

            // Called with null EventArgs; the handler ignores its arguments and reads
            // cbSNMPVersion.SelectedValue.
            cbSNMPVersion_SelectedIndexChanged(cbSNMPVersion, null);

        }

        /// <summary>
        /// The Tag must hold an integer string, as set when the tree is built; int.Parse throws
        /// otherwise. The text is rebuilt from the category's display text and its current direct
        /// child count, so it must be called again whenever a document node is added or moved.
        /// </summary>
        private void setTreeViewCounter(TreeNode ParentNode)
        {
            ParentNode.Text =
                 scDocCategory.getDisplayText(int.Parse(ParentNode.Tag.ToString())) + "  -  " +
                 ParentNode.GetNodeCount(false);
        }

        /// <summary>
        /// Paints the background, then the node-type symbol for item e.Index at 2 px from the
        /// item's left edge, with height equal to the combo's height minus its top and bottom
        /// margins and width equal to the combo's width, and finally the focus rectangle.
        /// </summary>
        private void ComboBoxDrawItemEvent(object sender, DrawItemEventArgs e)
        {
            ComboBox cBox = sender as ComboBox;
            e.DrawBackground();
            clNodeType.getSymbol(
                e.Index, 
                e.Graphics, 
                (sender as ComboBox).BackColor, 
                (sender as ComboBox).Font,
                e.Bounds.X + 2,
                 e.Bounds.Y,
                 cbNodetype.Height - cBox.Margin.Bottom - cBox.Margin.Top,
                 cBox.Width,
                 false,
                 true);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The commits and the removal of empty process rows run before the name check, so they
        /// stay done even when the dialog is kept open. Checks are written before their values,
        /// because value rows refer to a check through SNMPIDFK. DialogResult is set only after
        /// every write, so any early return leaves the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            tbl_ProcessesDataGridView.EndEdit();
            // .NET's grids commit the cell and end their row's edit when they are left for the button; Mono's do neither,
            // so the typed address or port stayed uncommitted.
            tbl_IPAddressDataGridView.EndEdit();
            // Ending each grid's edit and then its binding source's edit moves typed cell text
            // into the data row, so the adapters see it.
            tbl_PortsDataGridView.EndEdit();
            bsIPAddress.EndEdit();
            bsPorts.EndEdit();
            // The same for the WMI lists: Mono's binding keeps their first row in its edit, so flags ticked there were not saved.
            foreach (DataGridView grid in new[] { tbl_ProcessesDataGridView, tbl_DisksDataGridView, tbl_ServicesDataGridView, tbl_EventLogProtocolDataGridView })
            {
                // Every one of these grids must be bound to a BindingSource; the cast throws for
                // any other data source.
                grid.EndEdit();
                ((BindingSource)grid.DataSource).EndEdit();
            }
            // A process row without a name is no check (one typed and emptied again, or started by Mono's grid): it is not saved.
            foreach (DataRow empty in dsNodeWatch.tbl_Processes.Select("ISNULL(ProcessName, '') = ''", "", DataViewRowState.Added))
                empty.Delete();

            // An empty node name turns the field red, moves focus to it and keeps the dialog open.
            if (nodename.Text == string.Empty)
            {
                // Pink background marks the field; the colour is not reset here when the name is
                // filled in.
                nodename.BackColor = Color.FromArgb(255, 192, 192);
                nodename.Focus();
                return;
            }

            // Constraint checking of the SNMP dataset is switched off before the commits, so
            // ending the last rows' edits does not throw on dataset constraints.
            sNMPDataSet.EnforceConstraints = false;
            dgvSNMP.EndEdit();
            dgvSNMP_Value.EndEdit();
            // Mono's grids do not end their row's edit (see above); the check and value rows typed last are ended here.
            tbl_SNMPBindingSource.EndEdit();
            fKtblSNMPtblSNMPValueBindingSource.EndEdit();
            // Mono's grid adds a second, empty row when its new row is entered (CurrencyManager.AddNew re-enters it); no empty check is saved.
            foreach (DataRow empty in sNMPDataSet.tbl_SNMP.Select("ISNULL(OID, '') = '' AND ISNULL(AREA, '') = ''", "", DataViewRowState.Added))
                empty.Delete();
            tbl_SNMPTableAdapter.Update(sNMPDataSet.tbl_SNMP);
            try
            {
                // A failure while writing value rows is shown, and the dialog stays open.
                tbl_SNMP_ValueTableAdapter.Update(sNMPDataSet.tbl_SNMP_Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The scripts' interval and logon changed in the grid: its edit is ended (Mono's binding keeps the first row in its
            // edit) and the link table is written, as the add does.
            dgvPowerScripts.EndEdit();
            // EndCurrentEdit on the grid's currency manager for the table commits the row being
            // edited before the adapter writes the link table.
            dgvPowerScripts.BindingContext[tblNodeToPowerQuery].EndCurrentEdit();
            daTblNodeToPowerQuery.Update(tblNodeToPowerQuery);

            // Setting DialogResult on the modal form closes it and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The address comes from the row of the first selected cell in the address grid, column
        /// "ipaddressIPAddress". Here any exception, such as no selected cell, is only written to
        /// the console. The service, process and event-log handlers below do the same lookup
        /// without a try.
        /// </summary>
        private void btnDiskChoose_Click(object sender, EventArgs e)
        {
            try
            {

                int IPCounter = tbl_IPAddressDataGridView.SelectedCells[0].RowIndex;

                //Auslesen der Zeile in der die Treffer gespeichert werden
                string strIPAddress = tbl_IPAddressDataGridView.Rows[IPCounter].Cells["ipaddressIPAddress"].Value.ToString();

                chooseWMI.selectDisk(strIPAddress, NodeID, AuthID, tbl_DisksDataGridView, dsNodeWatch);
            }
            catch(Exception ex)
            {
                Console.WriteLine("Fehler: " + ex.Message);
            }

        }

        /// <summary>
        /// Same address lookup as the disk picker; chooseWMI fills the service grid for this node
        /// with the current AuthID.
        /// </summary>
        private void btnServiceChoose_Click(object sender, EventArgs e)
        {
            int IPCounter = tbl_IPAddressDataGridView.SelectedCells[0].RowIndex;

            //Auslesen der Zeile in der die Treffer gespeichert werden
            string strIPAddress = tbl_IPAddressDataGridView.Rows[IPCounter].Cells["ipaddressIPAddress"].Value.ToString();

            chooseWMI.SelectService(strIPAddress, NodeID, AuthID, tbl_ServicesDataGridView, dsNodeWatch);
        }

        /// <summary>
        /// Same address lookup; chooseWMI fills the process grid.
        /// </summary>
        private void btnProcessChoose_Click(object sender, EventArgs e)
        {
            int IPCounter = tbl_IPAddressDataGridView.SelectedCells[0].RowIndex;

            //Auslesen der Zeile in der die Treffer gespeichert werden
            string strIPAddress = tbl_IPAddressDataGridView.Rows[IPCounter].Cells["ipaddressIPAddress"].Value.ToString();

            chooseWMI.SelectProcess(strIPAddress, NodeID, AuthID, tbl_ProcessesDataGridView, dsNodeWatch);
        }

        /// <summary>
        /// Same address lookup; chooseWMI fills the event-log grid.
        /// </summary>
        private void btnEventProtocolInputHelp(Object sender, EventArgs e)
        {
            int IPCounter = tbl_IPAddressDataGridView.SelectedCells[0].RowIndex;
            string strIPAddress = tbl_IPAddressDataGridView.Rows[IPCounter].Cells["ipaddressIPAddress"].Value.ToString();

            chooseWMI.SelectEventProtocol(strIPAddress, NodeID, AuthID, tbl_EventLogProtocolDataGridView, dsNodeWatch);
        }


        /// <summary>
        /// Header clicks (index -1) are ignored. ELPId is read from the row of the first selected
        /// cell, not from e.RowIndex. Only a click in column 7 with ELPId above 0 opens the event
        /// selection for that log entry.
        /// </summary>
        private void evtEventLogCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                ELPId = int.Parse(tbl_EventLogProtocolDataGridView.Rows[tbl_EventLogProtocolDataGridView.SelectedCells[0].RowIndex].Cells["evtELPId"].Value.ToString());
                if ((e.ColumnIndex == 7) && (ELPId > 0))
                {
                    int IPCounter = tbl_IPAddressDataGridView.SelectedCells[0].RowIndex;

                    //Auslesen der Zeile in der die Treffer gespeichert werden
                    string strIPAddress = tbl_IPAddressDataGridView.Rows[IPCounter].Cells["ipaddressIPAddress"].Value.ToString();

                    chooseWMI.SelectEvents(strIPAddress, ELPId, AuthID, tbl_EventLogProtocolDataGridView, tbl_EventLogBindingSource, dsNodeWatch);
                }

            }
        }

        /// <summary>
        /// AuthID changes only when a value is selected; it is passed to every chooseWMI call
        /// above.
        /// </summary>
        private void evtAutentication_TextCHanged(object sender, EventArgs e)
        {
            if (authFK.SelectedValue != null)
            {
                AuthID = int.Parse(authFK.SelectedValue.ToString());            
            }
        }

        private void btnAddIPAddress_Click(object sender, EventArgs e)
        {
            // Mono: AddNew leaves Current where it was, so EndEdit would end another row; the new row's own edit is ended and it is made current.
            ((DataRowView)bsIPAddress.AddNew()).EndEdit();
            // Mono's grids add a row for each ItemAdded, and the DataView reports the new row again as it is committed; reset, they show the list.
            bsIPAddress.ResetBindings(false);
            // Makes the new row current so the grid shows it selected.
            bsIPAddress.MoveLast();
        }

        /// <summary>
        /// Position -1 means the list is empty; position 0, the first address row, is refused with
        /// a message, so a node always keeps its first address.
        /// </summary>
        private void btnDeleteIPAddress_Click(object sender, EventArgs e)
        {
            if (bsIPAddress.Position != -1)
            {
                if (bsIPAddress.Position == 0)
                {
                    MessageBox.Show("Die IP-Adresse einer Node kann nicht gelöscht werden!", "Erster Adresseintrag nicht löschbar!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    bsIPAddress.RemoveCurrent();
                }
            }
        }

        /// <summary>
        /// A port is only added while an address is current, since the port binding source follows
        /// the current address.
        /// </summary>
        private void btnAddPort_Click(object sender, EventArgs e)
        {
            if (bsIPAddress.Position != -1)
            {
                // The relation gives the new port only its IPId; tbl_Ports.NodeID is NOT NULL. Mono: AddNew leaves Current where it was, so the row's own edit is ended.
                DataRowView port = (DataRowView)bsPorts.AddNew();
                port["NodeID"] = NodeID;
                port.EndEdit();
                // Mono's grids add a row for each ItemAdded, and the DataView reports the new row again as it is committed; reset, they show the list.
                bsPorts.ResetBindings(false);
            }
        }

        /// <summary>
        /// RemoveCurrent runs only when a port row is current.
        /// </summary>
        private void btnDeletePort_Click(object sender, EventArgs e)
        {
            if (bsPorts.Position != -1)
            {
                bsPorts.RemoveCurrent();
            }
        }

        /// <summary>
        /// Clicking either column of the first or second value/entity pair opens FormDiskSpaceInput
        /// for that pair. For example, a click on dskEntity2 edits dskValue2 and dskEntity2. The
        /// values are read from CurrentRow and written back only when the input form reports OK.
        /// The form is closed and disposed in both cases.
        /// </summary>
        private void evt_dgvDisksCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if ((e.ColumnIndex == tbl_DisksDataGridView.Columns["dskValue1"].Index) || (e.ColumnIndex == tbl_DisksDataGridView.Columns["dskEntity1"].Index))
                {

                    string Value = tbl_DisksDataGridView.CurrentRow.Cells["dskValue1"].Value.ToString();
                    string Entity = tbl_DisksDataGridView.CurrentRow.Cells["dskEntity1"].Value.ToString();

                    FormDiskSpaceInput frmInput = new FormDiskSpaceInput();
                    frmInput.startInput(ref Value, ref Entity);
                    if (frmInput.DialogResult == DialogResult.OK)
                    {
                        tbl_DisksDataGridView.CurrentRow.Cells["dskValue1"].Value = Value;
                        tbl_DisksDataGridView.CurrentRow.Cells["dskEntity1"].Value = Entity;
                    }
                    frmInput.Close();
                    frmInput.Dispose();
                }
                else if ((e.ColumnIndex == tbl_DisksDataGridView.Columns["dskValue2"].Index) || (e.ColumnIndex == tbl_DisksDataGridView.Columns["dskEntity2"].Index))
                {

                    string Value = tbl_DisksDataGridView.CurrentRow.Cells["dskValue2"].Value.ToString();
                    string Entity = tbl_DisksDataGridView.CurrentRow.Cells["dskEntity2"].Value.ToString();

                    FormDiskSpaceInput frmInput = new FormDiskSpaceInput();
                    frmInput.startInput(ref Value, ref Entity);
                    if (frmInput.DialogResult == DialogResult.OK)
                    {
                        tbl_DisksDataGridView.CurrentRow.Cells["dskValue2"].Value = Value;
                        tbl_DisksDataGridView.CurrentRow.Cells["dskEntity2"].Value = Entity;
                    }
                    frmInput.Close();
                    frmInput.Dispose();
                }
            }

        }

        /// <summary>
        /// A new process row gets the current IPId in its prcIPId cell.
        /// </summary>
        private void tbl_ProcessesDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            (sender as DataGridView).Rows[e.Row.Index].Cells["prcIPId"].Value = IPId.ToString();
        }

        /// <summary>
        /// The contract list is reloaded only when the selection dialog returns OK; only then is
        /// the dialog closed and disposed.
        /// </summary>
        private void btnManageContract_Click(object sender, EventArgs e)
        {
            if (NodeWatchLicence.ModuleLicenced.Notfallkontakte)
            {
                FormContractSelect frmCS = new FormContractSelect(NodeID);
                frmCS.ShowDialog();
                if (frmCS.DialogResult == DialogResult.OK)
                {
                    frmCS.Close();
                    frmCS.Dispose();
                    vw_ContractsTableAdapter.FillByNodeID(nodeWatchDataSet.vw_Contracts, NodeID);
                }
            }
        }

        private void tabNode_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the selected templates as the node's own checks (link false).
        /// </summary>
        private void btnAddTemplate_Click(object sender, EventArgs e)
        {
            addSNMPTemplate(false);
        }

        /// <summary>
        /// Adds the selected templates as linked checks (link true).
        /// </summary>
        private void btnLinkTemplate_Click(object sender, EventArgs e)
        {
            addSNMPTemplate(true);
        }

        /// <summary>
        /// Selected template rows are skipped if their group ID (dgvTEMPLATE) is already among the
        /// checks or their template ID (dgvSPID) is already linked as TEMPID. A template outside
        /// any group has group 0, and TemplateIDExist(0) is false. Copying sets TEMPID and TMPVID
        /// to "0", and the rows stay Added, so btnOK inserts them. Linking with SPID 12 stores
        /// TEMPID "12" and each value's template SVID, and AcceptChanges leaves those values
        /// Unchanged, so the value adapter does not insert them.
        /// </summary>
        private void addSNMPTemplate(bool link = false)
        {
            tbl_SNMPBindingSource.EndEdit();
            tbl_SNMP_ValueBindingSource.EndEdit();

            foreach (DataGridViewRow dr in dgvSNMP_Template.SelectedRows)
            {
                if (( !(TemplateIDExist((int)dr.Cells["dgvTEMPLATE"].Value))) && (!(TempIDExist((int)dr.Cells["dgvSPID"].Value))))
                {
                    // SNMPID is read from this row (as SNMPIDFK) before it is saved, so value rows
                    // point at the key the row already holds in the dataset.
                    DataRow drSNMP = sNMPDataSet.tbl_SNMP.NewRow();
                    
                    SNMPTableTools.moveTemplateToSNMP((dr.DataBoundItem as DataRowView).Row, ref drSNMP);

                    drSNMP.BeginEdit();
                    drSNMP["NodeID"] = NodeID.ToString();
                    drSNMP["TEMPID"] = (!link ?  "0" : dr.Cells["dgvSPID"].Value.ToString());
                    // TEMPLATE "0" marks a single check rather than a group member;
                    // TemplateIDExist ignores 0.
                    drSNMP["TEMPLATE"] = "0";
                    drSNMP.EndEdit();
                    sNMPDataSet.tbl_SNMP.Rows.Add(drSNMP);

                    foreach (DataRow drSNMPTemplateVal in (dr.DataBoundItem as DataRowView).Row.GetChildRows("FK_tbl_SNMP_Template_tbl_SNMP_TempVal"))
                    {
                        //Schreiben der TemplateValues in die Internen SNMP-Tabellen
                        DataRow drSNMPVal = sNMPDataSet.tbl_SNMP_Value.NewRow();
                        drSNMPVal.BeginEdit();
                        drSNMPVal["NodeID"] = NodeID.ToString();
                        drSNMPVal["TMPVID"] = (!link ? "0" : drSNMPTemplateVal["SVID"].ToString());
                        drSNMPVal["SNMPIDFK"] = drSNMP["SNMPID"].ToString();
                        drSNMPVal["COMPARE"] = drSNMPTemplateVal["COMPARE"].ToString();
                        drSNMPVal["FROM"] = drSNMPTemplateVal["FROM"].ToString();
                        drSNMPVal["TO"] = drSNMPTemplateVal["TO"].ToString();
                        drSNMPVal["DESC"] = drSNMPTemplateVal["DESC"].ToString();
                        drSNMPVal["STATE"] = drSNMPTemplateVal["STATE"].ToString();
                        drSNMPVal.EndEdit();
                        sNMPDataSet.tbl_SNMP_Value.Rows.Add(drSNMPVal);
                        if (link )
                        {
                            drSNMPVal.AcceptChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works only for a current template row with a positive group ID not yet among the checks.
        /// A title row "Vorlagengruppe &lt;id&gt;" with an empty OID is added first and stays
        /// Added, so btnOK inserts it. Each member row and its values get AcceptChanges and so stay
        /// Unchanged for the adapters. Members are taken from the grid's rows, so templates hidden
        /// by the current filter are not added.
        /// </summary>
        private void btnLinkTempGroup_Click(object sender, EventArgs e)
        {
            int TemplateID = (int?)dgvSNMP_Template.CurrentRow.Cells["dgvTEMPLATE"].Value ?? 0;

            if ((TemplateID > 0) && (!(TemplateIDExist(TemplateID))))
            {

                tbl_SNMPBindingSource.EndEdit();
                tbl_SNMP_ValueBindingSource.EndEdit();
                DataRow drSNMP = sNMPDataSet.tbl_SNMP.NewRow();

                // Erstellen des Titelknooten 
                drSNMP.BeginEdit();
                drSNMP["NodeID"] = NodeID.ToString();
                drSNMP["TEMPID"] = 0;
                drSNMP["AREA"] = "Vorlagengruppe " + TemplateID.ToString();
                drSNMP["OID"] = "";
                drSNMP["Dynamic"] = "";
                drSNMP["LFROM"] = "";
                drSNMP["LTO"] = "";
                drSNMP["STATE"] = 0;
                drSNMP["OPERATION"] = "";
                drSNMP["OID2"] = "";
                drSNMP["OPERATION2"] = "";
                drSNMP["VALUE2"] = 0;
                drSNMP["UNIT"] = "";
                drSNMP["TypeVal"] = 0;
                drSNMP["TypeName"] = "";
                drSNMP["ConvertRule"] = 0;
                drSNMP["Active"] = false;
                drSNMP["SINFO"] = false;
                drSNMP["DSORT"] = 0;
                drSNMP["QGROUP"] = 0;
                drSNMP["ASCOLUMN"] = false;
                drSNMP["TEMPLATE"] = TemplateID.ToString();
                drSNMP["UpdateField"] = 0;              
                drSNMP.EndEdit();

                sNMPDataSet.tbl_SNMP.Rows.Add(drSNMP);


                // Compares the group IDs as strings, for example "7" == "7", on every template row
                // of the grid.
                foreach (DataGridViewRow dr in dgvSNMP_Template.Rows)
                {

                    if ((dr.Cells["dgvTEMPLATE"].Value.ToString() == TemplateID.ToString()))
                    {
                        // Einfügen der jeweiligen OID des Tempaltes

                        drSNMP = sNMPDataSet.tbl_SNMP.NewRow();

                        SNMPTableTools.moveTemplateToSNMP((dr.DataBoundItem as DataRowView).Row, ref drSNMP);

                        drSNMP.BeginEdit();
                        drSNMP["NodeID"] = NodeID.ToString();
                        drSNMP["TEMPID"] = 0;
                        drSNMP["TEMPLATE"] = TemplateID.ToString();
                        drSNMP.EndEdit();

                        sNMPDataSet.tbl_SNMP.Rows.Add(drSNMP);
                        // AcceptChanges runs after the row's SNMPID has been copied into nothing
                        // yet; the values below still read it as SNMPIDFK.
                        drSNMP.AcceptChanges();


                        // Einfügen der Child-Values des Templates

                        foreach (DataRow drSNMPVal in sNMPDataSet.tbl_SNMP_Template.Rows.Find((int)dr.Cells["dgvSPID"].Value).GetChildRows("FK_tbl_SNMP_Template_tbl_SNMP_TempVal"))
                        {
                            DataRow drSNMPValue = sNMPDataSet.tbl_SNMP_Value.NewRow();

                            drSNMPValue.BeginEdit();
                            drSNMPValue["NodeID"] = NodeID.ToString();
                            drSNMPValue["TMPVID"] = drSNMPVal["SVID"].ToString();
                            drSNMPValue["SNMPIDFK"] = drSNMP["SNMPID"].ToString();
                            drSNMPValue["COMPARE"] = drSNMPVal["COMPARE"].ToString();
                            drSNMPValue["FROM"] = drSNMPVal["FROM"].ToString();
                            drSNMPValue["TO"] = drSNMPVal["TO"].ToString();
                            drSNMPValue["DESC"] = drSNMPVal["DESC"].ToString();
                            drSNMPValue["STATE"] = drSNMPVal["STATE"].ToString();
                            drSNMPValue.EndEdit();
                            sNMPDataSet.tbl_SNMP_Value.Rows.Add(drSNMPValue);
                            drSNMPValue.AcceptChanges();
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Fills dgNodeID of the new check row; the column default set on load covers the case
        /// where this event is not raised.
        /// </summary>
        private void evt_dgvSNMPDefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            (sender as DataGridView).Rows[e.Row.Index].Cells["dgNodeID"].Value = NodeID.ToString();
        }

        /// <summary>
        /// Each active filter adds a clause starting with "AND ", and Substring(4) removes the
        /// first one. For example, manufacturer 3 and label "CPU" give "MFIDFK = 3 AND AREA like
        /// '%CPU%' ". Index 0 of either combo means no filter. Single quotes in text are doubled.
        /// With no clause the filter is removed.
        /// </summary>
        private void evtFilter(object sender, EventArgs e)
        {
            string parse = string.Empty;


            if (cbSNMPManufacturer.SelectedIndex > 0)
            {
                parse = parse + "AND MFIDFK = " + (cbSNMPManufacturer.SelectedValue ?? "0") + " ";

            }
            if (cbDeviceType.SelectedIndex > 0)
            {
                parse = parse + "AND DTIDFK = " + (cbDeviceType.SelectedValue ?? "0") + " ";

            }
            if (txtModell.Text != string.Empty)
            {
                parse = parse + "AND MODELL like '%" + txtModell.Text.Replace("'", "''") + "%' ";

            }
            if (txtLabel.Text != string.Empty)
            {
                parse = parse + "AND AREA like '%" + txtLabel.Text.Replace("'", "''") + "%' ";
            }

            if (parse != string.Empty)
            {
                parse = parse.Substring(4);
                tbl_SNMP_TemplateBindingSource.Filter = parse;
            }
            else
            {
                tbl_SNMP_TemplateBindingSource.RemoveFilter();
            }

        }

        /// <summary>
        /// Keeps the title label equal to the node name as it is typed.
        /// </summary>
        private void evtNodenameChanged(object sender, EventArgs e)
        {
            lblTitle.Text = nodename.Text;
        }

        /// <summary>
        /// The arrow text holds the state. "▲" collapses the template panel to the bottom of
        /// btnResize, and "▼" expands it to the bottom of the template grid. Then the check grid is
        /// placed 35 px below the panel, its label 20 px above the grid, and the grid ends 8 px
        /// above the delete button.
        /// </summary>
        private void btnResize_Click(object sender, EventArgs e)
        {
            tabSNMP.SuspendLayout();

            if (btnResize.Text == "▲")
            {
                panTemplate.Height = btnResize.Location.Y + btnResize.Height;
                btnResize.Text = "▼";
            }
            else
            {
                panTemplate.Height = dgvSNMP_Template.Location.Y + dgvSNMP_Template.Height;
                btnResize.Text = "▲";
            }

            dgvSNMP.Location = new Point(dgvSNMP.Location.X, panTemplate.Location.Y + panTemplate.Height + 35);
            lblCheck.Location = new Point(lblCheck.Location.X, dgvSNMP.Location.Y - 20);
            dgvSNMP.Height = btnDeleteSNMP.Location.Y - dgvSNMP.Location.Y - 8;
            tabSNMP.ResumeLayout();

        }

        /// <summary>
        /// "&lt;" switches to a compact view: the manufacturer, model and device-type columns are
        /// hidden, and Active and Info shrink to 25 px with one-letter headers. "&gt;" restores
        /// them at 50 px.
        /// </summary>
        private void btnResizeText_Click(object sender, EventArgs e)
        {

            

            if (btnResizeText.Text == "<")
            {
                dgvMFIDFK.Visible = false;
                dgvMODELL.Visible = false;
                dgvDTIDFK.Visible = false;
                dgvActive.Width = 25;
                dgvSINFO.Width = 25;
                dgvActive.HeaderText = "A";
                dgvSINFO.HeaderText = "I";
                btnResizeText.Text = ">";
            }
            else
            {

                dgvMFIDFK.Visible = true;
                dgvMODELL.Visible = true;
                dgvDTIDFK.Visible = true;
                dgvActive.Width = 50;
                dgvSINFO.Width = 50;
                dgvActive.HeaderText = "Active";
                dgvSINFO.HeaderText = "Info";
                btnResizeText.Text = "<";
            }

        }

        /// <summary>
        /// The first selected row's dgTEMPLATE decides the mode: 0 deletes the selected checks one
        /// by one, and any other value deletes the whole group. Child values with a negative SVALID
        /// are unsaved, and Delete followed by AcceptChanges drops them at once. Saved values are
        /// only marked deleted, so the adapter's Update removes them. Errors are shown in a message
        /// box.
        /// </summary>
        private void btnDeleteSNMP_Click(object sender, EventArgs e)
        {

            try
            {
                

                int TemplateID = 0;

                if ((dgvSNMP.SelectedRows.Count > 0) && (dgvSNMP.SelectedRows[0].Cells["dgTEMPLATE"].Value != null))
                {
                    TemplateID = (int?)dgvSNMP.SelectedRows[0].Cells["dgTEMPLATE"].Value ?? 0;

 
                    if (TemplateID == 0)
                    {
                        // Löschen von Einzelteilen
                        foreach (DataGridViewRow dr in dgvSNMP.SelectedRows)
                        {
                            //prüfen ob es zu dem jeweiligen Value noch kinder gibt
                            foreach (DataRow mDR in (dr.DataBoundItem as DataRowView).Row.GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value"))
                            {
                                //Ungespeicherte Zeilen sind negativ, können also sogleich entfernt werden
                                if ((int)mDR["SVALID"] < 0)
                                {
                                    mDR.Delete();
                                    mDR.AcceptChanges();
                                }
                                else
                                {
                                    mDR.Delete();
                                }
                                mDR.EndEdit(); 

                            }
                            // Removing the bound grid row takes the check row with it.
                            dgvSNMP.Rows.Remove(dr);


                        }
                        dgvSNMP.EndEdit();
                    }
                    else
                    {
                        //Löschen einer ganzen Gruppe

                        // prüfen ob es zu dem jeweiligen Value noch kinder gibt
                        // Dies ist notwendig da die Children eine FK zu der SNMPID haben und nur in den
                        // Datenset gelöscht werden. Daher muss die beobachtenden ChindRows im Datenset gelöscht werden.

                        for (int r = sNMPDataSet.tbl_SNMP.Rows.Count - 1; r >= 0; r--)
                        {
                            // The loop runs backwards because Delete plus AcceptChanges removes a
                            // row from Rows and shifts later indexes. Rows already marked deleted
                            // are skipped, since reading their fields throws.
                            DataRow dr = sNMPDataSet.tbl_SNMP.Rows[r];
                            if ((dr.RowState != DataRowState.Deleted) && (dr["TEMPLATE"] != null) && ((int)dr["TEMPLATE"] == TemplateID) && (dr["OID"].ToString() != ""))
                            {
                                foreach (DataRow mDR in dr.GetChildRows("FK_tbl_SNMP_tbl_SNMP_Value"))
                                {
                                    if ((int)mDR["SVALID"] < 0)
                                    {
                                        mDR.Delete();
                                        mDR.AcceptChanges();
                                    }
                                    else
                                    {
                                        mDR.Delete();
                                    }
                                    mDR.EndEdit();

                                }
                                // Delete followed by AcceptChanges removes the member from the
                                // table at once, so the adapter issues no DELETE for it; title
                                // rows, whose OID is empty, are left to the grid loop below.
                                sNMPDataSet.tbl_SNMP.Rows[r].Delete();
                                sNMPDataSet.tbl_SNMP.Rows[r].AcceptChanges();
                            }
                        }

                        //entfernen der Templates aus dem DataGridView
                        for (int r = dgvSNMP.Rows.Count - 1; r >= 0; r--)
                        {
                            // Backwards again, so removing a row does not skip the next one.
                            DataGridViewRow dr = dgvSNMP.Rows[r];
                            if ((dr.Cells["dgTEMPLATE"].Value != null) && ((int)dr.Cells["dgTEMPLATE"].Value == TemplateID))
                            {
                                dgvSNMP.Rows.Remove(dr);
                                dgvSNMP.EndEdit();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes every selected value row from the grid, which removes it from the bound table.
        /// </summary>
        private void btnDeleteSNMPValue_Click(object sender, EventArgs e)
        {
            if (dgvSNMP_Value.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dr in dgvSNMP_Value.SelectedRows)
                {
                    dgvSNMP_Value.Rows.Remove(dr);
                }
            }
            dgvSNMP_Value.EndEdit();
        }

        /// <summary>
        /// Scans the check grid's dgTEMPLATE cells for the group ID; 0 always gives false, and
        /// empty cells are skipped.
        /// </summary>
        private bool TemplateIDExist(int TemplateID)
        {
            bool idExist = false;
            if (TemplateID != 0)
            {
                foreach (DataGridViewRow dr in dgvSNMP.Rows)
                {
                    if (dr.Cells["dgTEMPLATE"].Value != null)
                    {
                        if ((int)dr.Cells["dgTEMPLATE"].Value == TemplateID)
                        {
                            return true;
                        }
                    }
                }
            }
            return idExist;
        }

        /// <summary>
        /// Same scan over dgTEMPID; 0 always gives false, so copied checks (TEMPID 0) never block a
        /// template.
        /// </summary>
        private bool TempIDExist(int TempID)
        {
            bool idExist = false;
            if (TempID != 0)
            {
                foreach (DataGridViewRow dr in dgvSNMP.Rows)
                {
                    if (dr.Cells["dgTEMPID"].Value != null)
                    {
                        if ((int)dr.Cells["dgTEMPID"].Value == TempID)
                        {
                            return true;
                        }
                    }
                }
            }
            return idExist;
        }

        /// <summary>
        /// Runs only while the grid has rows and a current row.
        /// </summary>
        private void evtDgvSNMPCurrentCellChanged(object sender, EventArgs e)
        {
            if ((dgvSNMP.RowCount > 0) && (dgvSNMP.CurrentRow != null))
            {
                // A check that comes from a template or group shows its value grid in gray to mark
                // those values as inherited.
                // Mono: the new row has no values until its edit begins (.NET adds its data row, TEMPID and TEMPLATE 0, when it is entered).
                if ((((int?)dgvSNMP.CurrentRow.Cells["dgTEMPID"].Value ?? 0) > 0) || (((int?)dgvSNMP.CurrentRow.Cells["dgTEMPLATE"].Value ?? 0) > 0))
                {
                    dgvSNMP_Value.BackgroundColor = Color.LightGray;
                }
                else
                {
                    dgvSNMP_Value.BackgroundColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Version 3 shows the user, authentication and privacy fields; any other version, or no
        /// selection (read as 0), shows the community field.
        /// </summary>
        private void cbSNMPVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            int SNMPVersion = (int?)cbSNMPVersion.SelectedValue ?? 0;

            if (SNMPVersion == 3)
            {
                // SNMP Sicherheit Eingeblendet
                SNMPVersionCheckSetttings(false);
            }
            else
            {
                // SNMP Sicherheit Ausgeblendet
                SNMPVersionCheckSetttings(true);
            }
        }

        /// <summary>
        /// true selects community mode and hides all SNMPv3 fields; false does the reverse.
        /// </summary>
        public void SNMPVersionCheckSetttings(bool Value)
        {
            lblCommunity.Visible = txtComunity.Visible = Value;
            panSNMPAuthUser.Visible = lblUsername.Visible = cbSNMPAuthUser.Visible = !Value;
            panAuth.Visible = lblAuth.Visible = cbAuth.Visible = !Value;
            panPrivacy.Visible = lblPrivacy.Visible = cbPrivacy.Visible = !Value;
        }

        /// <summary>
        /// The list form is created once and reused, and it is refreshed only while
        /// DocumentRefreshRequired is set. After OK, selected rows are handled last to first. Each
        /// document is copied into the node's table, its versions are appended, and the node link
        /// is inserted in the database at once, apart from btnOK. The document is added to the tree
        /// and its row is deleted from the list form, so it cannot be picked again.
        /// </summary>
        private void btnImportDocument_Click(object sender, EventArgs e)
        {
           
            if (frmDocList == null)
            {
                frmDocList = new FormDocumentList(NodeID);
                frmDocList.dgvDocumentList.MultiSelect = true;
            }

            if (DocumentRefreshRequired)
            {
                frmDocList.refreshDocumentList(NodeID);
                DocumentRefreshRequired = false;
            }

            if (DialogResult.OK == frmDocList.ShowDialog())
            {                               
                DataGridViewSelectedRowCollection dgSR = frmDocList.dgvDocumentList.SelectedRows;

                for (int i = dgSR.Count - 1; i >= 0; i--)
                {
                    DataRow dr = frmDocList.Document.tblDocument.FindByDOCID((int)dgSR[i].Cells["dgvDOCID"].Value);
                    if (dr != null)
                    {


                        Document.tblDocument.ImportRow(dr);
                        
                        Document.tbl_DocumentVersionTableAdapter.ClearBeforeFill = false;


                        Document.tbl_DocumentVersionTableAdapter.FillByDOCID(Document.tblDocumentVersion, (int)dgSR[i].Cells["dgvDOCID"].Value);

                        Document.tbl_NodeToDocumentTableAdapter.Insert(NodeID, (int)dr["DOCID"]);


                        // Finds the category only among top-level nodes; the document's category
                        // must exist in the tree, since tn[0] is used directly.
                        TreeNode[] tn = tvDocuments.Nodes.Find("C" + dr["Category"].ToString().Trim(), false);
                        tvDocuments.SelectedNode = AddTreeNode(dr, tn[0]);
                        tn[0].Expand();

                        // The category now has a document, so it gets the image for a non-empty
                        // category and a new counter.
                        tn[0].ImageIndex = tn[0].SelectedImageIndex = 2;

                        setTreeViewCounter(tn[0]);



                        dr.Delete();

                    }
                }




            }
        }

        /// <summary>
        /// Category and spacer nodes start with "C" and are ignored. For a document node, the name
        /// is the DOCID. The version stored on the document row is looked up with the key (DOCID,
        /// Version). If it is missing, the active version is tried, and a version of 0 or less
        /// shows an error.
        /// </summary>
        private void btnOpenDocument_Click(object sender, EventArgs e)
        {

            if (tvDocuments.SelectedNode != null)
            {
                TreeNode tn = tvDocuments.SelectedNode;
                if (tn != null)
                {
                    if (tn.Name.Substring(0, 1) != "C")
                    {
                        object[] key = { 
                                       int.Parse(tvDocuments.SelectedNode.Name), 
                                       0 
                                   };

                        int DOCID = int.Parse(tvDocuments.SelectedNode.Name);

                        DataRow drDM = Document.tblDocument.Rows.Find(DOCID);
                        key[1] = (int)drDM["Version"];
                        DataRow dr = Document.tblDocumentVersion.Rows.Find(key);


                        // Dokument wird kein Version zu dem Contract in der Node gefunden, dann wird das aktuellste Dokument geholt
                        if (dr == null)
                        {
                            key[1] = Document.getActiveVersion(drDM);
                            if ((int)key[1] > 0)
                            {
                                dr = Document.tblDocumentVersion.Rows.Find(key);
                                Document.Open(dr, false);
                            }
                            else
                            {
                                MessageBox.Show("Dokument wurde nicht gefunden", "Es wurde keine Version zum ausgewählen Dokument gefunden!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }
                        }
                        else
                        {
                            Document.Open(dr, false);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Document nodes only. On OK the document's Version becomes its active version. The
        /// image-list entry at the node's ImageIndex is disposed and replaced. A changed category
        /// moves the node under "C" plus the new category, with counters rebuilt. The node text is
        /// reset from getNodeText whether or not OK was chosen, and focus returns to the tree.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            TreeNode tn = tvDocuments.SelectedNode;
            if (tn != null)
            {
                if (tn.Name.Substring(0, 1) != "C")
                {

                    object[] key = { 
                                   int.Parse(tn.Name)
                                   };

                    DataRow dr = Document.tblDocument.Rows.Find(key);

                    frmDocument.initForm(dr, Document);

                    if (frmDocument.ShowDialog() == DialogResult.OK)
                    {
                        TreeNode pn;

                        tn.Text = dr["Caption"].ToString();
                        pn = tn.Parent;

                        dr["Version"] = Document.getActiveVersion(dr);
                        imageListDocument.Images[tn.ImageIndex].Dispose();
                        imageListDocument.Images[tn.ImageIndex] = Document.getBitmap(dr["Bitmap"]);

                        if (pn.Name != "C" + dr["Category"].ToString().Trim())
                        {
                            // The old parent's counter is rebuilt here, before tn.Remove.
                            setTreeViewCounter(pn);
                            tn.Remove();
                            int NewIndex = tvDocuments.Nodes.IndexOfKey("C" + dr["Category"].ToString().Trim());
                            pn = tvDocuments.Nodes[NewIndex];
                            pn.Nodes.Add(tn);
                            pn.Expand();
                            setTreeViewCounter(pn);
                        }
                    }

                    tn.Text = getNodeText(dr);
                }
            }
            // Returns focus to the tree after the edit dialog closes.
            tvDocuments.Select();
        }

    }
}
