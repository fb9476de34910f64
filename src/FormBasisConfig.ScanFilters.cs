/*
 * Event handlers for a configuration form. They normalise dotted IP input in masked text boxes,
 * add and remove scan filter rows for the AD, DNS and NET areas, and limit disk thresholds by the
 * chosen unit. They also show or hide an authentication error label and copy chosen colours onto
 * preview labels. New filter rows go into data tables. Deletions go through the BindingSource
 * behind the clicked repeater or grid, so they act on that source's current row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System.Net.NetworkInformation;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing;
using System.Data.SqlClient;

namespace NodeWatch
{
    public partial class FormBasisConfig : Form
    {
        /// <summary>
        /// Strips spaces, splits on dots and caps each octet at 255. Once an octet has content, the
        /// one before it is prefixed with "000" and passed through clExtensions.Right with length
        /// 3. The code indexes four parts, so the text must always contain three dots.
        /// </summary>
        private void maskedTextBox_IP_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;
            string[] arrIP = mtb.Text.Replace(" ", "").Split('.');

            // The first octet is capped only when it is non-empty and not zero. The later octets
            // are capped whenever they are non-empty.
            if (!arrIP[0].Trim().Equals(String.Empty) && !int.Parse(arrIP[0].Trim()).Equals(0))
                if (int.Parse(arrIP[0].Trim()) > 255)
                    arrIP[0] = "255";

            if (!arrIP[1].Trim().Equals(String.Empty))
            {
                arrIP[0] = clExtensions.Right("000" + arrIP[0], 3);
                if (int.Parse(arrIP[1].Trim()) > 255)
                    arrIP[1] = "255";
            }

            if (!arrIP[2].Trim().Equals(String.Empty))
            {
                arrIP[1] = clExtensions.Right("000" + arrIP[1], 3);
                if (int.Parse(arrIP[2].Trim()) > 255)
                    arrIP[2] = "255";
            }

            if (!arrIP[3].Trim().Equals(String.Empty))
            {
                arrIP[2] = clExtensions.Right("000" + arrIP[2], 3);
                if (int.Parse(arrIP[3].Trim()) > 255)
                    arrIP[3] = "255";
            }

            // Assigning Text raises TextChanged again whenever the rebuilt string differs, so this
            // handler re-runs on its own output.
            mtb.Text = (arrIP[0].Trim() + "." + arrIP[1].Trim() + "." + arrIP[2].Trim() + "." + arrIP[3].Trim());
        }

        private void maskedTextBox_IP_KeyDown(object sender, KeyEventArgs e)
        {
            // Spaces are blocked because TextChanged removes them before splitting the octets.
            if (e.KeyCode == Keys.Space) e.SuppressKeyPress = true;
        }
        private void maskedTextBox_IP_Click(object sender, EventArgs e)
        {
            MaskedTextBox mtb = sender as MaskedTextBox;
            // Puts the caret after the typed digits, plus one position per full group of three for
            // the dots. For example, "192.16" has 5 digits, and 5 + 5/3 = 6 puts the caret just
            // after "16".
            mtb.SelectionStart = mtb.Text.Replace(" ", "").Replace(".", "").Length + (mtb.Text.Replace(" ", "").Replace(".", "").Length) / 3;
            mtb.SelectionLength = 0;
        }
        private void btnAddNetfilterAD_Click(object sender, EventArgs e)
        {
            // New AD rows start inactive. Scanarea marks which scan area the row belongs to.
            DataRow dr = nodeWatchDataSet.tbl_Netscan_Filter.NewRow();
            dr["Active"] = false;
            dr["Scanarea"] = "AD";
            nodeWatchDataSet.tbl_Netscan_Filter.Rows.Add(dr);
        }

        private void btnAddNetfilterDNS_Click(object sender, EventArgs e)
        {
            DataRow dr = tbl_NetscanDNS.NewRow();
            dr["Active"] = false;
            dr["Scanarea"] = "DNS";
            // DNS rows are prefilled with the user's DNS domain as the zone.
            dr["Zone"] = environmentInfo.UserDNSDomain;
            tbl_NetscanDNS.Rows.Add(dr);
        }

        private void btnAddNetfilterNET_Click(object sender, EventArgs e)
        {
            DataRow dr = tbl_NetscanNET.NewRow();
            dr["Active"] = false;
            dr["Scanarea"] = "NET";
            tbl_NetscanNET.Rows.Add(dr);
        }

        private void dataRepeaterAD_ItemTemplate_Paint(object sender, PaintEventArgs e)
        {
            DataRepeaterItem item = (DataRepeaterItem)sender;

            // item.Tag holds the name of the item's checkbox control. Items are painted green when
            // the checkbox is checked and grey otherwise.
            CheckBox cb = ((CheckBox)item.Controls[item.Tag.ToString()]);
            if (cb.Checked == true) item.BackColor = Color.LightGreen;
            else item.BackColor = Color.LightGray;
        }
        private void btnDelFilterItem_Click(object sender, EventArgs e)
        {
            // The button sits inside a DataRepeaterItem, whose parent is the repeater. The row
            // removed is the current one of the repeater's BindingSource.
            var item = (((Control)sender).Parent as DataRepeaterItem).Parent as DataRepeater;
            var bs = item.DataSource as BindingSource;
            bs.RemoveCurrent();
        }

        private void dataRepeaterAD_CurrentItemIndexChanged(object sender, EventArgs e)
        {
        }

        private void evt_dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // RowIndex >= 0 skips the header row, and only clicks in a button column delete.
            // EndEdit then commits the pending edit on the source.
            if ((e.RowIndex >= 0) && (e.ColumnIndex > -1) && (dgv.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewButtonColumn)))
            {
                BindingSource bs = dgv.DataSource as BindingSource;
                bs.RemoveCurrent();
                bs.EndEdit();
            }
        }


        private void DiskUnit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When switching to "%", a value above 99 is reset to 10 before Maximum is lowered.
            // Otherwise NumericUpDown would clamp the value to the new maximum of 99. The other
            // units allow up to 1024.
            if (DiskUnit1.Text.Equals("%"))
            {
                if (numDiskTreshold1.Value > 99) numDiskTreshold1.Value = 10;
                numDiskTreshold1.Maximum = 99;
            }
            else numDiskTreshold1.Maximum = 1024;
        }

        private void DiskUnit2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DiskUnit2.Text.Equals("%"))
            {
                if (numDiskTreshold2.Value > 99) numDiskTreshold2.Value = 10;
                numDiskTreshold2.Maximum = 99;
            }
            else numDiskTreshold2.Maximum = 1024;
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                if (e.TabPage == tabDetect)
                {
                    // The error label shows only when WMI config is on, a non-zero authentication
                    // is selected and the authority check fails. Any exception, such as casting a
                    // null SelectedValue, leaves the label as it was.
                    if (scSettings.WMIConfig && (int)cbAuth.SelectedValue != 0 && !Authority.checkAUthority(scSettings.Authentication)) lblAuthError.Visible = true; else lblAuthError.Visible = false;
                }
            }
            catch (Exception) { }
        }
        private void lblWMI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The same authority check runs again whenever the WMI label text changes.
                if (scSettings.WMIConfig && (int)cbAuth.SelectedValue != 0 && !Authority.checkAUthority(scSettings.Authentication)) lblAuthError.Visible = true; else lblAuthError.Visible = false;
            }
            catch (Exception) { }
        }

        private void cbNodeContainerStyle_Click(object sender, EventArgs e)
        {
            setContainerStyle();
        }
        private void panelContainer_Resize(object sender, EventArgs e)
        {
            scControl.PaintRoundCorner(panelContainer, 6, 1, 1);
        }
        private void lblColBackground_BackColorChanged(object sender, EventArgs e)
        {

            // Group and location previews always follow the background colour. Container elements
            // follow it only while the container style is enabled; otherwise the container colour
            // label takes the node panel's colour.
            lblFCColNodeGroup.BackColor = lblFCColNodeLocation.BackColor = ((Label)sender).BackColor;
            lblGroup1.BackColor = lblGroup3.BackColor = ((Label)sender).BackColor;
            lblLocation1.BackColor = lblLocation2.BackColor = ((Label)sender).BackColor;

            if (cbNodeContainerStyle.Enabled)
            {
                lblNodeCaption.BackColor = ((Label)sender).BackColor;
                lblContainerAktiv.BackColor = ((Label)sender).BackColor;
                panelContainer.BackColor = ((Label)sender).BackColor;
                lblFCColNodeContainer.BackColor = ((Label)sender).BackColor;
            }
            else lblFCColNodeContainer.BackColor = panNode.BackColor;
        }
        private void setForeCOlor(Control control)
        {
            if (control.GetType() == typeof(Panel))
            {
                foreach (Control ctr in (control as Panel).Controls)
                {
                    // Only direct children whose type is exactly Label are recoloured, and only
                    // when their name lacks "Activ". Nested panels are not visited.
                    if (ctr.GetType() == typeof(Label) && (!ctr.Name.Contains("Activ"))) (ctr as Label).ForeColor = lblFCColNodeName.ForeColor;
                }
            }
        }

        private void btnSetRoot_Click(object sender, EventArgs e)
        {
            // The default naming context is written to both the textbox and the AD start DN
            // setting.
            scSettings.ADStartDN = txtRootDN.Text = environmentInfo.defaultNamingContext;
        }

        protected override void Dispose(bool disposing)
        {
            // Mono: Form.Dispose can lay out and repaint the tabs, which still need imageList1, one of the components
            base.Dispose(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
        }
    }

}
