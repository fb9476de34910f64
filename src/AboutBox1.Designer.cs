using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class AboutBox1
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
            this.pbLogo = new PictureBox();
            this.lblProductName = new Label();
            this.lblVersion = new Label();
            this.lblCopyright = new Label();
            this.lblLicence = new Label();
            this.txtDetails = new TextBox();
            this.btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            //
            // pbLogo
            //
            this.pbLogo.Image = global::NodeWatch.Properties.Resources.btnRoundInfo;
            this.pbLogo.Location = new Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(64, 64);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabStop = false;
            //
            // lblProductName
            //
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblProductName.Location = new Point(90, 14);
            this.lblProductName.Name = "lblProductName";
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(92, 50);
            this.lblVersion.Name = "lblVersion";
            //
            // lblCopyright
            //
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new Point(92, 70);
            this.lblCopyright.Name = "lblCopyright";
            //
            // lblLicence
            //
            this.lblLicence.BorderStyle = BorderStyle.FixedSingle;
            this.lblLicence.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblLicence.Location = new Point(12, 96);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.Size = new Size(436, 30);
            this.lblLicence.TextAlign = ContentAlignment.MiddleCenter;
            //
            // txtDetails
            //
            this.txtDetails.Location = new Point(12, 136);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = ScrollBars.Vertical;
            this.txtDetails.Size = new Size(436, 120);
            this.txtDetails.TabIndex = 1;
            this.txtDetails.TabStop = false;
            //
            // btnOK
            //
            this.btnOK.BackColor = Color.LightGreen;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(338, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(110, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = false;
            //
            // AboutBox1
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(460, 313);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblLicence);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Info";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PictureBox pbLogo;
        private Label lblProductName;
        private Label lblVersion;
        private Label lblCopyright;
        private Label lblLicence;
        private TextBox txtDetails;
        private Button btnOK;
    }
}
