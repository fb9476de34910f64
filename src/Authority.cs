using System;
using System.Data;
using System.DirectoryServices;
using System.Management;
using System.Security;

namespace NodeWatch
{
    /// <summary>
    /// Anmeldeinformationen aus tbl_Auth (AuthId, Name, LTIdFK, Username, Password, Domain,
    /// PrivacyKey, PIN). LTIdFK: 1 Windows/Domäne, 2 SQL-Server, 3 SNMP V3. Password, PrivacyKey und
    /// PIN sind mit clEncryption verschlüsselt gespeichert. Die Tabelle wird mit FillWithStandardAuth
    /// gelesen und enthält daher auch den Standardeintrag AuthId 0.
    /// </summary>
    public static class Authority
    {
        private const string AuthKey = "NodeWatch.Authority";
        /// <summary>Wird nach dem Füllen nur noch gelesen und beim Neuladen als Ganzes ersetzt.</summary>
        private static volatile NodeWatchDataSet.tbl_AuthDataTable tblAuth;

        /// <summary>Anzahl der Einträge einschließlich des Standardeintrags.</summary>
        public static int Count { get { return table.Rows.Count; } }

        private static DataTable table
        {
            get
            {
                if (tblAuth == null) refreshAuthTable();
                return tblAuth;
            }
        }

        /// <summary>
        /// Liest tbl_Auth neu. Die neue Tabelle ersetzt die alte erst, wenn sie vollständig gefüllt
        /// ist, damit Prüf-Threads währenddessen weiterlesen können.
        /// </summary>
        public static void refreshAuthTable()
        {
            NodeWatchDataSet.tbl_AuthDataTable t = new NodeWatchDataSet.tbl_AuthDataTable();
            new NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter().FillWithStandardAuth(t);
            tblAuth = t;
        }

        private static DataRow getRow(int AuthID)
        {
            foreach (DataRow r in table.Rows)
                if (number(r, "AuthId") == AuthID) return r;
            return null;
        }

        private static int number(DataRow r, string column)
        {
            return r == null || r[column] == DBNull.Value ? 0 : Convert.ToInt32(r[column]);
        }

        private static string text(DataRow r, string column)
        {
            return r == null ? "" : r[column] as string ?? "";
        }

        private static string decrypt(DataRow r, string column)
        {
            string s = text(r, column);
            if (s == "") return "";
            try { return clEncryption.DecryptString(s, AuthKey); }
            catch (Exception) { return ""; }
        }

        private static string encrypt(string value)
        {
            return value == "" ? "" : clEncryption.EncryptString(value, AuthKey);
        }

        /// <summary>
        /// Einträge eines Anmeldetyps als Tabelle ID/Display, mit withNone vorab "- None -" mit NoneID.
        /// </summary>
        public static DataTable getAuthTable(bool withNone, int LoginType, int NoneID = 0)
        {
            DataTable result = new DataTable("Auth");
            result.Columns.Add("ID", typeof(int));
            result.Columns.Add("Display", typeof(string));
            if (withNone) result.Rows.Add(NoneID, "- None -");
            foreach (DataRow r in table.Rows)
                if (number(r, "AuthId") > 0 && number(r, "LTIdFK") == LoginType)
                    result.Rows.Add(number(r, "AuthId"), text(r, "Name"));
            return result;
        }

        /// <summary>Unbekannte AuthID: leere Werte und Typ 0.</summary>
        public static void getAuthData(int AuthID, ref string Username, ref string Password, ref string Domain, ref int Type)
        {
            DataRow r = getRow(AuthID);
            Username = text(r, "Username");
            Password = decrypt(r, "Password");
            Domain = text(r, "Domain");
            Type = number(r, "LTIdFK");
        }

        /// <summary>
        /// Wie getAuthData für WMI: Kennwort als SecureString, Domäne als ConnectionOptions.Authority
        /// ("ntlmdomain:DOMÄNE", leer ohne Domäne).
        /// </summary>
        public static void getAuthDataSecString(int AuthID, ref string Username, ref SecureString Password, ref string Authority, ref int Type)
        {
            string pw = "";
            string domain = "";
            getAuthData(AuthID, ref Username, ref pw, ref domain, ref Type);
            Password = new SecureString();
            foreach (char c in pw) Password.AppendChar(c);
            Authority = domain == "" ? "" : "ntlmdomain:" + domain;
        }

        /// <summary>AuthID 0 nimmt die Standard-Authentifizierung; bleibt sie 0, gilt der aktuelle Benutzer.</summary>
        public static void setWMIConnectionParameter(int AuthID, ref ConnectionOptions Options)
        {
            if (AuthID == 0) AuthID = scSettings.Authentication;
            if (AuthID == 0) return;
            string user = "", pw = "", domain = "";
            int type = 0;
            getAuthData(AuthID, ref user, ref pw, ref domain, ref type);
            Options.Username = user;
            Options.Password = pw;
            Options.Authority = domain == "" ? "" : "ntlmdomain:" + domain;
            Options.Impersonation = ImpersonationLevel.Impersonate;
        }

        public static string getUsername(int AuthID) { return text(getRow(AuthID), "Username"); }

        public static string getPassword(int AuthID) { return decrypt(getRow(AuthID), "Password"); }

        public static string getPrivacyKey(int AuthID) { return decrypt(getRow(AuthID), "PrivacyKey"); }

        public static string getUserDOmainByAuthID(int AuthID) { return text(getRow(AuthID), "Domain"); }

        public static bool CheckAuthID(int AuthID) { return getRow(AuthID) != null; }

        /// <summary>-1, wenn kein Eintrag diesen PIN hat.</summary>
        public static int getAuthIDByPIN(string PIN)
        {
            if (string.IsNullOrEmpty(PIN)) return -1;
            foreach (DataRow r in table.Rows)
                if (number(r, "AuthId") > 0 && decrypt(r, "PIN") == PIN) return number(r, "AuthId");
            return -1;
        }

        /// <summary>Prüft, ob sich der Eintrag an der Domäne anmelden kann (ungültig oder gesperrt: false).</summary>
        public static bool checkAUthority(int AuthID)
        {
            DataRow r = getRow(AuthID);
            return r != null && checkLogon(text(r, "Username"), decrypt(r, "Password"), text(r, "Domain"));
        }

        /// <summary>LDAP-Anmeldung an der Domäne (ohne Domäne an scSettings.DOMAIN).</summary>
        internal static bool checkLogon(string Username, string Password, string Domain)
        {
            string domain = Domain != "" ? Domain : scSettings.DOMAIN;
            if (Username == "" || domain == "") return false;
            try
            {
                using (DirectoryEntry de = new DirectoryEntry("LDAP://" + domain, Username.Contains("\\") || Username.Contains("@") ? Username : domain + "\\" + Username, Password))
                {
                    string guid = de.NativeGuid;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Speichert einen Eintrag (AuthID 0: neu) und gibt seine AuthId zurück. Werte null bleiben
        /// unverändert. Danach wird die Tabelle neu gelesen.
        /// </summary>
        public static int saveAuth(int AuthID, string Name, string Username, string Password, string Domain, int LoginType, string PrivacyKey, string PIN)
        {
            NodeWatchDataSet.tbl_AuthDataTable t = new NodeWatchDataSet.tbl_AuthDataTable();
            NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter da = new NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
            da.Fill(t);
            DataRow r = null;
            foreach (DataRow row in t.Rows)
                if (AuthID > 0 && number(row, "AuthId") == AuthID) r = row;
            if (r == null)
            {
                r = t.NewRow();
                foreach (string c in new string[] { "Name", "Username", "Password", "Domain", "PrivacyKey", "PIN" }) r[c] = "";
            }
            if (Name != null) r["Name"] = Name;
            if (Username != null) r["Username"] = Username;
            if (Password != null) r["Password"] = encrypt(Password);
            if (Domain != null) r["Domain"] = Domain;
            if (PrivacyKey != null) r["PrivacyKey"] = encrypt(PrivacyKey);
            if (PIN != null) r["PIN"] = encrypt(PIN);
            r["LTIdFK"] = LoginType;
            if (r.RowState == DataRowState.Detached) t.Rows.Add(r);
            da.Update(t);
            refreshAuthTable();
            return number(r, "AuthId");
        }

        public static void deleteAuth(int AuthID)
        {
            NodeWatchDataSet.tbl_AuthDataTable t = new NodeWatchDataSet.tbl_AuthDataTable();
            NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter da = new NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
            da.Fill(t);
            foreach (DataRow r in t.Select("AuthId = " + AuthID)) r.Delete();
            da.Update(t);
            refreshAuthTable();
        }
    }
}
