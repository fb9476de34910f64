using System;
using System.Windows.Forms;

namespace NodeWatch
{
    public static class DataGridViewRowSelect
    {
        /// <summary>
        /// Markiert die Zeile rowIndex und macht sie zur aktuellen Zeile. Ein Index hinter der letzten
        /// Zeile (z. B. nach dem Löschen der letzten) wählt die letzte Zeile, eine leere Tabelle nichts.
        /// </summary>
        public static void selectRow(DataGridView dgv, int rowIndex)
        {
            int count = dgv.Rows.Count - (dgv.AllowUserToAddRows ? 1 : 0);
            if (count <= 0) return;
            rowIndex = Math.Max(0, Math.Min(rowIndex, count - 1));
            dgv.ClearSelection();
            foreach (DataGridViewCell cell in dgv.Rows[rowIndex].Cells)
            {
                if (cell.Visible)
                {
                    dgv.CurrentCell = cell;
                    break;
                }
            }
            dgv.Rows[rowIndex].Selected = true;
        }
    }
}
