/*
 * Asks for an account with domain administrator rights, checks the logon, and stores it through
 * Authority as the default authentication. The field authID connects loading and saving. It stays
 * 0 unless the current default entry is a Windows account, and in that case Save overwrites that
 * entry instead of creating a new one named "Domänen-Administrator". The Active Directory default
 * is set only when none is configured yet.
 */
using System;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Fragt ein Konto mit Domänen-Administratorrechten ab und speichert es über Authority als
    /// Standard-Authentifizierung (WMI) und, falls noch keine gesetzt ist, für Active Directory.
    /// Ist bereits ein Windows-Konto als Standard eingetragen, wird dieses geändert.
    /// </summary>
    public partial class FormAdminAccount : Form
    {
        private int authID = 0;

        public FormAdminAccount()
        {
            InitializeComponent();
            btnSave.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
        }

        private void FormAdminAccount_Load(object sender, EventArgs e)
        {
            // Uses the process's user domain, or scSettings.DOMAIN when that is empty. A domain
            // stored in an existing Windows entry overrides both.
            txtDomain.Text = environmentInfo.UserDomain != "" ? environmentInfo.UserDomain : scSettings.DOMAIN;
            string user = "", pw = "", domain = "";
            int type = 0;
            // Only a positive default authentication of type Windows is taken over. Any other type
            // leaves authID at 0, so Save creates a new entry.
            if (scSettings.Authentication > 0)
            {
                Authority.getAuthData(scSettings.Authentication, ref user, ref pw, ref domain, ref type);
                if (type == (int)scLogonType.LogonType.Windows)
                {
                    authID = scSettings.Authentication;
                    txtUser.Text = user;
                    if (domain != "") txtDomain.Text = domain;
                }
            }
            // When the user name is already known, focus goes straight to the password.
            ActiveControl = txtUser.Text == "" ? txtUser : txtPassword;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string user = txtUser.Text.Trim(), domain = txtDomain.Text.Trim();
            if (user == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Bitte Benutzer und Kennwort angeben.", "Administratorkonto", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Cursor = Cursors.WaitCursor;
            bool logon = Authority.checkLogon(user, txtPassword.Text, domain);
            Cursor = Cursors.Default;
            // A failed logon does not block saving; the user can confirm and store the account
            // anyway.
            if (!logon && MessageBox.Show("Die Anmeldung mit diesem Konto ist fehlgeschlagen.\nTrotzdem speichern?", "Administratorkonto",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // A new entry gets a fixed name. An existing one is passed null as its name.
                authID = Authority.saveAuth(authID, authID == 0 ? "Domänen-Administrator" : null, user, txtPassword.Text, domain, (int)scLogonType.LogonType.Windows, null, null);
                scSettings.Authentication = authID;
                if (scSettings.AuthenticationAD == 0) scSettings.AuthenticationAD = authID;
                scSettings.Save();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
