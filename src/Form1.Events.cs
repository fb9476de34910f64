/*
 * Event handlers for the main form: menu items and picture buttons start and stop monitoring,
 * switch move, filter and clock modes, and act on the node that is currently selected. Stopping is
 * asynchronous. Callers set EndState and call StopCheck, which turns off the watch timers and
 * starts timerWaitUntilStop. That timer polls checkWatchState until no node is busy, then stops,
 * closes or restarts the application according to EndState. Clicking a node icon fills and places
 * an info panel and a row of action buttons, and remembers the icon in currentObject and its event
 * data in evt_NodeAction for pbButton1_Click. The remaining helpers set up the detail grid's
 * columns and colours and draw round picture buttons.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management.Automation.Runspaces;
using System.Management.Automation.Remoting;

using System.IO;


using Renci.SshNet;
using System.ComponentModel.Design.Serialization;

namespace NodeWatch
{
    public partial class Form1 : Form
    {

        private void SNMPQGROUPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// The dialog is shown only if its DialogResult is not already Cancel after
			// construction. The wait cursor covers both construction and the modal display.
			var frmSnmpInfo = new FormSNMPInfo("", 0, "", "");
			if (frmSnmpInfo.DialogResult != DialogResult.Cancel)
            {
                frmSnmpInfo.ShowDialog();
            }

			Cursor = Cursors.Default;
			frmSnmpInfo.Dispose();
            frmSnmpInfo = null;
        }

        /// <summary>
        /// The form is not closed here. EndState tells timerWaitUntilStop_Tick to close it once
        /// every node has finished its current check.
        /// </summary>
        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EndState = ActionWhenReady.CloseForm;         
            setPowerImage();
            StopCheck();    
        }

        /// <summary>
        /// Only one of the start and stop menu items is enabled at a time. The per-check counters
        /// are reset so each watch session counts from zero.
        /// </summary>
        private void startWatch()
        {
            überwachungBeendenToolStripMenuItem.Enabled = true;
            überwachungStartenToolStripMenuItem.Enabled = false;

            NODE_WMI_EventLog_COUNT = 0;
            NODE_WMI_Disk_COUNT = 0;
            NODE_WMI_Service_COUNT = 0;
            NODE_WMI_Process_COUNT = 0;
            NODE_Port_COUNT = 0;
            NODE_Ping_COUNT = 0;

            EndState = ActionWhenReady.Run;
            setPowerImage();
            timerNodeWatch.Enabled = true;
            startCheck();

            timerADWatch.Enabled = true;
            // The AD tick is called directly so the first AD check runs now rather than one full
            // timer interval later.
            timerADWatch_Tick(null, null);
        }

        /// <summary>
        /// The trap agent is stopped only when the setting is on and the agent reports it is
        /// running. StopCheck then begins the asynchronous wait, and EndState StopWatch leaves the
        /// form open afterwards.
        /// </summary>
        private void stopWatch()
        {
            pbPower.Image = Properties.Resources.sym50_Power_OFF;
            EndState = ActionWhenReady.StopWatch;
            if(scSettings.SNMPTrapAgent && SNMPTrapAgent.state())
            {
                SNMPTrapAgent.stop();
            }

            StopCheck();

        }
        /// <summary>
        /// The trap agent starts before the node checks, and only when it is enabled in the
        /// settings and not already running.
        /// </summary>
        private void überwachungStartenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(scSettings.SNMPTrapAgent && !SNMPTrapAgent.state()) 
            {
                SNMPTrapAgent.start();
            }
            startWatch();
        }

        private void überwachungBeendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopWatch();                    
        }
        /// <summary>
        /// The first context menu item is enabled only while timerNodeWatch is off, and the second
        /// only while it is on. This keeps the two items in step with the monitoring state.
        /// </summary>
        private void pbMenu_Click(object sender, EventArgs e)
        {
            pbButtonVisible(false);
            if (timerNodeWatch.Enabled)
            {
                cmsMenubutton.Items[0].Enabled = false;
                cmsMenubutton.Items[1].Enabled = true;
            }
            else
            {
                cmsMenubutton.Items[0].Enabled = true;
                cmsMenubutton.Items[1].Enabled = false;
            }

            cmsMenubutton.Show(Cursor.Position);
        }

        private void evtCmsMenubuttonClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
        }

        /// <summary>
        /// Switches the node panel's sort mode and move icons together with FlipMode and the menu
        /// caption. Leaving the mode recounts the nodes after they may have been rearranged.
        /// </summary>
        private void MoveMode(bool MoveOn)
        {
            if (MoveOn)
            {
                pbButtonVisible(false);
                FlipMode = true;
				basisPanelx.SortMode = true;
                neuPositionierenToolStripMenuItem.Text = "Neu Positionieren beenden";
                neuPositionierenToolStripMenuItem.ForeColor = Color.Red;
                basisPanelx.setMoveIcons(true);
            }
            else
            {
                pbButtonVisible(false);
                FlipMode = false;
                basisPanelx.SortMode = false;
                neuPositionierenToolStripMenuItem.Text = "Neu Positionieren";
                neuPositionierenToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
                basisPanelx.setMoveIcons(false);
                refreshNodeCount();

            }
            setMoveImage();
        }
        /// <summary>
        /// Toggles move mode using FlipMode as the current state.
        /// </summary>
        private void pbMove_Click(object sender, EventArgs e)
        {
            if(FlipMode) 
            { 
                MoveMode(false);
                return;
            }
            else
            {
                MoveMode(true);
                return;
            }
        }

        /// <summary>
        /// The filter box doubles as an on/off state: enabled means the filter is active. Turning
        /// it off clears the text.
        /// </summary>
        private void pbFilter_Click(object sender, EventArgs e)
        {
            pbButtonVisible(false);
            if (txtFilter.Enabled == false)
            {
                pbFilter.Image = Properties.Resources.FilterOn;
                txtFilter.Enabled = true;
                txtFilter.Visible = true;
                txtFilter.Focus();

                FormKeyboard myKeyboard = new FormKeyboard();
                // Centres the on-screen keyboard horizontally on the form and places it 40 px
                // above the form's bottom edge. Example: a form at X 100 with width 1000 and a
                // keyboard 600 wide gives X = 100 + (1000 − 600) / 2 = 300.
                myKeyboard.Location = new System.Drawing.Point(this.Location.X + ((this.Width - myKeyboard.Width) / 2), this.Location.Y + this.Height - myKeyboard.Height- 40);
                // The text box is passed by reference so the keyboard writes its input straight
                // into txtFilter.
                myKeyboard.startInput(ref txtFilter);
                myKeyboard.Close();
                myKeyboard.Dispose();


            }

            else
            {
                pbFilter.Image = Properties.Resources.FilterOff;
                txtFilter.Text = "";
                txtFilter.Enabled = false;
                txtFilter.Visible = false;
            }

        }

        /// <summary>
        /// Uses the label's visibility as the state and keeps the menu text describing the opposite
        /// action.
        /// </summary>
        private void switchTime()
        {
            if(lblTime.Visible)
            {
                    lblTime.Visible = false;
                    UhrzeitToolStripMenuItem.Text = "Uhrzeit einblenden";
            }
            else
            {
                    lblTime.Visible = true;
                    UhrzeitToolStripMenuItem.Text = "Uhrzeit ausblenden";
            }
            setTimeImage();
        }
        private void UhrzeitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switchTime();
        }

        private void evtPaint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// On close, pending notifications are sent if enabled, the node table's changes are
        /// written back through the table adapter, and the trap agent is stopped. Failures in any
        /// of these are swallowed so that the finally block still disposes ns and DCADE.
        /// </summary>
        private void evt_FormCLosed(object sender, FormClosedEventArgs e)
        {
			try
			{
				if (scSettings.NotificationActive)
				{
					sendEmail.startSend();
				}
				try
				{
					tbl_NodesTableAdapter1.Update(nodeWatchDataSet1.tbl_Nodes);
					SNMPTrapAgent.stop();

				}
				catch (Exception)
				{
				}
			}
			catch
			{
			}
			finally
			{
                ns.Dispose();
				if (DCADE != null) { DCADE.Dispose(); }
				DCADE = null;
			}

		}

        /// <summary>
        /// Nothing waits here. The timers stop scheduling new checks, and timerWaitUntilStop_Tick
        /// finishes the job once running checks are done. The wait cursor stays until that tick
        /// resets it.
        /// </summary>
        private void StopCheck()
        {
            Cursor = Cursors.WaitCursor;
            timerNodeWatch.Enabled = false;
            timerADWatch.Enabled = false;
            timerWaitUntilStop.Enabled = true;
        }

        #region Events von Filter, welcher als Textfeld integiert ist

        /// <summary>
        /// Clicking the visible filter box reopens the on-screen keyboard in the same position
        /// pbFilter_Click uses.
        /// </summary>
        private void evt_FilterMouseClick(object sender, MouseEventArgs e)
        {
            FormKeyboard myKeyboard = new FormKeyboard();
            myKeyboard.Location = new System.Drawing.Point(this.Location.X + ((this.Width - myKeyboard.Width) / 2), this.Location.Y + this.Height - myKeyboard.Height - 40);
            myKeyboard.startInput(ref txtFilter);
            myKeyboard.Close();
            myKeyboard.Dispose();
        }
        #endregion
       

        /// <summary>
        /// Polls until checkWatchState reports no busy node. Only then does it clear the
        /// notification and act on EndState. StopWatch clears every node's stopCheck flag so the
        /// next start can run checks again. CloseForm and Restart dispose the nodes and DCADE and
        /// close the form.
        /// </summary>
        private void timerWaitUntilStop_Tick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // While any node is busy, the timer stays enabled and this tick runs again.
            if (!checkWatchState())
            {
                timerWaitUntilStop.Enabled = false;
                lblNotification.Visible = false;
                Cursor = Cursors.Default;

                if(EndState == ActionWhenReady.StopWatch)
                {
                    foreach(knoten node in basisPanelx.getNodes())
                    {
                        node.stopCheck = false;
                    }

                }
                if(EndState == ActionWhenReady.CloseForm || EndState== ActionWhenReady.Restart )
                {
                    foreach (knoten node in basisPanelx.getNodes())
                    {
                        node.stopCheck = false;
                        node.Dispose();
                        nodeWatchDataSet1.Dispose();
                    }
                    DCADE.Dispose();
                    DCADE = null;
                    Close();
                    Dispose();
                    if (EndState == ActionWhenReady.Restart)
                    {
                        // Restart passes "Autostart", plus " AutoWatch" when monitoring was
                        // running before (LastState Run), so the new process can resume watching.
                        string myArguments = "Autostart";                        
                        if (LastState == ActionWhenReady.Run) { myArguments += " AutoWatch"; }
                        Process Restart = new Process();
                        Restart.StartInfo.UseShellExecute = false;
                        // The path is built from the folder of the executable, not the current
                        // working directory.
                        Restart.StartInfo.FileName = Path.Combine(Application.StartupPath, "NodeWatch.exe");
                        Restart.StartInfo.Arguments = myArguments;
                        Restart.StartInfo.UseShellExecute = true;
                        Restart.StartInfo.LoadUserProfile = true;
                        Restart.Start();
                        Application.Exit();
                        
                    }
                }
                
            }
        }

        /// <summary>
        /// Returns true while at least one node is busy. Every node that is idle gets stopCheck set
        /// so it starts no new check. The AD, group-membership and SQL busy flags only add lines to
        /// the notification; the return value depends on the nodes alone.
        /// </summary>
        private bool checkWatchState()
        {
            bool allStop = false;
            int CountStopNode = 0;
            foreach (knoten node in basisPanelx.getNodes())
            {
                if(node.busy)
                {
                    CountStopNode++;
                    allStop=true;
                }
                else
                {
                    node.stopCheck=true;
                }
            }

            if(CountStopNode>0)
            {
                lblNotification.Visible = true;
                // Example: three busy nodes give the text "…3 Nodes aktuell noch beschäftigt!".
                // Exactly one gives the singular "Node".
                lblNotification.Text = "\nWarte auf Fertigstellung der Überwachung\n\n" + CountStopNode.ToString() + (CountStopNode > 1 ? " Nodes" : " Node") + " aktuell noch beschäftigt!\n";
            }
            if((scSettings.WatchADComputer || scSettings.WatchADUser) && DCADE.busy)
            {
                lblNotification.Visible = true;
                lblNotification.Text += "\nActive Directory Überwachung ist aktuell noch beschäftigt!\n";
            }
            if((scSettings.WatchADGroupMember && ADGroup.busy))
            {
                lblNotification.Visible = true;
                lblNotification.Text += "\nActive Directory Gruppenmitgliedschaftsüberwachung ist aktuell noch beschäftigt!\n";
            }
            if((scSettings.WatchSQLServer && SQLTasks.busy))
            {
                lblNotification.Visible = true;
                lblNotification.Text += "\nSQL-Auftragsverlaufsüberwachung ist aktuell noch beschäftigt!\n";
            }
            return allStop;
        }
        /// <summary>
        /// Rechecks the licence on each tick. In demo mode it sets EndState to CloseForm and starts
        /// the stop sequence, so the form closes once all checks are done.
        /// </summary>
        private void timerTaeglich_Tick(object sender, EventArgs e)
        {
            NodeWatchLicence.Check(scSettings.LicenceKey, false);
            if (NodeWatchLicence.Demomode)
            {
                überwachungBeendenToolStripMenuItem.Enabled = true;
                überwachungStartenToolStripMenuItem.Enabled = false;
                EndState = ActionWhenReady.CloseForm;
                MessageBox.Show("Sie verfügen über keine gültige Lizenz", "DEMOMODUS", MessageBoxButtons.OK);              
                StopCheck();
            }
        }

        /// <summary>
        /// Event data from the most recent node click. The EMERGENCY button reads the node ID and
        /// name from it.
        /// </summary>
        knoten.CustomEventArgs evt_NodeAction;
        /// <summary>
        /// Shared by the action buttons; each one's Tag (case-insensitive) selects the action. The
        /// buttons are hidden with clearCurrentObject false so that currentObject is still set for
        /// the casts below. It is cleared at the end.
        /// </summary>
        private void pbButton1_Click(object sender, EventArgs e)
        {
            string btnAction = ((PictureBox)sender).Tag.ToString().ToUpper();
            pbButtonVisible(false, false);
            this.PerformLayout();

            switch (btnAction)
            {
                case "REFRESH":
                    ((nodeIcon)currentObject).node.StartBackgroundRefresh(true);

                    break;
                case "PROTOCOL":
                    // Anzeige des Protokolls des ausgewählten HOSTS
                    Cursor = Cursors.WaitCursor;
                    ((nodeIcon)currentObject).node.getNodeView();
                    Cursor = Cursors.Default;
                    break;
                case "SYSTEMINFO":
                    Cursor = Cursors.WaitCursor;
                    ((nodeIcon)currentObject).node.getSystemInfo();
                    Cursor = Cursors.Default;

                    break;
                case "RESTART":
                    // A restart needs two confirmations. Both default to the second button, and
                    // only Yes on both calls shutdown.
                    if (MessageBox.Show("Achtung: Bei einem Neustart des Systems wird das beenden aller Anwendungen erzwungen\n Wollen ie das System wirklich neu starten? ", "System Neustart", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        if (MessageBox.Show("Sind Sie sicher? ", "System Neustart", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            ((nodeIcon)currentObject).node.shutdown();
                        }

                    break;
                case "EDIT":
                    Cursor = Cursors.WaitCursor;
                    ((nodeIcon)currentObject).node.editNode();
                    Cursor = Cursors.Default;
                    break;
                case "EMERGENCY":
                    Cursor = Cursors.WaitCursor;
                    // The contract-data dialog is modal and is disposed as soon as it closes.
                    FormContractData node = new FormContractData();
                    node.setNodeID(evt_NodeAction.NodeID, evt_NodeAction.NodeName);
                    node.ShowDialog();
                    node.Dispose();                   
                    Cursor = Cursors.Default;
                    break;
            }
            currentObject = null;// to reset ( undisplay border)
        }


        /// <summary>
        /// Highlights the clicked icon with a 3D border after restoring the previous icon's plain
        /// border. Clicking the same icon again hides the panels and deselects it. pbButtonVisible
        /// then also restores this icon's plain border, because currentObject still points to it.
        /// </summary>
        private void evt_NodeClick(object sender, knoten.CustomEventArgs e)
        {//Neuer Node geklickt aktion!
           
            if (currentObject != null)
            {
                ((nodeIcon)currentObject).panel1.BorderStyle = BorderStyle.FixedSingle;
            }
            var mySender = sender as nodeIcon;
            mySender.panel1.BorderStyle = BorderStyle.Fixed3D;

            if (currentObject == (object)mySender)
            {
                pbButtonVisible(false);
                currentObject = null;
                return;
            }
            panelDetail.Visible = false;

            lblImportant.Visible = e.Important;
            lblImportant.BackColor = System.Drawing.Color.LightCoral;

            if (e.Maintenance)
            {
                lblInfo.Text = "- Wartung aktiv -";
                lblInfo.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                lblInfo.Text = "";
                lblInfo.BackColor = System.Drawing.SystemColors.Control;
            }
            lblLocation.Text = e.NodeLocation;
            lblgroup.Text = e.NodeGroup;
            lblAddress.Text = e.NodeAddress;
            // Converts the cursor's screen position to form coordinates by subtracting the form
            // origin and the frame width, then shifts right by 50. Example: cursor X 900, form X
            // 100, frame width 16 gives 900 − 100 − 16 + 50 = 834.
            e.Location.X = Cursor.Position.X - this.Location.X - (this.Width - ClientSize.Width) + 50;
            e.Location.Y = Cursor.Position.Y - this.Location.Y - (this.Height - ClientSize.Height);
            int myPosX = e.Location.X;
            // The panel's top is placed its own height minus 70 above the click point. Example: Y
            // 400 with a panel 300 high gives 170. The checks below pull it back inside the form,
            // and if it would sit above 10 px it is moved just below the click instead.
            int myPosY = e.Location.Y - panelNodeInfo.Height - 30 + 100;
            if (e.Location.X + panelNodeInfo.Width > this.Width)
            {
                myPosX = this.Width - panelNodeInfo.Width;
            }
            if (e.Location.Y + panelNodeInfo.Height > this.Height)
            {
                myPosY = this.Height - panelNodeInfo.Height - 120;
            }
            if (myPosY < 10)
            {
                myPosY = e.Location.Y + 12;
            }
            panelNodeInfo.Location = new System.Drawing.Point(myPosX, myPosY);
            //Setup the Buttons relative near of the NodeInfoPanel
            pbButton1.Location = new System.Drawing.Point(panelNodeInfo.Location.X, panelNodeInfo.Location.Y + panelNodeInfo.Height + 5);
            pbButton2.Location = new System.Drawing.Point(pbButton1.Location.X + pbButton1.Width + 5, pbButton1.Location.Y);
            pbButton3.Location = new System.Drawing.Point(pbButton2.Location.X + pbButton2.Width + 5, pbButton2.Location.Y);
            pbButton4.Location = new System.Drawing.Point(pbButton3.Location.X + pbButton3.Width + 5, pbButton3.Location.Y);
            pbButton5.Location = new System.Drawing.Point(pbButton4.Location.X + pbButton4.Width + 5, pbButton4.Location.Y);
            pbButton6.Location = new System.Drawing.Point(pbButton5.Location.X + pbButton5.Width + 5, pbButton5.Location.Y);


            lblNodename.Text = e.NodeName;
            clExtensions.Underline(lblNodename, System.Drawing.Color.DarkBlue);
            clExtensions.Underline(lblLocation, System.Drawing.Color.DarkBlue);
            clExtensions.Underline(lblDescription, System.Drawing.Color.Black);
            
            lblDescription.Text = e.Description;

            lblLocationText.Text = e.LocationText;

            System.Drawing.Color myColor = Color.Gray;

            lblCaption1.Text = "Ping"; clExtensions.Underline(lblCaption1, myColor);

            lblCaption2.Text = "Port"; clExtensions.Underline(lblCaption2, myColor);

            lblCaption3.Text = "Disk"; clExtensions.Underline(lblCaption3, myColor);

            lblCaption4.Text = "Service"; clExtensions.Underline(lblCaption4, myColor);

            lblCaption5.Text = "EventLog"; clExtensions.Underline(lblCaption5, myColor);

            lblCaption6.Text = "Process"; clExtensions.Underline(lblCaption6, myColor);

            lblCaption7.Text = "SNMP"; clExtensions.Underline(lblCaption7,myColor);

            lblCaption8.Text = "PowerQuery"; clExtensions.Underline(lblCaption8,myColor);

            lblCaption9.Text = "SFTP/SSH"; clExtensions.Underline(lblCaption9,myColor);

            clExtensions.Underline(lblValue1, myColor);
            clExtensions.Underline(lblValue2, myColor);
            clExtensions.Underline(lblValue3, myColor);
            clExtensions.Underline(lblValue4, myColor);
            clExtensions.Underline(lblValue5, myColor);
            clExtensions.Underline(lblValue6, myColor);
            clExtensions.Underline(lblValue7, myColor);
            clExtensions.Underline(lblValue8, myColor);
            clExtensions.Underline(lblValue9, myColor);

            clExtensions.Underline(lblCheck1, myColor);
            clExtensions.Underline(lblCheck2, myColor);
            clExtensions.Underline(lblCheck3, myColor);
            clExtensions.Underline(lblCheck4, myColor);
            clExtensions.Underline(lblCheck5, myColor);
            clExtensions.Underline(lblCheck6, myColor);
            clExtensions.Underline(lblCheck7, myColor);
            clExtensions.Underline(lblCheck8, myColor);
            clExtensions.Underline(lblCheck9, myColor);

            clExtensions.Underline(lblArrow1, myColor);
            clExtensions.Underline(lblArrow2, myColor);
            clExtensions.Underline(lblArrow3, myColor);
            clExtensions.Underline(lblArrow4, myColor);
            clExtensions.Underline(lblArrow5, myColor);
            clExtensions.Underline(lblArrow6, myColor);
            clExtensions.Underline(lblArrow7, myColor);
            clExtensions.Underline(lblArrow8, myColor);
            clExtensions.Underline(lblArrow9, myColor);


            // Nine check rows share one pattern: an "X" and a visible arrow when the check is on,
            // and a hand cursor on caption, arrow and value so the row looks clickable.
            lblCheck1.Text = e.Check.Ping.CheckOn ? "X" : " ";
            lblCheck2.Text = e.Check.Port.CheckOn ? "X" : " ";
            lblCheck3.Text = e.Check.Disk.CheckOn ? "X" : " ";
            lblCheck4.Text = e.Check.Service.CheckOn ? "X" : " ";
            lblCheck5.Text = e.Check.EventLog.CheckOn ? "X" : " ";
            lblCheck6.Text = e.Check.Process.CheckOn ? "X" : " ";
			lblCheck7.Text = e.Check.SNMP.CheckOn ? "X" : " ";
            lblCheck8.Text = e.Check.PowerQuery.CheckOn ? "X" : " ";
            lblCheck9.Text = e.Check.SFTPSSH.CheckOn ? "X" : " ";

            lblArrow1.Visible = e.Check.Ping.CheckOn;
            lblArrow2.Visible = e.Check.Port.CheckOn;
            lblArrow3.Visible = e.Check.Disk.CheckOn;
            lblArrow4.Visible = e.Check.Service.CheckOn;
            lblArrow5.Visible = e.Check.EventLog.CheckOn;
            lblArrow6.Visible = e.Check.Process.CheckOn;
            lblArrow7.Visible = e.Check.SNMP.CheckOn;
            lblArrow8.Visible = e.Check.PowerQuery.CheckOn;
            lblArrow9.Visible = e.Check.SFTPSSH.CheckOn;

            lblValue1.Cursor = lblArrow1.Cursor = lblCaption1.Cursor = e.Check.Ping.CheckOn ? Cursors.Hand : Cursors.Default;
            lblValue2.Cursor = lblArrow2.Cursor = lblCaption2.Cursor = e.Check.Port.CheckOn ? Cursors.Hand : Cursors.Default;
            lblValue3.Cursor = lblArrow3.Cursor = lblCaption3.Cursor = e.Check.Disk.CheckOn ? Cursors.Hand : Cursors.Default;
            lblValue4.Cursor = lblArrow4.Cursor = lblCaption4.Cursor = e.Check.Service.CheckOn ? Cursors.Hand : Cursors.Default;
            lblValue5.Cursor = lblArrow5.Cursor = lblCaption5.Cursor = e.Check.EventLog.CheckOn ? Cursors.Hand : Cursors.Default;
            lblValue6.Cursor = lblArrow6.Cursor = lblCaption6.Cursor = e.Check.Process.CheckOn ? Cursors.Hand : Cursors.Default;
			lblValue7.Cursor = lblArrow7.Cursor = lblCaption7.Cursor = e.Check.SNMP.CheckOn ? Cursors.Hand : Cursors.Default;
            lblValue8.Cursor = lblArrow8.Cursor = lblCaption8.Cursor = e.Check.PowerQuery.CheckOn ? Cursors.Hand : Cursors.Default;
            lblValue9.Cursor = lblArrow9.Cursor = lblCaption9.Cursor = e.Check.SFTPSSH.CheckOn ? Cursors.Hand : Cursors.Default;

            // An active check shows its state colour and text. An inactive one blends into the
            // panel background and shows "-".
            lblValue1.BackColor = e.Check.Ping.CheckOn ? e.Check.Ping.StateColor : panelNodeInfo.BackColor;
            lblValue1.Text = e.Check.Ping.CheckOn ? e.Check.Ping.Text : "-";

            lblValue2.BackColor = e.Check.Port.CheckOn ? e.Check.Port.StateColor : panelNodeInfo.BackColor;
            lblValue2.Text = e.Check.Port.CheckOn ? e.Check.Port.Text : "-";

            lblValue3.BackColor = e.Check.Disk.CheckOn ? e.Check.Disk.StateColor : panelNodeInfo.BackColor;
            lblValue3.Text = e.Check.Disk.CheckOn ? e.Check.Disk.Text : "-";

            lblValue4.BackColor = e.Check.Service.CheckOn ? e.Check.Service.StateColor : panelNodeInfo.BackColor;
            lblValue4.Text = e.Check.Service.CheckOn ? e.Check.Service.Text : "-";

            lblValue5.BackColor = e.Check.EventLog.CheckOn ? e.Check.EventLog.StateColor : panelNodeInfo.BackColor;
            lblValue5.Text = e.Check.EventLog.CheckOn ? e.Check.EventLog.Text : "-";

            lblValue6.BackColor = e.Check.Process.CheckOn ? e.Check.Process.StateColor : panelNodeInfo.BackColor;
            lblValue6.Text = e.Check.Process.CheckOn ? e.Check.Process.Text : "-";

			lblValue7.BackColor = e.Check.SNMP.CheckOn ? e.Check.SNMP.StateColor : panelNodeInfo.BackColor;
            lblValue7.Text = e.Check.SNMP.CheckOn ? e.Check.SNMP.Text : "-";

            lblValue8.BackColor = e.Check.PowerQuery.CheckOn ? e.Check.PowerQuery.StateColor : panelNodeInfo.BackColor;
            lblValue8.Text = e.Check.PowerQuery.CheckOn ? e.Check.PowerQuery.Text : "-";

            lblValue9.BackColor = e.Check.SFTPSSH.CheckOn ? e.Check.SFTPSSH.StateColor : panelNodeInfo.BackColor;
            lblValue9.Text = e.Check.SFTPSSH.CheckOn ? e.Check.SFTPSSH.Text : "-";


            // The detail panel is placed to the right of the info panel, or to its left when it
            // would pass the form's right edge. If it would pass the bottom edge, its bottom is
            // lined up with the info panel's bottom.
            int myPosXDetail = panelNodeInfo.Location.X + panelNodeInfo.Width;
            int myPosYDetail = panelNodeInfo.Location.Y;

            //Wenns zu breit für alles wird, eine Station nach links legen
            if (myPosXDetail + panelDetail.Width > this.Width)
            {
                myPosXDetail = panelNodeInfo.Location.X - panelDetail.Width;
            }
            //Wenn Bottom ins Nichts geht den Punkt nach unten verlegen
            if (myPosYDetail + panelDetail.Height > this.Height)
            { 
                myPosYDetail = (panelNodeInfo.Location.Y + panelNodeInfo.Height) - panelDetail.Height;
            }


            panelDetail.Location = new System.Drawing.Point(myPosXDetail, myPosYDetail);
            // The selection and event data are stored last, after all layout, and read later by
            // the action buttons.
            currentObject = (nodeIcon)sender;
            panelNodeInfo.Width = 392;
            pbButtonVisible(true);
            evt_NodeAction = e;

        }

        /// <summary>
        /// Unsubscribes both handlers so the removed icon holds no reference to this form, then
        /// lowers the node count. If an exception occurs, for example when sender is not a
        /// nodeIcon, it is ignored and the count is left unchanged.
        /// </summary>
        private void evt_NodeRemove(object sender, knoten.CustomEventArgs e)
        {
            try
            {
				(sender as nodeIcon).evtNodeClick -= new nodeIcon.del_NodeClick(evt_NodeClick);
				(sender as nodeIcon).evtNodeRemove -= new nodeIcon.del_NodeRemove(evt_NodeRemove);
				WatchNodeCount--;
				refreshNodeCount();
			}
			catch (Exception)
			{
            
			}
        }

        /// <summary>
        /// Negative indices are header cells and are skipped. Each row is coloured by its "Status"
        /// cell, which is cast to int. A status matching none of the four constants keeps the
        /// default colour.
        /// </summary>
        private void dgvDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            if ((e.RowIndex >= 0 && e.ColumnIndex >= 0))
            {
                //nach changecell laeuft CellFormatting auch wenn gar nichts geklickt wurde, ist halt so!
                if ((int)dgvDetail.Rows[e.RowIndex].Cells["Status"].Value == ProtocolStatus.Error)
                {
                    e.CellStyle.BackColor = NodeBackColor.Error;
                }
                else if ((int)dgvDetail.Rows[e.RowIndex].Cells["Status"].Value == ProtocolStatus.Warning)
                {
                    e.CellStyle.BackColor = NodeBackColor.Warning;
                }
                else if ((int)dgvDetail.Rows[e.RowIndex].Cells["Status"].Value == ProtocolStatus.OK)
                {
                    e.CellStyle.BackColor = NodeBackColor.Good;
                }
                else if ((int)dgvDetail.Rows[e.RowIndex].Cells["Status"].Value == ProtocolStatus.Abort)
                {
                    e.CellStyle.BackColor = NodeBackColor.Abort;
                }
            }
        }

        /// <summary>
        /// Shows only the columns bound to SUBJECT or VALUE1–VALUE6 whose caption is not empty, and
        /// renames them to those captions. It returns their total width plus a 3 px margin, or 0
        /// when none is shown. Example: visible widths 80 and 120 with divider 1 give 81 + 121 + 3
        /// = 205.
        /// </summary>
        private int setObjectColumnHeader(string subject = "", string value1 = "", string value2="", string value3 = "", string value4 = "", string value5 = "", string value6 = "", string fillColumn = "", System.Windows.Forms.DataGridViewContentAlignment TextAlignement= DataGridViewContentAlignment.TopLeft)

        {
            int iMaxColumnWidth = 0;

            foreach (DataGridViewColumn column in this.dgvDetail.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                column.DefaultCellStyle.Alignment = TextAlignement;

                if (column.DataPropertyName.ToUpper() == "SUBJECT")
                {
                    iMaxColumnWidth += setColumn(column, subject);
                    // SUBJECT is always left-aligned, whatever alignment the caller passed.
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                }
                else if (column.DataPropertyName.ToUpper() == "VALUE1") { iMaxColumnWidth += setColumn(column, value1); }
                else if (column.DataPropertyName.ToUpper() == "VALUE2") { iMaxColumnWidth += setColumn(column, value2); }
                else if (column.DataPropertyName.ToUpper() == "VALUE3") { iMaxColumnWidth += setColumn(column, value3); }
                else if (column.DataPropertyName.ToUpper() == "VALUE4") { iMaxColumnWidth += setColumn(column, value4); }
                else if (column.DataPropertyName.ToUpper() == "VALUE5") { iMaxColumnWidth += setColumn(column, value5); }
                else if (column.DataPropertyName.ToUpper() == "VALUE6") { iMaxColumnWidth += setColumn(column, value6); }
                else { column.Visible = false; }

                if (column.HeaderText.ToUpper() == "STATUS") { column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter; }

            }
            if (iMaxColumnWidth > 0) iMaxColumnWidth += 3;
            // Only when the columns fit inside the detail panel's maximum width does the column
            // whose current header matches fillColumn stretch to take the remaining space. The
            // match is case-insensitive against the header text after renaming.
            if (iMaxColumnWidth < panelDetail.MaximumSize.Width)
            {
                foreach (DataGridViewColumn column in this.dgvDetail.Columns)
                {
                    if (column.HeaderText.ToUpper() == fillColumn.ToUpper())
                    {
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
            }
            return iMaxColumnWidth;
        }
        /// <summary>
        /// An empty caption hides the column and contributes 0 width. Otherwise the column is shown
        /// under the caption and returns its width plus divider.
        /// </summary>
        private int setColumn(DataGridViewColumn dgvCol, string HeaderText)
        {
            int iMaxColumnWidth = 0;
            if (HeaderText != "")
            {
                dgvCol.Visible = true;
                dgvCol.HeaderText = HeaderText;
                iMaxColumnWidth = dgvCol.Width + dgvCol.DividerWidth;
            }
            else
            {
                dgvCol.Visible = false;
            }
            return iMaxColumnWidth;
        }
     
        /// <summary>
        /// Hiding also closes the detail panel and restores the selected icon's plain border. The
        /// selection is cleared unless clearCurrentObject is false. Showing leaves panelDetail and
        /// the selection untouched.
        /// </summary>
        private void pbButtonVisible(bool visible, bool clearCurrentObject = true)
        {
            if (!visible)
            {
                panelDetail.Visible = visible;
                if (currentObject != null)
                {
                    ((nodeIcon)currentObject).panel1.BorderStyle = BorderStyle.FixedSingle;
                    if (clearCurrentObject) { currentObject = null; }
                }
            }
            panelNodeInfo.Visible = visible;
            pbButton1.Visible = visible;
            pbButton2.Visible = visible;
            pbButton3.Visible = visible;
            pbButton4.Visible = visible;
            pbButton5.Visible = visible;
            pbButton6.Visible = visible;

        }
        /// <summary>
        /// Forces the picture box to 60×60, draws two light-green rings and one dark-green ring,
        /// and clips the control to a circle. Rectangle trace for a client area of (0,0,60,60):
        /// inflate 2 gives (−2,−2,64,64), −4 gives (2,2,56,56), −2 gives (4,4,52,52), and +4 gives
        /// (0,0,60,60), which becomes the clipping region.
        /// </summary>
        private void evt_PaintRoundImage(object sender, PaintEventArgs e)
        {

            (sender as PictureBox).Width = 60;
            (sender as PictureBox).Height = 60;
            {
                PictureBox mySender = sender as PictureBox;
                Color outerBorderColor = System.Drawing.Color.LightGreen;
                Color innerBorderColor = Color.DarkGreen;
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                Rectangle r = mySender.ClientRectangle;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                r.Inflate(2, 2);

                System.Drawing.Pen myPen = new Pen(outerBorderColor, 2);
                e.Graphics.DrawEllipse(myPen, r);
                r.Inflate(-4, -4);
                myPen = new Pen(outerBorderColor, 2);
                e.Graphics.DrawEllipse(myPen, r);

                r.Inflate(-2, -2);
                myPen = new Pen(innerBorderColor, 2);
                e.Graphics.DrawEllipse(myPen, r);
                r.Inflate(4, 4);
                gp.AddEllipse(r);
                mySender.Region = new Region(gp);
            }
        }
        /// <summary>
        /// A click on empty form space closes the node info and collapses the last expanded node
        /// group. BasisPanel_Click does the same for the base panel.
        /// </summary>
        private void Form1_Click(object sender, EventArgs e)
        {
            pbButtonVisible(false);
            basisPanelx.MinimizeLastGroupNode(basisPanelx.getLastNodeGroupIcon);
        }
        private void NodeGroupPanel_Click(object sender, EventArgs e)
        {
            pbButtonVisible(false);
        }

        private void NodeGroup_Node_Click(object sender, EventArgs e)
        {
            pbButtonVisible(false);
        }
        private void BasisPanel_Click(object sender, EventArgs e)
        {
            pbButtonVisible(false);
            basisPanelx.MinimizeLastGroupNode(basisPanelx.getLastNodeGroupIcon);
        }

    }
}
