/*
 * Builds the program's fixed lookup data and its node-state handling. Most static classes build an
 * in-memory DataTable of ID/label rows once, in a static constructor, and return it through
 * getTable. Named properties or enums give the same IDs to code. Many of these tables clone the
 * schema of scSNMPVersion's table, so the first use of such a class runs scSNMPVersion's static
 * constructor first. NodeBackColor supplies state colors, several of them read from scSettings.
 * clState tracks a node's state by escalation and counts error escalations between ResetState
 * calls. MailNotification uses the current and previous error flags and the last message date to
 * decide whether a notification is due.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace NodeWatch
{
    /// <summary>
    /// Color palette for node states and charts. Good, Warning, Error, Abort, Notification and
    /// LightGray read scSettings on every access, so a changed setting takes effect at the next
    /// read. The other properties return fixed colors.
    /// </summary>
    internal static class NodeBackColor
    {
        public static Color Good
        {
            get
            {
                return scSettings.colGood;
            }
        }
        public static Color Warning
        {
            get
            {
                return scSettings.colWarning;
            }
        }

        public static Color Error
        {
            get
            {
                
                return scSettings.colError;
            }
        }
        public static Color Abort
        {
            get
            {
                return scSettings.colAbort;
            }
        }
        public static Color Work
        {
            get
            {
                return Color.LightYellow;
            }
        }
        /// <summary>
        /// Passiv and Maintenance return the same gray, so these two states cannot be told apart by
        /// color.
        /// </summary>
        public static Color Passiv
        {
            get
            {
                return Color.Gray;
            }
        }

        public static Color Maintenance
        {
            get
            {
                return Color.Gray;
            }
        }
        /// <summary>
        /// Returns the configurable unknown-state color, not a fixed gray. clState uses it for
        /// Undefined and for unlisted states, and MailNotification uses it as its starting color.
        /// </summary>
        public static Color LightGray
        {
            get
            {
                return scSettings.colUnknown;
            }
        }
        /// <summary>
        /// Fixed RGB values that do not depend on scSettings.
        /// </summary>
        public static Color SymbolGray
        {
            get
            {
                return Color.FromArgb(178, 179, 179);
            }
        }
        public static Color LightRed
        {
            get
            {
                return Color.FromArgb(255, 192, 192);
            }
        }

        public static Color ChartRed
        {
            get
            {
                return Color.FromArgb(210, 0, 0);
            }
        }

        public static Color ChartRed2
        {
            get
            {
                return Color.FromArgb(255, 120, 120);
            }
        }

        public static Color Notification
        {
            get
            {
                return scSettings.colNotification;
            }
        }
        public static Color Busy
        {
            get
            {
                return Color.Brown;
            }
        }
    }

    /// <summary>
    /// Lookup of check protocols. The int properties give each protocol's ID, and the table pairs
    /// that ID with a display name and a Sort value.
    /// </summary>
    internal static class Protocol
    {
        /// <summary>
        /// After the static constructor the columns are ID, Display, Sort and EN, with ID as the
        /// key.
        /// </summary>
        private static DataTable tblList;

        static Protocol()
        {
            // Clone copies only the schema of scSNMPVersion's table, not its rows: ID, Display and
            // EN with their "" defaults, plus the ID key. Reading getTable here runs
            // scSNMPVersion's static constructor first.
            tblList = scSNMPVersion.getTable.Clone();

            //Sort Spalte
            DataColumn column = new DataColumn();
            // Type.GetType with the full type name yields the Int32 type, the same as typeof(int).
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "Sort";
            column.AutoIncrement = false;
            column.Caption = "Sort";
            column.ReadOnly = false;
            column.Unique = false;
            tblList.Columns.Add(column);
            // Moves Sort to index 2 so the three-value rows below fill ID, Display and Sort in
            // that order, and EN keeps its "" default. Without this step, the third value would be
            // converted to text in EN and Sort would stay DBNull.
            column.SetOrdinal(2);

            //Datentypeil
            object[] dataRow;
            // Sort is independent of ID: ICMP and Port both have Sort 1, and Notification has 99.
            // Ordering by Sort therefore differs from ID order and puts Notification last.
            dataRow = new object[] { Protocol.ICMP, "Ping", 1};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.Port, "Portscan", 1 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.Disk, "Disk",4};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.Service, "Service",5};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.EventLog, "EventLog",7 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.Notification, "Notification",99 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.Process, "Process", 6 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.SQLTask, "SQL-Task",8 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.SNMP, "SNMP", 3 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.PowerQuery, "PowerQuery",9 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Protocol.SFTPSSH, "SFTP/SSH",10 };
            tblList.Rows.Add(dataRow);

            //objekt key  definieren
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = tblList.Columns[0];
            // Sets the same ID key the clone already carries, so Rows.Find(ID) works. Adding a
            // second row with an existing ID throws a constraint exception.
            tblList.PrimaryKey = PrimaryKeyColumns;
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
        /// <summary>
        /// Fixed protocol IDs 0 to 10 that match the ID column of the rows above, so a stored ID
        /// can be resolved with getTable.Rows.Find.
        /// </summary>
        public static int ICMP
        {
            get
            {
                return 0;
            }
        }
        public static int Port
        {
            get
            {
                return 1;
            }
        }
        public static int Disk
        {
            get
            {
                return 2;
            }
        }
        public static int Service
        {
            get
            {
                return 3;
            }
        }
        public static int EventLog
        {
            get
            {
                return 4;
            }
        }
        public static int Notification
        {
            get
            {
                return 5;
            }
        }
        public static int Process
        {
            get
            {
                return 6;
            }
        }
        public static int SQLTask
        {
            get
            {
                return 7;
            }
        }
        public static int SNMP
        {
            get
            {
                return 8;
            }
        }
        public static int PowerQuery
        {
            get
            {
                return 9;
            }
        }
        public static int SFTPSSH
        {
            get
            {
                return 10;
            }
        }
    }

    /// <summary>
    /// Per-node notification state: current and previous error flag, message text, last check time,
    /// last message time and a display color. checkSendNotification only reads these values, so its
    /// answer changes only as LastErrorState, ErrorState and MessageTime are set from outside.
    /// </summary>
    public class MailNotification
    {
        private int NotificationID;
        private bool NodeErrorState;
        private bool NodeLastErrorState;
        private String errormessage = String.Empty;
        /// <summary>
        /// MinValue stands for "never". Its date never equals today, so a node already in error at
        /// its first check satisfies the daily-reminder case.
        /// </summary>
        private DateTime NodeCheckTime = DateTime.MinValue;
        private DateTime NodeMessageTime = DateTime.MinValue;
        /// <summary>
        /// Evaluated when each instance is created, so it takes the unknown color that scSettings
        /// holds at that moment.
        /// </summary>
        private Color NodeStateColor = NodeBackColor.LightGray;

        public MailNotification()
        {
            // Both flags start false, so the first ErrorState of true counts as a fresh change
            // into error.
            LastErrorState = false;
            ErrorState = false;
        }

        /// <summary>
        /// Returns true in three cases. First, the node has just gone into error (ErrorState true,
        /// LastErrorState false). Second, the node is still in error and MessageTime's date is not
        /// today. Third, the node has just left error and scSettings.NotifySendOnStateChanged is
        /// set. Example: both flags true, MessageTime yesterday 23:00 and now today 08:00 gives
        /// true by the second case; with MessageTime today 07:00 it gives false.
        /// </summary>
        public Boolean checkSendNotification()
        {           
            // Compares local calendar dates only, so the reminder case becomes true again as soon
            // as the current date moves past MessageTime's date, whatever the hour.
            if ((ErrorState != LastErrorState && ErrorState) || (ErrorState && NodeMessageTime.Date != DateTime.Now.Date) || (!ErrorState && LastErrorState && scSettings.NotifySendOnStateChanged))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// True whenever the two flags differ, in either direction. Unlike checkSendNotification,
        /// it ignores settings and dates.
        /// </summary>
        public Boolean ErrorStateChanged
        {
            get
            {
                if (LastErrorState!=ErrorState)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public Boolean LastErrorState
        {
            get
            {
                return NodeLastErrorState;
            }
            set
            {
                NodeLastErrorState = value;
            }
        }

        public Boolean ErrorState
        {
            get
            {
                return NodeErrorState;
            }
            set
            {
                NodeErrorState = value;
            }
        }

        public String mailmessage
        {
            get
            {
                return errormessage;
            }
            set
            {
                errormessage = value;
            }
        }

        public DateTime CheckTime
        {
            get
            {
                return NodeCheckTime;
            }
            set
            {
                NodeCheckTime = value;
            }
        }

        public DateTime MessageTime
        {
            get
            {
                return NodeMessageTime;
            }
            set
            {
                NodeMessageTime = value;
            }
        }

        public Color StateColor
        {
            get
            {
                return NodeStateColor;
            }
            set
            {
                NodeStateColor = value;
            }
        }
    }

    /// <summary>
    /// Check result codes -1 to 4 and 99 with their display texts. The same table is also exposed
    /// through bsStatus for data binding.
    /// </summary>
    internal static class ProtocolStatus
    {
        private static DataTable tblStatus;
        private static DataColumn column;
        private static DataColumn[] PrimaryKeyColumn;

        /// <summary>
        /// Bound to tblStatus at the end of the static constructor. Being static, every control
        /// bound to it shares this one table.
        /// </summary>
        public static BindingSource bsStatus;

        public static int Reject
        {
            get
            {
                return -1;
            }
        }
        public static int Undefined
        {
            get
            {
                return 0;
            }
        }
        public static int OK
        {
            get
            {
                return 1;
            }
        }
        public static int Warning
        {
            get
            {
                return 2;
            }
        }
        public static int Error
        {
            get
            {
                return 3;
            }
        }
        public static int ConnectionError
        {
            get
            {
                return 4;
            }
        }

        public static int Abort
        {
            get
            {
                return 99;
            }
        }

        static ProtocolStatus()
        {
            tblStatus = new DataTable();
            PrimaryKeyColumn = new DataColumn[1];
            bsStatus = new BindingSource();
            //Spalten erstellen für die Tabelle
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "STID";
            column.AutoIncrement = false;
            column.Caption = "STID";
            column.ReadOnly = false;
            column.Unique = true;
            tblStatus.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Status";
            column.AutoIncrement = false;
            column.Caption = "Status";
            column.ReadOnly = false;
            column.Unique = false;
            tblStatus.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "Color";
            column.AutoIncrement = false;
            column.Caption = "Color";
            column.ReadOnly = false;
            column.Unique = false;
            tblStatus.Columns.Add(column);

            //Zeilen hinzufügen 
            object[] dataRow;
            // Each row supplies only STID and Status, and Color has no default value, so Color
            // stays DBNull in every row. The OK code is labeled "Good".
            dataRow = new object[] { ProtocolStatus.Reject, "Reject"};
            tblStatus.Rows.Add(dataRow);
            dataRow = new object[] { ProtocolStatus.Undefined, "Undefined" };
            tblStatus.Rows.Add(dataRow);
            dataRow = new object[] { ProtocolStatus.OK, "Good"};
            tblStatus.Rows.Add(dataRow);
            dataRow = new object[] { ProtocolStatus.Warning, "Warning"};
            tblStatus.Rows.Add(dataRow);
            dataRow = new object[] { ProtocolStatus.Error, "Error" };
            tblStatus.Rows.Add(dataRow);
            dataRow = new object[] { ProtocolStatus.ConnectionError, "Connection Error"};
            tblStatus.Rows.Add(dataRow);
            dataRow = new object[] { ProtocolStatus.Abort, "Abort"};
            tblStatus.Rows.Add(dataRow);

            //Primärschlüssel Spalte definieren
            PrimaryKeyColumn[0] = tblStatus.Columns["STID"];
            // The key on STID is what lets getStatustext use Rows.Find.
            tblStatus.PrimaryKey = PrimaryKeyColumn;

            bsStatus.DataSource = tblStatus;
        }

        /// <summary>
        /// Finds the row by its STID key and returns the Status column as text. For example, 4
        /// gives "Connection Error" and 1 gives "Good". The argument is expected to be one of the
        /// seven codes added above.
        /// </summary>
        public static String getStatustext(int Status)
        {
            return (tblStatus.Rows.Find(Status)["Status"] ?? "").ToString();
        }

        public static DataTable getProtocolID
        {
            get
            {
                return tblStatus;
            }
        }
    }

    /// <summary>
    /// Dynamic addressing modes. The string IDs run from "0" to "60" in steps of ten, each with a
    /// pattern-like display text, and ID is the key.
    /// </summary>
    internal static class scDynamic
    {
        private static DataTable tblList;
        private static DataColumn column;
        private static DataColumn[] PrimaryKeyColumn;

        public static BindingSource bsDynamic;

        static scDynamic()
        {
            tblList = new DataTable();
            PrimaryKeyColumn = new DataColumn[1];
            bsDynamic = new BindingSource();

            column = new DataColumn();
            // ID is a string column, so the int literals added below are stored as "0", "10" and
            // so on. These match the string properties further down, e.g. RANGE is "10".
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ID";
            column.AutoIncrement = false;
            column.Caption = "ID";
            column.ReadOnly = false;
            column.Unique = true;
            tblList.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Display";
            column.AutoIncrement = false;
            column.Caption = "Display";
            column.ReadOnly = false;
            column.Unique = false;
            tblList.Columns.Add(column);

            object[] dataRow;
            // Display strings are shown as written; each row's key is ten times its position in
            // the list.
            dataRow = new object[] { 0, "[OFF]"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 10,  ".[RANGE]"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 20,  ".[RANGE].[X]"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 30,  ".?[MAC]"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 40,  ".?[IP]"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 50,  ".[TREE]"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 60,  ".[NEXT]"};
            tblList.Rows.Add(dataRow);
            //Primärschlüssel Spalte definieren
            PrimaryKeyColumn[0] = tblList.Columns["ID"];
            tblList.PrimaryKey = PrimaryKeyColumn;
        }

        /// <summary>
        /// Return the keys as text so they compare directly with the string ID column; OFF is "0".
        /// </summary>
        public static string OFF
        {
            get
            {
                return "0";
            }
        }
        public static string RANGE
        {
            get
            {
                return "10";
            }
        }
        public static string SUBRANGE
        {
            get
            {
                return "20";
            }
        }
        public static string MAC
        {
            get
            {
                return "30";
            }
        }
        public static string IP
        {
            get
            {
                return "40";
            }
        }

        public static string TREE
        {
            get
            {
                return "50";
            }
        }
        public static string NEXT
        {
            get
            {
                return "60";
            }
        } 

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }

    }
    /// <summary>
    /// Comparison operators, reusing scDynamic's ID/Display schema with its string key. Reading
    /// scDynamic.getTable runs that class's static constructor first.
    /// </summary>
    internal static class scCompare
    {
        private static DataTable tblList;
        static scCompare()
        {
            tblList = scDynamic.getTable.Clone();

            object[] dataRow;
            // Keys are already strings here and match the properties below, e.g. Between is "40".
            dataRow = new object[] { "0", "="};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { "10", ">" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { "20", "<"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { "30", "<>" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { "40", "between" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { "50", "out" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { "60", "contains" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { "70", "contains not" };
            tblList.Rows.Add(dataRow);

        }

        public static string Equal
        {
            get
            {
                return "0";
            }
        }
        public static string GreaterThan
        {
            get
            {
                return "10";                
            }
        }
        public static string LessThen
        {
            get
            {               
                return "20";
            }
        }
        public static string NotEuqal
        {
            get
            {                
                return "30";
            }
        }
        public static string Between
        {
            get
            {
                return "40";
            }
        }
        public static string Out
        {
            get
            {
                return "50";
            }
        }
        public static string Contains
        {
            get
            {
                return "60";
            }
        }
        public static string ContainsNot
        {
            get
            {
                return "70";
            }
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }
    /// <summary>
    /// SNMP protocol versions. Its table schema is the template that most lookup classes below
    /// clone: an int ID key, plus Display and EN strings that default to "".
    /// </summary>
    internal static class scSNMPVersion
    {
        /// <summary>
        /// Enum values come from SnmpSharpNet.SnmpVersion, so an ID from this table can be cast
        /// straight to that library type.
        /// </summary>
        public enum Version
        {
            Ver1 = (int)SnmpSharpNet.SnmpVersion.Ver1,
            Ver2 = (int)SnmpSharpNet.SnmpVersion.Ver2,
            Ver3 = (int)SnmpSharpNet.SnmpVersion.Ver3,
        }

        private static DataTable tblList;
        private static DataColumn column;
        private static DataColumn[] PrimaryKeyColumn;

        static scSNMPVersion()
        {
            tblList = new DataTable();
            PrimaryKeyColumn = new DataColumn[1];


            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ID";
            column.AutoIncrement = false;
            column.Caption = "ID";
            column.ReadOnly = false;
            column.Unique = true;
            tblList.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Display";
            column.AutoIncrement = false;
            column.Caption = "Display";
            column.ReadOnly = false;
            column.Unique = false;
            // With an empty-string default, rows that supply fewer values get "" instead of DBNull
            // in the text columns. Every clone inherits this default.
            column.DefaultValue = "";
            tblList.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "EN";
            column.AutoIncrement = false;
            column.Caption = "EN";
            column.ReadOnly = false;
            column.Unique = false;
            column.DefaultValue = "";
            tblList.Columns.Add(column);

            
            object[] dataRow;
            // The Version enum members are converted into the Int32 ID column when each row is
            // added.
            dataRow = new object[] { Version.Ver1, "Ver.1", " Ver.1" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Version.Ver2, "Ver.2c", "Ver.2c" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Version.Ver3, "Ver.3", "Ver.3" };
            tblList.Rows.Add(dataRow);
            PrimaryKeyColumn[0] = tblList.Columns["ID"];
            tblList.PrimaryKey = PrimaryKeyColumn;
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }

    }

    /// <summary>
    /// Conversion rules with their labels; the enum values double as the table IDs.
    /// </summary>
    public static class scConvert
    {
        public enum Rule
        {
            None = 0,
            ToDecimal = 10,
            ToASCII = 20
        }

        private static DataTable tblList;

        static scConvert()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            // None has empty labels, so a list bound to Display shows a blank entry for it.
            dataRow = new object[] { Rule.None, "", "" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Rule.ToDecimal, "Decimal", "Decimal" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Rule.ToASCII, "ASCII", "ASCII" };
            tblList.Rows.Add(dataRow);
        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }

    }

    /// <summary>
    /// Target fields for an update, coded 0 to 50 in steps of ten, with German Display and English
    /// EN labels.
    /// </summary>
    internal static class scUpdateField
    {
        private static DataTable tblList;

        static scUpdateField()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            // Reads the int properties declared below; as constant getters they are usable inside
            // the static constructor.
            dataRow = new object[] { NoUpdate, "-", "" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { LocationText, "Standort", "Location" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Serialnumber, "Serialnummer", "Serial number" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Modell, "Modell","Modell" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { ServiceTag, "ServiceTag", "ServiceTag" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { Description, "Beschreibung", "Description" };
            tblList.Rows.Add(dataRow);
        }

        public static int NoUpdate
        {
            get
            {
                return 0;
            }
        }
        public static int LocationText
        {
            get
            {
                return 10;
            }
        }
        public static int Serialnumber
        {
            get
            {
                return 20;
            }
        }
        public static int Modell
        {
            get
            {
                return 30;
            }
        }

        public static int ServiceTag
        {
            get
            {
                return 40;
            }
        }
        public static int Description
        {
            get
            {
                return 50;
            }
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }

    /// <summary>
    /// Archive intervals, grouped by tens. 10 is daily; 20 is weekly, with 21 to 27 for Monday to
    /// Sunday. 30 is monthly, with 33 and 36 for start and end of month. 40 is yearly, with 43 and
    /// 46 for start and end of year. 90 is a change of direction. No named constants are defined
    /// for these codes.
    /// </summary>
    internal static class scArchiveInterval
    {
        private static DataTable tblList;

        static scArchiveInterval()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { 0, "-", "-" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 10, "täglich","daily" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 20, "wöchentlich" , "weekly"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 21, "montags", "mondays" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 22, "dienstags", "tuesdays" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 23, "mittwochs", "wendnesdays" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 24, "donnerstags", "thursdays" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 25, "freitags", "fridays" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 26, "samstas", "saturdays" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 27, "sonntags", "sundays" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 30, "monatlich" , "monthly"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 33, "Monatsanfang", "start of month" };
            tblList.Rows.Add(dataRow); 
            dataRow = new object[] { 36, "Monatsende", "end of month" };
            tblList.Rows.Add(dataRow);            
            dataRow = new object[] { 40, "jährlich", "annually" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 43, "Jahresanfang", "start of year" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 46, "Jahresende", "end of year" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 90, "Richtungswechsel", "changed direction" };
            tblList.Rows.Add(dataRow);
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }

    /// <summary>
    /// Logon methods. Each enum value is cast to int so it fits the Int32 ID column.
    /// </summary>
    internal static class scLogonType
    {
        public enum LogonType
        {
            Local = 0,
            Windows = 1,
            SQLServer = 2,
            SNMPVersion3 = 3
        }

        private static DataTable tblList;
        static scLogonType()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { (int)LogonType.Local, "Lokale Anmeldung","Local logon" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { (int)LogonType.Windows, "Windows Anmeldung" , "Windows logon"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { (int)LogonType.SQLServer, "SQL-Server Anmeldung", "SQL-Server logon" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { (int)LogonType.SNMPVersion3, "SNMP V3 Anmeldung" , "SNMP V3 logon"};
            tblList.Rows.Add(dataRow);
        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }

    }

    /// <summary>
    /// Contract types with a German display text only; the two-value rows leave EN at its ""
    /// default.
    /// </summary>
    internal static class scContractType
    {
        public enum ContractType
        {
            Undefined = 0,
            Software = 10,
            Hardware = 20,
            Support = 30,
            HardundSoftware = 40
        }

        private static DataTable tblList;
        static scContractType()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { 0, "-"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 1, "Software Pflegevertrag"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 2, "Hardware Wartungsvertrag" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 4,"Supportvertrag" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 3, "Hard- und Software Pflegevertrag"};
            tblList.Rows.Add(dataRow);
            
           
        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }

        /// <summary>
        /// Returns the Display text for a key, or "" when no row has that key. For example, 4 gives
        /// "Supportvertrag" and 99 gives "". Contains and Find both rely on the ID key inherited
        /// from the cloned schema.
        /// </summary>
        public static string getDisplayMember(int ObjectKey)
        {
            if (tblList.Rows.Contains(ObjectKey))   
            {
                return tblList.Rows.Find(ObjectKey)["Display"].ToString();
            }
            else
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Event log filter levels: errors only (1), or warnings and errors (2).
    /// </summary>
    public static class scEventLogState
    {
        public enum EventLogState
        {
            Error = 1,
            Warning_and_Error = 2
        }

        private static DataTable tblList;
        static scEventLogState()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { (int)EventLogState.Error, "Fehler" , "Error"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { (int)EventLogState.Warning_and_Error, "Warnung & Fehler" , "Warning & Error"};
            tblList.Rows.Add(dataRow);
        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }        
    }

    /// <summary>
    /// Choice list of the counts 0 to 20 inclusive (21 rows), each shown as its own number; EN
    /// stays "".
    /// </summary>
    internal static class scMaxVisibleNodeCount
    {
        private static DataTable tblList;
        static scMaxVisibleNodeCount()
        {
            tblList = scSNMPVersion.getTable.Clone();
            for (int i = 0; i <= 20; i++)
            {
                // Each i goes into ID and its text into Display, e.g. 7 becomes 7 and "7".
                tblList.Rows.Add(new object[] { i, i.ToString()});
            }

        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }

    /// <summary>
    /// SQL Server authentication mode: Windows (0) or SQL Server login (1).
    /// </summary>
    internal static class scSQLSecurity
    {
        public enum SQLSecurity
        {
            Windows_Authentifizierung = 0,
            SQL_Server_Authentifizierung = 1
        }
        private static DataTable tblList;
        static scSQLSecurity()
        {
            tblList = scSNMPVersion.getTable.Clone();

            object[] dataRow;
            dataRow = new object[] { SQLSecurity.Windows_Authentifizierung, "Windows-Authentifizierung", "Windows Authentication" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { SQLSecurity.SQL_Server_Authentifizierung, "SQL Server-Authentifizierung", "SQL-Server Authentication" };
            tblList.Rows.Add(dataRow);
        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }

    }

    /// <summary>
    /// Document categories with keys 0, 20 and 30, plus an ImageIndex column holding a number per
    /// category.
    /// </summary>
    internal static class scDocCategory
    {
        private static DataTable tblList;

        static scDocCategory()
        {
            tblList = scSNMPVersion.getTable.Clone();

            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ImageIndex";
            column.AutoIncrement = false;
            column.Caption = "ImageIndex";
            column.ReadOnly = false;
            column.Unique = false;
            // Added after the cloned columns, so it sits at index 3 and each row below lists ID,
            // Display, EN and ImageIndex in that order.
            tblList.Columns.Add(column);

            object[] dataRow;
            dataRow = new object[] { 0, "Dokumentationen", "Documentations", 1};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 20, "Verträge" , "Contracts", 2 };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 30, "Kaufbelege" , "Purchasing documents", 3};
            tblList.Rows.Add(dataRow);

        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }

        /// <summary>
        /// Select with no filter returns all rows in a new array. Changing the array leaves the
        /// table as it is, but editing a returned row edits the table.
        /// </summary>
        public static DataRow[] getRows()
        {
            return tblList.Select();
        }

        /// <summary>
        /// Looks a category up by its ID key; an unknown index falls back to the first row's
        /// Display. For example, 20 gives "Verträge" and 25 gives "Dokumentationen". The fallback
        /// depends on the table always having at least one row.
        /// </summary>
        public static String getDisplayText(int index)
        {
            DataRow dr = tblList.Rows.Find(index);
            if (dr!=null)
            {
                return dr["Display"].ToString();
            }
            else
            {
                return tblList.Rows[0]["Display"].ToString();
            }
        }
    }

    /// <summary>
    /// Notice periods in months: 0 with empty labels, 1 with a singular label, then 2 to 120 built
    /// in the loop, for 121 rows in total.
    /// </summary>
    internal static class scNoticePeriod
    {
        private static DataTable tblList;
        static scNoticePeriod()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { 0,"", "" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 1,"1 Monat" , "1 Month"};
            tblList.Rows.Add(dataRow);
            for (int i = 2; i <= 120; i++)
            {
                // Example: i = 24 gives the row 24, "24 Monate", "24 Month".
                dataRow = new object[] { i, i.ToString() + " Monate" , i.ToString() + " Month"};
                tblList.Rows.Add(dataRow);
            }
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }

    /// <summary>
    /// Renewal kinds: none (0), tacit (1) or express (2).
    /// </summary>
    internal static class scExtension
    {
        private static DataTable tblList;
        static scExtension()
        {
            // Key 0 with empty labels gives a blank first choice.
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { 0, "","" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 1, "stillschweigend", "tacitly" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 2, "ausdrücklich", "expressly" };
            tblList.Rows.Add(dataRow);
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }

    /// <summary>
    /// Renewal periods in months. Only 1, 2, 3, 6, 12, 24, 36, 48 and 60 exist, so a key such as 4
    /// has no row.
    /// </summary>
    internal static class scExtensionPeriod
    {
        private static DataTable tblList;
        static scExtensionPeriod()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { 0, "","" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 1, "1 Monat" , "1 Month"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 2, "2 Monate" , "2 Month"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 3, "3 Monate" , "3 Month"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 6, "6 Monate" , "6 Month"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 12, "12 Monate" , "12 Month"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 24, "24 Monate", "24 Month" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 36, "36 Monate" , "36 Month"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 48, "48 Monate" , "48 Month"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { 60, "60 Monate" , "60 Month"};
            tblList.Rows.Add(dataRow);
        }

        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }

    /// <summary>
    /// Value data types coded in tens, with 99 as the clear-value entry.
    /// </summary>
    public static class scDataType
    {
        public enum DataType
        {
            Text = 0,
            Integer = 10,
            Decimal = 20,
            Bit = 30,
            Date = 40,
            ClearValue = 99
        }

        private static DataTable tblDataType;
        static scDataType()
        {
            tblDataType = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { (int)DataType.Text,"Text","Text" };
            tblDataType.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.Integer,"Ganzzahl","Integer"   };
            tblDataType.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.Decimal, "Dezimalzahl", "Decimal" };
            tblDataType.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.Bit, "Bit", "Bit" };
            tblDataType.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.Date, "Datum", "Date" };
            tblDataType.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.ClearValue, "Leeren", "ClearValue" };
            tblDataType.Rows.Add(dataRow);
        }
        public static DataTable getTable
        {
            get
            {
                return tblDataType;
            }
        }
    }

    /// <summary>
    /// Aggregate functions. none has no initializer and is the first member, so its value is 0.
    /// </summary>
    public static class scAggregates
    {
        public enum DataType
        {
            none,
            Group = 10,
            Max = 20,
            Min = 30,
            AVG = 40
        }

        private static DataTable tblAggregates;
        static scAggregates()
        {
            tblAggregates = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { (int)DataType.none, "", "" };
            tblAggregates.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.Group, "Gruppieren", "Group" };
            tblAggregates.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.Max, "Max", "Max" };
            tblAggregates.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.Min, "Min", "Min" };
            tblAggregates.Rows.Add(dataRow);
            dataRow = new object[] { (int)DataType.AVG, "AVG", "AVG" };
            tblAggregates.Rows.Add(dataRow);

        }
        public static DataTable getTable
        {
            get
            {
                return tblAggregates;
            }
        }
    }

    /// <summary>
    /// Holds one node's state for a cycle of checks. SetState only moves to a numerically higher
    /// NodeState, except from Undefined, Maintenance or Offline, which accept any state. ResetState
    /// starts a new cycle and saves ErrorCount into ErrorCountOld, so SetErrorCount adds at most
    /// one per cycle.
    /// </summary>
    public class clState
    {
        /// <summary>
        /// Counts escalations made while already in Error, ConnectionError or Abort. It is zeroed
        /// whenever a state is entered from Undefined, OK, Warning, Maintenance or Offline.
        /// </summary>
        public int ErrorCount;
        /// <summary>
        /// ErrorCount as it was at the last ResetState; SetErrorCount uses it to allow a single
        /// increment per cycle.
        /// </summary>
        public int ErrorCountOld;
        private NodeState ActState;
        public NodeState GetState
        {
            get
            {
                return ActState;
            }
        }

        /// <summary>
        /// True only for Error, ConnectionError and Abort; every other state, including unlisted
        /// ones, gives false.
        /// </summary>
        public bool ErrorState
        {
            get
            {
                if (ActState == NodeState.Undefined)
                {
                    return false;
                }
                else if (ActState == NodeState.OK)
                {
                    return false;
                }
                else if (ActState == NodeState.Warning)
                {
                    return false;
                }
                else if (ActState == NodeState.Error)
                {
                    return true;
                }
                else if (ActState == NodeState.ConnectionError)
                {
                    return true;
                }
                else if (ActState == NodeState.Abort)
                {
                    return true;
                }
                else if (ActState == NodeState.Maintenance)
                {
                    return false;
                }
                else if (ActState == NodeState.Offline)
                {
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// The escalation rules depend on the numeric order of NodeState. From OK or Warning, a
        /// higher state replaces the current one and zeroes ErrorCount, while a lower or equal
        /// state is ignored; a later OK cannot hide an earlier Warning in the same cycle. From
        /// Error, ConnectionError or Abort, a higher state replaces the current one and calls
        /// SetErrorCount instead of zeroing.
        /// </summary>
        public void SetState(NodeState State)
        {
            // From Undefined any state is accepted, so the first SetState after ResetState() sets
            // the cycle's starting state and zeroes ErrorCount.
            if (ActState == NodeState.Undefined)
            {
                ActState = State;
                ErrorCount = 0;
            }
            else if (ActState == NodeState.OK)
            {
                if (State > NodeState.OK)
                {
                    ActState = State;
                    ErrorCount = 0;
                }
            }
            else if (ActState == NodeState.Warning)
            {
                if (State > NodeState.Warning)
                {
                    ActState = State;
                    ErrorCount = 0;
                }
            }
            else if (ActState == NodeState.Error)
            {
                // Escalating within the error states keeps the count and may raise it by one.
                if (State > NodeState.Error)
                {
                    ActState = State;                    
                    SetErrorCount();
                }
            }
            else if (ActState == NodeState.ConnectionError)
            {
                if (State > NodeState.ConnectionError)
                {
                    ActState = State;
                    SetErrorCount();
                }
            }
            else if (ActState == NodeState.Abort)
            {
                if (State > NodeState.Abort)
                {
                    ActState = State;
                    SetErrorCount();
                }
            }
            else if (ActState == NodeState.Maintenance)
            {
                // Maintenance and Offline, like Undefined, take any new state, even a lower one.
                ActState = State;
                ErrorCount = 0;
            }
            else if (ActState == NodeState.Offline)
            {
                ActState = State;
                ErrorCount = 0;
            }
        }

        /// <summary>
        /// Error, ConnectionError and Abort share the error color. Offline and any other unlisted
        /// state fall through to the unknown color.
        /// </summary>
        public Color GetColor()
        {
            if (ActState == NodeState.OK)
            {
                return NodeBackColor.Good;
            }
            else if (ActState == NodeState.Warning)
            {
                return NodeBackColor.Warning;
            }
            else if (ActState == NodeState.Error)
            {
                return NodeBackColor.Error;
            }
            else if (ActState == NodeState.ConnectionError)
            {
                return NodeBackColor.Error;
            }
            else if (ActState == NodeState.Abort)
            {
                return NodeBackColor.Error;
            }
            else if (ActState == NodeState.Undefined)
            {
                return NodeBackColor.LightGray;
            }
            else if (ActState == NodeState.Maintenance)
            {
                return NodeBackColor.Maintenance;
            }
            else
            {
                return NodeBackColor.LightGray;
            }
        }
        /// <summary>
        /// The cast does not check the range, so an int with no named NodeState member reaches the
        /// final else and returns LightGray.
        /// </summary>
        public Color GetColor(int State)
        {
            return GetColor((NodeState)State);
        }
        /// <summary>
        /// Same mapping as the parameterless overload, applied to a given state; the two must be
        /// changed together to stay consistent.
        /// </summary>
        public Color GetColor(NodeState State)
        {
            if (State == NodeState.OK)
            {
                return NodeBackColor.Good;
            }
            else if (State == NodeState.Warning)
            {
                return NodeBackColor.Warning;
            }
            else if (State == NodeState.Error)
            {
                return NodeBackColor.Error;
            }
            else if (State == NodeState.ConnectionError)
            {
                return NodeBackColor.Error;
            }
            else if (State == NodeState.Abort)
            {
                return NodeBackColor.Error;
            }
            else if (State == NodeState.Undefined)
            {
                return NodeBackColor.LightGray;
            }
            else if (State == NodeState.Maintenance)
            {
                return NodeBackColor.Maintenance;
            }
            else
            {
                return NodeBackColor.LightGray;
            }
        }

        /// <summary>
        /// Adds one only while ErrorCount still equals the value saved at the last ResetState.
        /// Example: after ResetState both are 2; the first call makes ErrorCount 3, and a second
        /// call in the same cycle sees 3 ≠ 2 and does nothing.
        /// </summary>
        public void SetErrorCount()
        {
            if (ErrorCount == ErrorCountOld)
            {
                ErrorCount = ErrorCount + 1;
            }
        }

        /// <summary>
        /// Starts a new cycle. It sets the state directly, bypassing SetState's escalation rules,
        /// and records ErrorCount so the next SetErrorCount can fire once.
        /// </summary>
        public void ResetState(NodeState State = NodeState.Undefined)
        {
            ActState = State;
            ErrorCountOld = ErrorCount;
        }
    }

    /// <summary>
    /// Ping failure handling choices with keys 3 (error), 2 (warning) and 200 (offline), labeled in
    /// German and English.
    /// </summary>
    public static class scPingErrorState
    {
        public enum EventLogState
        {
            Error = 1,
            Warning = 2,
            Offline = 200
        }

        private static DataTable tblList;
        static scPingErrorState()
        {
            tblList = scSNMPVersion.getTable.Clone();
            object[] dataRow;
            dataRow = new object[] { 3, "Fehler", "Error" };
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { (int)EventLogState.Warning, "Warnung", "Warning"};
            tblList.Rows.Add(dataRow);
            dataRow = new object[] { (int)EventLogState.Offline, "Aus", "Offline" };
            tblList.Rows.Add(dataRow);
        }
        public static DataTable getTable
        {
            get
            {
                return tblList;
            }
        }
    }
}
