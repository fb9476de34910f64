/*
 * Copies the configuration form's controls into scSettings, saves it together with
 * Settings.Default, then commits the scan-filter grids and writes their tables back through one
 * table adapter. The colour and alignment choices are not kept in fields: the BackColor, ForeColor
 * and Tag of the colour and alignment labels hold them, and both the save handler and
 * setContainerStyle read them from there. setContainerStyle redraws the container preview in one
 * of two layouts, sized from the node height and vertical distance spinners, so the preview shows
 * how a container node will look before saving.
 */
#region Using Directives

using NodeWatch.Properties;

using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

#endregion

namespace NodeWatch
{
	public partial class FormBasisConfig : Form
	{
		#region Ereignismethoden

		/// <summary>
		/// Collects all settings in one pass and persists them; settings are saved before the
		/// database tables, so a failing table update leaves the settings already written.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			// --- Watchintervalle
			scSettings.WatchIntervallEventLog = int.Parse(cbWatchIntervallEventLog.SelectedValue.ToString()) * 1000;
			// The combo boxes hold seconds and the settings store milliseconds, e.g. 30 becomes
			// 30000; int.Parse on SelectedValue.ToString() throws if a box has no selection.
			scSettings.WatchIntervallPing = int.Parse(cbWatchIntervallPing.SelectedValue.ToString()) * 1000;
			scSettings.WatchIntervallPort = int.Parse(cbWatchIntervallPort.SelectedValue.ToString()) * 1000;
			scSettings.WatchIntervallSNMP = int.Parse(cbWatchIntervallSNMP.SelectedValue.ToString()) * 1000;
			scSettings.WatchIntervallDisk = int.Parse(cbWatchIntervallDisk.SelectedValue.ToString()) * 1000;
			scSettings.WatchIntervallService = int.Parse(cbWatchIntervallService.SelectedValue.ToString()) * 1000;
			scSettings.WatchIntervallProcess = int.Parse(cbWatchIntervallProcess.SelectedValue.ToString()) * 1000;
			// Only the AD computer interval has a fallback: with no selection it uses 120 seconds,
			// stored as 120000.
			scSettings.WatchIntervallADUsersComputers = int.Parse((cbWatchIntervallAD.SelectedValue ?? 120).ToString()) * 1000;
			scSettings.WatchIntervallADUsersLocked = int.Parse(cbWatchIntervallADUserLocked.SelectedValue.ToString()) * 1000;
			scSettings.WatchIntervallADGroups = int.Parse(cbWatchIntervallADGroups.SelectedValue.ToString()) * 1000;
			scSettings.WatchIntervallSQLServer = int.Parse(cbWatchIntervallSQLServer.SelectedValue.ToString()) * 1000;

			// --- Ping
			scSettings.NumberOfPings = (int)nbMaxPingCount.Value;

			// --- SNMP
			scSettings.SNMPPort = (int)numPort.Value;
			scSettings.SNMPCommunityRead = txtCommunityRead.Text ?? "public";
			scSettings.SNMPCommunityWrite = txtCommunityWrite.Text ?? "public";
			// The cast unboxes SelectedValue, so these combo boxes must be bound to int values; an
			// empty selection falls back to 0.
			scSettings.SNMPAuthentication = (int)(cbSNMPAuth.SelectedValue ?? 0);
			scSettings.SNMPPWDSec = (int)(cbSNMPPWSec.SelectedValue ?? 0);
			scSettings.SNMPSecProtocol = (int)(cbSNMPPrivacy.SelectedValue ?? 0);
			scSettings.SNMPVersion = (int)(cbSNMPVersion.SelectedValue ?? 0);
			scSettings.SNMPTrapAgent = cbSNMPTrapAgent.Checked;

			// --- AD-Verzeichnisdienst
			scSettings.ADSelectAccuracy = cbADSelectAccuracy.Checked;

			// --- Fehlerlog
			scSettings.Logging = cbLogging.Checked;

			// --- AutoStart
			scSettings.AutostartCheck = cbAutoStart.Checked;

			// --- Überwachungsobjekte
			scSettings.WatchADUser = cbADUser.Checked;
			scSettings.WatchADComputer = cbADComputer.Checked;
			scSettings.WatchADGroupMember = cbADGroupMember.Checked;
			scSettings.WatchMobileDevice = cbMobileDevice.Checked;
			scSettings.WatchSQLServer = cbSQLServer.Checked;

			// --- App-Log
			if ((txtErrorProtocol.Text == null) || (txtErrorProtocol.Text == string.Empty))
			{
				// An empty log name is replaced in the text box itself, so the form shows the same
				// value that is saved below.
				txtErrorProtocol.Text = "Application";
			}

			// The event source gets the same treatment as the log name.
			if ((txtErrorSource.Text == null) || (txtErrorSource.Text == string.Empty))
			{
				txtErrorSource.Text = "NodeWatch";
			}

			scSettings.AppErrorLog = cbAppErrorLog.Checked;
			scSettings.ErrorProtocol = txtErrorProtocol.Text;
			scSettings.ErrorSource = txtErrorSource.Text;

			// --- Farben
			scSettings.colUnknown = lblColUnknown.BackColor;
			// The colour labels act as the store for the chosen colours; their BackColor is the
			// value saved.
			scSettings.colGood = lblColGood.BackColor;
			scSettings.colWarning = lblColWarning.BackColor;
			scSettings.colError = lblColError.BackColor;
			scSettings.colAbort = lblColAbort.BackColor;
			scSettings.colNotification = lblColNotification.BackColor;
			scSettings.colBackground = lblColBackground.BackColor;
			scSettings.colContainerBackground = lblColContainerBackground.BackColor;

			scSettings.FirstLineOnlyGroups = cbFirstLineOnlyGroups.Checked;

			// Text colours are read from the labels' ForeColor, not their BackColor.
			scSettings.colForegroundNodename = lblFCColNodeName.ForeColor;
			scSettings.colForegroundLocation = lblFCColNodeLocation.ForeColor;
			scSettings.colForegroundGroup = lblFCColNodeGroup.ForeColor;
			scSettings.colForegroundContainer = lblFCColNodeContainer.ForeColor;

			// Each alignment label's Tag must hold a boxed ContentAlignment; a null Tag makes this
			// unboxing cast throw, unlike setContainerStyle, which falls back to MiddleLeft.
			scSettings.AlignmentNodeName = (ContentAlignment)lblAlignNodeName.Tag;
			scSettings.AlignmentGroup = (ContentAlignment)lblAlignNodeGroup.Tag;
			scSettings.AlignmentLocation = (ContentAlignment)lblAlignNodeLocation.Tag;
			scSettings.AlignmentContainer = (ContentAlignment)lblAlignNodeContainer.Tag;

			// --- Visu-Settings
			scSettings.VisuNodeHeigth = (int)numNodeHeigth.Value;
			scSettings.VisuNodeResult = (int)numNodeResult.Value;
			scSettings.VisuNodeResultWidth = (int)numNodeResultWidth.Value;
			scSettings.VisuNodeActivityWidth = (int)numNodeActivityWidth.Value;
			scSettings.VisuNodeDistanceH = (int)numNodeDistanceH.Value;
			scSettings.VisuNodeDistanceV = (int)numNodeDistanceV.Value;
			scSettings.VisuNodeWidth = (int)numNodeWidth.Value;
			scSettings.VisuStateFields = cbStateFields.Checked;
			scSettings.VisuDynStateField = cbDynStateField.Checked;

			// --- AD-Verzeichnisdienst
			// Benutzerkonten
			scSettings.ADUserLocked = cbUserAccountLocked.Checked;
			scSettings.ADUserExpired = cbAccountExpired.Checked;
			scSettings.ADUserExpiredDays = (int)numAccountExpires.Value;
			scSettings.ADUserOutdated = cbADUnusedUser.Checked;
			scSettings.ADUserOutdatedDays = (int)numTageUser.Value;
			scSettings.ADUserDisabled = cbAccountDisabled.Checked;
			scSettings.ADUserPWDLastSet = cbPWLastSet.Checked;
			scSettings.ADUserPWDNotRequired = cbPasswordNotRequired.Checked;
			scSettings.ADUserPWDLastSetDays = (int)numPWLastSetDays.Value;
			scSettings.ADUserPWDDontExpire = cbPWDontExpire.Checked;
			scSettings.ADUserPWDCantChange = cbCantChangePW.Checked;
			scSettings.ADUserPWDExpiresIn = cbPasswordExpired.Checked;
			scSettings.ADUsersPWDExpiresDays = (int)numPWExpiresDays.Value;
			// A recipient value of 0 means no notification recipient and switches off mail
			// commands below.
			scSettings.ADNotificationRecipient = (int)(cbADNotificationRecipient.SelectedValue ?? 0);
			scSettings.ADCommandUnlock = cbADlCommandUnlock.Checked;
			scSettings.ADCommandSetPassword = cbADCommandSetPassword.Checked;
			scSettings.ADCommandDisable = cbADCommandDisable.Checked;
			scSettings.ADCommandExpirerationDate = cbADCommandExpirerationDate.Checked;
			// Mail commands are allowed only with a recipient and at least one of disable, set
			// password or unlock; the expiration date flag does not count, e.g. recipient 2 with
			// only expiration date checked gives false.
			if (scSettings.ADNotificationRecipient != 0)
			{
				scSettings.ADAllowMailCommand = scSettings.ADAllowMailCommand = scSettings.ADCommandDisable |
				scSettings.ADCommandSetPassword |
				scSettings.ADCommandUnlock;
			}
			else
			{
				scSettings.ADAllowMailCommand = false;
			}

			// Rechnerkonten
			scSettings.ADComputerDisabled = cbCompAccountDisabled.Checked;
			scSettings.ADComputerOutdated = cbADUnusedComputer.Checked;
			scSettings.ADComputerOudatedDays = (int)numTageComputer.Value;

			// Globale Einstellungen
			scSettings.ADInitialPassword = txtADInitialPassword.Text ?? string.Empty;
			// An empty root DN text falls back to the directory's default naming context from
			// environmentInfo.
			scSettings.ADStartDN = txtRootDN.Text ?? environmentInfo.defaultNamingContext;
			if((txtRootDN.Text=="")||(txtRootDN.Text==string.Empty))
			{
				scSettings.ADStartDN = environmentInfo.defaultNamingContext;
			}
			scSettings.AutoStartWatchForm = cbAUtoStartWatchForm.Checked;
			scSettings.NodeFontSize = (int)numFontSize.Value;
			scSettings.NodeStatFontSize = (int)numFontSizeStat.Value;
			scSettings.NodeFontSizeContainer = (int)numFontSizeContainer.Value;
			// The checkbox is stored as an int: 1 for the container style, 0 for the node style.
			scSettings.NodeContainerStyle = cbNodeContainerStyle.Checked ? 1 : 0;
			scSettings.GroupFontSize = (int)numFontSizeGRP.Value;
			scSettings.LocationFontSize = (int)numFontSizeLOC.Value;
			// SelectedValue is parsed through its string form, so these boxes may hold any value
			// whose text is an integer; no selection gives 0.
			scSettings.Authentication = int.Parse((cbAuth.SelectedValue ?? 0).ToString());
			scSettings.AuthenticationAD = int.Parse((cbAuthAD.SelectedValue ?? 0).ToString());
			scSettings.ADObjectRefreshTimeSpan = (int)numADSaveTime.Value;

			// --- Links
			scSettings.LinkText1 = txtButton1.Text ?? "";
			scSettings.LinkText2 = txtButton2.Text ?? "";
			scSettings.LinkText3 = txtButton3.Text ?? "";
			scSettings.LinkText4 = txtButton4.Text ?? "";
			scSettings.LinkText5 = txtButton5.Text ?? "";
			scSettings.URL1 = txtURL1.Text ?? "";
			scSettings.URL2 = txtURL2.Text ?? "";
			scSettings.URL3 = txtURL3.Text ?? "";
			scSettings.URL4 = txtURL4.Text ?? "";
			scSettings.URL5 = txtURL5.Text ?? "";
			scSettings.DocumentPath = lblDocumentPath.Text;

			// --- Scan-Filter
			scSettings.AutoScan = lblAutoScan.getValue();
			// und die Scan-Zeit in AutoScanScanTime, da dieses Format so direkt in die Tabelle gespeichert werden kann
			scSettings.AutoScanScanTime = dtScanTime.Value.ToFileTime();

			// The update flags and scan switches come from the custom labels' getValue.
			scSettings.AutoScan = lblAutoScan.getValue();
			scSettings.AutoScanUpdateDescription = lblUpdateDescription.getValue();
			scSettings.AutoScanUpdateLocation = lblUpdateLocation.getValue();
			scSettings.ScanAD = lblScanAD.getValue();
			scSettings.ScanDNS = lblScanDNS.getValue();
			scSettings.AutoDNS = lblAutoDNS.getValue();
			scSettings.DNSServer = txtDNS1.Text;
			scSettings.ScanNET = lblScanNET.getValue();

			// --- WMI
			scSettings.WMIConfig = lblWMI.getValue();
			scSettings.WMIDisk = cbDiskCheck.Checked;
			// Each disk threshold is saved with its own unit text, so the number alone does not
			// give the size.
			scSettings.WMIDiskThresold1 = (int)numDiskTreshold1.Value;
			scSettings.WMIDiskUnit1 = DiskUnit1.Text;
			scSettings.WMIDiskThresold2 = (int)numDiskTreshold2.Value;
			scSettings.WMIDiskUnit2 = DiskUnit2.Text;
			scSettings.WMISystemLog = cbSystemLogCheck.Checked;
			scSettings.WMIApplicationLog = cbApplicationLogCheck.Checked;

			scSettings.UserMessagePasswordExpires = cbUserMessagePWE.Checked;
			scSettings.UserMessagePasswordExpiresDays = (int)numUserMessageDays.Value;

			// --- Update der Settings
			scSettings.Save();

			// Settings von Windows
			Settings.Default.Save();

			// --- DataGridView beenden, damit sicher ist, dass die Änderungen gespeichert werden
			dgvAD.EndEdit();
			// All three grids are ended before any table update, so a cell still being edited is
			// part of its row.
			dgvDNS.EndEdit();
			dgvNET.EndEdit();

			// --- Netzwerk-Scan-Filter
			tbl_Netscan_FilterTableAdapter.Update(nodeWatchDataSet.tbl_Netscan_Filter);
			// The same adapter writes the DNS and network filter tables as well as the dataset's
			// filter table.
			tbl_Netscan_FilterTableAdapter.Update(tbl_NetscanDNS);
			tbl_Netscan_FilterTableAdapter.Update(tbl_NetscanNET);

			// The default cursor returns only after every step has finished.
			Cursor = Cursors.Default;
		}
		#endregion Ereignismethoden

		#region Methoden
		/// <summary>
		/// Lays out the container preview from the current spinner, colour and alignment values,
		/// with caption and activity text split at 55 percent of node height plus vertical
		/// distance.
		/// </summary>
		private void setContainerStyle()
		{
			int NodeDistanceV = (int)numNodeDistanceV.Value;
			int NodeHeigth = (int)numNodeHeigth.Value;

			// Both branches size the caption with integer math: height 40 and distance 10 give (40
			// + 10) * 55 / 100 = 27.
			if (cbNodeContainerStyle.Checked)
			{
				// Feinstellungen setzen
				lblNodeCaption.Height = (NodeHeigth + NodeDistanceV) * 55 / 100;
				// The activity label takes the rest plus one pixel and is placed one pixel up, so
				// the two overlap by a pixel: with the numbers above, height 24 at y = 26.
				lblContainerAktiv.Height = NodeHeigth + NodeDistanceV - lblNodeCaption.Height + 1;
				lblContainerCount.Height = NodeHeigth;
				label3.BorderStyle = BorderStyle.None;
				lblContainerCount.Visible = false;
				panelContainer.BorderStyle = lblContainerAktiv.BorderStyle = BorderStyle.None;
				lblNodeCaption.Font = new Font("Microsoft Sans Serif", (float)numFontSizeContainer.Value, FontStyle.Bold, GraphicsUnit.Point, 0);
				// An unset alignment Tag falls back to MiddleLeft here instead of throwing.
				lblNodeCaption.TextAlign = (ContentAlignment)(lblAlignNodeContainer.Tag ?? ContentAlignment.MiddleLeft);
				// In this layout the caption spans the whole panel, one pixel wider and starting
				// one pixel above its top edge.
				lblNodeCaption.Width = panelContainer.Width + 1;
				lblNodeCaption.Location = new Point(0, -1);
				lblNodeCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				// The caption, activity text and panel all take the general background colour, so
				// the container blends into the view.
				lblNodeCaption.BackColor = lblContainerAktiv.BackColor = panelContainer.BackColor = lblColBackground.BackColor;
				lblContainerAktiv.ForeColor = lblFCColNodeContainer.ForeColor;
				lblNodeCaption.ForeColor = lblFCColNodeContainer.ForeColor;
				lblContainerAktiv.TextAlign = ContentAlignment.BottomRight;
				lblContainerAktiv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				lblContainerAktiv.Location = new Point(0, lblNodeCaption.Height - 1);
				lblContainerAktiv.Width = panelContainer.Width + 1;
				lblContainerCount.Anchor = AnchorStyles.Bottom;
				// The count label is moved to the panel's bottom edge but stays hidden, as set
				// above.
				lblContainerCount.Location = new Point(lblNodeCaption.Location.X, panelContainer.Height - lblContainerCount.Height-1);
				// The activity strip moves down below the caption area, e.g. to y = 50 for height
				// 40 and distance 10.
				lblActivity.Location = new Point(lblActivity.Location.X, NodeHeigth + NodeDistanceV);

				// Only the container text colour and alignment pickers apply to this layout; the
				// container background picker is hidden because the panel uses the general
				// background.
				lblFCColNodeContainer.BackColor = lblColBackground.BackColor;
				lblFCColNodeContainer.Visible = true;
				lblAlignNodeContainer.Visible = true;
				lblColContainerBackground.Visible = false;
			}
			else
			{
				// In the node-like layout the panel uses its own container background and the
				// caption sits to the right of the activity strip.
				panelContainer.BackColor = lblColContainerBackground.BackColor;
				lblNodeCaption.Height = (NodeHeigth + NodeDistanceV) * 55 / 100;
				lblContainerAktiv.Height = NodeHeigth + NodeDistanceV - lblNodeCaption.Height + 1;
				lblContainerCount.Height = NodeHeigth;
				lblContainerCount.Visible = false;
				panelContainer.BorderStyle = label3.BorderStyle = BorderStyle.None;
				lblContainerAktiv.BorderStyle = BorderStyle.FixedSingle; 
				lblNodeCaption.TextAlign = (ContentAlignment)(lblAlignNodeContainer.Tag ?? ContentAlignment.MiddleLeft);
				lblNodeCaption.Width = panelContainer.Width - lblActivity.Width;
				lblNodeCaption.Location = new Point(lblActivity.Width, 0);
				lblNodeCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				// Caption and activity text take the node panel's colours, with text in the node
				// name colour.
				lblNodeCaption.BackColor = lblContainerAktiv.BackColor = panNode.BackColor;
				lblContainerAktiv.ForeColor = lblFCColNodeName.ForeColor;
				lblNodeCaption.ForeColor = lblFCColNodeName.ForeColor;
				lblContainerAktiv.TextAlign = ContentAlignment.MiddleLeft;
				lblContainerAktiv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				// The activity text starts one pixel inside the activity strip and fills the rest
				// of the panel, e.g. strip width 10 and panel 200 give x = 9 and width 191.
				lblContainerAktiv.Location = new Point(lblActivity.Width-1, lblNodeCaption.Height - 1);
				lblContainerAktiv.Width = panelContainer.Width - lblContainerAktiv.Location.X;
				lblContainerCount.Anchor = AnchorStyles.Bottom;
				// The activity strip goes back to the top of the panel.
				lblActivity.Location=new Point(lblActivity.Location.X, 0);

				lblFCColNodeContainer.BackColor = lblColBackground.BackColor;
				// Here the container background picker is shown and the container text colour and
				// alignment pickers are hidden, the reverse of the first layout.
				lblFCColNodeContainer.Visible = false;
				lblAlignNodeContainer.Visible = false;
				lblColContainerBackground.Visible = true;
			}
		}
		#endregion Methoden
	}
}
