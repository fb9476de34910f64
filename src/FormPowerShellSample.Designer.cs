using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormPowerShellSample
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
            this.lbSamples = new ListBox();
            this.txtSample = new TextBox();
            this.btnCopy = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // lbSamples
            //
            this.lbSamples.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbSamples.Location = new Point(12, 12);
            this.lbSamples.Name = "lbSamples";
            this.lbSamples.Size = new Size(760, 95);
            this.lbSamples.TabIndex = 0;
            this.lbSamples.SelectedIndexChanged += new EventHandler(this.lbSamples_SelectedIndexChanged);
            //
            // txtSample
            //
            this.txtSample.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSample.Font = new Font("Consolas", 9F);
            this.txtSample.Location = new Point(12, 115);
            this.txtSample.Multiline = true;
            this.txtSample.Name = "txtSample";
            this.txtSample.ReadOnly = true;
            this.txtSample.ScrollBars = ScrollBars.Both;
            this.txtSample.Size = new Size(760, 250);
            this.txtSample.TabIndex = 1;
            this.txtSample.WordWrap = false;
            //
            // btnCopy
            //
            this.btnCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCopy.Location = new Point(12, 375);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(100, 30);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "Kopieren";
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(672, 375);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormPowerShellSample
            //
            this.ClientSize = new Size(784, 415);
            this.Controls.Add(this.lbSamples);
            this.Controls.Add(this.txtSample);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new Size(500, 300);
            this.Name = "FormPowerShellSample";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PowerShell-Beispiele";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ListBox lbSamples;
        private TextBox txtSample;
        private Button btnCopy;
        private Button btnClose;
    }
}
