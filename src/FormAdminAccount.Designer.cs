using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormAdminAccount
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
            this.lblInfo = new Label();
            this.lblDomain = new Label();
            this.txtDomain = new TextBox();
            this.lblUser = new Label();
            this.txtUser = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lblInfo
            //
            this.lblInfo.BackColor = Color.LemonChiffon;
            this.lblInfo.BorderStyle = BorderStyle.FixedSingle;
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(440, 70);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Für die Netzwerksuche und die WMI-Abfragen wird ein Konto mit Domänen-Administratorrechten benötigt.";
            this.lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            //
            // lblDomain
            //
            this.lblDomain.AutoSize = true;
            this.lblDomain.Location = new Point(12, 100);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new Size(70, 20);
            this.lblDomain.TabIndex = 1;
            this.lblDomain.Text = "Domäne";
            //
            // txtDomain
            //
            this.txtDomain.Location = new Point(132, 97);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new Size(320, 26);
            this.txtDomain.TabIndex = 2;
            //
            // lblUser
            //
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(12, 140);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(75, 20);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "Benutzer";
            //
            // txtUser
            //
            this.txtUser.Location = new Point(132, 137);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(320, 26);
            this.txtUser.TabIndex = 4;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 180);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(80, 20);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Kennwort";
            //
            // txtPassword
            //
            this.txtPassword.Location = new Point(132, 177);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(320, 26);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.UseSystemPasswordChar = true;
            //
            // btnSave
            //
            this.btnSave.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(312, 225);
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
            this.btnCancel.Location = new Point(12, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 39);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // FormAdminAccount
            //
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(466, 278);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdminAccount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Administratorkonto";
            this.Load += new EventHandler(this.FormAdminAccount_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblInfo;
        private Label lblDomain;
        private TextBox txtDomain;
        private Label lblUser;
        private TextBox txtUser;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnSave;
        private Button btnCancel;
    }
}
