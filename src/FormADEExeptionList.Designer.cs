namespace NodeWatch
{
    partial class FormADEExeptionList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormADEExeptionList));
            this.tblADEEntryDataGridView = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblFilterResult = new System.Windows.Forms.Label();
            this.btnValidate = new System.Windows.Forms.Button();
            this.btnUserEnable = new System.Windows.Forms.Button();
            this.btnUserEnableDisable = new System.Windows.Forms.Button();
            this.btnDontExpire = new System.Windows.Forms.Button();
            this.btnExpire = new System.Windows.Forms.Button();
            this.btnUnlock = new System.Windows.Forms.Button();
            this.btnSetPWD = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFilterOffOn = new System.Windows.Forms.Button();
            this.lblFilterText = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbExpired = new System.Windows.Forms.CheckBox();
            this.cbDontExpire = new System.Windows.Forms.CheckBox();
            this.cbLastChangeDays = new System.Windows.Forms.CheckBox();
            this.cbCanNotChange = new System.Windows.Forms.CheckBox();
            this.cbNotRequired = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.cbExpiresIn = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tblADEEntryDataGridView)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblADEEntryDataGridView
            // 
            this.tblADEEntryDataGridView.AllowUserToAddRows = false;
            this.tblADEEntryDataGridView.AllowUserToDeleteRows = false;
            this.tblADEEntryDataGridView.AllowUserToResizeRows = false;
            this.tblADEEntryDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblADEEntryDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.tblADEEntryDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.tblADEEntryDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.tblADEEntryDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblADEEntryDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tblADEEntryDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblADEEntryDataGridView.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tblADEEntryDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.tblADEEntryDataGridView.Location = new System.Drawing.Point(0, 86);
            this.tblADEEntryDataGridView.Name = "tblADEEntryDataGridView";
            this.tblADEEntryDataGridView.ReadOnly = true;
            this.tblADEEntryDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblADEEntryDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.tblADEEntryDataGridView.RowHeadersWidth = 20;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);   // Mono: draws no text where the line does not fit, and its font for Microsoft Sans Serif 12 (DejaVu Sans) needs 22 of the row's 34 px
            this.tblADEEntryDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.tblADEEntryDataGridView.RowTemplate.DividerHeight = 1;
            this.tblADEEntryDataGridView.RowTemplate.Height = 34;
            this.tblADEEntryDataGridView.RowTemplate.ReadOnly = true;
            this.tblADEEntryDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblADEEntryDataGridView.Size = new System.Drawing.Size(1307, 492);
            this.tblADEEntryDataGridView.TabIndex = 0;
            this.tblADEEntryDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtDGV_CellClick);
            this.tblADEEntryDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtGridViewCellDoubleClick);
            this.tblADEEntryDataGridView.CurrentCellChanged += new System.EventHandler(this.ectCurrentCellChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.LightGreen;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(1154, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 35);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Schließen";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new System.Drawing.Point(58, 0);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(382, 26);
            this.txtFilter.TabIndex = 6;
            this.txtFilter.TextChanged += new System.EventHandler(this.evtFilterChanged);
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.evtFilterKeyPress);
            // 
            // lblFilter
            // 
            this.lblFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.Location = new System.Drawing.Point(4, 3);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(48, 20);
            this.lblFilter.TabIndex = 7;
            this.lblFilter.Text = "Filter:";
            // 
            // lblFilterResult
            // 
            this.lblFilterResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterResult.AutoSize = true;
            this.lblFilterResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterResult.Location = new System.Drawing.Point(456, 3);
            this.lblFilterResult.Name = "lblFilterResult";
            this.lblFilterResult.Size = new System.Drawing.Size(67, 20);
            this.lblFilterResult.TabIndex = 8;
            this.lblFilterResult.Text = "=Anzahl";
            // 
            // btnValidate
            // 
            this.btnValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnValidate.BackColor = System.Drawing.SystemColors.Control;
            this.btnValidate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnValidate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValidate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnValidate.Image = global::NodeWatch.Properties.Resources.chkGoodI;
            this.btnValidate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnValidate.Location = new System.Drawing.Point(8, 60);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(217, 49);
            this.btnValidate.TabIndex = 9;
            this.btnValidate.Text = " Objekt bestätigen";
            this.btnValidate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValidate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValidate.UseVisualStyleBackColor = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            this.btnValidate.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnValidate.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // btnUserEnable
            // 
            this.btnUserEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUserEnable.BackColor = System.Drawing.SystemColors.Control;
            this.btnUserEnable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUserEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUserEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserEnable.Image = global::NodeWatch.Properties.Resources.btn_UserEnabled;
            this.btnUserEnable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUserEnable.Location = new System.Drawing.Point(896, 59);
            this.btnUserEnable.Name = "btnUserEnable";
            this.btnUserEnable.Size = new System.Drawing.Size(200, 49);
            this.btnUserEnable.TabIndex = 5;
            this.btnUserEnable.Text = "Benutzerkonto aktivieren";
            this.btnUserEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUserEnable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserEnable.UseVisualStyleBackColor = false;
            this.btnUserEnable.Visible = false;
            this.btnUserEnable.Click += new System.EventHandler(this.btnEnable_Click);
            this.btnUserEnable.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnUserEnable.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // btnUserEnableDisable
            // 
            this.btnUserEnableDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUserEnableDisable.BackColor = System.Drawing.SystemColors.Control;
            this.btnUserEnableDisable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUserEnableDisable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUserEnableDisable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserEnableDisable.Image = global::NodeWatch.Properties.Resources.IconSmallUserDisabled;
            this.btnUserEnableDisable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUserEnableDisable.Location = new System.Drawing.Point(896, 4);
            this.btnUserEnableDisable.Name = "btnUserEnableDisable";
            this.btnUserEnableDisable.Size = new System.Drawing.Size(200, 49);
            this.btnUserEnableDisable.TabIndex = 5;
            this.btnUserEnableDisable.Text = "Benutzerkonto deaktivieren";
            this.btnUserEnableDisable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUserEnableDisable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserEnableDisable.UseVisualStyleBackColor = false;
            this.btnUserEnableDisable.Visible = false;
            this.btnUserEnableDisable.Click += new System.EventHandler(this.btnDisable_Click);
            this.btnUserEnableDisable.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnUserEnableDisable.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // btnDontExpire
            // 
            this.btnDontExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDontExpire.BackColor = System.Drawing.SystemColors.Control;
            this.btnDontExpire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDontExpire.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDontExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDontExpire.Image = global::NodeWatch.Properties.Resources.btn_UserExpired3;
            this.btnDontExpire.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDontExpire.Location = new System.Drawing.Point(1102, 5);
            this.btnDontExpire.Name = "btnDontExpire";
            this.btnDontExpire.Size = new System.Drawing.Size(200, 49);
            this.btnDontExpire.TabIndex = 5;
            this.btnDontExpire.Text = "Ablaufdatum löschen";
            this.btnDontExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDontExpire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDontExpire.UseVisualStyleBackColor = false;
            this.btnDontExpire.Visible = false;
            this.btnDontExpire.Click += new System.EventHandler(this.btnDontExpire_Click);
            this.btnDontExpire.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnDontExpire.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // btnExpire
            // 
            this.btnExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExpire.BackColor = System.Drawing.SystemColors.Control;
            this.btnExpire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExpire.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpire.Image = global::NodeWatch.Properties.Resources.btn_UserExpired2;
            this.btnExpire.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExpire.Location = new System.Drawing.Point(1102, 60);
            this.btnExpire.Name = "btnExpire";
            this.btnExpire.Size = new System.Drawing.Size(200, 49);
            this.btnExpire.TabIndex = 5;
            this.btnExpire.Text = "Ablaufdatum setzen";
            this.btnExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExpire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExpire.UseVisualStyleBackColor = false;
            this.btnExpire.Visible = false;
            this.btnExpire.Click += new System.EventHandler(this.btnExpire_Click);
            this.btnExpire.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnExpire.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // btnUnlock
            // 
            this.btnUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUnlock.BackColor = System.Drawing.SystemColors.Control;
            this.btnUnlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUnlock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUnlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnlock.Image = global::NodeWatch.Properties.Resources.btn_UserLockout2;
            this.btnUnlock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnlock.Location = new System.Drawing.Point(484, 59);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(200, 49);
            this.btnUnlock.TabIndex = 5;
            this.btnUnlock.Text = "Benutzerkonto entsperren";
            this.btnUnlock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnlock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnlock.UseVisualStyleBackColor = false;
            this.btnUnlock.Visible = false;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            this.btnUnlock.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnUnlock.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // btnSetPWD
            // 
            this.btnSetPWD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetPWD.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetPWD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetPWD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetPWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetPWD.Image = global::NodeWatch.Properties.Resources.IconBtnKey2;
            this.btnSetPWD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPWD.Location = new System.Drawing.Point(690, 59);
            this.btnSetPWD.Name = "btnSetPWD";
            this.btnSetPWD.Size = new System.Drawing.Size(200, 49);
            this.btnSetPWD.TabIndex = 5;
            this.btnSetPWD.Text = "Kennwort ändern";
            this.btnSetPWD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetPWD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetPWD.UseVisualStyleBackColor = false;
            this.btnSetPWD.Visible = false;
            this.btnSetPWD.Click += new System.EventHandler(this.btnSetPWD_Click);
            this.btnSetPWD.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnSetPWD.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.btnClose);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1307, 52);
            this.panelTitle.TabIndex = 10;
            // 
            // pbTitle
            // 
            this.pbTitle.Location = new System.Drawing.Point(12, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(50, 50);
            this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTitle.TabIndex = 266;
            this.pbTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(68, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(201, 26);
            this.lblTitle.TabIndex = 206;
            this.lblTitle.Text = "Auffällige Objekte";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "btn512_User.png");
            this.imageList1.Images.SetKeyName(1, "btn_UserLockout2.png");
            this.imageList1.Images.SetKeyName(2, "IconBtnKey.gif");
            this.imageList1.Images.SetKeyName(3, "IconSmallDisabled.gif");
            this.imageList1.Images.SetKeyName(4, "IconExpired.gif");
            this.imageList1.Images.SetKeyName(5, "Outdated.gif");
            this.imageList1.Images.SetKeyName(6, "User_Watch.gif");
            this.imageList1.Images.SetKeyName(7, "btn512_Computer.png");
            this.imageList1.Images.SetKeyName(8, "btn512_UserWatch_Black.png");
            this.imageList1.Images.SetKeyName(9, "User_Expired.gif");
            this.imageList1.Images.SetKeyName(10, "btn_UserExpired3.png");
            this.imageList1.Images.SetKeyName(11, "User_Locked_21.gif");
            this.imageList1.Images.SetKeyName(12, "btn512_TimeTable.png");
            this.imageList1.Images.SetKeyName(13, "btn_UserDisabled.png");
            this.imageList1.Images.SetKeyName(14, "IconBtnKey2.gif");
            this.imageList1.Images.SetKeyName(15, "Key.gif");
            this.imageList1.Images.SetKeyName(16, "PWDontExpire.gif");
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnValidate);
            this.panel1.Controls.Add(this.lblFilterResult);
            this.panel1.Controls.Add(this.lblFilter);
            this.panel1.Controls.Add(this.btnFilterOffOn);
            this.panel1.Controls.Add(this.txtFilter);
            this.panel1.Controls.Add(this.btnUserEnable);
            this.panel1.Controls.Add(this.btnUserEnableDisable);
            this.panel1.Controls.Add(this.btnDontExpire);
            this.panel1.Controls.Add(this.btnExpire);
            this.panel1.Controls.Add(this.btnUnlock);
            this.panel1.Controls.Add(this.btnSetPWD);
            this.panel1.Location = new System.Drawing.Point(0, 578);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1307, 118);
            this.panel1.TabIndex = 11;
            // 
            // btnFilterOffOn
            // 
            this.btnFilterOffOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFilterOffOn.BackColor = System.Drawing.SystemColors.Control;
            this.btnFilterOffOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilterOffOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFilterOffOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFilterOffOn.Image = global::NodeWatch.Properties.Resources.FilterOn;
            this.btnFilterOffOn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilterOffOn.Location = new System.Drawing.Point(231, 61);
            this.btnFilterOffOn.Name = "btnFilterOffOn";
            this.btnFilterOffOn.Size = new System.Drawing.Size(217, 48);
            this.btnFilterOffOn.TabIndex = 5;
            this.btnFilterOffOn.Text = "Nur unbestätigte Einträge anzeigen";
            this.btnFilterOffOn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFilterOffOn.UseVisualStyleBackColor = false;
            this.btnFilterOffOn.Visible = false;
            this.btnFilterOffOn.Click += new System.EventHandler(this.btnFilterOffOn_Click);
            this.btnFilterOffOn.MouseLeave += new System.EventHandler(this.evtBTNMouseLeave);
            this.btnFilterOffOn.MouseHover += new System.EventHandler(this.evtBTNMouseHover);
            // 
            // lblFilterText
            // 
            this.lblFilterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterText.AutoSize = true;
            this.lblFilterText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterText.Location = new System.Drawing.Point(11, 9);
            this.lblFilterText.Name = "lblFilterText";
            this.lblFilterText.Size = new System.Drawing.Size(109, 20);
            this.lblFilterText.TabIndex = 8;
            this.lblFilterText.Text = "(Alle Einträge)";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cbNotRequired);
            this.panel2.Controls.Add(this.lblPassword);
            this.panel2.Controls.Add(this.cbCanNotChange);
            this.panel2.Controls.Add(this.cbLastChangeDays);
            this.panel2.Controls.Add(this.cbExpiresIn);
            this.panel2.Controls.Add(this.cbDontExpire);
            this.panel2.Controls.Add(this.cbExpired);
            this.panel2.Controls.Add(this.lblFilterText);
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1307, 35);
            this.panel2.TabIndex = 12;
            // 
            // cbExpired
            // 
            this.cbExpired.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbExpired.BackColor = System.Drawing.Color.MistyRose;
            this.cbExpired.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGreen;
            this.cbExpired.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbExpired.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExpired.Location = new System.Drawing.Point(669, 2);
            this.cbExpired.Name = "cbExpired";
            this.cbExpired.Size = new System.Drawing.Size(110, 28);
            this.cbExpired.TabIndex = 9;
            this.cbExpired.Text = "abgelaufen";
            this.cbExpired.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbExpired.UseVisualStyleBackColor = false;
            this.cbExpired.Visible = false;
            this.cbExpired.CheckedChanged += new System.EventHandler(this.cbDontExpire_CheckedChanged_1);
            // 
            // cbDontExpire
            // 
            this.cbDontExpire.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbDontExpire.BackColor = System.Drawing.Color.MistyRose;
            this.cbDontExpire.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGreen;
            this.cbDontExpire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDontExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDontExpire.Location = new System.Drawing.Point(370, 2);
            this.cbDontExpire.Name = "cbDontExpire";
            this.cbDontExpire.Size = new System.Drawing.Size(110, 28);
            this.cbDontExpire.TabIndex = 9;
            this.cbDontExpire.Text = "läuft nie ab";
            this.cbDontExpire.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbDontExpire.UseVisualStyleBackColor = false;
            this.cbDontExpire.Visible = false;
            this.cbDontExpire.CheckedChanged += new System.EventHandler(this.cbDontExpire_CheckedChanged_1);
            // 
            // cbLastChangeDays
            // 
            this.cbLastChangeDays.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbLastChangeDays.BackColor = System.Drawing.Color.MistyRose;
            this.cbLastChangeDays.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGreen;
            this.cbLastChangeDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLastChangeDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLastChangeDays.Location = new System.Drawing.Point(785, 2);
            this.cbLastChangeDays.Name = "cbLastChangeDays";
            this.cbLastChangeDays.Size = new System.Drawing.Size(207, 28);
            this.cbLastChangeDays.TabIndex = 9;
            this.cbLastChangeDays.Text = "Änderung älter X Tage";
            this.cbLastChangeDays.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbLastChangeDays.UseVisualStyleBackColor = false;
            this.cbLastChangeDays.Visible = false;
            this.cbLastChangeDays.CheckedChanged += new System.EventHandler(this.cbDontExpire_CheckedChanged_1);
            // 
            // cbCanNotChange
            // 
            this.cbCanNotChange.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCanNotChange.BackColor = System.Drawing.Color.MistyRose;
            this.cbCanNotChange.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGreen;
            this.cbCanNotChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCanNotChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCanNotChange.Location = new System.Drawing.Point(998, 2);
            this.cbCanNotChange.Name = "cbCanNotChange";
            this.cbCanNotChange.Size = new System.Drawing.Size(145, 28);
            this.cbCanNotChange.TabIndex = 9;
            this.cbCanNotChange.Text = "nicht änderbar";
            this.cbCanNotChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCanNotChange.UseVisualStyleBackColor = false;
            this.cbCanNotChange.Visible = false;
            this.cbCanNotChange.CheckedChanged += new System.EventHandler(this.cbDontExpire_CheckedChanged_1);
            // 
            // cbNotRequired
            // 
            this.cbNotRequired.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbNotRequired.BackColor = System.Drawing.Color.MistyRose;
            this.cbNotRequired.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGreen;
            this.cbNotRequired.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbNotRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNotRequired.Location = new System.Drawing.Point(1149, 2);
            this.cbNotRequired.Name = "cbNotRequired";
            this.cbNotRequired.Size = new System.Drawing.Size(145, 28);
            this.cbNotRequired.TabIndex = 9;
            this.cbNotRequired.Text = "nicht erforderlich";
            this.cbNotRequired.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbNotRequired.UseVisualStyleBackColor = false;
            this.cbNotRequired.Visible = false;
            this.cbNotRequired.CheckedChanged += new System.EventHandler(this.cbDontExpire_CheckedChanged_1);
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(284, 7);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Kennwort:";
            this.lblPassword.Visible = false;
            // 
            // cbExpiresIn
            // 
            this.cbExpiresIn.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbExpiresIn.BackColor = System.Drawing.Color.MistyRose;
            this.cbExpiresIn.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightGreen;
            this.cbExpiresIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbExpiresIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExpiresIn.Location = new System.Drawing.Point(486, 2);
            this.cbExpiresIn.Name = "cbExpiresIn";
            this.cbExpiresIn.Size = new System.Drawing.Size(177, 28);
            this.cbExpiresIn.TabIndex = 9;
            this.cbExpiresIn.Text = "läuft ab in X Tagen";
            this.cbExpiresIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbExpiresIn.UseVisualStyleBackColor = false;
            this.cbExpiresIn.Visible = false;
            this.cbExpiresIn.CheckedChanged += new System.EventHandler(this.cbDontExpire_CheckedChanged_1);
            // 
            // FormADEExeptionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1307, 696);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.tblADEEntryDataGridView);
            this.Name = "FormADEExeptionList";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Auffälligkeiten";
            this.Load += new System.EventHandler(this.FormADEExeptionList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tblADEEntryDataGridView)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView tblADEEntryDataGridView;
        private System.Windows.Forms.Button btnSetPWD;
        private System.Windows.Forms.Button btnUnlock;
        private System.Windows.Forms.Button btnExpire;
        private System.Windows.Forms.Button btnUserEnableDisable;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblFilter;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblFilterResult;
        private System.Windows.Forms.Button btnValidate;
        private System.Windows.Forms.Button btnUserEnable;
        private System.Windows.Forms.Button btnDontExpire;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnFilterOffOn;
        private System.Windows.Forms.Label lblFilterText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbDontExpire;
        private System.Windows.Forms.CheckBox cbExpired;
        private System.Windows.Forms.CheckBox cbLastChangeDays;
        private System.Windows.Forms.CheckBox cbCanNotChange;
        private System.Windows.Forms.CheckBox cbNotRequired;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.CheckBox cbExpiresIn;
    }
}
