/*
 * Shows three clickable status tiles for AD groups at the right edge of the form and colours them
 * from the unconfirmed counts in the shared data set. It also drives the periodic node, AD and SQL
 * checks. On load the form sets up its link rows, fills the lookup tables and, when autostart is
 * set, starts the timers. Each timer tick counts down one counter per check type. A check runs
 * only when its counter falls below 1, and the counter is then reloaded. The due flags are OR-ed
 * into each worker's own flags before its background refresh starts. Background events come back
 * through Invoke so that controls are only changed on the UI thread. Draw must run before
 * setCounter, the tile clicks and the tile redraws, because those index the arrays that Draw
 * fills.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Management.Automation;
using System.Net.Sockets;
using SnmpSharpNet;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.DirectoryServices;
namespace NodeWatch
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the tile column inside ADGroupPanel. Each tile is a panel holding an icon picture
        /// box and a count label overlaid on it, plus its own context menu. Only y sets the
        /// vertical position; the horizontal position comes from the client width. The text
        /// argument is first placed in each menu's header, but the switch below replaces the header
        /// with a fixed name for every index from 0 to 2.
        /// </summary>
        public void Draw(string text,int x, int y)
        {
            ADGroupPanel.ResumeLayout(false);
            Controls.Add(ADGroupPanel);
            // The tile count is fixed at 3. The switch below and setCounter only handle indexes 0
            // to 2, so raising this count also needs matching cases and images.
            ADShapeCount = 3;
            // Array.Resize creates the array when the field is null and otherwise sets its length
            // to 3. The loop below then puts new controls into every slot.
            Array.Resize(ref dynPanel, ADShapeCount);
            Array.Resize(ref dynPictureBox,ADShapeCount);
            Array.Resize(ref dynlblCount, ADShapeCount);
            for (int cx = 0; cx < ADShapeCount; cx++)
            {
                dynPanel[cx] = new Panel();
                dynPictureBox[cx] = new PictureBox();
                dynlblCount[cx] = new Label();
            }

            //
            // dynPanel
            //
            ADGroupPanel.BorderStyle = BorderStyle.None;
            // The column is right-aligned: tile width 82 plus an 18-pixel margin from the right.
            // For example, a client width of 1280 puts the column at x = 1180. Redraw uses the
            // same formula when the form is resized.
            ADGroupPanel.Location = new Point(this.ClientSize.Width - 82 - 18, y);
            ADGroupPanel.Width = 82;
            ADGroupPanel.Name = "PADPanel";
            // Reserves 112 pixels per tile: 100·3 + 12·3 = 336. This matches the 112-pixel step
            // used to place the tiles below.
            ADGroupPanel.Size = new Size(80, 100 * ADShapeCount + 12 * ADShapeCount);
            ADGroupPanel.TabIndex = 1;
            // intElementID is a field, not a local, and setCounter also writes it. After this loop
            // it holds 3.
            intElementID = 0;
            for (; intElementID < ADShapeCount; intElementID++)
            {
                ADGroupPanel.Controls.Add(dynPanel[intElementID]);
                dynPanel[intElementID].BackColor = scSettings.colBackground;
                dynPanel[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.None;
                dynPanel[intElementID].Controls.Add(dynPictureBox[intElementID]);
                dynPanel[intElementID].Controls.Add(dynlblCount[intElementID]);
                // Stacks the tiles at y = 0, 112 and 224. Each panel is 82 high, so there is a
                // 30-pixel gap between tiles.
                dynPanel[intElementID].Location = new System.Drawing.Point(0, intElementID * 112);
                dynPanel[intElementID].Name = "Panel" + intElementID.ToString();
                dynPanel[intElementID].Size = new System.Drawing.Size(82, 82);
                dynPanel[intElementID].TabIndex = 20 + intElementID;
                // The panel, picture box and label all subscribe to the same handler, so a left
                // click anywhere on a tile opens the group dialog.
                dynPanel[intElementID].MouseClick += new MouseEventHandler(this.evtADGroupExceptionList_OnClick);
                // This generic icon is replaced per tile in the switch below.
                dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.IconAdminGroup;
                dynPictureBox[intElementID].Location = new Point(1, 0);
                dynPictureBox[intElementID].Name = "pb" + intElementID.ToString();
                dynPictureBox[intElementID].Size = new Size(80, 80);
                dynPictureBox[intElementID].SizeMode = PictureBoxSizeMode.Zoom;
                dynPictureBox[intElementID].TabIndex = 13;
                dynPictureBox[intElementID].TabStop = false;
                dynPictureBox[intElementID].MouseClick += new MouseEventHandler(this.evtADGroupExceptionList_OnClick);
                // The label sits at (19,20) with size 44×30, centred over the 80×80 icon.
                // BringToFront and a transparent background keep the count drawn over the picture.
                dynlblCount[intElementID].Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                dynlblCount[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.None;
                dynlblCount[intElementID].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dynlblCount[intElementID].Location = new System.Drawing.Point(19, 20);
                dynlblCount[intElementID].Name = "lblCount" + intElementID.ToString();
                dynlblCount[intElementID].Padding = new Padding(0, 0, 0, 0);
                dynlblCount[intElementID].Size = new Size(44, 30);
                dynlblCount[intElementID].TabIndex = 22;
                // The placeholder "99" is cleared in the switch. setCounter later writes the real
                // unconfirmed count.
                dynlblCount[intElementID].Text = "99";
                dynlblCount[intElementID].TextAlign = ContentAlignment.MiddleCenter;
                dynlblCount[intElementID].BringToFront();
                dynlblCount[intElementID].BackColor = Color.Transparent;
                dynlblCount[intElementID].ForeColor = Color.Red;
                dynlblCount[intElementID].MouseClick += new MouseEventHandler(this.evtADGroupExceptionList_OnClick);

                dynPanel[intElementID].ResumeLayout(false);

                this.ResumeLayout(false);


                // Each pass builds a separate menu. It has a bold header label, a separator and
                // one refresh item, and p tracks their insert positions 0, 1 and 2.
                ContextMenuStrip m = new ContextMenuStrip();
                m.Font = new Font("Arial", 12);

                ToolStripLabel l = new ToolStripLabel();
                l.Text = text;
                l.Font = new Font("Arial", 12, FontStyle.Bold);

                int p = 0;
                m.Items.Insert(p,l);
                m.Items.Insert(++p, new ToolStripSeparator());

                // The item's Name "getADGROUPINFO" is what evtContext_OnClick compares against, so
                // renaming it stops the refresh from starting.
                ToolStripItem m2 = m.Items.Add("Daten aktualisieren");
                m2.Font = new Font("Arial", 12, FontStyle.Regular);
                m2.Enabled = true;
                m2.Name = "getADGROUPINFO";
                m2.Click += new System.EventHandler(this.evtContext_OnClick);
                m.Items.Insert(++p, m2);



                // The menu is attached only to the tile's panel, not to its picture box or label.
                dynPanel[intElementID].ContextMenuStrip = m;

                // Sets the icon, the header text, the label tooltip and the Tag filter strings for
                // each tile index. In case 0 the first Tag is copied to the picture box and label
                // before the panel's Tag is replaced. This leaves the children with
                // "Category='Person'" while the panel carries the longer filter.
                switch (intElementID)
                {
                    case 0:
                        {
                            dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupAdm;
                            dynPanel[intElementID].BorderStyle = BorderStyle.None;
                            dynPanel[intElementID].MouseClick += null;
                            dynPanel[intElementID].Cursor = Cursors.Default;
                            dynPanel[intElementID].Tag = "Category='Person'";
                            dynPictureBox[intElementID].Tag = dynPanel[intElementID].Tag;
                            dynlblCount[intElementID].Tag = dynPanel[intElementID].Tag;
                            dynlblCount[intElementID].Text = "";
                            dynPanel[intElementID].Tag = "Category='Person' and AccountLocked=true and AccountDisabled=false";
                            l.Text = "Administrative Gruppen";
                            // The tooltip is set on the count label only, using the header text
                            // just assigned.
                            toolTip1.SetToolTip(dynlblCount[intElementID], "Überwachung: " + l.Text);
                            break;
                        }
                    case 1:
                        {
                            dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupApp;
                            dynlblCount[intElementID].Text = "";
                            dynPanel[intElementID].Tag = "Category='Person' and AccountLocked=true and AccountDisabled=false";
                            l.Text = "Anwendungsgruppen";
                            toolTip1.SetToolTip(dynlblCount[intElementID], "Überwachung: " + l.Text);
                            break;
                        }
                    case 2:
                        {
                            dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupOth;
                            dynlblCount[intElementID].Text = "";
                            dynPanel[intElementID].Tag = "Category='Person' and AccountExpired=true and AccountDisabled=false";
                            l.Text = "Sonstige Gruppen";
                            toolTip1.SetToolTip(dynlblCount[intElementID], "Überwachung: " + l.Text);
                            break;
                        }
                }
            }
            // Lays out the column once, after all three tiles have been added.
            ADGroupPanel.ResumeLayout(true);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only moves the column, using the current client width and y. The dynPanel null check
        /// skips the move until Draw has created the tiles, so a resize before Draw does nothing.
        /// </summary>
        public void Redraw(Form mySourceForm, int x, int y)
        {
            if (dynPanel != null)
            {
                ADGroupPanel.Location = new System.Drawing.Point(this.ClientSize.Width - 82 - 18, y);
            }
        }

        /// <summary>
        /// Copies each DIM_WatchGroup row's unconfirmed count onto a tile. WGGID minus 1 selects
        /// the tile, so WGGID values 1 to 3 map to tiles 0 to 2. Any other WGGID makes the array
        /// index throw. The (int) casts also throw if a cell holds DBNull.
        /// </summary>
        public void setCounter()
        {
            foreach (DataRow rowADGroup in nodeWatchDataSet1.DIM_WatchGroup)
            {
                intElementID = (int)rowADGroup["WGGID"]-1;
                dynlblCount[intElementID].Text = rowADGroup["WGUnconfirmed"].ToString();
                // A count of zero sets the label's background and text to the same Good colour,
                // which hides the "0", and picks the G icon variant. A non-zero count gives red
                // text on the Warning colour and the W variant. For example, WGGID 2 with 5
                // unconfirmed shows a red "5" on tile 1 with ADGroupAppW.
                if (((int)rowADGroup["WGUnconfirmed"])==0)
                {
                    dynlblCount[intElementID].BackColor = NodeBackColor.Good;
                    dynlblCount[intElementID].ForeColor = NodeBackColor.Good;
                    switch (intElementID)
                    {
                        case 0:
                            {
                                // The image is only assigned when the current reference differs
                                // from the resource returned here.
                                if (dynPictureBox[intElementID].Image != NodeWatch.Properties.Resources.ADGroupAdmG)
                                    dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupAdmG;
                                break;
                            }
                        case 1:
                            {
                                if (dynPictureBox[intElementID].Image != NodeWatch.Properties.Resources.ADGroupAppG)
                                    dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupAppG;
                                break;
                            }
                        case 2:
                            {
                                if (dynPictureBox[intElementID].Image != NodeWatch.Properties.Resources.ADGroupOthG)
                                    dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupOthG;
                                break;
                            }
                    }
                }
                else
                {
                    dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
                    dynlblCount[intElementID].ForeColor = Color.Red;
                    // Forces the label to lay out again after its colours change.
                    dynlblCount[intElementID].PerformLayout();
                    switch (intElementID)
                    {
                        case 0:
                            {
                                if (dynPictureBox[intElementID].Image != NodeWatch.Properties.Resources.ADGroupAdmW)
                                    dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupAdmW;
                                break;
                            }
                        case 1:
                            {
                                if (dynPictureBox[intElementID].Image != NodeWatch.Properties.Resources.ADGroupAppW)
                                    dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupAppW;
                                break;
                            }
                        case 2:
                            {
                                if (dynPictureBox[intElementID].Image != NodeWatch.Properties.Resources.ADGroupOthW)
                                    dynPictureBox[intElementID].Image = NodeWatch.Properties.Resources.ADGroupOthW;
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Only the left button opens the dialog. The wait cursor covers the dialog's construction
        /// and is reset before the dialog is shown. The dialog receives the shared data set. On OK
        /// the counts are reread and the tiles are coloured again. A form shown with ShowDialog is
        /// hidden, not disposed, when it closes, so it is disposed explicitly here.
        /// </summary>
        private void evtADGroupExceptionList_OnClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            { 
                FormADGroups formADGroups = new FormADGroups(nodeWatchDataSet1);
                Cursor.Current = Cursors.Default;
                formADGroups.ShowDialog();
                if (formADGroups.DialogResult == DialogResult.OK)
                {
                    // Reads the first three rows by position; fewer than three rows makes the
                    // table indexer throw.
                    int intDomain = (int)nodeWatchDataSet1.DIM_WatchGroup[0]["WGUnconfirmed"];
                    int intServer = (int)nodeWatchDataSet1.DIM_WatchGroup[1]["WGUnconfirmed"];
                    int intException = (int)nodeWatchDataSet1.DIM_WatchGroup[2]["WGUnconfirmed"];
                    setCounter();
                }
                formADGroups.Dispose();
            }

        }
        /// <summary>
        /// Dispatches on the clicked item's Name. Only "getADGROUPINFO" has an action. The other
        /// names match nothing here and do nothing.
        /// </summary>
        private void evtContext_OnClick(object sender, System.EventArgs e)
        {
            ToolStripItem tsmitem = (ToolStripItem)sender;
            if (tsmitem.Name == "Reboot")
            {
            }
            if (tsmitem.Name == "Protocol")
            {
            }
            if (tsmitem.Name == "getADGROUPINFO")
            {
                // Starts the AD group refresh in the background. The start and end handlers below,
                // which take ADGroup event arguments, show its progress on the tile column.
                ADGroup.StartBackgroundRefresh();
            }
            if (tsmitem.Name == "Systeminfo")
            {
            }
        }
        /// <summary>
        /// The event may be raised off the UI thread. Invoke runs the delegate on the UI thread and
        /// waits for it to finish. It clears the dark red shown while a check runs and then
        /// recolours the tiles from the data set.
        /// </summary>
        private void ADGroup_OnADGroupCheckEnd(object sender, ADGroup.ADGroupEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {

                ADGroupPanel.BorderStyle = BorderStyle.None;
                ADGroupPanel.BackColor = Color.Transparent;
                setCounter();
                ADGroupPanel.PerformLayout();
            }));
        }
        /// <summary>
        /// A dark red background on the tile column marks a running group check until the end
        /// handler resets it to transparent.
        /// </summary>
        private void ADGroup_OnADGroupCheckStart(object sender, ADGroup.ADGroupStartEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                ADGroupPanel.BackColor = Color.DarkRed;
                ADGroupPanel.PerformLayout();
            }));
        }
        /// <summary>
        /// Runs once when the form loads. It sets the licence display, collapses empty link rows,
        /// fills the lookup tables and sets the timer intervals. When autostart is set it also
        /// starts the first checks, then draws the node panel and the state images.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            scControl.Cycle(lblScanNetwork, 100, Color.DarkGray, Color.Green, 2);
            scControl.CycleMaxVal(lblScanNetwork, 100);
            scControl.Cycle(btnSNMPInfo, 100, Color.DarkGray, Color.Orange, 2);
            scControl.CycleMaxVal(btnSNMPInfo, 100);
            scControl.Cycle(btnNodeCountSwitch, 100, Color.Orange, panelMenu.BackColor, 3);
            btnNodeCountSwitch.Text = NodeWatchLicence.NodeCount.ToString();
            toolTip1.SetToolTip(btnNodeCountSwitch, "Nodeanzahl ein- / ausblenden. Aktuell " + NodeWatchLicence.NodeCount.ToString() + " Nodes lizensiert!");
            // DateTime.Now is evaluated once here, so every node row added later defaults to the
            // form's load time.
            nodeWatchDataSet1.tbl_Nodes.Columns["WhenAdded"].DefaultValue = DateTime.Now;
            this.intStartDay = DateTime.Today.Day;
            // The demo message gives the limit as NodeCount plus NodeKulanzCount.
            if (NodeWatchLicence.Demomode)
                System.Windows.Forms.MessageBox.Show("Sie verfügen über keine gültige Lizenz!\nDie Nodeanzahl ist auf " + (NodeWatchLicence.NodeCount+ NodeWatchLicence.NodeKulanzCount).ToString() + " begrenzt!", "Demomodus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Counts the link labels that have text. Each empty link gives its table row a height
            // of 0. The rows run in reverse: LinkText1 uses row 4 and LinkText5 uses row 0.
            int intTableLayoutrCount = 0;
            // The ?? "" treats a null setting the same as an empty one.
            if ((scSettings.LinkText1 ?? "") != "")
            {
                lblLink1.Text = scSettings.LinkText1;
                lblLink1.Visible = true;
                intTableLayoutrCount++;
            }
            else
            {
                lblLink1.Visible = false;
                tableLayoutPanel2.RowStyles[4].Height = 0;
            }

            if ((scSettings.LinkText2 ?? "") != "")
            {
                lblLink2.Text = scSettings.LinkText2;
                lblLink2.Visible = true;
                intTableLayoutrCount++;
            }
            else
            {
                lblLink2.Visible = false;
                tableLayoutPanel2.RowStyles[3].Height = 0;
            }

            if ((scSettings.LinkText3 ?? "") != "")
            {
                lblLink3.Text = scSettings.LinkText3;
                lblLink3.Visible = true;
                intTableLayoutrCount++;
            }
            else
            {
                lblLink3.Visible = false;
                tableLayoutPanel2.RowStyles[2].Height = 0;
            }

            if ((scSettings.LinkText4 ?? "") != "")
            {
                lblLink4.Text = scSettings.LinkText4;
                lblLink4.Visible = true;
                intTableLayoutrCount++;
            }
            else
            {
                lblLink4.Visible = false;
                tableLayoutPanel2.RowStyles[1].Height = 0;
            }

            if ((scSettings.LinkText5 ?? "") != "")
            {
                lblLink5.Text = scSettings.LinkText5;
                lblLink5.Visible = true;
                intTableLayoutrCount++;
            }
            else
            {
                lblLink5.Visible = false;
                tableLayoutPanel2.RowStyles[0].Height = 0;
            }
            // Moves the table down by the rows that were hidden and then shrinks it, so its bottom
            // edge stays put. For example, with a height of 150 and two links, the row height is
            // 30: the table moves down 90 and becomes 60 high. Integer division drops any
            // remainder. This line must run before the next one, because it reads the original
            // height.
            tableLayoutPanel2.Location = new Point(tableLayoutPanel2.Location.X,tableLayoutPanel2.Location.Y+ (tableLayoutPanel2.Height/ 5)*(5- intTableLayoutrCount));
            tableLayoutPanel2.Height = (tableLayoutPanel2.Height / 5) * intTableLayoutrCount;

            dIM_LocationTableAdapter.FillWithStandardLocation(this.nodeWatchDataSet1.DIM_Location);
            dIM_GroupTableAdapter.FillWithStandardGroup(this.nodeWatchDataSet1.DIM_Group);
            // With ClearBeforeFill off, the placeholder row added below (id 0, text "-") stays at
            // the top and the adapter's rows are appended after it. AcceptChanges commits any
            // pending row changes in every table of the data set before that row is added.
            dIM_PageTableAdapter.ClearBeforeFill = false;
            this.nodeWatchDataSet1.DIM_Page.Clear();
            this.nodeWatchDataSet1.AcceptChanges();
            nodeWatchDataSet1.DIM_Page.Rows.Add(new object[] { 0, "-" ,0 });
            dIM_PageTableAdapter.Fill(this.nodeWatchDataSet1.DIM_Page);
            // The clock timer is enabled in both branches; only the menu text depends on whether
            // the time label is visible.
            if (lblTime.Visible)
            {
                UhrzeitToolStripMenuItem.Text = "Uhrzeit ausblenden";
                timerTime.Enabled = true;
            }
            else
            {
                UhrzeitToolStripMenuItem.Text = "Uhrzeit einblenden";
                timerTime.Enabled = true;
            }
            // Moves focus from the filter box to the next tab-stop control.
            txtFilter.SelectNextControl(txtFilter, true, false, true, true);
            timerNodeWatch.Interval = WatchIntervallFrequencyNode;
            timerADWatch.Interval = WatchIntervallFrequencyAD;
            SQLTasks.SQLCheckTime = DateTime.MinValue;

            // With autostart, startCheck runs at once so the first node round does not wait a full
            // interval. The start/stop menu items and EndState are then set to the running state.
            if (scSettings.AutostartCheck)
            {
                timerNodeWatch.Enabled = true;
                // The AD timer only runs when computers, users, group members or the SQL server are
                // watched. The direct tick call starts the first AD and SQL round at once instead of waiting one interval.
                timerADWatch.Enabled = scSettings.WatchADComputer || scSettings.WatchADUser || scSettings.WatchADGroupMember || scSettings.WatchSQLServer;
                startCheck();
                if (timerADWatch.Enabled)
                    timerADWatch_Tick(null, null);
                überwachungBeendenToolStripMenuItem.Enabled = true;
                überwachungStartenToolStripMenuItem.Enabled = false;
                EndState = ActionWhenReady.Run;
            }
            // Draws the node panel and the power, move and time images only after the data and
            // timers are set up.
            basisPanelx.redrawControls(basisPanelx, basisPanelx.panel1, 0, 0, true);
            setPowerImage();
            setMoveImage();
            setTimeImage();
        }
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            setClientSize();
        }

        /// <summary>
        /// In the maximized state the form is sized to screen 0 if its centre lies in the primary
        /// working area, and to screen 1 otherwise. With a single screen and the centre outside
        /// that area, AllScreens[1] throws. The screen height is also stored in FormHeight.
        /// Example: a 1920×1080 form at (2000,100) has its centre at (2960,640), which is outside a
        /// 1920-wide primary area, so screen 1 is used.
        /// </summary>
        private void setClientSize()
        {
            int intk = 0;
            Rectangle r;
            if (this.WindowState == FormWindowState.Maximized)
            {
                r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                if (r.Contains(Location.X + Width / 2, Location.Y + Height / 2) == true)
                {
                    intk = 0;
                }
                else
                {
                    intk = 1;
                }
                this.Size = new System.Drawing.Size(System.Windows.Forms.Screen.AllScreens[intk].Bounds.Width,
                                                FormHeight = System.Windows.Forms.Screen.AllScreens[intk].Bounds.Height);
            }
            else
            {
                this.Size = new System.Drawing.Size(this.Bounds.Width, this.Bounds.Height);
            }

            // Redraws the nodes with false as the last argument, whereas the load path passes
            // true.
            if (basisPanelx != null)
            {
                basisPanelx.redrawControls(basisPanelx, basisPanelx.panel1, 0, 0, false);
            }
        }

        /// <summary>
        /// Toggles between a borderless maximized window and a sizable tool window in the normal
        /// state. Either way the size and node layout are then recomputed.
        /// </summary>
        private void ResizeWindow(System.Object sender, System.EventArgs e)
        {

            if (this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.None)
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                setClientSize();
            }
            else
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                setClientSize();
            }
        }


        /// <summary>
        /// Decides which node checks are due and starts them. Each counter loses 1 per call. Once
        /// it is below 1 it is reloaded from its interval value and its check is due. For example,
        /// a disk interval of 5 gives a disk check on every fifth call. The power-query and
        /// SFTP/SSH flags are due on every call.
        /// </summary>
        private void startCheck()
        {
            bool blCheckWMIEventLog = false;
            bool blCheckWMIDisk = false;
            bool blCheckWMIService = false;
            bool blCheckWMIProcess = false;
            bool blCheckSNMP = false;
            bool blCheckPort = false;
            bool blCheckPing = false;
            bool blCheckPowerQuery = true;
            bool blCheckSFTPSSH = true;
            NODE_WMI_EventLog_COUNT--;
            NODE_WMI_Disk_COUNT--;
            NODE_WMI_Service_COUNT--;
            NODE_WMI_Process_COUNT--;
            NODE_Port_COUNT--;
            NODE_SNMP_COUNT--;
            NODE_Ping_COUNT--;
            if (NODE_WMI_EventLog_COUNT < 1)
            {
                NODE_WMI_EventLog_COUNT = Intervall_EventLogStartCount;
                blCheckWMIEventLog = true;
            }
            if (NODE_WMI_Disk_COUNT < 1)
            {
                NODE_WMI_Disk_COUNT = Intervall_DiskStartCount;
                blCheckWMIDisk = true;
            }
            if (NODE_WMI_Service_COUNT < 1)
            {
                NODE_WMI_Service_COUNT = Intervall_ServiceStartCount;
                blCheckWMIService = true;
            }
            if (NODE_WMI_Process_COUNT < 1)
            {
                NODE_WMI_Process_COUNT = Intervall_ProcessStartCount;
                blCheckWMIProcess = true;
            }
            if (NODE_Port_COUNT < 1)
            {
                NODE_Port_COUNT = Intervall_PortStartCount;
                blCheckPort = true;
            }
            if (NODE_SNMP_COUNT < 1)
            {
                NODE_SNMP_COUNT = Intervall_SNMPStartCount;
                blCheckSNMP = true;
            }
            if (NODE_Ping_COUNT < 1)
            {
                NODE_Ping_COUNT = Intervall_PingStartCount;
                blCheckPing = true;
            }
            // Top-level rows are either single nodes or groups. Groups are searched one level
            // deep. The using block disposes the table returned by getTable once the loop ends.
            using (DataTable workTable = basisPanelx.getTable())
            {
                foreach (DataRow tableRow in workTable.Rows)
                {
                    // The as cast yields null for a value that is not a nodeIcon, and the next
                    // line then throws.
                    nodeIcon objIcon = tableRow["Object"] as nodeIcon;
                    if (objIcon.location.NodeType == (int)NodeTypeEnum.DynamicNode)
                    {
                        //dynamischen Node checken
                        objDynNode = objIcon.node;
                        // OR-ing keeps any flag already set on the node, so a check still pending
                        // from an earlier round is not dropped. A refresh starts only if at least
                        // one flag is set, and stopCheck is cleared first.
                        objDynNode.blCheckWMIEventLog = blCheckWMIEventLog || objDynNode.blCheckWMIEventLog;
                        objDynNode.blCheckWMIDisk = blCheckWMIDisk || objDynNode.blCheckWMIDisk;
                        objDynNode.blCheckWMIService = blCheckWMIService || objDynNode.blCheckWMIService;
                        objDynNode.blCheckWMIProcess = blCheckWMIProcess || objDynNode.blCheckWMIProcess;
                        objDynNode.blCheckSNMP = blCheckSNMP || objDynNode.blCheckSNMP;
                        objDynNode.blCheckPort = blCheckPort || objDynNode.blCheckPort;
                        objDynNode.blCheckPing = blCheckPing || objDynNode.blCheckPing;
                        objDynNode.blCheckPowerQuery = blCheckPowerQuery || objDynNode.blCheckPowerQuery;
                        objDynNode.blCheckSFTPSSH = blCheckSFTPSSH || objDynNode.blCheckSFTPSSH;
                        if (objDynNode.blCheckPing || objDynNode.blCheckPort || objDynNode.blCheckWMIDisk || objDynNode.blCheckWMIService || objDynNode.blCheckWMIEventLog || objDynNode.blCheckWMIProcess || objDynNode.blCheckSNMP || objDynNode.blCheckPowerQuery || objDynNode.blCheckSFTPSSH)
                        {
                            objDynNode.stopCheck = false;
                            objDynNode.StartBackgroundRefresh(false);
                        }
                    }
                    else if  (objIcon.location.NodeType == (int)NodeTypeEnum.GROUPNode)
                    {
                        using (DataTable w2Table = objIcon.getTable())
                        {
                            foreach (DataRow t2Row in w2Table.Rows)
                            {
                                // Reuses objIcon for the child rows, so after the inner loop it
                                // points to the last child. It is cleared at the end of each outer
                                // row.
                                objIcon = t2Row["Object"] as nodeIcon;
                                if (objIcon.location.NodeType == (int)NodeTypeEnum.DynamicNode)
                                {
                                    //dynamischen Node checken
                                    objDynNode = objIcon.node;
                                    // Nodes inside a group merge and test only the seven
                                    // counter-driven flags. The power-query and SFTP/SSH flags are
                                    // not set on this path.
                                    objDynNode.blCheckWMIEventLog = blCheckWMIEventLog || objDynNode.blCheckWMIEventLog;
                                    objDynNode.blCheckWMIDisk = blCheckWMIDisk || objDynNode.blCheckWMIDisk;
                                    objDynNode.blCheckWMIService = blCheckWMIService || objDynNode.blCheckWMIService;
                                    objDynNode.blCheckWMIProcess = blCheckWMIProcess || objDynNode.blCheckWMIProcess;
                                    objDynNode.blCheckSNMP = blCheckSNMP || objDynNode.blCheckSNMP;
                                    objDynNode.blCheckPort = blCheckPort || objDynNode.blCheckPort;
                                    objDynNode.blCheckPing = blCheckPing || objDynNode.blCheckPing;

                                    if (objDynNode.blCheckPing || objDynNode.blCheckPort || objDynNode.blCheckWMIDisk || objDynNode.blCheckWMIService || objDynNode.blCheckWMIEventLog || objDynNode.blCheckWMIProcess || objDynNode.blCheckSNMP)
                                    {
                                        objDynNode.stopCheck = false;
                                        objDynNode.StartBackgroundRefresh(false);
                                    }
                                }
                            }
                        }
                    }
                    // objDynNode is a field, so it is reset after each row to avoid keeping the
                    // last node.
                    objIcon = null;
                    objDynNode = null;
                }
            }
        }
        private void evt_TrapAgentStopped(object sender, clAgent.TrapReceivedEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the UI thread and searches top-level and grouped nodes for the NodeID in the
        /// trap. A match starts an SNMP-only refresh, passing true, but only when the node is not
        /// stopped and has SNMP enabled. The search does not stop at the first match, so every node
        /// with that NodeID is refreshed.
        /// </summary>
        private void evt_TrapReceived(object sender, clAgent.TrapReceivedEventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                using (DataTable workTable = basisPanelx.getTable())
                {
                    foreach (DataRow tableRow in workTable.Rows)
                    {
                        nodeIcon objIcon = tableRow["Object"] as nodeIcon;
                        if (objIcon.location.NodeType == (int)NodeTypeEnum.DynamicNode && objIcon.node.NodeID == e.NodeID)
                        {
                            objDynNode = objIcon.node;
                            if (!objDynNode.stopCheck && objDynNode.chkSNMP)
                            {
                                objDynNode.blCheckSNMPOnly = true;
                                objDynNode.StartBackgroundRefresh(true);
                            }
                        } else if (objIcon.location.NodeType == (int)NodeTypeEnum.GROUPNode)
                        {
                            using (DataTable w2Table = objIcon.getTable())
                            {
                                foreach (DataRow t2Row in w2Table.Rows)
                                {
                                    objIcon = t2Row["Object"] as nodeIcon;
                                    if (objIcon.location.NodeType == (int)NodeTypeEnum.DynamicNode && objIcon.node.NodeID == e.NodeID)
                                    {
                                        objDynNode = objIcon.node;
                                        if (!objDynNode.stopCheck && objDynNode.chkSNMP)
                                        {
                                            objDynNode.blCheckSNMPOnly = true;
                                            objDynNode.StartBackgroundRefresh(true);
                                        }
                                    }
                                }
                            }
                        }
                        objIcon = null;
                        objDynNode = null;
                    }
                }
            }));
        }
        /// <summary>
        /// Runs the node checks on every tick and then handles the daily auto scan. The scan starts
        /// once the configured time of day is reached and AutoScanStarted is still false. Starting
        /// it sets the flag, records the scan time and saves the settings. The second block clears
        /// the flag once the last scan's date is before today. Example: with a scan time of 02:00,
        /// a tick at 02:01 scans; the next day's first tick clears the flag, and the 02:00 tick
        /// scans again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            startCheck();
            if (scSettings.AutoScan)
                if (!(scSettings.AutoScanStarted))
                {
                    if (DateTime.FromFileTime(scSettings.AutoScanScanTime).TimeOfDay <= DateTime.Now.TimeOfDay)
                    {
                        scSettings.AutoScanStarted = true;
                        scSettings.AutoScanLastScan = DateTime.Now.ToFileTime();
                        btnSCAN_Click(lblScanNetwork, null);
                        scSettings.Save();
                    }
                }
            if (scSettings.AutoScan)
            {
                if (DateTime.FromFileTime(scSettings.AutoScanLastScan).Date < DateTime.Today.Date)
                {
                    scSettings.AutoScanStarted = false;
                    scSettings.Save();
                }
            }
        }

        /// <summary>
        /// Applies the same countdown scheme to the AD and SQL checks. ADUserWatch_Count is
        /// reloaded but raises no flag. The AD checks run only when the licence reports domain
        /// state or demo mode and the matching setting is on. The SQL check depends only on its
        /// setting. Each due flag is OR-ed into the worker's flag, and the refresh starts only if
        /// that flag ends up set.
        /// </summary>
        private void timerADWatch_Tick(object sender, EventArgs e)
        {
            bool blCheckADUserComputer = false;
            bool blCheckADUserLocked = false;
            bool blCheckADGroup = false;
            bool blCheckSQLServer = false;
            ADUserComputer_Count--;
            ADUserLocked_Count--;
            ADUserWatch_Count--;
            ADGroup_Count--;
            SQLServer_Count--;
            if (ADUserComputer_Count < 1)
            {
                ADUserComputer_Count = Intervall_ADUserComputerStartCount;
                blCheckADUserComputer = true;
            }
            if (ADUserLocked_Count < 1)
            {
                ADUserLocked_Count = Intervall_ADUserLockedStartCount;
                blCheckADUserLocked = true;
            }
            if (ADUserWatch_Count < 1)
            {
                ADUserWatch_Count = Intervall_ADUserWatchStartCount;
            }
            if (ADGroup_Count < 1)
            {
                ADGroup_Count = Intervall_ADGroupStartCount;
                blCheckADGroup = true;
            }
            if (SQLServer_Count < 1)
            {
                SQLServer_Count = Intervall_SQLServerStartCount;
                blCheckSQLServer = true;
            }
            if (NodeWatchLicence.DomainState || NodeWatchLicence.Demomode)
            {
                if (scSettings.WatchADComputer || scSettings.WatchADUser)
                {
                    DCADE.blCheckADUserComputer = blCheckADUserComputer || DCADE.blCheckADUserComputer;
                    DCADE.blCheckADUserLocked = blCheckADUserLocked || DCADE.blCheckADUserLocked;
                    if (DCADE.blCheckADUserComputer || DCADE.blCheckADUserLocked)
                    {
                        DCADE.StartBackgroundRefresh(true);
                    }
                }
                if (scSettings.WatchADGroupMember)
                {
                    ADGroup.blCheckADGroup = blCheckADGroup || ADGroup.blCheckADGroup;
                    if (ADGroup.blCheckADGroup)
                    {
                        ADGroup.StartBackgroundRefresh();
                    }
                }
            }
            if (scSettings.WatchSQLServer)
            {
                SQLTasks.blCheckSQLServer = blCheckSQLServer || SQLTasks.blCheckSQLServer;
                if (SQLTasks.blCheckSQLServer)
                {
                    SQLTasks.StartBackgroundRefresh();
                }
            }
        }

        private void evtResposFormIcons(object sender, EventArgs e)
        {
            pbNodeWatch.Location = new Point(ClientSize.Width  - 10 - pbNodeWatch.Width, ClientSize.Height - pbNodeWatch.Height-8);
            lblCopyright.Location = new Point(ClientSize.Width - lblCopyright.Width-10, ClientSize.Height - lblCopyright.Height-2);


            if(DCADE!=null)
                if ((scSettings.WatchADComputer && NodeWatchLicence.ModuleLicenced.AD_User_Computer) ||
                    (scSettings.WatchADUser && NodeWatchLicence.ModuleLicenced.AD_User_Computer))
                    DCADE.Redraw(this, (ClientSize.Width - pbNodeWatch.Width - 1108)/2, ClientSize.Height - 50);
            if (scSettings.WatchADGroupMember && NodeWatchLicence.ModuleLicenced.AD_Groupmenber)
                Redraw(this, ClientSize.Width - 100, 150);
            if (scSettings.WatchSQLServer && NodeWatchLicence.ModuleLicenced.SQL_Server)
                SQLTasks.Redraw(this, ClientSize.Width - 100, 500);
            pbMenu.Location = new Point(1, ClientSize.Height - pbMenu.Height - 1);
        }
        private void evtNOdeMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void evtNodeMouseUp(object sender, MouseEventArgs e)
        {
        }

        private void evtNodeMouseMove(object sender, MouseEventArgs e)
        {
        }

        private void evtForm1MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void evtLabel5MouseHover(object sender, EventArgs e)
        {
        }

        private void evtLabel5MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the icons whose node name contains the filter text, ignoring case through ToUpper,
        /// and hides the rest. An empty filter is contained in every name, so all icons are shown.
        /// </summary>
        private void evtFilterChanged(object sender, EventArgs e)
        {
            using (DataTable workTable = basisPanelx.getIconPanel())
            {
                foreach (DataRow tableRow in workTable.Rows)
                {
                    if (tableRow["NodeName"].ToString().ToUpper().Contains(txtFilter.Text.ToUpper()))
                        (tableRow["Object"] as nodeIcon).panel1.Visible = true;
                    else
                        (tableRow["Object"] as nodeIcon).panel1.Visible = false;
                }
            }
        }
        private void timerTime_Tick(object sender, EventArgs e)
        {
            lblTime.Text = DateTime.Now.ToShortTimeString();
        }
        private void evtFilterKeyPress(object sender, KeyPressEventArgs e)
        {
            pbButtonVisible(false, true);
            // Character 27 is Escape. Setting Text to null leaves the text box empty, and an empty
            // filter matches every node name in evtFilterChanged.
            if (e.KeyChar == 27)
                txtFilter.Text = null;
        }
        private void evtFilterEnter(object sender, EventArgs e)
        {
            pbButtonVisible(false, true);
        }
        /// <summary>
        /// Passes the opposite of FlipMode to MoveMode, switching reposition mode off when it is on
        /// and on when it is off.
        /// </summary>
        private void neuPositionierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (FlipMode)
                MoveMode(false);
            else
                MoveMode(true);
        }
    }
}
