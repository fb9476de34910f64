using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormLicenceKey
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
            this.lblLicence = new Label();
            this.lblState = new Label();
            this.lblKey = new Label();
            this.txtLicenceKey = new TextBox();
            this.lblDomainKey = new Label();
            this.txtDomainKey = new TextBox();
            this.btnCheck = new Button();
            this.lblActivation = new Label();
            this.txtActivationKey = new TextBox();
            this.btnRequest = new Button();
            this.lblPartner = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // lblLicence
            //
            this.lblLicence.BorderStyle = BorderStyle.FixedSingle;
            this.lblLicence.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLicence.Location = new Point(12, 12);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.Size = new Size(560, 40);
            this.lblLicence.TabIndex = 0;
            this.lblLicence.Text = "D E M O M O D E";
            this.lblLicence.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblState
            //
            this.lblState.Location = new Point(12, 60);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(560, 90);
            this.lblState.TabIndex = 1;
            this.lblState.Text = "Status:";
            //
            // lblKey
            //
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new Point(12, 163);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new Size(130, 20);
            this.lblKey.TabIndex = 2;
            this.lblKey.Text = "Lizenzschlüssel";
            //
            // txtLicenceKey
            //
            this.txtLicenceKey.Font = new Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLicenceKey.Location = new Point(182, 160);
            this.txtLicenceKey.Name = "txtLicenceKey";
            this.txtLicenceKey.Size = new Size(390, 26);
            this.txtLicenceKey.TabIndex = 3;
            //
            // lblDomainKey
            //
            this.lblDomainKey.AutoSize = true;
            this.lblDomainKey.Location = new Point(12, 198);
            this.lblDomainKey.Name = "lblDomainKey";
            this.lblDomainKey.Size = new Size(150, 20);
            this.lblDomainKey.TabIndex = 4;
            this.lblDomainKey.Text = "Domänenschlüssel";
            //
            // txtDomainKey
            //
            this.txtDomainKey.Font = new Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDomainKey.Location = new Point(182, 195);
            this.txtDomainKey.Name = "txtDomainKey";
            this.txtDomainKey.Size = new Size(390, 26);
            this.txtDomainKey.TabIndex = 5;
            //
            // btnCheck
            //
            this.btnCheck.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.Location = new Point(372, 230);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(200, 39);
            this.btnCheck.TabIndex = 6;
            this.btnCheck.Text = "Lizenz übernehmen";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            //
            // lblActivation
            //
            this.lblActivation.AutoSize = true;
            this.lblActivation.Location = new Point(12, 293);
            this.lblActivation.Name = "lblActivation";
            this.lblActivation.Size = new Size(170, 20);
            this.lblActivation.TabIndex = 7;
            this.lblActivation.Text = "Aktivierungsschlüssel";
            //
            // txtActivationKey
            //
            this.txtActivationKey.CharacterCasing = CharacterCasing.Upper;
            this.txtActivationKey.Font = new Font("Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtActivationKey.Location = new Point(182, 290);
            this.txtActivationKey.Name = "txtActivationKey";
            this.txtActivationKey.Size = new Size(390, 26);
            this.txtActivationKey.TabIndex = 8;
            //
            // btnRequest
            //
            this.btnRequest.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRequest.Location = new Point(372, 325);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new Size(200, 39);
            this.btnRequest.TabIndex = 9;
            this.btnRequest.Text = "Lizenz anfordern";
            this.btnRequest.UseVisualStyleBackColor = false;
            this.btnRequest.Click += new EventHandler(this.btnRequest_Click);
            //
            // lblPartner
            //
            this.lblPartner.Location = new Point(12, 375);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new Size(560, 80);
            this.lblPartner.TabIndex = 10;
            //
            // btnClose
            //
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(12, 465);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(178, 39);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            //
            // FormLicenceKey
            //
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(586, 516);
            this.Controls.Add(this.lblLicence);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtLicenceKey);
            this.Controls.Add(this.lblDomainKey);
            this.Controls.Add(this.txtDomainKey);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lblActivation);
            this.Controls.Add(this.txtActivationKey);
            this.Controls.Add(this.btnRequest);
            this.Controls.Add(this.lblPartner);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicenceKey";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lizenzverwaltung";
            this.Load += new EventHandler(this.FormLicenceKey_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblLicence;
        private Label lblState;
        private Label lblKey;
        private TextBox txtLicenceKey;
        private Label lblDomainKey;
        private TextBox txtDomainKey;
        private Button btnCheck;
        private Label lblActivation;
        private TextBox txtActivationKey;
        private Button btnRequest;
        private Label lblPartner;
        private Button btnClose;
    }
}
