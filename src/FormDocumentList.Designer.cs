using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormDocumentList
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
            this.components = new System.ComponentModel.Container();
            this.panelTitle = new Panel();
            this.pbTitle = new PictureBox();
            this.lblTitle = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.bsDocument = new BindingSource(this.components);
            this.dgvDocumentList = new DataGridView();
            this.dgvDOCID = new DataGridViewTextBoxColumn();
            this.dgvCaption = new DataGridViewTextBoxColumn();
            this.dgvCategory = new scComboBoxColumn();
            this.dgvVersion = new DataGridViewTextBoxColumn();
            this.dgvFiletype = new DataGridViewTextBoxColumn();
            this.dgvKeyword1 = new DataGridViewTextBoxColumn();
            this.dgvKeyword2 = new DataGridViewTextBoxColumn();
            this.dgvCritical = new DataGridViewCheckBoxColumn();
            this.dgvCreateDate = new DataGridViewTextBoxColumn();
            this.panelButtons = new Panel();
            this.lblFilter = new Label();
            this.txtFilter = new TextBox();
            this.lblCount = new Label();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnOpen = new Button();
            this.btnDelete = new Button();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentList)).BeginInit();
            this.panelButtons.SuspendLayout();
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
            this.panelTitle.Size = new Size(1000, 52);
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
            this.lblTitle.Text = "Dokumentenverwaltung";
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(700, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 35);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Abbruch";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(850, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 35);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // dgvDocumentList
            //
            this.dgvDocumentList.AllowUserToAddRows = false;
            this.dgvDocumentList.AllowUserToDeleteRows = false;
            this.dgvDocumentList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDocumentList.AutoGenerateColumns = false;
            this.dgvDocumentList.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvDOCID,
            this.dgvCaption,
            this.dgvCategory,
            this.dgvVersion,
            this.dgvFiletype,
            this.dgvKeyword1,
            this.dgvKeyword2,
            this.dgvCritical,
            this.dgvCreateDate});
            this.dgvDocumentList.DataSource = this.bsDocument;
            this.dgvDocumentList.Location = new Point(0, 52);
            this.dgvDocumentList.MultiSelect = false;
            this.dgvDocumentList.Name = "dgvDocumentList";
            this.dgvDocumentList.ReadOnly = true;
            this.dgvDocumentList.RowHeadersVisible = false;
            this.dgvDocumentList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocumentList.Size = new Size(1000, 528);
            this.dgvDocumentList.TabIndex = 1;
            this.dgvDocumentList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDocumentList_CellDoubleClick);
            //
            // dgvDOCID
            //
            this.dgvDOCID.DataPropertyName = "DOCID";
            this.dgvDOCID.HeaderText = "DOCID";
            this.dgvDOCID.Name = "dgvDOCID";
            this.dgvDOCID.ReadOnly = true;
            this.dgvDOCID.Visible = false;
            //
            // dgvCaption
            //
            this.dgvCaption.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvCaption.DataPropertyName = "Caption";
            this.dgvCaption.HeaderText = "Bezeichnung";
            this.dgvCaption.Name = "dgvCaption";
            this.dgvCaption.ReadOnly = true;
            //
            // dgvCategory
            //
            this.dgvCategory.DataPropertyName = "Category";
            this.dgvCategory.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgvCategory.HeaderText = "Kategorie";
            this.dgvCategory.Name = "dgvCategory";
            this.dgvCategory.ReadOnly = true;
            this.dgvCategory.Width = 150;
            //
            // dgvVersion
            //
            this.dgvVersion.DataPropertyName = "Version";
            this.dgvVersion.HeaderText = "Version";
            this.dgvVersion.Name = "dgvVersion";
            this.dgvVersion.ReadOnly = true;
            this.dgvVersion.Width = 60;
            //
            // dgvFiletype
            //
            this.dgvFiletype.DataPropertyName = "Filetype";
            this.dgvFiletype.HeaderText = "Typ";
            this.dgvFiletype.Name = "dgvFiletype";
            this.dgvFiletype.ReadOnly = true;
            this.dgvFiletype.Width = 60;
            //
            // dgvKeyword1
            //
            this.dgvKeyword1.DataPropertyName = "Keyword1";
            this.dgvKeyword1.HeaderText = "Stichwort 1";
            this.dgvKeyword1.Name = "dgvKeyword1";
            this.dgvKeyword1.ReadOnly = true;
            this.dgvKeyword1.Width = 130;
            //
            // dgvKeyword2
            //
            this.dgvKeyword2.DataPropertyName = "Keyword2";
            this.dgvKeyword2.HeaderText = "Stichwort 2";
            this.dgvKeyword2.Name = "dgvKeyword2";
            this.dgvKeyword2.ReadOnly = true;
            this.dgvKeyword2.Width = 130;
            //
            // dgvCritical
            //
            this.dgvCritical.DataPropertyName = "Critical";
            this.dgvCritical.HeaderText = "Kritisch";
            this.dgvCritical.Name = "dgvCritical";
            this.dgvCritical.ReadOnly = true;
            this.dgvCritical.Width = 60;
            //
            // dgvCreateDate
            //
            this.dgvCreateDate.DataPropertyName = "CreateDate";
            this.dgvCreateDate.HeaderText = "Angelegt am";
            this.dgvCreateDate.Name = "dgvCreateDate";
            this.dgvCreateDate.ReadOnly = true;
            this.dgvCreateDate.Width = 120;
            //
            // panelButtons
            //
            this.panelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelButtons.BackColor = SystemColors.ControlLight;
            this.panelButtons.BorderStyle = BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.lblFilter);
            this.panelButtons.Controls.Add(this.txtFilter);
            this.panelButtons.Controls.Add(this.lblCount);
            this.panelButtons.Controls.Add(this.btnNew);
            this.panelButtons.Controls.Add(this.btnEdit);
            this.panelButtons.Controls.Add(this.btnOpen);
            this.panelButtons.Controls.Add(this.btnDelete);
            this.panelButtons.Location = new Point(0, 580);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(1000, 60);
            this.panelButtons.TabIndex = 2;
            //
            // lblFilter
            //
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new Point(12, 21);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "Filter:";
            //
            // txtFilter
            //
            this.txtFilter.Location = new Point(55, 18);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(200, 20);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            //
            // lblCount
            //
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(265, 21);
            this.lblCount.Name = "lblCount";
            //
            // btnNew
            //
            this.btnNew.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNew.Location = new Point(390, 10);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(140, 38);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "Neues Dokument";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            //
            // btnEdit
            //
            this.btnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEdit.Location = new Point(540, 10);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(140, 38);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Bearbeiten";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            //
            // btnOpen
            //
            this.btnOpen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOpen.Location = new Point(690, 10);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(140, 38);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Öffnen";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            //
            // btnDelete
            //
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Location = new Point(840, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(140, 38);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //
            // FormDocumentList
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.dgvDocumentList);
            this.Controls.Add(this.panelButtons);
            this.MinimumSize = new Size(800, 400);
            this.Name = "FormDocumentList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dokumente";
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentList)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panelTitle;
        private PictureBox pbTitle;
        private Label lblTitle;
        private Button btnCancel;
        private Button btnOK;
        private BindingSource bsDocument;
        public DataGridView dgvDocumentList;
        private DataGridViewTextBoxColumn dgvDOCID;
        private DataGridViewTextBoxColumn dgvCaption;
        private DataGridViewComboBoxColumn dgvCategory;
        private DataGridViewTextBoxColumn dgvVersion;
        private DataGridViewTextBoxColumn dgvFiletype;
        private DataGridViewTextBoxColumn dgvKeyword1;
        private DataGridViewTextBoxColumn dgvKeyword2;
        private DataGridViewCheckBoxColumn dgvCritical;
        private DataGridViewTextBoxColumn dgvCreateDate;
        private Panel panelButtons;
        private Label lblFilter;
        private TextBox txtFilter;
        private Label lblCount;
        private Button btnNew;
        private Button btnEdit;
        private Button btnOpen;
        private Button btnDelete;
    }
}
