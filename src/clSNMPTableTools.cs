using System.Linq;
using System.Data;
using System.Net.NetworkInformation;
using MailKit;
using System.Data.SqlTypes;
using static NodeWatch.scSNMPTools;
using NodeWatch.NodeWatchDataSetTableAdapters;
using NodeWatch.SNMPDataSetTableAdapters;


namespace NodeWatch
{
    /// <summary>
    /// Class that adds ability to manipulate DataTables & Datasets holding SNMP Values and Templates
    /// Gives ability to load and update template-sets for SNMP
    /// 
    /// orig: 10/1/2020
    /// </summary>
    public class clSNMPTableTools
    {
        // data holder for tbl_SNMP_ tables
        NodeWatchDataSetTableAdapters.tbl_SNMPTableAdapter tbl_SNMPTableAdapter;
        /// <summary>
        /// One adapter per target table; both are created in the constructor only after the
        /// template cache has been filled.
        /// </summary>
        NodeWatchDataSetTableAdapters.tbl_SNMP_ValueTableAdapter tbl_SNMP_ValueTableAdapter;
        
        // data holder for tbl_SNMP_Template & tbl_SNMP_TempVal
        SNMPDataSet sNMPDataSet = new SNMPDataSet();
        /// <summary>
        /// Template adapters fill sNMPDataSet, which acts as a cache that only refreshSNMPTempTable
        /// reloads.
        /// </summary>
        SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter tbl_SNMP_TemplateTableAdapter = new SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter();
        SNMPDataSetTableAdapters.tbl_SNMP_TempValTableAdapter tbl_SNMP_TempValTableAdapter = new SNMPDataSetTableAdapters.tbl_SNMP_TempValTableAdapter();

        /// <summary>
        /// The template cache is loaded here, so constructing this class hits the database once for
        /// both template tables.
        /// </summary>
        public clSNMPTableTools()
        {
            sNMPDataSet.DataSetName = "SNMPDataSet";
            sNMPDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // Must run before any update method, since those all scan
            // sNMPDataSet.tbl_SNMP_Template and read its child rows.
            refreshSNMPTempTable(); // fill the sNMPDataSet with template info
            tbl_SNMP_ValueTableAdapter = new NodeWatchDataSetTableAdapters.tbl_SNMP_ValueTableAdapter();
            tbl_SNMPTableAdapter = new NodeWatchDataSetTableAdapters.tbl_SNMPTableAdapter();
        }

        /// <summary>
        /// loads the SNMP primary tables from the database and updates those with templates
        /// </summary>
        /// <param name="nodeWatchDataSet1"></param>
        public void load_SNMP_Tables(NodeWatchDataSet nodeWatchDataSet1)
        {
            // we're really doing this only because the template rows can contain a new "Node" rows
            // as such, we need to fill the tables independently and turn off the constraints.
            nodeWatchDataSet1.EnforceConstraints = false;
            // The first fill clears the table, the second appends, so both result sets end up side
            // by side in tbl_SNMP.
            tbl_SNMPTableAdapter.ClearBeforeFill = true;
            // Cleared explicitly too, so rows added by earlier template expansion do not survive a
            // reload.
            nodeWatchDataSet1.tbl_SNMP.Clear();
            tbl_SNMPTableAdapter.FillWithoutTemplate(nodeWatchDataSet1.tbl_SNMP);
            // Turned off so FillTemplates adds to the rows just loaded instead of replacing them.
            tbl_SNMPTableAdapter.ClearBeforeFill = false;
            tbl_SNMPTableAdapter.FillTemplates(nodeWatchDataSet1.tbl_SNMP);

            // same thing for the Values table
            tbl_SNMP_ValueTableAdapter.ClearBeforeFill = true;
            // Same clear-then-append sequence as tbl_SNMP, so direct and template thresholds sit
            // in one table.
            nodeWatchDataSet1.tbl_SNMP_Value.Clear();
            tbl_SNMP_ValueTableAdapter.FillValueWithoutTemplate(nodeWatchDataSet1.tbl_SNMP_Value);
            tbl_SNMP_ValueTableAdapter.ClearBeforeFill = false;
            tbl_SNMP_ValueTableAdapter.FillTemplateValues(nodeWatchDataSet1.tbl_SNMP_Value);
            
            // now find any rows without SNMP tables to be replaced with the templates if any exists
            // go backwards, in case we add a "template set"
            tbl_SNMPTableAdapter.FillByTempGroup(nodeWatchDataSet1.tbl_SNMP);
            // Walks backwards because expansion appends rows; new rows land past the start index
            // and are never visited again.
            for (int i = nodeWatchDataSet1.tbl_SNMP.Rows.Count - 1; i >= 0; i--)
            {
                // A row with TEMPLATE above zero is treated as a group, even if TEMPID is also
                // set; TEMPID is only checked when TEMPLATE is zero or null.
                DataRow row1 = nodeWatchDataSet1.tbl_SNMP.Rows[i];
                
                // if this item is a template group, add the rows of the template set,
                // if it's a single template, add the values of that template
                if (((int?)row1["TEMPLATE"] ?? 0) > 0)
                {
                    // Appends one query row per template in the group, each with its own threshold
                    // rows.
                    updateSNMPTempGroup(row1, nodeWatchDataSet1.tbl_SNMP, nodeWatchDataSet1.tbl_SNMP_Value);
                }
                else if (((int?)row1["TEMPID"] ?? 0) > 0)
                {
                    // Adds threshold rows only; the query row itself is left unchanged.
                    updateSNMPTempRow(row1, nodeWatchDataSet1.tbl_SNMP, nodeWatchDataSet1.tbl_SNMP_Value);
                }
            }
        }

        /// <summary>
        /// Both template tables are fully replaced; constraints are off so child value rows can
        /// load even when parent keys do not match.
        /// </summary>
        public void refreshSNMPTempTable() 
        {
            // we're only doing this when the Node refreshes, so no need for the other fillwith..methods
            sNMPDataSet.EnforceConstraints = false;
            tbl_SNMP_TemplateTableAdapter.ClearBeforeFill = true;
            tbl_SNMP_TemplateTableAdapter.Fill(sNMPDataSet.tbl_SNMP_Template);
            tbl_SNMP_TempValTableAdapter.ClearBeforeFill = true;
            tbl_SNMP_TempValTableAdapter.Fill(sNMPDataSet.tbl_SNMP_TempVal);
        }

        /// <summary>
        /// Copies a Template Set dataRow to SNMP DataRow + row it's valued from, 
        /// support method that makes it possibel to move groups using linq and "forEach"
        /// </summary>
        /// <param name="TEMProw"></param>
        /// <param name="SNMProw"></param>
        public void moveTemplateToSNMP(DataRow TEMProw, ref DataRow SNMProw) 
        {
            // this is a straight mapping from one table to another, there are less fields in the template than the actual table, assign proper NULLs
            scSNMPTools.moveTemplateToSNMP(TEMProw, ref SNMProw);
        }

        /// <summary>
        /// Updates single SNMP entries with template information (valued version of the template)
        /// </summary>
        /// <param name="NodeID"></param>
        /// <param name="tbl_SNMP"></param>
        /// <param name="tbl_SNMP_Value"></param>
        /// <param name="QueryGroup"></param>
        public void updateSNMPTemplate(int NodeID, DataTable tbl_SNMP, DataTable tbl_SNMP_Value, int QueryGroup = -1)
        {
            // reverse process to the list since we're changing the list and it will now become a rather long template-set..
            for (int i = tbl_SNMP.Rows.Count - 1; i >= 0; i--)
            {
                // Unlike load_SNMP_Tables, TEMPID and TEMPLATE are cast straight to int here, so a
                // DBNull in either column throws.
                DataRow row1 = tbl_SNMP.Rows[i];

                // if this item is a template group, iterate the template table and create rows for those too
                // (make sure the parameters TEMPLATE is the same, otherwise we'll get duplicates to the view)
                if ((int)row1["TEMPID"] == 0 && (int)row1["TEMPLATE"] != 0)
                {
                    // Linear scan; every template row whose TEMPLATE matches is appended, so a
                    // group of n templates adds n rows.
                    foreach (DataRow tRow in sNMPDataSet.tbl_SNMP_Template.Rows) 
                    {
                        // the TEMPLATE values are compared as strings on both sides
                        if ((row1["TEMPLATE"].ToString() == tRow["TEMPLATE"].ToString() && QueryGroup == -1) || (row1["TEMPLATE"].ToString() == tRow["TEMPLATE"].ToString() && (int)tRow["QGROUP"] == QueryGroup))
                        { // this builds the Template (so we need all the columns from both the SNMP table and the Template-Sets)
                            // note: we are sure only one version of each group can be loaded, so no need to check for duplicates
                            DataRow newRow = tbl_SNMP.NewRow();
                            // The copy also carries the template's TEMPLATE value, so the new row
                            // keeps its group id; TEMPID is set to 0 afterwards.
                            moveTemplateToSNMP(tRow, ref newRow);
                            // some values are "overwritten", set them again
                            newRow.BeginEdit();
                            // NodeID is the method argument, not the value from row1, so every
                            // expanded row belongs to the caller's node.
                            newRow["NodeID"] = NodeID.ToString();
                            newRow["TEMPID"] = 0;
                            newRow.EndEdit();
                            // SNMPID is read only after Add, so it depends on the value the new
                            // row holds once it is in tbl_SNMP.
                            tbl_SNMP.Rows.Add(newRow);
                            // Accepting changes marks generated rows as Unchanged, so an adapter
                            // Update will not insert them into the database.
                            newRow.AcceptChanges();

                            // now iterate all the children (should be the same for all tmp-rows so they dont really have to be here)
                            foreach (DataRow TempVal in tRow.GetChildRows("FK_tbl_SNMP_Template_tbl_SNMP_TempVal"))
                            {
                                // Each template threshold becomes one value row, linked back to
                                // the query row through SNMPIDFK.
                                DataRow newValRow = tbl_SNMP_Value.NewRow();
                                newValRow.BeginEdit();
                                newValRow["NodeID"] = NodeID.ToString();
                                // ToString turns DBNull into an empty string, so missing template
                                // values end up as "" and not as null.
                                newValRow["TMPVID"] = TempVal["SVID"].ToString(); // used in some cases to make up composite oids
                                newValRow["SNMPIDFK"] = newRow["SNMPID"].ToString();
                                newValRow["COMPARE"] = TempVal["COMPARE"].ToString();
                                newValRow["FROM"] = TempVal["FROM"].ToString();
                                newValRow["TO"] = TempVal["TO"].ToString();
                                newValRow["DESC"] = TempVal["DESC"].ToString();
                                newValRow["STATE"] = TempVal["STATE"].ToString();
                                newValRow.EndEdit();
                                tbl_SNMP_Value.Rows.Add(newValRow);
                                newValRow.AcceptChanges();
                            }
                        }
                    }
                }
                // if it's just a single template, move it's values over to the SNMP row
                else if ((int)row1["TEMPID"] != 0)
                {
                    // find the corresponding template rows and insert the info into the one SNMP..
                    DataRow tRow = sNMPDataSet.tbl_SNMP_Template.Rows.Find((int)row1["TEMPID"]);
                    // An unknown TEMPID is skipped without error, and the row keeps its own
                    // values.
                    if (tRow != null)
                    {
                        row1.BeginEdit();
                        moveTemplateToSNMP(tRow, ref row1);
                        // TEMPLATE is cleared after the copy so the row is not later treated as a
                        // group, since the copy brought in the template's group id.
                        row1["TEMPLATE"] = 0;
                        row1.EndEdit();
                        // The merged row is marked Unchanged, so the copied template fields are
                        // not written back to tbl_SNMP.
                        row1.AcceptChanges();             
                       
                        // now make composite oids and other stuff we did not have in the SNMP query tables
                        foreach (DataRow TempVal in tRow.GetChildRows("FK_tbl_SNMP_Template_tbl_SNMP_TempVal"))
                        {
                            DataRow newValRow = tbl_SNMP_Value.NewRow();
                            newValRow.BeginEdit();
                            newValRow["NodeID"] = NodeID.ToString();
                            newValRow["TMPVID"] = TempVal["SVID"].ToString(); // used in some cases to make up composite oids
                            newValRow["SNMPIDFK"] = row1["SNMPID"].ToString();
                            newValRow["COMPARE"] = TempVal["COMPARE"].ToString();
                            newValRow["FROM"] = TempVal["FROM"].ToString();
                            newValRow["TO"] = TempVal["TO"].ToString();
                            newValRow["DESC"] = TempVal["DESC"].ToString();
                            newValRow["STATE"] = TempVal["STATE"].ToString();
                            newValRow.EndEdit();
                            tbl_SNMP_Value.Rows.Add(newValRow);
                            newValRow.AcceptChanges();
                        }
                    }
                }
            }
        }
    

        /// <summary>
        /// if the group or row comes from a template-set, then update the SNMP values with the actual template set information
        /// note: table row still must have the TEMPLATE and TEMPID fields populated (can be taken from the NodeWatch.tbl_SNMP table)
        /// </summary>
        public void updateSNMPTempGroup(DataRow row, DataTable tbl_SNMP, DataTable tbl_SNMP_Value) {
            
            // Only group rows are expanded: TEMPID 0 and a nonzero TEMPLATE. Other rows leave both
            // tables untouched.
            if ((int)row["TEMPID"] == 0 && (int)row["TEMPLATE"] != 0)
            {
                foreach (DataRow tRow in sNMPDataSet.tbl_SNMP_Template.Rows)
                {
                    // Matches on TEMPLATE only, with no QGROUP filter, so every query group in the
                    // template is added.
                    if (row["TEMPLATE"].ToString() == tRow["TEMPLATE"].ToString())
                    {
                        // The original group row stays in the table; expanded rows are added next
                        // to it.
                        DataRow newRow = tbl_SNMP.NewRow();
                        moveTemplateToSNMP(tRow, ref newRow);
                        newRow.BeginEdit();
                        // NodeID comes from the group row, so this works without the caller
                        // passing a node id.
                        newRow["NodeID"] = row["NodeID"].ToString();
                        newRow["TEMPID"] = 0;
                        newRow.EndEdit();
                        tbl_SNMP.Rows.Add(newRow);
                        newRow.AcceptChanges();

                        // now iterate all the children (should be the same for all tmp-rows so they dont really have to be here)
                        foreach (DataRow TempVal in tRow.GetChildRows("FK_tbl_SNMP_Template_tbl_SNMP_TempVal"))
                        {
                            DataRow newValRow = tbl_SNMP_Value.NewRow();
                            newValRow.BeginEdit();
                            newValRow["NodeID"] = row["NodeID"].ToString();
                            newValRow["TMPVID"] = TempVal["SVID"].ToString(); // used in some cases to make up composite oids
                            newValRow["SNMPIDFK"] = newRow["SNMPID"].ToString();
                            newValRow["COMPARE"] = TempVal["COMPARE"].ToString();
                            newValRow["FROM"] = TempVal["FROM"].ToString();
                            newValRow["TO"] = TempVal["TO"].ToString();
                            newValRow["DESC"] = TempVal["DESC"].ToString();
                            newValRow["STATE"] = TempVal["STATE"].ToString();
                            newValRow.EndEdit();
                            tbl_SNMP_Value.Rows.Add(newValRow);
                            newValRow.AcceptChanges();
                        }
                    }
                }

            }
        
        }

        /// <summary>
        /// Update a single instance based on the XREF template ids
        /// </summary>
        /// <param name="row"></param>
        /// <param name="tbl_SNMP"></param>
        /// <param name="tbl_SNMP_Value"></param>
        public void updateSNMPTempRow(DataRow row, DataTable tbl_SNMP, DataTable tbl_SNMP_Value)
        {
            // let's update
            if ((int)row["TEMPID"] > 0)
            {
                // Matches TEMPID against the template key SPID as strings; for example TEMPID 7
                // matches SPID 7.
                foreach (DataRow tRow in sNMPDataSet.tbl_SNMP_Template.Rows)
                {
                    // No break, so if several template rows share the same SPID text, their
                    // thresholds are all added.
                    if (row["TEMPID"].ToString() == tRow["SPID"].ToString())
                    {
                        // now iterate the Value fields
                        foreach (DataRow TempVal in tRow.GetChildRows("FK_tbl_SNMP_Template_tbl_SNMP_TempVal"))
                        {
                            // Only value rows are created; the caller's row must already hold the
                            // query fields.
                            DataRow newValRow = tbl_SNMP_Value.NewRow();
                            newValRow.BeginEdit();
                            newValRow["NodeID"] = row["NodeID"].ToString();
                            newValRow["TMPVID"] = TempVal["SVID"].ToString(); // used in some cases to make up composite oids
                            // Value rows point to the existing row's SNMPID, so no new query row
                            // is needed.
                            newValRow["SNMPIDFK"] = row["SNMPID"].ToString();
                            newValRow["COMPARE"] = TempVal["COMPARE"].ToString();
                            newValRow["FROM"] = TempVal["FROM"].ToString();
                            newValRow["TO"] = TempVal["TO"].ToString();
                            newValRow["DESC"] = TempVal["DESC"].ToString();
                            newValRow["STATE"] = TempVal["STATE"].ToString();
                            newValRow.EndEdit();
                            tbl_SNMP_Value.Rows.Add(newValRow);
                            newValRow.AcceptChanges();
                        }
                    }
                }
            }
        }
    }
}
