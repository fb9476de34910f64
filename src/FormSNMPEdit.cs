/*
 * Edits one SNMP template row that the caller passes in as a DataRowView. The constructor styles
 * the form, and init must then be called before the form is shown. init copies the caller's grid
 * columns and binds the value grid to the caller's BindingSource, fills the lookup tables behind
 * the combo boxes and copies each field of the row into its control. btnOK_Click writes every
 * control back into the same DataRowView and closes the form. Nothing in that path writes to the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NodeWatch.SNMPDataSetTableAdapters;


namespace NodeWatch
{
    public partial class FormSNMPEdit : Form
    {
        /// <summary>
        /// The row being edited; init sets it and btnOK_Click writes into it, so the caller sees
        /// the changes in its own data.
        /// </summary>
        private DataRowView snmpDRV;
        /// <summary>
        /// Numeric form of VALUE2. float.TryParse leaves 0 when the text does not parse, so "abc"
        /// is stored as 0.
        /// </summary>
        private float Value2;
        /// <summary>
        /// Assigned in InitializeComponent and registered there with tableAdapterManager, the only
        /// adapter that manager holds.
        /// </summary>
        SNMPDataSetTableAdapters.tbl_SNMP_TemplateTableAdapter tbl_SNMP_TemplateTableAdapter;

        // DataAdapter for selection Manufac
        SNMPDataSetTableAdapters.DIM_ManufacturerTableAdapter DIM_ManufacturerTableAdapter = new
                                                          SNMPDataSetTableAdapters.DIM_ManufacturerTableAdapter();

        /// <summary>
        /// These lookup adapters are used only in init, to fill the tables behind the combo boxes.
        /// </summary>
        SNMPDataSetTableAdapters.DIM_DeviceTypeTableAdapter DIM_DeviceTypeTableAdapter = new
                                                          SNMPDataSetTableAdapters.DIM_DeviceTypeTableAdapter();
        SNMPDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter DIM_SNMPTempGroupTableAdapter = new
                                                          SNMPDataSetTableAdapters.DIM_SNMPTempGroupTableAdapter();
        SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter DIM_SNMPQueryGroupTableAdapter = new
                                                          SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter();

        public FormSNMPEdit()
        {
            // Must run first; every control field is null until InitializeComponent creates it.
            InitializeComponent();

            // The label checkboxes start unchecked here; init then sets the row's real values with
            // setValue.
            lblActiveCheckBox.asCheckBox(false);    // init checkbox label
            lblInfoCheckBox.asCheckBox(false);
            lblAsColumnCheckBox.asCheckBox(false);
            foreach (Control c in this.panelBody.Controls)
            {
                // Only controls of exact type Label that sit directly in panelBody and whose Name
                // contains "Label" (case-sensitive) are underlined. For example, aREALabel
                // qualifies, but activelbl does not, and dTIDFKLabel is skipped because it sits
                // inside panel1.
                if (c.GetType() == typeof(Label) && ((Label)c).Name.Contains("Label"))
                {
                    c.Underline(scSettings.ColorUnderline);
                }
            }

            scSettings.init(this.panelTitle);       // set title
        }

        /// <summary>
        /// dgv supplies column layout and styles, and bs supplies the rows for dgvSNMPValue;
        /// SNMPdrv must be a row whose columns include every name read below.
        /// </summary>
        public void init(DataRowView SNMPdrv, DataGridView dgv, BindingSource bs)
        {
            // SNMPValue anpassen

            this.dgvSNMPValue.EnableHeadersVisualStyles = false;
            this.dgvSNMPValue.RowsDefaultCellStyle = dgv.RowsDefaultCellStyle;
            this.dgvSNMPValue.RowHeadersDefaultCellStyle = dgv.RowHeadersDefaultCellStyle;
            this.dgvSNMPValue.ColumnHeadersDefaultCellStyle = dgv.ColumnHeadersDefaultCellStyle;

            foreach (DataGridViewColumn dgc in dgv.Columns)
            {
                // Columns are cloned because a column object can belong to only one DataGridView
                // at a time.
                this.dgvSNMPValue.Columns.Add((DataGridViewColumn)dgc.Clone());
            }
            this.dgvSNMPValue.CellFormatting += clSNMPFormat.dgvSNMPTempVal_CellFormatting;
            this.dgvSNMPValue.DataSource = bs;                 // Secondary binding

            snmpDRV = SNMPdrv;
            // Reset so that a failed parse below leaves 0 rather than an earlier value.
            Value2 = 0;

            // Create combo box list
            this.sNMPDataSet.DIM_DeviceType.Clear();
            this.DIM_DeviceTypeTableAdapter.ClearBeforeFill = false;
            // Adds a placeholder row with id 0 and display '-' before Fill. Because
            // ClearBeforeFill is false, Fill keeps it, giving the combo an entry for id 0, the
            // default used below when the row has no device type.
            this.sNMPDataSet.DIM_DeviceType.Rows.Add(new object[] { 0, '-' });
            this.DIM_DeviceTypeTableAdapter.Fill(this.sNMPDataSet.DIM_DeviceType);

            this.cbDeviceType.DisplayMember = "DeviceType";
            this.cbDeviceType.ValueMember = "DTID";
            this.cbDeviceType.DataSource = this.sNMPDataSet.DIM_DeviceType;


            this.sNMPDataSet.DIM_Manufacturer.Clear();
            this.DIM_ManufacturerTableAdapter.ClearBeforeFill = false;
            this.sNMPDataSet.DIM_Manufacturer.Rows.Add(new object[] { 0, '-' });
            this.DIM_ManufacturerTableAdapter.Fill(this.sNMPDataSet.DIM_Manufacturer);

            this.cbManufacturer.DisplayMember = "Manufacturer";
            this.cbManufacturer.ValueMember = "MFID";
            this.cbManufacturer.DataSource = this.sNMPDataSet.DIM_Manufacturer;

            // Template and query groups get no placeholder row; ClearBeforeFill empties the table
            // before loading.
            this.DIM_SNMPTempGroupTableAdapter.ClearBeforeFill = true;
            this.DIM_SNMPTempGroupTableAdapter.FillForSelect (this.sNMPDataSet.DIM_SNMPTempGroup);

            // cb Display list
            this.dgTEMPLATE.DisplayMember = "Template";
            this.dgTEMPLATE.ValueMember = "TGID";
            this.dgTEMPLATE.DataSource = this.sNMPDataSet.DIM_SNMPTempGroup;

            this.DIM_SNMPQueryGroupTableAdapter.ClearBeforeFill = true;
            this.DIM_SNMPQueryGroupTableAdapter.FillForSelect(this.sNMPDataSet.DIM_SNMPQueryGroup);
            
            // cb Display list
            this.dgQGROUP.DisplayMember = "QueryGroup";
            this.dgQGROUP.ValueMember = "QGID";
            this.dgQGROUP.DataSource = this.sNMPDataSet.DIM_SNMPQueryGroup;
            
            this.cbSTATE.DisplayMember = "Status";
            this.cbSTATE.ValueMember = "STID";
            this.cbSTATE.DataSource = ProtocolStatus.getProtocolID;

            this.cbDynamic.DisplayMember = "Display";
            this.cbDynamic.ValueMember = "ID";
            this.cbDynamic.DataSource = scDynamic.getTable;

            this.cbConvertRule.DisplayMember = "Display";
            this.cbConvertRule.ValueMember = "ID";
            this.cbConvertRule.DataSource = scConvert.getTable;

            this.cbUpdateField.DisplayMember = "Display";
            this.cbUpdateField.ValueMember = "ID";
            this.cbUpdateField.DataSource = scUpdateField.getTable;

            // Values are copied from snmpDRV by hand, because the designer bindings point at this
            // form's own tbl_SNMP_Template table, which init never fills. A database null arrives
            // as DBNull, and its ToString is an empty string.
            this.oPERATIONComboBox.Text = (snmpDRV["Operation"] ?? "").ToString();
            this.oPERATION2ComboBox.Text = (snmpDRV["Operation2"] ?? "").ToString();
            this.vALUE2TextBox.Text = (snmpDRV["VALUE2"] ?? "").ToString();
            float.TryParse(this.vALUE2TextBox.Text, out Value2);
            this.oIDMATHTextBox.Text = (snmpDRV["OIDMATH"] ?? "").ToString();
            this.dgTEMPLATE.SelectedValue = (snmpDRV["TEMPLATE"] ?? "0").ToString();
            this.dISPGROUPTextBox.Text = (snmpDRV["DISPGROUP"] ?? "").ToString();
            // DSORT must be an int within the NumericUpDown range 0 to 99999; a value outside that
            // range makes the Value setter throw.
            this.dSORTNumericUpDown.Value = ((int)(snmpDRV["DSORT"] ?? 0));
            this.aREATextBox.Text = (snmpDRV["AREA"] ?? "").ToString();
            this.cbDeviceType.SelectedValue = (snmpDRV["DTIDFK"] ?? "0").ToString();
            this.cbManufacturer.SelectedValue = (snmpDRV["MFIDFK"] ?? "0").ToString();

            this.mODELLTextBox.Text = (snmpDRV["MODELL"] ?? "").ToString();
            this.oIDTextBox.Text = (snmpDRV["OID"] ?? "").ToString();
            this.cbDynamic.SelectedValue = (snmpDRV["Dynamic"] ?? "0").ToString();
            this.lFROMTextBox.Text = (snmpDRV["LFROM"] ?? "").ToString();
            this.lTOTextBox.Text = (snmpDRV["LTO"] ?? "").ToString();
            this.cbSTATE.SelectedValue = (snmpDRV["STATE"] ?? "0").ToString();
            this.oID2TextBox.Text = (snmpDRV["OID2"] ?? "").ToString();
            this.uNITTextBox.Text = (snmpDRV["UNIT"] ?? "").ToString();
            this.cOMMENTTextBox.Text = (snmpDRV["COMMENT"] ?? "").ToString();
            this.typeValTextBox.Text = (snmpDRV["TypeVal"] ?? "").ToString();
            this.typeNameTextBox.Text = (snmpDRV["TypeName"] ?? "").ToString();
            
            this.cbConvertRule.SelectedValue = (snmpDRV["ConvertRule"] ?? "0").ToString();
            this.cbUpdateField.SelectedValue = (snmpDRV["UpdateField"] ?? 0);

            // The checkbox labels take bools; the true after ?? only applies when the indexer
            // returns null.
            this.lblActiveCheckBox.setValue((bool)(snmpDRV["Active"] ?? true));
            this.lblInfoCheckBox.setValue((bool)(snmpDRV["SINFO"] ?? true));
            this.dgQGROUP.SelectedValue = (snmpDRV["QGROUP"] ?? "0").ToString();
            this.lblAsColumnCheckBox.setValue((bool)(snmpDRV["ASCOLUMN"] ?? true));

        }

        /// <summary>
        /// Validates pending edits, commits the binding source's current edit, and then writes the
        /// dataset's changes through tableAdapterManager in insert, update, delete order.
        /// </summary>
        private void tbl_SNMP_TemplateBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            this.Validate();
            this.tbl_SNMP_TemplateBindingSource.EndEdit();
            this.tableAdapterManager.UpdateAll(this.sNMPDataSet);
        }

        private void FormSNMPEdit_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies every control back into snmpDRV in the same field set that init read, so a new
        /// field must be added in both places.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Werte in DataSet übertragen
            this.tbl_SNMP_TemplateBindingSource.EndEdit();

            this.snmpDRV["Operation"] = this.oPERATIONComboBox.Text;
            this.snmpDRV["Operation2"] = this.oPERATION2ComboBox.Text;
            // Parses again so that an edited VALUE2 is stored as a float; non-numeric text becomes
            // 0.
            float.TryParse(this.vALUE2TextBox.Text, out Value2);
            this.snmpDRV["VALUE2"] = Value2;
            this.snmpDRV["OIDMATH"] = this.oIDMATHTextBox.Text;
            this.snmpDRV["TEMPLATE"] = this.dgTEMPLATE.SelectedValue;
            this.snmpDRV["DISPGROUP"] = this.dISPGROUPTextBox.Text;
            // The decimal is cast to int; the control has no decimal places, so whole numbers such
            // as 12 pass unchanged.
            this.snmpDRV["DSORT"] = (int)(this.dSORTNumericUpDown.Value);
            this.snmpDRV["AREA"] = this.aREATextBox.Text;
            this.snmpDRV["DTIDFK"] = this.cbDeviceType.SelectedValue;
            this.snmpDRV["MFIDFK"] = this.cbManufacturer.SelectedValue;
            this.snmpDRV["MODELL"] = this.mODELLTextBox.Text;
            this.snmpDRV["OID"] = this.oIDTextBox.Text;
            this.snmpDRV["Dynamic"] = this.cbDynamic.SelectedValue;
            this.snmpDRV["LFROM"] = this.lFROMTextBox.Text;
            this.snmpDRV["LTO"] = this.lTOTextBox.Text;
            this.snmpDRV["STATE"] = this.cbSTATE.SelectedValue;
            this.snmpDRV["OID2"] = this.oID2TextBox.Text;
            this.snmpDRV["UNIT"] = this.uNITTextBox.Text;
            this.snmpDRV["COMMENT"] = this.cOMMENTTextBox.Text;
            this.snmpDRV["TypeVal"] = this.typeValTextBox.Text;
            this.snmpDRV["TypeName"] = this.typeNameTextBox.Text;
            this.snmpDRV["ConvertRule"] = this.cbConvertRule.SelectedValue;
            this.snmpDRV["UpdateField"] = this.cbUpdateField.SelectedValue;

            // getValue returns the label checkbox state as a bool for the bool columns.
            this.snmpDRV["Active"] = this.lblActiveCheckBox.getValue();    // bool
            this.snmpDRV["SINFO"] = this.lblInfoCheckBox.getValue();
            this.snmpDRV["QGROUP"] = this.dgQGROUP.SelectedValue;
            this.snmpDRV["ASCOLUMN"] = this.lblAsColumnCheckBox.getValue();

            // Closes the form without setting a DialogResult; the edited DataRowView is the only
            // output.
            this.Close();
        }

        private void cbDynamic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The von/bis range panel is shown only while the selected value's string equals
            // scDynamic.RANGE.
            if (this.cbDynamic.SelectedValue.ToString() == scDynamic.RANGE)
            {
                this.panelRange.Visible = true;
            }
            else this.panelRange.Visible = false;
        }

        private void cbSTATE_SelectedIndexChanged(object sender, EventArgs e)
        {
            clState cl = new clState();

            // Colors the swatch beside the state combo; SelectedValue is cast to NodeState, so the
            // STID values from ProtocolStatus must be NodeState values.
            panelState.BackColor = cl.GetColor((NodeState)this.cbSTATE.SelectedValue);
        }



        private void cbDeviceType_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cBox = sender as ComboBox;
            // Prints each item's index and display text to the console; the cast requires items to
            // be DataRowViews, as they are when the combo is bound to a DataTable.
            Console.WriteLine(e.Index + "  :  " +   ((DataRowView)(cBox.Items[e.Index]))[cBox.DisplayMember].ToString());
        }

        private void btnDeleteValueCheck_Click(object sender, EventArgs e)
        {
            // Removes selected value rows, but keeps any row whose dgSVID lies between 0 and 99999
            // inclusive. A null id counts as 0 and is kept, so 42 stays while 150000 or -1 is
            // removed.
            if (this.dgvSNMPValue.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow r in (this.dgvSNMPValue).SelectedRows)
                {
                    // Edit Lock
                    if ((int)(r.Cells["dgSVID"].Value ?? 0) <= 99999 && (int)(r.Cells["dgSVID"].Value ?? 0) >= 0)
                        continue;
                    this.dgvSNMPValue.Rows.Remove(r);
                }
            }
            // Ends any cell edit still in progress in the grid.
            this.dgvSNMPValue.EndEdit();
        }
    }
}
