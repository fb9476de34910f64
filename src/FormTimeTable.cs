using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Time tables for offline times (tbl_TimeTable) with their time spans (tbl_TimeTable_Timespan).
    /// Form4 assigns a time table to nodes (TTIDFK); while one of its active spans covers the
    /// current time the check treats the node as offline (knoten.checkTimeSpan). TimeID says which
    /// weeks of the month a span applies to: 0 every week, 1 to 4 that week, 5 the last week,
    /// 6 only the day of the month given in Tag.
    /// </summary>
    public partial class FormTimeTable : Form
    {
        private readonly List<int> deletedTTIDs = new List<int>();

        public FormTimeTable()
        {
            InitializeComponent();
            btnAddTimeTable.BackColor = StandardColor.AddRow;
            btnAddTimespan.BackColor = StandardColor.AddRow;
            btnDeleteTimeTable.BackColor = StandardColor.DeleteRow;
            btnDeleteTimespan.BackColor = StandardColor.DeleteRow;

            DataTable timeID = new DataTable();
            timeID.Columns.Add("ID", typeof(int));
            timeID.Columns.Add("Display", typeof(string));
            string[] texts = { "Jede Woche", "1. Woche im Monat", "2. Woche im Monat", "3. Woche im Monat", "4. Woche im Monat", "Letzte Woche im Monat", "Bestimmter Tag im Monat" };
            for (int i = 0; i < texts.Length; i++)
            {
                timeID.Rows.Add(i, texts[i]);
            }
            tsTimeID.DataSource = timeID;
            tsTimeID.ValueMember = "ID";
            tsTimeID.DisplayMember = "Display";
        }

        private void FormTimeTable_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);
            scStyle.setStyle(dgvTimeTable, true);
            scStyle.setStyle(dgvTimespan, true);
            tbl_TimeTableTableAdapter.Fill(nodeWatchDataSet.tbl_TimeTable);
            tbl_TimeTable_TimespanTableAdapter.Fill(nodeWatchDataSet.tbl_TimeTable_Timespan);
            setTimespanFilter();
        }

        private DataRowView currentTimeTable()
        {
            return tbl_TimeTableBindingSource.Current as DataRowView;
        }

        /// <summary>
        /// The spans grid shows the spans of the selected time table.
        /// </summary>
        private void setTimespanFilter()
        {
            DataRowView tt = currentTimeTable();
            tbl_TimeTable_TimespanBindingSource.Filter = tt == null ? "TTID IS NULL" : "TTID = " + tt["TTID"];
            btnAddTimespan.Enabled = btnDeleteTimespan.Enabled = tt != null;
        }

        private void tbl_TimeTableBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            setTimespanFilter();
        }

        private void btnAddTimeTable_Click(object sender, EventArgs e)
        {
            tbl_TimeTableBindingSource.EndEdit();
            DataRow tt = nodeWatchDataSet.tbl_TimeTable.NewRow();
            tt["Name"] = "Neuer Zeitplan";
            tt["Active"] = true;
            nodeWatchDataSet.tbl_TimeTable.Rows.Add(tt);
            tbl_TimeTableBindingSource.Position = tbl_TimeTableBindingSource.Find("TTID", tt["TTID"]);
            setTimespanFilter();
        }

        private void btnDeleteTimeTable_Click(object sender, EventArgs e)
        {
            DataRowView tt = currentTimeTable();
            if (tt == null) return;
            if (MessageBox.Show("Soll der Zeitplan " + tt["Name"] + " mit allen Zeiträumen gelöscht werden?\nNodes mit diesem Zeitplan werden wieder immer geprüft.",
                "Zeitplan löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            int TTID = (int)tt["TTID"];
            foreach (DataRow span in nodeWatchDataSet.tbl_TimeTable_Timespan.Select("TTID = " + TTID))
            {
                span.Delete();
            }
            if (TTID > 0) deletedTTIDs.Add(TTID);
            tbl_TimeTableBindingSource.RemoveCurrent();
            setTimespanFilter();
        }

        /// <summary>
        /// A new span lasts a year from today, the whole day, every day of every week.
        /// </summary>
        private void btnAddTimespan_Click(object sender, EventArgs e)
        {
            tbl_TimeTableBindingSource.EndEdit();
            DataRowView tt = currentTimeTable();
            if (tt == null) return;
            tbl_TimeTable_TimespanBindingSource.EndEdit();
            DataRow ts = nodeWatchDataSet.tbl_TimeTable_Timespan.NewRow();
            ts["TTID"] = tt["TTID"];
            ts["Active"] = true;
            ts["Startdate"] = DateTime.Today;
            ts["Enddate"] = DateTime.Today.AddYears(1);
            ts["Starttime"] = TimeSpan.Zero;
            ts["Endtime"] = new TimeSpan(23, 59, 59);
            ts["TimeID"] = 0;
            ts["Tag"] = 0;
            foreach (string day in new[] { "Mo", "Di", "Mi", "Do", "Fr", "Sa", "So" })
            {
                ts[day] = true;
            }
            nodeWatchDataSet.tbl_TimeTable_Timespan.Rows.Add(ts);
            tbl_TimeTable_TimespanBindingSource.Position = tbl_TimeTable_TimespanBindingSource.Find("TSID", ts["TSID"]);
        }

        private void btnDeleteTimespan_Click(object sender, EventArgs e)
        {
            if (tbl_TimeTable_TimespanBindingSource.Current != null)
            {
                tbl_TimeTable_TimespanBindingSource.RemoveCurrent();
            }
        }

        /// <summary>
        /// New time tables get their TTID from the database; their spans take it over before they
        /// are written. Nodes of deleted time tables are set back to 0 (always check).
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Validate();
            tbl_TimeTableBindingSource.EndEdit();
            tbl_TimeTable_TimespanBindingSource.EndEdit();
            try
            {
                DataRow[] added = nodeWatchDataSet.tbl_TimeTable.Select("", "", DataViewRowState.Added);
                int[] oldIDs = new int[added.Length];
                for (int i = 0; i < added.Length; i++)
                {
                    oldIDs[i] = (int)added[i]["TTID"];
                }
                tbl_TimeTableTableAdapter.Update(nodeWatchDataSet.tbl_TimeTable);
                for (int i = 0; i < added.Length; i++)
                {
                    foreach (DataRow span in nodeWatchDataSet.tbl_TimeTable_Timespan.Select("TTID = " + oldIDs[i]))
                    {
                        span["TTID"] = added[i]["TTID"];
                    }
                }
                tbl_TimeTable_TimespanTableAdapter.Update(nodeWatchDataSet.tbl_TimeTable_Timespan);

                NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter nodes = new NodeWatchDataSetTableAdapters.tbl_NodesTableAdapter();
                foreach (int TTID in deletedTTIDs)
                {
                    nodes.ResetTTIDFK(TTID);
                }
                deletedTTIDs.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Speichern der Zeitpläne\n" + ex.Message, "Zeitpläne", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A value the column cannot take (for example a time like "25:00") is rejected with a note
        /// instead of the grid's error dialog.
        /// </summary>
        private void dgvTimespan_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            lblHint.Text = "Ungültiger Wert in " + dgvTimespan.Columns[e.ColumnIndex].HeaderText;
            e.Cancel = true;
        }
    }
}
