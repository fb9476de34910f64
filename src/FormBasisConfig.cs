/*
 * Settings dialog for the application's basic configuration. The constructor builds the designer
 * controls, applies the colour style to the tab control, loads the stored program settings through
 * scSettings, and then decides whether the mail-command options may be used. Those options need
 * both a passed SMTP/POP3 test and active notifications; otherwise the group box is disabled and
 * an explanatory label is shown. Form-level state consists of three separate netscan filter tables
 * (AD, DNS, NET), one BindingSource per interval, authentication, group and location list, a
 * notification table adapter with its binding source, a drawing font and string format, and the
 * blInit flag. The Controls region only declares the designer-created controls, grid columns, data
 * set and table adapters.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;

using System.Windows.Forms;


using System.Net.NetworkInformation;
using System.Net.Sockets;



using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices.ActiveDirectory;
using System.Data.SqlTypes;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Messaging;
using System.Net.Mail;
using NodeWatch.NodeWatchDataSetTableAdapters;

namespace NodeWatch
{
    public partial class FormBasisConfig : Form
    {
        /// <summary>
        /// Runs once per dialog instance. By the time this body starts, the field initializers in
        /// the Declaration region have already run, so blInit is true and every binding source and
        /// netscan table already exists here.
        /// </summary>
        public FormBasisConfig()
        {
            // Order matters here. InitializeComponent creates every designer control, so it has to
            // come before scStyle.setStyle and the Enabled/Visible assignments, which would
            // otherwise touch null fields. The two settings flags are read only after
            // scSettings.Load has been called.
            InitializeComponent();
            // The constructor sets the wait cursor but never restores it, so the form keeps this
            // cursor after construction unless it is reset later.
            this.Cursor = Cursors.WaitCursor;

            // Farb-Design setzen
            scStyle.setStyle(tabControl1, 180, 30);
            // Programm-Einstellungen Laden
            scSettings.Load();

            // The single & evaluates both flags, but with bool operands it gives the same result
            // as &&, so the branch runs only when both are true. Example: the test passed (true)
            // but notifications are off (false); the result is false, so the mail-command group is
            // disabled and the hint label is shown.
            if (scSettings.SMTPandPOP3TestOK & scSettings.NotificationActive)
            {
                // Kommando per Mail kann verwendet werden
                gbMailCommand.Enabled = true;
                // The hint label's visibility and the group's Enabled state are always set as
                // opposites, so either the usable group or the hint is presented, never both.
                lblCommandInfo.Visible = false;
            }
            else
            {
                // Kommando per Mail kann nicht verwendet werden
                gbMailCommand.Enabled = false;
                // Reached when the mail-server test has not passed, when notifications are
                // inactive, or when both are the case.
                lblCommandInfo.Visible = true;
            }   // if (scSettings.SMTPandPOP3TestOK & scSettings.NotificationActive)
        }   // public FormBasisConfig()
        #region Declaration

        // --- Definition der Bindungs-Objekte

        // Groups and Location für NetScans
        private NodeWatchDataSet.tbl_Netscan_FilterDataTable tbl_NetscanAD = new NodeWatchDataSet.tbl_Netscan_FilterDataTable();
        /// <summary>
        /// AD, DNS and NET filters each get their own instance of the same typed table, so rows
        /// placed in one scan type's table never show up in another's.
        /// </summary>
        private NodeWatchDataSet.tbl_Netscan_FilterDataTable tbl_NetscanDNS = new NodeWatchDataSet.tbl_Netscan_FilterDataTable();
        private NodeWatchDataSet.tbl_Netscan_FilterDataTable tbl_NetscanNET = new NodeWatchDataSet.tbl_Netscan_FilterDataTable();

        /// <summary>
        /// Each interval combo box gets its own BindingSource. WinForms controls bound to the same
        /// BindingSource share its current position, so sharing one source would make a selection
        /// in one combo move all the others.
        /// </summary>
        private BindingSource bsWMIIntervallEventLog = new BindingSource();
        private BindingSource bsWMIIntervallDisk = new BindingSource();
        private BindingSource bsWMIIntervallService = new BindingSource();
        private BindingSource bsWMIIntervallProcess = new BindingSource();
        /// <summary>
        /// Port, SNMP and locked-AD-user intervals follow the same one-source-per-list rule as the
        /// WMI intervals above.
        /// </summary>
        private BindingSource bsIntervallPort = new BindingSource();
        private BindingSource bsIntervallSNMP = new BindingSource();
        private BindingSource bsIntervallADUserLocked = new BindingSource();

        /// <summary>
        /// AD and SNMP authentication choices are kept in separate sources for the same reason: the
        /// two selections must stay independent of each other.
        /// </summary>
        private BindingSource bsAuthenticationAD = new BindingSource();
        private BindingSource bsAuthenticationSNMP = new BindingSource();

        /// <summary>
        /// Group and location lists are duplicated for the DNS and NET scans, so the two scan types
        /// never share a current position in these lists.
        /// </summary>
        private BindingSource bsGroupDNS = new BindingSource();
        private BindingSource bsLocationDNS = new BindingSource();
        private BindingSource bsGroupNET = new BindingSource();
        private BindingSource bsLocationNET = new BindingSource();

        // Benachrichtigungen
        private NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter tbl_NotificationTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter();
        /// <summary>
        /// Paired with the notification table adapter on the line above. Both are created as field
        /// initializers rather than being declared in the Controls region.
        /// </summary>
        private BindingSource tbl_NotificationBindingSource = new BindingSource();

        /// <summary>
        /// A Font wraps a GDI resource and is IDisposable. Creating it once as a field keeps a
        /// single instance for the lifetime of the form. Its size of 12 is measured in points
        /// because GraphicsUnit.Point is passed.
        /// </summary>
        private Font _tabFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point);
        /// <summary>
        /// Created with default settings, so any alignment or trimming has to be set on this shared
        /// instance before it is used for drawing.
        /// </summary>
        private StringFormat _stringFlags = new StringFormat();
        /// <summary>
        /// Field initializers run before the constructor body, so the flag is already true while
        /// InitializeComponent and the settings checks execute.
        /// </summary>
        private bool blInit = true;     // Flag zeigt ob Initialisierung läuft
        #endregion

        #region Controls

        /// <summary>
        /// Standard designer container; components added to it are disposed together with it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Typed data set instance for the form. The three tbl_Netscan_Filter tables in the
        /// Declaration region are created on their own, outside this data set instance.
        /// </summary>
        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource tblAuthBindingSource;
        private NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter tbl_AuthTableAdapter;
        private Button btnCancel;
        private Button btnOK;
        private Label lblColAbort;
        private Label lblColError;
        private Label lblColWarning;
        private Label lblColNotification;
        private Label lblColGood;
        private Label label1;
        private ColorDialog colorDialog1;
        private CheckBox cbADSelectAccuracy;
        private Label lblNodeColor;
        private Label lblColUnknown;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private PictureBox pictureBox7;
        private CheckBox cbADNonWin;
        private CheckBox cbADClient;
        private CheckBox cbADComputer;
        private CheckBox cbADServer;
        private Label label11;
        private CheckBox cbCompAccountDisabled;
        private CheckBox cbADUnusedComputer;
        private PictureBox pictureBox6;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private CheckBox cbADUser;
        private Label label13;
        private Label label10;
        private CheckBox cbAccountExpired;
        private CheckBox cbAccountDisabled;
        private CheckBox cbUserAccountLocked;
        private CheckBox cbADUnusedUser;
        private PictureBox pictureBox5;
        private CheckBox cbPWDontExpire;
        private CheckBox cbCantChangePW;
        private Label label4;
        private CheckBox cbPWLastSet;
        private Label label12;
        private CheckBox cbPasswordExpired;
        private Panel panel1;
        private PictureBox pictureBox10;
        private CheckBox cbADGroupMember;
        private CheckBox cbSQLServer;
        private PictureBox pictureBox11;
        private CheckBox cbMobileDevice;
        private PictureBox pictureBox12;
        private Label lblADIntervall;
        private ComboBox cbWatchIntervallAD;
        private Label lblADGroupIntervall;
        private ComboBox cbWatchIntervallADGroups;
        private Label lblSQLIntervall;
        private ComboBox cbWatchIntervallSQLServer;
        private BindingSource clWatchIntervallBindingSource;
        private Label lblColBackground;
        /// <summary>
        /// Target of scStyle.setStyle in the constructor, which is called with 180 and 30 as its
        /// numeric arguments.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage2;
        private ComboBox cbAuthAD;
        private Label lblADUSer;
        /// <summary>
        /// A TabPage despite the lbl prefix in its name, so search by this exact name when editing
        /// that page.
        /// </summary>
        private TabPage lblURL3;
        private CheckBox cbFirstLineOnlyGroups;
        private NumericUpDown numNodeActivityWidth;
        private NumericUpDown numNodeDistanceV;
        private NumericUpDown numNodeResult;
        private NumericUpDown numNodeResultWidth;
        private NumericUpDown numNodeDistanceH;
        private NumericUpDown numNodeHeigth;
        private Label lblVDistance;
        private Label lblHDistance;
        private Label lblWidthActivity;
        private Label lblWidthState;
        private Label lblStateCount;
        private Label lblHeight;
        private NumericUpDown numTageUser;
        private NumericUpDown numAccountExpires;
        private NumericUpDown numPWLastSetDays;
        private NumericUpDown numPWExpiresDays;
        private NumericUpDown numTageComputer;
        private Panel panNode;
        private Label lblNodeActiviy;
        private Label lblNodeResult1;
        private Label lblNodeResult2;
        private Label lblNodeResult3;
        private Label lblNodeName;
        private Panel panNode4;
        private Label lblNodeActiviy4;
        private Label lblNodeResult14;
        private Label lblNodeResult24;
        private Label lblNodeResult34;
        private Label lblNodeName4;
        private Panel panNode2;
        private Label lblNodeActiviy2;
        private Label lblNodeResult12;
        private Label lblNodeResult22;
        private Label lblNodeResult32;
        private Label lblNodeName2;
        private Panel panNode3;
        private Label lblNodeActiviy3;
        private Label lblNodeResult13;
        private Label lblNodeResult23;
        private Label lblNodeResult33;
        private Label lblNodeName3;
        private Label lblNodeResult44;
        private Label lblNodeResult42;
        private Label lblNodeResult43;
        private Label lblNodeResult4;
        private Label lblLocationLine;
        private Label lblGroup1;
        private Panel panNode5;
        private Label lblNodeResult45;
        private Label lblNodeActiviy5;
        private Label lblNodeResult15;
        private Label lblNodeResult25;
        private Label lblNodeResult35;
        private Label lblNodeName5;
        private Label lblGroup3;
        private Label lblLocation2;
        private Label lblLocation1;
        private FontDialog fontDialog1;
        private Label lblFontSizeName;
        private NumericUpDown numFontSize;
        private Label lblFontSizeState;
        private NumericUpDown numFontSizeStat;
        private TextBox txtADInitialPassword;
        private Label lblInitialPassword;
        private TabPage tabPage4;
        private Label lblTitle;
        private ComboBox cbWatchIntervallADUserLocked;
        private Label lblFaktorUserLocked;
        private Label lblADUserIntervall;
        private Label lblFaktorAD;
        private Label lblFaktorADGroup;
        private NumericUpDown numADSaveTime;
        private Label lblADSaveTime;
        private Label lblSaveTime;
        private PictureBox pbTitle;
        private CheckBox cbDynStateField;
        private CheckBox cbStateFields;
        private Label lblWidthNode;
        private NumericUpDown numNodeWidth;
        private Label lblDynResult5;
        private Label lblDynResult4;
        private Label lblDynResult2;
        private Label lblDynResult3;
        private Label lblDynResult1;
        private Panel panel4;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Panel panel3;
        private Label label32;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label47;
        private Label label48;
        private Label lblFontSizeLocation;
        private Label lblFontSizeGroup;
        private NumericUpDown numFontSizeLOC;
        private NumericUpDown numFontSizeGRP;
        private Label lblURL5;
        private Label lblURL4;
        private Label label54;
        private Label lblURL2;
        private Label lblURL1;
        private Label lblLink5;
        private Label lblLink4;
        private Label lblLink3;
        private Label lblLink2;
        private Label lblLinks;
        private Label lblLink1;
        private TextBox txtURL5;
        private TextBox txtButton5;
        private TextBox txtURL4;
        private TextBox txtButton4;
        private TextBox txtURL3;
        private TextBox txtButton3;
        private TextBox txtURL2;
        private TextBox txtButton2;
        private TextBox txtURL1;
        private TextBox txtButton1;
        private FolderBrowserDialog folderBrowserDialog1;
        private Panel panelTitle;
        private ImageList imageList1;
        private TabPage tabPage1;
        private Button btnChangeDocumentFolder;
        private Label lblPath;
        private Label lblDocPath;
        private Button button1;
        private TextBox txtConnectionString;
        private Label lblConnection;
        private Label lblDocumentPath;
        private TextBox txtErrorSource;
        private Panel panel2;
        /// <summary>
        /// Selects the SNMP version. The separate group boxes gbSNMPV12 and gbSNMPV3 follow the
        /// protocol's own split: versions 1 and 2c use community strings, while version 3 uses user
        /// authentication and privacy settings.
        /// </summary>
        private ComboBox cbSNMPVersion;
        private Label lblSNMPVersion;
        private ComboBox cbWatchIntervallEventLog;
        private GroupBox gbSNMPV12;
        private Label lblCommunityWrite;
        private Label lblCommunityRead;
        private TextBox txtCommunityWrite;
        private TextBox txtCommunityRead;
        /// <summary>
        /// Port number for SNMP; the standard agent port is UDP 161.
        /// </summary>
        private NumericUpDown numPort;
        private Label lblSNMPPort;
        private GroupBox gbSNMPV3;
        private ComboBox cbSNMPPrivacy;
        private ComboBox cbSNMPPWSec;
        private Label lblPrivacy;
        private ComboBox cbSNMPAuth;
        private Label lblEncryption;
        private Label lblUsername;
        private Label lblVorschlag;
        private Label lblWatchIntervall;
        private ComboBox cbWatchIntervallDisk;
        private Label lblPingCount;
        private Label lblIntervallDisk;
        private Label lblFaktorService;
        private NumericUpDown nbMaxPingCount;
        private ComboBox cbWatchIntervallService;
        private Label lblFaktorEventLog;
        private Label lblFaktorSNMP;
        private Label lblFaktorPing;
        private Label lblIntervallService;
        private Label lblIntervallEventLog;
        private Label lblFaktorPort;
        private ComboBox cbWatchIntervallProcess;
        private ComboBox cbWatchIntervallSNMP;
        private ComboBox cbWatchIntervallPing;
        private Label lblFaktorProcess;
        private Label lblIntervallProcess;
        private Label lblFaktorDisk;
        private Label lblIntervallSNMP;
        private Label lblIntervallPing;
        private Label lblIntervallPort;
        private ComboBox cbWatchIntervallPort;
        private TextBox txtErrorProtocol;
        private CheckBox cbLogging;
        private CheckBox cbAUtoStartWatchForm;
        private CheckBox cbAutoStart;
        private ComboBox cbAuth;
        private CheckBox cbAppErrorLog;
        private Label lblAuth;
        private Label label20;
        private Label label19;
        private Panel panelBody;
        private Label label23;
        private Label label21;
        private Label label2;
        private TabPage tabDetect;
        private TextBox txtDNS1;
        private Label label16;
        private Label label17;
        private Label lblLDAPFilter;
        private Label lblDNS1;
        private Label label56;
        private Label lblScanNET;
        private Label lblScanDNS;
        private Label lblAutoDNS;
        private Label lblScanAD;
        private BindingSource bsTbl_NetscanAD;
        /// <summary>
        /// A second adapter field of the same tbl_Netscan_Filter adapter type is declared further
        /// down as tbl_Netscan_FilterTableAdapter1.
        /// </summary>
        private NodeWatchDataSetTableAdapters.tbl_Netscan_FilterTableAdapter tbl_Netscan_FilterTableAdapter;
        private BindingSource bsNetscanDNS;
        private BindingSource bsNetscanNET;
        private Button btnAddNetfilterAD;
        private Button btnAddNetfilterNET;
        private Button btnAddNetfilterDNS;
        private BindingSource dIM_GroupBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_GroupTableAdapter dIM_GroupTableAdapter;
        private BindingSource dIM_LocationBindingSource;
        private NodeWatchDataSetTableAdapters.DIM_LocationTableAdapter dIM_LocationTableAdapter;
        private DataGridView dgvAD;
        private DataGridView dgvDNS;
        private NodeWatchDataSetTableAdapters.tbl_Netscan_FilterTableAdapter tbl_Netscan_FilterTableAdapter1;
        private DataGridView dgvNET;
        private DataGridViewCheckBoxColumn dgvNETActiv;
        private DataGridViewTextBoxColumn FILL;
        private DataGridViewTextBoxColumn dgvNETvonIP;
        private DataGridViewTextBoxColumn dgvNETbisIP;
        private DataGridViewComboBoxColumn dgvNETGPID;
        private DataGridViewComboBoxColumn dgvNETLCID;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private DataGridViewTextBoxColumn dgvNETScanarea;
        private DataGridViewTextBoxColumn dgvNETFilter;
        private DataGridViewTextBoxColumn dgvNETZone;
        private DataGridViewTextBoxColumn dgvNETHostname;
        private DataGridViewCheckBoxColumn dgvDNSActive;
        private DataGridViewTextBoxColumn DNSFILL;
        private DataGridViewTextBoxColumn dgvDNSZone;
        private DataGridViewTextBoxColumn dgvDNSHostname;
        private DataGridViewTextBoxColumn dgvDNSIPRange;
        private DataGridViewTextBoxColumn dgvDNSIPAddress_END;
        private DataGridViewComboBoxColumn dgvDNSGPID;
        private DataGridViewComboBoxColumn dgvDNSLCID;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewTextBoxColumn dgvDNSScanarea;
        private DataGridViewTextBoxColumn dgvDNSFilter;
        private DataGridViewTextBoxColumn dgvDNSPGID;
        private DataGridViewTextBoxColumn dgvDNSIPVersion;
        private DataGridViewTextBoxColumn dgvDNSDescription;
        private DataGridViewTextBoxColumn dgvADNSID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dgvADFilter;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewComboBoxColumn dgvADGPID;
        private DataGridViewComboBoxColumn dgvADLCID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewButtonColumn dgvADDelete;
        private DateTimePicker dtScanTime;
        private Label label8;
        private Label label3;
        private Label label6;
        private Label lblUpdateDescription;
        private Label lblAutoScan;
        private Label label5;
        private Panel panel5;
        private CheckBox cbApplicationLogCheck;
        private ComboBox DiskUnit2;
        private ComboBox DiskUnit1;
        private CheckBox cbSystemLogCheck;
        private CheckBox cbDiskCheck;
        private Label label15;
        private Label lblWMI;
        private Label lblAuthError;
        private NumericUpDown numDiskTreshold1;
        private NumericUpDown numDiskTreshold2;
        private Panel panel6;
        private NumericUpDown numUserMessageDays;
        private Label lblUserMessage;
        private CheckBox cbUserMessagePWE;
        private CheckBox cbPasswordNotRequired;
        private Label label7;
        private ComboBox cbADNotificationRecipient;
        private CheckBox cbADlCommandUnlock;
        private Panel panel7;
        private CheckBox cbADCommandDisable;
        private CheckBox cbADCommandSetPassword;
        /// <summary>
        /// Its Enabled state is set in the constructor from SMTPandPOP3TestOK and
        /// NotificationActive.
        /// </summary>
        private GroupBox gbMailCommand;
        private CheckBox cbADCommandExpirerationDate;
        /// <summary>
        /// Visible exactly when gbMailCommand is disabled, as set in the constructor.
        /// </summary>
        private Label lblCommandInfo;
        private Label lblColContainerBackground;
        private CheckBox cbNodeContainerStyle;
        private Label lblFontSizeContainer;
        private NumericUpDown numFontSizeContainer;
        private Panel panelContainer;
        private Label lblActivity;
        private Label lblContainerAktiv;
        private Label lblContainerCount;
        private Label lblNodeCaption;
        private Label lblAlignment;
        private Label lblFontColor;
        private Label lblAlignNodeGroup;
        private Label lblFCColNodeGroup;
        private Label lblAlignNodeContainer;
        private Label lblFCColNodeContainer;
        private Label lblAlignNodeLocation;
        private Label lblFCColNodeLocation;
        private Label lblAlignNodeName;
        private Label lblFCColNodeName;
        private Label label14;
        private Label lblUpdateLocation;
        private CheckBox cbSNMPTrapAgent;
        /// <summary>
        /// Text box for a root DN, which uses LDAP distinguished-name notation;
        /// System.DirectoryServices.ActiveDirectory is imported at the top of the file.
        /// </summary>
        private TextBox txtRootDN;
        private Label lblRootDN;
        private Button btnSetRoot;
        #endregion
    }   // public partial class FormBasisConfig : Form
}   // namespace NodeWatch
