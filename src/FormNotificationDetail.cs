/*
 * Loads or creates one row of the notification table, shows it for editing and writes it back.
 * EditRecipient must run first: it sets the row and opens the dialog modally, and btnSave_Click
 * works on that row. When a save succeeds, btnSave_Click sets DialogResult to OK, which closes the
 * dialog. EditRecipient then passes the saved row's NoID back through its ref parameter.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Legt einen Empfänger der Benachrichtigung (tbl_Notification) an oder ändert ihn. EditRecipient
    /// zeigt den Dialog modal; nach "Speichern" steht in NoID die Nummer des gespeicherten Eintrags.
    /// Mehrere Adressen werden wie beim Versand (sendEmail) durch ";" getrennt.
    /// </summary>
    public partial class FormNotificationDetail : Form
    {
        private NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter tbl_NotificationTableAdapter = new NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter();
        private NodeWatchDataSet.tbl_NotificationDataTable tbl_Notification = new NodeWatchDataSet.tbl_NotificationDataTable();
        /// <summary>
        /// Stays null until EditRecipient assigns it, so the save handler depends on that call
        /// having run first.
        /// </summary>
        private NodeWatchDataSet.tbl_NotificationRow row;

        public FormNotificationDetail()
        {
            InitializeComponent();
            btnSave.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
        }

        /// <summary>NoID größer 0 ändert diesen Eintrag, sonst wird ein neuer angelegt.</summary>
        public void EditRecipient(ref int NoID)
        {
            if (NoID > 0)
            {
                tbl_NotificationTableAdapter.FillByNoID(tbl_Notification, NoID);
                row = tbl_Notification.FindByNoID(NoID);
            }
            // Reached with no row when NoID is 0 or less, or when no entry with that NoID was
            // found.
            if (row == null)
            {
                row = tbl_Notification.Newtbl_NotificationRow();
                Text = "Empfänger hinzufügen";
            }
            else
            {
                txtRecipient.Text = row.IsNull("Recipient") ? "" : row.Recipient;
                txtEMailAddress.Text = row.IsNull("EMailAddress") ? "" : row.EMailAddress;
                txtSubject.Text = row.IsNull("Subject") ? "" : row.Subject;
            }
            if (ShowDialog() == DialogResult.OK)
            {
                // On Cancel the caller's NoID is left unchanged.
                NoID = row.NoID;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string[] addresses = txtEMailAddress.Text.Split(';').Select(a => a.Trim()).Where(a => a != "").ToArray();
            string wrong = addresses.FirstOrDefault(a => !sendEmail.checkMailAddress(a));
            if (txtRecipient.Text.Trim() == "" || addresses.Length == 0 || wrong != null)
            {
                // A bad address is reported in preference to a missing name or address.
                MessageBox.Show(wrong != null ? "\"" + wrong + "\" ist keine gültige Email-Adresse!" : "Bitte Kurzbezeichnung und Email-Adresse angeben.",
                    "Empfänger", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                row.Recipient = txtRecipient.Text.Trim();
                row.EMailAddress = string.Join(";", addresses);
                row.Subject = txtSubject.Text.Trim();
                // A new row is added only while it is still detached, so a second save after a
                // failed Update does not add it twice.
                if (row.RowState == System.Data.DataRowState.Detached)
                {
                    tbl_Notification.Addtbl_NotificationRow(row);
                }
                tbl_NotificationTableAdapter.Update(tbl_Notification);
                sendEmail.refreshNotificationTable();
                // Not reached when Update throws, so the dialog stays open and the input is kept.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
