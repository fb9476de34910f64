/*
 * Implements the SNMP request, snapshot and template handling of the SNMP form: handlers read the
 * target, port, version and credentials from the controls, configure the shared getSNMP object
 * with setTarget and Agent, send a request, then close the target and copy the collected results
 * into tblSNMPContainer for the result grid. Selected result rows can be saved as template rows
 * through tbl_SNMP_TemplateBindingSource. Templates can be filtered, tested against the target or
 * edited in child dialogs. Result tables can be exported to and imported from XML, and an import
 * also rebuilds getSNMP.SNAP. save() commits pending grid edits and writes settings and dataset
 * changes back through the table adapters.
 */
using SnmpSharpNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net;
using Renci.SshNet.Sftp;
using static System.Net.Mime.MediaTypeNames;
using System.IO.Pipes;
using System.Management.Automation;

namespace NodeWatch
{
    public partial class FormSNMP : Form
    {

        #region SNMP-------------------------------------------------------------------------------------------

        /// <summary>
        /// Handles all request buttons; the button's Tag, upper-cased, selects the request type.
        /// Every path configures getSNMP with setTarget and then Agent before any request, so the
        /// target and credentials come from the current control values on each click.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            //Start Get
            type = ((Button)(sender)).Tag.ToString().ToUpper();
            // IPAddress.Parse throws on text that is not an address; txtTarget_TextChanged only
            // colours the box and does not block the click.
            getSNMP.setTarget(IPAddress.Parse(txtTarget.Text), (int)numPort.Value, 2000, 3);
            // When no authentication or privacy item is selected, the `?? 0` falls back to the
            // enum value 0.
            getSNMP.Agent(txtCommunity.Text, (SnmpVersion)cbSNMPVersion.SelectedValue, 0, (AuthenticationDigests)(cbAuth.SelectedValue ?? 0), (PrivacyProtocols)(cbPrivacy.SelectedValue ?? 0), txtUsername.Text ?? "", txtPassword.Text, txtKey.Text);
            

            if (type == "GET")
            {
                tblSNMPContainer.Clear();
                getSNMP.request(cbOID.Text, "", "", clSNMP.RequestType.Get, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None,0);
            }
            else if (type == "GETNEXT")
            {
                // getSNMP.lastOID holds the position of a GETNEXT walk. When it is empty a new
                // walk starts at cbOID and the table is cleared; otherwise the next result is
                // appended to the rows already shown.
                if (getSNMP.lastOID == "") tblSNMPContainer.Clear();
                getSNMP.request(getSNMP.lastOID == "" ? cbOID.Text : getSNMP.lastOID,"", "", clSNMP.RequestType.GetNext, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None,0);
            }
            if (type == "GETBULK")
            {
                tblSNMPContainer.Clear();
                getSNMP.request(cbOID.Text, "", "", clSNMP.RequestType.GetBulk, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None, 0);
            }
            else if (type == "GETTREE")
            {
                // The tree, loop, range and subrange types show the counter and stop button and
                // pass numNextLoop as the count where used. The last three go through
                // requestAsync, so they return before the walk completes.
                lblCounter.Visible = true;
                lblCounter.Text = "- 0 -";
                btnStopScan.Visible = true;
                tblSNMPContainer.Clear();
                getSNMP.request(cbOID.Text, "", "", clSNMP.RequestType.GetTree, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None, (int)numNextLoop.Value);
            }
            else if (type == "GETNEXTLOOP")
            {
                lblCounter.Visible = true;
                lblCounter.Text = "- 0 -";
                btnStopScan.Visible = true;
                tblSNMPContainer.Clear();
                getSNMP.requestAsync(cbOID.Text, "", "", clSNMP.RequestType.GetNextLoop, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None, (int)numNextLoop.Value, "");
            }
            else if (type == "GETRANGE")
            {
                lblCounter.Visible = true;
                lblCounter.Text = "- 0 -";
                btnStopScan.Visible = true;
                tblSNMPContainer.Clear();
                getSNMP.requestAsync(cbOID.Text, "", "", clSNMP.RequestType.GetRange, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None, 0, "");
            }
            else if (type == "GETSUBRANGE")
            {
                lblCounter.Visible = true;
                lblCounter.Text = "- 0 -";
                btnStopScan.Visible = true;
                tblSNMPContainer.Clear();
                getSNMP.requestAsync(cbOID.Text, "", "", clSNMP.RequestType.GetSubRange, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None, 0, "");
            }


            // Only the single-shot types copy their results here. The walking types skip both the
            // copy and the closeTarget call inside AddSNMPResutsToDGV.
            if (type != "GETTREE" && type != "GETNEXTLOOP" && type != "GETRANGE" && type != "GETSUBRANGE")
            {
                AddSNMPResutsToDGV();
            }

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Closes the target first, then appends one row per entry of getSNMP.dicSNMPResult without
        /// clearing the table. Callers clear it beforehand where a fresh list is wanted.
        /// </summary>
        private void AddSNMPResutsToDGV()
        {
            getSNMP.closeTarget();
            foreach (KeyValuePair<string, clSNMP.Result> s in getSNMP.dicSNMPResult)
            {
                DataRow rwSNMPResult = tblSNMPContainer.NewRow();
                rwSNMPResult["OID"] = s.Value.OID;
                // The stored MAC is derived from the OID with spaces as the separator and
                // upper-cased; the grid re-renders it with '-' in dgvResult_CellFormatting.
                rwSNMPResult["MAC"] = s.Value.OID.ObjectToMAC(' ').ToUpper();
                rwSNMPResult["Value"] = s.Value.Value;
                // For hex-string values the OctettString column gets the decoded text; for any
                // other value it gets an empty string, not DBNull.
                rwSNMPResult["OctettString"] = s.Value.IsHexString ? (rwSNMPResult["OctettString"] = s.Value.Value.HEXtoASCII()) : (object)"";
                rwSNMPResult["Type"] = s.Value.TypeName;
                rwSNMPResult["TypeVal"] = s.Value.TypeVal;
                rwSNMPResult["IsHexString"] = s.Value.IsHexString;
                tblSNMPContainer.Rows.Add(rwSNMPResult);
            }

        }

        private void snmp()
        {
        }

        #endregion


        private void btnClear_Click(object sender, EventArgs e)
        {
            tblSNMPContainer.Clear();
            getSNMP.lastOID = "";
        }

        /// <summary>
        /// Two overloads share the name RowsAdded: this one for added rows and the next for removed
        /// rows. Both show the grid's current row count.
        /// </summary>
        private void RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            lblRowCount.Text = dgvResult.Rows.Count.ToString();
        }

        private void RowsAdded(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lblRowCount.Text = dgvResult.Rows.Count.ToString();
        }

        private void dgvResult_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (e.RowIndex >= 0) //Alles bis auf Header Zeile
            {
                if (e.ColumnIndex == grid.Columns["dgvMAC"].Index)
                {
                    // The MAC column is always rebuilt from the OID during formatting, with '-' as
                    // the separator. Stored MACs use spaces.
                    // Set only when it differs: under Mono every assignment repaints the cell and formats it again.
                    string mac = grid.Rows[e.RowIndex].Cells["dgvOID"].Value.ToString().ObjectToMAC('-');
                    if (!mac.Equals(grid.Rows[e.RowIndex].Cells["dgvMAC"].Value)) grid.Rows[e.RowIndex].Cells["dgvMAC"].Value = mac;
                }
            }
        }

        /// <summary>
        /// Locks or unlocks template cells while the grid formats them. A dgDynamic value of "10"
        /// makes dgLFROM and dgLTO editable with a window background; any other non-null value
        /// greys them and sets them read-only. A non-empty dgOPERATION2 unlocks dgVALUE2 in the
        /// same way. When either source cell is null, that rule is skipped and the cell keeps its
        /// previous state.
        /// </summary>
        private void dgvSNMPTemp_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)//Alles bis auf Header Zeile
            {
                if (grid.Rows[e.RowIndex].Cells["dgDynamic"].Value != null)
                {
                    if (grid.Rows[e.RowIndex].Cells["dgDynamic"].Value.ToString() == "10")
                    {
                        if (e.ColumnIndex == grid.Columns["dgLFROM"].Index || e.ColumnIndex == grid.Columns["dgLTO"].Index)
                        {
                            e.CellStyle.BackColor = SystemColors.Window;
                            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                        }
                    }
                    else
                    {
                        if (e.ColumnIndex == grid.Columns["dgLFROM"].Index || e.ColumnIndex == grid.Columns["dgLTO"].Index)
                        {
                            e.CellStyle.BackColor = NodeBackColor.LightGray;
                            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                        }
                    }
                }
                if (grid.Rows[e.RowIndex].Cells["dgOPERATION2"].Value != null)
                {
                    if (grid.Rows[e.RowIndex].Cells["dgOPERATION2"].Value.ToString() != "")
                    {
                        if (e.ColumnIndex == grid.Columns["dgVALUE2"].Index)
                        {
                            e.CellStyle.BackColor = SystemColors.Window;
                            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                        }
                    }
                    else
                    {
                        if (e.ColumnIndex == grid.Columns["dgVALUE2"].Index)
                        {
                            e.CellStyle.BackColor = NodeBackColor.LightGray;
                            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                        }
                    }
                }
            }
        }

        private void btnGetPort_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Parses hexadecimal text without a "0x" prefix. A null input returns 0, while empty or
        /// non-hex text throws. "FF" gives 255, and "FFFFFFFF" gives -1 because the bits are taken
        /// as a 32-bit two's-complement value. More than eight significant digits overflow and
        /// throw.
        /// </summary>
        private int HexDec(string HexValue)
        {
            if (HexValue == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(HexValue, System.Globalization.NumberStyles.HexNumber);
            }
        }

        /// <summary>
        /// Takes a snapshot: the SNAP request fills getSNMP.SNAP, which then replaces the contents
        /// of the result table. The bool returned by request is treated as success, so the
        /// confirmation box appears only when it is true.
        /// </summary>
        private void btnSNAP_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            getSNMP.setTarget(IPAddress.Parse(txtTarget.Text), (int)numPort.Value, 2000, 3);
            getSNMP.Agent(txtCommunity.Text, (SnmpVersion)cbSNMPVersion.SelectedValue, 0, (AuthenticationDigests)(cbAuth.SelectedValue ?? 0), (PrivacyProtocols)(cbPrivacy.SelectedValue ?? 0), txtUsername.Text ?? "", txtPassword.Text, txtKey.Text);
            bool err = getSNMP.request(cbOID.Text, "", "", clSNMP.RequestType.SNAP, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None,0);
            getSNMP.closeTarget();

            tblSNMPContainer.Clear();
            foreach (KeyValuePair<string, clSNMP.Result> s in getSNMP.SNAP)
            {
                DataRow rwSNMPResult = tblSNMPContainer.NewRow();
                rwSNMPResult["OID"] = s.Value.OID;
                // Same MAC derivation as in AddSNMPResutsToDGV; OctettString and IsHexString are
                // not filled on this path.
                rwSNMPResult["MAC"] = s.Value.OID.ObjectToMAC(' ').ToUpper();
                rwSNMPResult["Value"] = s.Value.Value;
                rwSNMPResult["Type"] = s.Value.TypeName;
                rwSNMPResult["TypeVal"] = s.Value.TypeVal;
                tblSNMPContainer.Rows.Add(rwSNMPResult);
            }
            if (err == true) MessageBox.Show("Der Snapshot wurde erstellt!", "Snapshot");
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Runs the DIFF request and then shows whatever getSNMP.dicSNMPResult holds after
        /// closeTarget and clearTable. The table is cleared first, so only the diff result is
        /// listed.
        /// </summary>
        private void btnDIFF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            getSNMP.setTarget(IPAddress.Parse(txtTarget.Text), (int)numPort.Value, 2000, 3);
            getSNMP.Agent(txtCommunity.Text, (SnmpVersion)cbSNMPVersion.SelectedValue, 0, (AuthenticationDigests)(cbAuth.SelectedValue ?? 0), (PrivacyProtocols)(cbPrivacy.SelectedValue ?? 0), txtUsername.Text ?? "", txtPassword.Text, txtKey.Text);
            getSNMP.request(cbOID.Text, "", "", clSNMP.RequestType.DIFF, (SnmpVersion)cbSNMPVersion.SelectedValue, scConvert.Rule.None,0);
            getSNMP.closeTarget();
            getSNMP.clearTable();

            tblSNMPContainer.Clear();
            foreach (KeyValuePair<string, clSNMP.Result> s in getSNMP.dicSNMPResult)
            {
                DataRow rwSNMPResult = tblSNMPContainer.NewRow();
                rwSNMPResult["OID"] = s.Value.OID;
                rwSNMPResult["MAC"] = s.Value.OID.ObjectToMAC(' ').ToUpper();
                rwSNMPResult["Value"] = s.Value.Value;
                rwSNMPResult["Type"] = s.Value.TypeName;
                rwSNMPResult["TypeVal"] = s.Value.TypeVal;
                tblSNMPContainer.Rows.Add(rwSNMPResult);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stores the selected result rows as template rows. Label, device type and SNMP version
        /// are required; empty ones turn light coral and stop the method. An unknown manufacturer
        /// or device type is first added to its lookup table after a Yes/No prompt.
        /// </summary>
        private void btnAddTemplate_Click(object sender, EventArgs e)
        {

            txtLabel.BackColor = (txtLabel.Text == "") ? Color.LightCoral : SystemColors.Info;
            cbDeviceType.BackColor = (cbDeviceType.Text == "") ? Color.LightCoral : SystemColors.Info;
            cbSNMPVersion.BackColor = (cbSNMPVersion.Text == "") ? Color.LightCoral : SystemColors.Info;

            if (txtLabel.Text == "" || cbDeviceType.Text == "" || cbSNMPVersion.Text == "")
            {
                MessageBox.Show("Bitte Pflichtfelder ausfüllen!", "Pflichtfelder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //Hersteller and Gerätetyp überprüfen
            bool newManufacturer = !scComboBox.CheckValue(cbManufacturer);
            bool newDeviceType = !scComboBox.CheckValue(cbDeviceType);

            var text = "";
            if (newManufacturer) text += $"Der Hersteller '{cbManufacturer.Text}' existiert nicht.\n";
            if (newDeviceType) text += $"Der Gerätetyp '{cbDeviceType.Text}' existiert nicht.\n";

            // Non-short-circuit & and | are used on bools here; the result is the same as && and
            // ||. The text switches between plural and singular wording depending on whether one
            // or both values are new.
            if(newManufacturer & newDeviceType)
            {
                text += "\nSollen sie der Auflistung hinzugefügt werden?";
            }
            else if(newManufacturer | newDeviceType)
            {
                text += "\nSoll der neue EIntrag der Auflistung hinzugefügt werden?";
            }

            // Starts as Yes so that when nothing is new no prompt appears and the rows are still
            // added. A No answer leaves both lookup tables and the template list unchanged.
            var result = DialogResult.Yes;

            if(newManufacturer | newDeviceType)
            {
                result = MessageBox.Show(text, "Neue Werte Hinzufügen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if(result == DialogResult.Yes)
                {
                    if (newDeviceType) { 
                        // add new
                        DataRow rwDeviceType = sNMPDataSet.DIM_DeviceType.NewRow();
                        rwDeviceType["DeviceType"] = cbDeviceType.Text.TrimEnd();
                        sNMPDataSet.DIM_DeviceType.Rows.Add(rwDeviceType);

                        // The new lookup row is written to the database at once so that the combo
                        // can select it. Selecting the last item relies on the new row appearing
                        // at the end of the combo's list.
                        DIM_DeviceTypeTableAdapter.Update(sNMPDataSet.DIM_DeviceType);
                        cbDeviceType.SelectedIndex = cbDeviceType.Items.Count - 1;
                        cbDeviceType.BackColor = SystemColors.Info;
                    }

                    if (newManufacturer) {
                        //add new
                        DataRow rwManufacturer = sNMPDataSet.DIM_Manufacturer.NewRow();
                        rwManufacturer["Manufacturer"] = cbManufacturer.Text.TrimEnd();
                        sNMPDataSet.DIM_Manufacturer.Rows.Add(rwManufacturer);

                        DIM_ManufacturerTableAdapter.Update(sNMPDataSet.DIM_Manufacturer);
                        cbManufacturer.SelectedIndex = cbManufacturer.Items.Count - 1;
                        cbManufacturer.BackColor = SystemColors.Info;
                    }
                }
            }

            //neuen Eintrag addieren
            if(result == DialogResult.Yes)
            {
                // Each selected result row becomes one template row. Dynamic starts as "0" and the
                // polled value is kept as the comment; device type and manufacturer fall back to 0
                // when nothing is selected.
                foreach (DataGridViewRow row in dgvResult.SelectedRows)
                {
                    DataRowView dr = tbl_SNMP_TemplateBindingSource.AddNew() as DataRowView;
                    dr.BeginEdit();
                    dr["DTIDFK"] = cbDeviceType.SelectedValue ?? 0;
                    dr["AREA"] = txtLabel.Text;
                    dr["MFIDFK"] = cbManufacturer.SelectedValue ?? 0;
                    dr["MODELL"] = txtModell.Text;
                    dr["OID"] = row.Cells["dgvOID"].Value.ToString();
                    dr["TypeVal"] = row.Cells["dgvTypeVal"].Value.ToString();
                    dr["TypeName"] = row.Cells["dgvType"].Value.ToString();
                    dr["Dynamic"] = "0";
                    dr["COMMENT"] = row.Cells["dgvValue"].Value.ToString();
                    dr.EndEdit();
                }
                // Mono's grids add a row for each ItemAdded, and the DataView reports the new row again as it is committed; reset, they show the list.
                tbl_SNMP_TemplateBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Colours the target box as the user types; light coral means IPAddress.TryParse rejects
        /// the text.
        /// </summary>
        private void txtTarget_TextChanged(object sender, EventArgs e)
        {
            IPAddress ip;
            txtTarget.BackColor = IPAddress.TryParse(txtTarget.Text, out ip) ? SystemColors.Info : Color.LightCoral;
        }

        /// <summary>
        /// Persists the SNMP version and target IP to the settings first, then commits the pending
        /// edits of the form, both template grids and both binding sources, so rows still being
        /// edited are included in the update.
        /// </summary>
        private void save()
        {
            scSettings.SNMPVersion = (int?)cbSNMPVersion.SelectedValue ?? 0;
            scSettings.SNMPIP = txtTarget.Text;

            scSettings.Save();

            this.Validate();
            dgvSNMPTemp.EndEdit();
            dgvSNMPTempVal.EndEdit();
            tbl_SNMP_TemplateBindingSource.EndEdit();
            tbl_SNMP_TempValBindingSource.EndEdit();

            try
            {
                // The template table is updated on its own before UpdateAll. Constraint checking
                // is switched off during UpdateAll and on again afterwards. Any exception is only
                // reported in a message box, so the form stays open.
                tbl_SNMP_TemplateTableAdapter.Update(sNMPDataSet.tbl_SNMP_Template);
                sNMPDataSet.EnforceConstraints = false;
                tableAdapterManager1.UpdateAll(sNMPDataSet);
                sNMPDataSet.EnforceConstraints = true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            save();
            this.Close();
        }

        /// <summary>
        /// Escapes text for use inside a DataView LIKE pattern in single quotes. The wildcards and
        /// brackets are wrapped in brackets and a quote is doubled, so "50%'x" becomes "50[%]''x".
        /// A null input gives an empty string.
        /// </summary>
        private static string EscapeRowFilterLike(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value ?? "")
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%') escaped.Append('[').Append(ch).Append(']');
                else if (ch == '\'') escaped.Append("''");
                else escaped.Append(ch);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Filters the result grid to rows whose OID or VALUE contains the filter text anywhere; an
        /// empty box removes the filter.
        /// </summary>
        private void evtFilterTextChanged(object sender, EventArgs e)
        {
            if (txtFilter.TextLength > 0)
            {
                string filterText = EscapeRowFilterLike(txtFilter.Text);
                bsSNMPContainer.Filter = "OID like '%" + filterText + "%' or VALUE like '%" + filterText + "%' ";
            }
            else
            {
                bsSNMPContainer.RemoveFilter();
            }
        }

        private void evtCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (e.RowIndex >= 0)//Alles bis auf Header Zeile
            {
                // Changing dgDynamic repaints the template grid so that dgvSNMPTemp_CellFormatting
                // recomputes the lock state of dgLFROM and dgLTO for the new value.
                if (e.ColumnIndex == grid.Columns["dgDynamic"].Index)
                {
                    dgvSNMPTemp.Refresh();
                }
            }
        }

        /// <summary>
        /// Removes selected template rows only when their dgSPID is below 0 or above 99999. Rows
        /// with an ID from 0 to 99999 are skipped, and a null ID counts as 0. For example, -3 is
        /// removed and 42 is kept. The removal reaches the database only on the next save().
        /// </summary>
        private void btnDeleteTemplate_Click(object sender, EventArgs e)
        {
            if (dgvSNMPTemp.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvSNMPTemp.SelectedRows)
                {
                    if ((int)(row.Cells["dgSPID"].Value ?? 0) <= 99999 && (int)(row.Cells["dgSPID"].Value ?? 0) >= 0) continue;

                    dgvSNMPTemp.Rows.Remove(row);
                }
            }
            dgvSNMPTemp.EndEdit();
        }

        /// <summary>
        /// Same rule as btnDeleteTemplate_Click, applied to value-check rows and their dgSVID.
        /// </summary>
        private void btnDeleteValueCheck_Click(object sender, EventArgs e)
        {
            if (dgvSNMPTempVal.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvSNMPTempVal.SelectedRows)
                {
                    if ((int)(row.Cells["dgSVID"].Value ?? 0) <= 99999 && (int)(row.Cells["dgSVID"].Value ?? 0) >= 0) continue;

                    dgvSNMPTempVal.Rows.Remove(row);
                }
            }
            dgvSNMPTempVal.EndEdit();
        }

        /// <summary>
        /// Version value 3 shows the user and security controls and enables GetBulk. Any other
        /// value hides them and disables GetBulk. A null or non-int SelectedValue makes the cast
        /// throw, and the catch also falls back to the non-v3 layout.
        /// </summary>
        private void evtSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((int)cbSNMPVersion.SelectedValue == 3)
                {
                    SNMPVersionCheckSetttings(true);
                }
                else
                {
                    SNMPVersionCheckSetttings(false);
                    if ((int)cbSNMPVersion.SelectedValue == 0)
                    {
                        btnGetBulk.Enabled = false;
                    }
                }
            }
            catch
            {
                SNMPVersionCheckSetttings(false);
            }
        }

        /// <summary>
        /// true shows the user, authentication, password, privacy and key controls and hides the
        /// community. false does the reverse and disables GetBulk.
        /// </summary>
        private void SNMPVersionCheckSetttings(bool visibility)
        {
            btnGetBulk.Enabled = visibility;
            lblComunity.Visible = txtCommunity.Visible = !visibility;

            lblUsername.Visible = txtUsername.Visible = visibility;
            lblAuth.Visible = cbAuth.Visible = panAuth.Visible = visibility;
            lblPassword.Visible = txtPassword.Visible = visibility;
            lblPrivacy.Visible = cbPrivacy.Visible = panPrivacy.Visible = visibility;
            lblKey.Visible = txtKey.Visible = visibility;
            // With the v3 controls shown, an authentication value other than 0 enables password
            // and privacy, and the key is enabled only when privacy is non-zero as well. Without
            // authentication, all three stay visible but disabled.
            if (visibility)
            {
                if (cbAuth.SelectedValue != null && (int)cbAuth.SelectedValue != 0)
                {
                    lblPassword.Visible = lblPassword.Enabled = txtPassword.Visible = txtPassword.Enabled = panAuth.Visible = visibility;//auth
                    lblPrivacy.Visible = lblPrivacy.Enabled = cbPrivacy.Visible = cbPrivacy.Enabled = panPrivacy.Visible = visibility;//priv
                    if (cbPrivacy.SelectedValue != null && (int)cbPrivacy.SelectedValue != 0)
                    {
                        lblKey.Visible = lblKey.Enabled = txtKey.Visible = txtKey.Enabled = true;//priv
                    }
                    else
                    {
                        lblKey.Enabled = txtKey.Enabled = false;
                    }
                }
                else
                {
                    lblPassword.Enabled = txtPassword.Enabled = false;
                    lblPrivacy.Enabled = cbPrivacy.Enabled = false;
                    lblKey.Enabled = txtKey.Enabled = false;
                }
            }
        }

        private void evtOIDChanged(object sender, EventArgs e)
        {
            // An OID edit also makes the next GETNEXT click clear the table and start at cbOID.
            getSNMP.lastOID = ""; //kein getnext start mehr möglich sobald sich die OID ändert
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
        }

        /// <summary>
        /// Handles clicks on the Test and Edit buttons in the template grid. Test builds an
        /// in-memory node, one SNMP row and its value checks from the grid, shows them in
        /// FormSNMPInfo and then polls the OID once more to colour the Test cell. Edit opens
        /// FormSNMPEdit on the current template row.
        /// </summary>
        private void evtDgvSNMPTemplatClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvSNMPTemp.Columns["Test"].Index)
            {

                this.Cursor = Cursors.WaitCursor;
                getSNMP.setTarget(IPAddress.Parse(txtTarget.Text), (int)numPort.Value, 2000, 3);
                getSNMP.Agent(txtCommunity.Text, (SnmpVersion)cbSNMPVersion.SelectedValue, 0, (AuthenticationDigests)(cbAuth.SelectedValue ?? 0), (PrivacyProtocols)(cbPrivacy.SelectedValue ?? 0), txtUsername.Text ?? "", txtPassword.Text, txtKey.Text);

                string Add = "";
                string testOID = dgvSNMPTemp.Rows[e.RowIndex].Cells["dgOID"].Value.ToString();

                // For a MAC-type template the user is asked for a MAC, which is appended to the
                // OID after a dot. If the dialog is cancelled, the bare template OID is tested.
                if (dgvSNMPTemp.Rows[e.RowIndex].Cells["dgDynamic"].Value.ToString() == scDynamic.MAC && scInput.MACInput("MAC-Adresse", "Bitte geben Sie die zu suchende MAC-Adresse ein:", ref Add) == System.Windows.Forms.DialogResult.OK)
                {
                    testOID = testOID + "." + Add;
                }

                // None of these rows are added to the form's datasets. NodeID, TEMPID and NodeID
                // on the values are set to 0 for the test.
                NodeWatchDataSet.tbl_NodesDataTable tblNodeTest = new NodeWatchDataSet.tbl_NodesDataTable();
                DataRow rwNodeTest = tblNodeTest.NewRow();
                rwNodeTest["Nodename"] = "OID Test";
                rwNodeTest["NodeID"] = 0;
                rwNodeTest["SNMPPort"] = numPort.Value;
                rwNodeTest["SNMPAuth"] = 0;
                rwNodeTest["SNMPVersion"] = cbSNMPVersion.SelectedValue;
                rwNodeTest["ReadCommunity"] = txtCommunity.Text;
                rwNodeTest["WriteCommunity"] = txtCommunity.Text;
                rwNodeTest["SNMPAuthHash"] = cbAuth.SelectedValue ?? 0;
                rwNodeTest["SNMPEncryption"] = cbPrivacy.SelectedValue ?? 0;

                SNMPDataSet.tbl_SNMPDataTable tblSNMPTest = new SNMPDataSet.tbl_SNMPDataTable();
                DataRow rwSNMPTest = tblSNMPTest.NewRow();
                SNMPDataSet.tbl_SNMP_ValueDataTable tblSNMPValuesTest = new SNMPDataSet.tbl_SNMP_ValueDataTable();

                scSNMPTools.moveTemplateToSNMP((dgvSNMPTemp.Rows[e.RowIndex].DataBoundItem as DataRowView).Row, ref rwSNMPTest);
                rwSNMPTest["NodeID"] = 0;
                rwSNMPTest["TEMPID"] = 0;
                tblSNMPTest.Rows.Add(rwSNMPTest);

                dgvSNMPTempVal.EndEdit();
                foreach (DataGridViewRow dgv in dgvSNMPTempVal.Rows)
                {
                    if (!dgv.IsNewRow)
                    {
                        DataRow rwSNMPValuesTest = tblSNMPValuesTest.NewRow();
                        // Each value check is linked to the test SNMP row through its SNMPID. Rows
                        // not yet committed in the value grid are skipped via IsNewRow after
                        // EndEdit.
                        rwSNMPValuesTest["SNMPIDFK"] = rwSNMPTest["SNMPID"];
                        rwSNMPValuesTest["NodeID"] = 0;
                        rwSNMPValuesTest["COMPARE"] = dgv.Cells["dgCOMPARE"].Value;
                        rwSNMPValuesTest["FROM"] = dgv.Cells["dgFROM"].Value;
                        rwSNMPValuesTest["TO"] = dgv.Cells["dgTO"].Value;
                        rwSNMPValuesTest["DESC"] = dgv.Cells["dgDESC"].Value;
                        rwSNMPValuesTest["STATE"] = dgv.Cells["dgvVSTATE"].Value;
                        tblSNMPValuesTest.Rows.Add(rwSNMPValuesTest);
                    }
                }
                this.Cursor = Cursors.WaitCursor;
                FormSNMPInfo f = new FormSNMPInfo("TEST OID: " + testOID, IPAddress.Parse(txtTarget.Text), rwNodeTest, tblSNMPTest, tblSNMPValuesTest, Add, "", 0, txtUsername.Text, txtPassword.Text,txtKey.Text);
                f.ShowDialog();
                this.Cursor = Cursors.Default;
                f.Dispose();

                clSNMP.RequestType type = clSNMP.RequestType.Get;

                // RANGE templates are tested with a GetRange request bounded by dgLFROM and dgLTO;
                // every other kind uses a plain Get.
                if (dgvSNMPTemp.Rows[e.RowIndex].Cells["dgDynamic"].Value.ToString() == scDynamic.RANGE)
                {
                    type = clSNMP.RequestType.GetRange;
                }
                bool err = getSNMP.request(testOID, dgvSNMPTemp.Rows[e.RowIndex].Cells["dgLFROM"].Value.ToString(), dgvSNMPTemp.Rows[e.RowIndex].Cells["dgLTO"].Value.ToString(), type, (SnmpVersion)cbSNMPVersion.SelectedValue, (scConvert.Rule)dgvSNMPTemp.Rows[e.RowIndex].Cells["dgConvertRul"].Value,0);
                getSNMP.closeTarget();

                // A positive ErrorStatus counts as failure even when request returned true. The
                // cell turns light green on success and light coral on failure, with matching
                // selection colours.
                if (getSNMP.ErrorStatus>0) err = false;
                dgvSNMPTemp.Rows[e.RowIndex].Cells["Test"].Style.BackColor = err ? Color.LightGreen : Color.LightCoral;
                dgvSNMPTemp.Rows[e.RowIndex].Cells["Test"].Style.ForeColor = err ? Color.Black : Color.Black;
                dgvSNMPTemp.Rows[e.RowIndex].Cells["Test"].Style.SelectionBackColor = err ? Color.DarkGreen : Color.Coral;
                dgvSNMPTemp.Rows[e.RowIndex].Cells["Test"].Style.SelectionForeColor = err ? Color.White : Color.White;
                this.Cursor = Cursors.Default;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == dgvSNMPTemp.Columns["Edit"].Index)
            {
                FormSNMPEdit f = new FormSNMPEdit();
                f.init(tbl_SNMP_TemplateBindingSource.Current as DataRowView, dgvSNMPTempVal, tbl_SNMP_TempValBindingSource);
                f.ShowDialog();
                f.Close();
                f.Dispose();
            }
        }

        private void btnExportValues_Click(object sender, EventArgs e)
        {
            saveFileDialog1.ShowDialog();
        }

        private void btnImportValues_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// The schema is written with the data, so a later import restores the column types,
        /// including the bool IsHexString that the import casts.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tblSNMPContainer.WriteXml(saveFileDialog1.FileName, XmlWriteMode.WriteSchema);
            this.Cursor = Cursors.Default;
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The table is emptied before ReadXml, so it holds only the file's rows. SNAP is
            // rebuilt below from all rows in the table.
            tblSNMPContainer.Clear();
            tblSNMPContainer.ReadXml(openFileDialog1.FileName);
            getSNMP.SNAP.Clear();

            // Rows flagged as hex strings get their decoded text back; a DBNull flag counts as
            // false.
            foreach (DataRow s in tblSNMPContainer.Rows)
            {
                if (s["IsHexString"] != DBNull.Value && (bool)s["IsHexString"])
                {
                    s["OctettString"] = s["Value"].ToString().HEXtoASCII();
                }
            }

            foreach (DataRow s in tblSNMPContainer.Rows)
            {
                clSNMP.Result result = new clSNMP.Result();

                // The MAC column is recomputed from the OID. result.OID briefly holds the MAC but
                // is overwritten on the next line, so the SNAP entry keeps the raw OID.
                s["MAC"] = result.OID = s["OID"].ToString().ObjectToMAC(' ').ToUpper();
                result.OID = s["OID"].ToString();
                result.Value = s["Value"].ToString();
                // int.Parse throws when a row's TypeVal is empty or not a number, which stops the
                // import part way through.
                result.TypeVal = int.Parse(s["TypeVal"].ToString());
                result.TypeName = s["Type"].ToString();
                result.IsHexString = s["IsHexString"] != DBNull.Value && (bool)s["IsHexString"];
                // When the file has duplicate OIDs, the first row wins in SNAP, while the table
                // keeps all of them.
                if (!getSNMP.SNAP.ContainsKey(s["OID"].ToString()))
                {
                    getSNMP.SNAP.Add(s["OID"].ToString(), result);
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds the template filter from the device fields. Each active field adds an "and …"
        /// clause, and Substring(4) removes the leading "and ". For example, manufacturer value 3
        /// and label "CPU" give "MFIDFK = 3 and AREA like '%CPU%' ". A "-" in manufacturer, device
        /// type or model counts as no filter, but not in the label.
        /// </summary>
        private void evtFilter(object sender, EventArgs e)
        {
            string Filter = string.Empty;
            if (cbManufacturer.Text.Trim() != string.Empty && cbManufacturer.Text.Trim() != "-") Filter += "and MFIDFK = " + (cbManufacturer.SelectedValue ?? "0") + " ";
            if (cbDeviceType.Text.Trim() != string.Empty && cbDeviceType.Text.Trim() != "-") Filter += "and DTIDFK = " + (cbDeviceType.SelectedValue ?? "0") + " ";
            if (txtModell.Text.Trim() != string.Empty && txtModell.Text.Trim() != "-") Filter += "and MODELL like '%" + EscapeRowFilterLike(txtModell.Text) + "%' ";
            if (txtLabel.Text.Trim() != string.Empty) Filter += "and AREA like '%" + EscapeRowFilterLike(txtLabel.Text) + "%' ";
            if (Filter != string.Empty)
            {
                Filter = Filter.Substring(4);
                tbl_SNMP_TemplateBindingSource.Filter = Filter;
            }
            else
            {
                tbl_SNMP_TemplateBindingSource.RemoveFilter();
            }
        }

        private void evt_cbNewValueCheck(object sender, EventArgs e)
        {
            scComboBox.CheckValue(sender);
        }

        private void evt_cbLeave(object sender, EventArgs e)
        {
            scComboBox.CheckValue(sender);
        }

        /// <summary>
        /// Toggles the device type, manufacturer and model columns of the template grid together.
        /// The button turns pale green while the columns are visible.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            if (dgDTIDFK.Visible)
            {
                dgDTIDFK.Visible = false;
                dgMFIDFK.Visible = false;
                dgMODELL.Visible = false;
                ((Button)sender).BackColor = SystemColors.ControlLight;
            }
            else
            {
                dgDTIDFK.Visible = true;
                dgMFIDFK.Visible = true;
                dgMODELL.Visible = true;
                ((Button)sender).BackColor = Color.PaleGreen;
            }
        }
    }

}
