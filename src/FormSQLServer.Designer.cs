using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormSQLServer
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
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.bsSQLServer = new BindingSource(this.components);
            this.bsAuth = new BindingSource(this.components);
            this.tbl_SQLServerTasksTableAdapter = new NodeWatchDataSetTableAdapters.tbl_SQLServerTasksTableAdapter();
            this.tbl_AuthTableAdapter = new NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter();
            this.lblTitle = new Label();
            this.dgvSQLServer = new DataGridView();
            this.colServername = new DataGridViewTextBoxColumn();
            this.colActive = new DataGridViewCheckBoxColumn();
            this.colAuth = new scComboBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.lblState = new Label();
            this.btnClose = new Button();
            this.btnTest = new Button();
            this.btnHistory = new Button();
            this.btnSave = new Button();
            this.txtServername = new TextBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSQLServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSQLServer)).BeginInit();
            this.SuspendLayout();
            //
            // nodeWatchDataSet
            //
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            //
            // bsSQLServer
            //
            this.bsSQLServer.DataMember = "tbl_SQLServerTasks";
            this.bsSQLServer.DataSource = this.nodeWatchDataSet;
            //
            // bsAuth
            //
            this.bsAuth.DataMember = "tbl_Auth";
            this.bsAuth.DataSource = this.nodeWatchDataSet;
            //
            // tbl_SQLServerTasksTableAdapter
            //
            this.tbl_SQLServerTasksTableAdapter.ClearBeforeFill = true;
            //
            // tbl_AuthTableAdapter
            //
            this.tbl_AuthTableAdapter.ClearBeforeFill = true;
            //
            // lblTitle
            //
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(876, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Überwachte SQL-Server (Auftragsverlauf des SQL-Server-Agenten, Datenbank msdb)";
            //
            // dgvSQLServer
            //
            this.dgvSQLServer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvSQLServer.AllowUserToAddRows = false;
            this.dgvSQLServer.AllowUserToDeleteRows = false;
            this.dgvSQLServer.AutoGenerateColumns = false;
            this.dgvSQLServer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSQLServer.Columns.AddRange(new DataGridViewColumn[] { this.colServername, this.colActive, this.colAuth, this.colDescription });
            this.dgvSQLServer.DataSource = this.bsSQLServer;
            this.dgvSQLServer.Location = new Point(12, 45);
            this.dgvSQLServer.MultiSelect = false;
            this.dgvSQLServer.Name = "dgvSQLServer";
            this.dgvSQLServer.RowHeadersWidth = 24;
            this.dgvSQLServer.Size = new Size(876, 300);
            this.dgvSQLServer.TabIndex = 1;
            this.dgvSQLServer.DataError += new DataGridViewDataErrorEventHandler(this.dgvSQLServer_DataError);
            //
            // colServername
            //
            this.colServername.DataPropertyName = "Servername";
            this.colServername.HeaderText = "Server\\Instanz";
            this.colServername.MaxInputLength = 128;
            this.colServername.Name = "colServername";
            this.colServername.Width = 250;
            //
            // colActive
            //
            this.colActive.DataPropertyName = "Active";
            this.colActive.HeaderText = "Aktiv";
            this.colActive.Name = "colActive";
            this.colActive.Width = 60;
            //
            // colAuth
            //
            this.colAuth.DataPropertyName = "AuthFK";
            this.colAuth.DataSource = this.bsAuth;
            this.colAuth.DisplayMember = "Name";
            this.colAuth.HeaderText = "Anmeldung";
            this.colAuth.Name = "colAuth";
            this.colAuth.ValueMember = "AuthId";
            this.colAuth.Width = 200;
            //
            // colDescription
            //
            this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Beschreibung";
            this.colDescription.MaxInputLength = 255;
            this.colDescription.Name = "colDescription";
            //
            // txtServername
            //
            this.txtServername.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtServername.Location = new Point(12, 356);
            this.txtServername.MaxLength = 128;
            this.txtServername.Name = "txtServername";
            this.txtServername.Size = new Size(250, 26);
            this.txtServername.TabIndex = 7;
            //
            // btnAdd
            //
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAdd.Location = new Point(270, 353);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(130, 32);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "&Hinzufügen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            //
            // btnDelete
            //
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDelete.Location = new Point(758, 353);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(130, 32);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "&Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //
            // lblState
            //
            this.lblState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblState.Location = new Point(12, 398);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(876, 26);
            this.lblState.TabIndex = 2;
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.Location = new Point(12, 433);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(130, 35);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // btnTest
            //
            this.btnTest.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnTest.Location = new Point(388, 433);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(180, 35);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "Verbindung &prüfen";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            //
            // btnHistory
            //
            this.btnHistory.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHistory.Location = new Point(578, 433);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new Size(170, 35);
            this.btnHistory.TabIndex = 5;
            this.btnHistory.Text = "&Auftragsverlauf";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new EventHandler(this.btnHistory_Click);
            //
            // btnSave
            //
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(758, 433);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(130, 35);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "S&peichern";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // FormSQLServer
            //
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 480);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgvSQLServer);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtServername);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new Size(700, 300);
            this.Name = "FormSQLServer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SQL-Server Auftragsverlauf";
            this.FormClosing += new FormClosingEventHandler(this.FormSQLServer_FormClosing);
            this.Load += new EventHandler(this.FormSQLServer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSQLServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSQLServer)).EndInit();
            this.ResumeLayout(false);
        }

        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource bsSQLServer;
        private BindingSource bsAuth;
        private NodeWatchDataSetTableAdapters.tbl_SQLServerTasksTableAdapter tbl_SQLServerTasksTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_AuthTableAdapter tbl_AuthTableAdapter;
        private Label lblTitle;
        private DataGridView dgvSQLServer;
        private DataGridViewTextBoxColumn colServername;
        private DataGridViewCheckBoxColumn colActive;
        private DataGridViewComboBoxColumn colAuth;
        private DataGridViewTextBoxColumn colDescription;
        private Label lblState;
        private Button btnClose;
        private Button btnTest;
        private Button btnHistory;
        private Button btnSave;
        private TextBox txtServername;
        private Button btnAdd;
        private Button btnDelete;
    }
}
