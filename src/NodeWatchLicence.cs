/*
 * Checks a licence key and keeps the resulting licence, demo, expiry and domain state in static
 * fields that the public properties read. Check splits off an optional node-count part, verifies
 * the checksums embedded in the key, decodes an expiry date and a module bitmask, and compares a
 * subkey taken from the licence with one derived from this machine through GetSystemKey. With
 * checkOnly set it writes only the temp fields; otherwise its finally block commits licence state,
 * demo mode and expiry. CheckDomain then decrypts a domain key using the expiry date text, so it
 * must follow Check. lookupForLicence passes ResultCallback to a ThreadWithState run on a
 * background thread; ResultCallback runs both checks in test mode and saves the key pair when both
 * pass.
 */
using System.Net.Sockets;

namespace NodeWatch
{
    using System;
    using System.Drawing;
    using System.Management;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    public static class NodeWatchLicence
    {
        /// <summary>
        /// Bit value for each module. The ModuleLicenced property with the same name reads the
        /// ActiveModules index whose power of two equals this value, so SQL_Server 32 = 2^5 maps to
        /// moduleLicence(5).
        /// </summary>
        public static class Modules
        {
            /// <summary>
            /// 0
            /// </summary>
            public static int DEMO
            {
                get
                {
                    return 0;
                }
            }
            /// <summary>
            /// 1
            /// </summary>
            public static int Nodes
            {
                get
                {
                    return 1;
                }
            }
            /// <summary>
            /// 2
            /// </summary>
            public static int Notfallkontakte
            {
                get
                {
                    return 2;
                }
            }
            /// <summary>
            /// 4
            /// </summary>
            public static int AD_User_Computer
            {
                get
                {
                    return 4;
                }
            }
            /// <summary>
            /// 8
            /// </summary>
            public static int AD_Groupmenber
            {
                get
                {
                    return 8;
                }
            }
            /// <summary>
            /// 16
            /// </summary>
            public static int AD_User_Attribute
            {
                get
                {
                    return 16;
                }
            }
            /// <summary>
            /// 32
            /// </summary>
            public static int SQL_Server
            {
                get
                {
                    return 32;
                }
            }
            /// <summary>
            /// 64
            /// </summary>
            public static int Hardware_Inventory
            {
                get
                {
                    return 64;
                }
            }
            /// <summary>
            /// 128
            /// </summary>
            public static int Software_Inventory
            {
                get
                {
                    return 128;
                }
            }
            /// <summary>
            /// 256
            /// </summary>
            public static int Full_Portscan
            {
                get
                {
                    return 256;
                }
            }
            /// <summary>
            /// 512
            /// </summary>
            public static int SNMP
            {
                get
                {
                    return 512;
                }
            }
            /// <summary>
            /// 1024
            /// </summary>
            public static int Documents
            {
                get
                {
                    return 1024;
                }
            }
            /// <summary>
            /// 2048
            /// </summary>
            public static int Filesystem
            {
                get
                {
                    return 2048;
                }
            }
            /// <summary>
            /// 4096
            /// </summary>
            public static int PowerShell
            {
                get
                {
                    return 4096;
                }
            }
            /// <summary>
            /// 8192
            /// </summary>
            public static int Software
            {
                get
                {
                    return 8192;
                }
            }
            /// <summary>
            /// 16384
            /// </summary>
            public static int Z_FREE6
            {
                get
                {
                    return 16384;
                }
            }
            /// <summary>
            /// 32768
            /// </summary>
            public static int Z_FREE7
            {
                get
                {
                    return 32768;
                }
            }
        }

        /// <summary>
        /// Each flag reads one character of ActiveModules through moduleLicence. Index n holds the
        /// flag for bit value 2^n, so SNMP (512) reads index 9. DEMO here returns the int 0, not a
        /// flag.
        /// </summary>
        public static class ModuleLicenced
        {
            /// <summary>
            /// 0
            /// </summary>
            public static int DEMO
            {
                get
                {
                    return 0;
                }
            }
            /// <summary>
            /// 1
            /// </summary>
            public static bool Nodes
            {
                get
                {
                    // Index 0 is filled by Check from bit value 1 of the decoded mask.
                    return moduleLicence(0);
                }
            }
            /// <summary>
            /// 2
            /// </summary>
            public static bool Notfallkontakte
            {
                get
                {
                    return moduleLicence(1);
                }
            }
            /// <summary>
            /// 4
            /// </summary>
            public static bool AD_User_Computer
            {
                get
                {
                    return moduleLicence(2);
                }
            }
            /// <summary>
            /// 8
            /// </summary>
            public static bool AD_Groupmenber
            {
                get
                {
                    return moduleLicence(3);
                }
            }
            /// <summary>
            /// 16
            /// </summary>
            public static bool AD_User_Attribute
            {
                get
                {
                    return moduleLicence(4);
                }
            }
            /// <summary>
            /// 32
            /// </summary>
            public static bool SQL_Server
            {
                get
                {
                    return moduleLicence(5);
                }
            }
            /// <summary>
            /// 64
            /// </summary>
            public static bool Hardware_Inventory
            {
                get
                {
                    return moduleLicence(6);
                }
            }
            /// <summary>
            /// 128
            /// </summary>
            public static bool Software_Inventory
            {
                get
                {
                    return moduleLicence(7);
                }
            }
            /// <summary>
            /// 256
            /// </summary>
            public static bool Full_Portscan
            {
                get
                {
                    return moduleLicence(8);
                }
            }
            /// <summary>
            /// 512
            /// </summary>
            public static bool SNMP
            {
                get
                {
                    return moduleLicence(9);
                }
            }
            /// <summary>
            /// 1024
            /// </summary>
            public static bool Documents
            {
                get
                {
                    return moduleLicence(10);
                }
            }
            /// <summary>
            /// 2048
            /// </summary>
            public static bool Filesystem
            {
                get
                {
                    return moduleLicence(11);
                }
            }
            /// <summary>
            /// 4096
            /// </summary>
            public static bool PowerShell
            {
                get
                {
                    return moduleLicence(12);
                }
            }
            /// <summary>
            /// 8192
            /// </summary>
            public static bool Software
            {
                get
                {
                    return moduleLicence(13);
                }
            }
            /// <summary>
            /// 16384
            /// </summary>
            public static bool Z_FREE6
            {
                get
                {
                    return moduleLicence(14);
                }
            }
            /// <summary>
            /// 32768
            /// </summary>
            public static bool Z_FREE7
            {
                get
                {
                    return moduleLicence(15);
                }
            }
        }

        public static bool Demomode {
            // Reflects the committed state only. Check and CheckDomain set it in their finally
            // blocks, and only when not run in test mode.
            get {
                return blDemoMode;
            }
        }
        public static bool LicenseState {
            get {
                return blLicenceState;
            }
        }

        /// <summary>
        /// Starts true, so the program runs in demo mode until a non-test Check succeeds. Check
        /// sets it to the inverse of the licence state. CheckDomain sets it to true unless both the
        /// licence and the domain are valid.
        /// </summary>
        private static bool blDemoMode = true;
        private static bool blLicenceState = false;
        /// <summary>
        /// Check writes tmpLicenceState on each return path. It copies the value into
        /// blLicenceState only when checkOnly is false, so a test check does not change the active
        /// licence.
        /// </summary>
        private static bool tmpLicenceState = false;
        /// <summary>
        /// One '0'/'1' character per module bit, with index n standing for bit value 2^n. Check
        /// rebuilds it as 16 bit characters plus three zeros, 19 in all, even when checkOnly is
        /// true. Its catch path resets it to 16 zeros. moduleLicence reads indices up to 15, so
        /// both lengths suffice.
        /// </summary>
        private static string ActiveModules = "0000000000000000000";
        private static bool blDomainState = false;
        /// <summary>
        /// Written only by CheckDomain in test mode. The committed flag blDomainState is written
        /// only in non-test mode.
        /// </summary>
        private static bool tmpDomainState = false;
        private static DateTime blExpireDate = DateTime.MinValue;
        private static DateTime tmpExpireDate = DateTime.MinValue;
        private static string strStatustext = scSettings.LicenceDemoText;
        private static int intNodeCount = 0;
        private static int tmpNodeCount = 0;
        private static bool blBadChecksum = false;
        /// <summary>
        /// Holds the background thread started by lookupForLicence.
        /// </summary>
        private static Thread t;

        /// <summary>
        /// Zeigt Lizenzmässig gewünschte Anzahl Knoten an. Im Demomodus 20.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public static int NodeCount {
            get {
                // Outside demo mode this is the count decrypted from the key's '*' part. It stays
                // 0 if no non-test check has decoded a count.
                if (!blDemoMode)
                    return intNodeCount;

                // Demo mode reports a fixed 20 regardless of any decoded count.
                return 20;
            }
        }

        /// <summary>
        /// Zeigt die Kulanzanzahl der Knoten an, im Demomodus 0
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public static int NodeKulanzCount {
            get {
                // Outside demo mode the value comes from scSettings; demo mode allows none.
                if (!blDemoMode)
                    return scSettings.NodeKulanzCount;
                return 0;
            }
        }
        public static int TempNodeCount {
            get {
                // Set only by a test-mode Check whose key carried a node-count part.
                return tmpNodeCount;
            }
        }

        public static System.DateTime LicenceExpires {
            get {
                // Committed expiry; DateTime.MinValue until a non-test Check decodes a date.
                return blExpireDate;
            }
        }

        public static DateTime TempLicenceExpires {
            get {
                // Expiry decoded by the most recent Check. CheckDomain in test mode uses it as the
                // decryption key text.
                return tmpExpireDate;
            }
        }

        public static string Statustext { get { return strStatustext; } }

        public static Color StatusColor {
            get {
                // Light green for a committed valid licence, otherwise light red built from ARGB
                // 255,192,192.
                if (blLicenceState) {
                    return Color.LightGreen;
                } else {
                    return Color.FromArgb(255, 192, 192);
                }
            }
        }

        public static string Lizenztext {
            get {
                // Demo mode takes precedence over the status text. After a successful Check
                // followed by a failing CheckDomain, the demo banner is shown even though
                // Statustext reports a valid licence.
                if (Demomode) {
                    return "D E M O M O D E";
                } else {
                    return Statustext;
                }
            }
        }

        public static Color LizenztextColor {
            get {
                // Pale yellow in demo mode, otherwise the licence status colour.
                if (Demomode) {
                    return Color.FromArgb(255, 255, 168);
                } else {
                    return StatusColor;
                }
            }
        }

        public static bool DomainState {
            get {
                return blDomainState;
            }
        }

        public static bool TempDomainState {
            get {
                return tmpDomainState;
            }
        }

        public static bool TempLicenseState {
            get {
                return tmpLicenceState;
            }
        }


        /// <summary>
        /// Prüft den übergebenen Lizenzkey
        /// </summary>
        /// <param name="lizenzKey"></param>
        /// <param name="checkOnly">Wird checkOnly true übergeben wird der aktuelle Licence Key nicht geändert sondern zum
        /// Test benutzt</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool Check(string lizenzKey, Boolean checkOnly = false) {
            // The expected form is "<key>*<encrypted node count>". Only the first two '*' parts
            // are used: "ABC*XYZ" yields key "ABC" and nodeCount "XYZ". A key without '*' leaves
            // nodeCount empty.
            string[] keySplit = lizenzKey.Split('*');
            string nodeCount = "";
            if (keySplit.GetUpperBound(0) > 0) {
                nodeCount = keySplit[1];
            }
            lizenzKey = keySplit[0];
            blBadChecksum = false;
            string serverKey, tmpKey = "", tmpKey2 = "", subKeyString = string.Empty;
            char tmpChar;
            int tmpCode = 0;
            string xChar = "", yChar = "";
            string strDatumTmp = string.Empty;
            int tmpCharCheck = 0;
            char tmpCharCharz;
            string Laufzeit = string.Empty;
            string Modules = string.Empty;
            DateTime Ablaufdatum;
            string sDatez, sDatemz,
                sPrüfSummezepr,
                sPrüfSummemzpr;
            bool prüfsummenprüfung;
            string sDatenk, sDatenm, sDatenj;
            int Datum, datum2, datum3;
            string LZPrüfsumme1, LZPrüfsumme2, sDatumTemp1, sDatumTemp2, sDatumPrüfsumme1, sDatumPrüfsumme2, sDatumKodiert;
            bool bytKey_Verarbeitung;
            int intDatumEndPrüfsumme;
            try {
                // Later steps index positions up to 37, so shorter keys are rejected before any
                // indexing. This path leaves tmpExpireDate unchanged.
                if (lizenzKey.Length < 38) {
                    strStatustext = scSettings.LicenceDemoText;
                    tmpLicenceState = false;
                    return tmpLicenceState;
                }
                // The parity of the character code at index 1 selects the layout. An even code
                // gives the standard positions (3, 7, 11, …); an odd code gives the alternative
                // positions (2, 6, 10, …). For example, '2' has code 50, which is even.
                Math.DivRem((int)lizenzKey[1], 2, out tmpCharCheck);
                if (tmpCharCheck == 0) {
                    bytKey_Verarbeitung = false;
                } else {
                    bytKey_Verarbeitung = true;
                }
                subKeyString = "";
                // hole den temporären Key aus den übrigen Zeichen.
                for (int count = 0; count < lizenzKey.Length; count++) {
                    // Keeps every character not used for the date, checksums or encoded data, and
                    // subKeyString is later compared with the machine-derived key. In the standard
                    // layout the kept indices are 2, 4, …, 36. In the alternative layout they are
                    // 3, 4, 7, 8, …, 35, 37. In both layouts every index from 38 on is kept.
                    if (!bytKey_Verarbeitung && count != 0 && count != 1 && count != 3 && count != 5 && count != 7 && count != 9 && count != 11 && count != 13 && count != 15 && count != 17 && count != 19 && count != 21 && count != 23 && count != 25 && count != 27 && count != 29 && count != 31 && count != 33 && count != 35 && count != 37 || bytKey_Verarbeitung && count != 0 && count != 1 && count != 2 && count != 5 && count != 6 && count != 9 && count != 10 && count != 13 && count != 14 && count != 17 && count != 18 && count != 21 && count != 22 && count != 25 && count != 26 && count != 29 && count != 30 && count != 33 && count != 34 && count != 36) {
                        subKeyString = subKeyString + lizenzKey.Substring(count, 1);
                    }
                }

                // hole das Ablaufdatum
                sDatez = lizenzKey[17] + lizenzKey[9].ToString() + lizenzKey[25].ToString();
                // sDatez takes positions 17, 9 and 25 and sDatemz takes positions 5, 21 and 13.
                // Together they encode day, month and year. Their checksums must equal the
                // characters at positions 29 and 33, or the key is rejected before the date is
                // used.
                sDatemz = lizenzKey[5] + lizenzKey[21].ToString() + lizenzKey[13].ToString();
                sPrüfSummezepr = Convert.ToString(checksum(sDatez));
                sPrüfSummemzpr = Convert.ToString(checksum(sDatemz));
                prüfsummenprüfung = false;
                // Writes the two expected checksum characters to the console before the
                // comparison.
                Console.WriteLine(lizenzKey[29].ToString());
                Console.WriteLine(lizenzKey[33].ToString());
                if (sPrüfSummezepr != lizenzKey[29].ToString() || sPrüfSummemzpr != lizenzKey[33].ToString()) {
                    strStatustext = scSettings.LicenceDemoText;
                    tmpLicenceState = false;
                    return tmpLicenceState;
                }
                prüfsummenprüfung = true;
                // Dies ist die TAggsumme
                sDatenk = Convert.ToString(sDatemz[0] - 48 + (sDatez[0] - 65));
                if (sDatenk.Length == 1) {
                    sDatenk = "0" + sDatenk;
                }
                // dies ist die MOnatssumme
                sDatenm = Convert.ToString(sDatemz[1] - 48 + (sDatez[1] - 65));
                if (sDatenm.Length == 1) {
                    sDatenm = "0" + sDatenm;
                }
                // dies ist das Jahr
                sDatenj = Convert.ToString(sDatemz[2] - 48 + sDatez[2] - 25 + 1953);

                // The parts are joined as "dd.mm.yyyy" and parsed with the current culture. If
                // parsing fails, the date becomes DateTime.MinValue and the later arithmetic runs
                // with day 1, month 1 and year offset -1952.
                if (!DateTime.TryParse(sDatenk + "." + sDatenm + "." + sDatenj, out tmpExpireDate))
                    tmpExpireDate = DateTime.MinValue;

                // Jahre ab 1953
                Ablaufdatum = tmpExpireDate;
                Datum = Ablaufdatum.Day;
                datum2 = Ablaufdatum.Month;
                // datum3 is the year minus 1953, so the term datum3 + 1953 - 2015 used below is
                // simply the year minus 2015.
                datum3 = Ablaufdatum.Year - 1953;

                // prüfsumme über die errechneten Werte zur Sicherheit 
                int iPruef = checksum((Datum.ToString() + datum2.ToString() + datum3.ToString()));

                Console.WriteLine(((char)iPruef).ToString());
                LZPrüfsumme1 = string.Empty;
                LZPrüfsumme2 = string.Empty;
                sDatumTemp1 = string.Empty;
                sDatumTemp2 = string.Empty;
                sDatumPrüfsumme1 = string.Empty;
                sDatumPrüfsumme2 = string.Empty;
                // erstellen der Kodierung
                if (!bytKey_Verarbeitung) {
                    // StandartFolgen: 3-7-11-15-19
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[3].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[7].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[11].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[15].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + lizenzKey[19];
                    LZPrüfsumme1 = Convert.ToString(lizenzKey[19]);
                    // StandartFolgen: 23-27-31-35-37
                    Modules = Modules + (char)(Char.Parse(lizenzKey[23].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + (char)(Char.Parse(lizenzKey[27].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + (char)(Char.Parse(lizenzKey[31].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + (char)(Char.Parse(lizenzKey[35].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + lizenzKey[37];
                    LZPrüfsumme2 = Convert.ToString(lizenzKey[37]);
                    // Erweiterung zur Prüfsumme einzelnummer über die BildSchlüsselzahlen
                    sDatumTemp1 = "" + lizenzKey[3] + lizenzKey[7] + lizenzKey[11] + lizenzKey[15];
                    sDatumTemp2 = "" + lizenzKey[23] + lizenzKey[27] + lizenzKey[31] + lizenzKey[35];
                } else {
                    // AlternativFolgen: 2-6-10-14-18
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[2].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[6].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[10].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + (char)(Char.Parse(lizenzKey[14].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Laufzeit = Laufzeit + lizenzKey[18];
                    LZPrüfsumme1 = Convert.ToString(lizenzKey[18]);
                    // AlternativFolgen: 22-26-30-34-36
                    Modules = Modules + (char)(Char.Parse(lizenzKey[22].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + (char)(Char.Parse(lizenzKey[26].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + (char)(Char.Parse(lizenzKey[30].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + (char)(Char.Parse(lizenzKey[34].ToString()) - Datum - datum2 - (datum3 + 1953 - 2015));
                    Modules = Modules + lizenzKey[36];
                    LZPrüfsumme2 = Convert.ToString(lizenzKey[36]);
                    // Erweiterung zur Prüfsumme einzelnummer über die BildSchlüsselzahlen
                    sDatumTemp1 = "" + lizenzKey[2] + lizenzKey[6] + lizenzKey[10] + lizenzKey[14];
                    sDatumTemp2 = "" + lizenzKey[22] + lizenzKey[26] + lizenzKey[30] + lizenzKey[34];
                }
                // plus Prüfsumme einzelnummer über die BildSchlüsselzahlen
                sDatumTemp1 = sDatumTemp1 + checksum(sDatumTemp2);
                // Prüfsumme einzelnummer über die BildSchlüsselzahlen
                sDatumPrüfsumme2 = Convert.ToString(checksum(sDatumTemp2));
                sDatumPrüfsumme1 = Convert.ToString(checksum(sDatumTemp1));
                sDatumTemp2 = sDatumTemp2 + checksum(sDatumTemp1);

                // schlüssel nochmals verschlüsseln
                sDatumKodiert = string.Empty;
                // strDatumTmp keeps the eight decoded characters, four from each group. The loop
                // shifts them back up by the same amount into sDatumKodiert.
                strDatumTmp = Laufzeit.Substring(0, 4) + Modules.Substring(0, 4);
                for (int count = 0; count < strDatumTmp.Length; count++) {
                    tmpCharCharz = Char.Parse(strDatumTmp.Substring(count, 1));
                    tmpCharCharz = (char)(tmpCharCharz + Datum + datum2 + (datum3 + 1953 - 2015));
                    sDatumKodiert = sDatumKodiert + tmpCharCharz;
                }
                Laufzeit = sDatumKodiert.Substring(0, 4);
                Modules = sDatumKodiert.Substring(4, 4);
                Laufzeit = Laufzeit + checksum(Modules);
                Modules = Modules + checksum(Laufzeit);
                // Prüfsummen prüfen.
                if (sDatumPrüfsumme1 != LZPrüfsumme2) {
                    strStatustext = scSettings.LicenceDemoText;
                    tmpLicenceState = false;
                    return tmpLicenceState;
                }
                // The checksum over group 2's four characters must equal group 1's raw fifth
                // character.
                if (sDatumPrüfsumme2 != LZPrüfsumme1) {
                    strStatustext = scSettings.LicenceDemoText;
                    tmpLicenceState = false;
                    return tmpLicenceState;
                }
                // ModuleLizenz lesen
                strDatumTmp = strDatumTmp.Substring(3, 5);
                intDatumEndPrüfsumme = int.Parse(strDatumTmp.ToString());
                
                // Prüfe Modulbits
                ActiveModules = "";
                // Bit 2^n becomes character n of ActiveModules, lowest bit first. The string
                // therefore reads in bit order, not as a binary number.
                if ((intDatumEndPrüfsumme & 1) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 2) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 4) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 8) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 16) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 32) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 64) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 128) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 256) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 512) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 1024) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 2048) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 4096) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 8192) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 16384) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                if ((intDatumEndPrüfsumme & 32768) > 0)
                    ActiveModules += "1";
                else
                    ActiveModules += "0";
                // The three padding zeros are never read, because ModuleLicenced reaches only
                // index 15.
                ActiveModules = ActiveModules + "000";
                // Prüfe Rechnerkey
                serverKey = GetSystemKey();
                tmpKey = "";
                // Starts at index 1, so the first character of serverKey does not contribute. Each
                // character is reduced modulo 42 and offset by 48, giving a code between 48 and
                // 89.
                for (int count = 1; count < serverKey.Length; count++) {
                    tmpChar = Char.Parse(serverKey.Substring(count, 1).ToString());
                    // to get a number under 42
                    Math.DivRem((int)tmpChar, 42, out tmpCharCheck);
                    tmpCharCheck += 48;
                    tmpChar = (char)tmpCharCheck;
                    tmpCharCheck = 0;
                    // check the parity of the position
                    Math.DivRem(count, 2, out tmpCharCheck);
                    // The reduced character is salted with iPruef once at even positions and twice
                    // at odd positions, then reduced again.
                    if (tmpCharCheck == 0) {
                        Math.DivRem((Convert.ToByte(tmpChar) + iPruef), 42, out tmpCharCheck);
                        tmpCharCheck += 48;
                        tmpChar = (char)tmpCharCheck;
                    } else {
                        Math.DivRem((Convert.ToByte(tmpChar) + iPruef + iPruef), 42, out tmpCharCheck);
                        tmpCharCheck += 48;
                        tmpChar = (char)tmpCharCheck;
                    }
                    // now actually get the new key
                    tmpKey2 = "";
                    // At the start of each pass tmpKey holds count − 1 characters. So tmpKey2 is
                    // all of tmpKey, tmpCode stays 0 and yChar stays empty. Each pass appends one
                    // character, and tmpKey ends one character shorter than serverKey.
                    if (tmpKey.Length >= count - 1 && count > 1) {
                        tmpKey2 = tmpKey.Substring(0, count - 1);
                    }
                    tmpCode = 0;
                    if (tmpKey.Length >= count) {
                        tmpCode = Convert.ToByte(tmpKey.Substring(count, 1));
                    }
                    yChar = "";
                    if (tmpKey.Length > count) {
                        yChar = tmpKey.Substring(count, tmpKey.Length - count);
                    }
                    // Applies the modulo-42, plus-48 step once more. For example, a code of 48
                    // becomes 48 mod 42 + 48 = 54.
                    Math.DivRem(Convert.ToByte(tmpChar + tmpCode), 42, out tmpCharCheck);
                    tmpCharCheck += 48;
                    tmpChar = (char)tmpCharCheck;
                    xChar = tmpChar.ToString();
                    tmpKey = tmpKey2 + xChar + yChar;
                }

                // Success needs the derived machine subkey to equal subKeyString exactly. A key is
                // thus bound to one machine's GetSystemKey result and to the salt taken from its
                // own expiry date.
                if (tmpKey == subKeyString && prüfsummenprüfung && !blBadChecksum) {

                    // Nodezahl wenn vorhanden
                    if (nodeCount != "") {
                        // The node-count part is decrypted using the expiry date's short date
                        // string, which depends on the culture, as the key text. A non-numeric
                        // result makes int.Parse throw, and the whole check fails through the
                        // catch.
                        string nodez = clEncryption.DecryptString(nodeCount, Ablaufdatum.ToShortDateString());
                        if (!checkOnly)
                            intNodeCount = int.Parse(nodez);
                        else
                            tmpNodeCount = int.Parse(nodez);
                    }
                    tmpLicenceState = true;
                    strStatustext = "Lizenz gültig bis " + Ablaufdatum.ToShortDateString();
                    // A matching key whose expiry is before today still fails, with an "expired"
                    // status.
                    if (Ablaufdatum < DateTime.Today)
                    {
                        tmpLicenceState = false;
                        strStatustext = "Lizenz ist am " + Ablaufdatum.ToShortDateString() + " abgelaufen";
                    }

                } else if (Ablaufdatum.Month == Ablaufdatum.Day && Ablaufdatum.Month == 4 && Ablaufdatum.Year == 2019) {

                    // Demokey: Nur bis zum Ende des Vormonats gültig!
                    if (DateTime.Today <= Ablaufdatum.AddDays(-Ablaufdatum.Day))  {
                        // A key that does not match but decodes to day 4 of month 4 in the one
                        // year named above is a demo key. It is valid only while today is on or
                        // before the last day of the previous month. AddDays(-Day) moves the 4th
                        // back four days onto that date.
                        tmpLicenceState = true;
                        Ablaufdatum = Ablaufdatum.AddDays(-Ablaufdatum.Day);
                        strStatustext = "Demolizenz gültig bis " + Ablaufdatum.ToShortDateString();
                    } else {
                        tmpLicenceState = false;
                        tmpExpireDate = DateTime.MinValue;
                        strStatustext = "Demolizenz abgelaufen!";
                    }
                } else {
                    // Any other mismatch clears the temp expiry and reports the licence as
                    // invalid.
                    tmpLicenceState = false;
                    tmpExpireDate = DateTime.MinValue;
                    strStatustext = "Lizenz ungültig";
                }

                return tmpLicenceState;
            } catch (Exception) {
                // Any exception, such as a failed parse, a character conversion out of range or a
                // failing system lookup, ends here with a failed result. ActiveModules becomes 16
                // zeros.
                tmpLicenceState = false;
                tmpExpireDate = DateTime.MinValue;
                strStatustext = scSettings.LicenceDemoText;
                ActiveModules = "0000000000000000";
                return tmpLicenceState;
            } finally {
                // Runs on every return path, including the early rejections. Each non-test call
                // therefore commits licence state, demo mode and the temp expiry. A test call
                // leaves these untouched, though strStatustext and ActiveModules have already been
                // written directly.
                if (!checkOnly) {
                    blLicenceState = tmpLicenceState;
                    blDemoMode = !blLicenceState;
                    blExpireDate = tmpExpireDate;

                }
            }
        }

        public static bool CheckDomain(string DomainLicenceKey, bool CheckOnly = false) {
            try {
                // Uses the temp expiry for a test and the committed one otherwise. Check must
                // therefore run first with the same checkOnly value, or the decryption key text
                // will not match.
                string domainCheckDate = (CheckOnly ? TempLicenceExpires.ToShortDateString() : LicenceExpires.ToShortDateString());
                // The decrypted text is lower-cased and compared with the configured domain after
                // trimming and lower-casing it.
                if (clEncryption.DecryptString(DomainLicenceKey, domainCheckDate).ToLower() != scSettings.DOMAIN.ToLower().Trim()) {
                    if (!CheckOnly)
                        blDomainState = false;
                    else
                        tmpDomainState = false;
                    return false;
                }

                if (!CheckOnly)
                    blDomainState = true;
                else
                    tmpDomainState = true;
                return true;
            } catch {
                return false;
            } finally {
                // For a non-test call this overrides the demo flag set by Check. Demo mode ends
                // only when both the committed licence and the domain are valid.
                if (!CheckOnly)
                    blDemoMode = !(blDomainState && blLicenceState);
            }

        }
        /// <summary>
        /// Prüft ob das entsprechende Modul lizensiert ist.
        /// immer true im Falle der Demo
        /// </summary>
        /// <param name="ModulID"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool moduleLicence(int ModulID) {
            // Demo mode unlocks every module. Because | evaluates both operands, an index beyond
            // ActiveModules throws even in demo mode.
            if (ActiveModules[ModulID].ToString() == "1" | Demomode)
                return true;

            return false;
        }
        public static string GetSystemDomainKey(string DomainSID, string DomainText) {
            // Builds a request string "LIR*<system key>*<domain text>*<encrypted SID>", encrypting
            // the SID with a fixed one-character key.
            string domainKeyEncrypted = clEncryption.EncryptString(DomainSID, "#");
            return "LIR*" + GetSystemKey() + "*" + DomainText + "*" + domainKeyEncrypted;
        }
        public static string GetSystemKey() {
            string result;
            string strKey = "";
            // Takes the MAC address from the first IPv4 address that is not all zeros and stops
            // there. An IPv6 address listed before it supplies the IPv6 fragment and an earlier
            // MAC, which the IPv4 MAC then replaces.
            System.Net.IPHostEntry localHostInfo = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            string tmpIP = localHostInfo.AddressList[0].ToString();
            string ipv4 = "";
            string ipv6 = "";
            string mac = "";
            // -> Versuche  ipv4 und mac zu holen

            foreach (System.Net.IPAddress ip in localHostInfo.AddressList) {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                    if (ip.ToString().Replace(".", "") == "0000")
                        continue;
                    ipv4 = ip.ToString();
                    int i = ipv4.IndexOf(".");
                    if (i < 0) {
                        i = 0;
                    }
                    ipv4 = ipv4.Substring(i);
                    ipv4 = ipv4.Replace(".", "");

                    mac = scNetinfo.getMAC(ip.ToString());
                    mac = mac.Replace("-", "").Replace(":", "");

                    break;
                } else {
                    if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6) {
                        // Skips "::" and "::1" and any IPv6 address after the first one used.
                        if (ip.ToString().Replace(":", "") == "" | ip.ToString().Replace(":", "") == "1" | ipv6 != "") {

                        } else {
                            // Removes the colons and zeros, then keeps at most the last eight
                            // characters. For example, "fe80::1a2b:3c4d" becomes "fe81a2b3c4d" and
                            // then "1a2b3c4d".
                            ipv6 = ip.ToString().Replace(":", "").Replace("0", "");

                            // wir wollen nur am Ende gucken
                            int i = 0;
                            if (ipv6.Length > 8)
                                i = ipv6.Length - 8;
                            ipv6 = ipv6.Substring(i);
                            mac = scNetinfo.getMAC(ip.ToString());
                            mac = mac.Replace("-", "").Replace(":", "");
                        }
                    }
                }
            }
            string cpuInfoKey = cpuID();
            // The key is the MAC, the IPv6 fragment and the processor ID concatenated; result and
            // strKey start out equal.
            strKey = result = mac + ipv6 + cpuInfoKey;
            
            // hole die Serialnumber eines Laufwerkes wenn keine MAC gefunden wurde
            if (mac == string.Empty) {
                // HD-Serial -langsam
                ManagementObjectSearcher dsearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT SerialNumber  FROM Win32_PhysicalMedia WHERE SerialNumber is not null ");
                // Without a MAC, the first disk serial number replaces strKey. result keeps the
                // concatenation unless the padding step below replaces it.
                foreach (ManagementBaseObject item in dsearcher.Get())
                {
                    strKey = ((ManagementObject)item)["SerialNumber"].ToString();
                    break;
                }
                dsearcher.Dispose();
            }
            // Key-Auffüllen auf 20 Stellen
            int checkLen = strKey.Trim().Length;
            // A key shorter than 20 characters after trimming gets digits from a fixed 20-digit
            // string in front, and the last 20 characters are kept. A 16-character key, for
            // example, is prefixed with the last four of those digits. Keys of 20 or more
            // characters are returned unpadded and untruncated.
            if (checkLen < 20) {
                checkLen = ("98732165498765432198" + strKey.Trim()).Length;
                result = ("98732165498765432198" + strKey.Trim()).Substring(checkLen - 20, 20);
            }

            return result;
        }

        public static string cpuID() {
            String cpuId = string.Empty;
            // Returns the processorID of the first Win32_processor instance, or an empty string if
            // none is enumerated.
            ManagementClass mc = new ManagementClass("win32_processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (cpuId == "")
                {
                    cpuId = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            return cpuId;
        }

        /// <summary>
        /// Prüfsummenrechner/genarator
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private static char checksum(string value) {
            // Sums the character codes, takes the remainder modulo 42 and adds 48, giving a code
            // between 48 and 89. For example, "AB" sums 65 + 66 = 131, and 131 mod 42 = 5 gives
            // '5'. An empty string gives '0'.
            int sum = 0;
            int tmp = 0;
            for (int i = 0; i < value.Length; i++) {
                char z = Char.Parse(value.Substring(i, 1).ToString());
                sum += z;

            }
            Math.DivRem(sum, 42, out tmp);
            tmp += 48;// in diesem beispiel kann es keine negativen Strings geben
            return (char)tmp;
        }

        private static bool blAutoChekcLicence = false;

        public static void lookupForLicence() {
            try {
                // Copies the trimmed activation key into the temp setting before the request
                // starts. Exceptions raised while starting the thread are swallowed.
                scSettings.TempActivationKey = scSettings.ActivationKey.Trim();
                ThreadWithState tws = new ThreadWithState(scSettings.LicenceServer, scSettings.LicenceServerPort, scSettings.DOMAIN.ToLower(), environmentInfo.DomainSID, 0, "", "", new LicenceThread(ResultCallback));
                t = new Thread(new ThreadStart(tws.ThreadProc));
                // As a background thread it does not keep the process alive.
                t.IsBackground = true;
                t.Start();
            } catch (Exception) {
            }
        }
        public static void ResultCallback(bool threadResult, string licKey, string RequestHeader) {
            string domainLicence = string.Empty;
            string Licencekey = licKey;
            try {
                if (threadResult) {
                    Licencekey = licKey;
                    // The response may carry the licence key and the domain key on two lines
                    // separated by '\n'. Lines after the second are ignored, and with one line the
                    // domain key stays empty, which makes CheckDomain fail.
                    string[] sLicenseKey = Licencekey.Split(Convert.ToChar("\n"));
                    if (sLicenseKey.GetUpperBound(0) > 0) {
                        domainLicence = sLicenseKey[1];
                        Licencekey = sLicenseKey[0];
                    } else {
                        Licencekey = Licencekey.Substring(0, Licencekey.Length);
                    }

                    //check licencekey
                    NodeWatchLicence.Check(Licencekey, true);
                    if (NodeWatchLicence.TempLicenseState && NodeWatchLicence.CheckDomain(domainLicence, true))
                    {
                        // The pair is stored and saved only when both the licence and the domain
                        // check pass. Exceptions are swallowed.
                        scSettings.LicenceKey = Licencekey;
                        scSettings.LicenceKeyDomain = domainLicence;

                        scSettings.Save();
                    }
                }

            } catch (Exception) {
            }
        }
    }

}
