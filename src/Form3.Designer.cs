using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class Form3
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
            this.panelTitle = new Panel();
            this.pbTitle = new PictureBox();
            this.lblTitle = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblNodes = new Label();
            this.chkPing = new CheckBox();
            this.chkDNS = new CheckBox();
            this.chkWMI = new CheckBox();
            this.btnStart = new Button();
            this.progressBar1 = new ProgressBar();
            this.lstResult = new ListBox();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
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
            this.panelTitle.Size = new Size(700, 52);
            this.panelTitle.TabIndex = 0;
            //
            // pbTitle
            //
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_Konfiguration;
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
            this.lblTitle.Text = "Auto-Konfiguration";
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(400, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(550, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&Übernehmen";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // lblNodes
            //
            this.lblNodes.AutoSize = true;
            this.lblNodes.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblNodes.Location = new Point(12, 62);
            this.lblNodes.Name = "lblNodes";
            //
            // chkPing
            //
            this.chkPing.AutoSize = true;
            this.chkPing.Checked = true;
            this.chkPing.CheckState = CheckState.Checked;
            this.chkPing.Location = new Point(12, 90);
            this.chkPing.Name = "chkPing";
            this.chkPing.TabIndex = 1;
            this.chkPing.Text = "ICMP-Prüfung (Ping) nach Erreichbarkeit setzen";
            //
            // chkDNS
            //
            this.chkDNS.AutoSize = true;
            this.chkDNS.Checked = true;
            this.chkDNS.CheckState = CheckState.Checked;
            this.chkDNS.Location = new Point(12, 114);
            this.chkDNS.Name = "chkDNS";
            this.chkDNS.TabIndex = 2;
            this.chkDNS.Text = "DNS-Namen als NetName übernehmen";
            //
            // chkWMI
            //
            this.chkWMI.AutoSize = true;
            this.chkWMI.Checked = true;
            this.chkWMI.CheckState = CheckState.Checked;
            this.chkWMI.Location = new Point(12, 138);
            this.chkWMI.Name = "chkWMI";
            this.chkWMI.TabIndex = 3;
            this.chkWMI.Text = "WMI-Prüfung setzen, wenn der RPC-Port 135 erreichbar ist";
            //
            // btnStart
            //
            this.btnStart.Location = new Point(520, 95);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(168, 40);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Prüfung &starten";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            //
            // progressBar1
            //
            this.progressBar1.Location = new Point(12, 168);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(676, 18);
            //
            // lstResult
            //
            this.lstResult.HorizontalScrollbar = true;
            this.lstResult.Location = new Point(12, 194);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new Size(676, 264);
            this.lstResult.TabIndex = 5;
            //
            // Form3
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(700, 470);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.lblNodes);
            this.Controls.Add(this.chkPing);
            this.Controls.Add(this.chkDNS);
            this.Controls.Add(this.chkWMI);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lstResult);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Automatische Konfiguration";
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnCancel;
        private Button btnOK;
        private Label lblNodes;
        private CheckBox chkPing;
        private CheckBox chkDNS;
        private CheckBox chkWMI;
        private Button btnStart;
        private ProgressBar progressBar1;
        private ListBox lstResult;
    }
}
