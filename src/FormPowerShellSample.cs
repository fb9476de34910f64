/*
 * Shows a fixed list of sample scripts. The constructor fills the list box with the titles from
 * column 0 of Samples, the selection shows the script from column 1 of the same row, and Copy puts
 * the visible text on the clipboard. The form keeps no other state.
 */
using System;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Beispielskripte zum Kopieren (FormStart, nicht modal). Jedes gibt eine Tabelle (| FT) zwischen
    /// ECHO "NODEWATCH-START:" und ECHO "NODEWATCH-END:" aus, wie clPowerShell sie für Power Query liest.
    /// </summary>
    public partial class FormPowerShellSample : Form
    {
        /// <summary>
        /// Each row is a pair of title at index 0 and script at index 1; list-box index and row
        /// index must stay equal, so rows are added or reordered only here.
        /// </summary>
        private static readonly string[,] Samples =
        {
            { "Prozesse mit dem höchsten Speicherbedarf",
              "ECHO \"NODEWATCH-START:\"\r\nGet-Process | Sort-Object WorkingSet64 -Descending | Select-Object -First 10 ProcessName, Id, @{Name='SpeicherMB';Expression={[int]($_.WorkingSet64 / 1MB)}} | FT -AutoSize\r\nECHO \"NODEWATCH-END:\"" },
            { "Laufwerke: belegter und freier Speicher",
              "ECHO \"NODEWATCH-START:\"\r\nGet-PSDrive -PSProvider FileSystem | Select-Object Name, @{Name='BelegtGB';Expression={[int]($_.Used / 1GB)}}, @{Name='FreiGB';Expression={[int]($_.Free / 1GB)}} | FT -AutoSize\r\nECHO \"NODEWATCH-END:\"" },
            { "Dateien eines Ordners mit ihrem Alter in Tagen",
              "$Ordner = [IO.Path]::GetTempPath()\r\nECHO \"NODEWATCH-START:\"\r\nGet-ChildItem -Path $Ordner -File | Select-Object Name, Length, @{Name='AlterTage';Expression={((Get-Date) - $_.LastWriteTime).Days}} | FT -AutoSize\r\nECHO \"NODEWATCH-END:\"" },
            { "Automatisch startende Dienste (Windows)",
              "ECHO \"NODEWATCH-START:\"\r\nGet-Service | Where-Object StartType -eq 'Automatic' | Select-Object Name, Status | FT -AutoSize\r\nECHO \"NODEWATCH-END:\"" },
            { "Fehler im Systemprotokoll der letzten 24 Stunden (Windows)",
              "ECHO \"NODEWATCH-START:\"\r\nGet-WinEvent -FilterHashtable @{LogName='System'; Level=2; StartTime=(Get-Date).AddDays(-1)} -ErrorAction SilentlyContinue | Select-Object Id, ProviderName | FT -AutoSize\r\nECHO \"NODEWATCH-END:\"" },
        };

        public FormPowerShellSample()
        {
            InitializeComponent();
            for (int i = 0; i < Samples.GetLength(0); i++) lbSamples.Items.Add(Samples[i, 0]);
            // Setting index 0 raises SelectedIndexChanged, which fills the text box before the
            // form is shown; an empty Samples would make this assignment throw.
            lbSamples.SelectedIndex = 0;
            btnClose.BackColor = StandardColor.ButtonRed;
        }

        private void lbSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the text box is then cleared.
            txtSample.Text = lbSamples.SelectedIndex < 0 ? "" : Samples[lbSamples.SelectedIndex, 1];
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects an empty string, so the copy happens only when there is
            // text.
            if (txtSample.Text != "") Clipboard.SetText(txtSample.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
