using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormNotificationDetail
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
            this.lblRecipient = new Label();
            this.txtRecipient = new TextBox();
            this.lblEMailAddress = new Label();
            this.txtEMailAddress = new TextBox();
            this.lblEMailHint = new Label();
            this.lblSubject = new Label();
            this.txtSubject = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lblRecipient
            //
            this.lblRecipient.AutoSize = true;
            this.lblRecipient.Location = new Point(12, 20);
            this.lblRecipient.Name = "lblRecipient";
            this.lblRecipient.Size = new Size(130, 20);
            this.lblRecipient.TabIndex = 0;
            this.lblRecipient.Text = "Kurzbezeichnung";
            //
            // txtRecipient
            //
            this.txtRecipient.Location = new Point(162, 17);
            this.txtRecipient.MaxLength = 30;
            this.txtRecipient.Name = "txtRecipient";
            this.txtRecipient.Size = new Size(290, 26);
            this.txtRecipient.TabIndex = 1;
            //
            // lblEMailAddress
            //
            this.lblEMailAddress.AutoSize = true;
            this.lblEMailAddress.Location = new Point(12, 60);
            this.lblEMailAddress.Name = "lblEMailAddress";
            this.lblEMailAddress.Size = new Size(110, 20);
            this.lblEMailAddress.TabIndex = 2;
            this.lblEMailAddress.Text = "Email-Adresse";
            //
            // txtEMailAddress
            //
            this.txtEMailAddress.Location = new Point(162, 57);
            this.txtEMailAddress.MaxLength = 1000;
            this.txtEMailAddress.Name = "txtEMailAddress";
            this.txtEMailAddress.Size = new Size(440, 26);
            this.txtEMailAddress.TabIndex = 3;
            //
            // lblEMailHint
            //
            this.lblEMailHint.AutoSize = true;
            this.lblEMailHint.ForeColor = SystemColors.GrayText;
            this.lblEMailHint.Location = new Point(162, 86);
            this.lblEMailHint.Name = "lblEMailHint";
            this.lblEMailHint.Size = new Size(300, 20);
            this.lblEMailHint.TabIndex = 4;
            this.lblEMailHint.Text = "Mehrere Adressen durch \";\" trennen";
            //
            // lblSubject
            //
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new Point(12, 120);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(60, 20);
            this.lblSubject.TabIndex = 5;
            this.lblSubject.Text = "Betreff";
            //
            // txtSubject
            //
            this.txtSubject.Location = new Point(162, 117);
            this.txtSubject.MaxLength = 254;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new Size(440, 26);
            this.txtSubject.TabIndex = 6;
            //
            // btnSave
            //
            this.btnSave.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(462, 165);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 39);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(12, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 39);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // FormNotificationDetail
            //
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(616, 218);
            this.Controls.Add(this.lblRecipient);
            this.Controls.Add(this.txtRecipient);
            this.Controls.Add(this.lblEMailAddress);
            this.Controls.Add(this.txtEMailAddress);
            this.Controls.Add(this.lblEMailHint);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNotificationDetail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Empfänger ändern";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblRecipient;
        private TextBox txtRecipient;
        private Label lblEMailAddress;
        private TextBox txtEMailAddress;
        private Label lblEMailHint;
        private Label lblSubject;
        private TextBox txtSubject;
        private Button btnSave;
        private Button btnCancel;
    }
}
