/*
 * Shows one small modal dialog in two modes: startInput edits a threshold as a number plus a unit
 * from %, MB, GB or TB, and startInputPIN edits free text. Each mode hides the other mode's
 * controls, which sit at the same place. Both block in ShowDialog and write back through their ref
 * parameters.
 */
using System;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Eingabe eines Plattenschwellwerts (Wert und Einheit) oder, mit startInputPIN, eines PIN.
    /// Das Ergebnis steht danach in DialogResult; die ref-Werte ändern sich nur bei OK.
    /// </summary>
    public partial class FormDiskSpaceInput : Form
    {
        public FormDiskSpaceInput()
        {
            InitializeComponent();
            btnOK.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
        }

        public void startInput(ref string Value, ref string Entity)
        {
            txtInput.Visible = false;
            // Selecting the unit first fires cbEntity_SelectedIndexChanged, so the clamp below
            // already uses that unit's maximum: "150" with "%" becomes 99, while "150" with "GB"
            // stays 150. An unknown unit falls back to "%".
            cbEntity.SelectedItem = cbEntity.Items.Contains(Entity) ? Entity : "%";
            decimal value;
            // Text that does not parse leaves value at 0, which the clamp turns into the minimum.
            decimal.TryParse(Value, out value);
            numValue.Value = Math.Max(numValue.Minimum, Math.Min(numValue.Maximum, value));
            ActiveControl = numValue;
            if (ShowDialog() == DialogResult.OK)
            {
                Value = numValue.Value.ToString();
                Entity = cbEntity.Text;
            }
        }

        public void startInputPIN(ref string PIN, string Title, bool PWChar, int MaxLength)
        {
            Text = "PIN";
            lblInput.Text = Title;
            numValue.Visible = false;
            cbEntity.Visible = false;
            txtInput.UseSystemPasswordChar = PWChar;
            txtInput.MaxLength = MaxLength;
            txtInput.Text = PIN;
            ActiveControl = txtInput;
            if (ShowDialog() == DialogResult.OK)
                PIN = txtInput.Text;
        }

        private void cbEntity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // wie in der Grundkonfiguration: Prozent höchstens 99, sonst 1024
            if (cbEntity.Text == "%")
            {
                // Lowering the value before the maximum gives 10, so the value is not just cut
                // down to 99.
                if (numValue.Value > 99) numValue.Value = 10;
                numValue.Maximum = 99;
            }
            else numValue.Maximum = 1024;
        }
    }
}
