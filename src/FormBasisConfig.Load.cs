/*
 * Fills the form's lookup tables from the dataset and binds combo boxes and grid columns to them,
 * mostly through per-control copies, then copies every stored value from scSettings into its
 * control. Data loading has to come first, because each Copy() call takes a snapshot of a table as
 * it stands at that moment. The blInit flag is cleared only after all stored values are in place,
 * and the node size and font style routines run once more after that. A second handler owner-draws
 * the tab headers, using the shared _stringFlags and _tabFont fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace NodeWatch
{
    public partial class FormBasisConfig : Form
    {
        /// <summary>
        /// Load handler; its order matters: tables are filled, then copied into separate binding
        /// lists, then given values. Two controls bound to the same list share one CurrencyManager
        /// and move their selections together, so most combos get their own Copy().
        /// </summary>
        private void FormBasisConfig_Load(object sender, EventArgs e)
        {
            // load data sets
            dIM_LocationTableAdapter.FillWithStandardLocation( this.nodeWatchDataSet.DIM_Location );
            dIM_GroupTableAdapter.FillWithStandardGroup( this.nodeWatchDataSet.DIM_Group );
            // tbl_Auth must be filled before the AD and SNMP copies near the end are taken; a
            // later fill would not reach those snapshots.
            tbl_AuthTableAdapter.FillWithStandardAuth( this.nodeWatchDataSet.tbl_Auth );

            // prepare notification selection
            tbl_NotificationBindingSource.DataSource = this.nodeWatchDataSet.tbl_Notification;
            // The binding source already points at the table, so the filled rows show up through
            // it without rebinding.
            tbl_NotificationTableAdapter.Fill( this.nodeWatchDataSet.tbl_Notification );
            // Sorting by NoID ascending puts the placeholder row with NoID 0 ahead of any row with
            // a larger ID, even though it is added after the fill.
            tbl_NotificationBindingSource.Sort = "NoID asc";

            // add no notifaction record for notification selection
            DataRow newRow = this.nodeWatchDataSet.tbl_Notification.NewRow();

            // The in-memory row with key 0 gives the recipient combo a 'no notification' choice; a
            // stored ADNotificationRecipient of 0 selects it further down.
            newRow["NoID"] = 0;
            newRow["Recipient"] = "Aus";
            newRow["EMailAddress"] = "Keine Benachrichtigung senden";
            newRow["Subject"] = "";
            // Rows.Add gives the row RowState Added in the dataset table, the same as a row the
            // user created.
            this.nodeWatchDataSet.tbl_Notification.Rows.Add( newRow );

            // Bound only after the placeholder row exists, so the combo's first list already
            // contains it.
            cbADNotificationRecipient.DataSource = tbl_NotificationBindingSource;
            cbADNotificationRecipient.ValueMember = "NoID";
            cbADNotificationRecipient.DisplayMember = "Recipient";

            // move captions to labels and clear checkbox captions
            lblAutoScan.asCheckBox( false );
            lblUpdateDescription.asCheckBox( false );
            lblUpdateLocation.asCheckBox( false );
            lblWMI.asCheckBox( false );
            lblScanAD.asCheckBox( false );
            lblScanDNS.asCheckBox( false );
            lblScanNET.asCheckBox( false );
            lblAutoDNS.asCheckBox( false );

            // Apply Gridview style
            dgvAD.setStyle( false );
            dgvDNS.setStyle( false );
            dgvNET.setStyle( false );

            // fill datagridview components
            tbl_Netscan_FilterTableAdapter.FillBySCANAREA( tbl_NetscanAD, "AD" );
            // AD rows go into both tbl_NetscanAD and the dataset's tbl_Netscan_Filter; DNS and NET
            // each get their own table, which is bound to its grid below.
            tbl_Netscan_FilterTableAdapter.FillBySCANAREA( this.nodeWatchDataSet.tbl_Netscan_Filter, "AD" );
            tbl_Netscan_FilterTableAdapter.FillBySCANAREA( tbl_NetscanDNS, "DNS" );
            tbl_Netscan_FilterTableAdapter.FillBySCANAREA( tbl_NetscanNET, "NET" );

            // fill combo components
            cbAuth.DataSource = tblAuthBindingSource;
            cbAuth.DisplayMember = "Name";
            cbAuth.ValueMember = "AuthId";

            // assign filter tables to grids
            bsNetscanDNS.DataSource = tbl_NetscanDNS;
            bsNetscanNET.DataSource = tbl_NetscanNET;

            // prepare Groups and Location source for group and locaton
            bsGroupDNS.DataSource = nodeWatchDataSet.DIM_Group.Copy();
            bsLocationDNS.DataSource = nodeWatchDataSet.DIM_Location.Copy();

            dgvDNSGPID.DataSource = bsGroupDNS;
            dgvDNSGPID.ValueMember = "GPId";
            dgvDNSGPID.DisplayMember = "GroupName";
            // A cell's LCID value must match an LCId key in the location copy; a DataGridView
            // combo cell raises DataError for values that are not in its list.
            dgvDNSLCID.DataPropertyName = "LCID";
            dgvDNSLCID.DataSource = bsLocationDNS;
            dgvDNSLCID.ValueMember = "LCId";
            dgvDNSLCID.DisplayMember = "LocationName";

            // prepare Groups and Location source for group and locaton
            bsGroupNET.DataSource = nodeWatchDataSet.DIM_Group.Copy();
            bsLocationNET.DataSource = nodeWatchDataSet.DIM_Location.Copy();
            // Same setup as for DNS, but on separate copies, so the two grids never share list
            // position.
            dgvNETGPID.DataSource = bsGroupNET;
            dgvNETGPID.ValueMember = "GPId";
            dgvNETGPID.DisplayMember = "GroupName";
            dgvNETLCID.DataSource = bsLocationNET;
            dgvNETLCID.ValueMember = "LCId";
            dgvNETLCID.DisplayMember = "LocationName";

            // assign dataset to gridview
            dgvDNS.DataSource = bsNetscanDNS;
            dgvNET.DataSource = bsNetscanNET;

            scStyle.SetTitle( this, true );

            // underline labels
            lblCommunityRead.Underline( scSettings.ColorUnderline );
            lblCommunityWrite.Underline( scSettings.ColorUnderline );
            lblEncryption.Underline( scSettings.ColorUnderline );
            lblUsername.Underline( scSettings.ColorUnderline );
            lblPrivacy.Underline( scSettings.ColorUnderline );
            lblPath.Underline( scSettings.ColorUnderline );
            lblURL1.Underline( scSettings.ColorUnderline );
            lblURL2.Underline( scSettings.ColorUnderline );
            lblURL3.Underline( scSettings.ColorUnderline );
            lblURL4.Underline( scSettings.ColorUnderline );
            lblURL5.Underline( scSettings.ColorUnderline );
            lblLink1.Underline( scSettings.ColorUnderline );
            lblLink2.Underline( scSettings.ColorUnderline );
            lblLink3.Underline( scSettings.ColorUnderline );
            lblLink4.Underline( scSettings.ColorUnderline );
            lblLink5.Underline( scSettings.ColorUnderline );
            lblHeight.Underline( scSettings.ColorUnderline );
            lblWidthActivity.Underline( scSettings.ColorUnderline );
            lblWidthNode.Underline( scSettings.ColorUnderline );
            lblWidthState.Underline( scSettings.ColorUnderline );
            lblHDistance.Underline( scSettings.ColorUnderline );
            lblVDistance.Underline( scSettings.ColorUnderline );
            lblFontSizeGroup.Underline( scSettings.ColorUnderline );
            lblFontSizeLocation.Underline( scSettings.ColorUnderline );
            lblFontSizeName.Underline( scSettings.ColorUnderline );
            lblFontSizeState.Underline( scSettings.ColorUnderline );
            lblStateCount.Underline( scSettings.ColorUnderline );
            lblSQLIntervall.Underline( scSettings.ColorUnderline );
            lblADUSer.Underline( scSettings.ColorUnderline );
            lblInitialPassword.Underline( scSettings.ColorUnderline );
            lblADIntervall.Underline( scSettings.ColorUnderline );
            lblADUserIntervall.Underline( scSettings.ColorUnderline );
            lblADGroupIntervall.Underline( scSettings.ColorUnderline );
            lblRootDN.Underline( scSettings.ColorUnderline );
            lblAuth.Underline( scSettings.ColorUnderline );
            lblIntervallPing.Underline( scSettings.ColorUnderline );
            lblIntervallPort.Underline( scSettings.ColorUnderline );
            lblIntervallProcess.Underline( scSettings.ColorUnderline );
            lblIntervallService.Underline( scSettings.ColorUnderline );
            lblIntervallSNMP.Underline( scSettings.ColorUnderline );
            lblSNMPPort.Underline( scSettings.ColorUnderline );
            lblSNMPVersion.Underline( scSettings.ColorUnderline );
            lblIntervallEventLog.Underline( scSettings.ColorUnderline );
            lblIntervallDisk.Underline( scSettings.ColorUnderline );
            lblPingCount.Underline( scSettings.ColorUnderline );
            lblFontSizeContainer.Underline( scSettings.ColorUnderline );
            // prepare AD authentication objects
            DataTable dt = nodeWatchDataSet.tbl_Auth.Copy();
            // The filter is set before the data source, so the list shows only rows with LTIdFK 1
            // from the start; this copy keeps the filter off cbAuth's rows.
            bsAuthenticationAD.Filter = "LTIdFK=1";
            bsAuthenticationAD.DataSource = dt;
            cbAuthAD.DisplayMember = "Name";
            cbAuthAD.ValueMember = "AuthId";
            cbAuthAD.DataSource = bsAuthenticationAD;

            // prepare SNMP authentication objects
            DataTable dt1 = nodeWatchDataSet.tbl_Auth.Copy();
            // Renames only the first row of this copy, and only for display here. An empty
            // tbl_Auth makes Rows[0] throw IndexOutOfRangeException.
            dt1.Rows[0]["Name"] = "- None -";
            // The renamed row shows only if it passes this filter, for example when its AuthId is
            // 0; otherwise the list holds just the rows with LTIdFK 3.
            bsAuthenticationSNMP.Filter = "AuthId=0 or LTIdFK=3";
            bsAuthenticationSNMP.DataSource = dt1;
            cbSNMPAuth.DisplayMember = "Name";
            cbSNMPAuth.ValueMember = "AuthId";
            cbSNMPAuth.DataSource = bsAuthenticationSNMP;

            // prepare SNMP version combobox
            cbSNMPVersion.DisplayMember = "Display";
            cbSNMPVersion.ValueMember = "ID";
            cbSNMPVersion.DataSource = scSNMPVersion.getTable;
            // Index 0 gives a defined selection until the stored SNMP version is applied further
            // down.
            cbSNMPVersion.SelectedIndex = 0;
            cbSNMPPWSec.DisplayMember = "Display";
            cbSNMPPWSec.ValueMember = "ID";
            cbSNMPPWSec.DataSource = scAuthenticationDigests.getTable;
            cbSNMPPWSec.SelectedIndex = 0;

            // prepare SNMP Privacy combobox
            cbSNMPPrivacy.DisplayMember = "Display";
            cbSNMPPrivacy.ValueMember = "ID";
            cbSNMPPrivacy.DataSource = scPrivacyProtocols.getTable;
            cbSNMPPrivacy.SelectedIndex = 0;

            // Rows are removed from the highest index down because RemoveAt shifts later rows up.
            // Removing 2, 1, 0 drops the first three rows; removing 0, 1, 2 would drop the
            // original rows 0, 2 and 4. A table with fewer than three rows throws here.
            DataTable dt2 = clWatchIntervall.tblIntervall.Copy();
            // EventLog Intervall
            dt2.Rows.RemoveAt( 2 );
            dt2.Rows.RemoveAt( 1 );
            dt2.Rows.RemoveAt( 0 );
            cbWatchIntervallEventLog.ValueMember = "intSecond";
            cbWatchIntervallEventLog.DisplayMember = "intText";
            cbWatchIntervallEventLog.DataSource = dt2;

            // Disk Space watch intervall
            DataTable dt3 = clWatchIntervall.tblIntervall.Copy();
            // Drops the first five interval rows, so the disk combo offers only the longer
            // intervals; it needs at least five rows.
            dt3.Rows.RemoveAt( 4 );
            dt3.Rows.RemoveAt( 3 );
            dt3.Rows.RemoveAt( 2 );
            dt3.Rows.RemoveAt( 1 );
            dt3.Rows.RemoveAt( 0 );
            cbWatchIntervallDisk.ValueMember = "intSecond";
            cbWatchIntervallDisk.DisplayMember = "intText";
            cbWatchIntervallDisk.DataSource = dt3;

            // Service watch intervall
            DataTable dt4 = dt2.Copy();
            cbWatchIntervallService.ValueMember = "intSecond";
            cbWatchIntervallService.DisplayMember = "intText";
            cbWatchIntervallService.DataSource = dt4;

            // Process watch intervall
            DataTable dt5 = dt2.Copy();
            cbWatchIntervallProcess.ValueMember = "intSecond";
            cbWatchIntervallProcess.DisplayMember = "intText";
            cbWatchIntervallProcess.DataSource = dt5;

            DataTable dt6 = clWatchIntervall.tblIntervall.Copy();
            // The AD users/computers list drops the same five leading rows as the disk list.
            dt6.Rows.RemoveAt( 4 );
            dt6.Rows.RemoveAt( 3 );
            dt6.Rows.RemoveAt( 2 );
            dt6.Rows.RemoveAt( 1 );
            dt6.Rows.RemoveAt( 0 );
            cbWatchIntervallAD.DisplayMember = "intText";
            cbWatchIntervallAD.ValueMember = "intSecond";
            cbWatchIntervallAD.DataSource = dt6;

            DataTable dt7 = clWatchIntervall.tblIntervall.Copy();
            // User-locked polling uses the same reduced list as EventLog, built afresh from the
            // full table.
            dt7.Rows.RemoveAt( 2 );
            dt7.Rows.RemoveAt( 1 );
            dt7.Rows.RemoveAt( 0 );
            cbWatchIntervallADUserLocked.DisplayMember = "intText";
            cbWatchIntervallADUserLocked.ValueMember = "intSecond";
            cbWatchIntervallADUserLocked.DataSource = dt7;

            // AD groups and SQL Server reuse the EventLog list through their own copies.
            DataTable dt8 = dt2.Copy();
            cbWatchIntervallADGroups.DisplayMember = "intText";
            cbWatchIntervallADGroups.ValueMember = "intSecond";
            cbWatchIntervallADGroups.DataSource = dt8;

            DataTable dt9 = dt2.Copy();
            cbWatchIntervallSQLServer.DisplayMember = "intText";
            cbWatchIntervallSQLServer.ValueMember = "intSecond";
            cbWatchIntervallSQLServer.DataSource = dt9;

            // complete watch intervall source and select last setting value
            DataTable dt10 = clWatchIntervall.tblIntervall.Copy();
            // Ping, Port and SNMP get the full interval list, each as its own copy.
            cbWatchIntervallPing.DisplayMember = "intText";
            cbWatchIntervallPing.ValueMember = "intSecond";
            cbWatchIntervallPing.DataSource = dt10;

            // complete watch intervall source and select last setting value
            DataTable dt11 = clWatchIntervall.tblIntervall.Copy();
            cbWatchIntervallPort.DisplayMember = "intText";
            cbWatchIntervallPort.ValueMember = "intSecond";
            cbWatchIntervallPort.DataSource = dt11;

            // complete watch intervall source and select last setting value
            DataTable dt12 = clWatchIntervall.tblIntervall.Copy();
            cbWatchIntervallSNMP.DisplayMember = "intText";
            cbWatchIntervallSNMP.ValueMember = "intSecond";
            cbWatchIntervallSNMP.DataSource = dt12;

            // set default values
            cbWatchIntervallPing.SelectedValue = scSettings.WatchIntervallPing / 1000;
            cbWatchIntervallPort.SelectedValue = scSettings.WatchIntervallPort / 1000;
            cbWatchIntervallSNMP.SelectedValue = scSettings.WatchIntervallSNMP / 1000;
            cbWatchIntervallEventLog.SelectedValue = scSettings.WatchIntervallEventLog / 1000;
            cbWatchIntervallDisk.SelectedValue = scSettings.WatchIntervallDisk / 1000;
            cbWatchIntervallService.SelectedValue = scSettings.WatchIntervallService / 1000;
            cbWatchIntervallProcess.SelectedValue = scSettings.WatchIntervallProcess / 1000;

            nbMaxPingCount.Value = scSettings.NumberOfPings;
            numPort.Value = scSettings.SNMPPort;
            // A null community string falls back to the SNMP default "public".
            txtCommunityRead.Text = scSettings.SNMPCommunityRead ?? "public";
            txtCommunityWrite.Text = scSettings.SNMPCommunityWrite ?? "public";
            cbSNMPAuth.SelectedValue = scSettings.SNMPAuthentication;
            // These three replace the index-0 defaults set earlier whenever the stored value
            // matches a row.
            cbSNMPPWSec.SelectedValue = scSettings.SNMPPWDSec;
            cbSNMPPrivacy.SelectedValue = scSettings.SNMPSecProtocol;
            cbSNMPVersion.SelectedValue = scSettings.SNMPVersion;
            cbSNMPTrapAgent.Checked = scSettings.SNMPTrapAgent;
            cbWatchIntervallAD.SelectedValue = scSettings.WatchIntervallADUsersComputers / 1000;
            cbWatchIntervallADUserLocked.SelectedValue = scSettings.WatchIntervallADUsersLocked / 1000;
            cbWatchIntervallADGroups.SelectedValue = scSettings.WatchIntervallADGroups / 1000;
            cbWatchIntervallSQLServer.SelectedValue = scSettings.WatchIntervallSQLServer / 1000;
            cbAuth.SelectedValue = scSettings.Authentication;
            // An unmatched Authentication key makes SelectedValue read back null; the retry with 0
            // then selects the row with AuthId 0, if the list has one.
            cbAuth.SelectedValue = cbAuth.SelectedValue ?? 0;
            // The AD authentication ID is passed as its int key, and null again falls back to 0.
            cbAuthAD.SelectedValue = scSettings.AuthenticationAD;
            cbAuthAD.SelectedValue = cbAuthAD.SelectedValue ?? 0;
            cbADSelectAccuracy.Checked = scSettings.ADSelectAccuracy;
            txtErrorProtocol.Text = scSettings.ErrorProtocol.ToString();
            txtErrorSource.Text = scSettings.ErrorSource.ToString();
            cbAppErrorLog.Checked = scSettings.AppErrorLog;
            // The connection string comes from the application settings, not from scSettings.
            txtConnectionString.Text = NodeWatch.Properties.Settings.Default.NodeWatchConnectionString.ToString();
            cbLogging.Checked = scSettings.Logging;
            cbAutoStart.Checked = scSettings.AutostartCheck;
            cbADUser.Checked = scSettings.WatchADUser;
            cbADComputer.Checked = scSettings.WatchADComputer;
            cbADGroupMember.Checked = scSettings.WatchADGroupMember;
            cbMobileDevice.Checked = scSettings.WatchMobileDevice;
            cbSQLServer.Checked = scSettings.WatchSQLServer;
            lblColUnknown.BackColor = scSettings.colUnknown;
            lblColGood.BackColor = scSettings.colGood;
            lblColWarning.BackColor = scSettings.colWarning;
            lblColError.BackColor = scSettings.colError;
            lblColAbort.BackColor = scSettings.colAbort;
            lblColNotification.BackColor = scSettings.colNotification;
            lblColBackground.BackColor = scSettings.colBackground;
            lblColContainerBackground.BackColor = scSettings.colContainerBackground;
            lblFCColNodeName.ForeColor = scSettings.colForegroundNodename;
            lblFCColNodeLocation.ForeColor = scSettings.colForegroundLocation;
            lblFCColNodeGroup.ForeColor = scSettings.colForegroundGroup;
            lblFCColNodeContainer.ForeColor = scSettings.colForegroundContainer;
            // Each label's Tag is assigned before the setAlignmentText call that receives that
            // label.
            lblAlignNodeName.Tag = scSettings.AlignmentNodeName;
            setAlignmentText( lblAlignNodeName );
            lblAlignNodeGroup.Tag = scSettings.AlignmentGroup;
            setAlignmentText( lblAlignNodeGroup );
            lblAlignNodeLocation.Tag = scSettings.AlignmentLocation;
            setAlignmentText( lblAlignNodeLocation );
            lblAlignNodeContainer.Tag = scSettings.AlignmentContainer;
            setAlignmentText( lblAlignNodeContainer );
            cbFirstLineOnlyGroups.Checked = scSettings.FirstLineOnlyGroups;
            cbStateFields.Checked = scSettings.VisuStateFields;
            cbDynStateField.Checked = scSettings.VisuDynStateField;
            // Runs after both state-field checkboxes have been set and before the node dimension
            // values are loaded.
            checkVisuParameter();
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
            // Only the height is raised to Minimum: with Minimum 20, a stored 0 becomes 20. The
            // values that follow are assigned unchecked.
            numNodeHeigth.Value = scSettings.VisuNodeHeigth < this.numNodeHeigth.Minimum ? numNodeHeigth.Minimum : scSettings.VisuNodeHeigth;
            numNodeResult.Value = scSettings.VisuNodeResult;
            numNodeResultWidth.Value = scSettings.VisuNodeResultWidth;
            numNodeActivityWidth.Value = scSettings.VisuNodeActivityWidth;
            numNodeDistanceH.Value = scSettings.VisuNodeDistanceH;
            numNodeDistanceV.Value = scSettings.VisuNodeDistanceV;
            numNodeWidth.Value = scSettings.VisuNodeWidth;
            cbStateFields.Checked = scSettings.VisuStateFields;
            cbDynStateField.Checked = scSettings.VisuDynStateField;
            cbUserAccountLocked.Checked = scSettings.ADUserLocked;
            cbAccountExpired.Checked = scSettings.ADUserExpired;
            numAccountExpires.Value = scSettings.ADUserExpiredDays;
            cbADUnusedUser.Checked = scSettings.ADUserOutdated;
            numTageUser.Value = scSettings.ADUserOutdatedDays;
            cbAccountDisabled.Checked = scSettings.ADUserDisabled;
            cbPWLastSet.Checked = scSettings.ADUserPWDLastSet;
            cbPasswordNotRequired.Checked = scSettings.ADUserPWDNotRequired;
            numPWLastSetDays.Value = scSettings.ADUserPWDLastSetDays;
            cbPWDontExpire.Checked = scSettings.ADUserPWDDontExpire;
            cbCantChangePW.Checked = scSettings.ADUserPWDCantChange;
            cbPasswordExpired.Checked = scSettings.ADUserPWDExpiresIn;
            numPWExpiresDays.Value = scSettings.ADUsersPWDExpiresDays;
            cbADlCommandUnlock.Checked = scSettings.ADCommandUnlock;
            cbADCommandSetPassword.Checked = scSettings.ADCommandSetPassword;
            cbADCommandDisable.Checked = scSettings.ADCommandDisable;
            cbADCommandExpirerationDate.Checked = scSettings.ADCommandExpirerationDate;
            // A stored 0 selects the 'no notification' placeholder row added at the start.
            cbADNotificationRecipient.SelectedValue = scSettings.ADNotificationRecipient;
            cbCompAccountDisabled.Checked = scSettings.ADComputerDisabled;
            cbADUnusedComputer.Checked = scSettings.ADComputerOutdated;
            numTageComputer.Value = scSettings.ADComputerOudatedDays;
            txtADInitialPassword.Text = scSettings.ADInitialPassword ?? string.Empty;
            txtRootDN.Text = scSettings.ADStartDN;
            numFontSize.Value = scSettings.NodeFontSize;
            numFontSizeStat.Value = scSettings.NodeStatFontSize;
            // A container font size of 0 counts as unset and shows 11 instead.
            numFontSizeContainer.Value = scSettings.NodeFontSizeContainer == 0 ? 11 : scSettings.NodeFontSizeContainer;
            // Any nonzero container style checks the box; only 0 clears it.
            cbNodeContainerStyle.Checked = scSettings.NodeContainerStyle == 0 ? false : true;
            numFontSizeGRP.Value = scSettings.GroupFontSize;
            numFontSizeLOC.Value = scSettings.LocationFontSize;
            numADSaveTime.Value = scSettings.ADObjectRefreshTimeSpan;
            // Called here with the loaded sizes and again after blInit is cleared.
            setNodeSize();
            cbAUtoStartWatchForm.Checked = scSettings.AutoStartWatchForm;
            txtButton1.Text = scSettings.LinkText1 ?? "";
            txtButton2.Text = scSettings.LinkText2 ?? "";
            txtButton3.Text = scSettings.LinkText3 ?? "";
            txtButton4.Text = scSettings.LinkText4 ?? "";
            txtButton5.Text = scSettings.LinkText5 ?? "";
            txtURL1.Text = scSettings.URL1 ?? "";
            txtURL2.Text = scSettings.URL2 ?? "";
            txtURL3.Text = scSettings.URL3 ?? "";
            txtURL4.Text = scSettings.URL4 ?? "";
            txtURL5.Text = scSettings.URL5 ?? "";
            lblDocumentPath.Text = scSettings.DocumentPath;

            lblAutoScan.setValue( scSettings.AutoScan );
            // The stored long is read as a Windows file time and converted to local time. Negative
            // values throw, and a stored 0 converts to the file-time epoch, which lies before
            // DateTimePicker's default MinDate, so assigning it throws.
            dtScanTime.Value = DateTime.FromFileTime( scSettings.AutoScanScanTime );

            lblAutoScan.setValue( scSettings.AutoScan );
            lblWMI.setValue( scSettings.WMIConfig );
            cbDiskCheck.Checked = scSettings.WMIDisk;
            numDiskTreshold1.Value = scSettings.WMIDiskThresold1;
            DiskUnit1.Text = scSettings.WMIDiskUnit1;
            numDiskTreshold2.Value = scSettings.WMIDiskThresold2;
            DiskUnit2.Text = scSettings.WMIDiskUnit2;
            cbSystemLogCheck.Checked = scSettings.WMISystemLog;
            cbApplicationLogCheck.Checked = scSettings.WMIApplicationLog;

            lblUpdateDescription.setValue( scSettings.AutoScanUpdateDescription );
            lblUpdateLocation.setValue( scSettings.AutoScanUpdateLocation );

            lblScanAD.setValue( scSettings.ScanAD );

            lblScanDNS.setValue( scSettings.ScanDNS );
            lblAutoDNS.setValue( scSettings.AutoDNS );
            txtDNS1.Text = scSettings.DNSServer;

            lblScanNET.setValue( scSettings.ScanNET );

            // The enabled state follows NotificationActive, but the checkbox and day count below
            // are loaded either way.
            if( scSettings.NotificationActive ) {
                cbUserMessagePWE.Enabled = true;
                numUserMessageDays.Enabled = true;
                lblUserMessage.Enabled = true;
            }
            else {
                cbUserMessagePWE.Enabled = false;
                numUserMessageDays.Enabled = false;
                lblUserMessage.Enabled = false;
            }
            cbUserMessagePWE.Checked = scSettings.UserMessagePasswordExpires;
            numUserMessageDays.Value = scSettings.UserMessagePasswordExpiresDays;
            // Hides this column on the AD grid after all binding is done.
            dgvADNSID.Visible = false;
            // blInit is set to false only after every control above has received its stored value.
            blInit = false;

            // Runs once the AD day-count fields hold their stored values.
            calculateDayCounts();
            Cursor = Cursors.Default;

            // Runs after blInit is cleared, together with setFontStyle, as the final steps of
            // loading.
            setNodeSize();
            setFontStyle();
        }

        /// <summary>
        /// DrawItem for the tab control: e.Index picks the page, and its header rectangle is
        /// repainted. The control's DrawMode must be OwnerDrawFixed for this event to fire.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            Graphics g = e.Graphics;
            Brush _textBrush;

            // Get the item from the collection, don't keep a reference since a copy is made
            TabPage _tabPage = tabControl.TabPages[e.Index];

            // Get the real bounds for the tab rectangle.
            Rectangle _tabBounds = tabControl.GetTabRect( e.Index );

            // Centers the text both ways; this is set on the shared _stringFlags field on every
            // draw.
            _stringFlags.Alignment = StringAlignment.Center;
            _stringFlags.LineAlignment = StringAlignment.Center;

            // The comparison uses ==, so a state that combines Selected with another flag, such as
            // Focus, takes the plain branch.
            if( e.State == DrawItemState.Selected ) {
                // Draw a different background color, and don't paint a focus rectangle.
                _textBrush = new SolidBrush( Color.Black );
                // The selected tab gets a light sky blue fill over e.Bounds instead of the default
                // background, and no focus rectangle.
                g.FillRectangle( Brushes.LightSkyBlue, e.Bounds );
                // Moves the text 2 pixels right and down so the selected header looks pressed.
                _tabBounds.Location = new Point( _tabBounds.Location.X + 2, _tabBounds.Location.Y + 2 );
                g.DrawString( _tabPage.Text, _tabFont, _textBrush, _tabBounds, _stringFlags );
            }
            else {
                _textBrush = new System.Drawing.SolidBrush( e.ForeColor );
                // Non-selected tabs use the default background in e.BackColor and text in
                // e.ForeColor.
                e.DrawBackground();
                g.DrawString( _tabPage.Text, _tabFont, _textBrush, _tabBounds, _stringFlags );
            }
        }
    }
}
