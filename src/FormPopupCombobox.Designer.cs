using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormPopupCombobox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPopup = new Label();
            this.cbPopup = new ComboBox();
            this.txtInput = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lblPopup
            //
            this.lblPopup.AutoSize = true;
            this.lblPopup.Location = new Point(12, 15);
            this.lblPopup.Name = "lblPopup";
            this.lblPopup.Size = new Size(60, 20);
            this.lblPopup.TabIndex = 0;
            this.lblPopup.Text = "Auswahl";
            //
            // cbPopup
            //
            this.cbPopup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPopup.FormattingEnabled = true;
            this.cbPopup.Location = new Point(16, 43);
            this.cbPopup.Name = "cbPopup";
            this.cbPopup.Size = new Size(372, 28);
            this.cbPopup.TabIndex = 1;
            //
            // txtInput
            //
            this.txtInput.Location = new Point(16, 43);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(372, 26);
            this.txtInput.TabIndex = 2;
            //
            // btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(308, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(16, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbruch";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // FormPopupCombobox
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(404, 127);
            this.Controls.Add(this.lblPopup);
            this.Controls.Add(this.cbPopup);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPopupCombobox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ändern";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Label lblPopup;
        public ComboBox cbPopup;
        public TextBox txtInput;
        private Button btnOK;
        private Button btnCancel;
    }
}
