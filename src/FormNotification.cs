/*
 * Windows Forms dialog that edits the program's mail notification settings: outgoing SMTP, a
 * recipient list bound to tbl_Notification, and an incoming mailbox reached over POP3 or Exchange
 * Web Services. Load copies scSettings into the controls, then records a snapshot of them in the
 * val* fields and raises FormLoaded. From then on, Validated and TextChanged handlers compare the
 * fields with that snapshot and with the saved settings to decide whether the "tested" flags still
 * hold, and the result labels show those flags. The two test buttons send a mail or log into the
 * mailbox, set the flag and move the snapshot. The close button writes every control back to
 * scSettings, encrypting the passwords, and saves.
 */
using MailKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NodeWatch
{
    public class FormNotification : Form
    {
        /// <summary>
        /// Checks the server box text in CheckSMTPFields and CheckPOP3Fields; a false result turns
        /// the box red and stops the port probe.
        /// </summary>
        private CheckIPorDNS isValidIP = new CheckIPorDNS();
        /// <summary>
        /// Probes the entered host and port over TCP. The call is synchronous, so the form waits
        /// for it both at Load and before each test.
        /// </summary>
        private clPortscan TestPort = new clPortscan();
        /// <summary>
        /// valSMTPServer through valSMTPPassword are the SMTP snapshot: the field values as they
        /// stood after Load or at the last test. getSMTPSettings fills them, SMTPSendMail sends
        /// with them, and CompareSNMPSettings measures the fields against them.
        /// </summary>
        private string valSMTPServer = "";
        private string valSMTPSender = "";
        private int valSMTPPort = 0;
        private string valSMTPUsername = "";
        private string valSMTPPassword = "";
        private bool valSSL = false;
        private bool valSMTPIndividualCredentials = false;
        /// <summary>
        /// The live SMTP flag. setValues stores it in scSettings, and setSNMPChecktext turns it
        /// into the green or red notice.
        /// </summary>
        private bool valSMTPTestOK = false;
        private bool valSMTPSnapshotTestOK = false;   // the test flag of the values in the snapshot
        /// <summary>
        /// POP3 snapshot fields filled by getPOP3Settings. getEWSSettings also overwrites the TLS,
        /// user and password entries, because both modes read the same credential boxes.
        /// </summary>
        private string valPOP3Server = "";
        private string valPostfach = "";
        private int valPOP3Port = 0;
        private bool valPOP3TLS = false;
        private string valPOP3Username = "";
        private string valPOP3Password = "";
        private bool usePOPisSMTP = false;
        private bool valPOP3TestOK = false;
        private bool valPOP3SnapshotTestOK = false;   // the test flag of the values in the snapshot
        /// <summary>
        /// EWS values captured by getEWSSettings at Load and before each EWS test.
        /// </summary>
        private string valServiceUrl = "";
        private bool valTLS12 = false;
        private bool valTLS13 = false;
        private bool valIgnoreCertError = false;
        private bool valEWSSubscription = false;
        /// <summary>
        /// Set only by the EWS branch of btnPOP3Test_Click and read by setPOP3Checktext while EWS
        /// is selected; setValues does not store it.
        /// </summary>
        private bool valEWSTestOK = false;
        /// <summary>
        /// Stays false while Load fills the controls. Every TextChanged event raised during loading
        /// reaches a Compare method that checks this flag first, so the flags loaded from
        /// scSettings are not cleared before the snapshot is taken.
        /// </summary>
        private bool FormLoaded = false;
        /// <summary>
        /// Limits the life of the subscription set up by an EWS test to 20000 ms, that is 20 s;
        /// Elapsed runs SubscriptionTimespanEnd.
        /// </summary>
        System.Timers.Timer SubscriptionTimer = new System.Timers.Timer(20000);

        /// <summary>
        /// One cl_Mail instance lives as long as the form, so the subscription and handler set up
        /// by an EWS test can still be reached by the timer handler and the new-mail handler.
        /// </summary>
        cl_Mail email = new cl_Mail();
        public FormNotification()
        {
            InitializeComponent();

            // Ascending NoID puts the placeholder row with NoID 0, added in Load, at the top of
            // the grid.
            tbl_NotificationBindingSource.Sort = "NoID asc";

            // A negative default is turned into 0, the placeholder row, so CellFormatting has a
            // row to mark as the default.
            if (scSettings.DefaultNotification < 0)
            {
                scSettings.DefaultNotification = 0;
            }

            // This handler tints the placeholder row and also supplies the text of the unbound
            // "Standard" column.
            this.dgvNotification.CellFormatting += evtNotificationDataGridView_CellFormatting;

            this.btnAddRecipient.BackColor = StandardColor.AddRow;
            this.btnChange.BackColor = StandardColor.ChangeRow;
            this.btnDeleteRecipient.BackColor = StandardColor.DeleteRow;

            clExtensions.Underline(lblAbsenderADresse, scSettings.ColorUnderline);
            clExtensions.Underline(lblPort, scSettings.ColorUnderline);
            clExtensions.Underline(lblSMTPServer, scSettings.ColorUnderline);
            clExtensions.Underline(lblSSL, scSettings.ColorUnderline);
            clExtensions.Underline(lblUsername, scSettings.ColorUnderline);
            clExtensions.Underline(lblPassword, scSettings.ColorUnderline);

            clExtensions.Underline(lblTitleServerPOP3, scSettings.ColorUnderline);
            clExtensions.Underline(lblPOP3Server, scSettings.ColorUnderline);
            clExtensions.Underline(lblPOP3Port, scSettings.ColorUnderline);
            clExtensions.Underline(lblPOP3TLS, scSettings.ColorUnderline);
            clExtensions.Underline(lblPOP3Port, scSettings.ColorUnderline);
            clExtensions.Underline(lblPOP3Username, scSettings.ColorUnderline);
            clExtensions.Underline(lblPOP3Password, scSettings.ColorUnderline);
            clExtensions.Underline(lblPOP3Mailaddress, scSettings.ColorUnderline);

            // All boxes start unchecked; Load then applies the saved values through
            // clExtensions.setValue.
            clExtensions.asCheckBox(lblcbUseTLS, false);
            clExtensions.asCheckBox(lblcbPOP3isSMTP, false);
            clExtensions.asCheckBox(lblcbTLS12, false);
            clExtensions.asCheckBox(lblcbTLS13, false);
            clExtensions.asCheckBox(lblcbIgnoreCertificateError, false);
            clExtensions.asCheckBox(lblcbEWSPULL, false);

            scStyle.setStyle(tabControl1, 180, 30);
            scStyle.setDataGridViewHeaderStyle(dgvNotification);

            clExtensions.Underline(lblTitleServer, Color.DarkGray);
            clExtensions.Underline(lblTitleReciever, Color.DarkGray);

            clExtensions.asCheckBox(lblcbSSL, false);
            clExtensions.asCheckBox(lblcbUseDefaultCredentials, false);
            clExtensions.asCheckBox(lblCBNotification, false);
            btnOK.BackColor = StandardColor.ButtonGreen;
        }

        private void FormNotification_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);
            // The designer sets ClearBeforeFill to true, so Fill replaces the table. The
            // placeholder row therefore has to be added after it.
            tbl_NotificationTableAdapter.Fill(nodeWatchDataSet.tbl_Notification);

            // In-memory row with NoID 0 that stands for "send nothing". Handlers refuse to edit or
            // delete it, and btnTest_Click refuses to test it by requiring NoID > 0.
            DataRow dr = nodeWatchDataSet.tbl_Notification.NewRow();
            dr["NoID"] = 0;
            dr["Recipient"] = "Aus";
            dr["EMailAddress"] = "Keine Benachrichtigung senden";
            dr["Subject"] = "";
            nodeWatchDataSet.tbl_Notification.Rows.Add(dr);

            clExtensions.setValue(lblCBNotification, scSettings.NotificationActive);

            // SMTP
            txtSMTPServer.Text = scSettings.SMTPServer.ToString();
            txtSMTPBenutzername.Text = scSettings.SMTPBenutzername.ToString();
            try
            {
                // If decryption throws, the box keeps the empty text the designer gave it.
                txtSMTPPasswort.Text = clEncryption.DecryptString(scSettings.SMTPPasswort.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch
            {
                //Ist leer
            }

            // Values above the control's maximum of 600 are replaced by 60. For example, a stored
            // 900 shows as 60 and a stored 120 shows as 120.
            numDelayTime.Value = scSettings.SMTPDelayTime > 600 ? 60 : scSettings.SMTPDelayTime;
            // An empty or null stored sender defaults to UserName@Domain from environmentInfo.
            if (scSettings.SMTPMailFrom == null || scSettings.SMTPMailFrom == string.Empty)
            {
                txtMailFrom.Text = environmentInfo.UserName + "@" + environmentInfo.Domain;
            }
            else
            {
                txtMailFrom.Text = scSettings.SMTPMailFrom;
            }
            clExtensions.setValue(lblcbUseDefaultCredentials, scSettings.SMTPDefaultCredentials);
            clExtensions.setValue(lblcbSSL, scSettings.SMTPSSL);
            // After the SSL box, as with POP3: its change resets the port through lblcbSSL_TextChanged.
            txtSMTPPort.Value = scSettings.SMTPPort;

            clExtensions.setValue(lblcbSendOnStateChanged, scSettings.NotifySendOnStateChanged);

            setAuthentication();

            valSMTPTestOK = scSettings.SMTPTestOK;

            // POP
            clExtensions.setValue(lblcbPOP3isSMTP, scSettings.POP3isSMTPServer);
            txtPOP3Server.Text = scSettings.POP3Server;
            clExtensions.setValue(lblcbUseTLS, scSettings.POP3TLS);
            // Set after the TLS box for the same reason as the SMTP port. If setting the box
            // changes its text, lblcbUseTLS_TextChanged writes 995 or 110 into the port, and
            // assigning the saved port afterwards restores the stored value.
            numPOP3Port.Value = scSettings.POP3Port;

            txtPOP3User.Text = scSettings.POP3Username;
            try
            {
                txtPOP3Password.Text = clEncryption.DecryptString(scSettings.POP3Password.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch
            {
                //Ist leer
            }
            txtPOP3Mailaddress.Text = scSettings.POP3Mailaddress;
            // Stored intervals below 30, the control's minimum, are raised to 30.
            numPOP3Intervall.Value = scSettings.POP3Intervall < 30 ? 30 : scSettings.POP3Intervall;

            valPOP3TestOK = scSettings.POP3TestOK;

            // When "same as SMTP server" is ticked, this copies the SMTP server over the POP3
            // server just loaded and locks the box.
            SetPOP3isSMTPServer();

            // Checking one radio button unchecks the other, which raises rbPOP3.CheckedChanged.
            // checkRBOption is still called below for the case where nothing changed.
            if (scSettings.EWS)
            {
                rbEWS.Checked = true;
            }
            else
            {
                rbPOP3.Checked = true;
            }

            txtEWSURL.Text = scSettings.EWSURL;
            clExtensions.setValue(lblcbTLS12, scSettings.EWSTLS12);
            clExtensions.setValue(lblcbTLS13, scSettings.EWSTLS13);
            clExtensions.setValue(lblcbIgnoreCertificateError, scSettings.EWSIgnoreCertError);
            clExtensions.setValue(lblcbEWSPULL, scSettings.EWSSubscription);

            checkRBOption();

            // Everything above runs with the Compare methods switched off. Only from here on do
            // field changes affect the test flags.
            FormLoaded = true;

            // The snapshot is taken after all controls hold their loaded values, so an untouched
            // form compares equal and keeps the saved flags.
            getSMTPSettings();
            getPOP3Settings();
            getEWSSettings();
            // The snapshot flags start as the saved flags. Returning to the snapshot values later
            // restores these.
            valSMTPSnapshotTestOK = valSMTPTestOK;
            valPOP3SnapshotTestOK = valPOP3TestOK;

            // Runs the full field checks at opening, including the TCP port probes, so problems
            // are already marked red when the form appears.
            CheckSMTPFields();
            CheckPOP3Fields();

            setSNMPChecktext();
            setPOP3Checktext();
        }

        /// <summary>
        /// Shows the receive-side notice only while notifications are active. Its colour follows
        /// the flag of the selected mode.
        /// </summary>
        private void setPOP3Checktext()
        {
            if (clExtensions.getValue(lblCBNotification))
            {
                lblPOP3Result.Visible = true;

                // Hinweis
                if (valPOP3TestOK == true && rbPOP3.Checked == true || valEWSTestOK == true && rbEWS.Checked == true)
                {
                    lblPOP3Result.Visible = true;
                    lblPOP3Result.Text = "Postfachzugriff erfolgreich getestet!";
                    lblPOP3Result.ForeColor = Color.DarkGreen;
                }
                else
                {
                    lblPOP3Result.Visible = true;
                    lblPOP3Result.Text = "Die aktuellen Postfachzugriffseinstellungen wurden noch nicht erfolgreich getestet!";
                    lblPOP3Result.ForeColor = Color.Red;
                }
            }
            else
            {
                lblPOP3Result.Visible = false;
            }
        }

        /// <summary>
        /// Anzeige des Textes oberhalb des OK Buttons wenn das Häkchen bei "Aktiv" gesetzt ist. Bezieht sich nur auf SMTP
        /// </summary>
        private void setSNMPChecktext()
        {
            if (clExtensions.getValue(lblCBNotification))
            {
                lblResult.Visible = true;
                // Also makes the receive-side label visible. It keeps whatever text
                // setPOP3Checktext last gave it.
                lblPOP3Result.Visible = true;

                // Hinweis
                if (valSMTPTestOK == true)
                {
                    lblResult.Visible = true;
                    lblResult.Text = "Benachrichtigungseinstellungen erfolgreich getestet!";
                    lblResult.ForeColor = Color.DarkGreen;
                }
                else
                {
                    lblResult.Visible = true;
                    lblResult.Text = "Die aktuellen Benachrichtigungseinstellungen wurden nicht erfolgreich getestet!";
                    lblResult.ForeColor = Color.Red;
                }
            }
            else
            {
                lblResult.Visible = false;
            }
        }

        /// <summary>
        /// Copies every control into scSettings without saving; btnSet_Click saves afterwards. The
        /// test flags are stored alongside, so the next Load restores them.
        /// </summary>
        private void setValues()
        {
            //SMTP
            scSettings.SMTPServer = txtSMTPServer.Text;
            // The port spinner holds a decimal. Its text, for example "587", is parsed back to an
            // int.
            scSettings.SMTPPort = int.Parse(txtSMTPPort.Value.ToString());
            scSettings.SMTPBenutzername = txtSMTPBenutzername.Text;
            try
            {
                // If encryption throws, the previously stored password stays in scSettings
                // unchanged.
                scSettings.SMTPPasswort = clEncryption.EncryptString(txtSMTPPasswort.Text, "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch
            {
                //Ist leer
            }
            scSettings.SMTPMailFrom = txtMailFrom.Text;
            scSettings.SMTPDelayTime = (int)numDelayTime.Value;
            scSettings.SMTPDefaultCredentials = clExtensions.getValue(lblcbUseDefaultCredentials);
            scSettings.SMTPSSL = clExtensions.getValue(lblcbSSL);
            scSettings.SMTPTestOK = valSMTPTestOK;
            scSettings.NotifySendOnStateChanged = clExtensions.getValue(lblcbSendOnStateChanged);

            //POP
            scSettings.POP3isSMTPServer = clExtensions.getValue(lblcbPOP3isSMTP);
            scSettings.POP3Server = txtPOP3Server.Text;
            scSettings.POP3TLS = clExtensions.getValue(lblcbUseTLS);
            scSettings.POP3Port = (int)numPOP3Port.Value;
            scSettings.POP3Username = txtPOP3User.Text;
            try
            {
                scSettings.POP3Password = clEncryption.EncryptString(txtPOP3Password.Text, "ENCRYPTION_KEY_PLACEHOLDER");
            }
            catch
            {
                //Ist leer
            }
            scSettings.POP3Mailaddress = txtPOP3Mailaddress.Text;
            // Mirrors the clamp in Load, so a stored interval is never below 30.
            scSettings.POP3Intervall = numPOP3Intervall.Value < 30 ? 30 : (int)numPOP3Intervall.Value;
            scSettings.POP3TestOK = valPOP3TestOK;

            //EWS
            if (rbEWS.Checked)
            {
                scSettings.EWS = true;
            }
            else
            {
                scSettings.EWS = false;
            }

            scSettings.EWSURL = txtEWSURL.Text;
            scSettings.EWSTLS12 = clExtensions.getValue(lblcbTLS12);
            scSettings.EWSTLS13 = clExtensions.getValue(lblcbTLS13);
            scSettings.EWSIgnoreCertError = clExtensions.getValue(lblcbIgnoreCertificateError);
            scSettings.EWSSubscription = clExtensions.getValue(lblcbEWSPULL);

            scSettings.NotificationActive = clExtensions.getValue(lblCBNotification);
        }

        /// <summary>
        /// Takes the SMTP snapshot from the current fields. Callers rely on it running before
        /// SMTPSendMail, which reads only these fields.
        /// </summary>
        private void getSMTPSettings()
        {
            valSMTPServer = txtSMTPServer.Text;
            valSMTPSender = txtMailFrom.Text;
            valSMTPPort = int.Parse(txtSMTPPort.Value.ToString());
            valSSL = clExtensions.getValue(lblcbSSL);
            // The "own credentials" box value is kept as valSMTPIndividualCredentials and later
            // passed to SendMail.UseDefaultCredentials.
            valSMTPIndividualCredentials = clExtensions.getValue(lblcbUseDefaultCredentials);
            valSMTPUsername = txtSMTPBenutzername.Text;
            valSMTPPassword = txtSMTPPasswort.Text;
        }
        private void getPOP3Settings()
        {
            valPOP3Server = txtPOP3Server.Text;
            valPostfach = txtPOP3Mailaddress.Text;
            valPOP3Port = (int)numPOP3Port.Value;
            valPOP3TLS = clExtensions.getValue(lblcbUseTLS);
            usePOPisSMTP = clExtensions.getValue(lblcbPOP3isSMTP);
            valPOP3Username = txtPOP3User.Text;
            valPOP3Password = txtPOP3Password.Text;
        }

        /// <summary>
        /// Refreshes the shared credential snapshot together with the EWS-only values, because both
        /// receive modes read the user and password boxes.
        /// </summary>
        private void getEWSSettings()
        {
            valPOP3TLS = clExtensions.getValue(lblcbUseTLS);
            valPOP3Username = txtPOP3User.Text;
            valPOP3Password = txtPOP3Password.Text;
            valServiceUrl = txtEWSURL.Text;
            valTLS12 = clExtensions.getValue(lblcbTLS12);
            valTLS13 = clExtensions.getValue(lblcbTLS13);
            valIgnoreCertError = clExtensions.getValue(lblcbIgnoreCertificateError);
            valEWSSubscription = clExtensions.getValue(lblcbEWSPULL);
        }

        /// <summary>
        /// Decides whether the POP3 test flag still holds. Fields equal to the snapshot (the values
        /// loaded or last tested) get that snapshot's flag; fields that differ from it keep the
        /// saved flag only when they equal the saved settings. Server, mailbox and user compare case-insensitively
        /// after trimming; the password compares exactly.
        /// </summary>
        private void ComparePOP3Settings()
        {
            try
            {
                // Before Load finishes this does nothing except refresh the notice in finally.
                if (FormLoaded == true)
                {
                    // Only the field side is trimmed. For example, a snapshot of "pop.example" and
                    // a field of "POP.example " both become "POP.EXAMPLE" and count as equal. The
                    // port is read back through its text, as in setValues.
                    if (valPOP3Server.ToUpper() != txtPOP3Server.Text.ToUpper().Trim() ||
                        valPostfach.ToUpper() != txtPOP3Mailaddress.Text.ToUpper().Trim() ||
                        valPOP3Port != int.Parse(numPOP3Port.Value.ToString()) ||
                        valPOP3TLS != clExtensions.getValue(lblcbUseTLS) ||
                        valPOP3Username.ToUpper() !=
                           txtPOP3User.Text.ToUpper().TrimStart(Array.Empty<char>()).TrimEnd(Array.Empty<char>()) ||
                        valPOP3Password != txtPOP3Password.Text)
                    {
                        // The saved password is stored encrypted, so the field is encrypted the
                        // same way before the two are compared.
                        if (scSettings.POP3Server.ToUpper() != txtPOP3Server.Text.ToUpper().Trim() ||
                            scSettings.POP3Mailaddress.ToUpper() != txtPOP3Mailaddress.Text.ToUpper().Trim() ||
                            scSettings.POP3Port != int.Parse(numPOP3Port.Value.ToString()) ||
                            scSettings.POP3TLS != clExtensions.getValue(lblcbUseTLS) ||
                            scSettings.POP3Username.ToUpper() !=
                            txtPOP3User.Text.ToUpper().TrimStart(Array.Empty<char>()).TrimEnd(Array.Empty<char>()) ||
                            scSettings.POP3Password != clEncryption.EncryptString(txtPOP3Password.Text, "ENCRYPTION_KEY_PLACEHOLDER"))
                        {
                            valPOP3TestOK = false;
                            // Resets the colour of btnTest, the send-test button, whenever the
                            // fields match neither the snapshot nor the saved settings.
                            btnTest.BackColor = SystemColors.Control;
                        }
                        else
                        {
                            valPOP3TestOK = scSettings.POP3TestOK;
                        }
                    }
                    else
                    {
                        valPOP3TestOK = valPOP3SnapshotTestOK;
                    }
                }
            }
            catch
            {
                // Any exception in the comparisons, for example from a null saved value, clears
                // the POP3 flag.
                valPOP3TestOK = false;
            }
            finally
            {
                // Runs on every path, including before Load finishes, so the notice always
                // reflects the current flag.
                setPOP3Checktext();
            }
        }

        /// <summary>
        /// Prüft, ob die eingestellten Parameter identisch mit den im Speicher abgelegten sind.
        /// Nur wenn die getesteten Werte im Form mit denen im Speicher identisch sind, kann die Benachrichtigungsoption aktiviert werden
        /// </summary>
        private void CompareSNMPSettings()
        {
            // Unlike the POP3 comparison there is no try block, and the notice is refreshed only
            // after Load finishes.
            if (FormLoaded == true)
            {
                // Against the snapshot, even the password compares case-insensitively. For
                // example, "Secret" and "SECRET" count as equal here, while the saved-settings
                // check below compares encrypted text.
                if (valSMTPServer.ToUpper() != txtSMTPServer.Text.ToUpper().Trim() ||
                    valSMTPSender.ToUpper() != txtMailFrom.Text.ToUpper().Trim() ||
                    valSMTPPort != int.Parse(txtSMTPPort.Value.ToString()) ||
                    valSSL != clExtensions.getValue(lblcbSSL) ||
                    valSMTPIndividualCredentials != clExtensions.getValue(lblcbUseDefaultCredentials) ||
                    valSMTPUsername.ToUpper() !=
                       txtSMTPBenutzername.Text.ToUpper().TrimStart(Array.Empty<char>()).TrimEnd(Array.Empty<char>()) ||
                    valSMTPPassword.ToUpper() != txtSMTPPasswort.Text.ToUpper())
                {
                    // The flag assigned in this branch is overwritten right after it. What remains
                    // is the reset of btnTest's colour when the fields also differ from the saved
                    // settings.
                    if (scSettings.SMTPServer.ToUpper() != txtSMTPServer.Text.ToUpper().Trim() ||
                        scSettings.SMTPMailFrom.ToUpper() != txtMailFrom.Text.ToUpper().Trim() ||
                        scSettings.SMTPPort != int.Parse(txtSMTPPort.Value.ToString()) ||
                        scSettings.SMTPSSL != clExtensions.getValue(lblcbSSL) ||
                        scSettings.SMTPDefaultCredentials != clExtensions.getValue(lblcbUseDefaultCredentials) ||
                        scSettings.SMTPBenutzername.ToUpper() !=
                        txtSMTPBenutzername.Text.ToUpper().TrimStart(Array.Empty<char>()).TrimEnd(Array.Empty<char>()) ||
                        scSettings.SMTPPasswort != clEncryption.EncryptString(txtSMTPPasswort.Text, "ENCRYPTION_KEY_PLACEHOLDER"))
                    {
                        valSMTPTestOK = false;
                        btnTest.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        valSMTPTestOK = true;
                    }

                    // Any difference from the snapshot clears the SMTP flag, even when the fields
                    // equal the saved settings. Back at the snapshot's values, its flag returns.
                    valSMTPTestOK = false;
                }
                else
                {
                    // Back at the snapshot values, the snapshot flag returns. This is the flag set
                    // by the last test, or loaded from scSettings if nothing has been tested yet.
                    valSMTPTestOK = valSMTPSnapshotTestOK;
                }

                setSNMPChecktext();
            }
        }

        /// <summary>
        /// Marks each bad SMTP field red with a hint and returns true only if all checks pass.
        /// Later checks still run after a failure, so every problem shows at once.
        /// </summary>
        private bool CheckSMTPFields()
       {
            bool valid = true;

            if (txtSMTPServer.Text == string.Empty)
            {
                txtSMTPServer.BackColor = NodeBackColor.LightRed;
                lblHSMTPServer.Visible = true;
                lblHSMTPServer.Text = "◄ Sie müssen die Adresse eines Mail-Servers eintragen";
                valid = false;
            }
            else if (isValidIP.check(txtSMTPServer.Text) == false)
            {
                txtSMTPServer.BackColor = NodeBackColor.LightRed;
                lblHSMTPServer.Visible = true;
                lblHSMTPServer.Text = "◄ Der Wert ist keine gültige IP-Adresse oder DNS-Name!";
                valid = false;
            }
            else
            {
                txtSMTPServer.BackColor = SystemColors.Info;
                lblHSMTPServer.Visible = false;
            }

            // The port is checked only when the server passed, because probing needs a usable
            // host. A zero port is reported without a probe.
            if (valid == true)
            {
                if (txtSMTPPort.Value == decimal.Zero)
                {
                    txtSMTPPort.BackColor = NodeBackColor.LightRed;
                    lblHSMTPPort.Visible = true;
                    lblHSMTPPort.Text = "◄ Sie müssen einen gültigen Port eintragen!";
                    valid = false;
                }
                else if (TestPort.Scan(txtSMTPServer.Text, (int)txtSMTPPort.Value, System.Net.Sockets.ProtocolType.Tcp) == false)
                {
                    txtSMTPPort.BackColor = NodeBackColor.LightRed;
                    lblHSMTPPort.Visible = true;
                    lblHSMTPPort.Text = "◄ Der eingetragene Port ist nicht erreichbar!";
                    valid = false;
                }
                else
                {
                    txtSMTPPort.BackColor = SystemColors.Info;
                    lblHSMTPPort.Visible = false;
                }
            }

            // The sender address is checked regardless of the server result.
            if (sendEmail.checkMailAddress(txtMailFrom.Text) == false)
            {
                txtMailFrom.BackColor = NodeBackColor.LightRed;
                lblHMailFrom.Visible = true;
                lblHMailFrom.Text = "◄ Das ist keine gültige Email-Adresse!";
                valid = false;
            }
            else
            {
                txtMailFrom.BackColor = SystemColors.Info;
                lblHMailFrom.Visible = false;
            }

            // The credential check only acts while "own credentials" is ticked; otherwise it
            // returns true.
            if (checkAuthenticationFields() == false)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Handler of btnOK. Its DialogResult is Cancel, so when the form is shown as a modal
        /// dialog the same click also closes it.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            setValues();
            // The combined flag is true only when both the SMTP and the POP3 tests hold; & on
            // booleans evaluates both sides.
            scSettings.SMTPandPOP3TestOK = scSettings.SMTPTestOK & scSettings.POP3TestOK;  // wenn beide Tests stimmen.
            scSettings.Save();
        }

        /// <summary>
        /// Sends a test mail to the selected recipient and records the outcome as the SMTP flag and
        /// snapshot flag.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // NoID > 0 excludes the placeholder row. A missing current row throws when its
                // cell is read, and the catch below then clears the flag.
                if (CheckSMTPFields() == true && (int)dgvNotification.CurrentRow.Cells[0].Value > 0)
                {
                    if (tbl_NotificationBindingSource.Count > 0)
                    {
                        // The snapshot is refreshed before sending, so it always describes exactly
                        // the values that were tested.
                        getSMTPSettings();
                        if (SMTPSendMail())
                        {
                            btnTest.BackColor = Color.LightGreen;
                            valSMTPTestOK = true;
                        }
                        else
                        {
                            btnTest.BackColor = Color.LightCoral;
                            valSMTPTestOK = false;
                        }
                    }
                    else
                    {
                        valSMTPTestOK = false;
                        MessageBox.Show("Für den Empfänger \"AUS - Keine Benachrichtigung\" kann kein Test durchgeführt werden, da es an keinen Empfänger adressiert werden kann!", "Testen nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
            catch (Exception)
            {
                // Any exception during checks or sending counts as a failed test.
                valSMTPTestOK = false;
            }
            finally
            {
                // Runs even when the field checks failed. The snapshot flag then takes the
                // unchanged current flag, so later comparisons return to it.
                valSMTPSnapshotTestOK = valSMTPTestOK;
                setSNMPChecktext();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a SendMail from the SMTP snapshot fields and the selected recipient row and
        /// returns whether Send reported success. Every exception becomes false.
        /// </summary>
        private bool SMTPSendMail()
        {
            SendMail testMail = new SendMail();
            try
            {
                testMail.Absender = valSMTPSender;
                testMail.Empfänger = dgvNotification.CurrentRow.Cells[dgvNotification.Columns["dgvEmail"].Index].Value.ToString().Split(';').ToList();
                testMail.Betreff = "NodeWatch Testbenachrichtigung";
                testMail.Nachricht = "NodeWatch Testbenachrichtigung";
                testMail.Servername = valSMTPServer;
                testMail.Port = valSMTPPort.ToString();
                testMail.Username = valSMTPUsername;
                testMail.Passwort = valSMTPPassword;
                testMail.SSL = valSSL;
                testMail.UseDefaultCredentials = valSMTPIndividualCredentials;


                if (testMail.Send())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Dispose runs on every path, including after an exception.
                testMail.Dispose();
                testMail = null;
            }
        }

        /// <summary>
        /// Opens the detail dialog for the selected recipient. After OK, it swaps the edited row in
        /// from the database and selects it again. The placeholder row cannot be edited.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            int NoID = -1;
            if (tbl_NotificationBindingSource.Count > 0)
            {
                NoID = (int)((DataRowView)tbl_NotificationBindingSource.Current)["NoID"];
                if (NoID == 0)
                {
                    MessageBox.Show("Der Standardeintrag zur Deaktivierung der Benachrichtigung kann nicht geändert werden!", "Löschen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                FormNotificationDetail menu = new FormNotificationDetail();
                // NoID is passed by ref, and the value it holds afterwards is the id that gets
                // reloaded.
                menu.EditRecipient(ref NoID);
                if (menu.DialogResult == DialogResult.OK)
                {
                    // The old row is removed from the view, and only the edited row is read back
                    // by id.
                    tbl_NotificationBindingSource.RemoveCurrent();
                    // Appending instead of clearing keeps every other row, including the in-memory
                    // placeholder that Fill would remove.
                    tbl_NotificationTableAdapter.ClearBeforeFill = false;
                    tbl_NotificationTableAdapter.FillByNoID(nodeWatchDataSet.tbl_Notification, NoID);

                    // Rows are sorted by NoID, so the reloaded row lands in sorted position and is
                    // found by matching its id.
                    foreach (DataGridViewRow row in dgvNotification.Rows)
                    {
                        if ((int)row.Cells["dgvNoID"].Value == NoID)
                        {
                            row.Selected = true;
                            break;
                        }
                    }
                }
                menu.Close();
                menu.Dispose();
            }
        }

        /// <summary>
        /// Opens the detail dialog with NoID -1. After OK, it appends the row whose id the dialog
        /// returned through the ref argument, without clearing the table.
        /// </summary>
        private void btnAddRecipient_Click(object sender, EventArgs e)
        {
            int NoID = -1;

            FormNotificationDetail Recipient = new FormNotificationDetail();
            Recipient.EditRecipient(ref NoID);
            if (Recipient.DialogResult == DialogResult.OK)
            {
                tbl_NotificationTableAdapter.ClearBeforeFill = false;
                tbl_NotificationTableAdapter.FillByNoID(nodeWatchDataSet.tbl_Notification, NoID);
            }
            Recipient.Close();
            Recipient.Dispose();
        }

        /// <summary>
        /// Deletes the selected recipient only if it is not the placeholder, not used by any node
        /// or as the AD recipient, and not the default. Each refusal shows a message and returns.
        /// </summary>
        private void btnDeleteRecipient_Click(object sender, EventArgs e)
        {
            int NoID = -1;
            if (tbl_NotificationBindingSource.Count > 0)
            {
                NoID = (int)((DataRowView)tbl_NotificationBindingSource.Current)["NoID"];
                if (NoID == 0)
                {
                    MessageBox.Show("Der Standardeintrag zur Daktivierung der Benachrichtigung kann nicht gelöscht werden!", "Löschen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Uses are counted as nodes referencing the id, plus one if it is the AD
                // notification recipient. For example, 2 nodes plus the AD setting gives 3, and
                // deletion is refused.
                int tmp = tbl_NotificationTableAdapter.CountNodesByNoID(NoID).Value;
                if (scSettings.ADNotificationRecipient == NoID)
                {
                    tmp++;
                }
                if (tmp > 0)
                {
                    MessageBox.Show("Diese Anmeldeinformation wird derzeit noch " + tmp.ToString() + " mal verwendet!", "Löschen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    if (NoID == scSettings.DefaultNotification)
                    {
                        MessageBox.Show("Die Standareintrag kann nicht gelöscht werden. Setzen Sie einen anderen Eintrag als Standard, damit Sie diesen Eintrag löschen können!", "Löschen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The database row is deleted first, then sendEmail's copy of the table is
                    // refreshed, and only then is the row removed from the view.
                    this.tbl_NotificationTableAdapter.DeleteByNoID(NoID);
                    sendEmail.refreshNotificationTable();
                    tbl_NotificationBindingSource.RemoveCurrent();

                    // After removal the first row, the placeholder under the NoID sort, is
                    // selected.
                    DataGridViewRowSelect.selectRow(dgvNotification, 0);
                }
            }
        }

        // Einfärben des Eintrags "Aus" und Markierung des Standardempfängers
        private void evtNotificationDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every cell as the grid paints. The row tint depends on the first cell, the
            // NoID.
            DataGridView dgv = dgvNotification;

            if (e.RowIndex >= 0)
            {
                DataGridViewCell col1 = dgv.Rows[e.RowIndex].Cells[0];
                // The placeholder row with NoID 0 is tinted; every other row is painted white.
                if (col1.Value.ToString() == "0")
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LemonChiffon;
                }
                else
                {
                    dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
                }
            }

            // Ist der Standard eingetragen?
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                if (dgv.Rows[e.RowIndex].Cells["dgvNoID"].Value.ToString() == scSettings.DefaultNotification.ToString())
                {
                    e.Value = "X";
                    // The default-recipient label is updated as a side effect of painting:
                    // "[Recipient] - Email", red when the default is the placeholder.
                    lblStandardMail.Text = "[" + dgv.Rows[e.RowIndex].Cells["dgvRecipient"].Value.ToString() + "] - " + dgv.Rows[e.RowIndex].Cells["dgvEmail"].Value.ToString();
                    if (scSettings.DefaultNotification == 0)
                    {
                        lblStandardMail.ForeColor = Color.Red;
                    }
                    else
                    {
                        lblStandardMail.ForeColor = SystemColors.HotTrack;
                    }
                }
                else
                {
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Makes the selected row the default recipient, marks it in the grid and updates the
        /// label. The new default is written to scSettings at once but saved only when btnSet_Click
        /// runs.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (dgvNotification.SelectedRows.Count > 0)
            {
                int noid = int.Parse(dgvNotification.SelectedRows[0].Cells[0].Value.ToString());
                foreach (DataGridViewRow row in dgvNotification.Rows)
                {
                    if ((int)row.Cells["dgvNoID"].Value == noid)
                    {
                        // These cell values are replaced on display by CellFormatting, which
                        // derives the mark from scSettings.DefaultNotification.
                        row.Cells["dgvStandard"].Value = "X";
                    }
                    else
                    {
                        row.Cells["dgvStandard"].Value = "";
                    }
                }
                scSettings.DefaultNotification = noid;

                lblStandardMail.Text = "[" + dgvNotification.SelectedRows[0].Cells["dgvRecipient"].Value.ToString() + "] - " + dgvNotification.SelectedRows[0].Cells["dgvEmail"].Value.ToString();
                if (scSettings.DefaultNotification == 0)
                {
                    lblStandardMail.ForeColor = Color.Red;
                }
                else
                {
                    lblStandardMail.ForeColor = SystemColors.HotTrack;
                }
            }
        }

        private void lblcbSendOnStateChanged_Click(object sender, EventArgs e)
        {
            // The box counts as ticked when its text is "X" in any case. A click flips it between
            // "X" and empty.
            if (lblcbSendOnStateChanged.Text.ToUpper() == "X")
            {
                lblcbSendOnStateChanged.Text = "";
            }
            else
            {
                lblcbSendOnStateChanged.Text = "X";
            }
        }

        /// <summary>
        /// Only while "own credentials" is ticked: an empty user name or password turns red with a
        /// hint, and the method returns false.
        /// </summary>
        private bool checkAuthenticationFields()
        {
            bool val = true;
            if (clExtensions.getValue(lblcbUseDefaultCredentials))
            {
                if (txtSMTPBenutzername.Text == string.Empty)
                {
                    txtSMTPBenutzername.BackColor = NodeBackColor.LightRed;
                    lblHSMTPUsername.Text = "◄ Das Feld Benutzername darf nicht leer sein!";
                    lblHSMTPUsername.Visible = true;
                    val = false;
                }
                else
                {
                    txtSMTPBenutzername.BackColor = SystemColors.Window;
                    lblHSMTPUsername.Visible = false;
                }

                if (txtSMTPPasswort.Text == string.Empty)
                {
                    txtSMTPPasswort.BackColor = NodeBackColor.LightRed;
                    lblHSMTPPassword.Text = "◄ Das Feld Passwort darf nicht leer sein!";
                    lblHSMTPPassword.Visible = true;
                    val = false;
                }
                else
                {
                    // A filled password box gets its normal background back. Its hint is hidden by
                    // txtSMTPPasswort_TextChanged, not here.
                    txtSMTPPasswort.BackColor = SystemColors.Window;
                }
            }

            return val;
        }

        /// <summary>
        /// Enables the credential group only while "own credentials" is ticked. When disabled, it
        /// greys the boxes and hides their hints, then runs the credential check.
        /// </summary>
        private void setAuthentication()
        {
            if (clExtensions.getValue(lblcbUseDefaultCredentials))
            {
                gbAuthentication.Enabled = true;
            }
            else
            {
                gbAuthentication.Enabled = false;
                lblHSMTPUsername.Visible = false;
                lblHSMTPPassword.Visible = false;

                txtSMTPBenutzername.BackColor = SystemColors.Control;
                txtSMTPPasswort.BackColor = SystemColors.Control;
            }

            checkAuthenticationFields();
        }

        private void txtSMTPPasswort_TextChanged(object sender, EventArgs e)
        {
            // Hides the hint as soon as text is entered. Showing it again is left to
            // checkAuthenticationFields.
            if (txtSMTPPasswort.Text != string.Empty)
            {
                lblHSMTPPassword.Visible = false;
            }
        }

        private void txtSMTPBenutzername_TextChanged(object sender, EventArgs e)
        {
            // Hides the hint as soon as text is entered. Showing it again is left to
            // checkAuthenticationFields.
            if (txtSMTPBenutzername.Text != string.Empty)
            {
                lblHSMTPUsername.Visible = false;
            }
        }

        private void dgvNotification_DoubleClick(object sender, EventArgs e)
        {
            // The handler ignores its arguments, so passing nulls is enough.
            btnChange_Click(null, null);
        }

        /// <summary>
        /// The SMTP panel can be used only while notifications are active. Switching them off also
        /// clears the SMTP hints and grey backgrounds.
        /// </summary>
        private void lblCBNotification_TextChanged(object sender, EventArgs e)
        {
            if (clExtensions.getValue(lblCBNotification))
            {
                panelNotification.Enabled = true;
            }
            else
            {
                panelNotification.Enabled = false;
                // reset fields
                txtSMTPBenutzername.BackColor = SystemColors.Control;
                txtSMTPPasswort.BackColor = SystemColors.Control;
                lblHSMTPUsername.Visible = false;
                lblHSMTPPassword.Visible = false;
                lblHSMTPPort.Visible = false;
                lblHSMTPSSL.Visible = false;
                lblHMailFrom.Visible = false;
                lblHSMTPServer.Visible = false;
            }
        }

        private void evt_Validated(object sender, EventArgs e)
        {
            // Wired to the Validated events of the SMTP server, port, sender and credential
            // controls.
            CompareSNMPSettings();
        }

        private void evt_POP3Validated(object sender, EventArgs e)
        {
            // Wired to the Validated events of the POP3 server, port, mailbox, user and password
            // controls.
            ComparePOP3Settings();
        }

        private void lblcbUseDefaultCredentials_TextChanged(object sender, EventArgs e)
        {
            // Toggling the credential box first updates the group, then rechecks whether the SMTP
            // flag still holds.
            setAuthentication();
            CompareSNMPSettings();
        }

        /// <summary>
        /// Tests the mailbox with the selected mode. POP3 logs in through MailKit; EWS checks the
        /// settings through cl_Mail, lists mails, and sets up a subscription tested by a mail to
        /// the mailbox itself.
        /// </summary>
        private void btnPOP3Test_Click(object sender, EventArgs ev)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (rbPOP3.Checked)
                {
                    // The field checks include the TCP probe, so an unreachable port fails before
                    // MailKit connects.
                    if (CheckPOP3Fields())
                    {
                        getPOP3Settings();
                        using (MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client())
                        {
                            // Zertifikatfehler werden nur akzeptiert, wenn die Option "Zertifikatfehler ignorieren" gesetzt ist.
                            bool ignoreCertificateError = clExtensions.getValue(lblcbIgnoreCertificateError);
                            // The certificate is accepted when "ignore certificate errors" is
                            // ticked or when validation found no errors.
                            client.ServerCertificateValidationCallback = (s, c, h, e) => ignoreCertificateError || e == System.Net.Security.SslPolicyErrors.None;
                            // SecureSocketOptions.Auto leaves the choice of TLS to MailKit.
                            client.Connect(valPOP3Server, valPOP3Port, MailKit.Security.SecureSocketOptions.Auto);
                            client.Authenticate(valPOP3Username, valPOP3Password);

                            // Downloading the newest message proves read access; the message
                            // itself is not used.
                            if (client.Count > 0)
                            {
                                var txt = client.GetMessage(client.Count - 1);
                            }
                            else
                            {
                                client.Disconnect(true);
                            }
                        }
                        // Reached only if connect, login and retrieval threw nothing; any
                        // exception goes to the catch and clears the flag.
                        valPOP3TestOK = true;
                    }
                    else
                    {
                        valPOP3TestOK = false;
                    }
                }
                else if (rbEWS.Checked)
                {
                    getEWSSettings();

                    email.Password = txtPOP3Password.Text;
                    email.Username = txtPOP3User.Text;
                    email.IgnoreCertificateError = clExtensions.getValue(lblcbIgnoreCertificateError);
                    email.ServiceURL = txtEWSURL.Text;

                    // SystemDefault is zero, so OR-ing yields exactly the ticked versions. For
                    // example, TLS 1.2 alone gives Tls12, and with neither ticked the value stays
                    // SystemDefault.
                    System.Net.SecurityProtocolType protocolType = System.Net.SecurityProtocolType.SystemDefault;
                    if (clExtensions.getValue(lblcbTLS12))
                    {
                        protocolType = protocolType | System.Net.SecurityProtocolType.Tls12;
                    }
                    if (clExtensions.getValue(lblcbTLS13))
                    {
                        protocolType = protocolType | System.Net.SecurityProtocolType.Tls13;
                    }

                    email.ProtocolType = protocolType;
                    if (email.CheckEWSSettings())
                    {
                        valEWSTestOK = true;
                    }
                    else
                    {
                        valEWSTestOK = false;
                    }

                    // Fetched mails are only written to the console, date and subject per line.
                    Microsoft.Exchange.WebServices.Data.EmailMessage[] emails = email.getEmails(true);
                    if (emails != null)
                    {
                        foreach (var emailmessage in emails)
                        {
                            Console.WriteLine(emailmessage.DateTimeCreated.ToShortDateString() + "\t\t" + emailmessage.Subject);
                        }
                    }
                    // Deactivating first means a repeated test does not leave an earlier
                    // subscription running beside the new one.
                    email.DeactivateSubscription();

                    // Abonnement einrichten und daraufhin die Mail verarbeiten.
                    email.ActivateSubscription();
                    // The handler is attached only while none is registered, so repeated tests do
                    // not deliver each mail twice.
                    if (email.getRegisteredEvents() == 0)
                    {
                        email.OnNewMailIncomming += OnNewMail_Incomming;
                    }
                    // Enabling the timer starts the 20 s window; the Elapsed handler is attached
                    // in the same step.
                    if (!SubscriptionTimer.Enabled)
                    {
                        SubscriptionTimer.Elapsed += SubscriptionTimespanEnd;
                        SubscriptionTimer.Enabled = true;
                    }

                    //Testmail an sich selbst senden, um Abonnement für selbst versendete E-Mails prüfen zu können.
                    email.TestSubscription(txtPOP3Mailaddress.Text);
                }
            }
            catch (Exception)
            {
                // The catch clears only the flag of the mode that was being tested.
                if (rbPOP3.Checked)
                {
                    valPOP3TestOK = false;
                }
                else if (rbEWS.Checked)
                {
                    valEWSTestOK = false;
                }
            }
            finally
            {
                // The POP3 snapshot flag follows the POP3 flag in both modes; the EWS result
                // exists only in valEWSTestOK.
                valPOP3SnapshotTestOK = valPOP3TestOK;
                Cursor = Cursors.Default;
                setPOP3Checktext();
            }
        }

        /// <summary>
        /// Ends the subscription window. System.Timers.Timer raises Elapsed on a pool thread, and
        /// this handler touches no controls.
        /// </summary>
        private void SubscriptionTimespanEnd(object sender, EventArgs e)
        {
            //Timer anhalten, sonst feuert das Event nochmal
            SubscriptionTimer.Stop();

            // Unhooks and deactivates only if a handler is still registered, that is, if no new
            // mail arrived first.
            if (email.getRegisteredEvents() > 0)
            {
                //Eventhandler ausspannen
                email.OnNewMailIncomming -= OnNewMail_Incomming;
                //Abonnement deaktivieren
                email.DeactivateSubscription();
            }
            Console.WriteLine("Timer abgelaufen, Ressourcen werden bereinigt");
        }

        /// <summary>
        /// The first new mail after a test stops the timer and unhooks this handler; unlike the
        /// timeout path, the subscription is not deactivated here.
        /// </summary>
        private void OnNewMail_Incomming(object sender, MailEventArgs e)
        {
            //Timer anhalten, sonst feuert das Event nochmal
            SubscriptionTimer.Stop();

            if (email.getRegisteredEvents() > 0)
            {//Eventhandler ausspannen
                email.OnNewMailIncomming -= OnNewMail_Incomming;
            }
        }

        /// <summary>
        /// Same pattern as CheckSMTPFields for the POP3 server, port and mailbox address. It
        /// returns true only if all pass.
        /// </summary>
        private bool CheckPOP3Fields()
        {
            bool valid = true;

            if (txtPOP3Server.Text == string.Empty)
            {
                txtPOP3Server.BackColor = NodeBackColor.LightRed;
                lblHPOP3Server.Visible = true;
                lblHPOP3Server.Text = "◄ Sie müssen die Adresse eines Mail-Servers eintragen";
                valid = false;
            }
            else if (isValidIP.check(txtPOP3Server.Text) == false)
            {
                txtPOP3Server.BackColor = NodeBackColor.LightRed;
                lblHPOP3Server.Visible = true;
                lblHPOP3Server.Text = "◄ Der Wert ist keine gültige IP-Adresse oder DNS-Name!";
                valid = false;
            }
            else
            {
                txtPOP3Server.BackColor = SystemColors.Info;
                lblHPOP3Server.Visible = false;
            }

            if (valid == true)
            {
                if (numPOP3Port.Value == decimal.Zero)
                {
                    numPOP3Port.BackColor = NodeBackColor.LightRed;
                    lblHPOP3Port.Visible = true;
                    lblHPOP3Port.Text = "◄ Sie müssen einen gültigen Port eintragen!";
                    valid = false;
                }
                else if (TestPort.Scan(txtPOP3Server.Text, (int)numPOP3Port.Value, System.Net.Sockets.ProtocolType.Tcp) == false)
                {
                    numPOP3Port.BackColor = NodeBackColor.LightRed;
                    lblHPOP3Port.Visible = true;
                    lblHPOP3Port.Text = "◄ Der eingetragene Port ist nicht erreichbar!";
                    valid = false;
                }
                else
                {
                    numPOP3Port.BackColor = SystemColors.Info;
                    lblHPOP3Port.Visible = false;
                }
            }

            if (sendEmail.checkMailAddress(txtPOP3Mailaddress.Text) == false)
            {
                txtPOP3Mailaddress.BackColor = NodeBackColor.LightRed;
                lblHPOP3Mailaddress.Visible = true;
                lblHPOP3Mailaddress.Text = "◄ Das ist keine gültige Email-Adresse!";
                valid = false;
            }
            else
            {
                txtPOP3Mailaddress.BackColor = SystemColors.Info;
                lblHPOP3Mailaddress.Visible = false;
            }

            // checkAuthenticationFields inspects the SMTP credential boxes, so the result also
            // depends on the SMTP "own credentials" setting.
            if (checkAuthenticationFields() == false)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Ticking TLS sets port 995 and clearing it sets 110, then the POP3 flag is rechecked. A
        /// custom port is therefore overwritten on every toggle.
        /// </summary>
        private void lblcbUseTLS_TextChanged(object sender, EventArgs e)
        {
            if (clExtensions.getValue(lblcbUseTLS))
            {
                numPOP3Port.Value = 995;
            }
            else
            {
                numPOP3Port.Value = 110;
            }

            ComparePOP3Settings();
        }

        /// <summary>
        /// Ticking SSL sets port 587 and clearing it sets 25, then the SMTP flag is rechecked.
        /// </summary>
        private void lblcbSSL_TextChanged(object sender, EventArgs e)
        {
            if (clExtensions.getValue(lblcbSSL))
            {
                txtSMTPPort.Value = 587;
            }
            else
            {
                txtSMTPPort.Value = 25;
            }

            CompareSNMPSettings();
        }

        private void lblcbPOP3isSMTP_TextChanged(object sender, EventArgs e)
        {
            SetPOP3isSMTPServer();
            ComparePOP3Settings();
        }

        /// <summary>
        /// While the box is ticked, the POP3 server mirrors the SMTP server and cannot be edited.
        /// Clearing the box unlocks it but keeps the copied text.
        /// </summary>
        private void SetPOP3isSMTPServer()
        {
            if (clExtensions.getValue(lblcbPOP3isSMTP))
            {
                txtPOP3Server.Text = txtSMTPServer.Text;
                txtPOP3Server.Enabled = false;
            }
            else
            {
                txtPOP3Server.Enabled = true;
            }
            ComparePOP3Settings();
        }

        /// <summary>
        /// Each caption handler like this one hands the click to clExtensions.LabelClick with its
        /// box label, so clicking the text works like clicking the box.
        /// </summary>
        private void lblUseDefaultCredentialsText_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblcbUseDefaultCredentials);
        }

        private void lblSendOnStateChangedText_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblcbSendOnStateChanged);
        }

        private void lblPOP3isSMTPText_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblcbPOP3isSMTP);
        }

        private void txtSMTPServer_Leave(object sender, EventArgs e)
        {
            // Keeps a mirrored POP3 server in step when the SMTP server box loses focus.
            SetPOP3isSMTPServer();
        }

        /// <summary>
        /// Only rbPOP3 is wired. The two buttons share a group box, so checking rbEWS unchecks
        /// rbPOP3 and this still runs.
        /// </summary>
        private void rbPOP3_CheckedChanged(object sender, EventArgs e)
        {
            checkRBOption();
        }

        /// <summary>
        /// Shows the POP3 server and port controls or the EWS URL and PULL option, depending on the
        /// mode. The shared mailbox, credential, TLS version and certificate controls stay visible
        /// in both modes.
        /// </summary>
        private void checkRBOption()
        {
            if (rbPOP3.Checked)
            {
                lblEWSURL.Visible = false;
                txtEWSURL.Visible = false;

                lblPOP3Server.Visible = true;
                lblcbPOP3isSMTP.Visible = true;
                lblPOP3isSMTPText.Visible = true;
                txtPOP3Server.Visible = true;
                lblHPOP3Server.Visible = true;
                lblPOP3Port.Visible = true;
                numPOP3Port.Visible = true;
                lblHPOP3Port.Visible = true;
                lblPOP3TLS.Visible = true;

                lblcbEWSPULL.Visible = false;
                lblEWSPULL.Visible = false;
                lblHEWSPULL.Visible = false;
            }
            else
            {
                lblEWSURL.Visible = true;
                txtEWSURL.Visible = true;

                lblPOP3Server.Visible = false;
                lblcbPOP3isSMTP.Visible = false;
                lblPOP3isSMTPText.Visible = false;
                txtPOP3Server.Visible = false;
                lblHPOP3Server.Visible = false;
                lblPOP3Port.Visible = false;
                numPOP3Port.Visible = false;
                lblHPOP3Port.Visible = false;

                lblcbEWSPULL.Visible = true;
                lblEWSPULL.Visible = true;
                lblHEWSPULL.Visible = true;

            }
        }

        private void lblEWSPULL_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblcbEWSPULL);
        }

        private void lblTLS12_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblcbTLS12);
        }

        private void lblTLS13_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblcbTLS13);
        }

        private void lblIgnoreCert_Click(object sender, EventArgs e)
        {
            clExtensions.LabelClick(lblcbIgnoreCertificateError);
        }

        /// <summary>
        /// Asks cl_Mail for the EWS URL of the mailbox address using the entered credentials. An
        /// empty answer leaves the URL box unchanged.
        /// </summary>
        private void btnAutodiscover_Click(object sender, EventArgs e)
        {
            email.Password = txtPOP3Password.Text;
            email.Username = txtPOP3User.Text;
            string ews = "";
            ews = email.AutodiscoverURL(txtPOP3Mailaddress.Text);
            if (ews != "")
            {
                txtEWSURL.Text = ews;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the binding source, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out all controls and wires their events. The Validated, TextChanged and
        /// Click handlers assigned here are what drive the comparison and check logic above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Label label9;
            Label lab_Intervall;
            Label label13;
            Label label8;
            Label goodAfterErrorLabel;
            Label delayTimeLabel;
            Label lblSendOnStateChangedText;
            Label label5;
            Label lblUseDefaultCredentialsText;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNotification));
            this.lblPOP3isSMTPText = new Label();
            this.tbl_NotificationBindingSource = new BindingSource(this.components);
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.lblTitle = new Label();
            this.btnOK = new Button();
            this.tbl_NotificationTableAdapter = new NodeWatch.NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter();
            this.lblCBNotification = new Label();
            this.pbTitle = new PictureBox();
            this.panelTitle = new Panel();
            this.panelBody = new Panel();
            this.tabControl1 = new TabControl();
            this.tabSMTP = new TabPage();
            this.panelNotification = new Panel();
            this.lblcbSendOnStateChanged = new Label();
            this.lblcbUseDefaultCredentials = new Label();
            this.gbAuthentication = new GroupBox();
            this.lblHSMTPPassword = new Label();
            this.lblHSMTPUsername = new Label();
            this.lblPassword = new Label();
            this.lblUsername = new Label();
            this.txtSMTPPasswort = new TextBox();
            this.txtSMTPBenutzername = new TextBox();
            this.lblResult = new Label();
            this.numDelayTime = new NumericUpDown();
            this.lblcbSSL = new Label();
            this.lblHSMTPSSL = new Label();
            this.lblHMailFrom = new Label();
            this.lblHSMTPPort = new Label();
            this.lblHSMTPServer = new Label();
            this.lblStandardMail = new Label();
            this.dgvNotification = new DataGridView();
            this.dgvNoID = new DataGridViewTextBoxColumn();
            this.dgvStandard = new DataGridViewTextBoxColumn();
            this.dgvRecipient = new DataGridViewTextBoxColumn();
            this.dgvEmail = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.lblSSL = new Label();
            this.btnChange = new Button();
            this.btnTest = new Button();
            this.txtSMTPPort = new NumericUpDown();
            this.btnAddRecipient = new Button();
            this.btnDefault = new Button();
            this.btnDeleteRecipient = new Button();
            this.lblTitleReciever = new Label();
            this.lblTitleServer = new Label();
            this.lblAbsenderADresse = new Label();
            this.lblPort = new Label();
            this.lblSMTPServer = new Label();
            this.txtSMTPServer = new TextBox();
            this.txtMailFrom = new TextBox();
            this.tabPOP3 = new TabPage();
            this.gbMailempfang = new GroupBox();
            this.rbEWS = new RadioButton();
            this.rbPOP3 = new RadioButton();
            this.label_Info = new Label();
            this.lblcbEWSPULL = new Label();
            this.lblHEWSPULL = new Label();
            this.lblEWSPULL = new Label();
            this.lblcbIgnoreCertificateError = new Label();
            this.lblIgnoreCert = new Label();
            this.lblgnoreCertificateError = new Label();
            this.lblcbTLS13 = new Label();
            this.lblcbTLS12 = new Label();
            this.lblTLS13 = new Label();
            this.lblTLS12 = new Label();
            this.lblEWSURL = new Label();
            this.txtEWSURL = new TextBox();
            this.txtPOP3Mailaddress = new TextBox();
            this.txtPOP3User = new TextBox();
            this.txtPOP3Server = new TextBox();
            this.lblHPOP3Mailaddress = new Label();
            this.lblPOP3Mailaddress = new Label();
            this.lblPOP3Result = new Label();
            this.btnAutodiscover = new Button();
            this.btnPOP3Test = new Button();
            this.label2 = new Label();
            this.lblcbPOP3isSMTP = new Label();
            this.LabelHinweis = new Label();
            this.label3 = new Label();
            this.lblPOP3Password = new Label();
            this.numPOP3Intervall = new NumericUpDown();
            this.lblPOP3Username = new Label();
            this.txtPOP3Password = new TextBox();
            this.lblcbUseTLS = new Label();
            this.lblHTLS = new Label();
            this.lblHPOP3Port = new Label();
            this.lblHPOP3Server = new Label();
            this.lblPOP3TLS = new Label();
            this.numPOP3Port = new NumericUpDown();
            this.lblTitleServerPOP3 = new Label();
            this.lblPOP3Port = new Label();
            this.lblPOP3Server = new Label();
            label9 = new Label();
            lab_Intervall = new Label();
            label13 = new Label();
            label8 = new Label();
            goodAfterErrorLabel = new Label();
            delayTimeLabel = new Label();
            lblSendOnStateChangedText = new Label();
            label5 = new Label();
            lblUseDefaultCredentialsText = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NotificationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSMTP.SuspendLayout();
            this.panelNotification.SuspendLayout();
            this.gbAuthentication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort)).BeginInit();
            this.tabPOP3.SuspendLayout();
            this.gbMailempfang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPOP3Intervall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPOP3Port)).BeginInit();
            this.SuspendLayout();
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new Point(48, 17);
            label9.Name = "label9";
            label9.Size = new Size(242, 20);
            label9.TabIndex = 12;
            label9.Text = "Benachrichtigung aktivieren";
            // 
            // lab_Intervall
            // 
            lab_Intervall.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            lab_Intervall.AutoSize = true;
            lab_Intervall.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lab_Intervall.Location = new Point(70, 402);
            lab_Intervall.Name = "lab_Intervall";
            lab_Intervall.Size = new Size(129, 20);
            lab_Intervall.TabIndex = 273;
            lab_Intervall.Text = "Abholintervall:";
            // 
            // label13
            // 
            label13.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label13.AutoSize = true;
            label13.Location = new Point(148, 430);
            label13.Name = "label13";
            label13.Size = new Size(602, 20);
            label13.TabIndex = 271;
            label13.Text = "Sekunden - Überprüft das Postfach in diesem Zeitinerfall auf neue Kommandos!";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new Point(70, 321);
            label8.Name = "label8";
            label8.Size = new Size(178, 20);
            label8.TabIndex = 12;
            label8.Text = "Standardempfänger:";
            // 
            // goodAfterErrorLabel
            // 
            goodAfterErrorLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            goodAfterErrorLabel.AutoSize = true;
            goodAfterErrorLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            goodAfterErrorLabel.Location = new Point(69, 587);
            goodAfterErrorLabel.Name = "goodAfterErrorLabel";
            goodAfterErrorLabel.Size = new Size(236, 20);
            goodAfterErrorLabel.TabIndex = 14;
            goodAfterErrorLabel.Text = "Senden bei Statuswechsel:";
            // 
            // delayTimeLabel
            // 
            delayTimeLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            delayTimeLabel.AutoSize = true;
            delayTimeLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            delayTimeLabel.Location = new Point(69, 517);
            delayTimeLabel.Name = "delayTimeLabel";
            delayTimeLabel.Size = new Size(162, 20);
            delayTimeLabel.TabIndex = 12;
            delayTimeLabel.Text = "Verzögerungszeit:";
            // 
            // lblSendOnStateChangedText
            // 
            lblSendOnStateChangedText.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            lblSendOnStateChangedText.AutoSize = true;
            lblSendOnStateChangedText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblSendOnStateChangedText.Location = new Point(110, 615);
            lblSendOnStateChangedText.Name = "lblSendOnStateChangedText";
            lblSendOnStateChangedText.Size = new Size(921, 20);
            lblSendOnStateChangedText.TabIndex = 12;
            lblSendOnStateChangedText.Text = "Erfolgt nach der negativen Prüfung einer Node eine positive Prüfung, dann wird ebenfalls eine Benachrichtigung versendet!";
            lblSendOnStateChangedText.Click += new EventHandler(this.lblSendOnStateChangedText_Click);
            // 
            // label5
            // 
            label5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label5.AutoSize = true;
            label5.Location = new Point(147, 545);
            label5.Name = "label5";
            label5.Size = new Size(756, 20);
            label5.TabIndex = 12;
            label5.Text = "Sekunden - Sammelt die Nachrichten für die angegebene Zeitdauer und versendet sie in einer Email!";
            // 
            // lblUseDefaultCredentialsText
            // 
            lblUseDefaultCredentialsText.AutoSize = true;
            lblUseDefaultCredentialsText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblUseDefaultCredentialsText.Location = new Point(95, 168);
            lblUseDefaultCredentialsText.Name = "lblUseDefaultCredentialsText";
            lblUseDefaultCredentialsText.Size = new Size(348, 20);
            lblUseDefaultCredentialsText.TabIndex = 12;
            lblUseDefaultCredentialsText.Text = "Eigene Anmedeinformationen verwenden";
            lblUseDefaultCredentialsText.Click += new EventHandler(this.lblUseDefaultCredentialsText_Click);
            // 
            // lblPOP3isSMTPText
            // 
            this.lblPOP3isSMTPText.AutoSize = true;
            this.lblPOP3isSMTPText.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPOP3isSMTPText.Location = new Point(232, 206);
            this.lblPOP3isSMTPText.Name = "lblPOP3isSMTPText";
            this.lblPOP3isSMTPText.Size = new Size(301, 20);
            this.lblPOP3isSMTPText.TabIndex = 272;
            this.lblPOP3isSMTPText.Tag = "POP";
            this.lblPOP3isSMTPText.Text = "ist der Selbe wie der SMTP-Server";
            this.lblPOP3isSMTPText.Click += new EventHandler(this.lblPOP3isSMTPText_Click);
            // 
            // tbl_NotificationBindingSource
            // 
            this.tbl_NotificationBindingSource.DataMember = "tbl_Notification";
            this.tbl_NotificationBindingSource.DataSource = this.nodeWatchDataSet;
            // 
            // nodeWatchDataSet
            // 
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(68, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(240, 31);
            this.lblTitle.TabIndex = 253;
            this.lblTitle.Text = "Benachrichtigung";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOK.BackColor = Color.LightGreen;
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.FlatAppearance.BorderColor = Color.RoyalBlue;
            this.btnOK.FlatAppearance.BorderSize = 2;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(877, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(130, 35);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "&Schließen";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnSet_Click);
            // 
            // tbl_NotificationTableAdapter
            // 
            this.tbl_NotificationTableAdapter.ClearBeforeFill = true;
            // 
            // lblCBNotification
            // 
            this.lblCBNotification.BackColor = SystemColors.Window;
            this.lblCBNotification.BorderStyle = BorderStyle.FixedSingle;
            this.lblCBNotification.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCBNotification.Location = new Point(22, 16);
            this.lblCBNotification.Name = "lblCBNotification";
            this.lblCBNotification.Padding = new Padding(1, 0, 0, 0);
            this.lblCBNotification.Size = new Size(20, 20);
            this.lblCBNotification.TabIndex = 1;
            this.lblCBNotification.Text = "X";
            this.lblCBNotification.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCBNotification.TextChanged += new EventHandler(this.lblCBNotification_TextChanged);
            // 
            // pbTitle
            // 
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_MessageBlack1;
            this.pbTitle.Location = new Point(12, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(50, 50);
            this.pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTitle.TabIndex = 263;
            this.pbTitle.TabStop = false;
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelTitle.BackColor = SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1024, 52);
            this.panelTitle.TabIndex = 264;
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelBody.BorderStyle = BorderStyle.FixedSingle;
            this.panelBody.Controls.Add(this.tabControl1);
            this.panelBody.Controls.Add(this.lblCBNotification);
            this.panelBody.Controls.Add(label9);
            this.panelBody.Location = new Point(0, 52);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new Size(1024, 724);
            this.panelBody.TabIndex = 265;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSMTP);
            this.tabControl1.Controls.Add(this.tabPOP3);
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new Point(-4, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1030, 676);
            this.tabControl1.TabIndex = 260;
            // 
            // tabSMTP
            // 
            this.tabSMTP.Controls.Add(this.panelNotification);
            this.tabSMTP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabSMTP.Location = new Point(4, 34);
            this.tabSMTP.Name = "tabSMTP";
            this.tabSMTP.Padding = new Padding(3);
            this.tabSMTP.Size = new Size(1022, 638);
            this.tabSMTP.TabIndex = 0;
            this.tabSMTP.Text = "Mailversand";
            this.tabSMTP.UseVisualStyleBackColor = true;
            // 
            // panelNotification
            // 
            this.panelNotification.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelNotification.Controls.Add(this.lblcbSendOnStateChanged);
            this.panelNotification.Controls.Add(this.lblcbUseDefaultCredentials);
            this.panelNotification.Controls.Add(this.gbAuthentication);
            this.panelNotification.Controls.Add(this.lblResult);
            this.panelNotification.Controls.Add(this.numDelayTime);
            this.panelNotification.Controls.Add(this.lblcbSSL);
            this.panelNotification.Controls.Add(lblUseDefaultCredentialsText);
            this.panelNotification.Controls.Add(label5);
            this.panelNotification.Controls.Add(this.lblHSMTPSSL);
            this.panelNotification.Controls.Add(lblSendOnStateChangedText);
            this.panelNotification.Controls.Add(this.lblHMailFrom);
            this.panelNotification.Controls.Add(this.lblHSMTPPort);
            this.panelNotification.Controls.Add(delayTimeLabel);
            this.panelNotification.Controls.Add(goodAfterErrorLabel);
            this.panelNotification.Controls.Add(this.lblHSMTPServer);
            this.panelNotification.Controls.Add(this.lblStandardMail);
            this.panelNotification.Controls.Add(this.dgvNotification);
            this.panelNotification.Controls.Add(this.lblSSL);
            this.panelNotification.Controls.Add(this.btnChange);
            this.panelNotification.Controls.Add(this.btnTest);
            this.panelNotification.Controls.Add(label8);
            this.panelNotification.Controls.Add(this.txtSMTPPort);
            this.panelNotification.Controls.Add(this.btnAddRecipient);
            this.panelNotification.Controls.Add(this.btnDefault);
            this.panelNotification.Controls.Add(this.btnDeleteRecipient);
            this.panelNotification.Controls.Add(this.lblTitleReciever);
            this.panelNotification.Controls.Add(this.lblTitleServer);
            this.panelNotification.Controls.Add(this.lblAbsenderADresse);
            this.panelNotification.Controls.Add(this.lblPort);
            this.panelNotification.Controls.Add(this.lblSMTPServer);
            this.panelNotification.Controls.Add(this.txtSMTPServer);
            this.panelNotification.Controls.Add(this.txtMailFrom);
            this.panelNotification.Location = new Point(-1, 5);
            this.panelNotification.Name = "panelNotification";
            this.panelNotification.Size = new Size(1024, 638);
            this.panelNotification.TabIndex = 3;
            // 
            // lblcbSendOnStateChanged
            // 
            this.lblcbSendOnStateChanged.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblcbSendOnStateChanged.BackColor = SystemColors.Window;
            this.lblcbSendOnStateChanged.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbSendOnStateChanged.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbSendOnStateChanged.Location = new Point(84, 612);
            this.lblcbSendOnStateChanged.Name = "lblcbSendOnStateChanged";
            this.lblcbSendOnStateChanged.Padding = new Padding(1, 0, 0, 0);
            this.lblcbSendOnStateChanged.Size = new Size(20, 20);
            this.lblcbSendOnStateChanged.TabIndex = 17;
            this.lblcbSendOnStateChanged.Text = "X";
            this.lblcbSendOnStateChanged.TextAlign = ContentAlignment.MiddleCenter;
            this.lblcbSendOnStateChanged.Click += new EventHandler(this.lblcbSendOnStateChanged_Click);
            // 
            // lblcbUseDefaultCredentials
            // 
            this.lblcbUseDefaultCredentials.BackColor = SystemColors.Window;
            this.lblcbUseDefaultCredentials.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbUseDefaultCredentials.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbUseDefaultCredentials.Location = new Point(72, 166);
            this.lblcbUseDefaultCredentials.Name = "lblcbUseDefaultCredentials";
            this.lblcbUseDefaultCredentials.Padding = new Padding(1, 0, 0, 0);
            this.lblcbUseDefaultCredentials.Size = new Size(20, 20);
            this.lblcbUseDefaultCredentials.TabIndex = 6;
            this.lblcbUseDefaultCredentials.Text = "X";
            this.lblcbUseDefaultCredentials.TextAlign = ContentAlignment.MiddleCenter;
            this.lblcbUseDefaultCredentials.TextChanged += new EventHandler(this.lblcbUseDefaultCredentials_TextChanged);
            this.lblcbUseDefaultCredentials.Validated += new EventHandler(this.evt_Validated);
            // 
            // gbAuthentication
            // 
            this.gbAuthentication.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gbAuthentication.Controls.Add(this.lblHSMTPPassword);
            this.gbAuthentication.Controls.Add(this.lblHSMTPUsername);
            this.gbAuthentication.Controls.Add(this.lblPassword);
            this.gbAuthentication.Controls.Add(this.lblUsername);
            this.gbAuthentication.Controls.Add(this.txtSMTPPasswort);
            this.gbAuthentication.Controls.Add(this.txtSMTPBenutzername);
            this.gbAuthentication.Location = new Point(92, 187);
            this.gbAuthentication.Name = "gbAuthentication";
            this.gbAuthentication.Size = new Size(916, 75);
            this.gbAuthentication.TabIndex = 259;
            this.gbAuthentication.TabStop = false;
            // 
            // lblHSMTPPassword
            // 
            this.lblHSMTPPassword.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHSMTPPassword.BackColor = SystemColors.Info;
            this.lblHSMTPPassword.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHSMTPPassword.Location = new Point(370, 46);
            this.lblHSMTPPassword.Name = "lblHSMTPPassword";
            this.lblHSMTPPassword.Size = new Size(540, 19);
            this.lblHSMTPPassword.TabIndex = 258;
            this.lblHSMTPPassword.Text = "Prüfhinweis Passwort";
            this.lblHSMTPPassword.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHSMTPPassword.Visible = false;
            // 
            // lblHSMTPUsername
            // 
            this.lblHSMTPUsername.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHSMTPUsername.BackColor = SystemColors.Info;
            this.lblHSMTPUsername.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHSMTPUsername.Location = new Point(370, 17);
            this.lblHSMTPUsername.Name = "lblHSMTPUsername";
            this.lblHSMTPUsername.Size = new Size(540, 19);
            this.lblHSMTPUsername.TabIndex = 258;
            this.lblHSMTPUsername.Text = "Prüfhinweis Benutzername";
            this.lblHSMTPUsername.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHSMTPUsername.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(17, 49);
            this.lblPassword.Margin = new Padding(4, 0, 4, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(102, 19);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Kennwort";
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new Point(17, 19);
            this.lblUsername.Margin = new Padding(4, 0, 4, 0);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(102, 19);
            this.lblUsername.TabIndex = 1;
            this.lblUsername.Text = "Benutzername";
            // 
            // txtSMTPPasswort
            // 
            this.txtSMTPPasswort.BorderStyle = BorderStyle.FixedSingle;
            this.txtSMTPPasswort.Location = new Point(119, 46);
            this.txtSMTPPasswort.Margin = new Padding(4);
            this.txtSMTPPasswort.MaxLength = 50;
            this.txtSMTPPasswort.Name = "txtSMTPPasswort";
            this.txtSMTPPasswort.Size = new Size(244, 26);
            this.txtSMTPPasswort.TabIndex = 8;
            this.txtSMTPPasswort.UseSystemPasswordChar = true;
            this.txtSMTPPasswort.WordWrap = false;
            this.txtSMTPPasswort.TextChanged += new EventHandler(this.txtSMTPPasswort_TextChanged);
            this.txtSMTPPasswort.Validated += new EventHandler(this.evt_Validated);
            // 
            // txtSMTPBenutzername
            // 
            this.txtSMTPBenutzername.BorderStyle = BorderStyle.FixedSingle;
            this.txtSMTPBenutzername.Location = new Point(119, 16);
            this.txtSMTPBenutzername.Margin = new Padding(4);
            this.txtSMTPBenutzername.MaxLength = 100;
            this.txtSMTPBenutzername.Name = "txtSMTPBenutzername";
            this.txtSMTPBenutzername.Size = new Size(244, 26);
            this.txtSMTPBenutzername.TabIndex = 7;
            this.txtSMTPBenutzername.WordWrap = false;
            this.txtSMTPBenutzername.TextChanged += new EventHandler(this.txtSMTPBenutzername_TextChanged);
            this.txtSMTPBenutzername.Validated += new EventHandler(this.evt_Validated);
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblResult.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.ForeColor = Color.DarkGreen;
            this.lblResult.Location = new Point(398, 3);
            this.lblResult.Margin = new Padding(4, 0, 4, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(622, 19);
            this.lblResult.TabIndex = 1;
            this.lblResult.Text = "Benachrichtigungseinstellungen erfolgreich getestet!";
            this.lblResult.TextAlign = ContentAlignment.TopRight;
            this.lblResult.Visible = false;
            // 
            // numDelayTime
            // 
            this.numDelayTime.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.numDelayTime.BorderStyle = BorderStyle.FixedSingle;
            this.numDelayTime.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numDelayTime.Location = new Point(87, 543);
            this.numDelayTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numDelayTime.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numDelayTime.Name = "numDelayTime";
            this.numDelayTime.Size = new Size(54, 26);
            this.numDelayTime.TabIndex = 16;
            this.numDelayTime.TextAlign = HorizontalAlignment.Center;
            this.numDelayTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lblcbSSL
            // 
            this.lblcbSSL.BackColor = SystemColors.Window;
            this.lblcbSSL.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbSSL.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbSSL.Location = new Point(210, 131);
            this.lblcbSSL.Name = "lblcbSSL";
            this.lblcbSSL.Padding = new Padding(1, 0, 0, 0);
            this.lblcbSSL.Size = new Size(20, 20);
            this.lblcbSSL.TabIndex = 5;
            this.lblcbSSL.Text = "X";
            this.lblcbSSL.TextAlign = ContentAlignment.MiddleCenter;
            this.lblcbSSL.TextChanged += new EventHandler(this.lblcbSSL_TextChanged);
            this.lblcbSSL.Validated += new EventHandler(this.evt_Validated);
            // 
            // lblHSMTPSSL
            // 
            this.lblHSMTPSSL.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHSMTPSSL.BackColor = SystemColors.Info;
            this.lblHSMTPSSL.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHSMTPSSL.Location = new Point(236, 133);
            this.lblHSMTPSSL.Name = "lblHSMTPSSL";
            this.lblHSMTPSSL.Size = new Size(766, 19);
            this.lblHSMTPSSL.TabIndex = 258;
            this.lblHSMTPSSL.Text = "Prüfhinweis SSL";
            this.lblHSMTPSSL.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHSMTPSSL.Visible = false;
            // 
            // lblHMailFrom
            // 
            this.lblHMailFrom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHMailFrom.BackColor = SystemColors.Info;
            this.lblHMailFrom.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHMailFrom.Location = new Point(555, 100);
            this.lblHMailFrom.Name = "lblHMailFrom";
            this.lblHMailFrom.Size = new Size(447, 19);
            this.lblHMailFrom.TabIndex = 258;
            this.lblHMailFrom.Text = "Prüfhinweis Absenderadresse";
            this.lblHMailFrom.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHMailFrom.Visible = false;
            // 
            // lblHSMTPPort
            // 
            this.lblHSMTPPort.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHSMTPPort.BackColor = SystemColors.Info;
            this.lblHSMTPPort.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHSMTPPort.Location = new Point(287, 68);
            this.lblHSMTPPort.Name = "lblHSMTPPort";
            this.lblHSMTPPort.Size = new Size(715, 19);
            this.lblHSMTPPort.TabIndex = 258;
            this.lblHSMTPPort.Text = "Prüfhinweis Port";
            this.lblHSMTPPort.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHSMTPPort.Visible = false;
            // 
            // lblHSMTPServer
            // 
            this.lblHSMTPServer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHSMTPServer.BackColor = SystemColors.Info;
            this.lblHSMTPServer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHSMTPServer.Location = new Point(555, 40);
            this.lblHSMTPServer.Name = "lblHSMTPServer";
            this.lblHSMTPServer.Size = new Size(447, 19);
            this.lblHSMTPServer.TabIndex = 258;
            this.lblHSMTPServer.Text = "Prüfhinweis IP";
            this.lblHSMTPServer.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHSMTPServer.Visible = false;
            // 
            // lblStandardMail
            // 
            this.lblStandardMail.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblStandardMail.BackColor = SystemColors.Info;
            this.lblStandardMail.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStandardMail.ForeColor = SystemColors.HotTrack;
            this.lblStandardMail.Location = new Point(225, 321);
            this.lblStandardMail.Name = "lblStandardMail";
            this.lblStandardMail.Size = new Size(777, 18);
            this.lblStandardMail.TabIndex = 254;
            this.lblStandardMail.Text = "Empfänger-Email";
            // 
            // dgvNotification
            // 
            this.dgvNotification.AllowUserToAddRows = false;
            this.dgvNotification.AllowUserToDeleteRows = false;
            this.dgvNotification.AllowUserToResizeColumns = false;
            this.dgvNotification.AllowUserToResizeRows = false;
            this.dgvNotification.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvNotification.AutoGenerateColumns = false;
            this.dgvNotification.BackgroundColor = SystemColors.Window;
            this.dgvNotification.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotification.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvNoID,
            this.dgvStandard,
            this.dgvRecipient,
            this.dgvEmail,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewCheckBoxColumn1});
            this.dgvNotification.DataSource = this.tbl_NotificationBindingSource;
            this.dgvNotification.Location = new Point(73, 340);
            this.dgvNotification.MultiSelect = false;
            this.dgvNotification.Name = "dgvNotification";
            this.dgvNotification.ReadOnly = true;
            this.dgvNotification.RowHeadersWidth = 30;
            this.dgvNotification.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotification.Size = new Size(935, 115);
            this.dgvNotification.TabIndex = 9;
            this.dgvNotification.DoubleClick += new EventHandler(this.dgvNotification_DoubleClick);
            // 
            // dgvNoID
            // 
            this.dgvNoID.DataPropertyName = "NoID";
            this.dgvNoID.HeaderText = "NoID";
            this.dgvNoID.Name = "dgvNoID";
            this.dgvNoID.ReadOnly = true;
            this.dgvNoID.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvNoID.Visible = false;
            // 
            // dgvStandard
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dgvStandard.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStandard.HeaderText = "Standard";
            this.dgvStandard.MaxInputLength = 1;
            this.dgvStandard.MinimumWidth = 80;
            this.dgvStandard.Name = "dgvStandard";
            this.dgvStandard.ReadOnly = true;
            this.dgvStandard.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvStandard.Width = 80;
            // 
            // dgvRecipient
            // 
            this.dgvRecipient.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvRecipient.DataPropertyName = "Recipient";
            this.dgvRecipient.HeaderText = "Kurzbezeichnung";
            this.dgvRecipient.MaxInputLength = 30;
            this.dgvRecipient.MinimumWidth = 100;
            this.dgvRecipient.Name = "dgvRecipient";
            this.dgvRecipient.ReadOnly = true;
            this.dgvRecipient.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dgvRecipient.Width = 144;
            // 
            // dgvEmail
            // 
            this.dgvEmail.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvEmail.DataPropertyName = "EMailAddress";
            this.dgvEmail.HeaderText = "Email-Adresse";
            this.dgvEmail.MaxInputLength = 254;
            this.dgvEmail.Name = "dgvEmail";
            this.dgvEmail.ReadOnly = true;
            this.dgvEmail.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Subject";
            this.dataGridViewTextBoxColumn5.FillWeight = 200F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Betreff";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 254;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 200;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "TestOK";
            this.dataGridViewCheckBoxColumn1.HeaderText = "TestOK";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Visible = false;
            // 
            // lblSSL
            // 
            this.lblSSL.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSSL.Location = new Point(70, 132);
            this.lblSSL.Name = "lblSSL";
            this.lblSSL.Size = new Size(140, 19);
            this.lblSSL.TabIndex = 12;
            this.lblSSL.Text = "SSL verwenden:";
            // 
            // btnChange
            // 
            this.btnChange.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnChange.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnChange.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnChange.Location = new Point(189, 461);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(110, 30);
            this.btnChange.TabIndex = 11;
            this.btnChange.Text = "Ändern";
            this.btnChange.UseVisualStyleBackColor = false;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnTest.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnTest.Location = new Point(765, 462);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(243, 30);
            this.btnTest.TabIndex = 15;
            this.btnTest.Text = "Benachrichtigung &testen";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // txtSMTPPort
            // 
            this.txtSMTPPort.BackColor = SystemColors.Info;
            this.txtSMTPPort.BorderStyle = BorderStyle.FixedSingle;
            this.txtSMTPPort.Location = new Point(210, 66);
            this.txtSMTPPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.txtSMTPPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.txtSMTPPort.Name = "txtSMTPPort";
            this.txtSMTPPort.Size = new Size(71, 26);
            this.txtSMTPPort.TabIndex = 3;
            this.txtSMTPPort.TextAlign = HorizontalAlignment.Right;
            this.txtSMTPPort.Value = new decimal(new int[] { 25, 0, 0, 0 });
            this.txtSMTPPort.Validated += new EventHandler(this.evt_Validated);
            // 
            // btnAddRecipient
            // 
            this.btnAddRecipient.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAddRecipient.BackColor = Color.LightSkyBlue;
            this.btnAddRecipient.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddRecipient.Location = new Point(73, 461);
            this.btnAddRecipient.Name = "btnAddRecipient";
            this.btnAddRecipient.Size = new Size(110, 30);
            this.btnAddRecipient.TabIndex = 10;
            this.btnAddRecipient.Text = "Neu";
            this.btnAddRecipient.UseVisualStyleBackColor = false;
            this.btnAddRecipient.Click += new EventHandler(this.btnAddRecipient_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnDefault.BackColor = Color.LightGreen;
            this.btnDefault.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.Location = new Point(536, 461);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(220, 30);
            this.btnDefault.TabIndex = 14;
            this.btnDefault.Text = "Als Standar&d festlegen";
            this.btnDefault.UseVisualStyleBackColor = false;
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            // 
            // btnDeleteRecipient
            // 
            this.btnDeleteRecipient.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDeleteRecipient.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnDeleteRecipient.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteRecipient.Location = new Point(305, 461);
            this.btnDeleteRecipient.Name = "btnDeleteRecipient";
            this.btnDeleteRecipient.Size = new Size(110, 30);
            this.btnDeleteRecipient.TabIndex = 13;
            this.btnDeleteRecipient.Text = "Löschen";
            this.btnDeleteRecipient.UseVisualStyleBackColor = false;
            this.btnDeleteRecipient.Click += new EventHandler(this.btnDeleteRecipient_Click);
            // 
            // lblTitleReciever
            // 
            this.lblTitleReciever.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblTitleReciever.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleReciever.Location = new Point(48, 286);
            this.lblTitleReciever.Name = "lblTitleReciever";
            this.lblTitleReciever.Size = new Size(960, 20);
            this.lblTitleReciever.TabIndex = 2;
            this.lblTitleReciever.Text = "Empfängerangaben";
            // 
            // lblTitleServer
            // 
            this.lblTitleServer.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblTitleServer.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleServer.Location = new Point(48, 8);
            this.lblTitleServer.Name = "lblTitleServer";
            this.lblTitleServer.Size = new Size(960, 20);
            this.lblTitleServer.TabIndex = 2;
            this.lblTitleServer.Text = "Serverangaben";
            // 
            // lblAbsenderADresse
            // 
            this.lblAbsenderADresse.Location = new Point(70, 100);
            this.lblAbsenderADresse.Margin = new Padding(4, 0, 4, 0);
            this.lblAbsenderADresse.Name = "lblAbsenderADresse";
            this.lblAbsenderADresse.Size = new Size(140, 19);
            this.lblAbsenderADresse.TabIndex = 1;
            this.lblAbsenderADresse.Text = "Absenderadresse:";
            // 
            // lblPort
            // 
            this.lblPort.Location = new Point(70, 69);
            this.lblPort.Margin = new Padding(4, 0, 4, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(140, 19);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "Port:";
            // 
            // lblSMTPServer
            // 
            this.lblSMTPServer.Location = new Point(70, 40);
            this.lblSMTPServer.Margin = new Padding(4, 0, 4, 0);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new Size(140, 19);
            this.lblSMTPServer.TabIndex = 1;
            this.lblSMTPServer.Text = "SMTP-Server:";
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.BackColor = SystemColors.Info;
            this.txtSMTPServer.BorderStyle = BorderStyle.FixedSingle;
            this.txtSMTPServer.Location = new Point(210, 37);
            this.txtSMTPServer.Margin = new Padding(4);
            this.txtSMTPServer.MaxLength = 100;
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Size = new Size(345, 26);
            this.txtSMTPServer.TabIndex = 2;
            this.txtSMTPServer.Leave += new EventHandler(this.txtSMTPServer_Leave);
            this.txtSMTPServer.Validated += new EventHandler(this.evt_Validated);
            // 
            // txtMailFrom
            // 
            this.txtMailFrom.BackColor = SystemColors.Info;
            this.txtMailFrom.BorderStyle = BorderStyle.FixedSingle;
            this.txtMailFrom.Location = new Point(210, 97);
            this.txtMailFrom.Margin = new Padding(4);
            this.txtMailFrom.MaxLength = 100;
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.Size = new Size(345, 26);
            this.txtMailFrom.TabIndex = 4;
            this.txtMailFrom.Validated += new EventHandler(this.evt_Validated);
            // 
            // tabPOP3
            // 
            this.tabPOP3.Controls.Add(this.gbMailempfang);
            this.tabPOP3.Controls.Add(this.label_Info);
            this.tabPOP3.Controls.Add(this.lblcbEWSPULL);
            this.tabPOP3.Controls.Add(this.lblHEWSPULL);
            this.tabPOP3.Controls.Add(this.lblEWSPULL);
            this.tabPOP3.Controls.Add(this.lblcbIgnoreCertificateError);
            this.tabPOP3.Controls.Add(this.lblIgnoreCert);
            this.tabPOP3.Controls.Add(this.lblgnoreCertificateError);
            this.tabPOP3.Controls.Add(this.lblcbTLS13);
            this.tabPOP3.Controls.Add(this.lblcbTLS12);
            this.tabPOP3.Controls.Add(this.lblTLS13);
            this.tabPOP3.Controls.Add(this.lblTLS12);
            this.tabPOP3.Controls.Add(this.lblEWSURL);
            this.tabPOP3.Controls.Add(this.txtEWSURL);
            this.tabPOP3.Controls.Add(this.txtPOP3Mailaddress);
            this.tabPOP3.Controls.Add(this.txtPOP3User);
            this.tabPOP3.Controls.Add(this.txtPOP3Server);
            this.tabPOP3.Controls.Add(this.lblHPOP3Mailaddress);
            this.tabPOP3.Controls.Add(this.lblPOP3Mailaddress);
            this.tabPOP3.Controls.Add(this.lblPOP3Result);
            this.tabPOP3.Controls.Add(this.btnAutodiscover);
            this.tabPOP3.Controls.Add(this.btnPOP3Test);
            this.tabPOP3.Controls.Add(this.label2);
            this.tabPOP3.Controls.Add(this.lblcbPOP3isSMTP);
            this.tabPOP3.Controls.Add(this.LabelHinweis);
            this.tabPOP3.Controls.Add(this.label3);
            this.tabPOP3.Controls.Add(this.lblPOP3Password);
            this.tabPOP3.Controls.Add(this.numPOP3Intervall);
            this.tabPOP3.Controls.Add(this.lblPOP3Username);
            this.tabPOP3.Controls.Add(this.txtPOP3Password);
            this.tabPOP3.Controls.Add(this.lblcbUseTLS);
            this.tabPOP3.Controls.Add(this.lblPOP3isSMTPText);
            this.tabPOP3.Controls.Add(label13);
            this.tabPOP3.Controls.Add(this.lblHTLS);
            this.tabPOP3.Controls.Add(this.lblHPOP3Port);
            this.tabPOP3.Controls.Add(lab_Intervall);
            this.tabPOP3.Controls.Add(this.lblHPOP3Server);
            this.tabPOP3.Controls.Add(this.lblPOP3TLS);
            this.tabPOP3.Controls.Add(this.numPOP3Port);
            this.tabPOP3.Controls.Add(this.lblTitleServerPOP3);
            this.tabPOP3.Controls.Add(this.lblPOP3Port);
            this.tabPOP3.Controls.Add(this.lblPOP3Server);
            this.tabPOP3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPOP3.Location = new Point(4, 34);
            this.tabPOP3.Name = "tabPOP3";
            this.tabPOP3.Padding = new Padding(3);
            this.tabPOP3.Size = new Size(1022, 638);
            this.tabPOP3.TabIndex = 1;
            this.tabPOP3.Text = "Mailempfang";
            this.tabPOP3.UseVisualStyleBackColor = true;
            // 
            // gbMailempfang
            // 
            this.gbMailempfang.Controls.Add(this.rbEWS);
            this.gbMailempfang.Controls.Add(this.rbPOP3);
            this.gbMailempfang.FlatStyle = FlatStyle.Flat;
            this.gbMailempfang.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.gbMailempfang.Location = new Point(209, 26);
            this.gbMailempfang.Name = "gbMailempfang";
            this.gbMailempfang.Size = new Size(460, 47);
            this.gbMailempfang.TabIndex = 305;
            this.gbMailempfang.TabStop = false;
            // 
            // rbEWS
            // 
            this.rbEWS.AutoSize = true;
            this.rbEWS.Location = new Point(168, 17);
            this.rbEWS.Name = "rbEWS";
            this.rbEWS.Size = new Size(284, 24);
            this.rbEWS.TabIndex = 305;
            this.rbEWS.Text = "EWS (Exchange Web Service)";
            this.rbEWS.UseVisualStyleBackColor = true;
            // 
            // rbPOP3
            // 
            this.rbPOP3.AutoSize = true;
            this.rbPOP3.Checked = true;
            this.rbPOP3.Location = new Point(6, 17);
            this.rbPOP3.Name = "rbPOP3";
            this.rbPOP3.Size = new Size(78, 24);
            this.rbPOP3.TabIndex = 306;
            this.rbPOP3.TabStop = true;
            this.rbPOP3.Text = "POP3";
            this.rbPOP3.UseVisualStyleBackColor = true;
            this.rbPOP3.CheckedChanged += new EventHandler(this.rbPOP3_CheckedChanged);
            // 
            // label_Info
            // 
            this.label_Info.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Info.Location = new Point(71, 47);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new Size(139, 19);
            this.label_Info.TabIndex = 303;
            this.label_Info.Text = "Mailempfang über";
            // 
            // lblcbEWSPULL
            // 
            this.lblcbEWSPULL.BackColor = SystemColors.Window;
            this.lblcbEWSPULL.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbEWSPULL.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbEWSPULL.Location = new Point(88, 469);
            this.lblcbEWSPULL.Name = "lblcbEWSPULL";
            this.lblcbEWSPULL.Padding = new Padding(1, 0, 0, 0);
            this.lblcbEWSPULL.Size = new Size(20, 20);
            this.lblcbEWSPULL.TabIndex = 299;
            this.lblcbEWSPULL.Text = "X";
            this.lblcbEWSPULL.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblHEWSPULL
            // 
            this.lblHEWSPULL.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblHEWSPULL.Location = new Point(114, 492);
            this.lblHEWSPULL.Name = "lblHEWSPULL";
            this.lblHEWSPULL.Size = new Size(780, 40);
            this.lblHEWSPULL.TabIndex = 300;
            this.lblHEWSPULL.Text = "Ist diese Option aktiv, dann wird beim Exchange-Server ein Abonnement eingerichtet, das beim eintreffen neuer Nachrichten informiert.";
            // 
            // lblEWSPULL
            // 
            this.lblEWSPULL.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEWSPULL.Location = new Point(114, 470);
            this.lblEWSPULL.Name = "lblEWSPULL";
            this.lblEWSPULL.Size = new Size(780, 19);
            this.lblEWSPULL.TabIndex = 301;
            this.lblEWSPULL.Text = "Aktualisierung über PULL-Benachrichtigungen";
            this.lblEWSPULL.Click += new EventHandler(this.lblEWSPULL_Click);
            // 
            // lblcbIgnoreCertificateError
            // 
            this.lblcbIgnoreCertificateError.BackColor = SystemColors.Window;
            this.lblcbIgnoreCertificateError.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbIgnoreCertificateError.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbIgnoreCertificateError.Location = new Point(209, 357);
            this.lblcbIgnoreCertificateError.Name = "lblcbIgnoreCertificateError";
            this.lblcbIgnoreCertificateError.Padding = new Padding(1, 0, 0, 0);
            this.lblcbIgnoreCertificateError.Size = new Size(20, 20);
            this.lblcbIgnoreCertificateError.TabIndex = 297;
            this.lblcbIgnoreCertificateError.Text = "X";
            this.lblcbIgnoreCertificateError.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblIgnoreCert
            // 
            this.lblIgnoreCert.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIgnoreCert.Location = new Point(235, 358);
            this.lblIgnoreCert.Name = "lblIgnoreCert";
            this.lblIgnoreCert.Size = new Size(220, 19);
            this.lblIgnoreCert.TabIndex = 298;
            this.lblIgnoreCert.Text = "Zertifikatfehler ignorieren";
            this.lblIgnoreCert.Click += new EventHandler(this.lblIgnoreCert_Click);
            // 
            // lblgnoreCertificateError
            // 
            this.lblgnoreCertificateError.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblgnoreCertificateError.Location = new Point(70, 357);
            this.lblgnoreCertificateError.Name = "lblgnoreCertificateError";
            this.lblgnoreCertificateError.Size = new Size(140, 19);
            this.lblgnoreCertificateError.TabIndex = 298;
            this.lblgnoreCertificateError.Text = "Zertifikat";
            // 
            // lblcbTLS13
            // 
            this.lblcbTLS13.BackColor = SystemColors.Window;
            this.lblcbTLS13.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbTLS13.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbTLS13.Location = new Point(209, 325);
            this.lblcbTLS13.Name = "lblcbTLS13";
            this.lblcbTLS13.Padding = new Padding(1, 0, 0, 0);
            this.lblcbTLS13.Size = new Size(20, 20);
            this.lblcbTLS13.TabIndex = 293;
            this.lblcbTLS13.Text = "X";
            this.lblcbTLS13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblcbTLS12
            // 
            this.lblcbTLS12.BackColor = SystemColors.Window;
            this.lblcbTLS12.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbTLS12.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbTLS12.Location = new Point(209, 296);
            this.lblcbTLS12.Name = "lblcbTLS12";
            this.lblcbTLS12.Padding = new Padding(1, 0, 0, 0);
            this.lblcbTLS12.Size = new Size(20, 20);
            this.lblcbTLS12.TabIndex = 294;
            this.lblcbTLS12.Text = "X";
            this.lblcbTLS12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTLS13
            // 
            this.lblTLS13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTLS13.Location = new Point(235, 326);
            this.lblTLS13.Name = "lblTLS13";
            this.lblTLS13.Size = new Size(73, 19);
            this.lblTLS13.TabIndex = 295;
            this.lblTLS13.Text = "TLS 1.3";
            this.lblTLS13.Click += new EventHandler(this.lblTLS13_Click);
            // 
            // lblTLS12
            // 
            this.lblTLS12.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTLS12.Location = new Point(235, 297);
            this.lblTLS12.Name = "lblTLS12";
            this.lblTLS12.Size = new Size(73, 19);
            this.lblTLS12.TabIndex = 296;
            this.lblTLS12.Text = "TLS 1.2";
            this.lblTLS12.Click += new EventHandler(this.lblTLS12_Click);
            // 
            // lblEWSURL
            // 
            this.lblEWSURL.Location = new Point(69, 176);
            this.lblEWSURL.Margin = new Padding(4, 0, 4, 0);
            this.lblEWSURL.Name = "lblEWSURL";
            this.lblEWSURL.Size = new Size(140, 19);
            this.lblEWSURL.TabIndex = 290;
            this.lblEWSURL.Tag = "EWS";
            this.lblEWSURL.Text = "EWS URL";
            // 
            // txtEWSURL
            // 
            this.txtEWSURL.BackColor = SystemColors.Info;
            this.txtEWSURL.BorderStyle = BorderStyle.FixedSingle;
            this.txtEWSURL.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEWSURL.Location = new Point(209, 173);
            this.txtEWSURL.Margin = new Padding(4);
            this.txtEWSURL.MaxLength = 100;
            this.txtEWSURL.Name = "txtEWSURL";
            this.txtEWSURL.Size = new Size(665, 26);
            this.txtEWSURL.TabIndex = 291;
            this.txtEWSURL.Tag = "EWS";
            this.txtEWSURL.Text = "https://mail.example/EWS/Exchange.asmx";
            // 
            // txtPOP3Mailaddress
            // 
            this.txtPOP3Mailaddress.BackColor = SystemColors.Info;
            this.txtPOP3Mailaddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtPOP3Mailaddress.Location = new Point(209, 75);
            this.txtPOP3Mailaddress.Margin = new Padding(4);
            this.txtPOP3Mailaddress.MaxLength = 100;
            this.txtPOP3Mailaddress.Name = "txtPOP3Mailaddress";
            this.txtPOP3Mailaddress.Size = new Size(345, 26);
            this.txtPOP3Mailaddress.TabIndex = 281;
            this.txtPOP3Mailaddress.Text = "postfach@mail.example";
            this.txtPOP3Mailaddress.Validated += new EventHandler(this.evt_POP3Validated);
            // 
            // txtPOP3User
            // 
            this.txtPOP3User.BackColor = SystemColors.Info;
            this.txtPOP3User.BorderStyle = BorderStyle.FixedSingle;
            this.txtPOP3User.Location = new Point(209, 109);
            this.txtPOP3User.Margin = new Padding(4);
            this.txtPOP3User.MaxLength = 100;
            this.txtPOP3User.Name = "txtPOP3User";
            this.txtPOP3User.Size = new Size(244, 26);
            this.txtPOP3User.TabIndex = 7;
            this.txtPOP3User.WordWrap = false;
            this.txtPOP3User.Validated += new EventHandler(this.evt_POP3Validated);
            // 
            // txtPOP3Server
            // 
            this.txtPOP3Server.BackColor = SystemColors.Info;
            this.txtPOP3Server.BorderStyle = BorderStyle.FixedSingle;
            this.txtPOP3Server.Location = new Point(209, 235);
            this.txtPOP3Server.Margin = new Padding(4);
            this.txtPOP3Server.MaxLength = 100;
            this.txtPOP3Server.Name = "txtPOP3Server";
            this.txtPOP3Server.Size = new Size(345, 26);
            this.txtPOP3Server.TabIndex = 265;
            this.txtPOP3Server.Validated += new EventHandler(this.evt_POP3Validated);
            // 
            // lblHPOP3Mailaddress
            // 
            this.lblHPOP3Mailaddress.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHPOP3Mailaddress.BackColor = SystemColors.Info;
            this.lblHPOP3Mailaddress.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHPOP3Mailaddress.Location = new Point(554, 78);
            this.lblHPOP3Mailaddress.Name = "lblHPOP3Mailaddress";
            this.lblHPOP3Mailaddress.Size = new Size(447, 19);
            this.lblHPOP3Mailaddress.TabIndex = 282;
            this.lblHPOP3Mailaddress.Text = "Prüfhinweis Absenderadresse";
            this.lblHPOP3Mailaddress.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHPOP3Mailaddress.Visible = false;
            // 
            // lblPOP3Mailaddress
            // 
            this.lblPOP3Mailaddress.Location = new Point(69, 78);
            this.lblPOP3Mailaddress.Margin = new Padding(4, 0, 4, 0);
            this.lblPOP3Mailaddress.Name = "lblPOP3Mailaddress";
            this.lblPOP3Mailaddress.Size = new Size(140, 19);
            this.lblPOP3Mailaddress.TabIndex = 280;
            this.lblPOP3Mailaddress.Text = "Postfach Mailadresse";
            // 
            // lblPOP3Result
            // 
            this.lblPOP3Result.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblPOP3Result.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPOP3Result.ForeColor = Color.DarkGreen;
            this.lblPOP3Result.Location = new Point(396, 8);
            this.lblPOP3Result.Margin = new Padding(4, 0, 4, 0);
            this.lblPOP3Result.Name = "lblPOP3Result";
            this.lblPOP3Result.Size = new Size(622, 19);
            this.lblPOP3Result.TabIndex = 1;
            this.lblPOP3Result.Text = "Postfachzugriff erfolgreich getestet!";
            this.lblPOP3Result.TextAlign = ContentAlignment.TopRight;
            this.lblPOP3Result.Visible = false;
            // 
            // btnAutodiscover
            // 
            this.btnAutodiscover.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnAutodiscover.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAutodiscover.Location = new Point(881, 171);
            this.btnAutodiscover.Name = "btnAutodiscover";
            this.btnAutodiscover.Size = new Size(134, 30);
            this.btnAutodiscover.TabIndex = 279;
            this.btnAutodiscover.Text = "&Autodiscover";
            this.btnAutodiscover.UseVisualStyleBackColor = true;
            this.btnAutodiscover.Click += new EventHandler(this.btnAutodiscover_Click);
            // 
            // btnPOP3Test
            // 
            this.btnPOP3Test.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnPOP3Test.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPOP3Test.Location = new Point(773, 36);
            this.btnPOP3Test.Name = "btnPOP3Test";
            this.btnPOP3Test.Size = new Size(243, 30);
            this.btnPOP3Test.TabIndex = 279;
            this.btnPOP3Test.Text = "Postfachzugriff &testen";
            this.btnPOP3Test.UseVisualStyleBackColor = true;
            this.btnPOP3Test.Click += new EventHandler(this.btnPOP3Test_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label2.BackColor = SystemColors.Info;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(460, 140);
            this.label2.Name = "label2";
            this.label2.Size = new Size(540, 19);
            this.label2.TabIndex = 258;
            this.label2.Text = "Prüfhinweis Passwort";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // lblcbPOP3isSMTP
            // 
            this.lblcbPOP3isSMTP.BackColor = SystemColors.Window;
            this.lblcbPOP3isSMTP.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbPOP3isSMTP.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbPOP3isSMTP.Location = new Point(209, 205);
            this.lblcbPOP3isSMTP.Name = "lblcbPOP3isSMTP";
            this.lblcbPOP3isSMTP.Padding = new Padding(1, 0, 0, 0);
            this.lblcbPOP3isSMTP.Size = new Size(20, 20);
            this.lblcbPOP3isSMTP.TabIndex = 269;
            this.lblcbPOP3isSMTP.Tag = "POP";
            this.lblcbPOP3isSMTP.Text = "X";
            this.lblcbPOP3isSMTP.TextAlign = ContentAlignment.MiddleCenter;
            this.lblcbPOP3isSMTP.TextChanged += new EventHandler(this.lblcbPOP3isSMTP_TextChanged);
            // 
            // LabelHinweis
            // 
            this.LabelHinweis.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.LabelHinweis.BackColor = SystemColors.Info;
            this.LabelHinweis.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LabelHinweis.Location = new Point(12, 551);
            this.LabelHinweis.Name = "LabelHinweis";
            this.LabelHinweis.Size = new Size(999, 77);
            this.LabelHinweis.TabIndex = 258;
            this.LabelHinweis.Text = resources.GetString("LabelHinweis.Text");
            this.LabelHinweis.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label3.BackColor = SystemColors.Info;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(460, 111);
            this.label3.Name = "label3";
            this.label3.Size = new Size(540, 19);
            this.label3.TabIndex = 258;
            this.label3.Text = "Prüfhinweis Benutzername";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // lblPOP3Password
            // 
            this.lblPOP3Password.Location = new Point(69, 142);
            this.lblPOP3Password.Margin = new Padding(4, 0, 4, 0);
            this.lblPOP3Password.Name = "lblPOP3Password";
            this.lblPOP3Password.Size = new Size(140, 19);
            this.lblPOP3Password.TabIndex = 1;
            this.lblPOP3Password.Text = "Kennwort";
            // 
            // numPOP3Intervall
            // 
            this.numPOP3Intervall.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.numPOP3Intervall.BorderStyle = BorderStyle.FixedSingle;
            this.numPOP3Intervall.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPOP3Intervall.Location = new Point(88, 428);
            this.numPOP3Intervall.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numPOP3Intervall.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numPOP3Intervall.Name = "numPOP3Intervall";
            this.numPOP3Intervall.Size = new Size(54, 26);
            this.numPOP3Intervall.TabIndex = 274;
            this.numPOP3Intervall.TextAlign = HorizontalAlignment.Center;
            this.numPOP3Intervall.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblPOP3Username
            // 
            this.lblPOP3Username.Location = new Point(69, 112);
            this.lblPOP3Username.Margin = new Padding(4, 0, 4, 0);
            this.lblPOP3Username.Name = "lblPOP3Username";
            this.lblPOP3Username.Size = new Size(140, 19);
            this.lblPOP3Username.TabIndex = 1;
            this.lblPOP3Username.Text = "Benutzername";
            // 
            // txtPOP3Password
            // 
            this.txtPOP3Password.BackColor = SystemColors.Info;
            this.txtPOP3Password.BorderStyle = BorderStyle.FixedSingle;
            this.txtPOP3Password.Location = new Point(209, 139);
            this.txtPOP3Password.Margin = new Padding(4);
            this.txtPOP3Password.MaxLength = 50;
            this.txtPOP3Password.Name = "txtPOP3Password";
            this.txtPOP3Password.Size = new Size(244, 26);
            this.txtPOP3Password.TabIndex = 8;
            this.txtPOP3Password.UseSystemPasswordChar = true;
            this.txtPOP3Password.WordWrap = false;
            this.txtPOP3Password.Validated += new EventHandler(this.evt_POP3Validated);
            // 
            // lblcbUseTLS
            // 
            this.lblcbUseTLS.BackColor = SystemColors.Window;
            this.lblcbUseTLS.BorderStyle = BorderStyle.FixedSingle;
            this.lblcbUseTLS.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblcbUseTLS.Location = new Point(435, 310);
            this.lblcbUseTLS.Name = "lblcbUseTLS";
            this.lblcbUseTLS.Padding = new Padding(1, 0, 0, 0);
            this.lblcbUseTLS.Size = new Size(20, 20);
            this.lblcbUseTLS.TabIndex = 268;
            this.lblcbUseTLS.Text = "X";
            this.lblcbUseTLS.TextAlign = ContentAlignment.MiddleCenter;
            this.lblcbUseTLS.TextChanged += new EventHandler(this.lblcbUseTLS_TextChanged);
            // 
            // lblHTLS
            // 
            this.lblHTLS.BackColor = SystemColors.Info;
            this.lblHTLS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHTLS.Location = new Point(464, 297);
            this.lblHTLS.Name = "lblHTLS";
            this.lblHTLS.Size = new Size(536, 48);
            this.lblHTLS.TabIndex = 277;
            this.lblHTLS.Text = "Prüfhinweis TLS";
            this.lblHTLS.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHTLS.Visible = false;
            // 
            // lblHPOP3Port
            // 
            this.lblHPOP3Port.BackColor = SystemColors.Info;
            this.lblHPOP3Port.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHPOP3Port.Location = new Point(286, 266);
            this.lblHPOP3Port.Name = "lblHPOP3Port";
            this.lblHPOP3Port.Size = new Size(714, 19);
            this.lblHPOP3Port.TabIndex = 278;
            this.lblHPOP3Port.Text = "Prüfhinweis Port";
            this.lblHPOP3Port.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHPOP3Port.Visible = false;
            // 
            // lblHPOP3Server
            // 
            this.lblHPOP3Server.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblHPOP3Server.BackColor = SystemColors.Info;
            this.lblHPOP3Server.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHPOP3Server.Location = new Point(554, 238);
            this.lblHPOP3Server.Name = "lblHPOP3Server";
            this.lblHPOP3Server.Size = new Size(446, 19);
            this.lblHPOP3Server.TabIndex = 275;
            this.lblHPOP3Server.Text = "Prüfhinweis IP";
            this.lblHPOP3Server.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHPOP3Server.Visible = false;
            // 
            // lblPOP3TLS
            // 
            this.lblPOP3TLS.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPOP3TLS.Location = new Point(69, 296);
            this.lblPOP3TLS.Name = "lblPOP3TLS";
            this.lblPOP3TLS.Size = new Size(140, 21);
            this.lblPOP3TLS.TabIndex = 270;
            this.lblPOP3TLS.Text = "Verschlüsselung";
            // 
            // numPOP3Port
            // 
            this.numPOP3Port.BackColor = SystemColors.Info;
            this.numPOP3Port.BorderStyle = BorderStyle.FixedSingle;
            this.numPOP3Port.Location = new Point(209, 264);
            this.numPOP3Port.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPOP3Port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPOP3Port.Name = "numPOP3Port";
            this.numPOP3Port.Size = new Size(71, 26);
            this.numPOP3Port.TabIndex = 266;
            this.numPOP3Port.TextAlign = HorizontalAlignment.Right;
            this.numPOP3Port.Value = new decimal(new int[] { 995, 0, 0, 0 });
            this.numPOP3Port.Validated += new EventHandler(this.evt_POP3Validated);
            // 
            // lblTitleServerPOP3
            // 
            this.lblTitleServerPOP3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblTitleServerPOP3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleServerPOP3.Location = new Point(47, 13);
            this.lblTitleServerPOP3.Name = "lblTitleServerPOP3";
            this.lblTitleServerPOP3.Size = new Size(960, 20);
            this.lblTitleServerPOP3.TabIndex = 263;
            this.lblTitleServerPOP3.Text = "Serverangaben";
            // 
            // lblPOP3Port
            // 
            this.lblPOP3Port.Location = new Point(69, 267);
            this.lblPOP3Port.Margin = new Padding(4, 0, 4, 0);
            this.lblPOP3Port.Name = "lblPOP3Port";
            this.lblPOP3Port.Size = new Size(140, 19);
            this.lblPOP3Port.TabIndex = 261;
            this.lblPOP3Port.Text = "Port:";
            // 
            // lblPOP3Server
            // 
            this.lblPOP3Server.Location = new Point(69, 206);
            this.lblPOP3Server.Margin = new Padding(4, 0, 4, 0);
            this.lblPOP3Server.Name = "lblPOP3Server";
            this.lblPOP3Server.Size = new Size(140, 19);
            this.lblPOP3Server.TabIndex = 260;
            this.lblPOP3Server.Text = "POP3-Server:";
            // 
            // FormNotification
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1024, 776);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelTitle);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(932, 771);
            this.Name = "FormNotification";
            this.Text = "Benachrichtigung";
            this.Load += new EventHandler(this.FormNotification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbl_NotificationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabSMTP.ResumeLayout(false);
            this.panelNotification.ResumeLayout(false);
            this.panelNotification.PerformLayout();
            this.gbAuthentication.ResumeLayout(false);
            this.gbAuthentication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort)).EndInit();
            this.tabPOP3.ResumeLayout(false);
            this.tabPOP3.PerformLayout();
            this.gbMailempfang.ResumeLayout(false);
            this.gbMailempfang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPOP3Intervall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPOP3Port)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Designer-owned controls and components referenced by the code above.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NodeWatchDataSet nodeWatchDataSet;
        private Label lblTitle;
        private Button btnOK;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private BindingSource tbl_NotificationBindingSource;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_NotificationTableAdapter tbl_NotificationTableAdapter;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Box label for "notifications active". Its TextChanged handler enables or disables the
        /// SMTP panel.
        /// </summary>
        private Label lblCBNotification;
        private PictureBox pbTitle;
        private Panel panelTitle;
        private Panel panelBody;
        private TabControl tabControl1;
        private TabPage tabSMTP;
        private Panel panelNotification;
        private Label lblcbSendOnStateChanged;
        private Label lblcbUseDefaultCredentials;
        private GroupBox gbAuthentication;
        private Label lblHSMTPPassword;
        private Label lblHSMTPUsername;
        private Label lblPassword;
        private Label lblUsername;
        private TextBox txtSMTPPasswort;
        private TextBox txtSMTPBenutzername;
        private Label lblResult;
        private NumericUpDown numDelayTime;
        private Label lblcbSSL;
        private Label lblHSMTPSSL;
        private Label lblHMailFrom;
        private Label lblHSMTPPort;
        private Label lblHSMTPServer;
        private Label lblStandardMail;
        private DataGridView dgvNotification;
        private DataGridViewTextBoxColumn dgvNoID;
        /// <summary>
        /// Unbound column whose displayed "X" comes from CellFormatting.
        /// </summary>
        private DataGridViewTextBoxColumn dgvStandard;
        private DataGridViewTextBoxColumn dgvRecipient;
        private DataGridViewTextBoxColumn dgvEmail;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private Label lblSSL;
        public Button btnChange;
        private Button btnTest;
        /// <summary>
        /// SMTP port spinner, range 1 to 65535, read through its Value.
        /// </summary>
        private NumericUpDown txtSMTPPort;
        public Button btnAddRecipient;
        public Button btnDefault;
        public Button btnDeleteRecipient;
        private Label lblTitleReciever;
        private Label lblTitleServer;
        private Label lblAbsenderADresse;
        private Label lblPort;
        private Label lblSMTPServer;
        private TextBox txtSMTPServer;
        private TextBox txtMailFrom;
        private TabPage tabPOP3;
        private GroupBox gbMailempfang;
        private RadioButton rbEWS;
        private RadioButton rbPOP3;
        private Label label_Info;
        private Label lblcbEWSPULL;
        private Label lblHEWSPULL;
        private Label lblEWSPULL;
        private Label lblcbIgnoreCertificateError;
        private Label lblgnoreCertificateError;
        private Label lblcbTLS13;
        private Label lblcbTLS12;
        private Label lblTLS13;
        private Label lblTLS12;
        private Label lblEWSURL;
        /// <summary>
        /// EWS endpoint, filled by hand or by btnAutodiscover_Click.
        /// </summary>
        private TextBox txtEWSURL;
        private TextBox txtPOP3Mailaddress;
        private TextBox txtPOP3User;
        private TextBox txtPOP3Server;
        private Label lblHPOP3Mailaddress;
        private Label lblPOP3Mailaddress;
        private Label lblPOP3Result;
        private Button btnPOP3Test;
        private Label label2;
        private Label lblcbPOP3isSMTP;
        private Label LabelHinweis;
        private Label label3;
        private Label lblPOP3Password;
        /// <summary>
        /// Mailbox interval spinner, range 30 to 600 in steps of 10. Load and setValues keep it at
        /// 30 or more.
        /// </summary>
        private NumericUpDown numPOP3Intervall;
        private Label lblPOP3Username;
        private TextBox txtPOP3Password;
        private Label lblcbUseTLS;
        private Label lblHTLS;
        private Label lblHPOP3Port;
        private Label lblHPOP3Server;
        private Label lblPOP3TLS;
        private NumericUpDown numPOP3Port;
        private Label lblTitleServerPOP3;
        private Label lblPOP3Port;
        private Label lblPOP3Server;
        private Label lblPOP3isSMTPText;
        private Label lblIgnoreCert;
        private Button btnAutodiscover;
    }
}
