/*
 * Checks a combo box's typed text against its list and colours it: light blue with false for
 * unknown text, Info colour with true otherwise.
 */
using System;
using System.Windows.Forms;

namespace NodeWatch
{
    public static class scComboBox
    {
        public static bool CheckValue(object sender)
        {
            ComboBox cb = sender as ComboBox;

            // Trailing spaces are ignored, and a null SelectedValue counts as 0.
            if (cb.Text.TrimEnd() != "" && cb.Text != null && cb.FindStringExact(cb.Text.TrimEnd()) < 0 && ((int?)cb.SelectedValue ?? 0) == 0)
            {
                cb.BackColor = System.Drawing.Color.LightSkyBlue;
                return false;
            }
            else
            {
                cb.BackColor = System.Drawing.SystemColors.Info;
                return true;
            }

        }

    }
}
