using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormNWDatabase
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
            this.lblServer = new Label();
            this.txtServer = new TextBox();
            this.lblDatabase = new Label();
            this.txtDatabase = new TextBox();
            this.lblUser = new Label();
            this.txtUser = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnTest = new Button();
            this.btnCreate = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblStatus = new Label();
            this.SuspendLayout();
            //
            // lblServer
            //
            this.lblServer.Location = new Point(12, 18);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new Size(130, 20);
            this.lblServer.Text = "SQL-Server:";
            //
            // txtServer
            //
            this.txtServer.Location = new Point(150, 15);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(302, 22);
            this.txtServer.TabIndex = 0;
            //
            // lblDatabase
            //
            this.lblDatabase.Location = new Point(12, 48);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new Size(130, 20);
            this.lblDatabase.Text = "Datenbank:";
            //
            // txtDatabase
            //
            this.txtDatabase.Location = new Point(150, 45);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new Size(302, 22);
            this.txtDatabase.TabIndex = 1;
            //
            // lblUser
            //
            this.lblUser.Location = new Point(12, 78);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(130, 20);
            this.lblUser.Text = "SQL-Benutzer:";
            //
            // txtUser
            //
            this.txtUser.Location = new Point(150, 75);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(302, 22);
            this.txtUser.TabIndex = 2;
            //
            // lblPassword
            //
            this.lblPassword.Location = new Point(12, 108);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(130, 20);
            this.lblPassword.Text = "Kennwort:";
            //
            // txtPassword
            //
            this.txtPassword.Location = new Point(150, 105);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(302, 22);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.PasswordChar = '*';
            //
            // btnTest
            //
            this.btnTest.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTest.Location = new Point(12, 140);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(215, 35);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "Verbindung &testen";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            //
            // btnCreate
            //
            this.btnCreate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCreate.Location = new Point(237, 140);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(215, 35);
            this.btnCreate.TabIndex = 5;
            this.btnCreate.Text = "Datenbank &erstellen";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            //
            // btnOK
            //
            this.btnOK.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(12, 255);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(215, 35);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(237, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(215, 35);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // lblStatus
            //
            this.lblStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblStatus.Location = new Point(12, 185);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(440, 60);
            //
            // FormNWDatabase
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(464, 302);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNWDatabase";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "NodeWatch Datenbank";
            this.Shown += new EventHandler(this.FormNWDatabase_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblServer;
        private TextBox txtServer;
        private Label lblDatabase;
        private TextBox txtDatabase;
        private Label lblUser;
        private TextBox txtUser;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnTest;
        private Button btnCreate;
        private Button btnOK;
        private Button btnCancel;
        private Label lblStatus;
    }
}
