/*
 * A modal dialog for picking how long to suppress messages: the chosen span always runs from today
 * to an end date at most one year ahead. The caller may preset rememberDate, reads rememberDate
 * and Remember back afterwards, and gets DialogResult.OK only once the user has ticked the label
 * that acts as a check box. Preset buttons and manual calendar picks both end in the calendar
 * selection, whose end evt_DateSelect copies into rememberDate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormRememberTimespan : Form
    {
        /// <summary>
        /// End of the suppression span; evt_DateSelect is the only handler that overwrites it. A
        /// value later than today set before showing is restored on load.
        /// </summary>
        public DateTime rememberDate   = DateTime.Today;
        /// <summary>
        /// Confirmation flag toggled by clicking chkRemember or lblRemember; btnOK refuses to close
        /// while it is false.
        /// </summary>
        public bool     Remember       = false;

        public FormRememberTimespan()
        {
            InitializeComponent();

            btnOK.BackColor     = StandardColor.ButtonGreen;
            btnClose.BackColor  = StandardColor.ButtonRed;

            btn1Jahr.BackColor  = StandardColor.AddRow;
            btn6Monate.BackColor= StandardColor.AddRow;
            btn3Monate.BackColor= StandardColor.AddRow;
            btn1Monat.BackColor = StandardColor.AddRow;
            btn14Tage.BackColor = StandardColor.AddRow;
            btn7Tage.BackColor  = StandardColor.AddRow;
        }

        private void FormRememberTimespan_Load(object sender, EventArgs e)
        {
            monthCalendar1.MinDate = DateTime.Today;
            monthCalendar1.MaxDate = DateTime.Today.AddYears(1);

            monthCalendar1.ShowToday = false;
            monthCalendar1.ShowWeekNumbers = true;

            // Dates up to today count as unset, so the 14-day preset is applied instead.
            if (rememberDate > DateTime.Today)      // --> das Datum wird aufgerufen
            {
                this.monthCalendar1.TodayDate = this.rememberDate;
                this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.TodayDate);
                panel1.Focus();
                monthCalendar1.Focus();
            }
            else
            {
                btn14Tage_Click(null, null);
            }
            // Remember starts false, so this clears the "X" the designer puts into chkRemember.
            setChkRemember();
        }

        private void btn7Tage_Click(object sender, EventArgs e)
        {
            // TodayDate holds the end of the span here and not the real date, since ShowToday is
            // off.
            this.monthCalendar1.TodayDate = DateTime.Today.AddDays(7);
            this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.TodayDate);
            monthCalendar1.Focus();
        }

        private void btn14Tage_Click(object sender, EventArgs e)
        {
            this.monthCalendar1.TodayDate = DateTime.Today.AddDays(14);
            this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.TodayDate);
            monthCalendar1.Focus();
        }

        private void btn1Monat_Click(object sender, EventArgs e)
        {
            this.monthCalendar1.TodayDate = DateTime.Today.AddMonths(1);
            this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.TodayDate);
            monthCalendar1.Focus();
        }

        private void btn3Monate_Click(object sender, EventArgs e)
        {
            this.monthCalendar1.TodayDate = DateTime.Today.AddMonths(3);
            this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.TodayDate);
            monthCalendar1.Focus();
        }

        private void btn6Monate_Click(object sender, EventArgs e)
        {
            this.monthCalendar1.TodayDate = DateTime.Today.AddMonths(6);
            this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.TodayDate);
            monthCalendar1.Focus();
        }

        private void btn1Jahr_Click(object sender, EventArgs e)
        {
            this.monthCalendar1.TodayDate = DateTime.Today.AddYears(1);
            this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.TodayDate);
            monthCalendar1.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void evt_DateSelect(object sender, DateRangeEventArgs e)
        {
            // The start is pinned to today whatever the user clicked; only the end stays free.
            if (monthCalendar1.SelectionStart != DateTime.Today) this.monthCalendar1.SetSelectionRange(DateTime.Today, monthCalendar1.SelectionEnd);

            DateTime[] bolds = new DateTime[0];
            DateTime   z = monthCalendar1.SelectionStart;
            while (z <= monthCalendar1.SelectionEnd)
            {
                // GetUpperBound(0) + 2 equals the current length plus one, so the array grows one
                // slot per day, e.g. from empty (upper bound -1) to length 1. A span from today to
                // today+2 yields three bolded dates.
                Array.Resize(ref bolds, bolds.GetUpperBound(0) + 2);
                bolds[bolds.GetUpperBound(0)] = z;
                z = z.AddDays(1);
            }
            this.monthCalendar1.BoldedDates = bolds;
            this.rememberDate = monthCalendar1.SelectionEnd;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Remember)
            {
                MessageBox.Show("Sie müssen zuerst bestätigen, dass im gewählten Zeitraum nicht für das Objekt keine Meldungen mehr angezeigt werden!");
                // Highlights the unticked confirmation control and leaves the dialog open.
                chkRemember.BackColor = SystemColors.Info;
                lblRemember.BackColor = SystemColors.Info;
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
        private void evt_chkRemember_Click(object sender, EventArgs e)
        {
            if (Remember) Remember = false;
            else          Remember = true;

            setChkRemember();
        }
        /// <summary>
        /// Syncs the "X" shown in chkRemember with Remember; called after each toggle and on load.
        /// </summary>
        private void setChkRemember()
        {
            if (Remember) chkRemember.Text = "X";
            else          chkRemember.Text = "";
        }
    }
}
