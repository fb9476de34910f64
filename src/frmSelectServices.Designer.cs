using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class frmSelectServices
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
            this.lvSelectObject = new ListView();
            this.DataGridViewEventID = new DataGridView();
            this.colEventID = new DataGridViewTextBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewEventID)).BeginInit();
            this.SuspendLayout();
            //
            // lvSelectObject
            //
            this.lvSelectObject.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvSelectObject.CheckBoxes = true;
            this.lvSelectObject.FullRowSelect = true;
            this.lvSelectObject.HideSelection = false;
            this.lvSelectObject.Location = new Point(12, 12);
            this.lvSelectObject.Name = "lvSelectObject";
            this.lvSelectObject.Size = new Size(560, 480);
            this.lvSelectObject.TabIndex = 0;
            this.lvSelectObject.UseCompatibleStateImageBehavior = false;
            this.lvSelectObject.View = View.Details;
            //
            // DataGridViewEventID
            //
            this.DataGridViewEventID.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DataGridViewEventID.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewEventID.Columns.AddRange(new DataGridViewColumn[] { this.colEventID, this.colDescription });
            this.DataGridViewEventID.Location = new Point(12, 332);
            this.DataGridViewEventID.Name = "DataGridViewEventID";
            this.DataGridViewEventID.RowHeadersWidth = 24;
            this.DataGridViewEventID.Size = new Size(560, 160);
            this.DataGridViewEventID.TabIndex = 1;
            this.DataGridViewEventID.Visible = false;
            //
            // colEventID
            //
            this.colEventID.HeaderText = "Ereignis-ID";
            this.colEventID.Name = "colEventID";
            this.colEventID.Width = 100;
            //
            // colDescription
            //
            this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.HeaderText = "Beschreibung";
            this.colDescription.Name = "colDescription";
            //
            // btnOK
            //
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(442, 502);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(130, 35);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Übernehmen";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCancel.Location = new Point(12, 502);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(130, 35);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // frmSelectServices
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 549);
            this.Controls.Add(this.DataGridViewEventID);
            this.Controls.Add(this.lvSelectObject);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 400);
            this.Name = "frmSelectServices";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Auswahl";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewEventID)).EndInit();
            this.ResumeLayout(false);
        }

        public ListView lvSelectObject;
        public DataGridView DataGridViewEventID;
        private DataGridViewTextBoxColumn colEventID;
        private DataGridViewTextBoxColumn colDescription;
        private Button btnOK;
        private Button btnCancel;
    }
}
