/*
 * Fills a read-only grid of area, item and value rows with program, environment, database, licence
 * and PowerShell information, and refreshInfo clears and rebuilds it on load and on Aktualisieren.
 * Every row goes through add, which shows booleans as Ja/Nein and null as an empty string. The
 * database size and the PowerShell version are read inside try blocks, so a failure there shows
 * its error message as the value instead of ending the list. Kopieren copies the rows to the
 * clipboard as tab-separated text, one line per row.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Diagnose (verborgene Schaltfläche in FormStart): Programm, Umgebung, Datenbankverbindung,
    /// Lizenzstatus mit Modulen und die PowerShell, mit der Power Query die Skripte ausführt.
    /// Nur lesend; "Kopieren" legt die Liste als Text in die Zwischenablage.
    /// </summary>
    public partial class FormDiagnose : Form
    {
        public FormDiagnose()
        {
            InitializeComponent();
            btnClose.BackColor = StandardColor.ButtonRed;
        }

        private void FormDiagnose_Load(object sender, EventArgs e)
        {
            refreshInfo();
        }

        private void add(string area, string item, object value)
        {
            dgvInfo.Rows.Add(area, item, value is bool ? ((bool)value ? "Ja" : "Nein") : (value ?? "").ToString());
        }

        private void refreshInfo()
        {
            Cursor = Cursors.WaitCursor;
            dgvInfo.Rows.Clear();
            add("Programm", "Version", Application.ProductVersion);
            add("Programm", "Programmpfad", DBOperation.ApplicationPath);
            add("Programm", "Datenpfad", DBOperation.CommonApplicationDataPath);
            // Mono is recognised by whether the type Mono.Runtime can be loaded; otherwise .NET
            // Framework is shown with the CLR version.
            add("Programm", "Laufzeit", (Type.GetType("Mono.Runtime") != null ? "Mono" : ".NET Framework") + ", CLR " + Environment.Version);
            add("Programm", "Betriebssystem", Environment.OSVersion);
            add("Umgebung", "Rechner", environmentInfo.HostName);
            add("Umgebung", "IP-Adresse", environmentInfo.IpAdresse);
            add("Umgebung", "Benutzer", environmentInfo.UsernameWithMachine);
            add("Umgebung", "Domäne", environmentInfo.Domain);
            add("Umgebung", "Domänenmitglied", environmentInfo.IsDomainMember);

            // Server and database names come from parsing the configured connection string, and
            // the string rebuilt by the same builder is used for the live connection check below.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Properties.Settings.Default.NodeWatchConnectionString);
            add("Datenbank", "Server", builder.DataSource);
            add("Datenbank", "Datenbank", builder.InitialCatalog);
            add("Datenbank", "Verbindung beim Start", DBOperation.DatabaseConnectionCheck);
            add("Datenbank", "Versionsprüfung", DBOperation.VersionCheck);
            string message;
            SQLCheck check;
            DBOperation.checkDBConnection(builder.ConnectionString, out message, out check);
            // Line breaks in the message are replaced with spaces so the whole text fits in one
            // grid cell.
            add("Datenbank", "Verbindung", check + ": " + message.Replace("\n", " "));
            try
            {
                DBOperation.DBInfo info = DBOperation.GetDatabaseSize();
                add("Datenbank", "Größe / belegt / frei", info.Size + " / " + info.Used + " / " + info.Free + " MB");
            }
            catch (Exception ex)
            {
                add("Datenbank", "Größe", ex.Message);
            }

            add("Lizenz", "Status", NodeWatchLicence.Lizenztext);
            add("Lizenz", "Lizenz gültig", NodeWatchLicence.LicenseState);
            add("Lizenz", "Demomodus", NodeWatchLicence.Demomode);
            // DateTime.MinValue stands for no expiry date and is shown as a dash.
            add("Lizenz", "Gültig bis", NodeWatchLicence.LicenceExpires == DateTime.MinValue ? "-" : NodeWatchLicence.LicenceExpires.ToShortDateString());
            add("Lizenz", "Nodes", NodeWatchLicence.NodeCount);
            // Each module property is read with no instance, so only static properties give a
            // value here.
            foreach (PropertyInfo p in AboutBox1.LicenceModules())
                add("Lizenzmodul", p.Name, p.GetValue(null, null));

            add("PowerShell", "Version", pwshVersion());
            Cursor = Cursors.Default;
        }

        /// <summary>Die Version der PowerShell, die Skripte ausführt, oder warum keine läuft.</summary>
        private static string pwshVersion()
        {
            try
            {
                // Starts a default runspace and runs one script printing the PowerShell version;
                // if it returns several objects, they are joined with spaces.
                Runspace runspace = RunspaceFactory.CreateRunspace();
                runspace.Open();
                Pipeline pipeline = runspace.CreatePipeline();
                pipeline.Commands.AddScript("$PSVersionTable.PSVersion.ToString()");
                string version = string.Join(" ", pipeline.Invoke().Select(o => o.ToString()));
                runspace.Close();
                return version;
            }
            catch (Exception ex)
            {
                // The exception text is shown in place of a version.
                return ex.Message;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refreshInfo();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            StringBuilder text = new StringBuilder();
            foreach (DataGridViewRow row in dgvInfo.Rows)
                text.AppendLine(row.Cells[0].Value + "\t" + row.Cells[1].Value + "\t" + row.Cells[2].Value);
            // An empty grid leaves the clipboard untouched, since Clipboard.SetText rejects an
            // empty string.
            if (text.Length > 0) Clipboard.SetText(text.ToString());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
