using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormKeyboard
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
            this.panelKeys = new Panel();
            this.btnSpace = new Button();
            this.btnBack = new Button();
            this.btnClear = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            //
            // panelKeys (die Zeichentasten legt der Konstruktor an)
            //
            this.panelKeys.Location = new Point(0, 0);
            this.panelKeys.Name = "panelKeys";
            this.panelKeys.Size = new Size(630, 220);
            this.panelKeys.TabIndex = 0;
            //
            // btnSpace
            //
            this.btnSpace.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.btnSpace.Location = new Point(4, 220);
            this.btnSpace.Name = "btnSpace";
            this.btnSpace.Size = new Size(248, 50);
            this.btnSpace.TabIndex = 1;
            this.btnSpace.TabStop = false;
            this.btnSpace.Text = "Leerzeichen";
            this.btnSpace.Click += new EventHandler(this.btnSpace_Click);
            //
            // btnBack
            //
            this.btnBack.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.btnBack.Location = new Point(256, 220);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(104, 50);
            this.btnBack.TabIndex = 2;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "←";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            //
            // btnClear
            //
            this.btnClear.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.btnClear.Location = new Point(364, 220);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(118, 50);
            this.btnClear.TabIndex = 3;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "Löschen";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            //
            // btnOK
            //
            this.btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.btnOK.Location = new Point(486, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(138, 50);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // FormKeyboard
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(630, 276);
            this.Controls.Add(this.panelKeys);
            this.Controls.Add(this.btnSpace);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKeyboard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Filter";
            this.TopMost = true;
            this.KeyPress += new KeyPressEventHandler(this.evtKeyPress);
            this.ResumeLayout(false);
        }

        private Panel panelKeys;
        private Button btnSpace;
        private Button btnBack;
        private Button btnClear;
        private Button btnOK;
    }
}
