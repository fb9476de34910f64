using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormDiagnose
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
            this.dgvInfo = new DataGridView();
            this.colArea = new DataGridViewTextBoxColumn();
            this.colItem = new DataGridViewTextBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.btnRefresh = new Button();
            this.btnCopy = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.SuspendLayout();
            //
            // dgvInfo
            //
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.AllowUserToDeleteRows = false;
            this.dgvInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvInfo.Columns.AddRange(new DataGridViewColumn[] { this.colArea, this.colItem, this.colValue });
            this.dgvInfo.Location = new Point(12, 12);
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            this.dgvInfo.RowHeadersVisible = false;
            this.dgvInfo.Size = new Size(760, 480);
            this.dgvInfo.TabIndex = 0;
            //
            // colArea
            //
            this.colArea.HeaderText = "Bereich";
            this.colArea.Name = "colArea";
            this.colArea.Width = 110;
            //
            // colItem
            //
            this.colItem.HeaderText = "Eintrag";
            this.colItem.Name = "colItem";
            this.colItem.Width = 170;
            //
            // colValue
            //
            this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "Wert";
            this.colValue.Name = "colValue";
            //
            // btnRefresh
            //
            this.btnRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRefresh.Location = new Point(12, 502);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(110, 30);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Aktualisieren";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            //
            // btnCopy
            //
            this.btnCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCopy.Location = new Point(128, 502);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(110, 30);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "Kopieren";
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(672, 502);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormDiagnose
            //
            this.ClientSize = new Size(784, 542);
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new Size(500, 300);
            this.Name = "FormDiagnose";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Diagnose";
            this.Load += new EventHandler(this.FormDiagnose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dgvInfo;
        private DataGridViewTextBoxColumn colArea;
        private DataGridViewTextBoxColumn colItem;
        private DataGridViewTextBoxColumn colValue;
        private Button btnRefresh;
        private Button btnCopy;
        private Button btnClose;
    }
}
