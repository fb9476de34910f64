using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormSFTP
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
            this.lblTitle = new Label();
            this.lblHostname = new Label();
            this.lblPort = new Label();
            this.lblUsername = new Label();
            this.lblPassword = new Label();
            this.lblInterval = new Label();
            this.lblRemotePath = new Label();
            this.lblLocalPath = new Label();
            this.lblConnAttempt = new Label();
            this.cbActive = new CheckBox();
            this.txtTitle = new TextBox();
            this.txtHostname = new TextBox();
            this.lblHostHint = new Label();
            this.numPort = new NumericUpDown();
            this.numConnAttempt = new NumericUpDown();
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.cbInterval = new ComboBox();
            this.cbTestTransfer = new CheckBox();
            this.cbDownload = new CheckBox();
            this.cbUpload = new CheckBox();
            this.txtRemotePath = new TextBox();
            this.txtLocalPath = new TextBox();
            this.lblVariables = new Label();
            this.cbCompare = new CheckBox();
            this.btnTest = new Button();
            this.lblTestResult = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnAttempt)).BeginInit();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.Location = new Point(12, 53);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(170, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Bezeichnung:";
            //
            // lblHostname
            //
            this.lblHostname.Location = new Point(12, 88);
            this.lblHostname.Name = "lblHostname";
            this.lblHostname.Size = new Size(170, 20);
            this.lblHostname.TabIndex = 1;
            this.lblHostname.Text = "Host:";
            //
            // lblPort
            //
            this.lblPort.Location = new Point(12, 143);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(170, 20);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Port:";
            //
            // lblUsername
            //
            this.lblUsername.Location = new Point(12, 178);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new Size(170, 20);
            this.lblUsername.TabIndex = 3;
            this.lblUsername.Text = "Benutzer:";
            //
            // lblPassword
            //
            this.lblPassword.Location = new Point(12, 213);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(170, 20);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Kennwort:";
            //
            // lblInterval
            //
            this.lblInterval.Location = new Point(12, 248);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(170, 20);
            this.lblInterval.TabIndex = 5;
            this.lblInterval.Text = "Intervall:";
            //
            // lblRemotePath
            //
            this.lblRemotePath.Location = new Point(12, 353);
            this.lblRemotePath.Name = "lblRemotePath";
            this.lblRemotePath.Size = new Size(170, 20);
            this.lblRemotePath.TabIndex = 6;
            this.lblRemotePath.Text = "Remote-Pfad:";
            //
            // lblLocalPath
            //
            this.lblLocalPath.Location = new Point(12, 388);
            this.lblLocalPath.Name = "lblLocalPath";
            this.lblLocalPath.Size = new Size(170, 20);
            this.lblLocalPath.TabIndex = 7;
            this.lblLocalPath.Text = "Lokaler Pfad:";
            //
            // lblConnAttempt
            //
            this.lblConnAttempt.Location = new Point(300, 143);
            this.lblConnAttempt.Name = "lblConnAttempt";
            this.lblConnAttempt.Size = new Size(175, 20);
            this.lblConnAttempt.TabIndex = 8;
            this.lblConnAttempt.Text = "Verbindungsversuche:";
            //
            // cbActive
            //
            this.cbActive.Location = new Point(190, 15);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new Size(200, 24);
            this.cbActive.TabIndex = 9;
            this.cbActive.Text = "Aktiv";
            //
            // txtTitle
            //
            this.txtTitle.Location = new Point(190, 50);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(420, 26);
            this.txtTitle.TabIndex = 10;
            //
            // txtHostname
            //
            this.txtHostname.Location = new Point(190, 85);
            this.txtHostname.MaxLength = 100;
            this.txtHostname.Name = "txtHostname";
            this.txtHostname.Size = new Size(250, 26);
            this.txtHostname.TabIndex = 11;
            //
            // lblHostHint
            //
            this.lblHostHint.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHostHint.Location = new Point(190, 114);
            this.lblHostHint.Name = "lblHostHint";
            this.lblHostHint.Size = new Size(420, 18);
            this.lblHostHint.TabIndex = 12;
            this.lblHostHint.Text = "\".\" = Adresse des Knotens";
            //
            // numPort
            //
            this.numPort.Location = new Point(190, 140);
            this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(90, 26);
            this.numPort.TabIndex = 13;
            this.numPort.Value = new decimal(new int[] { 22, 0, 0, 0 });
            //
            // numConnAttempt
            //
            this.numConnAttempt.Location = new Point(480, 140);
            this.numConnAttempt.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numConnAttempt.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numConnAttempt.Name = "numConnAttempt";
            this.numConnAttempt.Size = new Size(60, 26);
            this.numConnAttempt.TabIndex = 14;
            this.numConnAttempt.Value = new decimal(new int[] { 3, 0, 0, 0 });
            //
            // txtUsername
            //
            this.txtUsername.Location = new Point(190, 175);
            this.txtUsername.MaxLength = 100;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(250, 26);
            this.txtUsername.TabIndex = 15;
            //
            // txtPassword
            //
            this.txtPassword.Location = new Point(190, 210);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(250, 26);
            this.txtPassword.TabIndex = 16;
            this.txtPassword.UseSystemPasswordChar = true;
            //
            // cbInterval
            //
            this.cbInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInterval.FormattingEnabled = true;
            this.cbInterval.Location = new Point(190, 245);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.Size = new Size(200, 28);
            this.cbInterval.TabIndex = 17;
            //
            // cbTestTransfer
            //
            this.cbTestTransfer.Location = new Point(190, 285);
            this.cbTestTransfer.Name = "cbTestTransfer";
            this.cbTestTransfer.Size = new Size(300, 24);
            this.cbTestTransfer.TabIndex = 18;
            this.cbTestTransfer.Text = "Testdatei übertragen";
            //
            // cbDownload
            //
            this.cbDownload.Location = new Point(190, 315);
            this.cbDownload.Name = "cbDownload";
            this.cbDownload.Size = new Size(200, 24);
            this.cbDownload.TabIndex = 19;
            this.cbDownload.Text = "Datei herunterladen";
            this.cbDownload.CheckedChanged += new EventHandler(this.cbDownload_CheckedChanged);
            //
            // cbUpload
            //
            this.cbUpload.Location = new Point(400, 315);
            this.cbUpload.Name = "cbUpload";
            this.cbUpload.Size = new Size(200, 24);
            this.cbUpload.TabIndex = 20;
            this.cbUpload.Text = "Datei hochladen";
            this.cbUpload.CheckedChanged += new EventHandler(this.cbUpload_CheckedChanged);
            //
            // txtRemotePath
            //
            this.txtRemotePath.Location = new Point(190, 350);
            this.txtRemotePath.MaxLength = 255;
            this.txtRemotePath.Name = "txtRemotePath";
            this.txtRemotePath.Size = new Size(420, 26);
            this.txtRemotePath.TabIndex = 21;
            //
            // txtLocalPath
            //
            this.txtLocalPath.Location = new Point(190, 385);
            this.txtLocalPath.MaxLength = 255;
            this.txtLocalPath.Name = "txtLocalPath";
            this.txtLocalPath.Size = new Size(420, 26);
            this.txtLocalPath.TabIndex = 22;
            //
            // lblVariables
            //
            this.lblVariables.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVariables.Location = new Point(190, 414);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Size = new Size(420, 36);
            this.lblVariables.TabIndex = 23;
            this.lblVariables.Text = "Variablen im lokalen Pfad: <date> <time> <datetime> <host> <nodeIP> <nodeName> <filename>; Pfad mit \\ oder / am Ende: alle Dateien";
            //
            // cbCompare
            //
            this.cbCompare.Location = new Point(190, 455);
            this.cbCompare.Name = "cbCompare";
            this.cbCompare.Size = new Size(420, 44);
            this.cbCompare.TabIndex = 24;
            this.cbCompare.Text = "Wenn unterschiedlich, dann alte Datei umbenennen, ansonsten verwerfen.";
            //
            // btnTest
            //
            this.btnTest.Location = new Point(190, 510);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(170, 35);
            this.btnTest.TabIndex = 25;
            this.btnTest.Text = "Prüfung &testen";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            //
            // lblTestResult
            //
            this.lblTestResult.AutoEllipsis = true;
            this.lblTestResult.BorderStyle = BorderStyle.FixedSingle;
            this.lblTestResult.Location = new Point(370, 510);
            this.lblTestResult.Name = "lblTestResult";
            this.lblTestResult.Size = new Size(240, 35);
            this.lblTestResult.TabIndex = 26;
            this.lblTestResult.TextAlign = ContentAlignment.MiddleLeft;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(12, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(130, 35);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // btnOK
            //
            this.btnOK.Location = new Point(480, 560);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(130, 35);
            this.btnOK.TabIndex = 28;
            this.btnOK.Text = "Übernehmen";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // FormSFTP
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(630, 610);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblHostname);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.lblRemotePath);
            this.Controls.Add(this.lblLocalPath);
            this.Controls.Add(this.lblConnAttempt);
            this.Controls.Add(this.cbActive);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtHostname);
            this.Controls.Add(this.lblHostHint);
            this.Controls.Add(this.numPort);
            this.Controls.Add(this.numConnAttempt);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cbInterval);
            this.Controls.Add(this.cbTestTransfer);
            this.Controls.Add(this.cbDownload);
            this.Controls.Add(this.cbUpload);
            this.Controls.Add(this.txtRemotePath);
            this.Controls.Add(this.txtLocalPath);
            this.Controls.Add(this.lblVariables);
            this.Controls.Add(this.cbCompare);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblTestResult);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSFTP";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SFTP-Prüfung";
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnAttempt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblTitle;
        private Label lblHostname;
        private Label lblPort;
        private Label lblUsername;
        private Label lblPassword;
        private Label lblInterval;
        private Label lblRemotePath;
        private Label lblLocalPath;
        private Label lblConnAttempt;
        private CheckBox cbActive;
        private TextBox txtTitle;
        private TextBox txtHostname;
        private Label lblHostHint;
        private NumericUpDown numPort;
        private NumericUpDown numConnAttempt;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private ComboBox cbInterval;
        private CheckBox cbTestTransfer;
        private CheckBox cbDownload;
        private CheckBox cbUpload;
        private TextBox txtRemotePath;
        private TextBox txtLocalPath;
        private Label lblVariables;
        private CheckBox cbCompare;
        private Button btnTest;
        private Label lblTestResult;
        private Button btnCancel;
        private Button btnOK;
    }
}
