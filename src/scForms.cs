using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Kleine modale Eingabedialoge. value wird nur bei OK überschrieben.
    /// </summary>
    public static class scForms
    {
        /// <summary>
        /// Baut den Dialog um das Eingabe-Control und zeigt ihn modal.
        /// </summary>
        private static DialogResult show(string title, string promptText, Control input)
        {
            using (Form form = new Form())
            {
                Label label = new Label();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                form.TopMost = true;
                form.Text = title;
                label.Text = promptText;
                buttonOk.Text = "OK";
                buttonCancel.Text = "Abbruch";
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;
                buttonCancel.BackColor = StandardColor.ButtonRed;
                buttonOk.BackColor = StandardColor.ButtonGreen;

                label.SetBounds(10, 20, 372, 15);
                input.SetBounds(13, 43, 372, 22);
                buttonOk.SetBounds(310, 80, 80, 28);
                buttonCancel.SetBounds(10, 80, 80, 28);

                label.AutoSize = true;
                input.Anchor = input.Anchor | AnchorStyles.Right;
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                form.ClientSize = new Size(400, 120);
                form.Controls.AddRange(new Control[] { label, input, buttonOk, buttonCancel });
                form.ClientSize = new Size(Math.Max(400, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                return form.ShowDialog();
            }
        }

        public static DialogResult InputBox(string title, string promptText, ref string value, bool PWChar = false)
        {
            TextBox textBox = new TextBox();
            textBox.UseSystemPasswordChar = PWChar;
            textBox.Text = value;
            DialogResult result = show(title, promptText, textBox);
            if (result == DialogResult.OK) value = textBox.Text;
            return result;
        }

        /// <summary>
        /// Außerhalb des Bereichs des DateTimePicker wird auf dessen Grenzen gesetzt; die Obergrenze
        /// kommt als DateTime.MaxValue ("läuft nie ab") zurück.
        /// </summary>
        public static DialogResult InputBoxDate(string title, string promptText, ref DateTime value)
        {
            DateTimePicker dtPicker = new DateTimePicker();
            dtPicker.Format = DateTimePickerFormat.Short;
            dtPicker.Value = value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime
                : value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : value;
            DialogResult result = show(title, promptText, dtPicker);
            if (result == DialogResult.OK)
                value = dtPicker.Value >= DateTimePicker.MaximumDateTime ? DateTime.MaxValue : dtPicker.Value;
            return result;
        }

        /// <summary>
        /// Schlüsseleingabe: Leerzeichen werden entfernt, mit UpperCase in Großbuchstaben.
        /// </summary>
        public static DialogResult InputBoxLicenceKey(string title, string promptText, ref string value, bool UpperCase, bool PWChar)
        {
            TextBox textBox = new TextBox();
            textBox.UseSystemPasswordChar = PWChar;
            textBox.Font = new Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            if (UpperCase) textBox.CharacterCasing = CharacterCasing.Upper;
            textBox.Text = value;
            DialogResult result = show(title, promptText, textBox);
            if (result == DialogResult.OK) value = textBox.Text.Replace(" ", "").Trim();
            return result;
        }
    }
}
