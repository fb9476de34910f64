/*
 * Extension methods for WinForms controls and strings: combo boxes drawn by hand from DataRowView
 * items, one-pixel lines as background images or clipped regions, labels that act as check boxes
 * through an "X" or " " text, IP range checks, wildcard filters, hex decoding, padding, path
 * splitting, OID-to-address formatting, number and duration formatting, and wiring for a grid's
 * entry row. Several helpers build on each other: checkIP pads addresses with convertToIPString,
 * which uses Right, and then orders them with stringCompare. ObjectToMAC formats through DecToHex
 * and ToScopeTimeString pads through ToIntString0. EntryRow hooks four handlers that share one
 * toggle of the BindingSource's AllowNew.
 */
using System;
using System.Net;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Text;

namespace NodeWatch {
    public static class clExtensions {
        /// <summary>
        /// The draw handler casts every item to DataRowView, so the combo box must be bound to a
        /// DataTable or DataView with DisplayMember set before items are drawn.
        /// </summary>
        public static void ActivateOwnerDrawMode(this ComboBox cb) {
            cb.DrawMode = DrawMode.OwnerDrawVariable;
            cb.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
        }

        /// <summary>
        /// Paints each item in two passes: first white text over the background DrawBackground
        /// gives it, then, unless the item has focus, the background color and black text over
        /// that, so only the focused item keeps the highlight look.
        /// </summary>
        private static void ComboBox_DrawItem(object sender, DrawItemEventArgs e) {
            ComboBox c = sender as ComboBox;
            // Index is -1 when there is no item to draw, such as an empty edit area, and reading
            // Items[-1] would throw.
            if (e.Index < 0) return;
            Brush selectedBrush = new SolidBrush(SystemColors.Highlight);
            Brush foreBrush = new SolidBrush(c.BackColor);

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            e.DrawBackground();
            e.Graphics.DrawString((((DataRowView)c.Items[e.Index]))[c.DisplayMember].ToString(),
                                   c.Font, Brushes.White, new Point(e.Bounds.X, e.Bounds.Y));

            // Without the Focus flag the first pass is painted over completely by this one.
            if ((e.State & DrawItemState.Focus) == 0) {
                e.Graphics.FillRectangle(foreBrush, e.Bounds);
                e.Graphics.DrawString((((DataRowView)c.Items[e.Index]))[c.DisplayMember].ToString(),
                                       c.Font, Brushes.Black, new Point(e.Bounds.X, e.Bounds.Y));
            }
        }

        /// <summary>
        /// A new Bitmap starts fully transparent, so only the bottom pixel row shows col, and
        /// Stretch keeps that row at the bottom when the control is resized; a control with zero
        /// width or height makes the Bitmap constructor throw.
        /// </summary>
        public static void Underline(this Control lab, Color col) {
            Bitmap bmp = new Bitmap(lab.Width, lab.Height);
            for (int i = 0; i < lab.Width; i++) {
                bmp.SetPixel(i, lab.Height - 1, col);
            }
            lab.BackgroundImageLayout = ImageLayout.Stretch;
            lab.BackgroundImage = bmp;
        }

        /// <summary>
        /// Same as Underline, but the colored row is the top one.
        /// </summary>
        public static void Topline(this Control lab, Color col) {
            Bitmap bmp = new Bitmap(lab.Width, lab.Height);
            for (int i = 0; i < lab.Width; i++) {
                bmp.SetPixel(i, 0, col);
            }
            lab.BackgroundImageLayout = ImageLayout.Stretch;
            lab.BackgroundImage = bmp;
        }

        /// <summary>
        /// Makes the label square and toggles its text between "X" and " " on each click; setValue
        /// and getValue read and write the same convention.
        /// </summary>
        public static void asCheckBox(this Label lab, bool Autosize = false) {
            lab.AutoSize = false;
            lab.Width = lab.Height;
            lab.Click += new System.EventHandler(evt_Label_Click);
        }

        public static void setValue(this Label lab, bool Value) {
            if (Value) lab.Text = "X"; else lab.Text = " ";
        }

        /// <summary>
        /// Trimming and upper-casing means "x" and " X " also read as checked, while " " and ""
        /// read as unchecked.
        /// </summary>
        public static bool getValue(this Label lab) {
            if (lab.Text.Trim().ToUpper() == "X") return true; else return false;
        }

        /// <summary>
        /// Toggles the label as a click would, without raising its Click event.
        /// </summary>
        public static void LabelClick(this Label lab) {
            evt_Label_Click(lab, null);
        }
        /// <summary>
        /// Any text other than exactly "X" becomes "X", so an empty text becomes checked on the
        /// first toggle.
        /// </summary>
        private static void evt_Label_Click(object sender, EventArgs e) {
            if (((Label)sender).Text != "X")
                ((Label)sender).Text = "X";
            else
                ((Label)sender).Text = " ";
        }

        /// <summary>
        /// The exact type test means only a plain TextBox, not a subclass, gets the border. For a
        /// 100 x 20 client area the region becomes x 1..98 and y 1..19, so the left, top and right
        /// edges are cut away while the bottom edge stays.
        /// </summary>
        public static void DrawUnderline(this Control con) {
            if (con.GetType() == typeof(TextBox))
                ((TextBox)con).BorderStyle = BorderStyle.FixedSingle;

            var gp = new GraphicsPath();
            var rect = con.ClientRectangle;
            rect.Inflate(-1, -1);
            rect.Height+=1;
            gp.AddRectangle(rect);
            con.Region = new Region(gp);
        }
        
        /// <summary>
        /// Draws a dark gray frame over the lower half through CreateGraphics, then clips the
        /// control to its client area minus one pixel on every side.
        /// </summary>
        public static void DrawUnderline(this Control lab, Color col) {
            var gp = new GraphicsPath();
            var rect = lab.ClientRectangle;

            var g = lab.CreateGraphics();
            g.SmoothingMode = SmoothingMode.None;
            var pen = new Pen(Color.DarkGray, 2f);
            g.DrawRectangle(pen, 0, lab.Height / 2, lab.Width, lab.Height);

            rect.Inflate(-1, -1);
            gp.AddRectangle(rect);
            lab.Region = new Region(gp);
        }

        public static bool checkIP(this string ip, string startIP, string endIP) {
            if (endIP.Trim() == string.Empty) endIP = startIP;
            IPAddress addr;
            if (!IPAddress.TryParse(startIP, out addr)) return false;
            if (!IPAddress.TryParse(endIP, out addr)) return false;
            if (IPAddress.TryParse(ip, out addr)) {
                // The family of ip chooses the padding, and both bounds are padded the same way,
                // so they are expected to be of that family too.
                if (addr.AddressFamily == AddressFamily.InterNetwork) {
                    var beispiel = ip.convertToIPString(AddressFamily.InterNetwork);
                    var start = startIP.convertToIPString(AddressFamily.InterNetwork);
                    var end = endIP.convertToIPString(AddressFamily.InterNetwork);
                    var vergleichStart = beispiel.stringCompare(start);
                    var vergleichEnd = beispiel.stringCompare(end);
                    if ((vergleichStart == "=" || vergleichStart == ">") && (vergleichEnd == "=" || vergleichEnd == "<"))
                        return true;
                } else if (addr.AddressFamily == AddressFamily.InterNetworkV6) {
                    // Lower-casing makes hex digits a-f compare the same whatever case they were
                    // written in.
                    var beispiel = ip.convertToIPString(AddressFamily.InterNetworkV6).ToLower();
                    var start = startIP.convertToIPString(AddressFamily.InterNetworkV6).ToLower();
                    var end = endIP.convertToIPString(AddressFamily.InterNetworkV6).ToLower();
                    var vergleichStart = beispiel.stringCompare(start);
                    var vergleichEnd = beispiel.stringCompare(end);
                    if (vergleichStart == "=" || vergleichStart == ">") {
                        if (vergleichEnd == "=" || vergleichEnd == "<") return true;
                    }
                }
            }
            return false;
        }

        public static string convertToIPString(this string ip, AddressFamily addressFamily) {
            if (addressFamily == AddressFamily.InterNetwork) {
                var cIP = ip.Split('.');
                return ("000" + cIP[0]).Right(3) + ("000" + cIP[1]).Right(3) + ("000" + cIP[2]).Right(3) + ("000" + cIP[3]).Right(3);
            } else if (addressFamily == AddressFamily.InterNetworkV6) {
                var vollIP = "";
                var ipParts = ip.Split(':');
                var OmitOnFront = 0;
                // A leading or trailing "::" leaves one extra empty part in the split that is no
                // real group; OmitOnFront adds it back into the gap count, and "::" at both ends
                // adds two.
                if ((ip.StartsWith(":")) || (ip.EndsWith(":"))) OmitOnFront = 1;
                if ((ip.StartsWith(":")) && (ip.EndsWith(":"))) OmitOnFront = 2;
                // Trace "fe80::1": three parts, OmitOnFront 0, so the gap writes 8 - 3 = 5 zero
                // groups plus one for the empty part, giving fe80, six "0000" groups and 0001,
                // eight in all.
                var cntParts = ipParts.GetUpperBound(0) + 1;
                var gapDone = false;
                foreach (string s in ipParts) {
                    if (s == string.Empty) {
                        // With "::" at an end the split holds more than one empty part, and only
                        // the first one fills the gap.
                        if (gapDone) continue;
                        gapDone = true;
                        // An empty part stands for the "::" gap, so it is filled with as many
                        // "0000" groups as are needed to reach eight. The append below then adds one
                        // more group for the empty part itself.
                        for (int i = 1; i <= 8 - cntParts + OmitOnFront; i++) {
                            if (vollIP.Length > 0) vollIP += ":";
                            vollIP += "0000";
                        }
                    }
                    if (vollIP.Length > 0) vollIP += ":"; vollIP += ("0000" + s).Right(4);
                }
                return vollIP;
            }
            return "";
        }

        /// <summary>
        /// Ordinal, character by character: "=" for equal strings, "&gt;" when string2 ends first
        /// or at the first larger character, "&lt;" at the first smaller character or when string1
        /// is a proper prefix of string2.
        /// </summary>
        public static string stringCompare(this string string1, string string2) {
            var x = string2.Length;
            int LfdNr = 0;
            
            if (string1 == string2) return "=";
            foreach (char ch in string1) {
                if (LfdNr + 1 > string2.Length) return ">";
                if (ch > string2[LfdNr]) return ">";
                else if (ch < string2[LfdNr]) return "<";
                LfdNr++;
            }
            return "<";
        }

        /// <summary>
        /// An empty or blank filter never matches, and a filter made only of the separator matches
        /// everything. Without a separator the match is a trimmed, case-insensitive equality. With
        /// one, any single piece is enough: "pc*2007" matches "PC-Office" by its start and
        /// "Laptop2007" by its end.
        /// </summary>
        public static bool checkFilter(this string text, string filter, char trennzeichen = '*') {
            if (filter.Trim() != string.Empty) {
                if (filter.Trim() == trennzeichen.ToString()) return true;
                if (filter.ToString().Contains(trennzeichen.ToString())) {
                    var filterArray = filter.ToLower().Split(trennzeichen);
                    if (text.ToLower().StartsWith(filterArray[filterArray.GetLowerBound(0)], StringComparison.CurrentCultureIgnoreCase)) return true;
                    if (text.ToLower().EndsWith(filterArray[filterArray.GetUpperBound(0)], StringComparison.CurrentCultureIgnoreCase)) return true;
                    // Middle pieces exist only when the split gives three or more parts, and each
                    // is tested with Contains.
                    if (filterArray.GetUpperBound(0) > 1) {
                        for (int i = 1; i < filterArray.GetUpperBound(0); i++) {  // alle Filter , zb  *PC*2007*
                            if (text.ToLower().Contains(filterArray[i])) return true;
                        }
                    }
                    return false;
                } else {
                    if (text.Trim().ToLower() == filter.Trim().ToLower()) return true; else return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads space-separated hex bytes, such as "48 69" giving "Hi". Any token that fails to
        /// convert, an empty one from a double space included, makes the whole input come back
        /// unchanged.
        /// </summary>
        public static string HEXtoASCII(this string hexValues) {
            string returnVal="";
            try {
                string[] HexValuesSplit = hexValues.Split(' ');
                foreach (String hex in HexValuesSplit) {
                    // Convert the number expressed in base-16 to an integer
                    int value = Convert.ToInt32(hex, 16);
                    // Get the character corresponding to the integral value
                    string stringValue = Char.ConvertFromUtf32(value);
                    // Values above 0xFF survive this cast but come out of the Latin-1 step below
                    // as '?'; values that Char.ConvertFromUtf32 refuses, such as surrogates,
                    // already land in the catch.
                    char charValue = (char)value;
                    returnVal += charValue.ToString();
                }
                
                // The chars are turned back into bytes one to one with Latin-1 and decoded as
                // UTF-8. This way, multi-byte UTF-8 sequences given as separate hex bytes become
                // single characters.
                var toBytes = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(returnVal);
                returnVal = Encoding.UTF8.GetString(toBytes);
            } catch (Exception) {
                returnVal = hexValues;
            }
            return returnVal;
        }

        /// <summary>
        /// Shorter strings come back whole.
        /// </summary>
        public static string Left(this string str, int length) {
            if (str.Length > length)
                return str.Substring(0, length);
            return str;
        }

        /// <summary>
        /// Used for padding: ("000" + "7").Right(3) gives "007".
        /// </summary>
        public static string Right(this string str, int length) {
            if (str.Length > length)
                return str.Substring(str.Length - length, length);
            return str;
        }

        /// <summary>
        /// Unparsable input counts as 0. The result is lowercase hex padded with zeros to
        /// minLength, so "10" becomes "0a" and "255" becomes "ff".
        /// </summary>
        public static string DecToHex(this string str, int minLength = 2) {
            int value = 0;
            Int32.TryParse(str, out value);
            string hexValue = string.Format("{0:x}", value);
            if (hexValue.Length < minLength && minLength > 0) {
                hexValue = ("000000000000000" + hexValue).Right(minLength);
            }
            return hexValue;
        }

        /// <summary>
        /// Returns "&lt;", "=" or "&gt;". With zahlenvergleich and both sides numeric, "10" against
        /// "9" gives "&gt;". Otherwise characters are compared by code up to the shorter length and
        /// then the longer string is greater, so the same pair gives "&lt;".
        /// </summary>
        public static string compareString(this string str, string compareString, bool zahlenvergleich = false, bool ignoreCase = false) {
            var cVal = str;
            var cCompString = compareString;
            if (ignoreCase) {
                cVal = cVal.ToUpper();
                cCompString = cCompString.ToUpper();
            }
            if (zahlenvergleich) {
                double valInt; double compInt;
                if (double.TryParse(cVal, out valInt) && double.TryParse(cCompString, out compInt)) {
                    if (valInt > compInt) return ">";
                    else if (valInt < compInt) return "<";
                    else return "=";
                }
            }
            int intVal = 0;
            Int32.TryParse(cVal, out intVal);
            int lenVal = cVal.Length;                       // Länge des zu prüfenden Strings
            int lenComp = cCompString.Length;               // Länge des vergleichsStrings
            int zeichenNr = 0;
            foreach (char zeics in cVal) {                      // alle Zeichen des String durchgehen
                zeichenNr++;
                if (zeichenNr <= lenComp) {                 // nur Prüfnen wenn der Vergleichsstring noch so lange ist
                    if (zeics < cCompString[zeichenNr - 1]) return "<";            // das Zeichen ist lt. Alphabet kleiner
                    else if (zeics > cCompString[zeichenNr - 1]) return ">";       // das Zeichen ist größer
                }
            }
            if (lenVal > lenComp) return ">";   // er Vergleich ist gleich der Check Wert aber Länger
            else if (lenVal < lenComp) return "<";   // Check Wert ist kürzer
            return "=";
        }

        /// <summary>
        /// Drops parentheses and everything between them: "Speed (kbit/s)" gives "Speed " with its
        /// space kept. The first ')' ends the skipping.
        /// </summary>
        public static string HeaderColumnName(this string str) {
            var returnVal = "";
            var openBracket = false;
            foreach (char s in str) {
                if (s == '(') openBracket = true;
                if (!openBracket) returnVal += s;
                if (s == ')') openBracket = false;
            }
            return returnVal;
        }

        /// <summary>
        /// Needs at least six dot-separated parts, the last five of them whole numbers no larger
        /// than 255, or returns "". Example: an OID ending in .0.26.43.60.77.94 gives "00 1a 2b 3c
        /// 4d 5e".
        /// </summary>
        public static string ObjectToMAC(this string ObjectID, char Separator = ' ') {

            string Value = "";
            if (ObjectID == null) return "";
            string[] ObjID = ObjectID.Split('.');
            if (ObjectID != string.Empty) ObjID = ObjectID.Split('.');
            int Laenge = ObjID.GetUpperBound(0);
            bool okZahl = true;
            int num = 0;

            if (Laenge + 1 > 5) {
                for (int i = Laenge; i > Laenge - 5; i--) {
                    if (Int32.TryParse(ObjID[i], out num)) {
                        if (num > 255) { okZahl = false; break; } // nur mit Zahlen
                    } else { okZahl = false; break; } // nur mit Zahlen
                }
                if (okZahl) {
                    Value = ObjID[Laenge - 5].ToString().DecToHex(2) + Separator + ObjID[Laenge - 4].ToString().DecToHex(2) + Separator + ObjID[Laenge - 3].ToString().DecToHex(2)
                        + Separator + ObjID[Laenge - 2].ToString().DecToHex(2) + Separator + ObjID[Laenge - 1].ToString().DecToHex(2) + Separator + ObjID[Laenge].ToString().DecToHex(2);
                }
            }
            return Value;
        }

        /// <summary>
        /// Joins the last four parts, each followed by Separator, so "...4.20.10.0.0.1" gives
        /// "10.0.0.1." with the separator also at the end; fewer than four parts give "".
        /// </summary>
        public static string ObjectToIP(this string ObjectID, char Separator = '.') {
            string Value = "";
            if (ObjectID == null) return "";
            string[] ObjID = ObjectID.Split('.');
            if (ObjectID != string.Empty) ObjID = ObjectID.Split('.');
            int Laenge = ObjID.GetUpperBound(0);
            if (Laenge + 1 > 3)
                Value = ObjID[Laenge - 3] + Separator + ObjID[Laenge - 2] + Separator + ObjID[Laenge - 1] + Separator + ObjID[Laenge] + Separator;
            return Value;
        }

        /// <summary>
        /// Both '/' and '\' count as separators: "C:\logs\a.txt" gives "C:\logs\", and a string
        /// with neither gives "".
        /// </summary>
        public static string GetPath(this string str) {
            var numIndex = Math.Max(str.LastIndexOf('/'), str.LastIndexOf('\\'));
            if (numIndex < 0) return "";
            return str.Substring(0, numIndex + 1);
        }

        /// <summary>
        /// A string ending in a separator gives "", and a string with no separator is returned
        /// whole.
        /// </summary>
        public static string GetFilename(this string str) {
            var numIndex = Math.Max(str.LastIndexOf('/'), str.LastIndexOf('\\'));
            if (numIndex < 0) return str;
            if (numIndex != str.Length) {
                return str.Substring(numIndex + 1);
            }
            return "";
        }

        /// <summary>
        /// Also replaces '/', '\' and ':', so the result is one file name without folders.
        /// </summary>
        public static string ToFilename(this string str, string NeuerWert) {
            return str.Replace("/", NeuerWert).Replace("\\", NeuerWert).Replace("?", NeuerWert).Replace("|", NeuerWert).Replace("<", NeuerWert).Replace(">", NeuerWert).Replace(":", NeuerWert).Replace("*", NeuerWert).Replace("\"", NeuerWert);
        }
        /// <summary>
        /// Keeps '/', '\' and ':', so drive and folder parts stay intact.
        /// </summary>
        public static string ToPathFilename(this string str, string NeuerWert = "") {
            return str.Replace("?", NeuerWert).Replace("|", NeuerWert).Replace("<", NeuerWert).Replace(">", NeuerWert).Replace("*", NeuerWert).Replace("\"", NeuerWert);
        }

        /// <summary>
        /// Replaces variable regardless of case while the rest keeps its case. The split runs on an
        /// upper-cased copy, and the piece lengths map onto the original because string.ToUpper
        /// keeps the length. Example: "Host: %name%" with "%NAME%" and "srv1" splits into "Host: "
        /// and "", and gives "Host: srv1".
        /// </summary>
        public static string ReplaceVar(this string str, string variable, string value) {
            // Besonderer Replace zum ersetzen von Variablen bei Berichten (SVs).
            string NewValue = "";
            var src = str.ToUpper();
            var varArray = new string[] { variable.ToUpper() };
            var lines = src.Split(varArray, StringSplitOptions.None);
            int endOfLastLine = 0;
            foreach (string line in lines) {
                NewValue += str.Substring(endOfLastLine, line.Length);      // Den Text bis zu den zu ersetzenden Zeichen
                // Only the final piece reaches the end of str, so no value is appended after it.
                if (endOfLastLine + line.Length < str.Length)
                    NewValue += value;                                      // Das neue Zeichen hinzu
                endOfLastLine = endOfLastLine + line.Length + variable.Length;  // den "Index" nach dem zu ersetzenden Wert weitersetzen
            }
            return NewValue;
        }

        /// <summary>
        /// Unparsable input gives "0". With any nonzero MaxValue, results above 255 also give "0".
        /// </summary>
        public static string ToIntString(this string str, int MaxValue = 0) {
            try {
                if (MaxValue != 0) {
                    var o = int.Parse(str);
                    if (o > 255)
                        return "0";
                    else
                        return o.ToString();
                } else { return int.Parse(str).ToString(); }
            }
            catch { return "0"; }
        }
        /// <summary>
        /// Pads with zeros to FillCount and cuts longer numbers from the left: 5 with 2 gives "05",
        /// 123 with 2 gives "23".
        /// </summary>
        public static string ToIntString0(this int val, int FillCount = 0) {
            return FillCount > 0 ? ("000000000000000" + val.ToString()).Right(FillCount) : val.ToString();
        }

        /// <summary>
        /// Gives "[days T  ]hh:mm:ss", with leading zero units shown as "--" until the first
        /// nonzero one. So 3725 gives "01:02:05", 125 gives "--:02:05", 0 gives "--:--:--" and
        /// 90061 gives "1 T  01:01:01".
        /// </summary>
        public static string ToScopeTimeString(this double totalSeconds, int FillCount = 0) {
            string value = "";
            bool zahlVorhanden = false;
            int cVal = (int)TimeSpan.FromSeconds(totalSeconds).TotalDays;
            if (cVal == 0) value += "";
            else {
                value = value + cVal.ToString() + " T  ";
                zahlVorhanden = true;
            }
            cVal = TimeSpan.FromSeconds(totalSeconds).Hours;
            if (cVal == 0 && !zahlVorhanden)
                value += "--:";
            else {
                value = value + cVal.ToIntString0(2) + ":";
                zahlVorhanden = true;
            }
            cVal = TimeSpan.FromSeconds(totalSeconds).Minutes;
            if (cVal == 0 && !zahlVorhanden) value += "--:";
            else {
                value = value + cVal.ToIntString0(2) + ":";
                zahlVorhanden = true;
            }
            cVal = TimeSpan.FromSeconds(totalSeconds).Seconds;
            if (cVal == 0 && !zahlVorhanden) value += "--";
            else {
                value += cVal.ToIntString0(2);
                zahlVorhanden = true;
            }
            return value;
        }
        public static int ToInt(this string str, int Default = 0) {
            var number = Default;
            try {
                // TryParse sets number to 0 on failure, so Default has to be set again.
                if (!Int32.TryParse(str, out number)) number = Default;
                return number;
            } catch { return number; }
        }

        /// <summary>
        /// Parses as float, so 0.1 widens to about 0.10000000149 and the rounding trims that.
        /// Unparsable text gives 0, and Decimals outside 0..15 makes Math.Round throw, which the
        /// catch turns into 0.
        /// </summary>
        public static double ToDecimal(this string str, int Decimals = 0) {
            var number = 0.0;
            try {
                float.TryParse(str, out float num);
                number = (double)num;
                return Math.Round(number,Decimals);
            } catch { return 0.0; }
        }

        /// <summary>
        /// Mono: a bound grid's entry row starts a pending row in the list as soon as it becomes current, and the grid's own moves then
        /// cancel that row or start a second one, so that a name typed there is lost or lands in another row; and when the list gets
        /// its first rows while the grid shows only its entry row, the grid moves onto the entry row before it has the list's rows.
        /// Here the list allows no new rows while the entry row is current, and a row is added to the list when typing begins in it.
        /// </summary>
        public static void EntryRow(this DataGridView grid, BindingSource source) {
            // Events are muted while AllowNew changes, so the change does not reach the grid as a
            // list change.
            Action<bool> allowNew = value => {
                source.RaiseListChangedEvents = false;
                source.AllowNew = value;
                source.RaiseListChangedEvents = true;
            };
            // Leaves only the list's rows while the grid still shows nothing but its entry row;
            // the ListChanged handler below shows the entry row again.
            source.PositionChanged += (s, e) => {
                if (grid.Rows.Count == 1 && source.Count > 0) grid.AllowUserToAddRows = false;
            };
            source.ListChanged += (s, e) => {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset || e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
                    grid.AllowUserToAddRows = true;
            };
            // Only acts when the current cell lands on the entry row: with 3 rows in the source
            // the entry row has index 3. AllowNew is turned off there and back on after the
            // current event has finished, and the AllowNew test keeps a second move from repeating
            // this.
            grid.CurrentCellChanged += (s, e) => {
                if (grid.CurrentCell == null || grid.CurrentCell.RowIndex < source.Count || !source.AllowNew) return;
                allowNew(false);
                grid.BeginInvoke((Action)(() => allowNew(true)));
            };
            // Every edit start in the entry row is cancelled. If the source's list is not a
            // DataView, the grid's own handling is left alone.
            grid.CellBeginEdit += (s, e) => {
                DataView list = source.List as DataView;
                if (e.RowIndex < source.Count || list == null) return;
                e.Cancel = true;
                // a click into the entry row adds no row, typing does
                if (Control.MouseButtons != MouseButtons.None) return;
                // AllowNew is set on at once rather than waiting for the deferred call from the
                // CurrentCellChanged handler.
                allowNew(true);
                // The entry row stays hidden while the row is added and committed, and comes back
                // after the reset.
                grid.AllowUserToAddRows = false;
                list.AddNew().EndEdit();
                // Mono's DataView reports the added row twice
                source.ResetBindings(false);
                grid.AllowUserToAddRows = true;
                // The added row is now the last in the source, and the caret moves to the column
                // where typing began.
                grid.CurrentCell = grid.Rows[source.Count - 1].Cells[e.ColumnIndex];
                grid.BeginEdit(true);
            };
        }

    }
}
