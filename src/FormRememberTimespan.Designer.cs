using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormRememberTimespan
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
            this.btn7Tage = new Button();
            this.btnClose = new Button();
            this.btn14Tage = new Button();
            this.btn1Monat = new Button();
            this.btn3Monate = new Button();
            this.btn6Monate = new Button();
            this.btn1Jahr = new Button();
            this.btnOK = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtDescription = new ComboBox();
            this.chkRemember = new Label();
            this.lblRemember = new Label();
            this.panel1 = new Panel();
            this.monthCalendar1 = new MonthCalendar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // btn7Tage
            //
            this.btn7Tage.BackColor = Color.LightGreen;
            this.btn7Tage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn7Tage.Location = new Point(12, 101);
            this.btn7Tage.Name = "btn7Tage";
            this.btn7Tage.Size = new Size(111, 39);
            this.btn7Tage.TabIndex = 12;
            this.btn7Tage.Text = "7 Tage";
            this.btn7Tage.UseVisualStyleBackColor = false;
            this.btn7Tage.Click += new EventHandler(this.btn7Tage_Click);
            //
            // btnClose
            //
            this.btnClose.BackColor = Color.FromArgb(255, 192, 192);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.Location = new Point(12, 553);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(178, 39);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Abbruch";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // btn14Tage
            //
            this.btn14Tage.BackColor = Color.LightGreen;
            this.btn14Tage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn14Tage.Location = new Point(12, 138);
            this.btn14Tage.Name = "btn14Tage";
            this.btn14Tage.Size = new Size(111, 39);
            this.btn14Tage.TabIndex = 13;
            this.btn14Tage.Text = "14 Tage";
            this.btn14Tage.UseVisualStyleBackColor = false;
            this.btn14Tage.Click += new EventHandler(this.btn14Tage_Click);
            //
            // btn1Monat
            //
            this.btn1Monat.BackColor = Color.LightGreen;
            this.btn1Monat.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn1Monat.Location = new Point(12, 184);
            this.btn1Monat.Name = "btn1Monat";
            this.btn1Monat.Size = new Size(111, 39);
            this.btn1Monat.TabIndex = 14;
            this.btn1Monat.Text = "1 Monat";
            this.btn1Monat.UseVisualStyleBackColor = false;
            this.btn1Monat.Click += new EventHandler(this.btn1Monat_Click);
            //
            // btn3Monate
            //
            this.btn3Monate.BackColor = Color.LightGreen;
            this.btn3Monate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn3Monate.Location = new Point(12, 220);
            this.btn3Monate.Name = "btn3Monate";
            this.btn3Monate.Size = new Size(111, 39);
            this.btn3Monate.TabIndex = 15;
            this.btn3Monate.Text = "3 Monate";
            this.btn3Monate.UseVisualStyleBackColor = false;
            this.btn3Monate.Click += new EventHandler(this.btn3Monate_Click);
            //
            // btn6Monate
            //
            this.btn6Monate.BackColor = Color.LightGreen;
            this.btn6Monate.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn6Monate.Location = new Point(12, 257);
            this.btn6Monate.Name = "btn6Monate";
            this.btn6Monate.Size = new Size(111, 39);
            this.btn6Monate.TabIndex = 16;
            this.btn6Monate.Text = "6 Monate";
            this.btn6Monate.UseVisualStyleBackColor = false;
            this.btn6Monate.Click += new EventHandler(this.btn6Monate_Click);
            //
            // btn1Jahr
            //
            this.btn1Jahr.BackColor = Color.LightGreen;
            this.btn1Jahr.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn1Jahr.Location = new Point(12, 302);
            this.btn1Jahr.Name = "btn1Jahr";
            this.btn1Jahr.Size = new Size(111, 39);
            this.btn1Jahr.TabIndex = 17;
            this.btn1Jahr.Text = "1 Jahr";
            this.btn1Jahr.UseVisualStyleBackColor = false;
            this.btn1Jahr.Click += new EventHandler(this.btn1Jahr_Click);
            //
            // btnOK
            //
            this.btnOK.BackColor = Color.LightGreen;
            this.btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.Location = new Point(566, 553);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(178, 39);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(569, 26);
            this.label1.TabIndex = 20;
            this.label1.Text = "Meldungen für ausgewählten Zeitraum unterdrücken:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(11, 414);
            this.label2.Name = "label2";
            this.label2.Size = new Size(84, 17);
            this.label2.TabIndex = 21;
            this.label2.Text = "Anmerkung:";
            //
            // txtDescription
            //
            this.txtDescription.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDescription.FormattingEnabled = true;
            this.txtDescription.Location = new Point(11, 434);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(732, 28);
            this.txtDescription.TabIndex = 22;
            //
            // chkRemember
            //
            this.chkRemember.BackColor = SystemColors.Window;
            this.chkRemember.BorderStyle = BorderStyle.Fixed3D;
            this.chkRemember.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkRemember.Location = new Point(403, 471);
            this.chkRemember.Name = "chkRemember";
            this.chkRemember.Size = new Size(23, 23);
            this.chkRemember.TabIndex = 23;
            this.chkRemember.Text = "X";
            this.chkRemember.TextAlign = ContentAlignment.MiddleCenter;
            this.chkRemember.Click += new EventHandler(this.evt_chkRemember_Click);
            //
            // lblRemember
            //
            this.lblRemember.AutoSize = true;
            this.lblRemember.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblRemember.Location = new Point(432, 474);
            this.lblRemember.Name = "lblRemember";
            this.lblRemember.Size = new Size(311, 17);
            this.lblRemember.TabIndex = 24;
            this.lblRemember.Text = "Im gewählten Zeitraum keine Meldung anzeigen!";
            this.lblRemember.Click += new EventHandler(this.evt_chkRemember_Click);
            //
            // panel1
            //
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.monthCalendar1);
            this.panel1.Location = new Point(135, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(608, 315);
            this.panel1.TabIndex = 25;
            //
            // monthCalendar1
            //
            this.monthCalendar1.CalendarDimensions = new Size(3, 2);
            this.monthCalendar1.FirstDayOfWeek = Day.Monday;
            this.monthCalendar1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.monthCalendar1.ForeColor = SystemColors.WindowText;
            this.monthCalendar1.Location = new Point(0, 0);
            this.monthCalendar1.MaxSelectionCount = 366;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.ShowToday = false;
            this.monthCalendar1.ShowWeekNumbers = true;
            this.monthCalendar1.TabIndex = 1;
            this.monthCalendar1.TodayDate = new DateTime(2017, 10, 19, 0, 0, 0, 0);
            this.monthCalendar1.TrailingForeColor = SystemColors.ControlDark;
            this.monthCalendar1.DateChanged += new DateRangeEventHandler(this.evt_DateSelect);
            //
            // FormRememberTimespan
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(756, 604);
            this.Controls.Add(this.lblRemember);
            this.Controls.Add(this.chkRemember);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btn1Jahr);
            this.Controls.Add(this.btn6Monate);
            this.Controls.Add(this.btn3Monate);
            this.Controls.Add(this.btn1Monat);
            this.Controls.Add(this.btn14Tage);
            this.Controls.Add(this.btn7Tage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormRememberTimespan";
            this.Text = "FormRememberTimespan";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormRememberTimespan_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button btn7Tage;
        private Button btnClose;
        private Button btn14Tage;
        private Button btn1Monat;
        private Button btn3Monate;
        private Button btn6Monate;
        private Button btn1Jahr;
        private Button btnOK;
        private Label label1;
        private Label label2;
        private Label chkRemember;
        private Label lblRemember;
        private Panel panel1;
        private MonthCalendar monthCalendar1;
        public ComboBox txtDescription;
    }
}
