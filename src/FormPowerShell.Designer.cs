using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormPowerShell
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
            this.lblNode = new Label();
            this.txtNode = new TextBox();
            this.lblScript = new Label();
            this.txtScript = new TextBox();
            this.btnRun = new Button();
            this.lblState = new Label();
            this.lblOutput = new Label();
            this.txtOutput = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            //
            // lblNode
            //
            this.lblNode.Location = new Point(12, 15);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new Size(80, 20);
            this.lblNode.Text = "Node";
            //
            // txtNode
            //
            this.txtNode.Location = new Point(95, 12);
            this.txtNode.Name = "txtNode";
            this.txtNode.Size = new Size(250, 20);
            this.txtNode.TabIndex = 0;
            //
            // lblScript
            //
            this.lblScript.Location = new Point(12, 45);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new Size(80, 20);
            this.lblScript.Text = "Skript";
            //
            // txtScript
            //
            this.txtScript.AcceptsReturn = true;
            this.txtScript.AcceptsTab = true;
            this.txtScript.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtScript.Font = new Font("Consolas", 9F);
            this.txtScript.Location = new Point(95, 42);
            this.txtScript.Multiline = true;
            this.txtScript.Name = "txtScript";
            this.txtScript.ScrollBars = ScrollBars.Both;
            this.txtScript.Size = new Size(675, 200);
            this.txtScript.TabIndex = 1;
            this.txtScript.WordWrap = false;
            //
            // btnRun
            //
            this.btnRun.Location = new Point(95, 250);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(110, 28);
            this.btnRun.TabIndex = 2;
            this.btnRun.Text = "Ausführen";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            //
            // lblState
            //
            this.lblState.BorderStyle = BorderStyle.FixedSingle;
            this.lblState.Location = new Point(215, 250);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(130, 28);
            this.lblState.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblOutput
            //
            this.lblOutput.Location = new Point(12, 290);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new Size(80, 20);
            this.lblOutput.Text = "Ausgabe";
            //
            // txtOutput
            //
            this.txtOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtOutput.Font = new Font("Consolas", 9F);
            this.txtOutput.Location = new Point(95, 287);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = ScrollBars.Both;
            this.txtOutput.Size = new Size(675, 230);
            this.txtOutput.TabIndex = 3;
            this.txtOutput.WordWrap = false;
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(670, 527);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // FormPowerShell
            //
            this.ClientSize = new Size(784, 567);
            this.Controls.Add(this.lblNode);
            this.Controls.Add(this.txtNode);
            this.Controls.Add(this.lblScript);
            this.Controls.Add(this.txtScript);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new Size(600, 450);
            this.Name = "FormPowerShell";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PowerShell";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblNode;
        private TextBox txtNode;
        private Label lblScript;
        private TextBox txtScript;
        private Button btnRun;
        private Label lblState;
        private Label lblOutput;
        private TextBox txtOutput;
        private Button btnClose;
    }
}
