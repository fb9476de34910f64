using System;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Auswahl eines Wertes aus cbPopup oder, mit TextInput, Eingabe eines Textes in txtInput
    /// (höchstens MaxLength Zeichen). lblPopup beschriftet das Feld.
    /// </summary>
    public partial class FormPopupCombobox : Form
    {
        public FormPopupCombobox(bool TextInput, int MaxLength)
        {
            InitializeComponent();
            btnOK.BackColor = StandardColor.ButtonGreen;
            btnCancel.BackColor = StandardColor.ButtonRed;
            txtInput.Visible = TextInput;
            txtInput.MaxLength = MaxLength;
            cbPopup.Visible = !TextInput;
            cbPopup.MaxLength = MaxLength;
            ActiveControl = TextInput ? (Control)txtInput : cbPopup;
        }
    }
}
