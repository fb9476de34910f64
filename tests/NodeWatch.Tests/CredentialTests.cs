/*
 * Exercises the credential store, the licence check and the PIN lookup through the program's own
 * static classes, then reads the results back through those classes or the table adapters.
 * Database tests remove what they created in finally blocks. The tests touch global state in
 * scSettings, NodeWatchLicence and clPIN's validity window, so each test restores what it changed.
 * The PIN test runs the dialog on a separate STA thread, and a WinForms timer on that thread fills
 * in the dialog from inside its message loop.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// Credentials (Authority over tbl_Auth through the SQL Server stand-in), the licence check in
    /// demo mode, the licence request against 127.0.0.1 and clPIN's PIN lookup. The PIN test shows
    /// the PIN dialog and needs a display (Xvfb), as does FormNWDatabase.
    /// </summary>
    public class CredentialTests
    {
        [Fact]
        public void CredentialSavedThroughAuthorityIsStoredEncryptedAndReadBackDecrypted()
        {
            TestDatabase.Use();
            // The returned id is the key of the new row. The try/finally that follows deletes that
            // row even when a later assertion fails.
            int id = Authority.saveAuth(0, "xunit WMI", "svc-monitor", "Geheim#123", "TESTDOM", 1, "", "");
            try
            {
                Assert.True(id > 0);
                // The table is refreshed after the save, so the lookup by id that follows finds
                // the row that was just written.
                Authority.refreshAuthTable();
                string user = "", pw = "", domain = "";
                int type = 0;
                Authority.getAuthData(id, ref user, ref pw, ref domain, ref type);
                Assert.Equal("svc-monitor", user);
                Assert.Equal("Geheim#123", pw);
                Assert.Equal("TESTDOM", domain);
                Assert.Equal(1, type);

                // what the database holds is not the plain password
                NodeWatchDataSet.tbl_AuthDataTable t = new NodeWatchDataSet.tbl_AuthDataTable();
                // Fills the raw table through its own adapter, bypassing Authority, so the
                // assertions see the Password column exactly as stored rather than the decrypted
                // value.
                new NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter().Fill(t);
                // Single throws when no row or more than one row has this id, so a missing or
                // duplicated save fails here.
                DataRow stored = t.Select("AuthId = " + id).Single();
                Assert.NotEqual("", stored["Password"].ToString());
                Assert.DoesNotContain("Geheim#123", stored["Password"].ToString());

                // the WMI variant: password as SecureString, domain as WMI authority
                System.Security.SecureString sec = null;
                string authority = "";
                Authority.getAuthDataSecString(id, ref user, ref sec, ref authority, ref type);
                // 10 is the character count of the saved password. The SecureString is checked
                // only by length, because its text cannot be read back directly.
                Assert.Equal(10, sec.Length);
                // The domain comes back prefixed with "ntlmdomain:", which is the form the WMI
                // connection options expect for an authority.
                Assert.Equal("ntlmdomain:TESTDOM", authority);
            }
            finally
            {
                Authority.deleteAuth(id);
            }
            // Runs only when the try block succeeded. After deletion, CheckAuthID must report the
            // id as unknown.
            Assert.False(Authority.CheckAuthID(id));
        }

        [Fact]
        public void MadeUpLicenceKeyStaysInDemoModeWithTwentyNodes()
        {
            // A key that Check rejects leaves the static licence state in demo mode: no licence, a
            // limit of 20 nodes and the spaced demo banner text.
            bool valid = NodeWatchLicence.Check("K7Q2M-9XR4T-WB3NZ-H8PLD-5FJ6C-YV1GE-A0SUK", false);
            Assert.False(valid);
            Assert.False(NodeWatchLicence.LicenseState);
            Assert.True(NodeWatchLicence.Demomode);
            Assert.Equal(20, NodeWatchLicence.NodeCount);
            Assert.Equal("D E M O M O D E", NodeWatchLicence.Lizenztext);
        }

        [Fact]
        public void LicenceRequestAgainstLocalhostEndsRefused()
        {
            // ClosedPort yields a local port with nothing listening, so the connection is refused
            // at once rather than timing out.
            int port = Loopback.ClosedPort();

            // the request thread itself, as lookupForLicence starts it
            bool result = true;
            string answer = null, header = null;
            // ThreadProc is called directly on the test thread, so the callback has already stored
            // success, answer and header by the time the call returns.
            new ThreadWithState("127.0.0.1", port, "", "", 0, "", "", (r, l, h) => { result = r; answer = l; header = h; }).ThreadProc();
            Assert.False(result);
            Assert.Equal("", header);
            // On failure the answer carries the socket error name and the header stays empty.
            Assert.Contains("ConnectionRefused", answer);

            // lookupForLicence: the thread ends and the licence stays as it was (demo)
            string server = scSettings.LicenceServer, key = scSettings.LicenceKey, domainKey = scSettings.LicenceKeyDomain;
            int oldPort = scSettings.LicenceServerPort;
            try
            {
                scSettings.LicenceServer = "127.0.0.1";
                scSettings.LicenceServerPort = port;
                NodeWatchLicence.lookupForLicence();
                // lookupForLicence keeps its worker in the private static field t. Reflection
                // fetches it so the test can wait for the request to end.
                Thread t = (Thread)typeof(NodeWatchLicence).GetField("t", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // Join returns false after 30 seconds, so a hung request fails the test instead of
                // blocking it.
                Assert.True(t.Join(30000));
                // A refused request changes neither key and leaves demo mode on.
                Assert.Equal(key, scSettings.LicenceKey);
                Assert.Equal(domainKey, scSettings.LicenceKeyDomain);
                Assert.True(NodeWatchLicence.Demomode);
            }
            finally
            {
                scSettings.LicenceServer = server;
                scSettings.LicenceServerPort = oldPort;
            }
        }

        [Fact]
        public void PinLookupOfClPinFindsTheCredential()
        {
            TestDatabase.Use();
            // Saved with a PIN so that getAuthIDByPIN and clPIN can find the credential by that
            // value.
            int id = Authority.saveAuth(0, "xunit PIN", "pinuser", "pw", "", 1, "", "482913");
            try
            {
                Assert.Equal(id, Authority.getAuthIDByPIN("482913"));
                // A PIN that matches no credential yields -1.
                Assert.Equal(-1, Authority.getAuthIDByPIN("000000"));

                // clPIN asks through its PIN dialog; a timer types the PIN and confirms
                int found = 0;
                Exception error = null;
                // The dialog needs an STA thread with its own message loop. The WinForms timer
                // created on that thread ticks there, which is what lets it reach the dialog.
                Thread ui = new Thread(() =>
                {
                    try
                    {
                        // Clears the validity window so that checkPINgetAuth has to show the
                        // dialog.
                        clPIN.setBadTime();
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                        timer.Interval = 300;
                        timer.Tick += (s, e) =>
                        {
                            // Ticks before the dialog opens just return. The first tick that finds
                            // the dialog stops the timer, so the PIN is entered only once.
                            Form dialog = Application.OpenForms.OfType<FormDiskSpaceInput>().FirstOrDefault();
                            if (dialog == null) return;
                            timer.Stop();
                            dialog.Controls.Find("txtInput", true)[0].Text = "482913";
                            // Setting DialogResult closes the modal dialog, and checkPINgetAuth
                            // then looks up the typed PIN.
                            dialog.DialogResult = DialogResult.OK;
                        };
                        timer.Start();
                        found = clPIN.checkPINgetAuth("PIN eingeben", "");
                        timer.Dispose();
                    }
                    catch (Exception ex) { error = ex; }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Assert.True(ui.Join(30000));
                // An exception on the UI thread would not fail the test by itself, so it is
                // captured there and asserted here.
                Assert.Null(error);
                Assert.Equal(id, found);
                // within the validity window the PIN is not asked again
                Assert.False(clPIN.PINNeeded());
                // No timer runs now, so if a dialog were shown this call would block. It must
                // return the id straight from the still-valid PIN.
                Assert.Equal(id, clPIN.checkPINgetAuth("PIN eingeben", ""));
            }
            finally
            {
                // Clears the window again so later tests start out needing the PIN.
                clPIN.setBadTime();
                Authority.deleteAuth(id);
            }
        }
    }
}
