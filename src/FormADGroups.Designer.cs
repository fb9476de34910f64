using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormADGroups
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
            this.bsWatchGroups = new BindingSource(this.components);
            this.bsGroups = new BindingSource(this.components);
            this.bsUsers = new BindingSource(this.components);
            this.lblWatchGroups = new Label();
            this.dgvWatchGroups = new DataGridView();
            this.colWatchGroup = new DataGridViewTextBoxColumn();
            this.colWGUnconfirmed = new DataGridViewTextBoxColumn();
            this.lblGroups = new Label();
            this.dgvGroups = new DataGridView();
            this.colGroupName = new DataGridViewTextBoxColumn();
            this.colMemberCount = new DataGridViewTextBoxColumn();
            this.colUnconfirmed = new DataGridViewTextBoxColumn();
            this.lblUsers = new Label();
            this.dgvUsers = new DataGridView();
            this.colIsValid = new DataGridViewCheckBoxColumn();
            this.colUserName = new DataGridViewTextBoxColumn();
            this.colClass = new DataGridViewTextBoxColumn();
            this.colWhenCreated = new DataGridViewTextBoxColumn();
            this.colLastChange = new DataGridViewTextBoxColumn();
            this.colIsActive = new DataGridViewCheckBoxColumn();
            this.gbAddGroup = new GroupBox();
            this.lblSearch = new Label();
            this.txtSearch = new TextBox();
            this.btnSearch = new Button();
            this.lbFound = new ListBox();
            this.btnAddGroup = new Button();
            this.btnRemoveGroup = new Button();
            this.btnConfirmAll = new Button();
            this.btnCheck = new Button();
            this.lblStatus = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsWatchGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWatchGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            this.gbAddGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // lblWatchGroups
            //
            this.lblWatchGroups.AutoSize = true;
            this.lblWatchGroups.Location = new Point(12, 9);
            this.lblWatchGroups.Name = "lblWatchGroups";
            this.lblWatchGroups.Text = "Überwachungsgruppen";
            //
            // dgvWatchGroups
            //
            this.dgvWatchGroups.AllowUserToAddRows = false;
            this.dgvWatchGroups.AllowUserToDeleteRows = false;
            this.dgvWatchGroups.AutoGenerateColumns = false;
            this.dgvWatchGroups.Columns.AddRange(new DataGridViewColumn[] { this.colWatchGroup, this.colWGUnconfirmed });
            this.dgvWatchGroups.Location = new Point(12, 28);
            this.dgvWatchGroups.MultiSelect = false;
            this.dgvWatchGroups.Name = "dgvWatchGroups";
            this.dgvWatchGroups.ReadOnly = true;
            this.dgvWatchGroups.RowHeadersVisible = false;
            this.dgvWatchGroups.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvWatchGroups.Size = new Size(330, 110);
            this.dgvWatchGroups.TabIndex = 0;
            this.colWatchGroup.DataPropertyName = "WatchGroup";
            this.colWatchGroup.HeaderText = "Überwachungsgruppe";
            this.colWatchGroup.Name = "colWatchGroup";
            this.colWatchGroup.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colWGUnconfirmed.DataPropertyName = "WGUnconfirmed";
            this.colWGUnconfirmed.HeaderText = "Unbestätigt";
            this.colWGUnconfirmed.Name = "colWGUnconfirmed";
            this.colWGUnconfirmed.Width = 80;
            //
            // lblGroups
            //
            this.lblGroups.AutoSize = true;
            this.lblGroups.Location = new Point(12, 148);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Text = "Überwachte AD-Gruppen";
            //
            // dgvGroups
            //
            this.dgvGroups.AllowUserToAddRows = false;
            this.dgvGroups.AllowUserToDeleteRows = false;
            this.dgvGroups.AutoGenerateColumns = false;
            this.dgvGroups.Columns.AddRange(new DataGridViewColumn[] { this.colGroupName, this.colMemberCount, this.colUnconfirmed });
            this.dgvGroups.Location = new Point(12, 167);
            this.dgvGroups.MultiSelect = false;
            this.dgvGroups.Name = "dgvGroups";
            this.dgvGroups.ReadOnly = true;
            this.dgvGroups.RowHeadersVisible = false;
            this.dgvGroups.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroups.Size = new Size(330, 260);
            this.dgvGroups.TabIndex = 1;
            this.colGroupName.DataPropertyName = "DisplayName";
            this.colGroupName.HeaderText = "AD-Gruppe";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colMemberCount.DataPropertyName = "MemberCount";
            this.colMemberCount.HeaderText = "Mitglieder";
            this.colMemberCount.Name = "colMemberCount";
            this.colMemberCount.Width = 70;
            this.colUnconfirmed.DataPropertyName = "unconfirmedCount";
            this.colUnconfirmed.HeaderText = "Unbestätigt";
            this.colUnconfirmed.Name = "colUnconfirmed";
            this.colUnconfirmed.Width = 75;
            //
            // lblUsers
            //
            this.lblUsers.AutoSize = true;
            this.lblUsers.Location = new Point(354, 9);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Text = "Mitglieder der Gruppe (rot: neu und unbestätigt, grau: nicht mehr Mitglied)";
            //
            // dgvUsers
            //
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.AllowUserToDeleteRows = false;
            this.dgvUsers.AutoGenerateColumns = false;
            this.dgvUsers.Columns.AddRange(new DataGridViewColumn[] { this.colIsValid, this.colUserName, this.colClass, this.colWhenCreated, this.colLastChange, this.colIsActive });
            this.dgvUsers.Location = new Point(354, 28);
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.Size = new Size(634, 399);
            this.dgvUsers.TabIndex = 2;
            this.dgvUsers.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvUsers_CellFormatting);
            this.dgvUsers.CellValueChanged += new DataGridViewCellEventHandler(this.dgvUsers_CellValueChanged);
            this.dgvUsers.CurrentCellDirtyStateChanged += new EventHandler(this.dgvUsers_CurrentCellDirtyStateChanged);
            this.colIsValid.DataPropertyName = "IsValid";
            this.colIsValid.HeaderText = "Bestätigt";
            this.colIsValid.Name = "colIsValid";
            this.colIsValid.Width = 65;
            this.colUserName.DataPropertyName = "DisplayName";
            this.colUserName.HeaderText = "Name";
            this.colUserName.Name = "colUserName";
            this.colUserName.ReadOnly = true;
            this.colUserName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colClass.DataPropertyName = "SchemaClassName";
            this.colClass.HeaderText = "Typ";
            this.colClass.Name = "colClass";
            this.colClass.ReadOnly = true;
            this.colClass.Width = 70;
            this.colWhenCreated.DataPropertyName = "whenCreated";
            this.colWhenCreated.HeaderText = "Erstellt";
            this.colWhenCreated.Name = "colWhenCreated";
            this.colWhenCreated.ReadOnly = true;
            this.colWhenCreated.Width = 110;
            this.colLastChange.DataPropertyName = "LastChange";
            this.colLastChange.HeaderText = "Letzte Änderung";
            this.colLastChange.Name = "colLastChange";
            this.colLastChange.ReadOnly = true;
            this.colLastChange.Width = 110;
            this.colIsActive.DataPropertyName = "IsActive";
            this.colIsActive.HeaderText = "Mitglied";
            this.colIsActive.Name = "colIsActive";
            this.colIsActive.ReadOnly = true;
            this.colIsActive.Width = 60;
            //
            // gbAddGroup
            //
            this.gbAddGroup.Controls.Add(this.lblSearch);
            this.gbAddGroup.Controls.Add(this.txtSearch);
            this.gbAddGroup.Controls.Add(this.btnSearch);
            this.gbAddGroup.Controls.Add(this.lbFound);
            this.gbAddGroup.Controls.Add(this.btnAddGroup);
            this.gbAddGroup.Location = new Point(12, 437);
            this.gbAddGroup.Name = "gbAddGroup";
            this.gbAddGroup.Size = new Size(330, 170);
            this.gbAddGroup.TabIndex = 3;
            this.gbAddGroup.TabStop = false;
            this.gbAddGroup.Text = "AD-Gruppe zur gewählten Überwachungsgruppe hinzufügen";
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(8, 24);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "Name:";
            this.txtSearch.Location = new Point(55, 21);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(180, 20);
            this.txtSearch.TabIndex = 0;
            this.btnSearch.Location = new Point(241, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(80, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Suchen";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lbFound.DisplayMember = "Value";
            this.lbFound.Location = new Point(8, 48);
            this.lbFound.Name = "lbFound";
            this.lbFound.Size = new Size(313, 82);
            this.lbFound.TabIndex = 2;
            this.btnAddGroup.Location = new Point(221, 136);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new Size(100, 26);
            this.btnAddGroup.TabIndex = 3;
            this.btnAddGroup.Text = "Hinzufügen";
            this.btnAddGroup.Click += new EventHandler(this.btnAddGroup_Click);
            //
            // btnRemoveGroup, btnConfirmAll, btnCheck, lblStatus
            //
            this.btnRemoveGroup.Location = new Point(354, 437);
            this.btnRemoveGroup.Name = "btnRemoveGroup";
            this.btnRemoveGroup.Size = new Size(130, 26);
            this.btnRemoveGroup.TabIndex = 4;
            this.btnRemoveGroup.Text = "Gruppe entfernen";
            this.btnRemoveGroup.Click += new EventHandler(this.btnRemoveGroup_Click);
            this.btnConfirmAll.Location = new Point(494, 437);
            this.btnConfirmAll.Name = "btnConfirmAll";
            this.btnConfirmAll.Size = new Size(130, 26);
            this.btnConfirmAll.TabIndex = 5;
            this.btnConfirmAll.Text = "Alle bestätigen";
            this.btnConfirmAll.Click += new EventHandler(this.btnConfirmAll_Click);
            this.btnCheck.Location = new Point(634, 437);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(130, 26);
            this.btnCheck.TabIndex = 6;
            this.btnCheck.Text = "Jetzt prüfen";
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            this.lblStatus.Location = new Point(354, 475);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(634, 40);
            //
            // btnOK, btnCancel
            //
            this.btnOK.Location = new Point(788, 581);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(95, 26);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(893, 581);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(95, 26);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Abbrechen";
            //
            // FormADGroups
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(1000, 619);
            this.Controls.Add(this.lblWatchGroups);
            this.Controls.Add(this.dgvWatchGroups);
            this.Controls.Add(this.lblGroups);
            this.Controls.Add(this.dgvGroups);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.dgvUsers);
            this.Controls.Add(this.gbAddGroup);
            this.Controls.Add(this.btnRemoveGroup);
            this.Controls.Add(this.btnConfirmAll);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormADGroups";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AD Gruppenmitglieder";
            this.FormClosing += new FormClosingEventHandler(this.FormADGroups_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bsWatchGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWatchGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            this.gbAddGroup.ResumeLayout(false);
            this.gbAddGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BindingSource bsWatchGroups;
        private BindingSource bsGroups;
        private BindingSource bsUsers;
        private Label lblWatchGroups;
        private DataGridView dgvWatchGroups;
        private DataGridViewTextBoxColumn colWatchGroup;
        private DataGridViewTextBoxColumn colWGUnconfirmed;
        private Label lblGroups;
        private DataGridView dgvGroups;
        private DataGridViewTextBoxColumn colGroupName;
        private DataGridViewTextBoxColumn colMemberCount;
        private DataGridViewTextBoxColumn colUnconfirmed;
        private Label lblUsers;
        private DataGridView dgvUsers;
        private DataGridViewCheckBoxColumn colIsValid;
        private DataGridViewTextBoxColumn colUserName;
        private DataGridViewTextBoxColumn colClass;
        private DataGridViewTextBoxColumn colWhenCreated;
        private DataGridViewTextBoxColumn colLastChange;
        private DataGridViewCheckBoxColumn colIsActive;
        private GroupBox gbAddGroup;
        private Label lblSearch;
        private TextBox txtSearch;
        private Button btnSearch;
        private ListBox lbFound;
        private Button btnAddGroup;
        private Button btnRemoveGroup;
        private Button btnConfirmAll;
        private Button btnCheck;
        private Label lblStatus;
        private Button btnOK;
        private Button btnCancel;
    }
}
