/*
 * Lays out and styles a live preview of node tiles on the settings form and handles the
 * appearance-related controls around it. setNodeSize reads the numeric and checkbox inputs and
 * positions, sizes and sets fonts on five parallel tiles (panNode through panNode5), two of which
 * sit inside panelContainer. The colour and alignment click handlers keep their choice in each
 * picker label's ForeColor, BackColor or Tag. setFontStyle then copies those onto the preview and
 * calls setForeCOlor and setContainerStyle. The preset buttons set the inputs and re-run the
 * layout, while the remaining handlers cover per-check daily run counts, a reboot-pending registry
 * probe and choosing the document folder.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using System.Management.Automation.Internal;

namespace NodeWatch
{
    public partial class FormBasisConfig : Form
    {


        /// <summary>
        /// Recomputes the whole preview from the current control values; it must re-run after any
        /// size, count or checkbox change, since nothing else moves the labels. With the first
        /// preset (height 40, 3 results of width 34, activity 10), fullResultWidth = 102 + 10 - 6 =
        /// 106 and nodeNameWidth = 102 - 3 - 2 = 97.
        /// </summary>
        private void setNodeSize()
        {
            int heigth = (int)numNodeHeigth.Value;
            int results = (int)numNodeResult.Value;
            int resultWidth = (int)numNodeResultWidth.Value;
            int actWidth = (int)numNodeActivityWidth.Value;

            // Each result column after the first overlaps its neighbour by one pixel, which is why
            // twice the result count is subtracted from the summed widths.
            int fullResultWidth = resultWidth * results + actWidth - results*2;

            // Result labels fill the lower half; for an odd height such as 41, halfResultHeigth is
            // 20 and the other part is 21, matching the result height half + IsOdd.
            int halfResultHeigth = heigth / 2; //lblNodeResult Result1, Result2
            int hlfResultHeigth2 = heigth - halfResultHeigth;

            // Subtracts one pixel per column plus one per gap between columns, so the name spans
            // the same width as the overlapping result row.
            int nodeNameWidth = resultWidth * results - results - (results - 1);
            int IsOdd = heigth % 2;

            int DynStatWidth = 0;
            if (cbDynStateField.Checked)
            {
                DynStatWidth = resultWidth; 
            }

            fullResultWidth = fullResultWidth + DynStatWidth;

            // Without state fields the tile width comes from numNodeWidth instead of the result
            // columns. In the second preset this gives 96 + 10 + 34 = 140, and the node name gets
            // the whole tile height.
            if (!cbStateFields.Checked)
            {
                fullResultWidth = (int)numNodeWidth.Value + actWidth + DynStatWidth ;
                nodeNameWidth = (int)numNodeWidth.Value;
            }

            if (!cbStateFields.Checked)
            {
                hlfResultHeigth2 = heigth;
            }


            // When only the first line holds groups, y2y shifts panelContainer down one row plus
            // gap. With the first preset (40 + 20 = 60), its top then lines up with panNode.
            int y2y = 0;//ypoi + Heigth + v_distance
            if (cbFirstLineOnlyGroups.Checked)
            {
                y2y = heigth + (int)numNodeDistanceV.Value;
            }


            // The order of these assignments matters: each location is derived from one set just
            // before it, so panelContainer must be placed before lblLocationLine, panNode5 and
            // lblGroup3.
            lblLocation1.Location = new Point(lblLocation1.Parent.Location.X + 20, lblLocation1.Parent.Location.Y + 20);
            lblGroup1.Location = new Point(lblLocation1.Location.X, lblLocation1.Location.Y + heigth);

            panNode.Location = new Point(lblGroup1.Location.X, lblGroup1.Location.Y + (int)numNodeDistanceH.Value + heigth);
            panNode2.Location = new Point(panNode.Location.X, panNode.Location.Y + heigth + (int)numNodeDistanceV.Value);
            panelContainer.Location = new Point(panNode.Location.X + fullResultWidth + (int)numNodeDistanceH.Value, panNode.Location.Y - heigth - (int)numNodeDistanceV.Value + y2y);
            // panNode3 and panNode4 are positioned relative to panelContainer, leaving the first
            // row of the container free above them.
            panNode3.Location = new Point(0, heigth + (int)numNodeDistanceV.Value);
            panNode4.Location = new Point(0, panNode3.Location.Y + heigth + (int)numNodeDistanceV.Value);
            lblLocationLine.Location = new Point(panelContainer.Location.X + fullResultWidth + ((int)numNodeDistanceH.Value - lblLocationLine.Width) / 2, panNode.Location.Y - heigth - (int)numNodeDistanceV.Value - heigth);

            panNode5.Location = new Point(panelContainer.Location.X + fullResultWidth + (int)numNodeDistanceH.Value, panNode.Location.Y);
            lblGroup3.Location = new Point(panNode5.Location.X, panNode.Location.Y - heigth - (int)numNodeDistanceH.Value);
            lblLocation2.Location = new Point(lblGroup3.Location.X, lblLocation1.Location.Y);

            panNode.Size = panNode2.Size = panNode3.Size = panNode4.Size = panNode5.Size = new Size(fullResultWidth, heigth);

            // The activity strip starts at -1,-1 and is one pixel larger in each direction, so it
            // covers the tile's top-left edge.
            lblNodeActiviy.Location = lblNodeActiviy2.Location = lblNodeActiviy3.Location = lblNodeActiviy4.Location = lblNodeActiviy5.Location = new Point(-1, -1);
            lblNodeActiviy.Size = lblNodeActiviy2.Size = lblNodeActiviy3.Size = lblNodeActiviy4.Size = lblNodeActiviy5.Size = new Size(actWidth + 1, heigth +1);

            if (cbDynStateField.Checked)
            {
                lblDynResult1.Visible = lblDynResult2.Visible = lblDynResult3.Visible = lblDynResult4.Visible = lblDynResult5.Visible = true;
                // The dynamic result sits right after the name area. In the second preset that is
                // x = 10 - 1 + 96 = 105, width 34, ending inside the 140-pixel tile.
                lblDynResult1.Location = lblDynResult2.Location = lblDynResult3.Location = lblDynResult4.Location = lblDynResult5.Location = new Point(actWidth - 1 + nodeNameWidth, -1);
                lblDynResult1.Size = lblDynResult2.Size = lblDynResult3.Size = lblDynResult4.Size = lblDynResult5.Size = new Size(resultWidth, heigth);
            }
            else
            {
                lblDynResult1.Visible = lblDynResult2.Visible = lblDynResult3.Visible = lblDynResult4.Visible = lblDynResult5.Visible = false;
            }


            // Result column n is shown only if at least n results are configured and state fields
            // are on. Its x is actWidth - 1 + (n-1)·(resultWidth - 1), e.g. 9, 42, 75 for the
            // first preset.
            if (results >= 4 && cbStateFields.Checked)
            {
                lblNodeResult4.Visible = lblNodeResult42.Visible = lblNodeResult43.Visible = lblNodeResult44.Visible = lblNodeResult45.Visible = true;
                lblNodeResult4.Location = lblNodeResult42.Location = lblNodeResult43.Location = lblNodeResult44.Location = lblNodeResult45.Location = new Point(actWidth - 1 + resultWidth * 3 - (3), halfResultHeigth - 1);
                lblNodeResult4.Size = lblNodeResult42.Size = lblNodeResult43.Size = lblNodeResult44.Size = lblNodeResult45.Size = new Size(resultWidth, halfResultHeigth + IsOdd);
            }
            else {
                lblNodeResult4.Visible = lblNodeResult42.Visible = lblNodeResult43.Visible = lblNodeResult44.Visible = lblNodeResult45.Visible = false;
            }

            if (results >= 3 && cbStateFields.Checked)
            {
                lblNodeResult3.Visible = lblNodeResult32.Visible = lblNodeResult33.Visible = lblNodeResult34.Visible = lblNodeResult35.Visible = true;
                lblNodeResult3.Location = lblNodeResult32.Location = lblNodeResult33.Location = lblNodeResult34.Location = lblNodeResult35.Location = new Point(actWidth - 1 + resultWidth * 2 - (2), halfResultHeigth - 1);
                lblNodeResult3.Size = lblNodeResult32.Size = lblNodeResult33.Size = lblNodeResult34.Size = lblNodeResult35.Size = new Size(resultWidth, halfResultHeigth + IsOdd);
            }
            else
            {
                lblNodeResult3.Visible = lblNodeResult32.Visible = lblNodeResult33.Visible = lblNodeResult34.Visible = lblNodeResult35.Visible = false;
            }

            if (results >= 2 && cbStateFields.Checked)
            {
                lblNodeResult2.Visible = lblNodeResult22.Visible = lblNodeResult23.Visible = lblNodeResult24.Visible = lblNodeResult25.Visible = true;
                lblNodeResult2.Location = lblNodeResult22.Location = lblNodeResult23.Location = lblNodeResult24.Location = lblNodeResult25.Location = new Point(actWidth - 1 + resultWidth - 1, halfResultHeigth - 1);
                lblNodeResult2.Size = lblNodeResult22.Size = lblNodeResult23.Size = lblNodeResult24.Size = lblNodeResult25.Size = new Size(resultWidth, halfResultHeigth + IsOdd);
            }
            else
            {
                lblNodeResult2.Visible = lblNodeResult22.Visible = lblNodeResult23.Visible = lblNodeResult24.Visible = lblNodeResult25.Visible = false;
            }

            if (results >= 1 && cbStateFields.Checked)
            {
                lblNodeResult1.Visible = lblNodeResult12.Visible = lblNodeResult13.Visible = lblNodeResult14.Visible = lblNodeResult15.Visible = true;
                lblNodeResult1.Location = lblNodeResult12.Location = lblNodeResult13.Location = lblNodeResult14.Location = lblNodeResult15.Location = new Point(actWidth - 1, halfResultHeigth - 1);
                lblNodeResult1.Size = lblNodeResult12.Size = lblNodeResult13.Size = lblNodeResult14.Size = lblNodeResult15.Size = new Size(resultWidth, halfResultHeigth + IsOdd);
            }
            else
            {
                lblNodeResult1.Visible = lblNodeResult12.Visible = lblNodeResult13.Visible = lblNodeResult14.Visible = lblNodeResult15.Visible = false;
            }

            lblNodeName.Location = lblNodeName2.Location = lblNodeName3.Location = lblNodeName4.Location = lblNodeName5.Location = new Point(actWidth , -2);
            lblNodeName.Size = lblNodeName2.Size = lblNodeName3.Size = lblNodeName4.Size = lblNodeName5.Size = new Size(nodeNameWidth, hlfResultHeigth2);

            {
                // A new Font object is created for every group on each call, using the size from
                // the matching numeric control.
                lblNodeName.Font = lblNodeName2.Font = lblNodeName3.Font = lblNodeName4.Font = lblNodeName5.Font =
                new Font("Microsoft Sans Serif", (float)((float)numFontSize.Value), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                lblDynResult1.Font = lblDynResult2.Font = lblDynResult3.Font = lblDynResult4.Font = lblDynResult5.Font =
                new Font("Microsoft Sans Serif", (float)((float)numFontSizeStat.Value), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                lblNodeResult4.Font = lblNodeResult42.Font = lblNodeResult43.Font = lblNodeResult44.Font = lblNodeResult45.Font =
                new Font("Microsoft Sans Serif", (float)((float)numFontSizeStat.Value), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                lblNodeResult3.Font = lblNodeResult32.Font = lblNodeResult33.Font = lblNodeResult34.Font = lblNodeResult35.Font =
                new Font("Microsoft Sans Serif", (float)((float)numFontSizeStat.Value), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                lblNodeResult2.Font = lblNodeResult22.Font = lblNodeResult23.Font = lblNodeResult24.Font = lblNodeResult25.Font =
                new Font("Microsoft Sans Serif", (float)((float)numFontSizeStat.Value), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                lblNodeResult1.Font = lblNodeResult12.Font = lblNodeResult13.Font = lblNodeResult14.Font = lblNodeResult15.Font =
                new Font("Microsoft Sans Serif", (float)((float)numFontSizeStat.Value), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                lblGroup1.Font = lblGroup3.Font = new Font("Microsoft Sans Serif", (float)((float)numFontSizeGRP.Value), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lblLocation1.Font = lblLocation2.Font = new Font("Microsoft Sans Serif", (float)((float)numFontSizeLOC.Value), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // The container holds three tile rows and two vertical gaps, which matches the row
                // offsets given to panNode3 and panNode4.
                panelContainer.Width = panNode3.Width;
                panelContainer.Height = panNode3.Height * 3 + (int)numNodeDistanceV.Value * 2;

                lblNodeCaption.Font = new Font("Microsoft Sans Serif", (float)((float)numFontSizeContainer.Value), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // These widths depend on lblLocationLine and lblColUnknown already being in place,
                // so they have to come last.
                lblLocation1.Width = lblLocationLine.Location.X - lblLocation1.Location.X;
                lblLocation2.Width = lblColUnknown.Location.X - lblLocation2.Location.X;
            };//setNodeSize

        }


        /// <summary>
        /// Opens the colour dialog seeded with the status colours. A label whose name starts with
        /// lblFC (any case) gets its ForeColor set and the preview restyled, while every other
        /// label only gets its BackColor. Sender names need at least five characters for Substring.
        /// </summary>
        private void evtSetColor_Click(object sender, EventArgs e)
        {
            Label lblTemp = (Label)sender;

            // CustomColors takes BGR-packed integers, so each colour goes through ColorToInt
            // first.
            colorDialog1.CustomColors = new int[] {
            ColorToInt (System.Drawing.Color.LightSkyBlue),
                  ColorToInt (ColorNodeWatch.Good),
                  ColorToInt (ColorNodeWatch.Warning),
                  ColorToInt (ColorNodeWatch.Error),
                  ColorToInt (ColorNodeWatch.Abort),
                  ColorToInt (ColorNodeWatch.Passiv),
                  ColorToInt (System.Drawing.Color.GreenYellow),
                  ColorToInt (System.Drawing.Color.LightGray),
                  ColorToInt (System.Drawing.Color.White)};

            if (colorDialog1.ShowDialog() == DialogResult.OK)
                if (lblTemp.Name.Substring(0, 5).ToUpper() != "LBLFC") {
                    lblTemp.BackColor = colorDialog1.Color;
                }
                else
                {
                    lblTemp.ForeColor = colorDialog1.Color;
                    setFontStyle();
                   
                }


            colorDialog1.Dispose();
        }

        /// <summary>
        /// Cycles the clicked label through left, centre and right, storing the alignment in Tag
        /// and a matching caption in Text. A null Tag counts as left, so the first click selects
        /// centre.
        /// </summary>
        private void evtSetAlignment_Click(object sender, EventArgs e)
        {
            Label lblTemp = (Label)sender;

            if ((System.Drawing.ContentAlignment)(lblTemp.Tag ?? System.Drawing.ContentAlignment.MiddleLeft) == System.Drawing.ContentAlignment.MiddleLeft)
            {
                lblTemp.Tag = System.Drawing.ContentAlignment.MiddleCenter;
                lblTemp.Text = "Mitte";
            }
            else if ((System.Drawing.ContentAlignment)(lblTemp.Tag ?? System.Drawing.ContentAlignment.MiddleCenter) == System.Drawing.ContentAlignment.MiddleCenter)
            {
                lblTemp.Tag = System.Drawing.ContentAlignment.MiddleRight;
                lblTemp.Text = "Rechts";
            }
            else
            {
                lblTemp.Tag = System.Drawing.ContentAlignment.MiddleLeft;
                lblTemp.Text = "Links";
            }

            setFontStyle();
        }

        /// <summary>
        /// Normalises a label's Tag and caption. A null Tag becomes MiddleLeft, and any alignment
        /// other than MiddleLeft or MiddleCenter becomes MiddleRight. A Tag that is not a
        /// ContentAlignment fails the cast.
        /// </summary>
        private void setAlignmentText(Label lab)
        {

            if ((System.Drawing.ContentAlignment)(lab.Tag ?? System.Drawing.ContentAlignment.MiddleLeft) == System.Drawing.ContentAlignment.MiddleLeft)
            {
                lab.Tag = System.Drawing.ContentAlignment.MiddleLeft;
                lab.Text = "Links";
            }
            else
            if ((System.Drawing.ContentAlignment)(lab.Tag ?? System.Drawing.ContentAlignment.MiddleCenter) == System.Drawing.ContentAlignment.MiddleCenter)
            {
                lab.Tag = System.Drawing.ContentAlignment.MiddleCenter;
                lab.Text = "Mitte";
            }
            else
            {
                lab.Tag = System.Drawing.ContentAlignment.MiddleRight;
                lab.Text = "Rechts";
            }



        }

        /// <summary>
        /// Applies each picker label's Tag as text alignment, falling back to the stored scSettings
        /// value while the Tag is still null. Text colours are copied from the lblFC labels that
        /// evtSetColor_Click writes to.
        /// </summary>
        private void setFontStyle()
        {

            lblLocation1.TextAlign = lblLocation2.TextAlign = (System.Drawing.ContentAlignment)(lblAlignNodeLocation.Tag ?? scSettings.AlignmentLocation);
            lblGroup1.TextAlign = lblGroup3.TextAlign = (System.Drawing.ContentAlignment)(lblAlignNodeGroup.Tag ?? scSettings.AlignmentGroup);

            lblNodeName.TextAlign = lblNodeName2.TextAlign = lblNodeName3.TextAlign = lblNodeName4.TextAlign = lblNodeName5.TextAlign = (System.Drawing.ContentAlignment)(lblAlignNodeName.Tag ?? scSettings.AlignmentNodeName);

            lblNodeCaption.TextAlign = (System.Drawing.ContentAlignment)(lblAlignNodeContainer.Tag ?? scSettings.AlignmentContainer);



            lblLocation1.ForeColor = lblLocation2.ForeColor = lblFCColNodeLocation.ForeColor;
            lblGroup1.ForeColor = lblGroup3.ForeColor = lblFCColNodeGroup.ForeColor;


            setForeCOlor(panNode);
            setForeCOlor(panNode2);
            setForeCOlor(panNode3);
            setForeCOlor(panNode4);
            setForeCOlor(panNode5);
            setForeCOlor(panelContainer);

            setContainerStyle();

        }

        /// <summary>
        /// Packs a colour as 0x00BBGGRR, the byte order the colour dialog expects. Pure red
        /// (255,0,0) becomes 255, and pure blue becomes 16711680.
        /// </summary>
        private static int ColorToInt(System.Drawing.Color color)
        {
            return color.B << 16 | color.G << 8 | color.R;
        }

        /// <summary>
        /// Reports a pending reboot if either the Windows Update RebootRequired key or, failing
        /// that, the Component Based Servicing RebootPending key exists under the 64-bit HKLM view.
        /// The result goes only to the console.
        /// </summary>
        private void evtRegistryClick(object sender, EventArgs e)
        {

            // get the name of the target computer 
            string MachineName = Environment.MachineName;

            // open the registry key for the local machine 
            Microsoft.Win32.RegistryKey ICAserver = Microsoft.Win32.RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, MachineName, Microsoft.Win32.RegistryView.Registry64);

            // get the "RebootRequired" header 
            Microsoft.Win32.RegistryKey rKey =
            ICAserver.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired\");
            // or null 
            // if the header doesn't exist disply that there is no reboot needed.
            bool rebootRequired = false;

            // A missing key comes back as null rather than throwing, and only then is the second
            // key checked.
            if (rKey == null)
            {
                Console.WriteLine("No Reboot required: ");
                Microsoft.Win32.RegistryKey rKey2 =
            ICAserver.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending\");

                if (rKey2 != null)
                {
                    rebootRequired = true;
                }
            }
            else
            {
                rebootRequired = true;
            }

            Console.WriteLine("Reboot Required: " + rebootRequired.ToString());

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Releases the form's resources as soon as it has closed.
        /// </summary>
        private void FormBasisConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        private void evt_Intervall_SelectedValueChanged(object sender, EventArgs e)
        {
            calculateDayCounts();
        }

        /// <summary>
        /// For each check type, shows how often it runs per day as 86400 seconds divided by the
        /// selected interval, truncated. For example, 300 gives 288 and 7000 gives 12. A null
        /// selection shows "1". Nothing runs while blInit is true.
        /// </summary>
        private void calculateDayCounts()
        {
            try
            {
                if (blInit == false)
                {


                    if (cbWatchIntervallEventLog.SelectedValue != null)
                    {
                        // SelectedValue must be a boxed int; a zero interval or another type
                        // throws.
                        lblFaktorEventLog.Text = ((int)(86400 / (int)cbWatchIntervallEventLog.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorEventLog.Text = "1";
                    }

                    if (cbWatchIntervallDisk.SelectedValue != null)
                    {
                        lblFaktorDisk.Text = ((int)(86400 / (int)cbWatchIntervallDisk.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorDisk.Text = "1";
                    }

                    if (cbWatchIntervallService.SelectedValue != null)
                    {
                        lblFaktorService.Text = ((int)(86400 / (int)cbWatchIntervallService.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorService.Text = "1";
                    }

                    if (cbWatchIntervallProcess.SelectedValue != null)
                    {
                        lblFaktorProcess.Text = ((int)(86400 / (int)cbWatchIntervallProcess.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorProcess.Text = "1";
                    }


                    if (cbWatchIntervallPort.SelectedValue != null)
                    {
                        lblFaktorPort.Text = ((int)(86400 / (int)cbWatchIntervallPort.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorPort.Text = "1";
                    }


                    if (cbWatchIntervallSNMP.SelectedValue != null)
                    {
                        lblFaktorSNMP.Text = ((int)(86400 / (int)cbWatchIntervallSNMP.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorSNMP.Text = "1";
                    }

                    if (cbWatchIntervallPing.SelectedValue != null)
                    {
                        lblFaktorPing.Text = ((int)(86400 / (int)cbWatchIntervallPing.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorPing.Text = "1";
                    }

                    if (cbWatchIntervallADUserLocked.SelectedValue != null)
                    {
                        lblFaktorUserLocked.Text = ((int)(86400 / (int)cbWatchIntervallADUserLocked.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorUserLocked.Text = "1";
                    }

                    if (cbWatchIntervallAD.SelectedValue != null)
                    {
                        lblFaktorAD.Text = ((int)(86400 / (int)cbWatchIntervallAD.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorAD.Text = "1";
                    }

                    if (cbWatchIntervallADGroups.SelectedValue != null)
                    {
                        lblFaktorADGroup.Text = ((int)(86400 / (int)cbWatchIntervallADGroups.SelectedValue)).ToString() + " X täglich!";
                    }
                    else
                    {
                        lblFaktorADGroup.Text = "1";
                    }

                };//if (blINit == false)

            }
            catch { };


        }

        /// <summary>
        /// Makes the width spinner step by the result count (3 results, step 3), using 1 when the
        /// count is zero, then rebuilds the layout.
        /// </summary>
        private void numNodeHeigth_Validated(object sender, EventArgs e)
        {
            numNodeWidth.Increment = numNodeResult.Value == 0 ? 1 : numNodeResult.Value;
            setNodeSize();
            setContainerStyle();
        }

        /// <summary>
        /// The dialog's font is assigned back whatever button closes the dialog.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = this.lblNodeName.Font;
            fontDialog1.ShowDialog();
            lblNodeName.Font = fontDialog1.Font;
        }

        /// <summary>
        /// Tiles with state fields need a height of at least 40, and 20 is enough without them.
        /// Raising the minimum above the current value lifts the value to it.
        /// </summary>
        private void checkVisuParameter()
        {
            if (cbStateFields.Checked)
            {
                numNodeHeigth.Minimum = 40;
            }
            else
            {
                numNodeHeigth.Minimum = 20;
            };

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            
        }

        private void cbStateFields_Validated(object sender, EventArgs e)
        {
            checkVisuParameter();
        }

        /// <summary>
        /// Preset without fixed result fields but with a dynamic one. checkVisuParameter must run
        /// before setting the height, because 28 would be below a minimum of 40 left over from
        /// state fields and would throw.
        /// </summary>
        private void evt_FastSetting2_Click(object sender, EventArgs e)
        {
            cbStateFields.Checked = false;
            cbDynStateField.Checked = true;
            cbFirstLineOnlyGroups.Checked = true;

            checkVisuParameter();

            numNodeHeigth.Value = 28;

            numNodeActivityWidth.Value = 10;
            numNodeWidth.Value = 96;
            numNodeResultWidth.Value = 34;

            numNodeResult.Value = 3;
            numNodeDistanceH.Value = 14;
            numNodeDistanceV.Value = 10;

            numFontSize.Value = 12;
            numFontSizeStat.Value = 9;

            setNodeSize();
        }

        /// <summary>
        /// Preset with state fields and no dynamic field. The height of 40 meets the minimum that
        /// checkVisuParameter sets just before.
        /// </summary>
        private void evt_FastSetting1_Click(object sender, EventArgs e)
        {
            cbStateFields.Checked = true;
            cbDynStateField.Checked = false;
            cbFirstLineOnlyGroups.Checked = true;

            checkVisuParameter();

            numNodeHeigth.Value = 40;

            numNodeActivityWidth.Value = 10;
            numNodeWidth.Value = 60;
            numNodeResultWidth.Value = 34;

            numNodeResult.Value = 3;
            numNodeDistanceH.Value = 18;
            numNodeDistanceV.Value = 20;

            numFontSize.Value = 9;
            numFontSizeStat.Value = 9;

            setNodeSize();
        }

        /// <summary>
        /// The warning appears only when a document path already exists, and only Yes goes on; No
        /// and Cancel both leave the path unchanged.
        /// </summary>
        private void btnChangeDocumentFolder_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.Yes;

            if (!string.IsNullOrEmpty(scSettings.DocumentPath))
            {
                dr = MessageBox.Show("Achtung, das ändern des Dokumentenpfads kann zur Folge haben, " +
                    "\ndass die Dokumente nicht mehr aufgerufen werden können. " +
                    "\nVerschieben Sie ggf. die vorhandene Dokumentenstruktur auf den neuen Speicherort!" +
                    "\n\nSoll der Speicherort trotzdem geändert werden?", "Warnung - Dokumentenablageort ändern", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

            }

            if (dr == DialogResult.Yes)
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // A trailing backslash is appended. The new path is only written to
                    // lblDocumentPath here.
                    lblDocumentPath.Text = folderBrowserDialog1.SelectedPath + @"\";
                }
            }
        }
    }
}
