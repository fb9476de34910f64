using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormPowerQuery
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
            this.bsQueries = new BindingSource(this.components);
            this.lblQueries = new Label();
            this.dgvQueries = new DataGridView();
            this.colQueryTitle = new DataGridViewTextBoxColumn();
            this.colQueryActive = new DataGridViewCheckBoxColumn();
            this.btnNew = new Button();
            this.btnDelete = new Button();
            this.pnlQuery = new Panel();
            this.lblTitle = new Label();
            this.txtTitle = new TextBox();
            this.cbActive = new CheckBox();
            this.cbGroupBy = new CheckBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblScript = new Label();
            this.txtScript = new TextBox();
            this.lblNode = new Label();
            this.cbNode = new ComboBox();
            this.btnAnalyse = new Button();
            this.btnRun = new Button();
            this.lblState = new Label();
            this.lblResultColumn = new Label();
            this.cbResultColumn = new ComboBox();
            this.lblDefaultState = new Label();
            this.cbDefaultState = new ComboBox();
            this.tabControl1 = new TabControl();
            this.tabResult = new TabPage();
            this.dgvResult = new DataGridView();
            this.tabColumns = new TabPage();
            this.dgvColumns = new DataGridView();
            this.dgvDisplay = new DataGridView();
            this.tabValues = new TabPage();
            this.dgvValues = new DataGridView();
            this.colCompare = new scComboBoxColumn();
            this.colFrom = new DataGridViewTextBoxColumn();
            this.colTo = new DataGridViewTextBoxColumn();
            this.colDesc = new DataGridViewTextBoxColumn();
            this.colState = new scComboBoxColumn();
            this.tabOutput = new TabPage();
            this.txtOutput = new TextBox();
            this.btnTakeValues = new Button();
            this.btnAddRule = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsQueries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).BeginInit();
            this.pnlQuery.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // bsQueries
            //
            this.bsQueries.CurrentChanged += new EventHandler(this.bsQueries_CurrentChanged);
            //
            // lblQueries
            //
            this.lblQueries.Location = new Point(12, 9);
            this.lblQueries.Name = "lblQueries";
            this.lblQueries.Size = new Size(300, 20);
            this.lblQueries.Text = "Abfragen";
            //
            // dgvQueries
            //
            this.dgvQueries.AllowUserToAddRows = false;
            this.dgvQueries.AllowUserToDeleteRows = false;
            this.dgvQueries.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgvQueries.AutoGenerateColumns = false;
            this.dgvQueries.Columns.AddRange(new DataGridViewColumn[] { this.colQueryTitle, this.colQueryActive });
            this.dgvQueries.Location = new Point(12, 32);
            this.dgvQueries.MultiSelect = false;
            this.dgvQueries.Name = "dgvQueries";
            this.dgvQueries.ReadOnly = true;
            this.dgvQueries.RowHeadersVisible = false;
            this.dgvQueries.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQueries.Size = new Size(300, 648);
            this.dgvQueries.TabIndex = 0;
            //
            // colQueryTitle
            //
            this.colQueryTitle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colQueryTitle.DataPropertyName = "QueryTitle";
            this.colQueryTitle.HeaderText = "Titel";
            this.colQueryTitle.Name = "colQueryTitle";
            //
            // colQueryActive
            //
            this.colQueryActive.DataPropertyName = "Active";
            this.colQueryActive.HeaderText = "Aktiv";
            this.colQueryActive.Name = "colQueryActive";
            this.colQueryActive.Width = 50;
            //
            // btnNew
            //
            this.btnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNew.Location = new Point(12, 690);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(95, 30);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "Neu";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            //
            // btnDelete
            //
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDelete.Location = new Point(113, 690);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(95, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //
            // pnlQuery
            //
            this.pnlQuery.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlQuery.Controls.Add(this.lblTitle);
            this.pnlQuery.Controls.Add(this.txtTitle);
            this.pnlQuery.Controls.Add(this.cbActive);
            this.pnlQuery.Controls.Add(this.cbGroupBy);
            this.pnlQuery.Controls.Add(this.lblDescription);
            this.pnlQuery.Controls.Add(this.txtDescription);
            this.pnlQuery.Controls.Add(this.lblScript);
            this.pnlQuery.Controls.Add(this.txtScript);
            this.pnlQuery.Controls.Add(this.lblNode);
            this.pnlQuery.Controls.Add(this.cbNode);
            this.pnlQuery.Controls.Add(this.btnAnalyse);
            this.pnlQuery.Controls.Add(this.btnRun);
            this.pnlQuery.Controls.Add(this.lblState);
            this.pnlQuery.Controls.Add(this.lblResultColumn);
            this.pnlQuery.Controls.Add(this.cbResultColumn);
            this.pnlQuery.Controls.Add(this.lblDefaultState);
            this.pnlQuery.Controls.Add(this.cbDefaultState);
            this.pnlQuery.Controls.Add(this.tabControl1);
            this.pnlQuery.Controls.Add(this.btnTakeValues);
            this.pnlQuery.Controls.Add(this.btnAddRule);
            this.pnlQuery.Location = new Point(320, 0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new Size(860, 684);
            this.pnlQuery.TabIndex = 3;
            //
            // lblTitle
            //
            this.lblTitle.Location = new Point(5, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(95, 20);
            this.lblTitle.Text = "Titel";
            //
            // txtTitle
            //
            this.txtTitle.Location = new Point(100, 9);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(400, 20);
            this.txtTitle.TabIndex = 0;
            //
            // cbActive
            //
            this.cbActive.Location = new Point(520, 9);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new Size(80, 22);
            this.cbActive.TabIndex = 1;
            this.cbActive.Text = "Aktiv";
            //
            // cbGroupBy
            //
            this.cbGroupBy.Location = new Point(600, 9);
            this.cbGroupBy.Name = "cbGroupBy";
            this.cbGroupBy.Size = new Size(120, 22);
            this.cbGroupBy.TabIndex = 2;
            this.cbGroupBy.Text = "Gruppieren";
            //
            // lblDescription
            //
            this.lblDescription.Location = new Point(5, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(95, 20);
            this.lblDescription.Text = "Beschreibung";
            //
            // txtDescription
            //
            this.txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription.Location = new Point(100, 39);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(745, 20);
            this.txtDescription.TabIndex = 3;
            //
            // lblScript
            //
            this.lblScript.Location = new Point(5, 72);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new Size(95, 20);
            this.lblScript.Text = "Skript";
            //
            // txtScript
            //
            this.txtScript.AcceptsReturn = true;
            this.txtScript.AcceptsTab = true;
            this.txtScript.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtScript.Font = new Font("Consolas", 9F);
            this.txtScript.Location = new Point(100, 69);
            this.txtScript.Multiline = true;
            this.txtScript.Name = "txtScript";
            this.txtScript.ScrollBars = ScrollBars.Both;
            this.txtScript.Size = new Size(745, 170);
            this.txtScript.TabIndex = 4;
            this.txtScript.WordWrap = false;
            //
            // lblNode
            //
            this.lblNode.Location = new Point(5, 252);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new Size(95, 20);
            this.lblNode.Text = "Node";
            //
            // cbNode
            //
            this.cbNode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNode.Location = new Point(100, 249);
            this.cbNode.Name = "cbNode";
            this.cbNode.Size = new Size(250, 21);
            this.cbNode.TabIndex = 5;
            //
            // btnAnalyse
            //
            this.btnAnalyse.Location = new Point(360, 246);
            this.btnAnalyse.Name = "btnAnalyse";
            this.btnAnalyse.Size = new Size(110, 28);
            this.btnAnalyse.TabIndex = 6;
            this.btnAnalyse.Text = "Analysieren";
            this.btnAnalyse.Click += new EventHandler(this.btnAnalyse_Click);
            //
            // btnRun
            //
            this.btnRun.Location = new Point(475, 246);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(110, 28);
            this.btnRun.TabIndex = 7;
            this.btnRun.Text = "Ausführen";
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            //
            // lblState
            //
            this.lblState.BorderStyle = BorderStyle.FixedSingle;
            this.lblState.Location = new Point(595, 246);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(150, 28);
            this.lblState.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblResultColumn
            //
            this.lblResultColumn.Location = new Point(5, 284);
            this.lblResultColumn.Name = "lblResultColumn";
            this.lblResultColumn.Size = new Size(95, 20);
            this.lblResultColumn.Text = "Ergebnisspalte";
            //
            // cbResultColumn
            //
            this.cbResultColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbResultColumn.Location = new Point(100, 281);
            this.cbResultColumn.Name = "cbResultColumn";
            this.cbResultColumn.Size = new Size(200, 21);
            this.cbResultColumn.TabIndex = 8;
            //
            // lblDefaultState
            //
            this.lblDefaultState.Location = new Point(320, 284);
            this.lblDefaultState.Name = "lblDefaultState";
            this.lblDefaultState.Size = new Size(100, 20);
            this.lblDefaultState.Text = "Standardstatus";
            //
            // cbDefaultState
            //
            this.cbDefaultState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDefaultState.Location = new Point(420, 281);
            this.cbDefaultState.Name = "cbDefaultState";
            this.cbDefaultState.Size = new Size(160, 21);
            this.cbDefaultState.TabIndex = 9;
            //
            // tabControl1
            //
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabResult);
            this.tabControl1.Controls.Add(this.tabColumns);
            this.tabControl1.Controls.Add(this.tabValues);
            this.tabControl1.Controls.Add(this.tabOutput);
            this.tabControl1.Location = new Point(5, 312);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(840, 335);
            this.tabControl1.TabIndex = 10;
            //
            // tabResult
            //
            this.tabResult.Controls.Add(this.dgvResult);
            this.tabResult.Name = "tabResult";
            this.tabResult.Text = "Ergebnis";
            //
            // dgvResult
            //
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.Dock = DockStyle.Fill;
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            //
            // tabColumns
            //
            this.tabColumns.Controls.Add(this.dgvColumns);
            this.tabColumns.Controls.Add(this.dgvDisplay);
            this.tabColumns.Name = "tabColumns";
            this.tabColumns.Text = "Spalten";
            //
            // dgvColumns
            //
            this.dgvColumns.AllowUserToAddRows = false;
            this.dgvColumns.AllowUserToDeleteRows = false;
            this.dgvColumns.Dock = DockStyle.Fill;
            this.dgvColumns.Name = "dgvColumns";
            //
            // dgvDisplay
            //
            this.dgvDisplay.AllowUserToAddRows = false;
            this.dgvDisplay.AllowUserToDeleteRows = false;
            this.dgvDisplay.Dock = DockStyle.Bottom;
            this.dgvDisplay.Name = "dgvDisplay";
            this.dgvDisplay.Size = new Size(832, 70);
            //
            // tabValues
            //
            this.tabValues.Controls.Add(this.dgvValues);
            this.tabValues.Name = "tabValues";
            this.tabValues.Text = "Bewertung";
            //
            // dgvValues
            //
            this.dgvValues.AllowUserToAddRows = false;
            this.dgvValues.AutoGenerateColumns = false;
            this.dgvValues.Columns.AddRange(new DataGridViewColumn[] { this.colCompare, this.colFrom, this.colTo, this.colDesc, this.colState });
            this.dgvValues.Dock = DockStyle.Fill;
            this.dgvValues.Name = "dgvValues";
            //
            // colCompare
            //
            this.colCompare.DataPropertyName = "COMPARE";
            this.colCompare.HeaderText = "Vergleich";
            this.colCompare.Name = "colCompare";
            this.colCompare.Width = 110;
            //
            // colFrom
            //
            this.colFrom.DataPropertyName = "FROM";
            this.colFrom.HeaderText = "Wert / von";
            this.colFrom.Name = "colFrom";
            this.colFrom.Width = 160;
            //
            // colTo
            //
            this.colTo.DataPropertyName = "TO";
            this.colTo.HeaderText = "bis";
            this.colTo.Name = "colTo";
            this.colTo.Width = 120;
            //
            // colDesc
            //
            this.colDesc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDesc.DataPropertyName = "DESC";
            this.colDesc.HeaderText = "Bedeutung";
            this.colDesc.Name = "colDesc";
            //
            // colState
            //
            this.colState.DataPropertyName = "STATE";
            this.colState.HeaderText = "Status";
            this.colState.Name = "colState";
            this.colState.Width = 130;
            //
            // tabOutput
            //
            this.tabOutput.Controls.Add(this.txtOutput);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Text = "Ausgabe";
            //
            // txtOutput
            //
            this.txtOutput.Dock = DockStyle.Fill;
            this.txtOutput.Font = new Font("Consolas", 9F);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = ScrollBars.Both;
            this.txtOutput.WordWrap = false;
            //
            // btnTakeValues
            //
            this.btnTakeValues.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnTakeValues.Location = new Point(5, 652);
            this.btnTakeValues.Name = "btnTakeValues";
            this.btnTakeValues.Size = new Size(150, 30);
            this.btnTakeValues.TabIndex = 11;
            this.btnTakeValues.Text = "Werte übernehmen";
            this.btnTakeValues.Click += new EventHandler(this.btnTakeValues_Click);
            //
            // btnAddRule
            //
            this.btnAddRule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddRule.Location = new Point(160, 652);
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.Size = new Size(150, 30);
            this.btnAddRule.TabIndex = 12;
            this.btnAddRule.Text = "Regel hinzufügen";
            this.btnAddRule.Click += new EventHandler(this.btnAddRule_Click);
            //
            // btnSave
            //
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(968, 690);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(1074, 690);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormPowerQuery
            //
            this.ClientSize = new Size(1186, 732);
            this.Controls.Add(this.lblQueries);
            this.Controls.Add(this.dgvQueries);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.pnlQuery);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new Size(900, 600);
            this.Name = "FormPowerQuery";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Power Query";
            this.Load += new EventHandler(this.FormPowerQuery_Load);
            this.FormClosed += new FormClosedEventHandler(this.FormPowerQuery_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.bsQueries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private BindingSource bsQueries;
        private Label lblQueries;
        private DataGridView dgvQueries;
        private DataGridViewTextBoxColumn colQueryTitle;
        private DataGridViewCheckBoxColumn colQueryActive;
        private Button btnNew;
        private Button btnDelete;
        private Panel pnlQuery;
        private Label lblTitle;
        private TextBox txtTitle;
        private CheckBox cbActive;
        private CheckBox cbGroupBy;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblScript;
        private TextBox txtScript;
        private Label lblNode;
        private ComboBox cbNode;
        private Button btnAnalyse;
        private Button btnRun;
        private Label lblState;
        private Label lblResultColumn;
        private ComboBox cbResultColumn;
        private Label lblDefaultState;
        private ComboBox cbDefaultState;
        private TabControl tabControl1;
        private TabPage tabResult;
        private DataGridView dgvResult;
        private TabPage tabColumns;
        private DataGridView dgvColumns;
        private DataGridView dgvDisplay;
        private TabPage tabValues;
        private DataGridView dgvValues;
        private DataGridViewComboBoxColumn colCompare;
        private DataGridViewTextBoxColumn colFrom;
        private DataGridViewTextBoxColumn colTo;
        private DataGridViewTextBoxColumn colDesc;
        private DataGridViewComboBoxColumn colState;
        private TabPage tabOutput;
        private TextBox txtOutput;
        private Button btnTakeValues;
        private Button btnAddRule;
        private Button btnSave;
        private Button btnClose;
    }
}
