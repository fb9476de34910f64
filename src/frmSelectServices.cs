using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Auswahlliste der WMI-Auswahl (cl_WMISelect): der Aufrufer füllt lvSelectObject mit den
    /// Laufwerken, Diensten, Prozessen oder Ereignisprotokollen eines Hosts und setzt Caller.
    /// Übernehmen setzt ServiceOK und legt die angehakten Einträge in svcList (Laufwerke und
    /// Protokolle: Spalte 0; Dienste und Prozesse: Name in Spalte 1, dazu Spalte 2 in svcList2).
    /// Ohne Haken enthält svcList einen leeren Eintrag, so dass der Aufrufer alles entfernt.
    /// DataGridViewEventID (Ereignis-ID, Beschreibung) zeigt der Aufrufer nur bei "EventLog".
    /// </summary>
    public partial class frmSelectServices : Form
    {
        public bool ServiceOK = false;
        public string Caller = "";
        public string[] svcList = new string[0];
        public string[] svcList2 = new string[0];

        public frmSelectServices()
        {
            InitializeComponent();
            btnOK.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
        }

        protected override void OnLoad(EventArgs e)
        {
            switch (Caller)
            {
                case "Disks": Text = "Laufwerke auswählen"; break;
                case "Services": Text = "Dienste auswählen"; break;
                case "Processes": Text = "Prozesse auswählen"; break;
                case "EventLogProtocol": Text = "Ereignisprotokolle auswählen"; break;
                case "EventLog": Text = "Ereignisse auswählen"; break;
            }
            base.OnLoad(e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int col = Caller == "Services" || Caller == "Processes" ? 1 : 0;
            List<string> list = new List<string>(), list2 = new List<string>();
            foreach (ListViewItem item in lvSelectObject.CheckedItems)
            {
                list.Add(item.SubItems.Count > col ? item.SubItems[col].Text : "");
                list2.Add(item.SubItems.Count > col + 1 ? item.SubItems[col + 1].Text : "");
            }
            if (list.Count == 0) { list.Add(""); list2.Add(""); }
            svcList = list.ToArray();
            svcList2 = list2.ToArray();
            DataGridViewEventID.EndEdit();
            ServiceOK = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ServiceOK = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
