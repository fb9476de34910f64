/*
 * Keeps a short PIN session in static state and asks the user for PINs through FormDiskSpaceInput
 * dialogs. After a successful check, the time and the resolved AuthID are stored. For the next 60
 * seconds checkPINgetAuth skips the dialog, returns the stored AuthID and moves the window
 * forward. PINInput asks for a new PIN twice and returns it only when both entries match.
 * setBadTime ends the window at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Media;
using SnmpSharpNet;
using System.Data.SqlClient;
using static NodeWatch.clNodeType;

namespace NodeWatch
{
    public static class clPIN
    {
        /// <summary>
        /// MinValue means no valid PIN yet, so PINNeeded returns true from the start.
        /// </summary>
        private static DateTime lastGoodPINTime = DateTime.MinValue;
        private static int goodPINActiveSeconds = 60; //60 seconds the PIN is active
        /// <summary>
        /// AuthID from the last accepted PIN, or -1 before any. It is returned on the cached path.
        /// </summary>
        private static int AuthID = -1;

        public static Boolean PINNeeded()
        {
            // Example: with a good PIN at 12:00:00, a call at 12:00:59 gives 59 and no PIN is
            // needed, while one at 12:01:01 gives 61 and a PIN is needed.
            if (System.DateTime.Now.Subtract(lastGoodPINTime).TotalSeconds > goodPINActiveSeconds)
                return true;
            return false;
        }

        public static void setGoodTime()
        {
            lastGoodPINTime = DateTime.Now;
        }

        public static void setBadTime()
        {
            lastGoodPINTime = DateTime.MinValue;
        }

        public static Boolean PINInput(ref string ADPIN)
        {
            bool boolReturn = false;
            FormDiskSpaceInput fnd = new FormDiskSpaceInput();
            string pin = String.Empty;
            string pin2 = String.Empty;

            fnd.startInputPIN(ref pin, "Neuen PIN eingeben", true, 6);
            if (fnd.DialogResult == DialogResult.OK)
            {
                FormDiskSpaceInput fnd2 = new FormDiskSpaceInput();
                fnd2.startInputPIN(ref pin2, "PIN bestätigen", true, 6);
                // ADPIN is a ref parameter and is written only here, so on cancel or mismatch the
                // caller keeps its old value.
                if (fnd2.DialogResult == DialogResult.OK && pin == pin2)
                {
                    ADPIN = pin;
                    boolReturn = true;
                }
                fnd2.Close();
                fnd2.Dispose();
            }
            fnd.Close();
            fnd.Dispose();

            return boolReturn;
        }
        /// <summary>
        /// -1: PIN falsch/abgebrochen, sonst die AuthID des Benutzers
        /// </summary>
        /// <returns></returns>
        public static int checkPINgetAuth(string title = "PIN eingeben", string Domain="")
        {
            if (PINNeeded())
            {
                FormDiskSpaceInput fnd = new FormDiskSpaceInput();
                string pin = String.Empty;
                fnd.startInputPIN(ref pin, title, true, 6);
                // A blank or whitespace-only PIN is handled like a cancel: -1 is returned without
                // a message.
                if (fnd.DialogResult == DialogResult.OK && pin.Trim() != String.Empty)
                {
                    fnd.Dispose();
                    clEncryption.EncryptString(pin, "<encryption-key>");
                    AuthID = Authority.getAuthIDByPIN(pin);
                    // Only a positive ID counts as a match. Zero or a negative value shows
                    // "Falscher PIN!".
                    if (AuthID > 0)
                    {
                        // Domain names are compared case-insensitively. On a mismatch
                        // lastGoodPINTime is not set, so the next call asks for the PIN again.
                        if(Domain != "" && Authority.getUserDOmainByAuthID(AuthID).ToUpper() != Domain.ToUpper())
                        {
                            MessageBox.Show("Sie müssen ein Domänenkonto für Zugriffe auf Active Directory verwenden!", "Zugriff verweigert!",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);   
                            return -1;
                        }
                        lastGoodPINTime = DateTime.Now;
                        return AuthID;
                    }
                    else
                    {
                        MessageBox.Show("Falscher PIN!");
                        return -1;
                    }
                }
                else
                {
                    if (!fnd.IsDisposed)
                        fnd.Dispose();
                    return -1;
                }
            }
            else
            {
                // Within the window the timer is refreshed on every call. Domain is checked only
                // when a PIN is typed.
                lastGoodPINTime = DateTime.Now;
                return AuthID;
            }
        }


    }
}
