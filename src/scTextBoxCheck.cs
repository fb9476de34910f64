/*
 * Colours a TextBox by whether its text is known, either among a combo box's items or in a
 * DataTable column. Unknown text gets light blue and false, and known or blank text gets Info
 * colour and true.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    public static class scTextBoxCheck
    {
        public static bool CheckValue(ComboBox cb, TextBox txt)
        {

            if (txt.Text.TrimEnd() != "" && txt.Text != null && cb.FindStringExact(txt.Text.TrimEnd()) < 0)
            {
                txt.BackColor = System.Drawing.Color.LightSkyBlue;
                return false;
            }
            else
            {
                txt.BackColor = System.Drawing.SystemColors.Info;
                return true;
            }
        }


        public static bool CheckValue(System.Data.DataTable tbl, String ColumnName, TextBox txt)
        {
            int count;
            // Single quotes are doubled for the filter literal. GetUpperBound returns -1 for no
            // matching rows, and a malformed filter is given the same -1.
            try { count = tbl.Select(ColumnName + " like '" + (txt.Text ?? "").Replace("'", "''") + "'").GetUpperBound(0); }
            catch (InvalidExpressionException) { count = -1; }
            if ( count >= 0)
            {
                txt.BackColor = System.Drawing.SystemColors.Info;
                return true;
            }
            else
            {
                txt.BackColor = System.Drawing.Color.LightSkyBlue;
                return false;
            }

        }

    }
}
