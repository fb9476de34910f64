/*
 * Applies account and password changes to directory user objects found by their objectGUID. Each
 * public method of ADAction binds through getDirectoryEntry, changes one attribute or the security
 * descriptor, commits, and disposes the entry. getDirectoryEntry takes credentials from an
 * explicit AuthID, else from scSettings.AuthenticationAD, else uses the current security context;
 * on a bind failure it calls clPIN.setBadTime and shows a message box. The can't-change-password
 * setting goes through SetUserCantChangePW, which flips matching allow and deny entries in the
 * discretionary ACL instead of touching userAccountControl.
 */
using System;
using System.DirectoryServices;
using System.Management.Automation;
using System.Windows.Forms;
using System.Management.Automation.Runspaces;
using System.Security.Principal;
using ActiveDs;

namespace NodeWatch
{
    /// <summary>
    /// Has no state or behaviour beyond an empty constructor.
    /// </summary>
    public class UserSecurity
    {
        public UserSecurity()
        {
        }
    }

    static class ADAction
    {

        public static void AccountDisable(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            // If binding fails, getDirectoryEntry has already shown the error and nothing is
            // changed. usr may still hold an unbound entry, so it is disposed outside the if.
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                int val;
                val = (int)usr.Properties["userAccountControl"].Value;
                // Sets only the disable bit and keeps all other flags. For example, 0x200 becomes
                // 0x202.
                usr.Properties["userAccountControl"].Value = val | 0x2;
                //ADS_UF_ACCOUNTDISABLE;
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        public static void AccountEnable(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                int val;
                val = (int)usr.Properties["userAccountControl"].Value;
                // Clears only the disable bit: 0x202 & ~0x2 gives 0x200. An account that is
                // already enabled keeps its value.
                usr.Properties["userAccountControl"].Value = val & ~0x2;
                //ADS_UF_ACCOUNTDISABLE;
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        public static void PasswordDontExpire(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                int val;
                val = (int)usr.Properties["userAccountControl"].Value;
                // ORs in 0x10000, so 0x200 becomes 0x10200. PasswordExpires clears the same bit
                // with & ~0x10000.
                usr.Properties["userAccountControl"].Value = val | 0x10000;
                //ADS_UF_DONT_EXPIRE_PASSWORD
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        public static void PasswordExpires(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                int val;
                val = (int)usr.Properties["userAccountControl"].Value;
                usr.Properties["userAccountControl"].Value = val & ~0x10000;
                //ADS_UF_DONT_EXPIRE_PASSWORD
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        public static void entsperren(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                // Writing 0 to lockoutTime unlocks a locked-out account. It leaves the disable bit
                // in userAccountControl alone.
                usr.Properties["lockoutTime"].Value = 0;
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        /// <summary>
        /// The bool returned by SetUserCantChangePW is discarded, so a failure there shows only as
        /// its console message.
        /// </summary>
        public static void PasswordCantChange(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                SetUserCantChangePW(usr, true);
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        public static void PasswordCanChange(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                SetUserCantChangePW(usr, false);
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }


        public static void PasswordMustChangeAtNextLogon(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {

                // A pwdLastSet of 0 makes the directory require a new password at the next logon.
                usr.Properties["pwdLastSet"].Value = 0;
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        public static void PasswordDontMustChangeAtNextLogon(string objectGUID, int AuthID = -1)
        {
            try
            {
                DirectoryEntry usr = null;
                if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
                {
                    // Writing -1 makes the directory set pwdLastSet to the current time, which
                    // removes a pending must-change requirement. Unlike the sibling methods, any
                    // exception here, including one from CommitChanges, is caught and only written
                    // to the console.
                    usr.Properties["pwdLastSet"].Value = -1;
                    usr.CommitChanges();
                }
                if (usr != null) usr.Dispose();
                usr = null;
            }
            catch (Exception e) { Console.WriteLine("Fehler: " + e.Message); }
        }



        public static void AccoountExpires(string objectGUID, System.DateTime ExpirationTime, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                // The date is stored in string form as a Windows file time, which counts
                // 100-nanosecond ticks since 1601 UTC. ToFileTime converts local or unspecified
                // times to UTC first.
                usr.Properties["accountExpires"].Value = ExpirationTime.ToFileTime().ToString();
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        public static void AccountDontExpires(string objectGUID, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
            {
                // A value of 0 in accountExpires means the account never expires.
                usr.Properties["accountExpires"].Value = 0;
                usr.CommitChanges();
            }
            if (usr != null) usr.Dispose();
            usr = null;
        }

        /// <summary>
        /// Returns true only when the bind succeeds and setpassword does not throw. Any exception,
        /// including a rejected password, shows the same permission message and returns false. The
        /// ADSI setpassword call sets a new password without needing the old one.
        /// </summary>
        public static bool ChangePassword(string objectGUID, string newPW, int AuthID = -1)
        {
            DirectoryEntry usr = null;
            try
            {
                if (getDirectoryEntry(ref usr, "LDAP://<GUID=" + objectGUID + ">", AuthID))
                {
                    usr.Invoke("setpassword", new object[] { newPW });
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                clPIN.setBadTime();
                MessageBox.Show("Sie besitzen nicht die Berechtigung um den Vorgang durchzuführen!", "Zugriff verweigert!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every path, including both early returns.
                if (usr != null) usr.Dispose();
            }


        }
        /// <summary>
        /// On success it returns true and leaves a bound entry in usr. On failure it returns false
        /// after the message box; usr may then hold an entry that was created but could not bind,
        /// so the caller still disposes it.
        /// </summary>
        public static bool getDirectoryEntry(ref DirectoryEntry usr, string locationString, int AuthID = -1)
        {
            try
            {
                // A positive AuthID takes priority. Zero or the default -1 falls back to
                // scSettings.AuthenticationAD, where 0 means no explicit credentials, so the
                // process's own security context is used.
                if (AuthID > 0)
                {
                    usr = new DirectoryEntry(locationString, Authority.getUsername(AuthID), Authority.getPassword(AuthID));
                }
                else
                {
                    if (scSettings.AuthenticationAD == 0)
                    {
                        usr = new DirectoryEntry(locationString);
                    }
                    else
                    {
                        usr = new DirectoryEntry(locationString, Authority.getUsername(scSettings.AuthenticationAD), Authority.getPassword(scSettings.AuthenticationAD));
                    }
                }
                // DirectoryEntry binds lazily, so reading NativeGuid forces the bind here. A wrong
                // GUID, an unreachable server or bad credentials therefore throws inside this try
                // rather than later in the caller.
                string guid = usr.NativeGuid;
                return true;
            }
            catch
            {
                clPIN.setBadTime();
                MessageBox.Show("Sie besitzen nicht die Berechtigung um den Vorgang durchzuführen!", "Zugriff verweigert!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        private static SecurityIdentifier sidSelf = new SecurityIdentifier(WellKnownSidType.SelfSid, null);
        /// <summary>
        /// These names are resolved once, when ADAction is first used, to the local account names
        /// for the SELF and Everyone SIDs. SetUserCantChangePW compares trustees against these as
        /// well as the English literals, so translated names also match.
        /// </summary>
        private static string trusteeSelbst = sidSelf.Translate(typeof(NTAccount)).Value;
        private static SecurityIdentifier sidEveryone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
        private static string trusteeJeder = sidEveryone.Translate(typeof(NTAccount)).Value;

        /// <summary>
        /// Walks the user's DACL and looks for ACEs with the fixed object-type GUID whose trustee
        /// is Everyone or SELF. With active true it turns allow object ACEs into deny object ACEs;
        /// with false it does the reverse, and ACEs already of the wanted type stay as they are.
        /// The descriptor is written back only when something changed. The method returns true even
        /// when no ACE matches; any exception is printed and false is returned.
        /// </summary>
        public static bool SetUserCantChangePW(DirectoryEntry deUser, bool active)
        {
            try
            {
                bool change = false;
                ActiveDs.IADsSecurityDescriptor sd;
                ActiveDs.IADsAccessControlList dacl;
                ActiveDs.IADsAccessControlList daclCan;
                sd = (ActiveDs.IADsSecurityDescriptor)deUser.Properties["ntSecurityDescriptor"].Value;
                dacl = (ActiveDs.IADsAccessControlList)sd.DiscretionaryAcl;
                // Both variables come from sd.DiscretionaryAcl. Edits go through daclCan, which is
                // later assigned back to sd.
                daclCan = (ActiveDs.IADsAccessControlList)sd.DiscretionaryAcl;
                foreach (ActiveDs.IADsAccessControlEntry iden in dacl)
                {
                    if (iden.ObjectType != null)
                    {
                        // Both sides are upper-cased, so the GUID comparison ignores letter case.
                        if (iden.ObjectType.ToUpper() == "{ab721a53-1e2f-11d0-9819-00aa0040529b}".ToUpper())
                        {
                            ActiveDs.IADsAccessControlEntry ace = iden;
                            if (iden.Trustee == "Everyone" || iden.Trustee == trusteeJeder)
                            {
                                // The ACE is removed, its type switched and then added back, and
                                // change is set so the descriptor gets stored.
                                if (iden.AceType == (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_DENIED_OBJECT && !active)
                                {
                                    daclCan.RemoveAce(ace);
                                    ace.AceType = (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT;
                                    daclCan.AddAce(ace);
                                    change = true;
                                }
                                else if (iden.AceType == (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT & active)
                                {
                                    daclCan.RemoveAce(ace);
                                    ace.AceType = (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_DENIED_OBJECT;
                                    daclCan.AddAce(ace);
                                    change = true;
                                }
                            }

                            if (iden.Trustee == "NT AUTHORITY\\SELF" || iden.Trustee == trusteeSelbst)
                            {
                                if (iden.AceType == (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_DENIED_OBJECT && !active)
                                {
                                    daclCan.RemoveAce(ace);
                                    ace.AceType = (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT;
                                    daclCan.AddAce(ace);
                                    change = true;
                                }
                                else if (iden.AceType == (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT & active)
                                {
                                    daclCan.RemoveAce(ace);
                                    ace.AceType = (int)ADS_ACETYPE_ENUM.ADS_ACETYPE_ACCESS_DENIED_OBJECT;
                                    daclCan.AddAce(ace);
                                    change = true;
                                }
                            }
                            ace = null;
                        }
                    }
                }
                // The altered DACL is saved only by assigning the descriptor back to the property
                // and committing. Without a change, nothing is written to the directory.
                if (change)
                {
                    sd.DiscretionaryAcl = daclCan;
                    deUser.Properties["ntSecurityDescriptor"].Value = sd;
                    deUser.CommitChanges();
                }
                daclCan = null;
                sd = null;
                return true;
            }
            catch (Exception e) { Console.WriteLine("Fehler: " + e.Message); return false; }
        }


    }
}
