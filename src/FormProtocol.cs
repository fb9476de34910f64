/*
 * Renders the protocol grids and keeps a live CPU reading. The CellFormatting handlers turn stored
 * codes into what is shown. Profile rows are coloured by status and last use. Scope rows get a
 * type name, a selection marker, a status image with a row colour, and start, end and duration
 * clipped to the filterVonDat–filterBisDat window. Object, subject and event log rows get a status
 * image. openConnection connects a WMI scope, retrying with default options. A BackgroundWorker
 * running Work polls getCPUpercent into the shared CPUpercent field until _shouldStop is set, and
 * UpdateProgressBar copies the value to the chart; closing sets the flag and waits on bgWork.
 */
using NodeWatch.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using SnmpSharpNet;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using Microsoft.Win32;
using MailKit.Net.Pop3;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System.DirectoryServices;
using MailKit;
using MailKit.Net.Imap;

namespace NodeWatch
{
    public partial class FormProtocol : Form
    {
        /// <summary>
        /// Every cell of a data row gets that row's colour. A row is red when its status is null,
        /// or when its status text is "false" and its last use is blank or more than three months
        /// old. Every other row is light green, so a profile with status false last used two months
        /// ago shows green.
        /// </summary>
        private void dgvProfile_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Boolean blColored = true;

                // A blank last-use value keeps blColored true, so such a row with status false
                // counts as stale.
                if (dgvProfile.Rows[e.RowIndex].Cells["profileLastUsed"].Value.ToString() != string.Empty)
                    blColored = Convert.ToDateTime(dgvProfile.Rows[e.RowIndex].Cells["profileLastUsed"].Value.ToString()) < DateTime.Now.AddMonths(-3);

                DataGridViewRow dgvRow = dgvProfile.Rows[e.RowIndex];

                if (dgvRow.Cells["profileStatus"].Value == null)
                {
                    e.CellStyle.BackColor = NodeBackColor.LightRed;
                }
                else if (dgvRow.Cells["profileStatus"].Value.ToString().ToLower() == "false" & blColored == true)
                {
                    e.CellStyle.BackColor = NodeBackColor.LightRed;
                }
                else
                {
                    e.CellStyle.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Several columns are handled here, and each block checks which column is being formatted.
        /// The scTestScope code is compared with each Protocol constant to choose a label. A code
        /// matching none of them leaves the stored text.
        /// </summary>
        private void dgvScope_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvScope.Columns["scScopeText"].Index)
            {
                DataGridViewRow dgvRow = dgvScope.Rows[e.RowIndex];
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.ICMP)
                {
                    e.Value = "Ping";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.Port)
                {
                    e.Value = "Port";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.Disk)
                {
                    e.Value = "Disk";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.Service)
                {
                    e.Value = "Service";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.EventLog)
                {
                    e.Value = "EventLog";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.Process)
                {
                    e.Value = "Process";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.SQLTask)
                {
                    e.Value = "SQLTask";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.SNMP)
                {
                    e.Value = "SNMP";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.PowerQuery)
                {
                    e.Value = "PowerQuery";
                }
                if ((int)dgvRow.Cells["scTestScope"].Value == Protocol.SFTPSSH)
                {
                    e.Value = "SFTP/SSH";
                }
            }
            // The marker column shows a white diamond on black for selected rows and an empty cell
            // otherwise.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvScope.Columns["scMarker"].Index)
            {
                if (dgvScope.Rows[e.RowIndex].Selected)
                {
                    e.Value = "♦";
                    e.CellStyle.BackColor = Color.Black;
                    e.CellStyle.ForeColor = Color.White;
                }
                else
                {
                    e.Value = "";
                    e.CellStyle.BackColor = dgvScope.DefaultCellStyle.BackColor;
                }
            }
            // Sets the status image and paints every cell of the row in the status colour. Error
            // and ConnectionError share LightRed, while Abort, OK, Undefined and Warning each have
            // their own colour. An unlisted status changes nothing.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvScope.Columns["imgState"].Index)
            {
                DataGridViewRow dgvRow = dgvScope.Rows[e.RowIndex];
                if ((int)dgvRow.Cells["dgvScopeStatus"].Value == ProtocolStatus.Error)
                {
                    e.Value = Resources.E;
                    for (int i = 0; i < dgvScope.ColumnCount; i++)
                    {
                        dgvScope.Rows[e.RowIndex].Cells[i].Style.BackColor = NodeBackColor.LightRed;
                    }
                }
                else if ((int)dgvRow.Cells["dgvScopeStatus"].Value == ProtocolStatus.Abort)
                {
                    e.Value = Resources.E;
                    for (int i = 0; i < dgvScope.ColumnCount; i++)
                    {
                        dgvScope.Rows[e.RowIndex].Cells[i].Style.BackColor = NodeBackColor.Abort;
                    }
                }
                else if ((int)dgvRow.Cells["dgvScopeStatus"].Value == ProtocolStatus.ConnectionError)
                {
                    e.Value = Resources.E;
                    for (int i = 0; i < dgvScope.ColumnCount; i++)
                    {
                        dgvScope.Rows[e.RowIndex].Cells[i].Style.BackColor = NodeBackColor.LightRed;
                    }
                }
                else if ((int)dgvRow.Cells["dgvScopeStatus"].Value == ProtocolStatus.OK)
                {
                    e.Value = Resources.O;
                    for (int i = 0; i < dgvScope.ColumnCount; i++)
                    {
                        dgvScope.Rows[e.RowIndex].Cells[i].Style.BackColor = NodeBackColor.Good;
                    }
                }
                else if ((int)dgvRow.Cells["dgvScopeStatus"].Value == ProtocolStatus.Undefined)
                {
                    e.Value = Resources.chkBlank;
                    for (int i = 0; i < dgvScope.ColumnCount; i++)
                    {
                        dgvScope.Rows[e.RowIndex].Cells[i].Style.BackColor = NodeBackColor.LightGray;
                    }
                }
                else if ((int)dgvRow.Cells["dgvScopeStatus"].Value == ProtocolStatus.Warning)
                {
                    e.Value = Resources.W;
                    for (int i = 0; i < dgvScope.ColumnCount; i++)
                    {
                        dgvScope.Rows[e.RowIndex].Cells[i].Style.BackColor = NodeBackColor.Warning;
                    }
                }
            }
            // The defaults are the window bounds. ZeitBis is one millisecond before filterBisDat,
            // so a time clipped at the upper bound still falls inside the window.
            DateTime ZeitVon = filterVonDat;
            DateTime ZeitBis = filterBisDat.AddMilliseconds(-1);
            // Start column: the scope's scDateTime, raised to filterVonDat when it began earlier.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvScope.Columns["scVonZeit"].Index)
            {
                if ((DateTime)dgvScope.Rows[e.RowIndex].Cells["scDateTime"].Value < filterVonDat)
                {
                    ZeitVon = filterVonDat;
                }
                else
                {
                    ZeitVon = (DateTime)dgvScope.Rows[e.RowIndex].Cells["scDateTime"].Value;
                }
                e.Value = ZeitVon;
            }
            // End column: scLastCheckTime, lowered to just before filterBisDat when it is later.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvScope.Columns["scBisZeit"].Index)
            {
                if ((DateTime)dgvScope.Rows[e.RowIndex].Cells["scLastCheckTime"].Value > filterBisDat)
                {
                    ZeitBis = filterBisDat.AddMilliseconds(-1);
                }
                else
                {
                    ZeitBis = (DateTime)dgvScope.Rows[e.RowIndex].Cells["scLastCheckTime"].Value;
                }
                e.Value = ZeitBis;
            }
            // Duration in seconds between the clipped start and end, formatted by
            // ToScopeTimeString. Take a window from day 1 00:00 to day 2 00:00 and a row started
            // on day 0 and last checked on day 1 at 06:00. ZeitVon is day 1 00:00, ZeitBis is day
            // 1 06:00, and the duration is 21600 seconds.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvScope.Columns["Statusdauer"].Index)
            {
                if ((DateTime)dgvScope.Rows[e.RowIndex].Cells["scDateTime"].Value > filterVonDat)
                {
                    ZeitVon = (DateTime)dgvScope.Rows[e.RowIndex].Cells["scDateTime"].Value;
                }
                if ((DateTime)dgvScope.Rows[e.RowIndex].Cells["scLastCheckTime"].Value < filterBisDat)
                {
                    ZeitBis = (DateTime)dgvScope.Rows[e.RowIndex].Cells["scLastCheckTime"].Value;
                }
                TimeSpan time = ZeitBis.Subtract(ZeitVon);
                double totalTime = time.TotalSeconds;
                e.Value = totalTime.ToScopeTimeString(0);
            }
        }

        /// <summary>
        /// Chooses the image from dgvObjectStatus. Error, Abort and ConnectionError use E, OK and
        /// Undefined use O, and Warning uses W. A null or unlisted status leaves the cell value as
        /// it was.
        /// </summary>
        private void dgvObject_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvObject1.Columns["imgObjectState"].Index)
            {
                DataGridViewRow dgvRow = dgvObject1.Rows[e.RowIndex];
                if (dgvRow.Cells["dgvObjectStatus"].Value != null)
                {
                    if ((int)dgvRow.Cells["dgvObjectStatus"].Value == ProtocolStatus.Error)
                    {
                        e.Value = Resources.E;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvObjectStatus"].Value == ProtocolStatus.Abort)
                    {
                        e.Value = Resources.E;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvObjectStatus"].Value == ProtocolStatus.ConnectionError)
                    {
                        e.Value = Resources.E;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvObjectStatus"].Value == ProtocolStatus.OK)
                    {
                        e.Value = Resources.O;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvObjectStatus"].Value == ProtocolStatus.Undefined)
                    {
                        e.Value = Resources.O;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvObjectStatus"].Value == ProtocolStatus.Warning)
                    {
                        e.Value = Resources.W;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as the object grid, read from dgvSubjectStatus.
        /// </summary>
        private void dgvSubject_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvSubject.Columns["imgSubjectState"].Index)
            {
                DataGridViewRow dgvRow = dgvSubject.Rows[e.RowIndex];
                if (dgvRow.Cells["dgvSubjectStatus"].Value != null)
                {
                    if ((int)dgvRow.Cells["dgvSubjectStatus"].Value == ProtocolStatus.Error)
                    {
                        e.Value = Resources.E;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvSubjectStatus"].Value == ProtocolStatus.Abort)
                    {
                        e.Value = Resources.E;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvSubjectStatus"].Value == ProtocolStatus.ConnectionError)
                    {
                        e.Value = Resources.E;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvSubjectStatus"].Value == ProtocolStatus.OK)
                    {
                        e.Value = Resources.O;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvSubjectStatus"].Value == ProtocolStatus.Undefined)
                    {
                        e.Value = Resources.O;
                        return;
                    }
                    else if ((int)dgvRow.Cells["dgvSubjectStatus"].Value == ProtocolStatus.Warning)
                    {
                        e.Value = Resources.W;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Maps evtEventType text: "1" to E, "2" to W, "3" and "4" to O, and "5" to L. Any other
        /// non-null value falls through to W.
        /// </summary>
        private void dgvEventLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvEventLog.Columns["imgEventLogState"].Index)
            {
                DataGridViewRow dgvRow = dgvEventLog.Rows[e.RowIndex];
                if (dgvRow.Cells["evtEventType"].Value != null)
                {
                    if (dgvRow.Cells["evtEventType"].Value.ToString() == "1")
                    {
                        e.Value = Resources.E;
                        return;
                    }
                    if (dgvRow.Cells["evtEventType"].Value.ToString() == "2")
                    {
                        e.Value = Resources.W;
                        return;
                    }
                    if (dgvRow.Cells["evtEventType"].Value.ToString() == "3")
                    {
                        e.Value = Resources.O;
                        return;
                    }
                    if (dgvRow.Cells["evtEventType"].Value.ToString() == "4")
                    {
                        e.Value = Resources.O;
                        return;
                    }
                    if (dgvRow.Cells["evtEventType"].Value.ToString() == "5")
                    {
                        e.Value = Resources.L;
                        return;
                    }
                    e.Value = Resources.W;
                }
            }
        }

        /// <summary>
        /// Tries the scope as configured first. If that fails, it keeps the old username for the
        /// message and replaces the caller's scope, through ref, with one for
        /// \\NodeAddress\root\CIMV2 created without explicit options, then tries again. It returns
        /// false, after showing the error, only when both attempts fail.
        /// </summary>
        private bool openConnection(ref ManagementScope Scope1, ref string NodeAddress)
        {
            string user = string.Empty;
            try
            {
                Scope1.Connect();
                return true;
            }
            catch
            {
                try
                {
                    user = Scope1.Options.Username;
                    Scope1 = null;
                    Scope1 = new ManagementScope(string.Format("\\\\{0}\\root\\CIMV2", NodeAddress), null);
                    Scope1.Connect();
                    return true;
                }
                catch (Exception e)
                {
                    MessageBox.Show("Verbindungsfehler für Benutzer " + user + " Computer " + NodeAddress.ToString() + "\n\n" + e.Message, "Verbindungsfehler");
                    return false;
                }
            }
        }

        //-----------------------------------------------------------------------------------------------
        // CPU Progress
        //-----------------------------------------------------------------------------------------------
        private void getCPUpercent()
        {
            // Query and Searcher are shared fields rebuilt on each call. The value is parsed as a
            // float and truncated, so a reading of 37.9 becomes 37.
            Query = new ObjectQuery("SELECT PercentUserTime FROM Win32_PerfFormattedData_PerfOS_Processor WHERE Name = '_Total'");
            Searcher = new ManagementObjectSearcher(Scope, Query);

            foreach (ManagementObject m in Searcher.Get())
            {
                CPUpercent = (int)float.Parse(m["PercentUserTime"].ToString());
            }
        }
        /// <summary>
        /// Runs on the worker thread. It sets bgWork and reports 0 and then 1. The loop reads the
        /// CPU, sleeps 500 ms and reports 0 until _shouldStop is set. Then it reports 100 and
        /// clears bgWork, which evt_FomrClosing waits on.
        /// </summary>
        private void Work(object sender, EventArgs e)
        {
            bgWork = true;
            var worker = sender as BackgroundWorker;
            worker.ReportProgress(0);
            worker.ReportProgress(1);
            while (!_shouldStop)
            {
                getCPUpercent();
                System.Threading.Thread.Sleep(500);
                worker.ReportProgress(0);
            }
            worker.ReportProgress(100);
            bgWork = false;
        }

        /// <summary>
        /// Only progress 0 copies CPUpercent to the chart and label; the values 1 and 100 from Work
        /// change nothing here.
        /// </summary>
        private void UpdateProgressBar(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                CPUChart.Value = CPUpercent;
                txtCPUpercent.Text = CPUChart.Value.ToString() + " %";
            }
        }

        private void WorkerEnd(object sender, EventArgs e)
        {
            CPUChart.Value = CPUpercent;
        }

        /// <summary>
        /// Sets the stop flag and loops until Work clears bgWork, so the form is only disposed once
        /// the worker loop has finished.
        /// </summary>
        private void evt_FomrClosing(object sender, FormClosingEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            _shouldStop = true;
            do
            {
            } while (bgWork);
            Cursor = Cursors.Default;
            Dispose();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
        }
    }
}
