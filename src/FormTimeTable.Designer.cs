using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormTimeTable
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
            this.panelTitle = new Panel();
            this.pbTitle = new PictureBox();
            this.lblTitle = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.tbl_TimeTableBindingSource = new BindingSource(this.components);
            this.tbl_TimeTable_TimespanBindingSource = new BindingSource(this.components);
            this.tbl_TimeTableTableAdapter = new NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter();
            this.tbl_TimeTable_TimespanTableAdapter = new NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter();
            this.lblTimeTable = new Label();
            this.dgvTimeTable = new DataGridView();
            this.ttName = new DataGridViewTextBoxColumn();
            this.ttActive = new DataGridViewCheckBoxColumn();
            this.btnAddTimeTable = new Button();
            this.btnDeleteTimeTable = new Button();
            this.lblTimespan = new Label();
            this.dgvTimespan = new DataGridView();
            this.tsActive = new DataGridViewCheckBoxColumn();
            this.tsStartdate = new DataGridViewTextBoxColumn();
            this.tsEnddate = new DataGridViewTextBoxColumn();
            this.tsStarttime = new DataGridViewTextBoxColumn();
            this.tsEndtime = new DataGridViewTextBoxColumn();
            this.tsTimeID = new scComboBoxColumn();
            this.tsTag = new DataGridViewTextBoxColumn();
            this.tsMo = new DataGridViewCheckBoxColumn();
            this.tsDi = new DataGridViewCheckBoxColumn();
            this.tsMi = new DataGridViewCheckBoxColumn();
            this.tsDo = new DataGridViewCheckBoxColumn();
            this.tsFr = new DataGridViewCheckBoxColumn();
            this.tsSa = new DataGridViewCheckBoxColumn();
            this.tsSo = new DataGridViewCheckBoxColumn();
            this.btnAddTimespan = new Button();
            this.btnDeleteTimespan = new Button();
            this.lblHint = new Label();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_TimeTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_TimeTable_TimespanBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimespan)).BeginInit();
            this.SuspendLayout();
            //
            // panelTitle
            //
            this.panelTitle.BackColor = SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnCancel);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1100, 52);
            this.panelTitle.TabIndex = 0;
            //
            // pbTitle
            //
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_TimeTable;
            this.pbTitle.Location = new Point(12, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(50, 50);
            this.pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTitle.TabStop = false;
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(68, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Zeitpläne für Offlinezeiten";
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(800, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(950, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&Speichern";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // nodeWatchDataSet
            //
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            //
            // tbl_TimeTableBindingSource
            //
            this.tbl_TimeTableBindingSource.DataMember = "tbl_TimeTable";
            this.tbl_TimeTableBindingSource.DataSource = this.nodeWatchDataSet;
            this.tbl_TimeTableBindingSource.CurrentChanged += new EventHandler(this.tbl_TimeTableBindingSource_CurrentChanged);
            //
            // tbl_TimeTable_TimespanBindingSource
            //
            this.tbl_TimeTable_TimespanBindingSource.DataMember = "tbl_TimeTable_Timespan";
            this.tbl_TimeTable_TimespanBindingSource.DataSource = this.nodeWatchDataSet;
            //
            // tbl_TimeTableTableAdapter
            //
            this.tbl_TimeTableTableAdapter.ClearBeforeFill = true;
            //
            // tbl_TimeTable_TimespanTableAdapter
            //
            this.tbl_TimeTable_TimespanTableAdapter.ClearBeforeFill = true;
            //
            // lblTimeTable
            //
            this.lblTimeTable.AutoSize = true;
            this.lblTimeTable.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTimeTable.Location = new Point(12, 62);
            this.lblTimeTable.Name = "lblTimeTable";
            this.lblTimeTable.Text = "Zeitpläne";
            //
            // dgvTimeTable
            //
            this.dgvTimeTable.AllowUserToAddRows = false;
            this.dgvTimeTable.AllowUserToDeleteRows = false;
            this.dgvTimeTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgvTimeTable.AutoGenerateColumns = false;
            this.dgvTimeTable.Columns.AddRange(new DataGridViewColumn[] {
            this.ttName,
            this.ttActive});
            this.dgvTimeTable.DataSource = this.tbl_TimeTableBindingSource;
            this.dgvTimeTable.Location = new Point(12, 85);
            this.dgvTimeTable.MultiSelect = false;
            this.dgvTimeTable.Name = "dgvTimeTable";
            this.dgvTimeTable.RowHeadersVisible = false;
            this.dgvTimeTable.Size = new Size(300, 440);
            this.dgvTimeTable.TabIndex = 1;
            //
            // ttName
            //
            this.ttName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ttName.DataPropertyName = "Name";
            this.ttName.HeaderText = "Bezeichnung";
            this.ttName.MaxInputLength = 100;
            this.ttName.Name = "ttName";
            //
            // ttActive
            //
            this.ttActive.DataPropertyName = "Active";
            this.ttActive.HeaderText = "Aktiv";
            this.ttActive.Name = "ttActive";
            this.ttActive.Width = 50;
            //
            // btnAddTimeTable
            //
            this.btnAddTimeTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddTimeTable.Location = new Point(12, 535);
            this.btnAddTimeTable.Name = "btnAddTimeTable";
            this.btnAddTimeTable.Size = new Size(145, 38);
            this.btnAddTimeTable.TabIndex = 2;
            this.btnAddTimeTable.Text = "Neuer Zeitplan";
            this.btnAddTimeTable.UseVisualStyleBackColor = false;
            this.btnAddTimeTable.Click += new EventHandler(this.btnAddTimeTable_Click);
            //
            // btnDeleteTimeTable
            //
            this.btnDeleteTimeTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDeleteTimeTable.Location = new Point(167, 535);
            this.btnDeleteTimeTable.Name = "btnDeleteTimeTable";
            this.btnDeleteTimeTable.Size = new Size(145, 38);
            this.btnDeleteTimeTable.TabIndex = 3;
            this.btnDeleteTimeTable.Text = "Zeitplan löschen";
            this.btnDeleteTimeTable.UseVisualStyleBackColor = false;
            this.btnDeleteTimeTable.Click += new EventHandler(this.btnDeleteTimeTable_Click);
            //
            // lblTimespan
            //
            this.lblTimespan.AutoSize = true;
            this.lblTimespan.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTimespan.Location = new Point(325, 62);
            this.lblTimespan.Name = "lblTimespan";
            this.lblTimespan.Text = "Zeiträume (in diesen Zeiten gilt die Node als offline)";
            //
            // dgvTimespan
            //
            this.dgvTimespan.AllowUserToAddRows = false;
            this.dgvTimespan.AllowUserToDeleteRows = false;
            this.dgvTimespan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvTimespan.AutoGenerateColumns = false;
            this.dgvTimespan.Columns.AddRange(new DataGridViewColumn[] {
            this.tsActive,
            this.tsStartdate,
            this.tsEnddate,
            this.tsStarttime,
            this.tsEndtime,
            this.tsTimeID,
            this.tsTag,
            this.tsMo,
            this.tsDi,
            this.tsMi,
            this.tsDo,
            this.tsFr,
            this.tsSa,
            this.tsSo});
            this.dgvTimespan.DataSource = this.tbl_TimeTable_TimespanBindingSource;
            this.dgvTimespan.Location = new Point(325, 85);
            this.dgvTimespan.MultiSelect = false;
            this.dgvTimespan.Name = "dgvTimespan";
            this.dgvTimespan.RowHeadersVisible = false;
            this.dgvTimespan.Size = new Size(763, 440);
            this.dgvTimespan.TabIndex = 4;
            this.dgvTimespan.DataError += new DataGridViewDataErrorEventHandler(this.dgvTimespan_DataError);
            //
            // tsActive
            //
            this.tsActive.DataPropertyName = "Active";
            this.tsActive.HeaderText = "Aktiv";
            this.tsActive.Name = "tsActive";
            this.tsActive.Width = 45;
            //
            // tsStartdate
            //
            this.tsStartdate.DataPropertyName = "Startdate";
            this.tsStartdate.DefaultCellStyle.Format = "d";
            this.tsStartdate.HeaderText = "Von Datum";
            this.tsStartdate.Name = "tsStartdate";
            this.tsStartdate.Width = 85;
            //
            // tsEnddate
            //
            this.tsEnddate.DataPropertyName = "Enddate";
            this.tsEnddate.DefaultCellStyle.Format = "d";
            this.tsEnddate.HeaderText = "Bis Datum";
            this.tsEnddate.Name = "tsEnddate";
            this.tsEnddate.Width = 85;
            //
            // tsStarttime
            //
            this.tsStarttime.DataPropertyName = "Starttime";
            this.tsStarttime.HeaderText = "Von Uhrzeit";
            this.tsStarttime.Name = "tsStarttime";
            this.tsStarttime.Width = 75;
            //
            // tsEndtime
            //
            this.tsEndtime.DataPropertyName = "Endtime";
            this.tsEndtime.HeaderText = "Bis Uhrzeit";
            this.tsEndtime.Name = "tsEndtime";
            this.tsEndtime.Width = 75;
            //
            // tsTimeID
            //
            this.tsTimeID.DataPropertyName = "TimeID";
            this.tsTimeID.HeaderText = "Wiederholung";
            this.tsTimeID.Name = "tsTimeID";
            this.tsTimeID.Width = 160;
            //
            // tsTag
            //
            this.tsTag.DataPropertyName = "Tag";
            this.tsTag.HeaderText = "Tag";
            this.tsTag.Name = "tsTag";
            this.tsTag.ToolTipText = "Tag im Monat bei \"Bestimmter Tag im Monat\"";
            this.tsTag.Width = 40;
            //
            // tsMo
            //
            this.tsMo.DataPropertyName = "Mo";
            this.tsMo.HeaderText = "Mo";
            this.tsMo.Name = "tsMo";
            this.tsMo.Width = 32;
            //
            // tsDi
            //
            this.tsDi.DataPropertyName = "Di";
            this.tsDi.HeaderText = "Di";
            this.tsDi.Name = "tsDi";
            this.tsDi.Width = 32;
            //
            // tsMi
            //
            this.tsMi.DataPropertyName = "Mi";
            this.tsMi.HeaderText = "Mi";
            this.tsMi.Name = "tsMi";
            this.tsMi.Width = 32;
            //
            // tsDo
            //
            this.tsDo.DataPropertyName = "Do";
            this.tsDo.HeaderText = "Do";
            this.tsDo.Name = "tsDo";
            this.tsDo.Width = 32;
            //
            // tsFr
            //
            this.tsFr.DataPropertyName = "Fr";
            this.tsFr.HeaderText = "Fr";
            this.tsFr.Name = "tsFr";
            this.tsFr.Width = 32;
            //
            // tsSa
            //
            this.tsSa.DataPropertyName = "Sa";
            this.tsSa.HeaderText = "Sa";
            this.tsSa.Name = "tsSa";
            this.tsSa.Width = 32;
            //
            // tsSo
            //
            this.tsSo.DataPropertyName = "So";
            this.tsSo.HeaderText = "So";
            this.tsSo.Name = "tsSo";
            this.tsSo.Width = 32;
            //
            // btnAddTimespan
            //
            this.btnAddTimespan.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddTimespan.Location = new Point(325, 535);
            this.btnAddTimespan.Name = "btnAddTimespan";
            this.btnAddTimespan.Size = new Size(145, 38);
            this.btnAddTimespan.TabIndex = 5;
            this.btnAddTimespan.Text = "Neuer Zeitraum";
            this.btnAddTimespan.UseVisualStyleBackColor = false;
            this.btnAddTimespan.Click += new EventHandler(this.btnAddTimespan_Click);
            //
            // btnDeleteTimespan
            //
            this.btnDeleteTimespan.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDeleteTimespan.Location = new Point(480, 535);
            this.btnDeleteTimespan.Name = "btnDeleteTimespan";
            this.btnDeleteTimespan.Size = new Size(145, 38);
            this.btnDeleteTimespan.TabIndex = 6;
            this.btnDeleteTimespan.Text = "Zeitraum löschen";
            this.btnDeleteTimespan.UseVisualStyleBackColor = false;
            this.btnDeleteTimespan.Click += new EventHandler(this.btnDeleteTimespan_Click);
            //
            // lblHint
            //
            this.lblHint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = Color.DarkRed;
            this.lblHint.Location = new Point(640, 547);
            this.lblHint.Name = "lblHint";
            //
            // FormTimeTable
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(1100, 585);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.lblTimeTable);
            this.Controls.Add(this.dgvTimeTable);
            this.Controls.Add(this.btnAddTimeTable);
            this.Controls.Add(this.btnDeleteTimeTable);
            this.Controls.Add(this.lblTimespan);
            this.Controls.Add(this.dgvTimespan);
            this.Controls.Add(this.btnAddTimespan);
            this.Controls.Add(this.btnDeleteTimespan);
            this.Controls.Add(this.lblHint);
            this.MinimumSize = new Size(900, 400);
            this.Name = "FormTimeTable";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Zeitpläne";
            this.Load += new EventHandler(this.FormTimeTable_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nodeWatchDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_TimeTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_TimeTable_TimespanBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimespan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnCancel;
        private Button btnOK;
        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource tbl_TimeTableBindingSource;
        private BindingSource tbl_TimeTable_TimespanBindingSource;
        private NodeWatchDataSetTableAdapters.tbl_TimeTableTableAdapter tbl_TimeTableTableAdapter;
        private NodeWatchDataSetTableAdapters.tbl_TimeTable_TimespanTableAdapter tbl_TimeTable_TimespanTableAdapter;
        private Label lblTimeTable;
        private DataGridView dgvTimeTable;
        private DataGridViewTextBoxColumn ttName;
        private DataGridViewCheckBoxColumn ttActive;
        private Button btnAddTimeTable;
        private Button btnDeleteTimeTable;
        private Label lblTimespan;
        private DataGridView dgvTimespan;
        private DataGridViewCheckBoxColumn tsActive;
        private DataGridViewTextBoxColumn tsStartdate;
        private DataGridViewTextBoxColumn tsEnddate;
        private DataGridViewTextBoxColumn tsStarttime;
        private DataGridViewTextBoxColumn tsEndtime;
        private DataGridViewComboBoxColumn tsTimeID;
        private DataGridViewTextBoxColumn tsTag;
        private DataGridViewCheckBoxColumn tsMo;
        private DataGridViewCheckBoxColumn tsDi;
        private DataGridViewCheckBoxColumn tsMi;
        private DataGridViewCheckBoxColumn tsDo;
        private DataGridViewCheckBoxColumn tsFr;
        private DataGridViewCheckBoxColumn tsSa;
        private DataGridViewCheckBoxColumn tsSo;
        private Button btnAddTimespan;
        private Button btnDeleteTimespan;
        private Label lblHint;
    }
}
