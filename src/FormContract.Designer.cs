using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormContract
    {
        private IContainer components = null;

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
            this.components = new Container();
            this.nodeWatchDataSet = new NodeWatchDataSet();
            this.tbl_AddressBindingSource = new BindingSource(this.components);
            this.tbl_AddressTableAdapter = new NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter();
            this.lblPartner = new Label();
            this.Partner = new ComboBox();
            this.lblContractNr = new Label();
            this.contractNrTextBox = new TextBox();
            this.lblServiceLevel = new Label();
            this.serviceLevelTextBox = new TextBox();
            this.lblContractStart = new Label();
            this.contractStartDateDateTimePicker = new DateTimePicker();
            this.lblContractEnd = new Label();
            this.contractEndDateDateTimePicker = new DateTimePicker();
            this.lblPortalUser = new Label();
            this.portalUserTextBox = new TextBox();
            this.lblComment = new Label();
            this.commentTextBox = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)this.nodeWatchDataSet).BeginInit();
            ((ISupportInitialize)this.tbl_AddressBindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // nodeWatchDataSet, tbl_AddressBindingSource, tbl_AddressTableAdapter
            // 
            this.nodeWatchDataSet.DataSetName = "NodeWatchDataSet";
            this.nodeWatchDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tbl_AddressBindingSource.DataMember = "tbl_Address";
            this.tbl_AddressBindingSource.DataSource = this.nodeWatchDataSet;
            this.tbl_AddressTableAdapter.ClearBeforeFill = true;
            // 
            // captions and fields
            // 
            Label[] labels = { lblPartner, lblContractNr, lblServiceLevel, lblContractStart, lblContractEnd, lblPortalUser, lblComment };
            string[] texts = { "Partner", "Vertragsnummer", "Service-Level", "Vertragsbeginn", "Vertragsende", "Portal-Benutzer", "Info" };
            string[] names = { "lblPartner", "lblContractNr", "lblServiceLevel", "lblContractStart", "lblContractEnd", "lblPortalUser", "lblComment" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 15 + i * 30);
                labels[i].Name = names[i];
                labels[i].Text = texts[i];
            }
            this.Partner.DataSource = this.tbl_AddressBindingSource;
            this.Partner.DisplayMember = "DisplayName";
            this.Partner.ValueMember = "ADRId";
            this.Partner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Partner.Location = new Point(130, 12);
            this.Partner.Name = "Partner";
            this.Partner.Size = new Size(300, 21);
            this.Partner.TabIndex = 0;
            this.contractNrTextBox.Location = new Point(130, 42);
            this.contractNrTextBox.MaxLength = 50;
            this.contractNrTextBox.Name = "contractNrTextBox";
            this.contractNrTextBox.Size = new Size(300, 20);
            this.contractNrTextBox.TabIndex = 1;
            this.contractNrTextBox.TextChanged += new System.EventHandler(this.contractNrTextBox_TextChanged);
            this.serviceLevelTextBox.Location = new Point(130, 72);
            this.serviceLevelTextBox.MaxLength = 255;
            this.serviceLevelTextBox.Name = "serviceLevelTextBox";
            this.serviceLevelTextBox.Size = new Size(300, 20);
            this.serviceLevelTextBox.TabIndex = 2;
            this.contractStartDateDateTimePicker.Format = DateTimePickerFormat.Short;
            this.contractStartDateDateTimePicker.Location = new Point(130, 102);
            this.contractStartDateDateTimePicker.Name = "contractStartDateDateTimePicker";
            this.contractStartDateDateTimePicker.Size = new Size(120, 21);
            this.contractStartDateDateTimePicker.TabIndex = 3;
            this.contractEndDateDateTimePicker.Format = DateTimePickerFormat.Short;
            this.contractEndDateDateTimePicker.Location = new Point(130, 132);
            this.contractEndDateDateTimePicker.Name = "contractEndDateDateTimePicker";
            this.contractEndDateDateTimePicker.Size = new Size(120, 21);
            this.contractEndDateDateTimePicker.TabIndex = 4;
            this.portalUserTextBox.Location = new Point(130, 162);
            this.portalUserTextBox.MaxLength = 100;
            this.portalUserTextBox.Name = "portalUserTextBox";
            this.portalUserTextBox.Size = new Size(300, 20);
            this.portalUserTextBox.TabIndex = 5;
            this.commentTextBox.Location = new Point(130, 192);
            this.commentTextBox.MaxLength = 1000;
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ScrollBars = ScrollBars.Vertical;
            this.commentTextBox.Size = new Size(300, 80);
            this.commentTextBox.TabIndex = 6;
            // 
            // btnOK, btnCancel
            // 
            this.btnOK.BackColor = StandardColor.ButtonGreen;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(224, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnCancel.BackColor = StandardColor.ButtonRed;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(330, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // FormContract
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 330);
            this.Controls.AddRange(labels);
            this.Controls.AddRange(new Control[] { this.Partner, this.contractNrTextBox, this.serviceLevelTextBox, this.contractStartDateDateTimePicker,
                                                   this.contractEndDateDateTimePicker, this.portalUserTextBox, this.commentTextBox, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContract";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wartungsvertrag hinzufügen";
            ((ISupportInitialize)this.nodeWatchDataSet).EndInit();
            ((ISupportInitialize)this.tbl_AddressBindingSource).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NodeWatchDataSet nodeWatchDataSet;
        private BindingSource tbl_AddressBindingSource;
        private NodeWatchDataSetTableAdapters.tbl_AddressTableAdapter tbl_AddressTableAdapter;
        private Label lblPartner, lblContractNr, lblServiceLevel, lblContractStart, lblContractEnd, lblPortalUser, lblComment;
        private ComboBox Partner;
        private TextBox contractNrTextBox, serviceLevelTextBox, portalUserTextBox, commentTextBox;
        private DateTimePicker contractStartDateDateTimePicker, contractEndDateDateTimePicker;
        private Button btnOK, btnCancel;
    }
}
