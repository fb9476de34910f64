/*
 * Sets layout, defaults and event wiring for the node preview panels, the size and font spinners,
 * and the network-scan tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormBasisConfig : Form
    {
        /// <summary>
        /// Each spinner here sends both ValueChanged and Validated to numNodeHeigth_Validated.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.panNode.TabIndex = 37;
            this.lblDynResult1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblDynResult1.BackColor = SystemColors.ActiveCaption;
            this.lblDynResult1.BorderStyle = BorderStyle.FixedSingle;
            this.lblDynResult1.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblDynResult1.Location = new Point(156, -1);
            this.lblDynResult1.Margin = new Padding(4, 0, 4, 0);
            this.lblDynResult1.Name = "lblDynResult1";
            this.lblDynResult1.Padding = new Padding(0, 1, 0, 0);
            this.lblDynResult1.Size = new Size(49, 49);
            this.lblDynResult1.TabIndex = 8;
            this.lblDynResult1.Text = "-P-";
            this.lblDynResult1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblNodeResult4.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult4.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult4.Location = new Point(101, 11);
            this.lblNodeResult4.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult4.Name = "lblNodeResult4";
            this.lblNodeResult4.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult4.Size = new Size(49, 24);
            this.lblNodeResult4.TabIndex = 7;
            this.lblNodeResult4.Text = "-P-";
            this.lblNodeResult4.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeActiviy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeActiviy.BackColor = Color.Red;
            this.lblNodeActiviy.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeActiviy.Font = new Font("Microsoft Sans Serif", 6.75f);
            this.lblNodeActiviy.Location = new Point(-1, -1);
            this.lblNodeActiviy.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeActiviy.Name = "lblNodeActiviy";
            this.lblNodeActiviy.Size = new Size(14, 49);
            this.lblNodeActiviy.TabIndex = 6;
            this.lblNodeActiviy.Text = "BSY";
            this.lblNodeResult1.Anchor = AnchorStyles.Bottom;
            this.lblNodeResult1.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult1.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult1.Location = new Point(13, 23);
            this.lblNodeResult1.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult1.Name = "lblNodeResult1";
            this.lblNodeResult1.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult1.Size = new Size(49, 24);
            this.lblNodeResult1.TabIndex = 5;
            this.lblNodeResult1.Text = "-D-";
            this.lblNodeResult1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult2.Anchor = AnchorStyles.Bottom;
            this.lblNodeResult2.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult2.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult2.Location = new Point(61, 23);
            this.lblNodeResult2.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult2.Name = "lblNodeResult2";
            this.lblNodeResult2.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult2.Size = new Size(49, 24);
            this.lblNodeResult2.TabIndex = 4;
            this.lblNodeResult2.Text = "-S-";
            this.lblNodeResult2.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblNodeResult3.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult3.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult3.Location = new Point(109, 23);
            this.lblNodeResult3.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult3.Name = "lblNodeResult3";
            this.lblNodeResult3.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult3.Size = new Size(49, 24);
            this.lblNodeResult3.TabIndex = 3;
            this.lblNodeResult3.Text = "-E-";
            this.lblNodeResult3.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeName.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeName.Location = new Point(16, -2);
            this.lblNodeName.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new Size(141, 25);
            this.lblNodeName.TabIndex = 2;
            this.lblNodeName.Text = "NodeName";
            this.lblNodeName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFontSizeContainer.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblFontSizeContainer.Location = new Point(733, 497);
            this.lblFontSizeContainer.Margin = new Padding(4, 0, 4, 0);
            this.lblFontSizeContainer.Name = "lblFontSizeContainer";
            this.lblFontSizeContainer.Size = new Size(165, 26);
            this.lblFontSizeContainer.TabIndex = 36;
            this.lblFontSizeContainer.Text = "Container";
            this.lblFontSizeLocation.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblFontSizeLocation.Location = new Point(733, 427);
            this.lblFontSizeLocation.Margin = new Padding(4, 0, 4, 0);
            this.lblFontSizeLocation.Name = "lblFontSizeLocation";
            this.lblFontSizeLocation.Size = new Size(165, 26);
            this.lblFontSizeLocation.TabIndex = 36;
            this.lblFontSizeLocation.Text = "Standort";
            this.lblFontSizeState.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblFontSizeState.Location = new Point(733, 569);
            this.lblFontSizeState.Margin = new Padding(4, 0, 4, 0);
            this.lblFontSizeState.Name = "lblFontSizeState";
            this.lblFontSizeState.Size = new Size(165, 26);
            this.lblFontSizeState.TabIndex = 36;
            this.lblFontSizeState.Text = "Node Status";
            this.lblFontSizeGroup.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblFontSizeGroup.Location = new Point(733, 462);
            this.lblFontSizeGroup.Margin = new Padding(4, 0, 4, 0);
            this.lblFontSizeGroup.Name = "lblFontSizeGroup";
            this.lblFontSizeGroup.Size = new Size(165, 26);
            this.lblFontSizeGroup.TabIndex = 36;
            this.lblFontSizeGroup.Text = "Gruppe";
            this.label23.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label23.Location = new Point(19, 395);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(309, 23);
            this.label23.TabIndex = 36;
            this.label23.Text = "Node Abmessungen";
            this.label21.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label21.Location = new Point(381, 395);
            this.label21.Margin = new Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(272, 23);
            this.label21.TabIndex = 36;
            this.label21.Text = "Node Abstände";
            this.lblAlignment.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.lblAlignment.Location = new Point(1181, 395);
            this.lblAlignment.Margin = new Padding(4, 0, 4, 0);
            this.lblAlignment.Name = "lblAlignment";
            this.lblAlignment.Size = new Size(164, 23);
            this.lblAlignment.TabIndex = 36;
            this.lblAlignment.Text = "Ausrichtung";
            this.lblFontColor.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.lblFontColor.Location = new Point(1005, 395);
            this.lblFontColor.Margin = new Padding(4, 0, 4, 0);
            this.lblFontColor.Name = "lblFontColor";
            this.lblFontColor.Size = new Size(164, 23);
            this.lblFontColor.TabIndex = 36;
            this.lblFontColor.Text = "Schriftfarbe";
            this.label2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label2.Location = new Point(707, 395);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(272, 23);
            this.label2.TabIndex = 36;
            this.label2.Text = "Schriftgröße";
            this.lblFontSizeName.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblFontSizeName.Location = new Point(733, 533);
            this.lblFontSizeName.Margin = new Padding(4, 0, 4, 0);
            this.lblFontSizeName.Name = "lblFontSizeName";
            this.lblFontSizeName.Size = new Size(165, 26);
            this.lblFontSizeName.TabIndex = 36;
            this.lblFontSizeName.Text = "Node Name";
            this.lblVDistance.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblVDistance.Location = new Point(408, 463);
            this.lblVDistance.Margin = new Padding(4, 0, 4, 0);
            this.lblVDistance.Name = "lblVDistance";
            this.lblVDistance.Size = new Size(165, 26);
            this.lblVDistance.TabIndex = 36;
            this.lblVDistance.Text = "Vertikal";
            this.lblHDistance.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblHDistance.Location = new Point(408, 427);
            this.lblHDistance.Margin = new Padding(4, 0, 4, 0);
            this.lblHDistance.Name = "lblHDistance";
            this.lblHDistance.Size = new Size(165, 26);
            this.lblHDistance.TabIndex = 36;
            this.lblHDistance.Text = "Horizontal";
            this.lblWidthActivity.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblWidthActivity.Location = new Point(56, 462);
            this.lblWidthActivity.Margin = new Padding(4, 0, 4, 0);
            this.lblWidthActivity.Name = "lblWidthActivity";
            this.lblWidthActivity.Size = new Size(192, 26);
            this.lblWidthActivity.TabIndex = 36;
            this.lblWidthActivity.Text = "Breite Aktivitätsleiste";
            this.lblWidthNode.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblWidthNode.Location = new Point(56, 497);
            this.lblWidthNode.Margin = new Padding(4, 0, 4, 0);
            this.lblWidthNode.Name = "lblWidthNode";
            this.lblWidthNode.Size = new Size(192, 26);
            this.lblWidthNode.TabIndex = 36;
            this.lblWidthNode.Text = "Breite Node";
            this.lblWidthState.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblWidthState.Location = new Point(56, 533);
            this.lblWidthState.Margin = new Padding(4, 0, 4, 0);
            this.lblWidthState.Name = "lblWidthState";
            this.lblWidthState.Size = new Size(192, 26);
            this.lblWidthState.TabIndex = 36;
            this.lblWidthState.Text = "Breite Statusfeld";
            this.lblStateCount.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblStateCount.Location = new Point(56, 609);
            this.lblStateCount.Margin = new Padding(4, 0, 4, 0);
            this.lblStateCount.Name = "lblStateCount";
            this.lblStateCount.Size = new Size(192, 26);
            this.lblStateCount.TabIndex = 36;
            this.lblStateCount.Text = "Anzahl Statusfelder";
            this.lblGroup3.BackColor = Color.Black;
            this.lblGroup3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblGroup3.ForeColor = Color.LightGray;
            this.lblGroup3.Location = new Point(549, 137);
            this.lblGroup3.Margin = new Padding(4, 0, 4, 0);
            this.lblGroup3.Name = "lblGroup3";
            this.lblGroup3.Size = new Size(160, 49);
            this.lblGroup3.TabIndex = 36;
            this.lblGroup3.Text = "Gruppe 3";
            this.lblGroup3.TextAlign = ContentAlignment.MiddleLeft;
            this.lblGroup1.BackColor = Color.Black;
            this.lblGroup1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblGroup1.ForeColor = Color.LightGray;
            this.lblGroup1.Location = new Point(68, 137);
            this.lblGroup1.Margin = new Padding(4, 0, 4, 0);
            this.lblGroup1.Name = "lblGroup1";
            this.lblGroup1.Size = new Size(160, 49);
            this.lblGroup1.TabIndex = 36;
            this.lblGroup1.Text = "Gruppe 1";
            this.lblGroup1.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHeight.Font = new Font("Microsoft Sans Serif", 10f);
            this.lblHeight.Location = new Point(56, 426);
            this.lblHeight.Margin = new Padding(4, 0, 4, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new Size(192, 26);
            this.lblHeight.TabIndex = 36;
            this.lblHeight.Text = "Höhe";
            this.numNodeActivityWidth.BackColor = SystemColors.Info;
            this.numNodeActivityWidth.Location = new Point(248, 459);
            this.numNodeActivityWidth.Margin = new Padding(4);
            this.numNodeActivityWidth.Maximum = new Decimal(new int[]
            {
        20,
        0,
        0,
        0
            });
            this.numNodeActivityWidth.Minimum = new Decimal(new int[]
            {
        5,
        0,
        0,
        0
            });
            this.numNodeActivityWidth.Name = "numNodeActivityWidth";
            this.numNodeActivityWidth.Size = new Size(80, 26);
            this.numNodeActivityWidth.TabIndex = 35;
            this.numNodeActivityWidth.Value = new Decimal(new int[]
            {
        10,
        0,
        0,
        0
            });
            this.numNodeActivityWidth.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeActivityWidth.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeContainer.BackColor = SystemColors.Info;
            this.numFontSizeContainer.Location = new Point(899, 495);
            this.numFontSizeContainer.Margin = new Padding(4);
            this.numFontSizeContainer.Maximum = new Decimal(new int[]
            {
        20,
        0,
        0,
        0
            });
            this.numFontSizeContainer.Minimum = new Decimal(new int[]
            {
        6,
        0,
        0,
        0
            });
            this.numFontSizeContainer.Name = "numFontSizeContainer";
            this.numFontSizeContainer.Size = new Size(80, 26);
            this.numFontSizeContainer.TabIndex = 35;
            this.numFontSizeContainer.Value = new Decimal(new int[]
            {
        12,
        0,
        0,
        0
            });
            this.numFontSizeContainer.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeContainer.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeLOC.BackColor = SystemColors.Info;
            this.numFontSizeLOC.Location = new Point(899, 425);
            this.numFontSizeLOC.Margin = new Padding(4);
            this.numFontSizeLOC.Maximum = new Decimal(new int[]
            {
        20,
        0,
        0,
        0
            });
            this.numFontSizeLOC.Minimum = new Decimal(new int[]
            {
        6,
        0,
        0,
        0
            });
            this.numFontSizeLOC.Name = "numFontSizeLOC";
            this.numFontSizeLOC.Size = new Size(80, 26);
            this.numFontSizeLOC.TabIndex = 35;
            this.numFontSizeLOC.Value = new Decimal(new int[]
            {
        16,
        0,
        0,
        0
            });
            this.numFontSizeLOC.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeLOC.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeStat.BackColor = SystemColors.Info;
            this.numFontSizeStat.Location = new Point(899, 566);
            this.numFontSizeStat.Margin = new Padding(4);
            this.numFontSizeStat.Maximum = new Decimal(new int[]
            {
        20,
        0,
        0,
        0
            });
            this.numFontSizeStat.Minimum = new Decimal(new int[]
            {
        6,
        0,
        0,
        0
            });
            this.numFontSizeStat.Name = "numFontSizeStat";
            this.numFontSizeStat.Size = new Size(80, 26);
            this.numFontSizeStat.TabIndex = 35;
            this.numFontSizeStat.Value = new Decimal(new int[]
            {
        9,
        0,
        0,
        0
            });
            this.numFontSizeStat.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeStat.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeGRP.BackColor = SystemColors.Info;
            this.numFontSizeGRP.Location = new Point(899, 459);
            this.numFontSizeGRP.Margin = new Padding(4);
            this.numFontSizeGRP.Maximum = new Decimal(new int[]
            {
        20,
        0,
        0,
        0
            });
            this.numFontSizeGRP.Minimum = new Decimal(new int[]
            {
        6,
        0,
        0,
        0
            });
            this.numFontSizeGRP.Name = "numFontSizeGRP";
            this.numFontSizeGRP.Size = new Size(80, 26);
            this.numFontSizeGRP.TabIndex = 35;
            this.numFontSizeGRP.Value = new Decimal(new int[]
            {
        12,
        0,
        0,
        0
            });
            this.numFontSizeGRP.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSizeGRP.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSize.BackColor = SystemColors.Info;
            this.numFontSize.Location = new Point(899, 530);
            this.numFontSize.Margin = new Padding(4);
            this.numFontSize.Maximum = new Decimal(new int[]
            {
        20,
        0,
        0,
        0
            });
            this.numFontSize.Minimum = new Decimal(new int[]
            {
        6,
        0,
        0,
        0
            });
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new Size(80, 26);
            this.numFontSize.TabIndex = 35;
            this.numFontSize.Value = new Decimal(new int[]
            {
        9,
        0,
        0,
        0
            });
            this.numFontSize.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numFontSize.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeDistanceV.BackColor = SystemColors.Info;
            this.numNodeDistanceV.Location = new Point(573, 460);
            this.numNodeDistanceV.Margin = new Padding(4);
            this.numNodeDistanceV.Maximum = new Decimal(new int[]
            {
        40,
        0,
        0,
        0
            });
            this.numNodeDistanceV.Minimum = new Decimal(new int[]
            {
        8,
        0,
        0,
        0
            });
            this.numNodeDistanceV.Name = "numNodeDistanceV";
            this.numNodeDistanceV.Size = new Size(80, 26);
            this.numNodeDistanceV.TabIndex = 35;
            this.numNodeDistanceV.Value = new Decimal(new int[]
            {
        20,
        0,
        0,
        0
            });
            this.numNodeDistanceV.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeDistanceV.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeWidth.BackColor = SystemColors.Info;
            this.numNodeWidth.Location = new Point(248, 495);
            this.numNodeWidth.Margin = new Padding(4);
            this.numNodeWidth.Maximum = new Decimal(new int[]
            {
        210,
        0,
        0,
        0
            });
            this.numNodeWidth.Minimum = new Decimal(new int[]
            {
        60,
        0,
        0,
        0
            });
            this.numNodeWidth.Name = "numNodeWidth";
            this.numNodeWidth.Size = new Size(80, 26);
            this.numNodeWidth.TabIndex = 35;
            this.numNodeWidth.Value = new Decimal(new int[]
            {
        60,
        0,
        0,
        0
            });
            this.numNodeWidth.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeWidth.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeResult.BackColor = SystemColors.Info;
            this.numNodeResult.Location = new Point(248, 607);
            this.numNodeResult.Margin = new Padding(4);
            this.numNodeResult.Maximum = new Decimal(new int[]
            {
        4,
        0,
        0,
        0
            });
            this.numNodeResult.Minimum = new Decimal(new int[]
            {
        1,
        0,
        0,
        0
            });
            this.numNodeResult.Name = "numNodeResult";
            this.numNodeResult.Size = new Size(80, 26);
            this.numNodeResult.TabIndex = 35;
            this.numNodeResult.Value = new Decimal(new int[]
            {
        3,
        0,
        0,
        0
            });
            this.numNodeResult.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeResult.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeResultWidth.BackColor = SystemColors.Info;
            this.numNodeResultWidth.Location = new Point(248, 530);
            this.numNodeResultWidth.Margin = new Padding(4);
            this.numNodeResultWidth.Maximum = new Decimal(new int[]
            {
        68,
        0,
        0,
        0
            });
            this.numNodeResultWidth.Minimum = new Decimal(new int[]
            {
        34,
        0,
        0,
        0
            });
            this.numNodeResultWidth.Name = "numNodeResultWidth";
            this.numNodeResultWidth.Size = new Size(80, 26);
            this.numNodeResultWidth.TabIndex = 35;
            this.numNodeResultWidth.Value = new Decimal(new int[]
            {
        34,
        0,
        0,
        0
            });
            this.numNodeResultWidth.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeResultWidth.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeDistanceH.BackColor = SystemColors.Info;
            this.numNodeDistanceH.Location = new Point(573, 425);
            this.numNodeDistanceH.Margin = new Padding(4);
            this.numNodeDistanceH.Maximum = new Decimal(new int[]
            {
        40,
        0,
        0,
        0
            });
            this.numNodeDistanceH.Minimum = new Decimal(new int[]
            {
        10,
        0,
        0,
        0
            });
            this.numNodeDistanceH.Name = "numNodeDistanceH";
            this.numNodeDistanceH.Size = new Size(80, 26);
            this.numNodeDistanceH.TabIndex = 35;
            this.numNodeDistanceH.Value = new Decimal(new int[]
            {
        18,
        0,
        0,
        0
            });
            this.numNodeDistanceH.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeDistanceH.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeHeigth.BackColor = SystemColors.Info;
            this.numNodeHeigth.Location = new Point(248, 423);
            this.numNodeHeigth.Margin = new Padding(4);
            this.numNodeHeigth.Maximum = new Decimal(new int[]
            {
        80,
        0,
        0,
        0
            });
            this.numNodeHeigth.Minimum = new Decimal(new int[]
            {
        40,
        0,
        0,
        0
            });
            this.numNodeHeigth.Name = "numNodeHeigth";
            this.numNodeHeigth.Size = new Size(80, 26);
            this.numNodeHeigth.TabIndex = 35;
            this.numNodeHeigth.Value = new Decimal(new int[]
            {
        40,
        0,
        0,
        0
            });
            this.numNodeHeigth.ValueChanged += new EventHandler(this.numNodeHeigth_Validated);
            this.numNodeHeigth.Validated += new EventHandler(this.numNodeHeigth_Validated);
            this.cbNodeContainerStyle.AutoSize = true;
            this.cbNodeContainerStyle.Checked = true;
            this.cbNodeContainerStyle.CheckState = CheckState.Checked;
            this.cbNodeContainerStyle.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.cbNodeContainerStyle.Location = new Point(31, 679);
            this.cbNodeContainerStyle.Margin = new Padding(4);
            this.cbNodeContainerStyle.Name = "cbNodeContainerStyle";
            this.cbNodeContainerStyle.Size = new Size(263, 24);
            this.cbNodeContainerStyle.TabIndex = 34;
            this.cbNodeContainerStyle.Text = "Angepasster Nodecontainer";
            this.cbNodeContainerStyle.UseVisualStyleBackColor = true;
            this.cbNodeContainerStyle.Click += new EventHandler(this.cbNodeContainerStyle_Click);
            this.cbDynStateField.AutoSize = true;
            this.cbDynStateField.Checked = true;
            this.cbDynStateField.CheckState = CheckState.Checked;
            this.cbDynStateField.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.cbDynStateField.Location = new Point(31, 646);
            this.cbDynStateField.Margin = new Padding(4);
            this.cbDynStateField.Name = "cbDynStateField";
            this.cbDynStateField.Size = new Size(294, 24);
            this.cbDynStateField.TabIndex = 34;
            this.cbDynStateField.Text = "Dynamisches Statusfeld rechts";
            this.cbDynStateField.UseVisualStyleBackColor = true;
            this.cbDynStateField.Click += new EventHandler(this.numNodeHeigth_Validated);
            this.cbStateFields.AutoSize = true;
            this.cbStateFields.Checked = true;
            this.cbStateFields.CheckState = CheckState.Checked;
            this.cbStateFields.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.cbStateFields.Location = new Point(29, 575);
            this.cbStateFields.Margin = new Padding(4);
            this.cbStateFields.Name = "cbStateFields";
            this.cbStateFields.Size = new Size(267, 24);
            this.cbStateFields.TabIndex = 34;
            this.cbStateFields.Text = "Statusfelder in zweiter Zeile";
            this.cbStateFields.UseVisualStyleBackColor = true;
            this.cbStateFields.Click += new EventHandler(this.numNodeHeigth_Validated);
            this.cbStateFields.Validated += new EventHandler(this.cbStateFields_Validated);
            this.cbFirstLineOnlyGroups.AutoSize = true;
            this.cbFirstLineOnlyGroups.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.cbFirstLineOnlyGroups.Location = new Point(384, 698);
            this.cbFirstLineOnlyGroups.Margin = new Padding(4);
            this.cbFirstLineOnlyGroups.Name = "cbFirstLineOnlyGroups";
            this.cbFirstLineOnlyGroups.Size = new Size(523, 24);
            this.cbFirstLineOnlyGroups.TabIndex = 34;
            this.cbFirstLineOnlyGroups.Text = "Nur Gruppenbezeichnungen in der obersten Zeile anzeigen";
            this.cbFirstLineOnlyGroups.UseVisualStyleBackColor = true;
            this.cbFirstLineOnlyGroups.Click += new EventHandler(this.numNodeHeigth_Validated);
            this.lblAlignNodeGroup.BackColor = Color.Transparent;
            this.lblAlignNodeGroup.BorderStyle = BorderStyle.FixedSingle;
            this.lblAlignNodeGroup.Cursor = Cursors.Hand;
            this.lblAlignNodeGroup.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.lblAlignNodeGroup.Location = new Point(1209, 458);
            this.lblAlignNodeGroup.Margin = new Padding(4);
            this.lblAlignNodeGroup.Name = "lblAlignNodeGroup";
            this.lblAlignNodeGroup.Size = new Size(94, 28);
            this.lblAlignNodeGroup.TabIndex = 23;
            this.lblAlignNodeGroup.Text = "Links";
            this.lblAlignNodeGroup.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAlignNodeGroup.Click += new EventHandler(this.evtSetAlignment_Click);
            this.lblFCColNodeGroup.BackColor = Color.Black;
            this.lblFCColNodeGroup.Cursor = Cursors.Hand;
            this.lblFCColNodeGroup.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblFCColNodeGroup.ForeColor = Color.White;
            this.lblFCColNodeGroup.Location = new Point(1037, 459);
            this.lblFCColNodeGroup.Margin = new Padding(4);
            this.lblFCColNodeGroup.Name = "lblFCColNodeGroup";
            this.lblFCColNodeGroup.Size = new Size(123, 28);
            this.lblFCColNodeGroup.TabIndex = 23;
            this.lblFCColNodeGroup.Text = "Gruppe";
            this.lblFCColNodeGroup.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFCColNodeGroup.Click += new EventHandler(this.evtSetColor_Click);
            this.lblAlignNodeContainer.BackColor = Color.Transparent;
            this.lblAlignNodeContainer.BorderStyle = BorderStyle.FixedSingle;
            this.lblAlignNodeContainer.Cursor = Cursors.Hand;
            this.lblAlignNodeContainer.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.lblAlignNodeContainer.Location = new Point(1209, 494);
            this.lblAlignNodeContainer.Margin = new Padding(4);
            this.lblAlignNodeContainer.Name = "lblAlignNodeContainer";
            this.lblAlignNodeContainer.Size = new Size(94, 28);
            this.lblAlignNodeContainer.TabIndex = 22;
            this.lblAlignNodeContainer.Text = "Mitte";
            this.lblAlignNodeContainer.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAlignNodeContainer.Click += new EventHandler(this.evtSetAlignment_Click);
            this.lblFCColNodeContainer.BackColor = Color.Black;
            this.lblFCColNodeContainer.Cursor = Cursors.Hand;
            this.lblFCColNodeContainer.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblFCColNodeContainer.ForeColor = Color.White;
            this.lblFCColNodeContainer.Location = new Point(1037, 495);
            this.lblFCColNodeContainer.Margin = new Padding(4);
            this.lblFCColNodeContainer.Name = "lblFCColNodeContainer";
            this.lblFCColNodeContainer.Size = new Size(123, 28);
            this.lblFCColNodeContainer.TabIndex = 22;
            this.lblFCColNodeContainer.Text = "Container";
            this.lblFCColNodeContainer.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFCColNodeContainer.Click += new EventHandler(this.evtSetColor_Click);
            this.lblAlignNodeLocation.BackColor = Color.Transparent;
            this.lblAlignNodeLocation.BorderStyle = BorderStyle.FixedSingle;
            this.lblAlignNodeLocation.Cursor = Cursors.Hand;
            this.lblAlignNodeLocation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.lblAlignNodeLocation.Location = new Point(1209, 423);
            this.lblAlignNodeLocation.Margin = new Padding(4);
            this.lblAlignNodeLocation.Name = "lblAlignNodeLocation";
            this.lblAlignNodeLocation.Size = new Size(94, 28);
            this.lblAlignNodeLocation.TabIndex = 22;
            this.lblAlignNodeLocation.Text = "Links";
            this.lblAlignNodeLocation.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAlignNodeLocation.Click += new EventHandler(this.evtSetAlignment_Click);
            this.lblFCColNodeLocation.BackColor = Color.Black;
            this.lblFCColNodeLocation.Cursor = Cursors.Hand;
            this.lblFCColNodeLocation.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblFCColNodeLocation.ForeColor = Color.White;
            this.lblFCColNodeLocation.Location = new Point(1037, 425);
            this.lblFCColNodeLocation.Margin = new Padding(4);
            this.lblFCColNodeLocation.Name = "lblFCColNodeLocation";
            this.lblFCColNodeLocation.Size = new Size(123, 28);
            this.lblFCColNodeLocation.TabIndex = 22;
            this.lblFCColNodeLocation.Text = "Standort";
            this.lblFCColNodeLocation.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFCColNodeLocation.Click += new EventHandler(this.evtSetColor_Click);
            this.lblColContainerBackground.BackColor = Color.Black;
            this.lblColContainerBackground.Cursor = Cursors.Hand;
            this.lblColContainerBackground.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblColContainerBackground.ForeColor = Color.White;
            this.lblColContainerBackground.Location = new Point(1149, 188);
            this.lblColContainerBackground.Margin = new Padding(4);
            this.lblColContainerBackground.Name = "lblColContainerBackground";
            this.lblColContainerBackground.Size = new Size(140, 55);
            this.lblColContainerBackground.TabIndex = 21;
            this.lblColContainerBackground.Text = "Container Background";
            this.lblColContainerBackground.TextAlign = ContentAlignment.MiddleCenter;
            this.lblColContainerBackground.Click += new EventHandler(this.evtSetColor_Click);
            this.label48.AutoSize = true;
            this.label48.Font = new Font("Microsoft Sans Serif", 10f);
            this.label48.Location = new Point(407, 641);
            this.label48.Margin = new Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new Size(261, 40);
            this.label48.TabIndex = 32;
            this.label48.Text = "Für Schnelleinstellung einfach auf\r\nnebenstehende Node klicken!";
            this.label47.AutoSize = true;
            this.label47.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label47.Location = new Point(380, 609);
            this.label47.Margin = new Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new Size(168, 20);
            this.label47.TabIndex = 32;
            this.label47.Text = "Schnelleinstellung:";
            this.lblAlignNodeName.BackColor = Color.Transparent;
            this.lblAlignNodeName.BorderStyle = BorderStyle.FixedSingle;
            this.lblAlignNodeName.Cursor = Cursors.Hand;
            this.lblAlignNodeName.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.lblAlignNodeName.Location = new Point(1209, 529);
            this.lblAlignNodeName.Margin = new Padding(4);
            this.lblAlignNodeName.Name = "lblAlignNodeName";
            this.lblAlignNodeName.Size = new Size(94, 28);
            this.lblAlignNodeName.TabIndex = 33;
            this.lblAlignNodeName.Text = "Mitte";
            this.lblAlignNodeName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAlignNodeName.Click += new EventHandler(this.evtSetAlignment_Click);
            this.lblFCColNodeName.BackColor = SystemColors.ActiveCaption;
            this.lblFCColNodeName.BorderStyle = BorderStyle.FixedSingle;
            this.lblFCColNodeName.Cursor = Cursors.Hand;
            this.lblFCColNodeName.Font = new Font("Microsoft Sans Serif", 12f);
            this.lblFCColNodeName.ForeColor = Color.Black;
            this.lblFCColNodeName.Location = new Point(1037, 530);
            this.lblFCColNodeName.Margin = new Padding(4);
            this.lblFCColNodeName.Name = "lblFCColNodeName";
            this.lblFCColNodeName.Size = new Size(122, 28);
            this.lblFCColNodeName.TabIndex = 33;
            this.lblFCColNodeName.Text = "SRV123";
            this.lblFCColNodeName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblFCColNodeName.Click += new EventHandler(this.evtSetColor_Click);
            this.panelContainer.BackColor = SystemColors.ActiveCaption;
            this.panelContainer.BorderStyle = BorderStyle.FixedSingle;
            this.panelContainer.Controls.Add(this.lblActivity);
            this.panelContainer.Controls.Add(this.lblContainerAktiv);
            this.panelContainer.Controls.Add(this.lblContainerCount);
            this.panelContainer.Controls.Add(this.lblNodeCaption);
            this.panelContainer.Controls.Add(this.panNode3);
            this.panelContainer.Controls.Add(this.panNode4);
            this.panelContainer.Location = new Point(312, 121);
            this.panelContainer.Margin = new Padding(4);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new Size(202, 196);
            this.panelContainer.TabIndex = 37;
            this.panelContainer.Resize += new EventHandler(this.panelContainer_Resize);
            this.lblActivity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblActivity.BackColor = Color.Red;
            this.lblActivity.BorderStyle = BorderStyle.FixedSingle;
            this.lblActivity.Font = new Font("Microsoft Sans Serif", 6.75f);
            this.lblActivity.Location = new Point(0, -1);
            this.lblActivity.Margin = new Padding(4, 0, 4, 0);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new Size(14, 196);
            this.lblActivity.TabIndex = 6;
            this.lblActivity.Text = "BSY";
            this.lblContainerAktiv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblContainerAktiv.BorderStyle = BorderStyle.FixedSingle;
            this.lblContainerAktiv.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblContainerAktiv.Location = new Point(11, 30);
            this.lblContainerAktiv.Margin = new Padding(4, 0, 4, 0);
            this.lblContainerAktiv.Name = "lblContainerAktiv";
            this.lblContainerAktiv.Padding = new Padding(0, 1, 0, 0);
            this.lblContainerAktiv.Size = new Size(190, 24);
            this.lblContainerAktiv.TabIndex = 5;
            this.lblContainerAktiv.Text = "Aktiv: 0 / 2";
            this.lblContainerAktiv.TextAlign = ContentAlignment.MiddleLeft;
            this.lblContainerCount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblContainerCount.BorderStyle = BorderStyle.FixedSingle;
            this.lblContainerCount.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblContainerCount.Location = new Point(11, 49);
            this.lblContainerCount.Margin = new Padding(4, 0, 4, 0);
            this.lblContainerCount.Name = "lblContainerCount";
            this.lblContainerCount.Padding = new Padding(0, 1, 0, 0);
            this.lblContainerCount.Size = new Size(190, 24);
            this.lblContainerCount.TabIndex = 3;
            this.lblContainerCount.Text = "Anzahl: 2";
            this.lblContainerCount.TextAlign = ContentAlignment.MiddleLeft;
            this.lblContainerCount.Visible = false;
            this.lblNodeCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblNodeCaption.BackColor = SystemColors.ActiveCaption;
            this.lblNodeCaption.Font = new Font("Microsoft Sans Serif", 12f);
            this.lblNodeCaption.Location = new Point(16, 1);
            this.lblNodeCaption.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeCaption.Name = "lblNodeCaption";
            this.lblNodeCaption.Size = new Size(185, 26);
            this.lblNodeCaption.TabIndex = 2;
            this.lblNodeCaption.Text = "Container";
            this.lblNodeCaption.TextAlign = ContentAlignment.MiddleCenter;
            this.panNode3.BackColor = SystemColors.ActiveCaption;
            this.panNode3.BorderStyle = BorderStyle.FixedSingle;
            this.panNode3.Controls.Add(this.lblDynResult3);
            this.panNode3.Controls.Add(this.lblNodeResult43);
            this.panNode3.Controls.Add(this.lblNodeActiviy3);
            this.panNode3.Controls.Add(this.lblNodeResult13);
            this.panNode3.Controls.Add(this.lblNodeResult23);
            this.panNode3.Controls.Add(this.lblNodeResult33);
            this.panNode3.Controls.Add(this.lblNodeName3);
            this.panNode3.Location = new Point(-1, 74);
            this.panNode3.Margin = new Padding(4);
            this.panNode3.Name = "panNode3";
            this.panNode3.Size = new Size(202, 49);
            this.panNode3.TabIndex = 37;
            this.lblDynResult3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblDynResult3.BackColor = SystemColors.ActiveCaption;
            this.lblDynResult3.BorderStyle = BorderStyle.FixedSingle;
            this.lblDynResult3.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblDynResult3.Location = new Point(152, -1);
            this.lblDynResult3.Margin = new Padding(4, 0, 4, 0);
            this.lblDynResult3.Name = "lblDynResult3";
            this.lblDynResult3.Padding = new Padding(0, 1, 0, 0);
            this.lblDynResult3.Size = new Size(49, 49);
            this.lblDynResult3.TabIndex = 8;
            this.lblDynResult3.Text = "-P-";
            this.lblDynResult3.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult43.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblNodeResult43.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult43.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult43.Location = new Point(97, 11);
            this.lblNodeResult43.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult43.Name = "lblNodeResult43";
            this.lblNodeResult43.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult43.Size = new Size(49, 24);
            this.lblNodeResult43.TabIndex = 7;
            this.lblNodeResult43.Text = "-P-";
            this.lblNodeResult43.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeActiviy3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeActiviy3.BackColor = Color.Red;
            this.lblNodeActiviy3.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeActiviy3.Font = new Font("Microsoft Sans Serif", 6.75f);
            this.lblNodeActiviy3.Location = new Point(-1, -1);
            this.lblNodeActiviy3.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeActiviy3.Name = "lblNodeActiviy3";
            this.lblNodeActiviy3.Size = new Size(14, 49);
            this.lblNodeActiviy3.TabIndex = 6;
            this.lblNodeActiviy3.Text = "BSY";
            this.lblNodeResult13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeResult13.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult13.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult13.Location = new Point(12, 23);
            this.lblNodeResult13.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult13.Name = "lblNodeResult13";
            this.lblNodeResult13.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult13.Size = new Size(49, 24);
            this.lblNodeResult13.TabIndex = 5;
            this.lblNodeResult13.Text = "-D-";
            this.lblNodeResult13.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult23.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeResult23.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult23.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult23.Location = new Point(60, 23);
            this.lblNodeResult23.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult23.Name = "lblNodeResult23";
            this.lblNodeResult23.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult23.Size = new Size(49, 24);
            this.lblNodeResult23.TabIndex = 4;
            this.lblNodeResult23.Text = "-S-";
            this.lblNodeResult23.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult33.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeResult33.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult33.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult33.Location = new Point(108, 23);
            this.lblNodeResult33.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult33.Name = "lblNodeResult33";
            this.lblNodeResult33.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult33.Size = new Size(49, 24);
            this.lblNodeResult33.TabIndex = 3;
            this.lblNodeResult33.Text = "-E-";
            this.lblNodeResult33.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeName3.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeName3.Location = new Point(16, -2);
            this.lblNodeName3.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeName3.Name = "lblNodeName3";
            this.lblNodeName3.Size = new Size(141, 25);
            this.lblNodeName3.TabIndex = 2;
            this.lblNodeName3.Text = "NodeName";
            this.lblNodeName3.TextAlign = ContentAlignment.MiddleCenter;
            this.panNode4.BackColor = SystemColors.ActiveCaption;
            this.panNode4.BorderStyle = BorderStyle.FixedSingle;
            this.panNode4.Controls.Add(this.lblDynResult4);
            this.panNode4.Controls.Add(this.lblNodeResult44);
            this.panNode4.Controls.Add(this.lblNodeActiviy4);
            this.panNode4.Controls.Add(this.lblNodeResult14);
            this.panNode4.Controls.Add(this.lblNodeResult24);
            this.panNode4.Controls.Add(this.lblNodeResult34);
            this.panNode4.Controls.Add(this.lblNodeName4);
            this.panNode4.Location = new Point(-1, 146);
            this.panNode4.Margin = new Padding(4);
            this.panNode4.Name = "panNode4";
            this.panNode4.Size = new Size(202, 49);
            this.panNode4.TabIndex = 37;
            this.lblDynResult4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblDynResult4.BackColor = SystemColors.ActiveCaption;
            this.lblDynResult4.BorderStyle = BorderStyle.FixedSingle;
            this.lblDynResult4.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblDynResult4.Location = new Point(152, -1);
            this.lblDynResult4.Margin = new Padding(4, 0, 4, 0);
            this.lblDynResult4.Name = "lblDynResult4";
            this.lblDynResult4.Padding = new Padding(0, 1, 0, 0);
            this.lblDynResult4.Size = new Size(49, 49);
            this.lblDynResult4.TabIndex = 8;
            this.lblDynResult4.Text = "-P-";
            this.lblDynResult4.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult44.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblNodeResult44.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult44.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult44.Location = new Point(97, 11);
            this.lblNodeResult44.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult44.Name = "lblNodeResult44";
            this.lblNodeResult44.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult44.Size = new Size(49, 24);
            this.lblNodeResult44.TabIndex = 7;
            this.lblNodeResult44.Text = "-P-";
            this.lblNodeResult44.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeActiviy4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeActiviy4.BackColor = Color.Red;
            this.lblNodeActiviy4.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeActiviy4.Font = new Font("Microsoft Sans Serif", 6.75f);
            this.lblNodeActiviy4.Location = new Point(-1, -1);
            this.lblNodeActiviy4.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeActiviy4.Name = "lblNodeActiviy4";
            this.lblNodeActiviy4.Size = new Size(14, 49);
            this.lblNodeActiviy4.TabIndex = 6;
            this.lblNodeActiviy4.Text = "BSY";
            this.lblNodeResult14.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeResult14.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult14.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult14.Location = new Point(12, 23);
            this.lblNodeResult14.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult14.Name = "lblNodeResult14";
            this.lblNodeResult14.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult14.Size = new Size(49, 24);
            this.lblNodeResult14.TabIndex = 5;
            this.lblNodeResult14.Text = "-D-";
            this.lblNodeResult14.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult24.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeResult24.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult24.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult24.Location = new Point(60, 23);
            this.lblNodeResult24.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult24.Name = "lblNodeResult24";
            this.lblNodeResult24.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult24.Size = new Size(49, 24);
            this.lblNodeResult24.TabIndex = 4;
            this.lblNodeResult24.Text = "-S-";
            this.lblNodeResult24.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeResult34.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNodeResult34.BorderStyle = BorderStyle.FixedSingle;
            this.lblNodeResult34.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeResult34.Location = new Point(108, 23);
            this.lblNodeResult34.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeResult34.Name = "lblNodeResult34";
            this.lblNodeResult34.Padding = new Padding(0, 1, 0, 0);
            this.lblNodeResult34.Size = new Size(49, 24);
            this.lblNodeResult34.TabIndex = 3;
            this.lblNodeResult34.Text = "-E-";
            this.lblNodeResult34.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNodeName4.Font = new Font("Microsoft Sans Serif", 9f);
            this.lblNodeName4.Location = new Point(16, -2);
            this.lblNodeName4.Margin = new Padding(4, 0, 4, 0);
            this.lblNodeName4.Name = "lblNodeName4";
            this.lblNodeName4.Size = new Size(141, 25);
            this.lblNodeName4.TabIndex = 2;
            this.lblNodeName4.Text = "NodeName";
            this.lblNodeName4.TextAlign = ContentAlignment.MiddleCenter;
            this.tabDetect.AutoScroll = true;
            this.tabDetect.Controls.Add(this.lblAuthError);
            this.tabDetect.Controls.Add(this.panel6);
            this.tabDetect.Controls.Add(this.panel5);
            this.tabDetect.Controls.Add(this.dtScanTime);
            this.tabDetect.Controls.Add(this.dgvNET);
            this.tabDetect.Controls.Add(this.dgvDNS);
            this.tabDetect.Controls.Add(this.dgvAD);
            this.tabDetect.Controls.Add(this.btnAddNetfilterNET);
            this.tabDetect.Controls.Add(this.btnAddNetfilterDNS);
            this.tabDetect.Controls.Add(this.btnAddNetfilterAD);
            this.tabDetect.Controls.Add(this.txtDNS1);
            this.tabDetect.Controls.Add(this.label16);
            this.tabDetect.Controls.Add(this.label17);
            this.tabDetect.Controls.Add(this.lblLDAPFilter);
            this.tabDetect.Controls.Add(this.label3);
            this.tabDetect.Controls.Add(this.label5);
            this.tabDetect.Controls.Add(this.label6);
            this.tabDetect.Controls.Add(this.lblDNS1);
            this.tabDetect.Controls.Add(this.label56);
            this.tabDetect.Controls.Add(this.lblScanNET);
            this.tabDetect.Controls.Add(this.lblAutoScan);
            this.tabDetect.Controls.Add(this.lblScanDNS);
            this.tabDetect.Controls.Add(this.lblAutoDNS);
            this.tabDetect.Controls.Add(this.lblScanAD);
            this.tabDetect.Font = new Font("Microsoft Sans Serif", 10f);
            this.tabDetect.Location = new Point(4, 39);
            this.tabDetect.Margin = new Padding(4);
            this.tabDetect.Name = "tabDetect";
            this.tabDetect.Padding = new Padding(4);
            this.tabDetect.Size = new Size(1344, 955);
            this.tabDetect.TabIndex = 4;
            this.tabDetect.Text = "Netzwerk Scan";
            this.tabDetect.UseVisualStyleBackColor = true;
            this.lblAuthError.BackColor = Color.FromArgb(255, 192, 192);
            this.lblAuthError.BorderStyle = BorderStyle.FixedSingle;
            this.lblAuthError.FlatStyle = FlatStyle.Flat;
            this.lblAuthError.Font = new Font("Microsoft Sans Serif", 11f);
            this.lblAuthError.Location = new Point(57, 406);
            this.lblAuthError.Margin = new Padding(4, 0, 4, 0);
            this.lblAuthError.Name = "lblAuthError";
            this.lblAuthError.Size = new Size(1267, 27);
            this.lblAuthError.TabIndex = 180;
            this.lblAuthError.Text = "Die Anmeldeinformationen für den Standardbenutzer sind ungültig, oder das Benutzerkonto ist gesperrt!";
            this.lblAuthError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAuthError.Visible = false;
            this.panel6.BackColor = Color.WhiteSmoke;
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label14);
            this.panel6.Controls.Add(this.lblUpdateLocation);
            this.panel6.Controls.Add(this.label8);
        }
    }
}
