using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormSNMPInfo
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
            this.btnOK = new Button();
            this.lblNode = new Label();
            this.lblState = new Label();
            this.lblSystem = new Label();
            this.dgvSystem = new DataGridView();
            this.colProperty = new DataGridViewTextBoxColumn();
            this.colSystemValue = new DataGridViewTextBoxColumn();
            this.lblValues = new Label();
            this.dgvValues = new DataGridView();
            this.colNode = new DataGridViewTextBoxColumn();
            this.colGroup = new DataGridViewTextBoxColumn();
            this.colDesc = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.colMeaning = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTitle.BackColor = SystemColors.GradientInactiveCaption;
            this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(900, 52);
            this.panelTitle.TabIndex = 0;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_SNMP;
            this.pbTitle.Location = new Point(12, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new Size(50, 50);
            this.pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbTitle.TabIndex = 0;
            this.pbTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(68, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(120, 26);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "SNMP Info";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(748, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Schließen";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // lblNode
            // 
            this.lblNode.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblNode.Location = new Point(12, 62);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new Size(600, 24);
            this.lblNode.TabIndex = 1;
            // 
            // lblState
            // 
            this.lblState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblState.BorderStyle = BorderStyle.FixedSingle;
            this.lblState.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblState.Location = new Point(620, 58);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(268, 28);
            this.lblState.TabIndex = 2;
            this.lblState.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSystem
            // 
            this.lblSystem.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSystem.Location = new Point(12, 94);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new Size(300, 22);
            this.lblSystem.TabIndex = 3;
            this.lblSystem.Text = "Systeminformationen";
            // 
            // dgvSystem
            // 
            this.dgvSystem.AllowUserToAddRows = false;
            this.dgvSystem.AllowUserToDeleteRows = false;
            this.dgvSystem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvSystem.AutoGenerateColumns = false;
            this.dgvSystem.BackgroundColor = SystemColors.Window;
            this.dgvSystem.ColumnHeadersVisible = false;
            this.dgvSystem.Columns.AddRange(new DataGridViewColumn[] { this.colProperty, this.colSystemValue });
            this.dgvSystem.Location = new Point(12, 118);
            this.dgvSystem.Name = "dgvSystem";
            this.dgvSystem.ReadOnly = true;
            this.dgvSystem.RowHeadersVisible = false;
            this.dgvSystem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSystem.Size = new Size(876, 150);
            this.dgvSystem.TabIndex = 4;
            // 
            // colProperty
            // 
            this.colProperty.DataPropertyName = "Eigenschaft";
            this.colProperty.HeaderText = "Eigenschaft";
            this.colProperty.Name = "colProperty";
            this.colProperty.Width = 160;
            // 
            // colSystemValue
            // 
            this.colSystemValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colSystemValue.DataPropertyName = "Wert";
            this.colSystemValue.HeaderText = "Wert";
            this.colSystemValue.Name = "colSystemValue";
            // 
            // lblValues
            // 
            this.lblValues.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblValues.Location = new Point(12, 276);
            this.lblValues.Name = "lblValues";
            this.lblValues.Size = new Size(300, 22);
            this.lblValues.TabIndex = 5;
            this.lblValues.Text = "SNMP-Werte";
            // 
            // dgvValues
            // 
            this.dgvValues.AllowUserToAddRows = false;
            this.dgvValues.AllowUserToDeleteRows = false;
            this.dgvValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvValues.AutoGenerateColumns = false;
            this.dgvValues.BackgroundColor = SystemColors.Window;
            this.dgvValues.Columns.AddRange(new DataGridViewColumn[] { this.colNode, this.colGroup, this.colDesc, this.colValue, this.colMeaning, this.colStatus });
            this.dgvValues.Location = new Point(12, 300);
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.ReadOnly = true;
            this.dgvValues.RowHeadersVisible = false;
            this.dgvValues.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvValues.Size = new Size(876, 328);
            this.dgvValues.TabIndex = 6;
            this.dgvValues.CellFormatting += this.dgvValues_CellFormatting;
            // 
            // colNode
            // 
            this.colNode.DataPropertyName = "Knoten";
            this.colNode.HeaderText = "Knoten";
            this.colNode.Name = "colNode";
            this.colNode.Width = 120;
            // 
            // colGroup
            // 
            this.colGroup.DataPropertyName = "Gruppe";
            this.colGroup.HeaderText = "Kategorie";
            this.colGroup.Name = "colGroup";
            this.colGroup.Width = 110;
            // 
            // colDesc
            // 
            this.colDesc.DataPropertyName = "Bezeichnung";
            this.colDesc.HeaderText = "Bezeichnung";
            this.colDesc.Name = "colDesc";
            this.colDesc.Width = 180;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.DataPropertyName = "Wert";
            this.colValue.HeaderText = "Wert";
            this.colValue.Name = "colValue";
            // 
            // colMeaning
            // 
            this.colMeaning.DataPropertyName = "Bedeutung";
            this.colMeaning.HeaderText = "Bedeutung";
            this.colMeaning.Name = "colMeaning";
            this.colMeaning.Width = 160;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 120;
            // 
            // FormSNMPInfo
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.dgvValues);
            this.Controls.Add(this.lblValues);
            this.Controls.Add(this.dgvSystem);
            this.Controls.Add(this.lblSystem);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblNode);
            this.Controls.Add(this.panelTitle);
            this.Name = "FormSNMPInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SNMP Info";
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).EndInit();
            this.ResumeLayout(false);
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnOK;
        private Label lblNode;
        private Label lblState;
        private Label lblSystem;
        private DataGridView dgvSystem;
        private DataGridViewTextBoxColumn colProperty;
        private DataGridViewTextBoxColumn colSystemValue;
        private Label lblValues;
        private DataGridView dgvValues;
        private DataGridViewTextBoxColumn colNode;
        private DataGridViewTextBoxColumn colGroup;
        private DataGridViewTextBoxColumn colDesc;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewTextBoxColumn colMeaning;
        private DataGridViewTextBoxColumn colStatus;
    }
}
