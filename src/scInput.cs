/*
 * Shows small modal WinForms dialogs that ask for a MAC address, an IPv4 address or a query group,
 * and hand the result back through a ref parameter only when OK is pressed. Each dialog is built
 * in code on every call, and the last accepted entry is kept in a static field so the next dialog
 * of the same kind opens with it. The MAC dialog converts hex pairs to dotted decimal through
 * toDec, the IP dialog splits twelve characters into four groups, and the query group dialog binds
 * a shared combo box to a freshly filled lookup table. QueryGroupText exposes the display text of
 * the last accepted group.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public static class scInput
    {
        #region ##### DECLARATION ###############################################
        /// <summary>
        /// Holds the twelve hex characters of the last accepted MAC, not the dotted decimal result;
        /// used to prefill the next MAC dialog.
        /// </summary>
        private static string MACAddress = "";
        /// <summary>
        /// Holds the twelve raw characters of the last accepted IP entry, used to prefill the next
        /// IP dialog.
        /// </summary>
        private static string IPAddress = "";
        /// <summary>
        /// QGID of the last accepted query group; 0 means none was chosen and makes the load
        /// handler select the table's last row.
        /// </summary>
        private static int memQueryGroup = 0;
        private static string memQueryGroupText = "";

        private static SNMPDataSet.DIM_SNMPQueryGroupDataTable DIM_SNMPQueryGroup = new SNMPDataSet.DIM_SNMPQueryGroupDataTable();
        private static SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter DIM_QueryGroupTableAdapter = new SNMPDataSetTableAdapters.DIM_SNMPQueryGroupTableAdapter();
        /// <summary>
        /// One combo box instance is reused by every QueryGroup call and placed on each new form.
        /// </summary>
        private static ComboBox cbQueryGroup = new ComboBox();
        #endregion ##### DECLARATION ###############################################

        /// <summary>
        /// Eingabeformular für MAC-Adresse
        /// </summary>
        /// <param name="title">Titelleiste Text</param>
        /// <param name="promptText">Prueftext</param>
        /// <param name="value">Rückgabewert MAC-Adresse</param>
        /// <returns></returns>
        public static DialogResult MACInput(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            MaskedTextBox mTB = new MaskedTextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            
            form.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            form.TopMost = true;
            form.Text = title;
            label.Text = promptText;
            // Prefills the box with the last accepted MAC, empty on the first call.
            mTB.SelectedText = MACAddress;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Abbruch";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(10, 20, 372, 13);
            mTB.SetBounds(120, 46, 145, 20);
            // With prompts and literals excluded, Text returns only the typed characters without
            // the ' : ' separators.
            mTB.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // Each A position takes a letter or digit, so non-hex characters can be typed; toDec
            // turns such a pair into 0.
            mTB.Mask = "AA : AA : AA : AA : AA : AA";

            buttonCancel.SetBounds(70, 92, 100, 30);
            buttonOk.SetBounds(185, 92, 100, 30);


            label.AutoSize = true;
            label.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mTB.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor= AnchorStyles.Bottom | AnchorStyles.Right;
            form.ClientSize = new Size(400, 140);
            form.Controls.AddRange(new Control[] { label, mTB, buttonOk, buttonCancel });
            // Runs after the controls are added so the auto-sized label reports its real width;
            // e.g. a label ending at 450 gives a 460-wide client area, a short one gives 300.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            buttonOk.BackColor = StandardColor.ButtonGreen;
            buttonCancel.BackColor = StandardColor.ButtonRed;

            DialogResult dialogResult = form.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Padding with twelve zeros guarantees the substrings below have characters even
                // if fewer than twelve were entered; e.g. '0A1B2C' becomes pairs 0A, 1B, 2C, 00,
                // 00, 00 and yields 10.27.44.0.0.0.
                string enteredMAC = mTB.Text.ToUpper() + "000000000000";
                enteredMAC = enteredMAC.Left(12);
                string DecEnteredMAC = toDec(enteredMAC.Substring(0, 2)) + "." +
                                       toDec(enteredMAC.Substring(2, 2)) + "." +
                                       toDec(enteredMAC.Substring(4, 2)) + "." +
                                       toDec(enteredMAC.Substring(6, 2)) + "." +
                                       toDec(enteredMAC.Substring(8, 2)) + "." +
                                       toDec(enteredMAC.Substring(10, 2));
                value = DecEnteredMAC;
                // Cancel leaves both value and the remembered MAC unchanged.
                MACAddress = enteredMAC;
            }

            return dialogResult;
        }

        /// <summary>
        /// Eingabeformular für IP-Adresse
        /// </summary>
        /// <param name="title">Titelleiste Text</param>
        /// <param name="promptText">Prueftext</param>
        /// <param name="value">Rückgabewert IP-Adresse</param>
        /// <returns></returns>
        public static DialogResult IPInput(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            MaskedTextBox mTB = new MaskedTextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            form.TopMost = true;
            form.Text = title;
            label.Text = promptText;
            mTB.SelectedText = IPAddress;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Abbruch";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(10, 20, 372, 13);
            mTB.SetBounds(120, 46, 145, 20);
            mTB.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // Four groups of three digit positions separated by literals that are dropped from
            // Text.
            mTB.Mask = "999 . 999 . 999 . 999";

            buttonCancel.SetBounds(70, 92, 100, 30);
            buttonOk.SetBounds(185, 92, 100, 30);


            label.AutoSize = true;
            label.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mTB.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.ClientSize = new Size(400, 140);
            form.Controls.AddRange(new Control[] { label, mTB, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            buttonOk.BackColor = StandardColor.ButtonGreen;
            buttonCancel.BackColor = StandardColor.ButtonRed;

            DialogResult dialogResult = form.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // Same padding as the MAC dialog; the twelve characters are read as four
                // three-character groups, e.g. '192168001010' gives 192, 168, 001 and 010, each
                // passed through ToIntString with 255.
                string enteredIP = mTB.Text.ToUpper() + "000000000000";
                enteredIP = enteredIP.Left(12);
                string DecEnteredIP = enteredIP.Substring(0, 3).ToIntString(255) + "." +
                                       enteredIP.Substring(3, 3).ToIntString(255) + "." +
                                       enteredIP.Substring(6, 3).ToIntString(255) + "." +
                                       enteredIP.Substring(9, 3).ToIntString(255);
                value = DecEnteredIP;
                // Stores the raw twelve characters, not the dotted result, for prefilling next
                // time.
                IPAddress = enteredIP;
            }

            return dialogResult;
        }


        /// <summary>
        /// Input-Fensterformular für Query Group
        /// </summary>
        /// <param name="title">Titelleiste</param>
        /// <param name="promptText">Hinweiseeintrag</param>
        /// <param name="value">Rückgabewert</param>
        /// <returns></returns>
        public static DialogResult QueryGroup(string title, string promptText, ref int value)
        {
            Form form = new Form();
            Label label = new Label();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            // The lookup table is refilled on every call, so the list reflects the current
            // database rows.
            DIM_QueryGroupTableAdapter.Fill(DIM_SNMPQueryGroup);
            // The Load handler picks the previous group once the form is shown.
            form.Load += new EventHandler(FormQueryGroup_Load);

            cbQueryGroup.DataSource = DIM_SNMPQueryGroup;
            cbQueryGroup.ValueMember = "QGID";
            cbQueryGroup.DisplayMember = "QueryGroup";
            

            form.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            form.TopMost = true;
            form.Text = title;
            label.Text = promptText;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Abbruch";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(10, 20, 372, 13);
            
            // form.Width here is still the default form width, since ClientSize is set further
            // down.
            cbQueryGroup.SetBounds(10, 46, form.Width - 20, 20);
            cbQueryGroup.FlatStyle = FlatStyle.Flat;
            cbQueryGroup.SetBounds(10, 46, form.Width - 20, 20);
            cbQueryGroup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbQueryGroup.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbQueryGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cbQueryGroup.BackColor = SystemColors.Info;
            cbQueryGroup.ActivateOwnerDrawMode();

            label.AutoSize = true;
            label.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            form.ClientSize = new Size(400, 130);
            form.Controls.AddRange(new Control[] { label, cbQueryGroup, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            buttonCancel.SetBounds(10, 92, 100, 30);
            // Placed after the client size is final so the OK button's right edge sits 20 pixels
            // in from the form's outer right edge.
            buttonOk.SetBounds(form.Width - 100 - 20, 92, 100, 30);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            buttonOk.BackColor = StandardColor.ButtonGreen;
            buttonCancel.BackColor = StandardColor.ButtonRed;

            DialogResult dialogResult = form.ShowDialog();
            // Cleared before the result check, so after Cancel QueryGroupText is empty while
            // memQueryGroup keeps its previous value.
            memQueryGroupText = "";
            if (dialogResult == DialogResult.OK)
            {
                // A null SelectedValue, meaning nothing is selected, becomes 0.
                value = (int?)cbQueryGroup.SelectedValue ?? 0;
                memQueryGroup = value;
                memQueryGroupText = cbQueryGroup.Text ?? "";
            }
            // Removing a new delegate for the same static method detaches the handler added above.
            form.Load -= new EventHandler(FormQueryGroup_Load);
            return dialogResult;
        }

        private static void FormQueryGroup_Load(object sender, EventArgs e)
        {
            foreach (DataRow Row in DIM_SNMPQueryGroup.Rows)
            {
                // The cast expects QGID to hold an int; the remembered group is selected only if
                // it still exists in the refilled table.
                if ((int)Row["QGID"] == memQueryGroup)
                {
                    cbQueryGroup.SelectedValue = memQueryGroup;
                    break;
                }
            }
            // falls vorher kein Eintrag vorgenommen wurde kommt immer der letzte (QGID=0, 0.0.0.0, Keine Query-Gruppe) 
            // in Combobox, deshalb Selection mit [COUNT-1] korrigieren
            if (memQueryGroup == 0 && DIM_SNMPQueryGroup.Count > 0)
            {
                // E.g. with five rows and no earlier choice, the fifth row's QGID is selected.
                cbQueryGroup.SelectedValue = DIM_SNMPQueryGroup.Rows[DIM_SNMPQueryGroup.Count - 1]["QGID"];
            }
        }
        /// <summary>
        /// Hex zu Dezimalzahl
        /// </summary>
        /// <param name="HexValue">Eingabe Hexadezimalzahl</param>
        /// <returns>Dezimalzahl</returns>
        public static int toDec(string HexValue)
        {
            if (HexValue == null) return 0;
            try
            {
                // HexNumber accepts hex digits only, so 'FF' gives 255 while '0xFF' or 'ZZ' throws
                // and yields 0.
                return int.Parse(HexValue, System.Globalization.NumberStyles.HexNumber);
            }
            catch { return 0; }
        }
        /// <summary>
        /// Display text of the last group accepted with OK, or empty if the latest dialog was
        /// cancelled or none was shown.
        /// </summary>
        public static string QueryGroupText { get { return memQueryGroupText; } }
    }
}
