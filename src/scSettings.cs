/*
 * Keeps the program's settings as public static fields and persists them as key/value rows in the
 * tbl_Settings table. Each field starts from an application setting in Properties.Settings.Default
 * or from a literal. Load fills tblSettings through daTblSettings, then calls a typed GetValue
 * overload for each field. That overload parses the row's Value text into the field, or, when no
 * row has the key, has SetValue add one holding the field's current value. Save copies the
 * persisted fields back through SetValue and writes the table with one Update, so rows created
 * during Load reach the database only then. CheckDocumentPath asks for a document folder when none
 * is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Management;


namespace NodeWatch
{
    /// <summary>
    /// All members are public statics, so any code can read or change a setting at any time. A
    /// change lives only in the field until Save copies it into tblSettings, and the next Load
    /// replaces it with the stored row if one exists.
    /// </summary>
    public static class scSettings
    {
		/// <summary>
		/// In-memory copy of the settings table, with Key, Value and DataType columns as SetValue
		/// fills them. Every value is held as text, whatever the field's type. GetValue and
		/// SetValue find rows by Key through FindByKey, so each setting has at most one row.
		/// </summary>
		public static NodeWatchDataSet.tbl_SettingsDataTable tblSettings = new NodeWatchDataSet.tbl_SettingsDataTable();
		/// <summary>
		/// Adapter that Load uses to fill tblSettings and Save uses to write it back. In the shown
		/// code, the database is reached only through these two calls.
		/// </summary>
		public static NodeWatchDataSetTableAdapters.tbl_SettingsTableAdapter daTblSettings = new NodeWatchDataSetTableAdapters.tbl_SettingsTableAdapter();

        /// <summary>
        /// Neither Load nor Save reads or writes this field, so it takes this initializer on every
        /// run. The same holds for sqlMinValue, isDomainAdmin, the Active Directory page sizes,
        /// NodeKulanzCount, ColorUnderline, TempActivationKey, TEMPLicenceServerPort and
        /// LicenceDemoText.
        /// </summary>
        public static ThreadPriority ThreadBackgroundPriority = ThreadPriority.BelowNormal;
        /// <summary>
        /// Parsed with the current culture when the type is initialized. Day and month are both 01,
        /// so day-first and month-first cultures give the same date. If the culture cannot read
        /// this text, the parse throws, and the exception surfaces as a TypeInitializationException
        /// on first use of scSettings.
        /// </summary>
        public static DateTime sqlMinValue = DateTime.Parse("01.01.1753");

        public static bool isDomainAdmin = false;// ist Domänenadmin ==> Astellungen übernemen.

		// Test setting the page size to something stange...
		public static int ActiveDirectorySearcherPageSizeTest = 25;
		public static int ActiveDirectoryGroupWatchPageSizeTest = 15;
		public static int ActiveDirectoryPageSize = 10000;

		// für ADKulanzCount
		public static int NodeKulanzCount = 5;

		public static Color ColorUnderline = Color.LightGray;

		public static string TempActivationKey = "";
        /// <summary>
        /// Unlike TempActivationKey, this key is persisted: Load reads the ActivationKey row and
        /// Save writes it back.
        /// </summary>
        public static string ActivationKey = "";


        ///
        /// Licence Key gruppiert nach 5 Zeichen, wobei die ersten beiden den Check bzw. Null enthalten
        public static string LicenceKey = Properties.Settings.Default.LicenceKey ?? "<LICENCE_KEY>";
        /// <summary>
        /// Starts from the same application setting as LicenceKey, but Load then reads its own
        /// LicenceKeyDomain row. The two fields differ as soon as either row holds a different
        /// value.
        /// </summary>
        public static string LicenceKeyDomain = Properties.Settings.Default.LicenceKey ?? "";
		public static string LicenceServer = "licence.vendor.example";
        /// <summary>
        /// Initializers like this one only matter when the table has no row for the key. Example:
        /// on a first run with an empty table, Load finds no LicenceServerPort row, so SetValue
        /// adds Key LicenceServerPort and Value "443", with DataType taken from System.Int32. The
        /// field keeps 443, and the row is inserted at the next Save.
        /// </summary>
        public static int LicenceServerPort = 443;  // Wegen Firewall auf Port 443 umgestellt.
		public static int TEMPLicenceServerPort = 3113;  // Zum testen...
		public static string DOMAIN = "";
        public static string LicenceDemoText = "Lizenzkey ungültig";

        /// <summary>
        /// Empty means no document folder has been chosen, and CheckDocumentPath tests for exactly
        /// "". When CheckDocumentPath sets the path, it appends a trailing backslash.
        /// </summary>
        public static string DocumentPath = "";
        public static string Language = "DE";


        // Pingeinstellungen
        public static int WatchIntervallPing = Properties.Settings.Default.WatchIntervallPing;
        public static int NumberOfPings = Properties.Settings.Default.NumberOfPings;
        /// <summary>
        /// The ?? "" fallbacks keep string fields non-null. That matters when a row is missing:
        /// Load passes the field to SetValue, whose Value.ToString() would throw
        /// NullReferenceException on null.
        /// </summary>
        public static string PingError = Properties.Settings.Default.PingError ?? "";
        
        // Porteinstellungen
        public static int WatchIntervallPort = Properties.Settings.Default.WatchIntervallPort;
        public static string PortscanError = Properties.Settings.Default.PortscanError ?? "";

        // Diskuser Einstellungen
        public static int Authentication = Properties.Settings.Default.Authentication;

        // Diskspace Einstellungen
        public static int WatchIntervallDisk = Properties.Settings.Default.WatchIntervallDisk;
        public static string  Diskspace1 = Properties.Settings.Default.Diskspace1 ?? "";
        public static string Diskspace2 = Properties.Settings.Default.Diskspace2 ?? "";

        // Service Einstellungen
        public static int WatchIntervallService = Properties.Settings.Default.WatchIntervallService;
        public static string ServiceDontRun = Properties.Settings.Default.ServiceDontRun ?? "";
        
        // Process Settingen
        public static int WatchIntervallProcess = Properties.Settings.Default.WatchIntervallProcess;
        public static string ProcessDontRun = Properties.Settings.Default.ProcessDontRun ?? "";
       
        // Event Log
        public static int WatchIntervallEventLog = Properties.Settings.Default.WatchIntervallEventLog;
        public static string EventLogError = Properties.Settings.Default.EventLogError ?? "";
        public static string EventLogWarning = Properties.Settings.Default.EventLogWarning ?? "";
        
        // SNMP
        public static int WatchIntervallSNMP = Properties.Settings.Default.WatchIntervallSNMP;
        public static int SNMPAuthentication = Properties.Settings.Default.SNMPAuthentication;
        /// <summary>
        /// Falls back to "public" when the application setting is null. Once a SNMPCommunityRead
        /// row exists, its text overrides both.
        /// </summary>
        public static string SNMPCommunityRead = Properties.Settings.Default.SNMPCommunityRead ?? "public";
        public static string SNMPCommunityWrite = Properties.Settings.Default.SNMPCommunityWrite ?? "public";
        public static string SNMPIP = Properties.Settings.Default.SNMPIP ?? "";
        public static int SNMPPort = Properties.Settings.Default.SNMPPort;
        public static int SNMPPWDSec = Properties.Settings.Default.SNMPPWDSec;
        public static int SNMPSecProtocol = Properties.Settings.Default.SNMPSecProtocol;
        public static int SNMPVersion = Properties.Settings.Default.SNMPVersion;
        /// <summary>
        /// A literal default rather than an application setting, yet still persisted: Load reads
        /// and Save writes SNMPTrapAgent. The same pattern holds for ADUserPWDNotRequired, the AD
        /// command flags, the POP3 and EWS fields, the AutoScan fields and the Autoscan region.
        /// </summary>
        public static bool SNMPTrapAgent = false;

        // WatchMobileDevice
        public static bool WatchMobileDevice = Properties.Settings.Default.WatchMobileDevice;

        // WatchSQLServer
        public static bool WatchSQLServer = Properties.Settings.Default.WatchSQLServer;
		public static int WatchIntervallSQLServer = Properties.Settings.Default.WatchIntervallSQLServer;

        // Allgemein
        public static bool Logging = Properties.Settings.Default.Logging;
        public static string ErrorProtocol = Properties.Settings.Default.ErrorProtocol ?? "Application";
        public static string ErrorSource = Properties.Settings.Default.ErrorSource ?? "NodeWatch";

        // AD Authentifizierung
		// 0 = n.a
		// 1 = Darstellung von Fehlermeldungen: Es wird die (Systemmelding inkl. LDAP-ERROR angezeigt.
		// 2 = Darstellung von Fehlermeldungen: Fehlermeldugen ausdünnen. Zum Beispiel Error 1168 (Element nicht gefunden) wird bei User-Performance-Prozess ignoriert.
        public static int AuthenticationAD = Properties.Settings.Default.AuthenticationAD;
        public static bool ADSelectAccuracy = Properties.Settings.Default.ADSelectAccuracy;           // Genauigkeit bei AD-Abfragen... z.B. KRITISCH von KritischExt unterscheiden.
        public static string ADInitialPassword = Properties.Settings.Default.ADInitialPassword ?? "<INITIAL_PASSWORD>"; // InitialPassword für das sichere generierte PW ==> Nicht fester Wert!!!

        public static bool WatchADUser = Properties.Settings.Default.WatchADUser;
        
		public static int WatchIntervallADUsersComputers = Properties.Settings.Default.WatchIntervallADUsersComputers;
		public static int WatchIntervallADUsersLocked = Properties.Settings.Default.WatchIntervallADUsersLocked;
        public static int WatchIntervallADUserWatch = Properties.Settings.Default.WatchIntervallADUserWatch;
		public static bool ADUserDisabled = Properties.Settings.Default.ADUserDisabled;
        public static bool ADUserExpired = Properties.Settings.Default.ADUserExpired;
        public static int ADUserExpiredDays = Properties.Settings.Default.ADUserExpiredDays;
		public static bool ADUserLocked = Properties.Settings.Default.ADUserLocked;
		public static bool ADUserOutdated = Properties.Settings.Default.ADUserOutdated;
        public static int ADUserOutdatedDays = Properties.Settings.Default.ADUserOutdatedDays;
        public static bool ADUserPWDCantChange = Properties.Settings.Default.ADUserPWDCantChange;
        public static bool ADUserPWDDontExpire = Properties.Settings.Default.ADUserPWDDontExpire;
        public static bool ADUserPWDExpiresIn = Properties.Settings.Default.ADUserPWDExpiresIn;
        public static bool ADUserPWDNotRequired = true;
        public static bool ADUserPWDLastSet = Properties.Settings.Default.ADUserPWDLastSet;
        public static int ADUserPWDLastSetDays = Properties.Settings.Default.ADUserPWDLastSetDays;
        public static int ADUsersPWDExpiresDays = Properties.Settings.Default.ADUsersPWDExpiresDays;
        public static int ADNotificationRecipient = 0; // 0 = Node, 1 = AD-User, 2 = Info, Node, 3 = Info, AD-User
        public static bool ADAllowMailCommand = false; // Kommandos zum Entsperren ec. per Email erlauben.
        public static bool ADCommandUnlock = false;
        public static bool ADCommandSetPassword = false;
        public static bool ADCommandDisable = false;
        public static bool ADCommandExpirerationDate = false;

		/// <summary>
		/// Stays empty only until Load. There, an empty stored or default value is replaced by
		/// environmentInfo.defaultNamingContext right after its row is read.
		/// </summary>
		public static string ADStartDN = "";

        // AD Computer Watch
        public static bool WatchADComputer = Properties.Settings.Default.WatchADComputer;
		public static bool ADComputerDisabled = Properties.Settings.Default.ADComputerDisabled;
		/// <summary>
		/// Field and key are both spelled ADComputerOudatedDays. The string passed to GetValue and
		/// SetValue must keep that exact spelling to find the existing row, even if the field is
		/// renamed.
		/// </summary>
		public static int ADComputerOudatedDays = Properties.Settings.Default.ADComputerOudatedDays;
		public static bool ADComputerOutdated = Properties.Settings.Default.ADComputerOutdated;
		public static bool WatchADGroupMember = Properties.Settings.Default.WatchADGroupMember;
        public static int WatchIntervallADGroups = Properties.Settings.Default.WatchIntervallADGroups;


		/// <summary>
		/// Wenn in NodeWatch eine andere DN-Struktur angelegt ist, als im AD (Evtl mehr Ebenen ...) können
		/// aktuellere Daten bezogen werden, insbesondere aber sollten alle Nodes die im AD bekannt sind, angelegt werden--
		/// </summary>
		public static int ADObjectRefreshTimeSpan = Properties.Settings.Default.ADObjectRefreshTimeSpan;

        // Allgemeine Meldungen
        public static bool AppErrorLog = Properties.Settings.Default.AppErrorLog;


        // Programm
        public static bool  AutostartCheck = false;
		public static bool AutoStartWatchForm = Properties.Settings.Default.AutoStartWatchForm;


		// EMAIL
		public static int DefaultNotification = Properties.Settings.Default.DefaultNotification;
        public static bool NotificationActive = Properties.Settings.Default.NotificationActive;
        public static bool NotifySendOnStateChanged = Properties.Settings.Default.NotifySendOnStateChanged;

        // "SMTP"
        public static string SMTPBenutzername = Properties.Settings.Default.SMTPBenutzername??"";
        public static bool SMTPDefaultCredentials = Properties.Settings.Default.SMTPDefaultCredentials;
        public static string SMTPMailFrom =  Properties.Settings.Default.SMTPMailFrom ??"";
        public static string SMTPPasswort = Properties.Settings.Default.SMTPPasswort??"";
        public static int SMTPPort = Properties.Settings.Default.SMTPPort;
        public static string SMTPServer = Properties.Settings.Default.SMTPServer??"";
        public static bool SMTPSSL = Properties.Settings.Default.SMTPSSL;
        public static bool SMTPTestOK = Properties.Settings.Default.SMTPTestOK;
		public static int SMTPDelayTime = Properties.Settings.Default.SMTPDelayTime;


		// POP3
		public static string POP3Server = "";
		public static string POP3Username = "";
		public static string POP3Password = "";
		public static string POP3Mailaddress = "";
		public static int POP3Port = 995;
		public static bool POP3TLS = true;
		public static int POP3Intervall = 30;
		public static bool POP3TestOK = false;
		public static bool POP3isSMTPServer = true;

		// EWS
		public static bool EWS = false;
		/// <summary>
		/// Used only while no EWSURL row exists. The first Load adds this text as a new row, and
		/// from then on the stored text wins.
		/// </summary>
		public static string EWSURL = "https://mail.vendor.example/EWS/Exchange.asmx";
		public static bool EWSTLS12 = true;
		public static bool EWSTLS13 = false;
		public static bool EWSIgnoreCertError = false;
		public static bool EWSSubscription = true;
		public static bool SMTPandPOP3TestOK = false;


		// LinkText Buttons
		public static string LinkText1 = Properties.Settings.Default.LinkText1 ?? "nodeWATCH";
        public static string LinkText2 = Properties.Settings.Default.LinkText2 ?? "nodeWATCH";
        public static string LinkText3 = Properties.Settings.Default.LinkText3 ?? "nodeWATCH";
        public static string LinkText4 = Properties.Settings.Default.LinkText4 ?? "nodeWATCH";
        public static string LinkText5 = Properties.Settings.Default.LinkText5 ?? "nodeWATCH";

        // URL Buttons
		// Einstellung:
		// http://<computername>
		// http://<IP-Adresse>
		// http://<Nodename>
        public static string URL1 = Properties.Settings.Default.URL1 ?? "http://www.vendor.example";
        public static string URL2 = Properties.Settings.Default.URL2 ?? "http://www.vendor.example";
        public static string URL3 = Properties.Settings.Default.URL3 ?? "http://www.vendor.example";
        public static string URL4 = Properties.Settings.Default.URL4 ?? "http://www.vendor.example";
        public static string URL5 = Properties.Settings.Default.URL5 ?? "http://www.vendor.example";

        // Darstellung
        public static bool VisuDynStateField = Properties.Settings.Default.VisuDynStateField;
        public static int VisuNodeActivityWidth = Properties.Settings.Default.VisuNodeActivityWidth;
        public static int VisuNodeDistanceH = Properties.Settings.Default.VisuNodeDistanceH;
        public static int VisuNodeDistanceV = Properties.Settings.Default.VisuNodeDistanceV;
        public static int VisuNodeHeigth = Properties.Settings.Default.VisuNodeHeigth;
        public static int VisuNodeResult = Properties.Settings.Default.VisuNodeResult;
        public static int VisuNodeResultWidth = Properties.Settings.Default.VisuNodeResultWidth;
        public static int VisuNodeWidth = Properties.Settings.Default.VisuNodeWidth;
        public static bool VisuStateFields = Properties.Settings.Default.VisuStateFields;
        public static bool FirstLineOnlyGroups = Properties.Settings.Default.FirstLineOnlyGroups;
        public static int GroupFontSize = Properties.Settings.Default.GroupFontSize;
        public static int LocationFontSize = Properties.Settings.Default.LocationFontSize;
        public static string NodeFont = "";
        public static int NodeFontSize = Properties.Settings.Default.NodeFontSize;
        public static int NodeStatFontSize = Properties.Settings.Default.NodeStatFontSize;
        /// <summary>
        /// Plain literals like this one and NodeContainerStyle are still persisted under their
        /// field names, so the initializer applies only until a row exists.
        /// </summary>
        public static int NodeFontSizeContainer = 11;
        public static int NodeContainerStyle = 1;

        // Farben
        public static Color colAbort = Properties.Settings.Default.colAbort;
        /// <summary>
        /// Color settings are stored as the text of their signed 32-bit ARGB value, not as a name.
        /// GetValue(ref Color) turns that number back into a Color.
        /// </summary>
        public static Color colBackground = Properties.Settings.Default.colBackground;
        public static Color colError = Properties.Settings.Default.colError;
        public static Color colGood = Properties.Settings.Default.colGood;
        public static Color colNotification = Properties.Settings.Default.colNotification;
        public static Color colUnknown = Properties.Settings.Default.colUnknown;
        public static Color colWarning = Properties.Settings.Default.colWarning;
        public static Color colContainerBackground = Color.Black;
        /// <summary>
        /// Built from explicit ARGB components. ToArgb gives 0xFFADFF2F, which Save writes as the
        /// text "-5374161", because the int is signed and the alpha byte sets the top bit.
        /// </summary>
        public static Color colForegroundLocation = Color.FromArgb(255, 173, 255, 47);
        public static Color colForegroundGroup = Color.LightGray;
        public static Color colForegroundContainer = Color.White;
        public static Color colForegroundNodename = Color.Black;

        // Ausrichtung
        public static ContentAlignment AlignmentNodeName = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Alignments can be stored in two forms. A row created by Load holds the enum name, such
        /// as MiddleLeft, while Save writes the numeric value, 16 for MiddleLeft. Enum.Parse in
        /// GetValue accepts both.
        /// </summary>
        public static ContentAlignment AlignmentGroup = ContentAlignment.MiddleLeft;
        public static ContentAlignment AlignmentLocation = ContentAlignment.MiddleLeft;
        public static ContentAlignment AlignmentContainer = ContentAlignment.MiddleLeft;

        public static bool AutoScan = true;
		public static bool AutoScanUpdateDescription = true;
        public static bool AutoScanUpdateLocation = true;
        public static bool AutoScanStarted = false;
        /// <summary>
        /// Times are held as Windows file times from ToFileTime, which converts the local time to
        /// UTC in 100-nanosecond ticks. The default is today at 20:00 local time, computed once
        /// when the type is initialized, so a process still running after midnight keeps the
        /// earlier day.
        /// </summary>
        public static long AutoScanScanTime = DateTime.Today.AddHours(20).ToFileTime();
        /// <summary>
        /// Defaults to 24 hours before today's local midnight, also fixed when the type is
        /// initialized. Load replaces it with the stored AutoScanLastScan number once that row
        /// exists.
        /// </summary>
        public static long AutoScanLastScan = DateTime.Today.AddHours(-24).ToFileTime();

		#region Autoscan

		public static bool ScanAD = true;
        public static bool ScanDNS = true;
        public static bool ScanNET = true;
        public static bool AutoDNS = true;
        public static string DNSServer = "";

        public static bool WMIConfig = true;
        public static bool WMIDisk = true;
        public static bool  WMISystemLog = true;
        public static bool WMIApplicationLog = true;

        /// <summary>
        /// Threshold number and unit are separate settings, read and written under their own keys:
        /// 10 with "%" here, and 5 with "GB" for the second pair.
        /// </summary>
        public static int  WMIDiskThresold1 = 10;
        public static string WMIDiskUnit1 = "%";
        public static int WMIDiskThresold2 = 5;
        public static string WMIDiskUnit2 = "GB";

		#endregion


		#region Eigene Meldung für Anwender


		// AD Meldung PW ablauf
		public static bool UserMessagePasswordExpires = false;
        public static int UserMessagePasswordExpiresDays = 7;
        /// <summary>
        /// Uses the same file-time encoding as AutoScanLastScan, with the same default of 24 hours
        /// before today's midnight.
        /// </summary>
        public static long UserMessageLastSendt = DateTime.Today.AddHours(-24).ToFileTime();


		#endregion


		/// <summary>
		/// Must run before the settings are relied on, since the fields hold only their
		/// initializers until then. No call here is guarded, so any parse failure throws out of
		/// Load and leaves the later fields unread. Calling it again discards unsaved table edits
		/// and rereads each key.
		/// </summary>
		public static void Load()
		{
			// Clears tblSettings before filling. Repeated Loads therefore never duplicate rows,
			// and any rows added or changed since the last Save are dropped.
			daTblSettings.ClearBeforeFill = true;
			// The fill must come first: each GetValue below looks its key up in tblSettings. On an
			// unfilled table, every key would look missing and be re-added with the initializer
			// value.
			daTblSettings.Fill(scSettings.tblSettings);

			// The key strings are the stored identifiers. If one changes, Load treats that setting
			// as missing and adds a new row with the current field value, while the old row stays
			// in the database unread.
			GetValue(ref DOMAIN, "DOMAIN");
			GetValue(ref LicenceServer, "LicenceServer");
			// Int settings go through int.Parse, so a Value that is empty or not a whole number
			// throws FormatException and stops Load here.
			GetValue(ref LicenceServerPort, "LicenceServerPort");
			GetValue(ref DocumentPath, "DocumentPath");
			GetValue(ref Language, "Language");

			GetValue(ref ADComputerDisabled, "ADComputerDisabled"); 
			GetValue(ref ADComputerOudatedDays, "ADComputerOudatedDays"); 
			GetValue(ref ADComputerOutdated, "ADComputerOutdated"); 

			GetValue(ref ADInitialPassword, "ADInitialPassword"); 
			GetValue(ref ADObjectRefreshTimeSpan, "ADObjectRefreshTimeSpan"); 
			GetValue(ref ADSelectAccuracy, "ADSelectAccuracy");

			GetValue(ref ADUserDisabled, "ADUserDisabled");
			GetValue(ref ADUserExpired, "ADUserExpired");
			GetValue(ref ADUserExpiredDays, "ADUserExpiredDays");
			GetValue(ref ADUserLocked, "ADUserLocked");
			GetValue(ref ADUserOutdated, "ADUserOutdated");
			GetValue(ref ADUserOutdatedDays, "ADUserOutdatedDays");
            GetValue(ref ADUserPWDCantChange, "ADUserPWDCantChange");
            GetValue(ref ADUserPWDDontExpire, "ADUserPWDDontExpire");
            GetValue(ref ADUserPWDExpiresIn, "ADUserPWDExpiresIn");
            GetValue(ref ADUserPWDNotRequired, "ADUserPWDNotRequired");
            GetValue(ref ADUserPWDLastSet, "ADUserPWDLastSet");
            GetValue(ref ADUserPWDLastSetDays, "ADUserPWDLastSetDays");
            GetValue(ref ADUsersPWDExpiresDays, "ADUsersPWDExpiresDays");

			GetValue(ref AppErrorLog, "AppErrorLog");
			GetValue(ref Authentication, "Authentication");
			GetValue(ref AuthenticationAD, "AuthenticationAD");
			GetValue(ref AutostartCheck, "AutostartCheck");
			GetValue(ref AutoStartWatchForm, "AutoStartWatchForm");

            GetValue(ref ADNotificationRecipient, "ADNotificationRecipient");
            GetValue(ref ADAllowMailCommand, "ADAllowMailCommand");
            GetValue(ref ADCommandUnlock, "ADCommandUnlock");
            GetValue(ref ADCommandSetPassword, "ADCommandSetPassword");
            GetValue(ref ADCommandDisable, "ADCommandDisable");
            GetValue(ref ADCommandExpirerationDate, "ADCommandExpirerationDate");

			GetValue(ref ADStartDN, "ADStartDN");
			// Checked right after the read, so the fallback also covers a row that exists but
			// holds an empty string. The fallback stays in memory only. Save then writes it into
			// the ADStartDN row, after which the row is no longer empty and this branch is
			// skipped.
			if (ADStartDN == "" || ADStartDN == string.Empty)
				ADStartDN = environmentInfo.defaultNamingContext;

			

			GetValue(ref DefaultNotification, "DefaultNotification"); 

			GetValue(ref Diskspace1, "Diskspace1");
			GetValue(ref Diskspace2, "Diskspace2");

			GetValue(ref ErrorProtocol, "ErrorProtocol"); 
			GetValue(ref ErrorSource, "ErrorSource"); 
			GetValue(ref EventLogError, "EventLogError"); 
			GetValue(ref EventLogWarning, "EventLogWarning");

			GetValue(ref FirstLineOnlyGroups, "FirstLineOnlyGroups");
			GetValue(ref GroupFontSize, "GroupFontSize");

			GetValue(ref ActivationKey, "ActivationKey");
			GetValue(ref LicenceKey, "LicenceKey");
			GetValue(ref LicenceKeyDomain, "LicenceKeyDomain");

			GetValue(ref LinkText1, "LinkText1");
			GetValue(ref LinkText2, "LinkText2");
			GetValue(ref LinkText3, "LinkText3");
			GetValue(ref LinkText4, "LinkText4");
			GetValue(ref LinkText5, "LinkText5");
			
			GetValue(ref LocationFontSize, "LocationFontSize");
			GetValue(ref Logging, "Logging"); 

			GetValue(ref NodeFont, "NodeFont");
			GetValue(ref NodeFontSize, "NodeFontSize");
			GetValue(ref NodeStatFontSize, "NodeStatFontSize");
			GetValue(ref NodeFontSizeContainer, "NodeFontSizeContainer");
			GetValue(ref NodeContainerStyle, "NodeContainerStyle");

			GetValue(ref NotificationActive, "NotificationActive");
			GetValue(ref NotifySendOnStateChanged, "NotifySendOnStateChanged"); 
            GetValue(ref NumberOfPings, "NumberOfPings");

			GetValue(ref PingError, "PingError");
			GetValue(ref PortscanError, "PortscanError"); 
			GetValue(ref ProcessDontRun, "ProcessDontRun");

			GetValue(ref ServiceDontRun, "ServiceDontRun"); 
			GetValue(ref SMTPBenutzername, "SMTPBenutzername");

			GetValue(ref SMTPDefaultCredentials, "SMTPDefaultCredentials");
			GetValue(ref SMTPMailFrom, "SMTPMailFrom"); 
			GetValue(ref SMTPPasswort, "SMTPPasswort"); 
			GetValue(ref SMTPPort, "SMTPPort");
			GetValue(ref SMTPServer, "SMTPServer");
			GetValue(ref SMTPSSL, "SMTPSSL"); 
			GetValue(ref SMTPTestOK, "SMTPTestOK"); 
			GetValue(ref SMTPDelayTime, "SMTPDelayTime"); 

			GetValue(ref POP3Server, "POP3Server");
			GetValue(ref POP3Username, "POP3Username");
			GetValue(ref POP3Password, "POP3Password");
			GetValue(ref POP3Mailaddress, "POP3Mailaddress");
			GetValue(ref POP3Port, "POP3Port");
			GetValue(ref POP3TLS, "POP3TLS"); 
			GetValue(ref POP3TLS, "POP3TLS"); 
			GetValue(ref POP3Intervall, "POP3Intervall"); 
			GetValue(ref POP3TestOK, "POP3TestOK");
			GetValue(ref POP3isSMTPServer, "POP3isSMTPServer");

			GetValue(ref EWS, "EWS");
			GetValue(ref EWSURL, "EWSURL");
			GetValue(ref EWSTLS12, "EWSTLS12");
			GetValue(ref EWSTLS13, "EWSTLS13");
			GetValue(ref EWSIgnoreCertError, "EWSIgnoreCertError");
			GetValue(ref EWSSubscription, "EWSSubscription");

			GetValue(ref SMTPandPOP3TestOK, "SMTPandPOP3TestOK");

			GetValue(ref SNMPAuthentication, "SNMPAuthentication");
			GetValue(ref SNMPCommunityRead, "SNMPCommunityRead");
			GetValue(ref SNMPCommunityWrite, "SNMPCommunityWrite");
			GetValue(ref SNMPIP, "SNMPIP");
			GetValue(ref SNMPPort, "SNMPPort");
			GetValue(ref SNMPPWDSec, "SNMPPWDSec");
			GetValue(ref SNMPSecProtocol, "SNMPSecProtocol");
			GetValue(ref SNMPVersion, "SNMPVersion");
			GetValue(ref SNMPTrapAgent, "SNMPTrapAgent");

			GetValue(ref URL1, "URL1");
			GetValue(ref URL2, "URL2");
			GetValue(ref URL3, "URL3");
			GetValue(ref URL4, "URL4");
			GetValue(ref URL5, "URL5");

			GetValue(ref VisuDynStateField, "VisuDynStateField");
			GetValue(ref VisuNodeActivityWidth, "VisuNodeActivityWidth");
			GetValue(ref VisuNodeDistanceH, "VisuNodeDistanceH");
			GetValue(ref VisuNodeDistanceV, "VisuNodeDistanceV");
			GetValue(ref VisuNodeHeigth, "VisuNodeHeigth");
			GetValue(ref VisuNodeResult, "VisuNodeResult");
			GetValue(ref VisuNodeResultWidth, "VisuNodeResultWidth");
			GetValue(ref VisuNodeWidth, "VisuNodeWidth");
			GetValue(ref VisuStateFields, "VisuStateFields");

			GetValue(ref WatchADComputer, "WatchADComputer");
			GetValue(ref WatchADGroupMember, "WatchADGroupMember");
			GetValue(ref WatchADUser, "WatchADUser");
			GetValue(ref WatchIntervallADGroups, "WatchIntervallADGroups");
			GetValue(ref WatchIntervallADUsersComputers, "WatchIntervallADUsersComputers");
			GetValue(ref WatchIntervallADUsersLocked, "WatchIntervallADUsersLocked");
			GetValue(ref WatchIntervallADUserWatch, "WatchIntervallADUserWatch");
			GetValue(ref WatchIntervallDisk, "WatchIntervallDisk"); 
			GetValue(ref WatchIntervallEventLog, "WatchIntervallEventLog"); 
			GetValue(ref WatchIntervallPing, "WatchIntervallPing"); 
			GetValue(ref WatchIntervallPort, "WatchIntervallPort");
			GetValue(ref WatchIntervallProcess, "WatchIntervallProcess"); 
			GetValue(ref WatchIntervallService, "WatchIntervallService"); 
			GetValue(ref WatchIntervallSNMP, "WatchIntervallSNMP");
			GetValue(ref WatchIntervallSQLServer, "WatchIntervallSQLServer"); 
			GetValue(ref WatchMobileDevice, "WatchMobileDevice");
			GetValue(ref WatchSQLServer, "WatchSQLServer");

			// Colors are read back with int.Parse and Color.FromArgb. The result carries the
			// stored ARGB but not a known-color identity, so it compares unequal to a named color
			// such as Color.Black even when the channels match.
			GetValue(ref colAbort, "colAbort");
			GetValue(ref colBackground, "colBackground");
			GetValue(ref colError, "colError");
			GetValue(ref colGood, "colGood");
			GetValue(ref colNotification, "colNotification");
			GetValue(ref colUnknown, "colUnknown");
			GetValue(ref colWarning, "colWarning"); 
			GetValue(ref colContainerBackground, "colContainerBackground");
			GetValue(ref colForegroundLocation, "colForegroundLocation"); 
			GetValue(ref colForegroundGroup, "colForegroundGroup"); 
			GetValue(ref colForegroundContainer, "colForegroundContainer"); 
			GetValue(ref colForegroundNodename, "colForegroundNodename");

			// Each GetValue call binds to the overload for the field's exact type, because ref
			// arguments allow no conversion. A setting of a type with no overload here, such as
			// ThreadPriority, would not compile.
			GetValue(ref AlignmentNodeName, "AlignmentNodeName"); 
			GetValue(ref AlignmentGroup, "AlignmentGroup"); 
			GetValue(ref AlignmentLocation, "AlignmentLocation"); 
			GetValue(ref AlignmentContainer, "AlignmentContainer");

			GetValue(ref AutoScan, "AutoScan");
			GetValue(ref AutoScanUpdateDescription, "AutoScanUpdateDescription");
			GetValue(ref AutoScanUpdateLocation, "AutoScanUpdateLocation");
			GetValue(ref AutoScanStarted, "AutoScanStarted");
			// The file-time number is stored as decimal text and parsed back by GetValue(ref long)
			// without loss.
			GetValue(ref AutoScanScanTime, "AutoScanScanTime");
			GetValue(ref AutoScanLastScan, "AutoScanLastScan");
			GetValue(ref ScanAD, "ScanAD");
			GetValue(ref ScanDNS, "ScanDNS");
			GetValue(ref ScanNET, "ScanNET");
			GetValue(ref AutoDNS, "AutoDNS");
			GetValue(ref DNSServer, "DNSServer");
			GetValue(ref WMIConfig, "WMIConfig");
			GetValue(ref WMIDisk, "WMIDisk");
			GetValue(ref WMISystemLog, "WMISystemLog");
			GetValue(ref WMIApplicationLog, "WMIApplicationLog");
			GetValue(ref WMIDiskThresold1, "WMIDiskThresold1");
			GetValue(ref WMIDiskUnit1, "WMIDiskUnit1");
			GetValue(ref WMIDiskThresold2, "WMIDiskThresold2");
			GetValue(ref WMIDiskUnit2, "WMIDiskUnit2");
			
			GetValue(ref UserMessagePasswordExpires, "UserMessagePasswordExpires");
			GetValue(ref UserMessagePasswordExpiresDays, "UserMessagePasswordExpiresDays");
			GetValue(ref UserMessageLastSendt, "UserMessageLastSendt");


		}


		public static void init(this object obj)
        {
            Console.WriteLine("obj");
        }


		/// <summary>
		/// Copies every field into tblSettings with SetValue, then writes all the changes in one
		/// daTblSettings.Update call. Any exception is shown in a message box, and the rows stay
		/// changed in memory until the next Load clears them.
		/// </summary>
		public static void Save()
         {
             // Only the SetValue calls and the Update are inside the try. An exception in any of
             // them skips every later call, including the Update.
             try
             {
                // Call order does not matter, as each SetValue touches only its own row. A key
                // seen here for the first time gets a new row whose DataType comes from the type
                // passed in, so colors and alignments, passed as ints, are typed from
                // System.Int32.
                SetValue(ActivationKey, "ActivationKey");
                 SetValue(LicenceKey, "LicenceKey");
                 SetValue(LicenceKeyDomain, "LicenceKeyDomain");

                 SetValue(scSettings.DOMAIN, "DOMAIN");
                 SetValue(scSettings.LicenceServer, "LicenceServer");
                 SetValue(scSettings.LicenceServerPort, "LicenceServerPort");
                 SetValue(scSettings.DocumentPath, "DocumentPath");
                 SetValue(scSettings.Language, "Language");

                 SetValue(scSettings.AutostartCheck, "AutostartCheck");
                 SetValue(scSettings.AutoStartWatchForm, "AutoStartWatchForm");

				//Watch Intervall
				SetValue(scSettings.WatchIntervallPing, "WatchIntervallPing");
                 SetValue(scSettings.NumberOfPings, "NumberOfPings");
                 SetValue(scSettings.PingError, "PingError");

                 SetValue(scSettings.WatchIntervallPort, "WatchIntervallPort");
                 SetValue(scSettings.PortscanError, "PortscanError");

                 SetValue(scSettings.Authentication, "Authentication");

                 SetValue(scSettings.WatchIntervallDisk, "WatchIntervallDisk");
                 SetValue(scSettings.Diskspace1, "Diskspace1");
                 SetValue(scSettings.Diskspace2, "Diskspace2");

                 SetValue(scSettings.WatchIntervallService, "WatchIntervallService");
                 SetValue(scSettings.ServiceDontRun, "ServiceDontRun");

                 SetValue(scSettings.WatchIntervallProcess, "WatchIntervallProcess");
                 SetValue(scSettings.ProcessDontRun, "ProcessDontRun");

                 SetValue(scSettings.WatchIntervallEventLog, "WatchIntervallEventLog");

                 SetValue(scSettings.WatchMobileDevice, "WatchMobileDevice");

                 SetValue(scSettings.ADInitialPassword, "ADInitialPassword");
                 SetValue(scSettings.ADObjectRefreshTimeSpan, "ADObjectRefreshTimeSpan");
                 SetValue(scSettings.ADSelectAccuracy, "ADSelectAccuracy");

                 SetValue(scSettings.WatchADUser, "WatchADUser");
                 SetValue(scSettings.WatchIntervallADUsersLocked, "WatchIntervallADUsersLocked");
                 SetValue(scSettings.WatchIntervallADUsersComputers, "WatchIntervallADUsersComputers");
                 SetValue(scSettings.ADUserDisabled, "ADUserDisabled");
                 SetValue(scSettings.ADUserExpired, "ADUserExpired");
                 SetValue(scSettings.ADUserExpiredDays, "ADUserExpiredDays");
                 SetValue(scSettings.ADUserLocked, "ADUserLocked");
                 SetValue(scSettings.ADUserOutdated, "ADUserOutdated");
                 SetValue(scSettings.ADUserOutdatedDays, "ADUserOutdatedDays");
                 SetValue(scSettings.ADUserPWDCantChange, "ADUserPWDCantChange");
                 SetValue(scSettings.ADUserPWDDontExpire, "ADUserPWDDontExpire");
                 SetValue(scSettings.ADUserPWDExpiresIn, "ADUserPWDExpiresIn");
                 SetValue(scSettings.ADUserPWDNotRequired, "ADUserPWDNotRequired");
                 SetValue(scSettings.ADUserPWDLastSet, "ADUserPWDLastSet");
                 SetValue(scSettings.ADUserPWDLastSetDays, "ADUserPWDLastSetDays");
                 SetValue(scSettings.ADUsersPWDExpiresDays, "ADUsersPWDExpiresDays");
                 SetValue(scSettings.ADNotificationRecipient, "ADNotificationRecipient");
                 SetValue(scSettings.ADAllowMailCommand, "ADAllowMailCommand");
                 SetValue(scSettings.ADCommandUnlock, "ADCommandUnlock");
                 SetValue(scSettings.ADCommandSetPassword, "ADCommandSetPassword");
                 SetValue(scSettings.ADCommandDisable, "ADCommandDisable");
                 SetValue(scSettings.ADCommandExpirerationDate, "ADCommandExpirerationDate");
                 SetValue(scSettings.WatchIntervallADUserWatch, "WatchIntervallADUserWatch");

                 SetValue(scSettings.WatchADComputer, "WatchADComputer");
                 SetValue(scSettings.ADComputerDisabled, "ADComputerDisabled");
				SetValue(scSettings.ADComputerOudatedDays, "ADComputerOudatedDays");
                 SetValue(scSettings.ADComputerOutdated, "ADComputerOutdated");
				SetValue(scSettings.ADStartDN, "ADStartDN");
                 SetValue(scSettings.WatchADGroupMember, "WatchADGroupMember");
                 SetValue(scSettings.WatchIntervallADGroups, "WatchIntervallADGroups");

                 SetValue(scSettings.WatchSQLServer, "WatchSQLServer");
                 SetValue(scSettings.WatchIntervallSQLServer, "WatchIntervallSQLServer");

				SetValue(scSettings.AuthenticationAD, "AuthenticationAD");

				SetValue(scSettings.Logging, "Logging");
				 SetValue(scSettings.AppErrorLog, "AppErrorLog");
                 SetValue(scSettings.ErrorProtocol, "ErrorProtocol");
                 SetValue(scSettings.ErrorSource, "ErrorSource");
                 SetValue(scSettings.EventLogError, "EventLogError");
                 SetValue(scSettings.EventLogWarning, "EventLogWarning");

                 SetValue(scSettings.DefaultNotification, "DefaultNotification");
                 SetValue(scSettings.NotificationActive, "NotificationActive");
                 SetValue(scSettings.NotifySendOnStateChanged, "NotifySendOnStateChanged");

                 SetValue(scSettings.SMTPBenutzername, "SMTPBenutzername");
                 SetValue(scSettings.SMTPDefaultCredentials, "SMTPDefaultCredentials");
                 SetValue(scSettings.SMTPMailFrom, "SMTPMailFrom");
                 SetValue(scSettings.SMTPPasswort, "SMTPPasswort");
                 SetValue(scSettings.SMTPPort, "SMTPPort");
                 SetValue(scSettings.SMTPServer, "SMTPServer");
                 SetValue(scSettings.SMTPSSL, "SMTPSSL");
                 SetValue(scSettings.SMTPTestOK, "SMTPTestOK");
                 SetValue(scSettings.SMTPDelayTime, "SMTPDelayTime");

				SetValue(scSettings.POP3Server, "POP3Server");
				SetValue(scSettings.POP3Username, "POP3Username");
				SetValue(scSettings.POP3Password, "POP3Password");
				SetValue(scSettings.POP3Mailaddress, "POP3Mailaddress");
				SetValue(scSettings.POP3Port, "POP3Port");
				SetValue(scSettings.POP3TLS, "POP3TLS");
				SetValue(scSettings.POP3Intervall, "POP3Intervall");
				SetValue(scSettings.POP3TestOK, "POP3TestOK");
				SetValue(scSettings.POP3isSMTPServer, "POP3isSMTPServer");

				SetValue(scSettings.EWS, "EWS");
				SetValue(scSettings.EWSURL, "EWSURL");
				SetValue(scSettings.EWSTLS12, "EWSTLS12");
				SetValue(scSettings.EWSTLS13, "EWSTLS13");
				SetValue(scSettings.EWSIgnoreCertError, "EWSIgnoreCertError");
				SetValue(scSettings.EWSSubscription, "EWSSubscription");

				SetValue(scSettings.SMTPandPOP3TestOK, "SMTPandPOP3TestOK");

				 SetValue(scSettings.WatchIntervallSNMP, "WatchIntervallSNMP");
                 SetValue(scSettings.SNMPAuthentication, "SNMPAuthentication");
                 SetValue(scSettings.SNMPCommunityRead, "SNMPCommunityRead");
                 SetValue(scSettings.SNMPCommunityWrite, "SNMPCommunityWrite");
                 SetValue(scSettings.SNMPIP, "SNMPIP");
                 SetValue(scSettings.SNMPPort, "SNMPPort");
                 SetValue(scSettings.SNMPPWDSec, "SNMPPWDSec");
                 SetValue(scSettings.SNMPSecProtocol, "SNMPSecProtocol");
                 SetValue(scSettings.SNMPVersion, "SNMPVersion");
                 SetValue(scSettings.SNMPTrapAgent, "SNMPTrapAgent");

                 SetValue(scSettings.LinkText1, "LinkText1");
                 SetValue(scSettings.LinkText2, "LinkText2");
                 SetValue(scSettings.LinkText3, "LinkText3");
                 SetValue(scSettings.LinkText4, "LinkText4");
                 SetValue(scSettings.LinkText5, "LinkText5");

                 SetValue(scSettings.URL1, "URL1");
                 SetValue(scSettings.URL2, "URL2");
                 SetValue(scSettings.URL3, "URL3");
                 SetValue(scSettings.URL4, "URL4");
                 SetValue(scSettings.URL5, "URL5");

                 SetValue(scSettings.VisuDynStateField, "VisuDynStateField");
                 SetValue(scSettings.VisuNodeActivityWidth, "VisuNodeActivityWidth");
                 SetValue(scSettings.VisuNodeDistanceH, "VisuNodeDistanceH");
                 SetValue(scSettings.VisuNodeDistanceV, "VisuNodeDistanceV");
                 SetValue(scSettings.VisuNodeHeigth, "VisuNodeHeigth");
                 SetValue(scSettings.VisuNodeResult, "VisuNodeResult");
                 SetValue(scSettings.VisuNodeResultWidth, "VisuNodeResultWidth");
                 SetValue(scSettings.VisuNodeWidth, "VisuNodeWidth");
                 SetValue(scSettings.VisuStateFields, "VisuStateFields");
                 SetValue(scSettings.LocationFontSize, "LocationFontSize");
                 SetValue(scSettings.NodeFont, "NodeFont");
                 

                SetValue(scSettings.NodeFontSize, "NodeFontSize");
                 SetValue(scSettings.NodeStatFontSize, "NodeStatFontSize");
                 SetValue(scSettings.NodeFontSizeContainer, "NodeFontSizeContainer");
                 SetValue(scSettings.NodeContainerStyle,"NodeContainerStyle");

                 SetValue(scSettings.FirstLineOnlyGroups, "FirstLineOnlyGroups");
                 SetValue(scSettings.GroupFontSize, "GroupFontSize");

                 // Colors are passed as ToArgb ints so the text matches what GetValue(ref Color)
                 // parses. Passing the Color itself would store Color's ToString text, such as
                 // "Color [Black]", which int.Parse cannot read.
                 SetValue(scSettings.colAbort.ToArgb(), "colAbort");
                 SetValue(scSettings.colBackground.ToArgb(), "colBackground");
                 SetValue(scSettings.colError.ToArgb(), "colError");
                 SetValue(scSettings.colGood.ToArgb(), "colGood");
                 SetValue(scSettings.colNotification.ToArgb(), "colNotification");
                 SetValue(scSettings.colUnknown.ToArgb(), "colUnknown");
                 SetValue(scSettings.colWarning.ToArgb(), "colWarning");
                 SetValue(scSettings.colContainerBackground.ToArgb(), "colContainerBackground");
                 SetValue(scSettings.colForegroundLocation.ToArgb(), "colForegroundLocation");
                 SetValue(scSettings.colForegroundGroup.ToArgb(), "colForegroundGroup");
                 SetValue(scSettings.colForegroundContainer.ToArgb(), "colForegroundContainer");
                 SetValue(scSettings.colForegroundNodename.ToArgb(), "colForegroundNodename");
                 // The cast stores the enum's number, for example "32" for MiddleCenter.
                 // Enum.Parse in GetValue reads numeric text as well as names.
                 SetValue((int)scSettings.AlignmentNodeName, "AlignmentNodeName");
                 SetValue((int)scSettings.AlignmentGroup, "AlignmentGroup");
                 SetValue((int)scSettings.AlignmentLocation, "AlignmentLocation");
                 SetValue((int)scSettings.AlignmentContainer, "AlignmentContainer");

                 SetValue(scSettings.AutoScan, "AutoScan");
                 SetValue(scSettings.AutoScanStarted, "AutoScanStarted");
                 // Written as the decimal file-time number, which GetValue(ref long) reads back
                 // unchanged.
                 SetValue(scSettings.AutoScanScanTime, "AutoScanScanTime");
                 SetValue(scSettings.AutoScanLastScan, "AutoScanLastScan");
                 SetValue(scSettings.ScanAD, "ScanAD");
                 SetValue(scSettings.AutoScanUpdateDescription, "AutoScanUpdateDescription");
                 SetValue(scSettings.AutoScanUpdateLocation, "AutoScanUpdateLocation");
                 SetValue(scSettings.ScanDNS, "ScanDNS");
                 SetValue(scSettings.ScanNET, "ScanNET");
                 SetValue(scSettings.AutoDNS, "AutoDNS");
                 SetValue(scSettings.DNSServer, "DNSServer");

				SetValue(scSettings.WMIConfig, "WMIConfig");
				SetValue(scSettings.WMIDisk, "WMIDisk");
				SetValue(scSettings.WMISystemLog, "WMISystemLog");
				SetValue(scSettings.WMIApplicationLog, "WMIApplicationLog");
				SetValue(scSettings.WMIDiskThresold1, "WMIDiskThresold1");
				SetValue(scSettings.WMIDiskUnit1, "WMIDiskUnit1");
				SetValue(scSettings.WMIDiskThresold2, "WMIDiskThresold2");
				SetValue(scSettings.WMIDiskUnit2, "WMIDiskUnit2");

				SetValue(scSettings.UserMessagePasswordExpires, "UserMessagePasswordExpires");
				SetValue(scSettings.UserMessagePasswordExpiresDays, "UserMessagePasswordExpiresDays");
				SetValue(scSettings.UserMessageLastSendt, "UserMessageLastSendt");


				// Rows added by SetValue, both here and for keys Load found missing, are sent as
				// inserts, and changed rows are sent as updates. Nothing reaches the database
				// before this call.
				daTblSettings.Update(scSettings.tblSettings);


			 }
             catch (Exception ex)
             {
                 // Shows the exception text under a fixed caption and returns normally. The fields
                 // keep their new values for the rest of the session.
                 MessageBox.Show("Die Einstellungen konnten nicht gespeichert werden.\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }

         }

         /// <summary>
         /// Returns true when a document folder is set, whether already or after the user picks one
         /// now. Returns false for No, Cancel, closing the question, or cancelling the folder
         /// dialog. An already-set path is not checked for existence.
         /// </summary>
         public static bool CheckDocumentPath()
         {
             if (scSettings.DocumentPath == "")
             {
                 // Only Yes leads to the folder dialog. No and Cancel from this YesNoCancel box
                 // both return false.
                 if (MessageBox.Show("Um die Dokumentenverwaltung verwenden zu können, müssen sie \nzuerst einen Ablageort für die Dokumente festlegen. \nWollen Sie jetzt einen Ablageort auswählen?",
                     "Specherort für verwaltete Dokumente", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                 {
                     FolderBrowserDialog fo = new FolderBrowserDialog();
                     if (fo.ShowDialog() == DialogResult.OK)
                     {
                         // Example: choosing C:\Docs stores C:\Docs\, so a path set here ends in a
                         // backslash.
                         scSettings.DocumentPath = fo.SelectedPath + "\\";
                         fo.Dispose();
                         // The new path is saved at once. Save shows a failed database write; the
                         // path still holds for this session, so true is returned.
                         scSettings.Save();
                         return true;
                     }
                     // Reached when the folder dialog closes without OK. The dialog is disposed on
                     // this path too, and DocumentPath stays empty.
                     fo.Dispose();
                     return false;
                 }
                 else
                     return false;
             }
             else
                 return true;
         }

		/// <summary>
		/// All GetValue overloads share one shape. They find the row by key; if none exists, they
		/// add one from the field's current value through SetValue and leave the field unchanged.
		/// Otherwise they convert the stored text into the field. This one uses Enum.Parse, which
		/// accepts the enum name or its number.
		/// </summary>
		public static void GetValue(ref ContentAlignment ObjectVar, string key)
		{
			DataRow dr = tblSettings.FindByKey(key);
			if (dr == null)
			{
				SetValue(ObjectVar, key);
				return;
			}
			ObjectVar = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), dr["Value"].ToString());
		}

		/// <summary>
		/// Strings are cast, not parsed, so the stored text is copied as is, an empty string
		/// included. A database NULL in Value makes the cast throw InvalidCastException.
		/// </summary>
		public static void GetValue(ref string ObjectVar, string key)
         {
             DataRow dr = tblSettings.FindByKey(key);
             if (dr == null)
             {
                 SetValue(ObjectVar, key);
                 return;
             }
             ObjectVar = (string)dr["Value"];
         }

         public static void GetValue(ref DateTime ObjectVar, string key)
         {
             DataRow dr = tblSettings.FindByKey(key);
             if (dr == null)
             {
                 SetValue(ObjectVar, key);
                 return;
             }
             ObjectVar = (DateTime)dr["Value"];
         }
         public static void GetValue(ref Color ObjectVar, string key)
         {
             DataRow dr = tblSettings.FindByKey(key);
             if (dr == null)
             {
                 // A missing color row is created from the ARGB int rather than the Color, so the
                 // new row holds the same numeric text Save writes and the int.Parse below can
                 // read it.
                 SetValue(ObjectVar.ToArgb(), key);
                 return;
             }
             // Parses the signed ARGB text. For example, "-16777216" is 0xFF000000, which gives
             // opaque black.
             ObjectVar = Color.FromArgb(int.Parse(dr["Value"].ToString()));
         }

         public static void GetValue(ref bool ObjectVar, string key)
         {
             DataRow dr = tblSettings.FindByKey(key);
             if (dr == null)
             {
                 SetValue(ObjectVar, key);
                 return;
             }
             // Accepts True or False in any letter case, as written by bool.ToString; any other
             // text throws FormatException.
             ObjectVar = bool.Parse(dr["Value"].ToString());
         }

         public static void GetValue(ref long ObjectVar, string key)
         {
             DataRow dr = tblSettings.FindByKey(key);
             if (dr == null)
             {
                 SetValue(ObjectVar, key);
                 return;
             }
             // Text that is not numeric or lies outside the long range throws here and ends Load.
             ObjectVar = long.Parse(dr["Value"].ToString());
         }

		 public static void GetValue(ref int ObjectVar, string key)
		 {
			 DataRow dr = tblSettings.FindByKey(key);
			 if (dr == null)
			 {
				 SetValue(ObjectVar, key);
				 return;
			 }
			 // Empty Value text throws FormatException here, including a database NULL, whose
			 // ToString is empty, and the exception leaves Load.
			 ObjectVar = int.Parse(dr["Value"].ToString());
		 }



		/// <summary>
		/// Adds or overwrites the row for Key with Value.ToString(). A null Value throws
		/// NullReferenceException before any row is touched.
		/// </summary>
		public static void SetValue(object Value, string Key)
         {
             DataRow dr = tblSettings.FindByKey(Key);
             if (dr != null)
             {
                 // An existing row keeps its DataType and only its text changes, so a key first
                 // stored from one type keeps that DataType when later values of another type
                 // overwrite Value. The row becomes a pending update for the next
                 // daTblSettings.Update.
                 dr["Value"] = Value.ToString();
                 return;
             }
             // No row exists yet, so a new one is built and added to tblSettings, and the next
             // Update inserts it. Example: the int 10 under key WMIDiskThresold1 gives Value "10"
             // and a DataType taken from System.Int32.
             dr = tblSettings.NewRow();
             dr["Key"] = Key;
             dr["Value"] = Value.ToString();
             // Value.GetType() gives the boxed runtime type. An enum passed from GetValue(ref
             // ContentAlignment) therefore records the type name System.Drawing.ContentAlignment
             // passed through Left(20).
             dr["DataType"] = Value.GetType().ToString().Left(20);
             tblSettings.Rows.Add(dr);

         }

         /// <summary>
         /// Chooses a branch by the control's exact runtime type. A control derived from TextBox,
         /// Label, CheckBox, ComboBox or NumericUpDown matches no branch and is left unchanged.
         /// </summary>
         public static void Get(Control con, object Key)
         {
             string Value = "";
             if (con.GetType() == typeof(TextBox))
             {
                 ((TextBox)con).Text = Value;
                 return;
             }
             if (con.GetType() == typeof(Label))
             {
                 ((Label)con).Text = Value;
                 return;
             }
             if (con.GetType() == typeof(CheckBox))
             {
                 // The ToUpper comparison ignores case, so "true" and "True" both check the box.
                 // Any other text, empty included, clears it.
                 if (Value.ToUpper() == "TRUE")
                     ((CheckBox)con).Checked = true;
                 else
                     ((CheckBox)con).Checked = false;
                 return;
             }
             if (con.GetType() == typeof(ComboBox))
             {
                 ((ComboBox)con).SelectedValue = Value;
                 return;
             }
             if (con.GetType() == typeof(NumericUpDown))
             {
                 // Empty text gives 0; other text goes through int.Parse, so decimal text such as
                 // 1.5 throws FormatException. The Value setter throws ArgumentOutOfRangeException
                 // when the number, or that 0, lies outside the control's Minimum and Maximum.
                 if (Value == "")
                     ((NumericUpDown)con).Value = 0;
                 else
                 {
                     ((NumericUpDown)con).Value = int.Parse(Value);
                 }
                 return;
             }
         }

    }
}
