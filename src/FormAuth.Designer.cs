using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormAuth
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
            this.dgvAuth = new DataGridView();
            this.lblName = new Label();
            this.lblType = new Label();
            this.lblUser = new Label();
            this.lblPassword = new Label();
            this.lblDomain = new Label();
            this.lblPrivacyKey = new Label();
            this.lblPINCaption = new Label();
            this.txtName = new TextBox();
            this.cbType = new ComboBox();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.txtDomain = new TextBox();
            this.txtPrivacyKey = new TextBox();
            this.btnPIN = new Button();
            this.lblPIN = new Label();
            this.btnNew = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuth)).BeginInit();
            this.SuspendLayout();
            //
            // dgvAuth
            //
            this.dgvAuth.AllowUserToAddRows = false;
            this.dgvAuth.AllowUserToDeleteRows = false;
            this.dgvAuth.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAuth.BackgroundColor = Color.WhiteSmoke;
            this.dgvAuth.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAuth.Location = new Point(12, 12);
            this.dgvAuth.MultiSelect = false;
            this.dgvAuth.Name = "dgvAuth";
            this.dgvAuth.ReadOnly = true;
            this.dgvAuth.RowHeadersVisible = false;
            this.dgvAuth.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAuth.Size = new Size(520, 330);
            this.dgvAuth.TabIndex = 0;
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(550, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(100, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            //
            // lblType
            //
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(550, 55);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(100, 20);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Typ";
            //
            // lblUser
            //
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(550, 95);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(100, 20);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "Benutzer";
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(550, 135);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(100, 20);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Kennwort";
            //
            // lblDomain
            //
            this.lblDomain.AutoSize = true;
            this.lblDomain.Location = new Point(550, 175);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new Size(100, 20);
            this.lblDomain.TabIndex = 5;
            this.lblDomain.Text = "Domäne";
            //
            // lblPrivacyKey
            //
            this.lblPrivacyKey.AutoSize = true;
            this.lblPrivacyKey.Location = new Point(550, 215);
            this.lblPrivacyKey.Name = "lblPrivacyKey";
            this.lblPrivacyKey.Size = new Size(100, 20);
            this.lblPrivacyKey.TabIndex = 6;
            this.lblPrivacyKey.Text = "Privacy Key";
            //
            // lblPINCaption
            //
            this.lblPINCaption.AutoSize = true;
            this.lblPINCaption.Location = new Point(550, 255);
            this.lblPINCaption.Name = "lblPINCaption";
            this.lblPINCaption.Size = new Size(100, 20);
            this.lblPINCaption.TabIndex = 7;
            this.lblPINCaption.Text = "PIN";
            //
            // txtName
            //
            this.txtName.Location = new Point(670, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(220, 26);
            this.txtName.TabIndex = 8;
            //
            // cbType
            //
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new Point(670, 52);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(220, 26);
            this.cbType.TabIndex = 9;
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);
            //
            // txtUser
            //
            this.txtUser.Location = new Point(670, 92);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(220, 26);
            this.txtUser.TabIndex = 10;
            //
            // txtPassword
            //
            this.txtPassword.Location = new Point(670, 132);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(220, 26);
            this.txtPassword.TabIndex = 11;
            this.txtPassword.UseSystemPasswordChar = true;
            //
            // txtDomain
            //
            this.txtDomain.Location = new Point(670, 172);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new Size(220, 26);
            this.txtDomain.TabIndex = 12;
            //
            // txtPrivacyKey
            //
            this.txtPrivacyKey.Location = new Point(670, 212);
            this.txtPrivacyKey.Name = "txtPrivacyKey";
            this.txtPrivacyKey.Size = new Size(220, 26);
            this.txtPrivacyKey.TabIndex = 13;
            this.txtPrivacyKey.UseSystemPasswordChar = true;
            //
            // btnPIN
            //
            this.btnPIN.Location = new Point(670, 250);
            this.btnPIN.Name = "btnPIN";
            this.btnPIN.Size = new Size(120, 30);
            this.btnPIN.TabIndex = 14;
            this.btnPIN.Text = "PIN setzen...";
            this.btnPIN.UseVisualStyleBackColor = true;
            this.btnPIN.Click += new EventHandler(this.btnPIN_Click);
            //
            // lblPIN
            //
            this.lblPIN.AutoSize = true;
            this.lblPIN.Location = new Point(670, 290);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new Size(100, 20);
            this.lblPIN.TabIndex = 15;
            this.lblPIN.Text = "kein PIN";
            //
            // btnNew
            //
            this.btnNew.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new Point(12, 355);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(120, 39);
            this.btnNew.TabIndex = 16;
            this.btnNew.Text = "Neu";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            //
            // btnSave
            //
            this.btnSave.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(140, 355);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(120, 39);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnDelete
            //
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new Point(268, 355);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(120, 39);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //
            // btnClose
            //
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(770, 355);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 39);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "&Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            //
            // FormAuth
            //
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(904, 406);
            this.Controls.Add(this.dgvAuth);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.lblPrivacyKey);
            this.Controls.Add(this.lblPINCaption);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.txtPrivacyKey);
            this.Controls.Add(this.btnPIN);
            this.Controls.Add(this.lblPIN);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAuth";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Authentifizierung";
            this.Load += new EventHandler(this.FormAuth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dgvAuth;
        private Label lblName;
        private Label lblType;
        private Label lblUser;
        private Label lblPassword;
        private Label lblDomain;
        private Label lblPrivacyKey;
        private Label lblPINCaption;
        private TextBox txtName;
        private ComboBox cbType;
        private TextBox txtUser;
        private TextBox txtPassword;
        private TextBox txtDomain;
        private TextBox txtPrivacyKey;
        private Button btnPIN;
        private Label lblPIN;
        private Button btnNew;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;
    }
}
