using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormADUserWatch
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
            this.components = new System.ComponentModel.Container();
            this.bsWatch = new BindingSource(this.components);
            this.lblWatch = new Label();
            this.dgvWatch = new DataGridView();
            this.colName = new DataGridViewTextBoxColumn();
            this.colAccount = new DataGridViewTextBoxColumn();
            this.colCreateDate = new DataGridViewTextBoxColumn();
            this.colCreatedFrom = new DataGridViewTextBoxColumn();
            this.colChanges = new DataGridViewTextBoxColumn();
            this.lblAttributes = new Label();
            this.dgvAttributes = new DataGridView();
            this.colAttribute = new DataGridViewTextBoxColumn();
            this.colWatched = new DataGridViewTextBoxColumn();
            this.colCurrent = new DataGridViewTextBoxColumn();
            this.lblState = new Label();
            this.btnRefresh = new Button();
            this.btnAccept = new Button();
            this.btnUnwatch = new Button();
            this.gbAdd = new GroupBox();
            this.cbUser = new ComboBox();
            this.btnWatch = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsWatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).BeginInit();
            this.gbAdd.SuspendLayout();
            this.SuspendLayout();
            //
            // bsWatch
            //
            this.bsWatch.CurrentChanged += new EventHandler(this.bsWatch_CurrentChanged);
            //
            // lblWatch
            //
            this.lblWatch.AutoSize = true;
            this.lblWatch.Location = new Point(12, 9);
            this.lblWatch.Name = "lblWatch";
            this.lblWatch.Text = "Überwachte Benutzer";
            //
            // dgvWatch
            //
            this.dgvWatch.AllowUserToAddRows = false;
            this.dgvWatch.AllowUserToDeleteRows = false;
            this.dgvWatch.AutoGenerateColumns = false;
            this.dgvWatch.Columns.AddRange(new DataGridViewColumn[] { this.colName, this.colAccount, this.colCreateDate, this.colCreatedFrom, this.colChanges });
            this.dgvWatch.Location = new Point(12, 28);
            this.dgvWatch.MultiSelect = false;
            this.dgvWatch.Name = "dgvWatch";
            this.dgvWatch.ReadOnly = true;
            this.dgvWatch.RowHeadersVisible = false;
            this.dgvWatch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvWatch.Size = new Size(860, 220);
            this.dgvWatch.TabIndex = 0;
            this.dgvWatch.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvWatch_CellFormatting);
            this.colName.DataPropertyName = "DisplayName";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.Width = 180;
            this.colAccount.DataPropertyName = "sAMAccountName";
            this.colAccount.HeaderText = "Anmeldename";
            this.colAccount.Name = "colAccount";
            this.colAccount.Width = 120;
            this.colCreateDate.DataPropertyName = "createDate";
            this.colCreateDate.HeaderText = "Überwacht seit";
            this.colCreateDate.Name = "colCreateDate";
            this.colCreateDate.Width = 110;
            this.colCreatedFrom.DataPropertyName = "createdFrom";
            this.colCreatedFrom.HeaderText = "Überwacht von";
            this.colCreatedFrom.Name = "colCreatedFrom";
            this.colCreatedFrom.Width = 100;
            this.colChanges.HeaderText = "Geänderte Merkmale";
            this.colChanges.Name = "colChanges";
            this.colChanges.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            //
            // lblAttributes
            //
            this.lblAttributes.AutoSize = true;
            this.lblAttributes.Location = new Point(12, 258);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Text = "Merkmale des gewählten Benutzers";
            //
            // dgvAttributes
            //
            this.dgvAttributes.AllowUserToAddRows = false;
            this.dgvAttributes.AllowUserToDeleteRows = false;
            this.dgvAttributes.Columns.AddRange(new DataGridViewColumn[] { this.colAttribute, this.colWatched, this.colCurrent });
            this.dgvAttributes.Location = new Point(12, 277);
            this.dgvAttributes.Name = "dgvAttributes";
            this.dgvAttributes.ReadOnly = true;
            this.dgvAttributes.RowHeadersVisible = false;
            this.dgvAttributes.Size = new Size(640, 250);
            this.dgvAttributes.TabIndex = 1;
            this.colAttribute.HeaderText = "Merkmal";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.Width = 150;
            this.colWatched.HeaderText = "Überwachter Stand";
            this.colWatched.Name = "colWatched";
            this.colWatched.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colCurrent.HeaderText = "Aktueller Stand";
            this.colCurrent.Name = "colCurrent";
            this.colCurrent.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            //
            // lblState
            //
            this.lblState.Location = new Point(12, 533);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(640, 20);
            //
            // btnRefresh, btnAccept, btnUnwatch
            //
            this.btnRefresh.Location = new Point(664, 277);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(208, 26);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "AD einlesen";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnAccept.Location = new Point(664, 309);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(208, 26);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "Änderungen übernehmen";
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            this.btnUnwatch.Location = new Point(664, 341);
            this.btnUnwatch.Name = "btnUnwatch";
            this.btnUnwatch.Size = new Size(208, 26);
            this.btnUnwatch.TabIndex = 4;
            this.btnUnwatch.Text = "Überwachung beenden";
            this.btnUnwatch.Click += new EventHandler(this.btnUnwatch_Click);
            //
            // gbAdd
            //
            this.gbAdd.Controls.Add(this.cbUser);
            this.gbAdd.Controls.Add(this.btnWatch);
            this.gbAdd.Location = new Point(664, 380);
            this.gbAdd.Name = "gbAdd";
            this.gbAdd.Size = new Size(208, 85);
            this.gbAdd.TabIndex = 5;
            this.gbAdd.TabStop = false;
            this.gbAdd.Text = "Benutzer überwachen";
            this.cbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUser.Location = new Point(8, 20);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new Size(192, 21);
            this.cbUser.TabIndex = 0;
            this.btnWatch.Location = new Point(100, 50);
            this.btnWatch.Name = "btnWatch";
            this.btnWatch.Size = new Size(100, 26);
            this.btnWatch.TabIndex = 1;
            this.btnWatch.Text = "Überwachen";
            this.btnWatch.Click += new EventHandler(this.btnWatch_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new Point(777, 560);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(95, 26);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Schließen";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormADUserWatch
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(884, 598);
            this.Controls.Add(this.lblWatch);
            this.Controls.Add(this.dgvWatch);
            this.Controls.Add(this.lblAttributes);
            this.Controls.Add(this.dgvAttributes);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnUnwatch);
            this.Controls.Add(this.gbAdd);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormADUserWatch";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AD Benutzeränderungen";
            this.FormClosed += new FormClosedEventHandler(this.FormADUserWatch_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.bsWatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttributes)).EndInit();
            this.gbAdd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BindingSource bsWatch;
        private Label lblWatch;
        private DataGridView dgvWatch;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colAccount;
        private DataGridViewTextBoxColumn colCreateDate;
        private DataGridViewTextBoxColumn colCreatedFrom;
        private DataGridViewTextBoxColumn colChanges;
        private Label lblAttributes;
        private DataGridView dgvAttributes;
        private DataGridViewTextBoxColumn colAttribute;
        private DataGridViewTextBoxColumn colWatched;
        private DataGridViewTextBoxColumn colCurrent;
        private Label lblState;
        private Button btnRefresh;
        private Button btnAccept;
        private Button btnUnwatch;
        private GroupBox gbAdd;
        private ComboBox cbUser;
        private Button btnWatch;
        private Button btnClose;
    }
}
