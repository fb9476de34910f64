/*
 * On-screen keyboard that edits a caller's TextBox in place. The constructor lays out one button
 * per character of KeyRows. Every key button, the bottom row and the physical keyboard all lead
 * into type or the back, clear and OK handlers. startInput blocks in ShowDialog until OK sets the
 * dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Bildschirmtastatur für den Kachelfilter des Überwachungsfensters (Form1). startInput schreibt
    /// jeden Tastendruck sofort in das übergebene Textfeld, damit der Filter mitläuft, und kehrt
    /// zurück, wenn die Tastatur mit "OK" geschlossen wird.
    /// </summary>
    public partial class FormKeyboard : Form
    {
        private static readonly string[] KeyRows = { "1234567890ß", "QWERTZUIOPÜ", "ASDFGHJKLÖÄ", "YXCVBNM-._" };
        private const int KeySize = 50, KeyGap = 4;
        private TextBox target;

        public FormKeyboard()
        {
            InitializeComponent();
            // Each row is shifted right by r*KeySize/4 in integer math. For example, row 1 column
            // 0 gets x = 50/4 = 12 and y = 54, and addKey then adds KeyGap to place it at (16,
            // 58).
            for (int r = 0; r < KeyRows.Length; r++)
                for (int c = 0; c < KeyRows[r].Length; c++)
                    addKey(KeyRows[r][c].ToString(), c * (KeySize + KeyGap) + r * KeySize / 4, r * (KeySize + KeyGap), KeySize);
            btnOK.BackColor = StandardColor.ButtonGreen;
        }

        public void startInput(ref TextBox Input)
        {
            // The reference is kept so that every later key press writes straight into the
            // caller's box while the modal dialog runs.
            target = Input;
            ShowDialog();
        }

        private void addKey(string key, int x, int y, int width)
        {
            Button btn = new Button();
            btn.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            btn.Location = new Point(KeyGap + x, KeyGap + y);
            btn.Name = "btnKey" + key;
            btn.Size = new Size(width, KeySize);
            btn.TabStop = false;
            btn.Text = key;
            // key is this call's own parameter, so each lambda captures its own character.
            btn.Click += (s, e) => type(key);
            panelKeys.Controls.Add(btn);
        }

        private void type(string text)
        {
            if (target == null) return;
            target.Text += text;
            // Keeps the caret after the appended text.
            target.SelectionStart = target.Text.Length;
        }

        private void btnSpace_Click(object sender, EventArgs e) { type(" "); }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (target != null && target.Text.Length > 0) target.Text = target.Text.Substring(0, target.Text.Length - 1);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (target != null) target.Text = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>Die echte Tastatur schreibt ebenfalls in das Textfeld; Enter schließt, Esc leert.</summary>
        private void evtKeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview sends every key to the form first. Enter, backspace and Esc (27) map to
            // the OK, back and clear buttons, and other control characters are dropped.
            if (e.KeyChar == '\r') btnOK_Click(sender, e);
            else if (e.KeyChar == '\b') btnBack_Click(sender, e);
            else if (e.KeyChar == (char)27) btnClear_Click(sender, e);
            else if (!char.IsControl(e.KeyChar)) type(e.KeyChar.ToString());
            // Marked handled so the focused control does not process the key a second time.
            e.Handled = true;
        }
    }
}
