/*
 * Loads one directory object, found by its GUID, into the form's fields and shows the form as a
 * modal dialog. init binds the object over LDAP, fills the table of Exchange ActiveSync devices
 * stored under it, reads the domain password policy, and lets DCADE query the domain controllers
 * for the object's state. It then labels and fills the shared grid of text boxes in one way for
 * user accounts and another for computer accounts. For a watched user whose state has changed, it
 * compares the current values with the stored snapshot in DCADE.dsNodeWatch and colours the
 * differences, including added and removed workstations and groups. Any exception during setup
 * ends in a "not found" message and the form is closed and disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace NodeWatch
{
	public partial class FormADObjectInfo : Form 
	{
		/// <summary>
		/// Does all setup in one pass and ends in ShowDialog, so it returns only after the user
		/// closes the form. The order matters: DCADE.getPasswordPolicy and DCADE.checkADObject must
		/// run before any DCADE field is read below. checkAllDCs is passed straight on to
		/// checkADObject.
		/// </summary>
		public void init(string GUID, Abrufgenauigkeit checkAllDCs = Abrufgenauigkeit.AktuellerDC)
		{
			// The dashes are removed so the value can be used in the "<GUID=...>" binding string
			// and later as the key for FindByobjectGUID against the watch table.
			objectGUID = GUID.Replace("-", "");
			// The image index is used as a status marker in the list views: 0 (plus) marks added
			// entries, 1 (minus) marks removed ones, and 2 marks unchanged or plain entries.
			ImageList smallImageList = new ImageList();
			ImageList smallImageList2 = new ImageList();
			// smallImageSidHistory is created here but never assigned to a control.
			ImageList smallImageSidHistory = new ImageList();
			smallImageList.Images.Add(NodeWatch.Properties.Resources.plus);
			smallImageList.Images.Add(NodeWatch.Properties.Resources.minus);
			smallImageList.Images.Add(NodeWatch.Properties.Resources.Computer_active);
			smallImageList2.Images.Add(NodeWatch.Properties.Resources.plus);
			smallImageList2.Images.Add(NodeWatch.Properties.Resources.minus);
			smallImageList2.Images.Add(NodeWatch.Properties.Resources.group2);
			lvLogonAt.SmallImageList = smallImageList;
			lvMemberOf.SmallImageList = smallImageList2;
			DirectoryEntry deAD = null;
			try
			{
				tabContactInfo.SelectedTab = tabPage2;
				// Get object entry by GUID
				ADAction.getDirectoryEntry(ref deAD, "LDAP://<GUID=" + objectGUID + ">");
				// The ActiveSync devices are looked up in a child container directly below the
				// object, so the path is that container's RDN put in front of the object's
				// distinguishedName.
				string ActiveSyncDeviceLDAP = "LDAP://CN=ExchangeActiveSyncDevices," +  deAD.Properties["distinguishedName"].Value.ToString();

				// init DataSets
				nodeWatchDataSet.tbl_ADActiveSyncDevice.Clear();
				// Clearing and then accepting the changes starts every call with an empty table.
				// The row count below decides whether the devices tab is removed, so rows left
				// over from an earlier object would keep it visible.
				nodeWatchDataSet.tbl_ADActiveSyncDevice.AcceptChanges();

				// query
				if (ADEntryCheck.Exists(ActiveSyncDeviceLDAP))
				{
					using (DirectoryEntry deActiveSyncDevice = new DirectoryEntry(ActiveSyncDeviceLDAP))// query AD
					{
						// Explicit credentials are set only when a non-zero AuthenticationAD
						// setting is configured. With zero, the binding uses the current process
						// identity.
						if (scSettings.AuthenticationAD != 0)
						{
							deActiveSyncDevice.Username = Authority.getUsername(scSettings.AuthenticationAD);
							deActiveSyncDevice.Password = Authority.getPassword(scSettings.AuthenticationAD);
						}
					  
						// Populate dataset with ActiveSyncDevices
						try
						{
							SchemaNameCollection SchemaFilter = deActiveSyncDevice.Children.SchemaFilter; 
							// Each child entry becomes one row. Every attribute that is missing is
							// stored as an empty string, so the row never holds a null.
							foreach (DirectoryEntry de in deActiveSyncDevice.Children) // Iteration
							{
								DataRow oActiveSyncDeviceRow = nodeWatchDataSet.tbl_ADActiveSyncDevice.NewRow();			

								// NativeGuid gives the provider's own GUID string for the device
								// entry. It is used here as the row key.
								oActiveSyncDeviceRow["objectGUID"] = de.NativeGuid.ToString();
								oActiveSyncDeviceRow["name"] = de.Properties["name"].Value == null ? "" : de.Properties["name"].Value.ToString();
								oActiveSyncDeviceRow["DeviceType"] = de.Properties["msExchDeviceType"].Value == null ? "" : de.Properties["msExchDeviceType"].Value.ToString();
								oActiveSyncDeviceRow["DeviceOS"] = de.Properties["msExchDeviceOS"].Value == null ? "" : de.Properties["msExchDeviceOS"].Value.ToString();
								oActiveSyncDeviceRow["DeviceModel"] = de.Properties["msExchDeviceModel"].Value == null ? "" : de.Properties["msExchDeviceModel"].Value.ToString();
								oActiveSyncDeviceRow["DeviceID"] = de.Properties["msExchDeviceID"].Value == null ? "" : de.Properties["msExchDeviceID"].Value.ToString();
								oActiveSyncDeviceRow["FriendlyName"] = de.Properties["msExchDeviceFriendlyName"].Value == null ? "" : de.Properties["msExchDeviceFriendlyName"].Value.ToString();

								oActiveSyncDeviceRow["AccessState"] = de.Properties["msExchDeviceAccessState"].Value == null ? "" : de.Properties["msExchDeviceAccessState"].Value.ToString();
								oActiveSyncDeviceRow["AccessReason"] = de.Properties["msExchDeviceAccessStateReason"].Value == null ? "" : de.Properties["msExchDeviceAccessStateReason"].Value.ToString();

								oActiveSyncDeviceRow["whenCreated"] = de.Properties["whenCreated"].Value == null ? "" : de.Properties["whenCreated"].Value.ToString();
								oActiveSyncDeviceRow["whenChanged"] = de.Properties["whenChanged"].Value == null ? "" : de.Properties["whenChanged"].Value.ToString();
								// If enumeration throws partway through, the rows added so far
								// stay in the table, because the empty catch below swallows the
								// exception.
								nodeWatchDataSet.tbl_ADActiveSyncDevice.Rows.Add(oActiveSyncDeviceRow);
							}
						}
						catch	// DC noch nicht ready
						{}
					}
				}
				
				// remove tab
				if (nodeWatchDataSet.tbl_ADActiveSyncDevice.Rows.Count == 0) 
					tabContactInfo.TabPages.Remove(tabPage3);

				// get Domain and Default PW Policy for Domain
				DCADE.getPasswordPolicy();
				// These are the domain-wide defaults from DCADE, cast to int. For user objects
				// they may be replaced below by the values the WinNT provider reports, and
				// whichever values remain are what the policy text boxes show.
				usrMaxPwdAge = (int)DCADE.maxPwdAge;
				usrMinPwdAge = (int)DCADE.minPwdAge;
				usrLockoutThreshold = (int)DCADE.lockoutThreshold;
				usrLockoutDuration = (int)DCADE.lockoutDuration;
				usrPwdHistoryLength = (int)DCADE.pwdHistoryLength;
				usrMinPwdLength = (int) DCADE.minPwdLength;
					

				// Query domain controllers for the object
				DCADE.checkADObject(deAD, checkAllDCs);

				// Filling the Frame for dynamic Properties
				feTextBox gbAdditionalProperties = new feTextBox(this.Controls["gbContact"], new Point(10, 15), new Size(60, 13), new Size(250, 13), "MeinTest1", "XXXInhalt");
				// Both text boxes are attached to the gbContact control at fixed positions. Their
				// constructor receives a label and a value text.
				feTextBox gbz2 = new feTextBox(this.Controls["gbContact"], new Point(400, 15), new Size(60, 13), new Size(250, 13), "MeinTest2", "--------------halt");


				// Init forms
				txtDescription.Text = deAD.Properties["description"].Value == null ? "" : deAD.Properties["description"].Value.ToString();
				// The DCADE fields read from here on are filled by the checkADObject call above.
				// Values that DCADE does not provide are read directly from the bound entry deAD.
				lblObjectSid.Text = "SID";
				txtObjectSid.Text = DCADE.objectSID;
				lblObjectGUID.Text = "GUID";
				txtObjectGUID.Text = DCADE.objectGUID;
				txtName.Text = DCADE.Name;
				lblName.Text = "Name";
				txtSAMAccountName.Text = DCADE.sAMAccountName;
				lblSAMAccountName.Text = "Anmeldename";
				txtDistinguishedName.Text = DCADE.distinguishedName;
				txtUserPrincipalName.Text = deAD.Properties["userPrincipalName"].Value == null ? "" : deAD.Properties["userPrincipalName"].Value.ToString();
				lblUserPrincipalName.Text = "UPN";
				txtLastLogon.Text = DCADE.LastLogon.ToString();
				// The day count shown is the sum of the user and computer unused-day values from
				// DCADE, for example 0 + 12 gives "vor 12 Tagen".
				lblLastLogonDays.Text = "vor " + (DCADE.intUserUnusedDays + DCADE.intComputerUnusedDays).ToString() + " Tagen";
				txtLogonCount.Text = deAD.Properties["logonCount"].Value == null ? "" : deAD.Properties["logonCount"].Value.ToString();
				txtLogonDC.Text = DCADE.lastLogonDC;
				txtWhenCreated.Text = deAD.Properties["whenCreated"].Value.ToString();
				txtCn.Text = deAD.Properties["cn"].Value == null ? "" : deAD.Properties["cn"].Value.ToString();
				lblCn.Text = "cn";
				cbAccountDisabled.Checked = DCADE.blACCOUNT_DISABLED;
				lblHomeDrive.Text = "homeDrive";
				lblHomeDirectory.Text = "homeDirectory";
				lblProfilePath.Text = "profilePath";
				lblScriptPath.Text = "scriptPath";
				txtPwdAge.Text = DCADE.intPWLastSetDays.ToString();
				// ToShortDateString formats the date with the current culture's short date
				// pattern.
				txtAccountExpires.Text = DCADE.ExpireDate.ToShortDateString();
				cbAccountExpired.Checked = DCADE.blACCOUNT_EXPIRED;
				cbPwdExpired.Checked = DCADE.blPASSWORD_EXPIRED;
				cbOutdated.Checked = DCADE.blOUTDATED;
				// This starts as the current logon-hours bit string. It is replaced by a +/-
				// difference string only in the watched-and-changed branch below.
				diffLogonHoursBinString = DCADE.logonHoursBinString;

				// This stays empty unless the user branch resolves the primary group's name. The
				// non-watched group list adds it as its first item either way.
				string strPrimaryGroup = "";

				// User Object
				if (DCADE.blADUser)
				{
					// Init Domain Password Policies
					try
					{
						// Binds the same account through the WinNT provider, using the current
						// user's domain name and the object's sAMAccountName, to read the password
						// and lockout policy that applies to it. If anything fails, the catch
						// keeps the domain defaults from DCADE.
						using (DirectoryEntry directoryEntry = new DirectoryEntry("WinNT://" + Environment.UserDomainName + "/" + deAD.Properties["sAMAccountName"].Value))
						{
							// The division by 60, 60 and 24 turns a seconds value into whole days,
							// for example 3628800 becomes 42. Integer division drops any
							// remainder.
							usrMaxPwdAge = (int)directoryEntry.Properties["MaxPasswordAge"].Value / 60 / 60 / 24;
							usrMinPwdAge = (int)directoryEntry.Properties["MinPasswordAge"].Value / 60 / 60 / 24;
							usrLockoutThreshold = (int)directoryEntry.Properties["MaxBadPasswordsAllowed"].Value;
							// The division by 60 turns seconds into minutes, for example 1800
							// becomes 30.
							usrLockoutDuration = (int)directoryEntry.Properties["AutoUnlockInterval"].Value / 60;
							usrLockOutObservationWindow = (int)directoryEntry.Properties["LockoutObservationInterval"].Value / 30;
							usrPwdHistoryLength = (int)directoryEntry.Properties["PasswordHistoryLength"].Value;
							usrMinPwdLength = (int)directoryEntry.Properties["MinPasswordLength"].Value;
						}
					}
					catch { }	// just get defaults


					pbComputer.Visible = false;
					pbUser.Visible = true;
					lblTitle.Text = deAD.Properties["displayName"].Value == null ? "" : deAD.Properties["displayName"].Value.ToString();
					// When displayName is empty, the title falls back to FullName, and then to an
					// empty string if that is missing too.
					if (lblTitle.Text == "") lblTitle.Text = deAD.Properties["FullName"].Value == null ? "" : deAD.Properties["FullName"].Value.ToString();
					txtPwdLastSet.Text = DCADE.datPWDLastSet.ToString();
					txtHomeDrive.Text = deAD.Properties["homeDrive"].Value == null ? "" : deAD.Properties["homeDrive"].Value.ToString();
					txtHomeDirectory.Text = deAD.Properties["homeDirectory"].Value == null ? "" : deAD.Properties["homeDirectory"].Value.ToString();
					txtProfilePath.Text = deAD.Properties["profilePath"].Value == null ? "" : deAD.Properties["profilePath"].Value.ToString();
					txtScriptPath.Text = deAD.Properties["scriptPath"].Value == null ? "" : deAD.Properties["scriptPath"].Value.ToString();

					#region 3Rows User

					// Tab 1
					lblG1S1Z1.Text = "Titel";
					txtG1S1Z1.Text = deAD.Properties["personalTitle"].Value == null ? "" : deAD.Properties["personalTitle"].Value.ToString();
					lblG1S1Z2.Text = "Vorname";
					txtG1S1Z2.Text = deAD.Properties["givenName"].Value == null ? "" : deAD.Properties["givenName"].Value.ToString();
					lblG1S1Z3.Text = "Nachname";
					txtG1S1Z3.Text = deAD.Properties["sn"].Value == null ? "" : deAD.Properties["sn"].Value.ToString();
					lblG1S1Z4.Text = "Position";
					txtG1S1Z4.Text = deAD.Properties["title"].Value == null ? "" : deAD.Properties["title"].Value.ToString();
					lblG1S1Z5.Text = "Firma";
					txtG1S1Z5.Text = deAD.Properties["company"].Value == null ? "" : deAD.Properties["company"].Value.ToString();
					lblG1S1Z6.Text = "Strasse";
					txtG1S1Z6.Text = deAD.Properties["streetAddress"].Value == null ? "" : deAD.Properties["streetAddress"].Value.ToString();
					lblG1S1Z7.Text = "Land";
					txtG1S1Z7.Text = deAD.Properties["c"].Value == null ? "" : deAD.Properties["c"].Value.ToString();
					lblG1S1Z8.Text = "PLZ";
					txtG1S1Z8.Text = deAD.Properties["postalCode"].Value == null ? "" : deAD.Properties["postalCode"].Value.ToString();
					lblG1S1Z9.Text = "Ort";
					txtG1S1Z9.Text = deAD.Properties["l"].Value == null ? "" : deAD.Properties["l"].Value.ToString();
					lblG1S1Z10.Text = "Land";
					txtG1S1Z10.Text = deAD.Properties["co"].Value == null ? "" : deAD.Properties["co"].Value.ToString();

					// Tab 2
					lblG1S2Z1.Text = "Abteilung";
					txtG1S2Z1.Text = deAD.Properties["department"].Value == null ? "" : deAD.Properties["department"].Value.ToString();
					lblG1S2Z2.Text = "Vorgesetzter";
					txtG1S2Z2.Text = deAD.Properties["manager"].Value == null ? "" : deAD.Properties["manager"].Value.ToString();
					lblG1S2Z3.Text = "Tel";
					txtG1S2Z3.Text = deAD.Properties["telephoneNumber"].Value == null ? "" : deAD.Properties["telephoneNumber"].Value.ToString();
					lblG1S2Z4.Text = "Fax";
					txtG1S2Z4.Text = deAD.Properties["facsimileTelephoneNumber"].Value == null ? "" : deAD.Properties["facsimileTelephoneNumber"].Value.ToString();
					lblG1S2Z5.Text = "Mobil";
					txtG1S2Z5.Text = deAD.Properties["mobile"].Value == null ? "" : deAD.Properties["mobile"].Value.ToString();
					lblG1S2Z6.Text = "Web";
					txtG1S2Z6.Text = deAD.Properties["wWWHomePage"].Value == null ? "" : deAD.Properties["wWWHomePage"].Value.ToString();
					// Row 7 of the second tab has no attribute for users and is cleared rather
					// than hidden.
					lblG1S2Z7.Text = "";
					txtG1S2Z7.Text = "";
					lblG1S2Z8.Text = "Mail";
					txtG1S2Z8.Text = deAD.Properties["mail"].Value == null ? "" : deAD.Properties["mail"].Value.ToString();
					lblG1S2Z9.Text = "Nickname";
					txtG1S2Z9.Text = deAD.Properties["mailNickname"].Value == null ? "" : deAD.Properties["mailNickname"].Value.ToString();

					// Tab P
					lblG1S3Z1.Text = "PNR";
					txtG1S3Z1.Text = deAD.Properties["employeeNumber"].Value == null ? "" : deAD.Properties["employeeNumber"].Value.ToString();
					lblMsExchHideFromAddressLists.Text = "Adressliste";

					#endregion



					txtBadPwdCount.Text = deAD.Properties["badPwdCount"].Value == null ? "" : deAD.Properties["badPwdCount"].Value.ToString();
					txtBadPasswordTime.Text = DCADE.readBadPasswordTime;




					 
					/////////////////////////////////
					//// Log On To - WorkStations Users
					///
					#region Log On To - WorkStations Users
					lvLogonAt.Columns.Add("Anmelden an", 160);
					lvLogonAt.HeaderStyle = ColumnHeaderStyle.Nonclickable;
					// userWorkstations is a comma-separated string. After trimming, an empty value
					// leaves lbLogonAt empty, and that empty list is what the colour checks
					// further down test for.
					string worksStations = deAD.Properties["userWorkstations"].Value == null ? "" : deAD.Properties["userWorkstations"].Value.ToString().Trim();
					if (worksStations != "")
					{
						// Names are uppercased before splitting. The stored list is uppercased the
						// same way below, so the Contains comparisons ignore the original casing.
						lbLogonAt.Items.AddRange(worksStations.ToUpper().Split(','));
						lbLogonAt.Sorted = true;
					}
					#endregion



					/////////////////////////////////
					//// Group Membership
					///
					#region Group Membership
					// Primary Group - Caculate PrimaryGroupToken
					string strPrimaryGroupObjectSid = string.Empty;
					string tmp = string.Empty;
					// Rebuilds the domain part of the object's SID by appending each part except
					// the last. The loop adds the previous part plus "-" on every pass, so the
					// last part is never added. Example: "S-1-5-21-10-20-30-1105" becomes
					// "S-1-5-21-10-20-30-", and primaryGroupID 600 then gives
					// "S-1-5-21-10-20-30-600".
					foreach (string objSID in DCADE.objectSID.Split('-'))
					{
						strPrimaryGroupObjectSid = strPrimaryGroupObjectSid + tmp;
						tmp = objSID + "-";
					}

					strPrimaryGroupObjectSid = strPrimaryGroupObjectSid + DCADE.primaryGroupID.ToString();
					// The group is bound by SID. If the name cannot be read, the exception is
					// swallowed and both strPrimaryGroup and txtPrimaryGroup keep their earlier
					// text.
					using (DirectoryEntry deADPrimaryGroup = new DirectoryEntry("LDAP://<SID=" + strPrimaryGroupObjectSid + ">"))
					{
						try
						{
							strPrimaryGroup = "  " + deADPrimaryGroup.Properties["name"].Value.ToString() + " (Primary Group) ";
							txtPrimaryGroup.Text = strPrimaryGroup;
						}
						catch { } //just null..
					}
					lvMemberOf.Columns.Add("Member Of", 330);
					lvMemberOf.HeaderStyle = ColumnHeaderStyle.Nonclickable;
					#endregion




					// The attribute is cast to bool only when it is present. A missing attribute
					// shows as unchecked.
					cbMsExchHideFromAddressLists.Checked = deAD.Properties["msExchHideFromAddressLists"].Value == null ? false : (bool) deAD.Properties["msExchHideFromAddressLists"].Value;
					cbAccountLocked.Checked = DCADE.blACCOUNT_LOCKED;
					cbCannotChangePW.Checked = DCADE.blPASSWORD_CANT_CHANGE;
					cbPasswordNeverExpires.Checked = DCADE.blDONT_EXPIRE_PASSWD;
					long pwdLastSetLong = -1;
					// pwdLastSet arrives as an IADsLargeInteger COM object. Its two 32-bit halves
					// are joined into one 64-bit value.
					if (deAD.Properties["pwdLastSet"].Value != null)
					{
						ActiveDs.IADsLargeInteger pwdLastSet = (ActiveDs.IADsLargeInteger)deAD.Properties["pwdLastSet"].Value;
						pwdLastSetLong = ((long)pwdLastSet.HighPart << 32) + pwdLastSet.LowPart;
					}
					// A stored value of 0 means the password must be changed at next logon. A
					// missing attribute leaves -1, so the box stays unchecked.
					cbMustChangePW.Checked = pwdLastSetLong == 0 ? true : false;
				}

				// Computer Object
				else if (DCADE.blADComputer)
				{
					// Computer objects reuse the user grid: the first seven rows get operating
					// system and host attributes, and the remaining rows and the mail-related
					// controls are hidden.
					tabPage1.Text = "Systeminfo";
					pbComputer.Visible = true;
					pbUser.Visible = false;
					lblTitle.Text = deAD.Properties["Name"].Value == null ? "" : deAD.Properties["Name"].Value.ToString();

					#region 3Rows Computer

					// Tab 1
					lblG1S1Z1.Text = "Operating System";
					// The longer computer labels get a width of 123 and every visible text box is
					// shifted 25 pixels to the right. Each row repeats the same shift so the
					// column stays aligned.
					lblG1S1Z1.Width = 123;
					txtG1S1Z1.Location = new Point(txtG1S1Z1.Location.X + 25, txtG1S1Z1.Location.Y);
					// The first text box takes the width of the second row's box so the widths in
					// the column match.
					txtG1S1Z1.Width = txtG1S1Z2.Width;
					txtG1S1Z1.Text = deAD.Properties["operatingSystem"].Value == null ? "" : deAD.Properties["operatingSystem"].Value.ToString();
					lblG1S1Z2.Text = "OS Version";
					lblG1S1Z2.Width = lblG1S1Z1.Width;
					txtG1S1Z2.Location = new Point(txtG1S1Z2.Location.X + 25, txtG1S1Z2.Location.Y);
					txtG1S1Z2.Text = deAD.Properties["operatingSystemVersion"].Value == null ? "" : deAD.Properties["operatingSystemVersion"].Value.ToString();
					lblG1S1Z3.Text = "OS ServicePack";
					lblG1S1Z3.Width = lblG1S1Z1.Width;
					txtG1S1Z3.Location = new Point(txtG1S1Z3.Location.X + 25, txtG1S1Z3.Location.Y);
					txtG1S1Z3.Text = deAD.Properties["operatingSystemServicePack"].Value == null ? "" : deAD.Properties["operatingSystemServicePack"].Value.ToString();
					lblG1S1Z4.Text = "Standort";
					lblG1S1Z4.Width = lblG1S1Z1.Width;
					txtG1S1Z4.Location = new Point(txtG1S1Z4.Location.X + 25, txtG1S1Z4.Location.Y);
					txtG1S1Z4.Text = deAD.Properties["location"].Value == null ? "" : deAD.Properties["location"].Value.ToString();
					lblG1S1Z5.Text = "DNS Hostname";
					lblG1S1Z5.Width = lblG1S1Z1.Width;
					txtG1S1Z5.Location = new Point(txtG1S1Z5.Location.X + 25, txtG1S1Z5.Location.Y);
					txtG1S1Z5.Text = deAD.Properties["dNSHostName"].Value == null ? "" : deAD.Properties["dNSHostName"].Value.ToString();
					lblG1S1Z6.Text = "SerialNr";
					lblG1S1Z6.Width = lblG1S1Z1.Width;
					txtG1S1Z6.Location = new Point(txtG1S1Z6.Location.X + 25, txtG1S1Z6.Location.Y);
					txtG1S1Z6.Text = deAD.Properties["serialNumber"].Value == null ? "" : deAD.Properties["serialNumber"].Value.ToString();
					lblG1S1Z7.Text = "GroupID";
					lblG1S1Z7.Width = lblG1S1Z1.Width;
					txtG1S1Z7.Location = new Point(txtG1S1Z7.Location.X + 25, txtG1S1Z7.Location.Y);
					txtG1S1Z7.Text = deAD.Properties["primaryGroupID"].Value == null ? "" : deAD.Properties["primaryGroupID"].Value.ToString();
					lblG1S1Z8.Visible = false;
					txtG1S1Z8.Visible = false;
					lblG1S1Z9.Visible = false; 
					txtG1S1Z9.Visible = false;
					lblG1S1Z10.Visible = false; 
					txtG1S1Z10.Visible = false;
					// Tab 2
					lblG1S2Z1.Visible = false;
					txtG1S2Z1.Visible = false;
					lblG1S2Z2.Visible = false;
					txtG1S2Z2.Visible = false;
					lblG1S2Z3.Visible = false;
					txtG1S2Z3.Visible = false;
					lblG1S2Z4.Visible = false;
					txtG1S2Z4.Visible = false;
					lblG1S2Z5.Visible = false;
					txtG1S2Z5.Visible = false;
					lblG1S2Z6.Visible = false;
					txtG1S2Z6.Visible = false;
					lblG1S2Z7.Visible = false;
					txtG1S2Z7.Visible = false;
					lblG1S2Z8.Visible = false;
					txtG1S2Z8.Visible = false;		
					lblG1S2Z9.Visible = false;
					txtG1S2Z9.Visible = false;	

					// Tab 3
					lblG1S3Z1.Visible = false; 
					txtG1S3Z1.Visible = false;
					cbMsExchHideFromAddressLists.Visible = false;
					lblMsExchHideFromAddressLists.Visible = false;
					cbShowInTellist.Visible = false;

					#endregion Computer
				}


				//Init PasswordPolicy
				txtPwdHistoryLength.Text = usrPwdHistoryLength.ToString();
				// These show either the domain defaults or, for users whose WinNT lookup
				// succeeded, the account-specific values set above.
				txtMinPwdLength.Text = usrMinPwdLength.ToString(); 
				txtMaxPwdAge.Text = usrMaxPwdAge.ToString();
				txtMinPwdAge.Text = usrMinPwdAge.ToString();
				txtLockoutDuration.Text = usrLockoutDuration.ToString();
				txtLockoutThreshold.Text = usrLockoutThreshold.ToString();

				// Update backgroundcolor if problems are found
				cbPwdProperties.Checked = DCADE.pwdProperties == 1 ? true : false;
				// The age is highlighted only when all four conditions hold. Example: 50 days
				// since the last set, maxPwdAge 42, no workstation restriction and an enabled
				// account gives coral. Note that it compares against DCADE.maxPwdAge, not
				// usrMaxPwdAge.
				if (DCADE.intPWLastSetDays > DCADE.maxPwdAge && DCADE.maxPwdAge > 0 && lbLogonAt.Items.Count == 0 && !DCADE.blACCOUNT_DISABLED)
					txtPwdAge.BackColor = Color.LightCoral;
				// "Never expires" is highlighted under the same restriction and enabled-account
				// conditions, whatever the password's age.
				if (DCADE.blDONT_EXPIRE_PASSWD && lbLogonAt.Items.Count == 0 && !DCADE.blACCOUNT_DISABLED)
					cbPasswordNeverExpires.BackColor = Color.LightCoral;

					
				// ************
				// Check Watch
				// ************
				if (DCADE.blADUser)
				{
					// Differences are coloured only for a watched user whose state DCADE reports
					// as changed. All other users get the plain lists in the else branch.
					if (DCADE.blWatched && DCADE.blHasChanged)
					{ 
					// The watched row is looked up by the dash-free GUID set at the start of init.
					DataRow watchedObject = DCADE.dsNodeWatch.tbl_ADObjectToWatch.FindByobjectGUID(this.objectGUID);

						// Both sides are compared as strings, so a bool is compared as "True" or
						// "False" and a date in its ToString form.
						if (DCADE.maxPwdAge.ToString() != watchedObject["maxPWAge"].ToString()) 
							txtMaxPwdAge.BackColor = NodeBackColor.LightRed;

						if (DCADE.blACCOUNT_DISABLED.ToString() != watchedObject["AccountDisabled"].ToString())
							cbAccountDisabled.BackColor = NodeBackColor.LightRed;

						if (DCADE.blDONT_EXPIRE_PASSWD.ToString() != watchedObject["PWDontExpire"].ToString())
							cbPasswordNeverExpires.BackColor = NodeBackColor.LightRed;

						if (DCADE.blPASSWORD_CANT_CHANGE.ToString() != watchedObject["CantChangePW"].ToString())
							cbCannotChangePW.BackColor = NodeBackColor.LightRed;

						if (DCADE.ExpireDate.ToString() != watchedObject["ExpireDate"].ToString())
							txtAccountExpires.BackColor = NodeBackColor.LightRed;

						if (DCADE.primaryGroupID.ToString() != watchedObject["primaryGroupID"].ToString())
							txtPrimaryGroup.BackColor = NodeBackColor.LightRed;

						// Builds a per-character diff over the stored string's length. Equal
						// characters are copied, current 1 over old 0 becomes "+", and current 0
						// over old 1 becomes "-". Example: current "1100" against old "1010" gives
						// "1+-0".
						if (DCADE.logonHoursBinString != watchedObject["logonHoursBinString"].ToString())
						{
							diffLogonHoursBinString = "";
							for (int i = 0; i < watchedObject["logonHoursBinString"].ToString().Length; i++)
							{
								if (DCADE.logonHoursBinString.Substring(i, 1) == watchedObject["logonHoursBinString"].ToString().Substring(i, 1))
									diffLogonHoursBinString = diffLogonHoursBinString + DCADE.logonHoursBinString.Substring(i, 1);
								else if (DCADE.logonHoursBinString.Substring(i, 1) == "1" && watchedObject["logonHoursBinString"].ToString().Substring(i, 1) == "0")
									diffLogonHoursBinString = diffLogonHoursBinString + "+";
								else if (DCADE.logonHoursBinString.Substring(i, 1) == "0" && watchedObject["logonHoursBinString"].ToString().Substring(i, 1) == "1")
									diffLogonHoursBinString = diffLogonHoursBinString + "-";
							}
						}

						// Logon to WorkStationss
						using (ListBox oldWorkStations = new ListBox())
						{
							// The stored workstation list gets the same empty check and uppercase
							// split as the current one, so both lists compare like for like.
							if (watchedObject["userWorkstations"].ToString().Trim() != string.Empty)
							{
								oldWorkStations.Items.AddRange(watchedObject["userWorkstations"].ToString().ToUpper().Split(','));
								oldWorkStations.Sorted = true;
							}
							// Current workstations not in the old list are shown with the plus
							// image and a red background. Those in both lists get image 2 with no
							// highlight.
							foreach (string workStation in lbLogonAt.Items)
							{
								if (!oldWorkStations.Items.Contains(workStation))
								{
									ListViewItem lvi = new ListViewItem(workStation, 0);
									lvi.SubItems.Add(workStation);
									lvi.BackColor = NodeBackColor.LightRed;
									lvLogonAt.Items.Add(lvi);
								}
								else
								{
									ListViewItem lvi = new ListViewItem(workStation, 2);
									lvi.SubItems.Add(workStation);
									lvLogonAt.Items.Add(lvi);
								}
							}
							// Old workstations missing from the current list are added with the
							// minus image on grey, so removals stay visible.
							foreach (string workStation in oldWorkStations.Items)
							{
								if (!lbLogonAt.Items.Contains(workStation))
								{
									ListViewItem lvi = new ListViewItem(workStation, 1);  // alte bereits gelöschte
									lvi.BackColor = Color.LightGray;
									lvLogonAt.Items.Add(lvi);
								}
							}
						}

						// Group Membership 
						{
							// MemberOf is DCADE's current membership string, and it goes through
							// the same completeSIDfromID conversion as the stored value.
							string MemberOf = DCADE.memberOf;

							// Add groups to listview
							ListViewGroup lvgGrpMemberships = new ListViewGroup("Direkte Gruppenmitgliedschaften", HorizontalAlignment.Center);
							// Two list view groups separate direct from indirect memberships. The
							// ":::" entry in the converted lists marks where the indirect part
							// begins.
							lvMemberOf.Groups.Add(lvgGrpMemberships);
							ListViewGroup lvgxGrpMemberships = new ListViewGroup("Indirekte Gruppenmitgliedschaften", HorizontalAlignment.Center);
							lvMemberOf.Groups.Add(lvgxGrpMemberships);
							using (ListBox oldNet = new ListBox())
							{
								using (ListBox currentNet = new ListBox())
								{
									// Sorted stays false so the original order is kept. The first
									// entry is treated as the primary group, and the position of
									// the ":::" marker decides which group later items fall into.
									oldNet.Items.AddRange(DCADE.completeSIDfromID(watchedObject["memberOf"].ToString().ToUpper(), DCADE.objectSID));
									oldNet.Sorted = false;
									currentNet.Items.AddRange(DCADE.completeSIDfromID(MemberOf.ToUpper(), DCADE.objectSID));
									currentNet.Sorted = false;
									string oldPrimaryGroup = "";

									// The stored first entry is remembered so a group that used to
									// be primary can be labelled in the current list.
									if (oldNet.Items.Count > 0) oldPrimaryGroup = oldNet.Items[0].ToString();

									ListViewGroup lvgActionGrp = lvgGrpMemberships;
									// i counts every entry, the marker included, so only the first
									// entry is treated as the primary group.
									int i = 0;
									foreach (string strCurrentGroup in currentNet.Items) // Any New Membership- Membership has gained
									{
										i = i + 1;
										// On reaching the marker, every later entry goes into the
										// indirect-membership group.
										if (strCurrentGroup == ":::")
											lvgActionGrp = lvgxGrpMemberships;
										else if (!oldNet.Items.Contains(strCurrentGroup))
										{
											DataRow drGroup;
											string strGroupShortName = strCurrentGroup;
											// The key is replaced by the group's displayName when
											// dictADGroups knows it. Otherwise the raw converted
											// string is shown.
											if (DCADE.dictADGroups.TryGetValue(strGroupShortName, out drGroup)) strGroupShortName = drGroup["displayName"].ToString();
											ListViewItem lvwGroup = new ListViewItem(strGroupShortName, 0);
											if (i == 1)
											{
												lvwGroup.Text = strGroupShortName + " (Primary-Group)";
												lvwGroup.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
												if (DCADE.primaryGroupID.ToString() != watchedObject["primaryGroupID"].ToString())
													lvwGroup.BackColor = NodeBackColor.LightRed;
											}

											lvwGroup.Group = lvgActionGrp;
											// Every newly gained membership ends with a light red
											// background and the plus image.
											lvwGroup.BackColor = NodeBackColor.LightRed;
											lvMemberOf.Items.Add(lvwGroup);
										}
										else
										{
											DataRow drGroup;
											string strGroupShortName = strCurrentGroup;
											if (DCADE.dictADGroups.TryGetValue(strGroupShortName, out drGroup)) strGroupShortName = drGroup["displayName"].ToString();
											ListViewItem lvwGroup = new ListViewItem(strGroupShortName, 2);
											lvwGroup.Group = lvgActionGrp;
											if (i == 1)
											{
												lvwGroup.Text = strGroupShortName + " (Primary-Group)";
												lvwGroup.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
												if (DCADE.primaryGroupID.ToString() != watchedObject["primaryGroupID"].ToString())
													lvwGroup.ForeColor = Color.Red;
											}
											else if (oldPrimaryGroup == strCurrentGroup)
											{
												lvwGroup.Text = strGroupShortName + " (old Primary Group)";
												lvwGroup.ForeColor = Color.Red;
											}
											lvMemberOf.Items.Add(lvwGroup);
										}
									}
									// The group pointer and counter are reset so the
									// removed-membership pass starts again in the direct group and
									// treats its first entry as primary.
									lvgActionGrp = lvgGrpMemberships;
									i = 0;
									foreach (string strOldGroup in oldNet.Items) // Any Removed- Membership has lost
									{
										i = i + 1;
										if (strOldGroup == ":::")
											lvgActionGrp = lvgxGrpMemberships;
										else if (!currentNet.Items.Contains(strOldGroup))
										{
											DataRow drGroup;
											string strGroupShortName = strOldGroup;
											if (DCADE.dictADGroups.TryGetValue(strGroupShortName, out drGroup)) strGroupShortName = drGroup["displayName"].ToString();
											ListViewItem lvwGroup = new ListViewItem(strGroupShortName, 1);
											lvwGroup.Group = lvgActionGrp;
											// Lost memberships use the minus image on grey. The
											// stored primary group gets OrangeRed when
											// primaryGroupID has changed.
											lvwGroup.BackColor = Color.LightGray;
											if (i == 1)
											{
												lvwGroup.Text = strGroupShortName + " (Primary-Group)";
												lvwGroup.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
												if (DCADE.primaryGroupID.ToString() != watchedObject["primaryGroupID"].ToString())
													lvwGroup.BackColor = Color.OrangeRed;
											}
											lvMemberOf.Items.Add(lvwGroup);
										}
									}
								}
							}
							#pragma warning disable CS0612 // Typ oder Element ist veraltet
							// Sorting orders the items by text. Each item keeps the list view
							// group it was given.
							lvMemberOf.Sorting = System.Windows.Forms.SortOrder.Ascending;
							#pragma warning restore CS0612 // Typ oder Element ist veraltet
							lvMemberOf.Sort();
						}
					}
					else
					{
						// Logon to WorkStationss
						foreach (string workStation in lbLogonAt.Items)
						{
							// Without a watch comparison, each workstation is simply listed with
							// image 2.
							ListViewItem lvi = new ListViewItem(workStation, 2);
							lvLogonAt.Items.Add(lvi);
						}

						// Group Membership
						{ 

						ListViewGroup lvgGrpMemberships2 = new ListViewGroup("Direkte Gruppenmitgliedschaften", HorizontalAlignment.Center);
						lvMemberOf.Groups.Add(lvgGrpMemberships2);
						// The primary group name is added first and shown in bold. It is added
						// even when strPrimaryGroup is empty.
						lvMemberOf.Items.Add(strPrimaryGroup, 2);
						lvMemberOf.Items[0].Group = lvgGrpMemberships2;
						lvMemberOf.Items[0].Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
						foreach(object prop in deAD.Properties["MemberOf"])
						{	
							string memberOf = prop as string;
							if(memberOf != null)
							{
								// Takes the text between the first three characters and the first
								// comma of the DN, for example "CN=Sales,OU=Groups,DC=x" gives
								// "Sales".
								ListViewItem lvw = new ListViewItem(memberOf.Substring(3, memberOf.IndexOf(',') - 3), 2);
								lvw.Group = lvgGrpMemberships2;
								lvMemberOf.Items.Add(lvw);
							}
							
						}
						if(lvMemberOf.Items.Count < 1)
						{
							lvMemberOf.Items.Add("- kein Eintrag gefunden -", 2);
						}
						#pragma warning disable CS0612 // Typ oder Element ist veraltet
						lvMemberOf.Sorting = System.Windows.Forms.SortOrder.Ascending;
						#pragma warning restore CS0612 // Typ oder Element ist veraltet
						lvMemberOf.Sort();
						}
					}
				}
				// The watch icon shows whether the object is watched, and switches to the alert
				// image when DCADE reports a change. Unwatched objects hide it.
				if (DCADE.blWatched)
				{
					pbWatch.Image = Properties.Resources.Watch3;
					if (DCADE.blHasChanged)
					{
						pbWatch.Image = Properties.Resources.WatchAlert3;
					}
				}
				else
				{
					pbWatch.Visible = false;
				}

				// Modal: init does not return until the dialog is closed, and only then does the
				// finally block dispose the entry.
				ShowDialog();
			}
			catch
			{
				// Any exception anywhere in the setup above lands here. The user sees the
				// not-found message, and the form is closed and disposed without being shown.
				MessageBox.Show("Das Objekt wurde nicht im Active Directory gefunden!", "Objekt nicht vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Close();
				base.Dispose();
			}
			finally
			{
				// Releases the LDAP binding of the object, after the dialog or after the error
				// path.
				deAD.Dispose();
			}
		}
	}
}
