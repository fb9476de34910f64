using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormDiskSpaceInput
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
            this.lblInput = new Label();
            this.numValue = new NumericUpDown();
            this.cbEntity = new ComboBox();
            this.txtInput = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numValue)).BeginInit();
            this.SuspendLayout();
            //
            // lblInput
            //
            this.lblInput.Location = new Point(12, 9);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new Size(300, 46);
            this.lblInput.TabIndex = 0;
            this.lblInput.Text = "Schwellwert freier Speicher";
            this.lblInput.TextAlign = ContentAlignment.BottomLeft;
            //
            // numValue
            //
            this.numValue.Location = new Point(16, 62);
            this.numValue.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numValue.Name = "numValue";
            this.numValue.Size = new Size(120, 26);
            this.numValue.TabIndex = 1;
            this.numValue.TextAlign = HorizontalAlignment.Right;
            //
            // cbEntity
            //
            this.cbEntity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEntity.FormattingEnabled = true;
            this.cbEntity.Items.AddRange(new object[] { "%", "MB", "GB", "TB" });
            this.cbEntity.Location = new Point(146, 61);
            this.cbEntity.Name = "cbEntity";
            this.cbEntity.Size = new Size(80, 28);
            this.cbEntity.TabIndex = 2;
            this.cbEntity.SelectedIndexChanged += new EventHandler(this.cbEntity_SelectedIndexChanged);
            //
            // txtInput
            //
            this.txtInput.Location = new Point(16, 62);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(296, 26);
            this.txtInput.TabIndex = 3;
            //
            // btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(232, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(16, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Abbruch";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // FormDiskSpaceInput
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(328, 147);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.numValue);
            this.Controls.Add(this.cbEntity);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDiskSpaceInput";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Schwellwert Festplatte";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.numValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblInput;
        private NumericUpDown numValue;
        private ComboBox cbEntity;
        private TextBox txtInput;
        private Button btnOK;
        private Button btnCancel;
    }
}
