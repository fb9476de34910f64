using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormImportSFTP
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
            this.dgvSFTP = new DataGridView();
            this.colNodename = new DataGridViewTextBoxColumn();
            this.colTitle = new DataGridViewTextBoxColumn();
            this.colHostname = new DataGridViewTextBoxColumn();
            this.colPort = new DataGridViewTextBoxColumn();
            this.colUsername = new DataGridViewTextBoxColumn();
            this.colRemotePath = new DataGridViewTextBoxColumn();
            this.colLocalPath = new DataGridViewTextBoxColumn();
            this.colActive = new DataGridViewCheckBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSFTP)).BeginInit();
            this.SuspendLayout();
            //
            // dgvSFTP
            //
            this.dgvSFTP.AllowUserToAddRows = false;
            this.dgvSFTP.AllowUserToDeleteRows = false;
            this.dgvSFTP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvSFTP.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSFTP.Columns.AddRange(new DataGridViewColumn[] { this.colNodename, this.colTitle, this.colHostname, this.colPort, this.colUsername, this.colRemotePath, this.colLocalPath, this.colActive });
            this.dgvSFTP.Location = new Point(12, 12);
            this.dgvSFTP.MultiSelect = false;
            this.dgvSFTP.Name = "dgvSFTP";
            this.dgvSFTP.ReadOnly = true;
            this.dgvSFTP.RowHeadersWidth = 24;
            this.dgvSFTP.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSFTP.Size = new Size(1060, 400);
            this.dgvSFTP.TabIndex = 0;
            this.dgvSFTP.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvSFTP_CellDoubleClick);
            //
            // colNodename
            //
            this.colNodename.DataPropertyName = "Nodename";
            this.colNodename.HeaderText = "Knoten";
            this.colNodename.Name = "colNodename";
            this.colNodename.ReadOnly = true;
            this.colNodename.Width = 150;
            //
            // colTitle
            //
            this.colTitle.DataPropertyName = "Title";
            this.colTitle.HeaderText = "Bezeichnung";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 180;
            //
            // colHostname
            //
            this.colHostname.DataPropertyName = "Hostname";
            this.colHostname.HeaderText = "Host";
            this.colHostname.Name = "colHostname";
            this.colHostname.ReadOnly = true;
            this.colHostname.Width = 130;
            //
            // colPort
            //
            this.colPort.DataPropertyName = "Port";
            this.colPort.HeaderText = "Port";
            this.colPort.Name = "colPort";
            this.colPort.ReadOnly = true;
            this.colPort.Width = 60;
            //
            // colUsername
            //
            this.colUsername.DataPropertyName = "Username";
            this.colUsername.HeaderText = "Benutzer";
            this.colUsername.Name = "colUsername";
            this.colUsername.ReadOnly = true;
            this.colUsername.Width = 120;
            //
            // colRemotePath
            //
            this.colRemotePath.DataPropertyName = "RemotePath";
            this.colRemotePath.HeaderText = "Remote-Pfad";
            this.colRemotePath.Name = "colRemotePath";
            this.colRemotePath.ReadOnly = true;
            this.colRemotePath.Width = 200;
            //
            // colLocalPath
            //
            this.colLocalPath.DataPropertyName = "LocalPath";
            this.colLocalPath.HeaderText = "Lokaler Pfad";
            this.colLocalPath.Name = "colLocalPath";
            this.colLocalPath.ReadOnly = true;
            this.colLocalPath.Width = 200;
            //
            // colActive
            //
            this.colActive.DataPropertyName = "Active";
            this.colActive.HeaderText = "Aktiv";
            this.colActive.Name = "colActive";
            this.colActive.ReadOnly = true;
            this.colActive.Width = 50;
            //
            // btnOK
            //
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(942, 422);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(130, 35);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Übernehmen";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(12, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(130, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // FormImportSFTP
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1084, 469);
            this.Controls.Add(this.dgvSFTP);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 300);
            this.Name = "FormImportSFTP";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SFTP-Prüfung eines anderen Knotens übernehmen";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSFTP)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dgvSFTP;
        private DataGridViewTextBoxColumn colNodename;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colHostname;
        private DataGridViewTextBoxColumn colPort;
        private DataGridViewTextBoxColumn colUsername;
        private DataGridViewTextBoxColumn colRemotePath;
        private DataGridViewTextBoxColumn colLocalPath;
        private DataGridViewCheckBoxColumn colActive;
        private Button btnOK;
        private Button btnCancel;
    }
}
