using System;
using System.Data;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Auswahl einer SFTP-Prüfung eines anderen Knotens zum Übernehmen: zeigt die Zeilen der
    /// übergebenen Tabelle (tbl_SFTP aller Knoten mit der Spalte Nodename); GetImportRow gibt nach
    /// OK die gewählte Zeile zurück.
    /// </summary>
    public partial class FormImportSFTP : Form
    {
        public FormImportSFTP(DataTable tblSFTP)
        {
            InitializeComponent();
            btnOK.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
            dgvSFTP.AutoGenerateColumns = false;
            dgvSFTP.DataSource = tblSFTP;
        }

        /// <summary>Die gewählte Zeile, ohne Auswahl null.</summary>
        public DataRow GetImportRow()
        {
            DataRowView view = dgvSFTP.CurrentRow == null ? null : dgvSFTP.CurrentRow.DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (GetImportRow() == null) return;
            DialogResult = DialogResult.OK;
        }

        private void dgvSFTP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) btnOK_Click(sender, e);
        }
    }
}
