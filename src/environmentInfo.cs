/*
 * Collects facts about the current Windows session (user, host, IPv4 address, domain names, domain
 * membership) into public static fields, filled once by the static constructor the first time the
 * class is touched. The constructor ends by calling refreshADsettings, which reads the directory's
 * RootDSE and the domain head object for naming contexts, DC host name and domain SID.
 * refreshADsettings can be called again later, and any fields it set before a failure keep their
 * new values. getDomainName uses InputBox to ask for a domain name and saves it through
 * scSettings.
 */
using System;
using System.DirectoryServices;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Windows.Forms;

namespace NodeWatch
{
    internal static class environmentInfo
    {
        #region "Properties"

        public static string HostName = "";
        /// <summary>
        /// Stays empty when the host entry lists no IPv4 address.
        /// </summary>
        public static string IpAdresse = "";
        public static string Domain = "";
        public static string UserDNSDomain = "";
        public static string MachineName = "";
        public static string UserName = "";
        public static string UsernameWithMachine = "";
        /// <summary>
        /// Set to true only when USERDOMAIN equals COMPUTERNAME.
        /// </summary>
        public static bool LocalAccount = false;
        public static string UserDomain = "";
        public static string defaultNamingContext = "";
        public static string configurationNamingContext = "";
        public static string dnsHostName = "";
        public static string DomainSID = "";
        /// <summary>
        /// Set to true only when USERDNSDOMAIN contains a dot.
        /// </summary>
        public static bool IsDomainMember = false;
        #endregion

        /// <summary>
        /// refreshADsettings runs last and its result is ignored, so a missing or unreachable
        /// directory leaves the session fields set and only the AD fields empty.
        /// </summary>
        static environmentInfo()
        {
            UsernameWithMachine = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

            HostName = System.Net.Dns.GetHostName();

            // The first IPv4 address in resolver order is kept, and IPv6 entries are skipped.
            foreach (var ip in Dns.GetHostEntry(HostName).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    IpAdresse = ip.ToString();
                    break;
                }
            }

            MachineName = System.Environment.MachineName;
            UserName = System.Environment.UserName;
            UserDomain = System.Environment.GetEnvironmentVariable("USERDOMAIN") ?? "";
            // If both variables are unset, null equals null, so the account counts as local and
            // Domain stays empty.
            if (System.Environment.GetEnvironmentVariable("USERDOMAIN") == System.Environment.GetEnvironmentVariable("COMPUTERNAME"))
            {
                Domain = System.Environment.GetEnvironmentVariable("USERDOMAIN") ?? "";
                LocalAccount = true;
            }
            else
                Domain = System.Environment.GetEnvironmentVariable("USERDNSDOMAIN") ?? "";


            UserDNSDomain = System.Environment.GetEnvironmentVariable("USERDNSDOMAIN") ?? "";

            // A value such as a.b gives true, while a single label or an empty string gives false.
            if (UserDNSDomain.Contains('.'))
            {

                IsDomainMember = true;
            }
            else
            {
                IsDomainMember = false;
            }




            refreshADsettings();
        }
        /// <summary>
        /// Returns true after reading all four AD values, or false on any exception (no domain, no
        /// reachable controller, missing property), so callers can test directory access without
        /// catching.
        /// </summary>
        public static Boolean refreshADsettings()
        {
            try
            {
                using (DirectoryEntry directoryRoot = new DirectoryEntry("LDAP://RootDSE"))
                {
                    defaultNamingContext = (string)directoryRoot.Properties["defaultNamingContext"].Value;
                    configurationNamingContext = (string)directoryRoot.Properties["configurationNamingContext"].Value;
                    dnsHostName = directoryRoot.Properties["dnsHostName"].Value.ToString();

                    // Binds to the domain head object on the controller named by RootDSE, whose
                    // objectSid holds the domain SID, and converts it to its S-1-5-21-style string
                    // form.
                    using (DirectoryEntry directory = new DirectoryEntry("LDAP://" + dnsHostName + "/" + defaultNamingContext))
                    {
                        byte[] sidArray = directory.Properties["objectSid"].Value as byte[];
                        DomainSID = (new SecurityIdentifier(sidArray, 0)).ToString();
                        directory.Dispose();
                        directoryRoot.Dispose();
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The prefilled text is domainName when one is given, else the stored DOMAIN lowered. On
        /// OK an empty entry keeps the stored value lower-cased, while any other text is stored
        /// unchanged, and then settings are saved. Cancel changes nothing and returns false.
        /// </summary>
        public static bool getDomainName(String domainName = "")
        {
            string rtn = scSettings.DOMAIN.ToLower();
            if (domainName != String.Empty)
                rtn = domainName;
            if (InputBox("Domain Name", "Wie lautet Ihr Domänenname", ref rtn) == DialogResult.OK)
            {
                if (rtn == String.Empty)
                    scSettings.DOMAIN = scSettings.DOMAIN.ToLower();
                else
                    scSettings.DOMAIN = rtn;

                scSettings.Save();
                return true;
            }
            return false;
        }





        #region Methoden
        /// <summary>
        /// Builds a modal prompt on the fly. value goes in as the starting text and is always
        /// overwritten with the box's text, even on Cancel. PWChar masks the input.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value, bool PWChar = false)
        {
            using (Form form = new Form())
            {
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.TopMost = true;
                form.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                form.TopMost = true;
                form.Text = title;
                label.Text = promptText;
                textBox.UseSystemPasswordChar = PWChar;
                // On the empty new box this inserts the incoming value as the starting text.
                textBox.SelectedText = value;

                buttonOk.Text = "OK";
                buttonCancel.Text = "Abbruch";
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;

                label.SetBounds(10, 20, 372, 15);
                textBox.SetBounds(13, 43, 372, 22);
                buttonOk.SetBounds(310, 80, 80, 28);
                buttonCancel.SetBounds(10, 80, 80, 28);

                label.AutoSize = true;
                textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                buttonCancel.BackColor = StandardColor.ButtonRed;
                buttonOk.BackColor = StandardColor.ButtonGreen;

                form.ClientSize = new Size(400, 120);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                // Width is the label's right edge plus 10, with a minimum of 300: a label ending
                // at 450 gives 460, and a short label gives 300. This replaces the 400 set above,
                // and AutoSize has sized the label once it was added.
                form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                // AcceptButton and CancelButton map Enter to OK and Esc to Cancel, and closing the
                // window also yields Cancel.
                DialogResult dialogResult = form.ShowDialog();
                value = textBox.Text;
                return dialogResult;
            }
        }

        #endregion

    }
}
