using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormDocuments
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
            this.lblCaption = new Label();
            this.txtCaption = new TextBox();
            this.lblCategory = new Label();
            this.cbCategory = new ComboBox();
            this.chkCritical = new CheckBox();
            this.lblKeyword = new Label();
            this.txtKeyword1 = new TextBox();
            this.txtKeyword2 = new TextBox();
            this.lblComment = new Label();
            this.txtComment = new TextBox();
            this.lblCreated = new Label();
            this.grpVersion = new GroupBox();
            this.dgvVersion = new DataGridView();
            this.verVersion = new DataGridViewTextBoxColumn();
            this.verComment = new DataGridViewTextBoxColumn();
            this.verNew = new DataGridViewCheckBoxColumn();
            this.verInProgress = new DataGridViewCheckBoxColumn();
            this.verFree = new DataGridViewCheckBoxColumn();
            this.verValid = new DataGridViewCheckBoxColumn();
            this.verFiletype = new DataGridViewTextBoxColumn();
            this.verCreatedFrom = new DataGridViewTextBoxColumn();
            this.verCreateDate = new DataGridViewTextBoxColumn();
            this.verChangedFrom = new DataGridViewTextBoxColumn();
            this.verChangeDate = new DataGridViewTextBoxColumn();
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.lblVersionComment = new Label();
            this.txtVersionComment = new TextBox();
            this.btnAddVersion = new Button();
            this.btnOpenVersion = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.grpVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVersion)).BeginInit();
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
            this.panelTitle.Size = new Size(900, 52);
            this.panelTitle.TabIndex = 0;
            //
            // pbTitle
            //
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn70_Folder;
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
            this.lblTitle.Text = "Dokument bearbeiten";
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(600, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(750, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "&Speichern";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // lblCaption
            //
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new Point(12, 70);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Text = "Bezeichnung:";
            //
            // txtCaption
            //
            this.txtCaption.Location = new Point(140, 67);
            this.txtCaption.MaxLength = 100;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new Size(400, 20);
            this.txtCaption.TabIndex = 1;
            //
            // lblCategory
            //
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new Point(12, 102);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Text = "Kategorie:";
            //
            // cbCategory
            //
            this.cbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCategory.Location = new Point(140, 99);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(250, 21);
            this.cbCategory.TabIndex = 2;
            //
            // chkCritical
            //
            this.chkCritical.AutoSize = true;
            this.chkCritical.Location = new Point(420, 101);
            this.chkCritical.Name = "chkCritical";
            this.chkCritical.TabIndex = 3;
            this.chkCritical.Text = "Kritisches Dokument";
            //
            // lblKeyword
            //
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new Point(12, 134);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Text = "Stichworte:";
            //
            // txtKeyword1
            //
            this.txtKeyword1.Location = new Point(140, 131);
            this.txtKeyword1.MaxLength = 50;
            this.txtKeyword1.Name = "txtKeyword1";
            this.txtKeyword1.Size = new Size(195, 20);
            this.txtKeyword1.TabIndex = 4;
            //
            // txtKeyword2
            //
            this.txtKeyword2.Location = new Point(345, 131);
            this.txtKeyword2.MaxLength = 50;
            this.txtKeyword2.Name = "txtKeyword2";
            this.txtKeyword2.Size = new Size(195, 20);
            this.txtKeyword2.TabIndex = 5;
            //
            // lblComment
            //
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new Point(12, 166);
            this.lblComment.Name = "lblComment";
            this.lblComment.Text = "Bemerkung:";
            //
            // txtComment
            //
            this.txtComment.Location = new Point(140, 163);
            this.txtComment.MaxLength = 1000;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = ScrollBars.Vertical;
            this.txtComment.Size = new Size(748, 60);
            this.txtComment.TabIndex = 6;
            //
            // lblCreated
            //
            this.lblCreated.AutoSize = true;
            this.lblCreated.Location = new Point(140, 230);
            this.lblCreated.Name = "lblCreated";
            //
            // grpVersion
            //
            this.grpVersion.Controls.Add(this.dgvVersion);
            this.grpVersion.Controls.Add(this.lblFile);
            this.grpVersion.Controls.Add(this.txtFile);
            this.grpVersion.Controls.Add(this.btnBrowse);
            this.grpVersion.Controls.Add(this.lblVersionComment);
            this.grpVersion.Controls.Add(this.txtVersionComment);
            this.grpVersion.Controls.Add(this.btnAddVersion);
            this.grpVersion.Controls.Add(this.btnOpenVersion);
            this.grpVersion.Location = new Point(12, 255);
            this.grpVersion.Name = "grpVersion";
            this.grpVersion.Size = new Size(876, 340);
            this.grpVersion.TabIndex = 7;
            this.grpVersion.TabStop = false;
            this.grpVersion.Text = "Versionen";
            //
            // dgvVersion
            //
            this.dgvVersion.AllowUserToAddRows = false;
            this.dgvVersion.AllowUserToDeleteRows = false;
            this.dgvVersion.AutoGenerateColumns = false;
            this.dgvVersion.Columns.AddRange(new DataGridViewColumn[] {
            this.verVersion,
            this.verComment,
            this.verNew,
            this.verInProgress,
            this.verFree,
            this.verValid,
            this.verFiletype,
            this.verCreatedFrom,
            this.verCreateDate,
            this.verChangedFrom,
            this.verChangeDate});
            this.dgvVersion.Location = new Point(10, 22);
            this.dgvVersion.MultiSelect = false;
            this.dgvVersion.Name = "dgvVersion";
            this.dgvVersion.RowHeadersVisible = false;
            this.dgvVersion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvVersion.Size = new Size(856, 220);
            this.dgvVersion.TabIndex = 0;
            this.dgvVersion.CellValueChanged += new DataGridViewCellEventHandler(this.dgvVersion_CellValueChanged);
            this.dgvVersion.CurrentCellDirtyStateChanged += new EventHandler(this.dgvVersion_CurrentCellDirtyStateChanged);
            //
            // verVersion
            //
            this.verVersion.DataPropertyName = "Version";
            this.verVersion.HeaderText = "Version";
            this.verVersion.Name = "verVersion";
            this.verVersion.ReadOnly = true;
            this.verVersion.Width = 60;
            //
            // verComment
            //
            this.verComment.DataPropertyName = "Comment";
            this.verComment.HeaderText = "Bemerkung";
            this.verComment.MaxInputLength = 1000;
            this.verComment.Name = "verComment";
            this.verComment.Width = 200;
            //
            // verNew
            //
            this.verNew.DataPropertyName = "New";
            this.verNew.HeaderText = "Neu";
            this.verNew.Name = "verNew";
            this.verNew.Width = 45;
            //
            // verInProgress
            //
            this.verInProgress.DataPropertyName = "inProgress";
            this.verInProgress.HeaderText = "In Bearbeitung";
            this.verInProgress.Name = "verInProgress";
            this.verInProgress.Width = 80;
            //
            // verFree
            //
            this.verFree.DataPropertyName = "Free";
            this.verFree.HeaderText = "Freigegeben";
            this.verFree.Name = "verFree";
            this.verFree.Width = 80;
            //
            // verValid
            //
            this.verValid.DataPropertyName = "Valid";
            this.verValid.HeaderText = "Gültig";
            this.verValid.Name = "verValid";
            this.verValid.Width = 50;
            //
            // verFiletype
            //
            this.verFiletype.DataPropertyName = "Filetype";
            this.verFiletype.HeaderText = "Typ";
            this.verFiletype.Name = "verFiletype";
            this.verFiletype.ReadOnly = true;
            this.verFiletype.Width = 50;
            //
            // verCreatedFrom
            //
            this.verCreatedFrom.DataPropertyName = "CreatedFrom";
            this.verCreatedFrom.HeaderText = "Erstellt von";
            this.verCreatedFrom.Name = "verCreatedFrom";
            this.verCreatedFrom.ReadOnly = true;
            this.verCreatedFrom.Width = 90;
            //
            // verCreateDate
            //
            this.verCreateDate.DataPropertyName = "CreateDate";
            this.verCreateDate.HeaderText = "Erstellt am";
            this.verCreateDate.Name = "verCreateDate";
            this.verCreateDate.ReadOnly = true;
            this.verCreateDate.Width = 110;
            //
            // verChangedFrom
            //
            this.verChangedFrom.DataPropertyName = "ChangedFrom";
            this.verChangedFrom.HeaderText = "Geändert von";
            this.verChangedFrom.Name = "verChangedFrom";
            this.verChangedFrom.ReadOnly = true;
            this.verChangedFrom.Width = 90;
            //
            // verChangeDate
            //
            this.verChangeDate.DataPropertyName = "ChangeDate";
            this.verChangeDate.HeaderText = "Geändert am";
            this.verChangeDate.Name = "verChangeDate";
            this.verChangeDate.ReadOnly = true;
            this.verChangeDate.Width = 110;
            //
            // lblFile
            //
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new Point(10, 258);
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "Neue Version:";
            //
            // txtFile
            //
            this.txtFile.Location = new Point(110, 255);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(560, 20);
            this.txtFile.TabIndex = 1;
            //
            // btnBrowse
            //
            this.btnBrowse.Location = new Point(676, 253);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(40, 24);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            //
            // lblVersionComment
            //
            this.lblVersionComment.AutoSize = true;
            this.lblVersionComment.Location = new Point(10, 290);
            this.lblVersionComment.Name = "lblVersionComment";
            this.lblVersionComment.Text = "Bemerkung:";
            //
            // txtVersionComment
            //
            this.txtVersionComment.Location = new Point(110, 287);
            this.txtVersionComment.MaxLength = 1000;
            this.txtVersionComment.Name = "txtVersionComment";
            this.txtVersionComment.Size = new Size(606, 20);
            this.txtVersionComment.TabIndex = 3;
            //
            // btnAddVersion
            //
            this.btnAddVersion.Location = new Point(726, 250);
            this.btnAddVersion.Name = "btnAddVersion";
            this.btnAddVersion.Size = new Size(140, 30);
            this.btnAddVersion.TabIndex = 4;
            this.btnAddVersion.Text = "Version hinzufügen";
            this.btnAddVersion.UseVisualStyleBackColor = false;
            this.btnAddVersion.Click += new EventHandler(this.btnAddVersion_Click);
            //
            // btnOpenVersion
            //
            this.btnOpenVersion.Location = new Point(726, 290);
            this.btnOpenVersion.Name = "btnOpenVersion";
            this.btnOpenVersion.Size = new Size(140, 30);
            this.btnOpenVersion.TabIndex = 5;
            this.btnOpenVersion.Text = "Version öffnen";
            this.btnOpenVersion.UseVisualStyleBackColor = false;
            this.btnOpenVersion.Click += new EventHandler(this.btnOpenVersion_Click);
            //
            // openFileDialog1
            //
            this.openFileDialog1.Title = "Datei für die neue Version";
            //
            // FormDocuments
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(900, 610);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.chkCritical);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.txtKeyword1);
            this.Controls.Add(this.txtKeyword2);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblCreated);
            this.Controls.Add(this.grpVersion);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDocuments";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dokument";
            this.FormClosing += new FormClosingEventHandler(this.FormDocuments_FormClosing);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.grpVersion.ResumeLayout(false);
            this.grpVersion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVersion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnCancel;
        private Button btnOK;
        private Label lblCaption;
        private TextBox txtCaption;
        private Label lblCategory;
        private ComboBox cbCategory;
        private CheckBox chkCritical;
        private Label lblKeyword;
        private TextBox txtKeyword1;
        private TextBox txtKeyword2;
        private Label lblComment;
        private TextBox txtComment;
        private Label lblCreated;
        private GroupBox grpVersion;
        private DataGridView dgvVersion;
        private DataGridViewTextBoxColumn verVersion;
        private DataGridViewTextBoxColumn verComment;
        private DataGridViewCheckBoxColumn verNew;
        private DataGridViewCheckBoxColumn verInProgress;
        private DataGridViewCheckBoxColumn verFree;
        private DataGridViewCheckBoxColumn verValid;
        private DataGridViewTextBoxColumn verFiletype;
        private DataGridViewTextBoxColumn verCreatedFrom;
        private DataGridViewTextBoxColumn verCreateDate;
        private DataGridViewTextBoxColumn verChangedFrom;
        private DataGridViewTextBoxColumn verChangeDate;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Label lblVersionComment;
        private TextBox txtVersionComment;
        private Button btnAddVersion;
        private Button btnOpenVersion;
        private OpenFileDialog openFileDialog1;
    }
}
