/*
 * Colours and locks cells of an SNMP value grid as they are formatted. Each row's compare code
 * decides whether its dgTO cell is grey and read-only or white and editable. The dgVStateColor
 * cell takes its colour from the row's dgvVSTATE value. The grid raising CellFormatting needs all
 * five named columns, since a missing name gives a null column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public static class clSNMPFormat
    {

        public static void dgvSNMPTempVal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView c = sender as DataGridView;

            // Header cells arrive with row index -1 and have no row to read.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex >= 0 && c.Rows[e.RowIndex].Cells["dgCOMPARE"].Value != null)
                {
                    string compare = c.Rows[e.RowIndex].Cells["dgCOMPARE"].Value.ToString();
                    // For these compare codes dgTO is greyed. ReadOnly is set on the cell itself,
                    // so the lock lasts until a pass under another code clears it.
                    if (compare == "0" || compare == "60" || compare == "30" || compare == "10" || compare == "20")
                    {
                        if (e.ColumnIndex == c.Columns["dgFROM"].Index)
                        {
                            e.CellStyle.BackColor = SystemColors.Window;
                        }
                        else if (e.ColumnIndex == c.Columns["dgTO"].Index)
                        {
                            e.CellStyle.BackColor = NodeBackColor.LightGray;
                            c.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                        }
                    }
                    else if (e.ColumnIndex == c.Columns["dgFROM"].Index)
                    {
                        e.CellStyle.BackColor = SystemColors.Window;
                    }
                    else if (e.ColumnIndex == c.Columns["dgTO"].Index)
                    {
                        e.CellStyle.BackColor = SystemColors.Window;
                        c.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                    }
                }

                if (e.ColumnIndex >= 0 && c.Columns[e.ColumnIndex].Name == "dgVStateColor")
                {
                    try
                    {
                        clState state = new clState();
                        // An empty state cell falls back to 0. A value that cannot be unboxed as
                        // NodeState throws, and the catch leaves the colour unchanged.
                        NodeState vState = (NodeState)(c.Rows[e.RowIndex].Cells[c.Columns["dgvVSTATE"].Index].Value ?? 0);
                        c.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = state.GetColor(vState);
                    }
                    catch
                    {

                    }
                }
            }
        }
    }
}
