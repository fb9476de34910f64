using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public class Form2 : Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            eventLog1 = new System.Diagnostics.EventLog();
            ProtocolTextBox = new RichTextBox();
            listViewOverview = new ListView();
            listViewDetail = new ListView();
            lblCheckTime = new Label();
            panelTitle = new Panel();
            pbTitle = new PictureBox();
            lblTitle = new Label();
            btnOK = new Button();
            panelBody = new Panel();
            ((System.ComponentModel.ISupportInitialize)eventLog1).BeginInit();
            panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbTitle).BeginInit();
            panelBody.SuspendLayout();
            SuspendLayout();
            // 
            // eventLog1
            // 
            eventLog1.SynchronizingObject = this;
            // 
            // ProtocolTextBox
            // 
            ProtocolTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ProtocolTextBox.BackColor = SystemColors.Window;
            ProtocolTextBox.BorderStyle = BorderStyle.FixedSingle;
            ProtocolTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ProtocolTextBox.ForeColor = Color.Black;
            ProtocolTextBox.Location = new Point(12, 501);
            ProtocolTextBox.Name = "ProtocolTextBox";
            ProtocolTextBox.ReadOnly = true;
            ProtocolTextBox.ScrollBars = RichTextBoxScrollBars.ForcedBoth;
            ProtocolTextBox.Size = new Size(940, 255);
            ProtocolTextBox.TabIndex = 6;
            ProtocolTextBox.Text = "";
            ProtocolTextBox.TextChanged += ProtocolTextBox_TextChanged;
            // 
            // listViewOverview
            // 
            listViewOverview.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            listViewOverview.BorderStyle = BorderStyle.FixedSingle;
            listViewOverview.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            listViewOverview.GridLines = true;
            listViewOverview.HeaderStyle = ColumnHeaderStyle.None;
            listViewOverview.HideSelection = false;
            listViewOverview.LabelWrap = false;
            listViewOverview.Location = new Point(12, 28);
            listViewOverview.MultiSelect = false;
            listViewOverview.Name = "listViewOverview";
            listViewOverview.Size = new Size(939, 161);
            listViewOverview.TabIndex = 7;
            listViewOverview.UseCompatibleStateImageBehavior = false;
            listViewOverview.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            // 
            // listViewDetail
            // 
            listViewDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            listViewDetail.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            listViewDetail.HideSelection = false;
            listViewDetail.Location = new Point(11, 195);
            listViewDetail.Name = "listViewDetail";
            listViewDetail.Size = new Size(938, 300);
            listViewDetail.TabIndex = 8;
            listViewDetail.UseCompatibleStateImageBehavior = false;
            listViewDetail.SelectedIndexChanged += listViewDetail_SelectedIndexChanged;
            // 
            // lblCheckTime
            // 
            lblCheckTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblCheckTime.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCheckTime.Location = new Point(392, 2);
            lblCheckTime.Name = "lblCheckTime";
            lblCheckTime.Size = new Size(559, 23);
            lblCheckTime.TabIndex = 13;
            lblCheckTime.Text = "Letzte Prüfung: 01.01.2017 11:12:13 (567 ms)";
            lblCheckTime.TextAlign = ContentAlignment.TopRight;
            lblCheckTime.Click += lblCheckTime_Click;
            // 
            // panelTitle
            // 
            panelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelTitle.BackColor = SystemColors.InactiveCaption;
            panelTitle.BorderStyle = BorderStyle.FixedSingle;
            panelTitle.Controls.Add(pbTitle);
            panelTitle.Controls.Add(lblTitle);
            panelTitle.Controls.Add(btnOK);
            panelTitle.Location = new Point(0, 0);
            panelTitle.Name = "panelTitle";
            panelTitle.Size = new Size(964, 52);
            panelTitle.TabIndex = 255;
            // 
            // pbTitle
            // 
            pbTitle.Image = Properties.Resources.btn512_Database;
            pbTitle.Location = new Point(17, 0);
            pbTitle.Name = "pbTitle";
            pbTitle.Size = new Size(50, 50);
            pbTitle.SizeMode = PictureBoxSizeMode.Zoom;
            pbTitle.TabIndex = 253;
            pbTitle.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(73, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(197, 26);
            lblTitle.TabIndex = 252;
            lblTitle.Text = "Ergebnisprotokoll";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.BackColor = Color.LightGreen;
            btnOK.DialogResult = DialogResult.Cancel;
            btnOK.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(822, 7);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(130, 35);
            btnOK.TabIndex = 25;
            btnOK.Text = "&Schließen";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnClose_Click;
            // 
            // panelBody
            // 
            panelBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelBody.BorderStyle = BorderStyle.FixedSingle;
            panelBody.Controls.Add(lblCheckTime);
            panelBody.Controls.Add(listViewDetail);
            panelBody.Controls.Add(listViewOverview);
            panelBody.Controls.Add(ProtocolTextBox);
            panelBody.Cursor = Cursors.Default;
            panelBody.Location = new Point(0, 52);
            panelBody.Name = "panelBody";
            panelBody.Size = new Size(964, 769);
            panelBody.TabIndex = 256;
            // 
            // Form2
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(964, 821);
            Controls.Add(panelBody);
            Controls.Add(panelTitle);
            MinimumSize = new Size(700, 580);
            Name = "Form2";
            ShowInTaskbar = false;
            Text = "Protokoll";
            TopMost = true;
            FormClosed += evt_FormClosed;
            Load += Form2_Load;
            ((System.ComponentModel.ISupportInitialize)eventLog1).EndInit();
            panelTitle.ResumeLayout(false);
            panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbTitle).EndInit();
            panelBody.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.ListBox ProtocolMessage = new ListBox();
        private System.Diagnostics.EventLog eventLog1;
        private knoten refNode;
        private System.Windows.Forms.RichTextBox ProtocolTextBox;
        public System.Windows.Forms.ListView listViewOverview;
        public System.Windows.Forms.ListView listViewDetail;
        private System.Windows.Forms.Label lblCheckTime;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnOK;
        public DateTime SQLCheckTime;
        private protocol_ORIGINAL prSQL;

        public Form2(knoten NodeReference = null)
        {
            refNode = NodeReference;
            InitializeComponent();
            this.listViewOverview.LabelEdit = false;
        }

        public void initSQL(protocol_ORIGINAL proSQL)
        {
            this.prSQL = proSQL;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lbSent = (ListView)sender;
            if (lbSent.SelectedItems.Count > 0)
            {
                int selectedDetail = int.Parse(lbSent.SelectedItems[0].SubItems[2].Text);

                this.listViewDetail.Clear();
                this.listViewDetail.LabelEdit = false;
                this.listViewDetail.Columns.Add("Status", 30, HorizontalAlignment.Center);
                this.listViewDetail.Columns.Add("Prüfgegenstand", 900, HorizontalAlignment.Left);

                ProtocolMessage.Items.Clear();
                ProtocolTextBox.Clear();

                if (selectedDetail == Protocol.ICMP)
                {
                    foreach (DataRow rProtocolInfo in refNode.NETCheckPing.getProtocol.ProtocolInfo.Rows)
                    {
                        Console.WriteLine(rProtocolInfo.ToString());
                        int imgIndex;
                        if (rProtocolInfo["valCategory"].ToString() == "Warning")
                            imgIndex = 2;
                        else if (rProtocolInfo["valCategory"].ToString() == "Error")
                            imgIndex = 3;
                        else
                            imgIndex = 0;
                        var lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add(rProtocolInfo["valShortDescription"].ToString());
                        this.listViewDetail.Items.Add(lvItem);
                        ProtocolMessage.Items.Add(rProtocolInfo["valErrorDetails"].ToString());
                    }
                };

                if (selectedDetail == Protocol.Disk)
                {
                    foreach (DataRow rProtocolInfo in refNode.WMICheckDisk.getProtocol.ProtocolInfo.Rows)
                    {
                        Console.WriteLine(rProtocolInfo.ToString());
                        int imgIndex;
                        if (rProtocolInfo["valCategory"].ToString() == "Warning")
                            imgIndex = 2;
                        else if (rProtocolInfo["valCategory"].ToString() == "Error")
                            imgIndex = 3;
                        else
                            imgIndex = 0;
                        var lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add(rProtocolInfo["valShortDescription"].ToString());
                        this.listViewDetail.Items.Add(lvItem);
                        ProtocolMessage.Items.Add(rProtocolInfo["valErrorDetails"].ToString());
                    }
                };

                if (selectedDetail == Protocol.Service)
                {
                    foreach (DataRow rProtocolInfo in refNode.WMICheckService.getProtocol.ProtocolInfo.Rows)
                    {
                        Console.WriteLine(rProtocolInfo.ToString());
                        int imgIndex;
                        if (rProtocolInfo["valCategory"].ToString() == "Warning")
                            imgIndex = 2;
                        else if (rProtocolInfo["valCategory"].ToString() == "Error")
                            imgIndex = 3;
                        else
                            imgIndex = 0;
                        var lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add(rProtocolInfo["valShortDescription"].ToString());
                        this.listViewDetail.Items.Add(lvItem);
                        ProtocolMessage.Items.Add(rProtocolInfo["valErrorDetails"].ToString());
                    }
                };

                if (selectedDetail == Protocol.Process)
                {
                    foreach (DataRow rProtocolInfo in refNode.WMIcheckProcess.getProtocol.ProtocolInfo.Rows)
                    {
                        Console.WriteLine(rProtocolInfo.ToString());
                        int imgIndex;
                        if (rProtocolInfo["valCategory"].ToString() == "Warning")
                            imgIndex = 2;
                        else if (rProtocolInfo["valCategory"].ToString() == "Error")
                            imgIndex = 3;
                        else
                            imgIndex = 0;
                        var lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add(rProtocolInfo["valShortDescription"].ToString());
                        this.listViewDetail.Items.Add(lvItem);
                        ProtocolMessage.Items.Add(rProtocolInfo["valErrorDetails"].ToString());
                    }
                };

                if (selectedDetail == Protocol.Port)
                {
                    foreach (DataRow rProtocolInfo in refNode.NETCheckPort.getProtocol.ProtocolInfo.Rows)
                    {
                        Console.WriteLine(rProtocolInfo.ToString());
                        int imgIndex;
                        if (rProtocolInfo["valCategory"].ToString() == "Warning")
                            imgIndex = 2;
                        else if (rProtocolInfo["valCategory"].ToString() == "Error")
                            imgIndex = 3;
                        else
                            imgIndex = 0;
                        var lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add(rProtocolInfo["valShortDescription"].ToString());
                        this.listViewDetail.Items.Add(lvItem);
                        ProtocolMessage.Items.Add(rProtocolInfo["valErrorDetails"].ToString());
                    }
                };

                if (selectedDetail == Protocol.SQLTask)
                {
                    foreach (DataRow rProtocolInfo in this.prSQL.ProtocolInfo.Rows)
                    {
                        if (rProtocolInfo["valElement"].ToString() == this.listViewOverview.SelectedItems[0].SubItems[1].Text)
                        {
                            int imgIndex;
                            if (rProtocolInfo["valCategory"].ToString() == "Warning")
                                imgIndex = 2;
                            else if (rProtocolInfo["valCategory"].ToString() == "Error")
                                imgIndex = 3;
                            else
                                imgIndex = 0;
                            var lvItem = new ListViewItem("", imgIndex);
                            lvItem.SubItems.Add(rProtocolInfo["valShortDescription"].ToString());
                            this.listViewDetail.Items.Add(lvItem);
                            ProtocolMessage.Items.Add(rProtocolInfo["valErrorDetails"].ToString());
                        }
                    }
                };
            }
            if (this.listViewDetail.Items.Count > 0)
            {
                this.listViewDetail.Items[0].Selected = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            this.Dispose();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            string prefix = "";
            if (refNode != null)
            {
                prefix = refNode.text;
                this.lblCheckTime.Text = "Letzte Prüfung:  " + refNode.checkStartTime.ToString("dd/MM/yyyy HH:mm:ss") +
                                         "(" + refNode.checkDuration.ToString() + " ms)";
            }
            if (SQLCheckTime != default(DateTime))
            {
                this.lblCheckTime.Text = "Letzte Prüfung:  " + SQLCheckTime.ToString("dd/MM/yyyy HH:mm:ss");
            };
            this.listViewDetail.View = View.Details;
            this.listViewDetail.LabelEdit = true;
            this.listViewDetail.AllowColumnReorder = false;
            this.listViewDetail.CheckBoxes = false;
            this.listViewDetail.FullRowSelect = true;
            this.listViewDetail.GridLines = true;
            this.listViewDetail.Columns.Add("Status", 30, HorizontalAlignment.Center);
            this.listViewDetail.Columns.Add("Prüfgegenstand", 924, HorizontalAlignment.Left);
            ImageList myImageListSmall = new ImageList();
            ImageList myImageListLarge = new ImageList();
            //	Load the ImageList components with images.
            myImageListSmall.Images.Add(Properties.Resources.OK);
            myImageListSmall.Images.Add(Properties.Resources.I);
            myImageListSmall.Images.Add(Properties.Resources.W);
            myImageListSmall.Images.Add(Properties.Resources.E);
            myImageListSmall.Images.Add(Properties.Resources.L);
            myImageListLarge.Images.Add(Properties.Resources.W);
            myImageListLarge.Images.Add(Properties.Resources.I);
            //	Assign the ImageList objects to the ListView.
            this.listViewOverview.LargeImageList = myImageListLarge;
            this.listViewOverview.SmallImageList = myImageListSmall;
            this.listViewDetail.LargeImageList = myImageListLarge;
            this.listViewDetail.SmallImageList = myImageListSmall;
            listViewOverview.Clear();
            this.listViewOverview.View = View.Details;
            this.listViewOverview.LabelEdit = true;
            this.listViewOverview.AllowColumnReorder = false;
            this.listViewOverview.CheckBoxes = false;
            this.listViewOverview.FullRowSelect = true;
            this.listViewOverview.GridLines = true;
            this.listViewOverview.LabelEdit = false;
            this.listViewOverview.Columns.Add("Status", 30, HorizontalAlignment.Center);
            this.listViewOverview.Columns.Add("Meldung", 924, HorizontalAlignment.Left);
            this.listViewOverview.Columns.Add("Index", 0, HorizontalAlignment.Left);
            int imgIndex;
            ListViewItem lvItem = new ListViewItem();
            ListViewGroup lvGroup = new ListViewGroup("Prüfergebnis für " + prefix);
            if (refNode != null)
            {
                if (refNode.chkICMP)
                {
                    this.listViewOverview.Groups.Add(lvGroup);
                    if (refNode.StatusICMP)
                    {
                        imgIndex = 0;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Ping-Status OK");
                    }
                    else
                    {
                        imgIndex = 3;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Ping-Status Fehler");
                    }
                    lvItem.Group = lvGroup;
                    lvItem.SubItems.Add(Protocol.ICMP.ToString());
                    this.listViewOverview.Items.Add(lvItem);
                }
            }

            if (refNode != null)
            {
                if (refNode.chkPort)
                {
                    this.listViewOverview.Groups.Add(lvGroup);
                    if (refNode.StatusPortscan)
                    {
                        imgIndex = 0;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Portscan OK");
                    }
                    else
                    {
                        imgIndex = 3;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Portscan fehlgeschlagen");
                    }

                    lvItem.Group = lvGroup;
                    lvItem.SubItems.Add(Protocol.Port.ToString());
                    this.listViewOverview.Items.Add(lvItem);
                }
            }

            if (refNode != null)
            {
                if (refNode.chkDisk)
                {
                    this.listViewOverview.Groups.Add(lvGroup);
                    if (refNode.StatusDisk)
                    {
                        imgIndex = 0;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Free Diskspace OK");
                    }
                    else
                    {
                        imgIndex = 3;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Diskspace alert!");
                    }
                    lvItem.Group = lvGroup;
                    lvItem.SubItems.Add(Protocol.Disk.ToString());
                    this.listViewOverview.Items.Add(lvItem);
                }
            }

            if (refNode != null)
            {
                if (refNode.chkService)
                {
                    this.listViewOverview.Groups.Add(lvGroup);
                    if (refNode.StatusService)
                    {
                        imgIndex = 0;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Service(s) OK");
                    }
                    else
                    {
                        imgIndex = 3;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Service not running!");
                    }
                    lvItem.Group = lvGroup;
                    lvItem.SubItems.Add(Protocol.Service.ToString());
                    this.listViewOverview.Items.Add(lvItem);
                }
            }

            if (refNode != null)
            {
                if (refNode.chkEventLog)
                {
                    listViewOverview.Groups.Add(lvGroup);
                    if (refNode.StatusEventLog)
                    {
                        imgIndex = 0;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("No Errors in EventLog");
                    }
                    else
                    {
                        imgIndex = 3;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("EventLog warning or error! ");
                    }
                    lvItem.Group = lvGroup;
                    lvItem.SubItems.Add(Protocol.EventLog.ToString());
                    this.listViewOverview.Items.Add(lvItem);
                }
            }

            if (refNode != null)
            {
                if (refNode.chkProcess)
                {
                    this.listViewOverview.Groups.Add(lvGroup);
                    if (refNode.StatusProcess)
                    {
                        imgIndex = 0;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Processes OK");
                    }
                    else
                    {
                        imgIndex = 3;
                        lvItem = new ListViewItem("", imgIndex);
                        lvItem.SubItems.Add("Prozessüberwachung Fehler");
                    }
                    lvItem.Group = lvGroup;
                    lvItem.SubItems.Add(Protocol.Process.ToString());
                    this.listViewOverview.Items.Add(lvItem);
                }
            }

            if (this.prSQL != null)
            {
                string curElementValue = "";
                bool valStatus = true;
                bool firstLoop = true;
                foreach (DataRow rProtocolInfo in prSQL.ProtocolInfo.Rows)
                {
                    if (rProtocolInfo["valElement"].ToString() != curElementValue)
                    {
                        if (!firstLoop)
                        {
                            if (valStatus)
                                lvItem.ImageIndex = 0;
                            else
                                lvItem.ImageIndex = 3;
                        }
                        if (rProtocolInfo["valStatus"].ToString() != Convert.ToInt64(true).ToString())
                            valStatus = false;
                        else
                            valStatus = true;

                        this.listViewOverview.Groups.Add(lvGroup);
                        if (SQLTasks.chkSQLTask)
                        {
                            imgIndex = 0;
                            lvItem = new ListViewItem("", imgIndex);
                            lvItem.SubItems.Add(rProtocolInfo["valElement"].ToString());
                        }
                        else
                        {
                            imgIndex = 3;
                            lvItem = new ListViewItem("", imgIndex);
                            lvItem.SubItems.Add(rProtocolInfo["valElement"].ToString());
                        }
                        lvItem.Group = lvGroup;
                        lvItem.SubItems.Add(Protocol.SQLTask.ToString());
                        this.listViewOverview.Items.Add(lvItem);
                        firstLoop = false;
                    }
                    curElementValue = rProtocolInfo["valElement"].ToString();
                    if (rProtocolInfo["valStatus"].ToString() != Convert.ToInt64(true).ToString())
                        valStatus = false;
                }
                if (!firstLoop) // für den letzten Datensatz müssen wir das hier noch einmal machen.
                {
                    if (valStatus)
                        lvItem.ImageIndex = 0;
                    else
                        lvItem.ImageIndex = 3;
                }
            }
            if (this.listViewOverview.Items.Count > 0)
            {
                this.listViewOverview.Items[0].Selected = true;
            }
        }

        private void ListViewExample()
        {
            // Set the view to show details.
            listViewOverview.View = View.Details;
            // Display grid lines.
            listViewOverview.GridLines = true;
            listViewOverview.FullRowSelect = true;


            // Create columns for the items and subitems.

            listViewOverview.Columns.Add("ProductName", 100);
            listViewOverview.Columns.Add("Price", 70);
            listViewOverview.Columns.Add("Quantity", 70);
            listViewOverview.Columns.Add("ColTEST 1", 120, HorizontalAlignment.Left);
            var lviComp = new ListViewItem(new[] {"product_1", "100", "10", null});
            listViewOverview.Items.Add(lviComp);

            listViewOverview.Items.Add("List item text", 1);
            listViewOverview.Items.Add("List item text1", 2);
            listViewOverview.Items.Add("List item text2", 3);
            listViewOverview.Columns.Add("ColTest 2", 20, HorizontalAlignment.Left);

            listViewOverview.Items.Add("List item text3", 1);
            listViewOverview.Items.Add("List item text4", 2);
            listViewOverview.Items.Add("List item text5", 3);

            listViewOverview.Columns.Add("Spalte 1", 120, HorizontalAlignment.Left);
            listViewOverview.Items[0].SubItems.Add("Spalte 1 Wert 1");
            listViewOverview.Items[1].SubItems.Add("Spalte 1 Wert 2");
            listViewOverview.Items[2].SubItems.Add("Spalte 1 Wert 3");
            listViewOverview.Items[3].SubItems.Add("Spalte 1 Wert 4");
            listViewOverview.Items[4].SubItems.Add("Spalte 1 Wert 5");

            listViewOverview.Columns.Add("Spalte 2", 110, HorizontalAlignment.Left);
            listViewOverview.Items[0].SubItems.Add("Spalte 2 Wert 1");
            listViewOverview.Items[1].SubItems.Add("Spalte 2 Wert 2");
            listViewOverview.Items[2].SubItems.Add("Spalte 2 Wert 3");
            listViewOverview.Items[3].SubItems.Add("Spalte 2 Wert 4");
            listViewOverview.Items[4].SubItems.Add("Spalte 2 Wert 5");
            // Set the view to show details.
            listViewOverview.View = View.Details;
            // Allow the user to edit item text.
            listViewOverview.LabelEdit = true;
            // Allow the user to rearrange columns.
            listViewOverview.AllowColumnReorder = true;
            // Display check boxes.
            listViewOverview.CheckBoxes = true;
            // Select the item and subitems when selection is made.
            listViewOverview.FullRowSelect = true;
            // Display grid lines.
            listViewOverview.GridLines = true;
            // Sort the items in the list in ascending order.
            listViewOverview.Sorting = SortOrder.Ascending;

            // Create three items and three sets of subitems for each item.
            var item1 = new ListViewItem("item1", 0);
            // Place a check mark next to the item.
            item1.Checked = true;
            item1.SubItems.Add("1");
            item1.SubItems.Add("2");
            item1.SubItems.Add("3");
            var item2 = new ListViewItem("item2", 1);
            item2.SubItems.Add("4");
            item2.SubItems.Add("5");
            item2.SubItems.Add("6");
            var item3 = new ListViewItem("item3", 2);
            // Place a check mark next to the item.
            item3.Checked = true;
            item3.SubItems.Add("7");
            item3.SubItems.Add("8");
            item3.SubItems.Add("9");

            // Create columns for the items and subitems.

            listViewOverview.Columns.Add("Item Column", -2, HorizontalAlignment.Left);
            listViewOverview.Columns.Add("Column 2", -2, HorizontalAlignment.Left);
            listViewOverview.Columns.Add("Column 3", -2, HorizontalAlignment.Left);
            listViewOverview.Columns.Add("Column 4", -2, HorizontalAlignment.Center);
            // Add the items to the ListView.
            listViewOverview.Items.AddRange(new[]
                                            {
                                                item1,
                                                item2,
                                                item3
                                            });

            // Create two ImageList objects.
            ImageList smallImageList = new ImageList();
            ImageList largeImageList = new ImageList();

            // Initialize the ImageList objects with bitmaps.
            smallImageList.Images.Add(Properties.Resources.E);
            smallImageList.Images.Add(Properties.Resources.OK);
            largeImageList.Images.Add(Properties.Resources.W);
            largeImageList.Images.Add(Properties.Resources.I);
            largeImageList.Images.Add(Properties.Resources.L);
            //Assign the ImageList objects to the ListView.
            listViewOverview.LargeImageList = largeImageList;
            listViewOverview.SmallImageList = smallImageList;

            Controls.Add(listViewOverview);
        }

        private void listViewDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lbSent = (ListView)sender;
            try
            {
                ProtocolTextBox.Text = ProtocolMessage.Items[lbSent.SelectedItems[0].Index].ToString();
            }
            catch
            {
            };
        }

        private void ProtocolTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void lblCheckTime_Click(object sender, EventArgs e)
        {
        }
        void evt_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
    }
}
