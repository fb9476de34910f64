/*
 * Sets position, size, font, text and click handlers for the settings form's controls.
 */
namespace NodeWatch
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    public partial class FormBasisConfig : Form
    {
        private void InitializeComponentPart3()
        {
            cbLogging.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbLogging.Location = new Point(43, 777);
            cbLogging.Margin = new Padding(4);
            cbLogging.Name = "cbLogging";
            cbLogging.Size = new Size(330, 24);
            cbLogging.TabIndex = 70;
            cbLogging.Text = "Ergebnisse dauerhaft protokollieren";
            cbLogging.UseVisualStyleBackColor = true;
            // 
            // cbAUtoStartWatchForm
            // 
            cbAUtoStartWatchForm.AutoSize = true;
            cbAUtoStartWatchForm.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbAUtoStartWatchForm.Location = new Point(43, 842);
            cbAUtoStartWatchForm.Margin = new Padding(4);
            cbAUtoStartWatchForm.Name = "cbAUtoStartWatchForm";
            cbAUtoStartWatchForm.Size = new Size(604, 24);
            cbAUtoStartWatchForm.TabIndex = 70;
            cbAUtoStartWatchForm.Text = "Bei Start der Anwendung sofort in \"Überwachung  starten\" wechseln";
            cbAUtoStartWatchForm.UseVisualStyleBackColor = true;
            // 
            // cbAutoStart
            // 
            cbAutoStart.AutoSize = true;
            cbAutoStart.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbAutoStart.Location = new Point(43, 809);
            cbAutoStart.Margin = new Padding(4);
            cbAutoStart.Name = "cbAutoStart";
            cbAutoStart.Size = new Size(317, 24);
            cbAutoStart.TabIndex = 70;
            cbAutoStart.Text = "Automatischer Start des Prüflaufs";
            cbAutoStart.UseVisualStyleBackColor = true;
            // 
            // cbAuth
            // 
            cbAuth.BackColor = SystemColors.Info;
            cbAuth.DisplayMember = "AuthId";
            cbAuth.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbAuth.FormattingEnabled = true;
            cbAuth.Location = new Point(480, 28);
            cbAuth.Margin = new Padding(4);
            cbAuth.Name = "cbAuth";
            cbAuth.Size = new Size(273, 28);
            cbAuth.TabIndex = 3;
            cbAuth.ValueMember = "AuthId";
            // 
            // cbAppErrorLog
            // 
            cbAppErrorLog.AutoSize = true;
            cbAppErrorLog.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbAppErrorLog.Location = new Point(43, 743);
            cbAppErrorLog.Margin = new Padding(4);
            cbAppErrorLog.Name = "cbAppErrorLog";
            cbAppErrorLog.Size = new Size(304, 24);
            cbAppErrorLog.TabIndex = 70;
            cbAppErrorLog.Text = "Anwendungsfehler protokollieren";
            cbAppErrorLog.UseVisualStyleBackColor = true;
            cbAppErrorLog.Visible = false;
            // 
            // lblAuth
            // 
            lblAuth.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAuth.Location = new Point(12, 33);
            lblAuth.Margin = new Padding(4, 0, 4, 0);
            lblAuth.Name = "lblAuth";
            lblAuth.Size = new Size(468, 23);
            lblAuth.TabIndex = 4;
            lblAuth.Text = "Anmeldeinformationen für Standardauthentifizierung:";
            //
            // label20
            //
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.Location = new Point(781, 746);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new Size(57, 20);
            label20.TabIndex = 26;
            label20.Text = "Quelle";
            label20.Visible = false;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.Location = new Point(436, 745);
            label19.Margin = new Padding(4, 0, 4, 0);
            label19.Name = "label19";
            label19.Size = new Size(149, 20);
            label19.TabIndex = 26;
            label19.Text = "EventLog Protokoll";
            label19.Visible = false;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = SystemColors.ControlLightLight;
            tabPage2.BorderStyle = BorderStyle.FixedSingle;
            tabPage2.Controls.Add(btnSetRoot);
            tabPage2.Controls.Add(txtRootDN);
            tabPage2.Controls.Add(txtADInitialPassword);
            tabPage2.Controls.Add(numADSaveTime);
            tabPage2.Controls.Add(cbAuthAD);
            tabPage2.Controls.Add(lblADSaveTime);
            tabPage2.Controls.Add(lblADUSer);
            tabPage2.Controls.Add(panel1);
            tabPage2.Controls.Add(lblFaktorADGroup);
            tabPage2.Controls.Add(lblFaktorAD);
            tabPage2.Controls.Add(lblRootDN);
            tabPage2.Controls.Add(lblInitialPassword);
            tabPage2.Controls.Add(cbADGroupMember);
            tabPage2.Controls.Add(pictureBox10);
            tabPage2.Controls.Add(lblADGroupIntervall);
            tabPage2.Controls.Add(lblSaveTime);
            tabPage2.Controls.Add(lblADIntervall);
            tabPage2.Controls.Add(cbWatchIntervallAD);
            tabPage2.Controls.Add(cbWatchIntervallADGroups);
            tabPage2.Controls.Add(cbMobileDevice);
            tabPage2.Controls.Add(pictureBox12);
            tabPage2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabPage2.ImageIndex = 1;
            tabPage2.Location = new Point(4, 39);
            tabPage2.Margin = new Padding(4);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(4);
            tabPage2.Size = new Size(1344, 955);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Active Directory";
            // 
            // btnSetRoot
            // 
            btnSetRoot.Location = new Point(1259, 13);
            btnSetRoot.Name = "btnSetRoot";
            btnSetRoot.Size = new Size(75, 28);
            btnSetRoot.TabIndex = 134;
            btnSetRoot.Text = "Root";
            btnSetRoot.UseVisualStyleBackColor = true;
            btnSetRoot.Click += btnSetRoot_Click;
            // 
            // txtRootDN
            // 
            txtRootDN.BackColor = SystemColors.Info;
            txtRootDN.Location = new Point(481, 14);
            txtRootDN.Margin = new Padding(4);
            txtRootDN.MaxLength = 255;
            txtRootDN.Name = "txtRootDN";
            txtRootDN.Size = new Size(778, 26);
            txtRootDN.TabIndex = 133;
            // 
            // txtADInitialPassword
            // 
            txtADInitialPassword.BackColor = SystemColors.Info;
            txtADInitialPassword.Location = new Point(480, 80);
            txtADInitialPassword.Margin = new Padding(4);
            txtADInitialPassword.MaxLength = 16;
            txtADInitialPassword.Name = "txtADInitialPassword";
            txtADInitialPassword.Size = new Size(273, 26);
            txtADInitialPassword.TabIndex = 133;
            txtADInitialPassword.Text = "Initial Passwort";
            // 
            // numADSaveTime
            // 
            numADSaveTime.Location = new Point(536, 905);
            numADSaveTime.Margin = new Padding(4);
            numADSaveTime.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numADSaveTime.Name = "numADSaveTime";
            numADSaveTime.Size = new Size(63, 26);
            numADSaveTime.TabIndex = 103;
            numADSaveTime.TextAlign = HorizontalAlignment.Center;
            numADSaveTime.Value = new decimal(new int[] { 2, 0, 0, 0 });
            numADSaveTime.Visible = false;
            // 
            // cbAuthAD
            // 
            cbAuthAD.BackColor = SystemColors.Info;
            cbAuthAD.DisplayMember = "Name";
            cbAuthAD.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cbAuthAD.FormattingEnabled = true;
            cbAuthAD.Location = new Point(480, 47);
            cbAuthAD.Margin = new Padding(4);
            cbAuthAD.Name = "cbAuthAD";
            cbAuthAD.Size = new Size(273, 28);
            cbAuthAD.TabIndex = 116;
            cbAuthAD.ValueMember = "AuthId";
            // 
            // lblADSaveTime
            // 
            lblADSaveTime.AutoSize = true;
            lblADSaveTime.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblADSaveTime.Location = new Point(13, 907);
            lblADSaveTime.Margin = new Padding(4, 0, 4, 0);
            lblADSaveTime.Name = "lblADSaveTime";
            lblADSaveTime.Size = new Size(367, 20);
            lblADSaveTime.TabIndex = 117;
            lblADSaveTime.Text = "Sicherheitszeit für Objektaktualisierungen:";
            lblADSaveTime.Visible = false;
            // 
            // lblADUSer
            // 
            lblADUSer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblADUSer.Location = new Point(12, 53);
            lblADUSer.Margin = new Padding(4, 0, 4, 0);
            lblADUSer.Name = "lblADUSer";
            lblADUSer.Size = new Size(468, 25);
            lblADUSer.TabIndex = 117;
            lblADUSer.Text = "Anmeldeinformationen für ActiveDirectory Zugriffe:";
            // 
            // lblFaktorADGroup
            // 
            lblFaktorADGroup.AutoSize = true;
            lblFaktorADGroup.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFaktorADGroup.Location = new Point(429, 846);
            lblFaktorADGroup.Margin = new Padding(4, 0, 4, 0);
            lblFaktorADGroup.Name = "lblFaktorADGroup";
            lblFaktorADGroup.Size = new Size(106, 20);
            lblFaktorADGroup.TabIndex = 129;
            lblFaktorADGroup.Text = "X mal täglich";
            // 
            // lblFaktorAD
            // 
            lblFaktorAD.AutoSize = true;
            lblFaktorAD.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFaktorAD.Location = new Point(1153, 51);
            lblFaktorAD.Margin = new Padding(4, 0, 4, 0);
            lblFaktorAD.Name = "lblFaktorAD";
            lblFaktorAD.Size = new Size(106, 20);
            lblFaktorAD.TabIndex = 129;
            lblFaktorAD.Text = "X mal täglich";
            // 
            // lblRootDN
            // 
            lblRootDN.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRootDN.Location = new Point(13, 18);
            lblRootDN.Margin = new Padding(4, 0, 4, 0);
            lblRootDN.Name = "lblRootDN";
            lblRootDN.Size = new Size(468, 25);
            lblRootDN.TabIndex = 26;
            lblRootDN.Text = "Root DN ab der die AD-Einträge überwacht werden sollen:";
            //
            // lblInitialPassword
            //
            lblInitialPassword.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblInitialPassword.Location = new Point(12, 84);
            lblInitialPassword.Margin = new Padding(4, 0, 4, 0);
            lblInitialPassword.Name = "lblInitialPassword";
            lblInitialPassword.Size = new Size(468, 25);
            lblInitialPassword.TabIndex = 26;
            lblInitialPassword.Text = "Initial Password für Passwort Reset:";
            // 
            // lblSaveTime
            // 
            lblSaveTime.AutoSize = true;
            lblSaveTime.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSaveTime.Location = new Point(607, 907);
            lblSaveTime.Margin = new Padding(4, 0, 4, 0);
            lblSaveTime.Name = "lblSaveTime";
            lblSaveTime.Size = new Size(187, 20);
            lblSaveTime.TabIndex = 109;
            lblSaveTime.Text = "Stunden (999 = AUS)";
            lblSaveTime.Visible = false;
            // 
            // tabPage4
            // 
            tabPage4.BorderStyle = BorderStyle.FixedSingle;
            tabPage4.Controls.Add(pictureBox11);
            tabPage4.Controls.Add(cbWatchIntervallSQLServer);
            tabPage4.Controls.Add(lblSQLIntervall);
            tabPage4.Controls.Add(cbSQLServer);
            tabPage4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabPage4.ImageIndex = 2;
            tabPage4.Location = new Point(4, 39);
            tabPage4.Margin = new Padding(4);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(1344, 955);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "SQL Server";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // lblURL3
            // 
            lblURL3.BorderStyle = BorderStyle.FixedSingle;
            lblURL3.Controls.Add(lblURL5);
            lblURL3.Controls.Add(lblURL4);
            lblURL3.Controls.Add(label54);
            lblURL3.Controls.Add(lblURL2);
            lblURL3.Controls.Add(lblURL1);
            lblURL3.Controls.Add(lblLink5);
            lblURL3.Controls.Add(lblLink4);
            lblURL3.Controls.Add(lblLink3);
            lblURL3.Controls.Add(lblLink2);
            lblURL3.Controls.Add(lblLinks);
            lblURL3.Controls.Add(lblLink1);
            lblURL3.Controls.Add(txtURL5);
            lblURL3.Controls.Add(txtButton5);
            lblURL3.Controls.Add(txtURL4);
            lblURL3.Controls.Add(txtButton4);
            lblURL3.Controls.Add(txtURL3);
            lblURL3.Controls.Add(txtButton3);
            lblURL3.Controls.Add(txtURL2);
            lblURL3.Controls.Add(txtButton2);
            lblURL3.Controls.Add(txtURL1);
            lblURL3.Controls.Add(txtButton1);
            lblURL3.Controls.Add(lblLocation2);
            lblURL3.Controls.Add(lblLocation1);
            lblURL3.Controls.Add(panNode5);
            lblURL3.Controls.Add(lblLocationLine);
            lblURL3.Controls.Add(panNode2);
            lblURL3.Controls.Add(panel4);
            lblURL3.Controls.Add(panel3);
            lblURL3.Controls.Add(panNode);
            lblURL3.Controls.Add(lblFontSizeContainer);
            lblURL3.Controls.Add(lblFontSizeLocation);
            lblURL3.Controls.Add(lblFontSizeState);
            lblURL3.Controls.Add(lblFontSizeGroup);
            lblURL3.Controls.Add(label23);
            lblURL3.Controls.Add(label21);
            lblURL3.Controls.Add(lblAlignment);
            lblURL3.Controls.Add(lblFontColor);
            lblURL3.Controls.Add(label2);
            lblURL3.Controls.Add(lblFontSizeName);
            lblURL3.Controls.Add(lblVDistance);
            lblURL3.Controls.Add(lblHDistance);
            lblURL3.Controls.Add(lblWidthActivity);
            lblURL3.Controls.Add(lblWidthNode);
            lblURL3.Controls.Add(lblWidthState);
            lblURL3.Controls.Add(lblStateCount);
            lblURL3.Controls.Add(lblGroup3);
            lblURL3.Controls.Add(lblGroup1);
            lblURL3.Controls.Add(lblHeight);
            lblURL3.Controls.Add(numNodeActivityWidth);
            lblURL3.Controls.Add(numFontSizeContainer);
            lblURL3.Controls.Add(numFontSizeLOC);
            lblURL3.Controls.Add(numFontSizeStat);
            lblURL3.Controls.Add(numFontSizeGRP);
            lblURL3.Controls.Add(numFontSize);
            lblURL3.Controls.Add(numNodeDistanceV);
            lblURL3.Controls.Add(numNodeWidth);
            lblURL3.Controls.Add(numNodeResult);
            lblURL3.Controls.Add(numNodeResultWidth);
            lblURL3.Controls.Add(numNodeDistanceH);
            lblURL3.Controls.Add(numNodeHeigth);
            lblURL3.Controls.Add(cbNodeContainerStyle);
            lblURL3.Controls.Add(cbDynStateField);
            lblURL3.Controls.Add(cbStateFields);
            lblURL3.Controls.Add(cbFirstLineOnlyGroups);
            lblURL3.Controls.Add(lblColGood);
            lblURL3.Controls.Add(lblColNotification);
            lblURL3.Controls.Add(lblAlignNodeGroup);
            lblURL3.Controls.Add(lblFCColNodeGroup);
            lblURL3.Controls.Add(lblColWarning);
            lblURL3.Controls.Add(lblAlignNodeContainer);
            lblURL3.Controls.Add(lblFCColNodeContainer);
            lblURL3.Controls.Add(lblAlignNodeLocation);
            lblURL3.Controls.Add(lblFCColNodeLocation);
            lblURL3.Controls.Add(lblColError);
            lblURL3.Controls.Add(lblColContainerBackground);
            lblURL3.Controls.Add(lblColAbort);
            lblURL3.Controls.Add(label48);
            lblURL3.Controls.Add(label47);
            lblURL3.Controls.Add(lblNodeColor);
            lblURL3.Controls.Add(lblAlignNodeName);
            lblURL3.Controls.Add(lblFCColNodeName);
            lblURL3.Controls.Add(lblColUnknown);
            lblURL3.Controls.Add(panelContainer);
            lblURL3.Controls.Add(lblColBackground);
            lblURL3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblURL3.Location = new Point(4, 39);
            lblURL3.Margin = new Padding(4);
            lblURL3.Name = "lblURL3";
            lblURL3.Size = new Size(1344, 955);
            lblURL3.TabIndex = 2;
            lblURL3.Text = "Darstellung";
            lblURL3.UseVisualStyleBackColor = true;
            // 
            // lblURL5
            // 
            lblURL5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblURL5.Location = new Point(327, 900);
            lblURL5.Margin = new Padding(4, 0, 4, 0);
            lblURL5.Name = "lblURL5";
            lblURL5.Size = new Size(83, 25);
            lblURL5.TabIndex = 42;
            lblURL5.Text = "URL5";
            // 
            // lblURL4
            // 
            lblURL4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblURL4.Location = new Point(327, 864);
            lblURL4.Margin = new Padding(4, 0, 4, 0);
            lblURL4.Name = "lblURL4";
            lblURL4.Size = new Size(83, 25);
            lblURL4.TabIndex = 42;
            lblURL4.Text = "URL4";
            // 
            // label54
            // 
            label54.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label54.Location = new Point(327, 828);
            label54.Margin = new Padding(4, 0, 4, 0);
            label54.Name = "label54";
            label54.Size = new Size(83, 25);
            label54.TabIndex = 42;
            label54.Text = "URL3";
            // 
            // lblURL2
            // 
            lblURL2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblURL2.Location = new Point(327, 793);
            lblURL2.Margin = new Padding(4, 0, 4, 0);
            lblURL2.Name = "lblURL2";
            lblURL2.Size = new Size(83, 25);
            lblURL2.TabIndex = 42;
            lblURL2.Text = "URL2";
            // 
            // lblURL1
            // 
            lblURL1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblURL1.Location = new Point(327, 757);
            lblURL1.Margin = new Padding(4, 0, 4, 0);
            lblURL1.Name = "lblURL1";
            lblURL1.Size = new Size(83, 25);
            lblURL1.TabIndex = 42;
            lblURL1.Text = "URL1";
            // 
            // lblLink5
            // 
            lblLink5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLink5.Location = new Point(24, 900);
            lblLink5.Margin = new Padding(4, 0, 4, 0);
            lblLink5.Name = "lblLink5";
            lblLink5.Size = new Size(137, 25);
            lblLink5.TabIndex = 42;
            lblLink5.Text = "Button 5 Text";
            // 
            // lblLink4
            // 
            lblLink4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLink4.Location = new Point(24, 864);
            lblLink4.Margin = new Padding(4, 0, 4, 0);
            lblLink4.Name = "lblLink4";
            lblLink4.Size = new Size(137, 25);
            lblLink4.TabIndex = 42;
            lblLink4.Text = "Button 4 Text";
            // 
            // lblLink3
            // 
            lblLink3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLink3.Location = new Point(24, 828);
            lblLink3.Margin = new Padding(4, 0, 4, 0);
            lblLink3.Name = "lblLink3";
            lblLink3.Size = new Size(137, 25);
            lblLink3.TabIndex = 42;
            lblLink3.Text = "Button 3 Text";
            // 
            // lblLink2
            // 
            lblLink2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLink2.Location = new Point(24, 793);
            lblLink2.Margin = new Padding(4, 0, 4, 0);
            lblLink2.Name = "lblLink2";
            lblLink2.Size = new Size(137, 25);
            lblLink2.TabIndex = 42;
            lblLink2.Text = "Button 2 Text";
            // 
            // lblLinks
            // 
            lblLinks.AutoSize = true;
            lblLinks.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLinks.Location = new Point(17, 721);
            lblLinks.Margin = new Padding(4, 0, 4, 0);
            lblLinks.Name = "lblLinks";
            lblLinks.Size = new Size(224, 20);
            lblLinks.TabIndex = 42;
            lblLinks.Text = "Zusätzliche LINK-Buttons";
            // 
            // lblLink1
            // 
            lblLink1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLink1.Location = new Point(24, 757);
            lblLink1.Margin = new Padding(4, 0, 4, 0);
            lblLink1.Name = "lblLink1";
            lblLink1.Size = new Size(137, 25);
            lblLink1.TabIndex = 42;
            lblLink1.Text = "Button 1 Text";
            // 
            // txtURL5
            // 
            txtURL5.BackColor = SystemColors.Info;
            txtURL5.Location = new Point(411, 896);
            txtURL5.Margin = new Padding(4);
            txtURL5.Name = "txtURL5";
            txtURL5.Size = new Size(904, 26);
            txtURL5.TabIndex = 41;
            // 
            // txtButton5
            // 
            txtButton5.BackColor = SystemColors.Info;
            txtButton5.Location = new Point(163, 896);
            txtButton5.Margin = new Padding(4);
            txtButton5.MaxLength = 20;
            txtButton5.Name = "txtButton5";
            txtButton5.Size = new Size(132, 26);
            txtButton5.TabIndex = 41;
            // 
            // txtURL4
            // 
            txtURL4.BackColor = SystemColors.Info;
            txtURL4.Location = new Point(411, 860);
            txtURL4.Margin = new Padding(4);
            txtURL4.Name = "txtURL4";
            txtURL4.Size = new Size(904, 26);
            txtURL4.TabIndex = 41;
            // 
            // txtButton4
            // 
            txtButton4.BackColor = SystemColors.Info;
            txtButton4.Location = new Point(163, 860);
            txtButton4.Margin = new Padding(4);
            txtButton4.MaxLength = 20;
            txtButton4.Name = "txtButton4";
            txtButton4.Size = new Size(132, 26);
            txtButton4.TabIndex = 41;
            // 
            // txtURL3
            // 
            txtURL3.BackColor = SystemColors.Info;
            txtURL3.Location = new Point(411, 825);
            txtURL3.Margin = new Padding(4);
            txtURL3.Name = "txtURL3";
            txtURL3.Size = new Size(904, 26);
            txtURL3.TabIndex = 41;
            // 
            // txtButton3
            // 
            txtButton3.BackColor = SystemColors.Info;
            txtButton3.Location = new Point(163, 825);
            txtButton3.Margin = new Padding(4);
            txtButton3.MaxLength = 20;
            txtButton3.Name = "txtButton3";
            txtButton3.Size = new Size(132, 26);
            txtButton3.TabIndex = 41;
            // 
            // txtURL2
            // 
            txtURL2.BackColor = SystemColors.Info;
            txtURL2.Location = new Point(411, 789);
            txtURL2.Margin = new Padding(4);
            txtURL2.Name = "txtURL2";
            txtURL2.Size = new Size(904, 26);
            txtURL2.TabIndex = 41;
            // 
            // txtButton2
            // 
            txtButton2.BackColor = SystemColors.Info;
            txtButton2.Location = new Point(163, 789);
            txtButton2.Margin = new Padding(4);
            txtButton2.MaxLength = 20;
            txtButton2.Name = "txtButton2";
            txtButton2.Size = new Size(132, 26);
            txtButton2.TabIndex = 41;
            // 
            // txtURL1
            // 
            txtURL1.BackColor = SystemColors.Info;
            txtURL1.Location = new Point(411, 753);
            txtURL1.Margin = new Padding(4);
            txtURL1.Name = "txtURL1";
            txtURL1.Size = new Size(904, 26);
            txtURL1.TabIndex = 41;
            // 
            // txtButton1
            // 
            txtButton1.BackColor = SystemColors.Info;
            txtButton1.Location = new Point(163, 753);
            txtButton1.Margin = new Padding(4);
            txtButton1.MaxLength = 20;
            txtButton1.Name = "txtButton1";
            txtButton1.Size = new Size(132, 26);
            txtButton1.TabIndex = 41;
            // 
            // lblLocation2
            // 
            lblLocation2.BackColor = Color.Black;
            lblLocation2.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLocation2.ForeColor = Color.GreenYellow;
            lblLocation2.Location = new Point(548, 71);
            lblLocation2.Margin = new Padding(4, 0, 4, 0);
            lblLocation2.Name = "lblLocation2";
            lblLocation2.Size = new Size(431, 46);
            lblLocation2.TabIndex = 39;
            lblLocation2.Text = "Standort 2";
            // 
            // lblLocation1
            // 
            lblLocation1.BackColor = Color.Black;
            lblLocation1.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLocation1.ForeColor = Color.GreenYellow;
            lblLocation1.Location = new Point(63, 71);
            lblLocation1.Margin = new Padding(4, 0, 4, 0);
            lblLocation1.Name = "lblLocation1";
            lblLocation1.Size = new Size(459, 46);
            lblLocation1.TabIndex = 40;
            lblLocation1.Text = "Standort 1";
            // 
            // panNode5
            // 
            panNode5.BackColor = SystemColors.ActiveCaption;
            panNode5.BorderStyle = BorderStyle.FixedSingle;
            panNode5.Controls.Add(lblDynResult5);
            panNode5.Controls.Add(lblNodeResult45);
            panNode5.Controls.Add(lblNodeActiviy5);
            panNode5.Controls.Add(lblNodeResult15);
            panNode5.Controls.Add(lblNodeResult25);
            panNode5.Controls.Add(lblNodeResult35);
            panNode5.Controls.Add(lblNodeName5);
            panNode5.Location = new Point(555, 191);
            panNode5.Margin = new Padding(4);
            panNode5.Name = "panNode5";
            panNode5.Size = new Size(206, 49);
            panNode5.TabIndex = 38;
            // 
            // lblDynResult5
            // 
            lblDynResult5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblDynResult5.BackColor = SystemColors.ActiveCaption;
            lblDynResult5.BorderStyle = BorderStyle.FixedSingle;
            lblDynResult5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDynResult5.Location = new Point(156, -1);
            lblDynResult5.Margin = new Padding(4, 0, 4, 0);
            lblDynResult5.Name = "lblDynResult5";
            lblDynResult5.Padding = new Padding(0, 1, 0, 0);
            lblDynResult5.Size = new Size(49, 49);
            lblDynResult5.TabIndex = 8;
            lblDynResult5.Text = "-P-";
            lblDynResult5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeResult45
            // 
            lblNodeResult45.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblNodeResult45.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult45.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult45.Location = new Point(101, 11);
            lblNodeResult45.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult45.Name = "lblNodeResult45";
            lblNodeResult45.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult45.Size = new Size(49, 24);
            lblNodeResult45.TabIndex = 7;
            lblNodeResult45.Text = "-P-";
            lblNodeResult45.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeActiviy5
            // 
            lblNodeActiviy5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeActiviy5.BackColor = Color.Red;
            lblNodeActiviy5.BorderStyle = BorderStyle.FixedSingle;
            lblNodeActiviy5.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeActiviy5.Location = new Point(-1, -1);
            lblNodeActiviy5.Margin = new Padding(4, 0, 4, 0);
            lblNodeActiviy5.Name = "lblNodeActiviy5";
            lblNodeActiviy5.Size = new Size(14, 49);
            lblNodeActiviy5.TabIndex = 6;
            lblNodeActiviy5.Text = "BSY";
            // 
            // lblNodeResult15
            // 
            lblNodeResult15.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeResult15.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult15.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult15.Location = new Point(12, 23);
            lblNodeResult15.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult15.Name = "lblNodeResult15";
            lblNodeResult15.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult15.Size = new Size(49, 24);
            lblNodeResult15.TabIndex = 5;
            lblNodeResult15.Text = "-D-";
            lblNodeResult15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeResult25
            // 
            lblNodeResult25.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeResult25.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult25.Location = new Point(60, 23);
            lblNodeResult25.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult25.Name = "lblNodeResult25";
            lblNodeResult25.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult25.Size = new Size(49, 24);
            lblNodeResult25.TabIndex = 4;
            lblNodeResult25.Text = "-S-";
            lblNodeResult25.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeResult35
            // 
            lblNodeResult35.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeResult35.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult35.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult35.Location = new Point(108, 23);
            lblNodeResult35.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult35.Name = "lblNodeResult35";
            lblNodeResult35.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult35.Size = new Size(49, 24);
            lblNodeResult35.TabIndex = 3;
            lblNodeResult35.Text = "-E-";
            lblNodeResult35.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeName5
            // 
            lblNodeName5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeName5.Location = new Point(16, -2);
            lblNodeName5.Margin = new Padding(4, 0, 4, 0);
            lblNodeName5.Name = "lblNodeName5";
            lblNodeName5.Size = new Size(141, 25);
            lblNodeName5.TabIndex = 2;
            lblNodeName5.Text = "NodeName";
            lblNodeName5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLocationLine
            // 
            lblLocationLine.BackColor = Color.Orange;
            lblLocationLine.Location = new Point(529, 74);
            lblLocationLine.Margin = new Padding(4, 0, 4, 0);
            lblLocationLine.Name = "lblLocationLine";
            lblLocationLine.Size = new Size(7, 250);
            lblLocationLine.TabIndex = 38;
            // 
            // panNode2
            // 
            panNode2.BackColor = SystemColors.ActiveCaption;
            panNode2.BorderStyle = BorderStyle.FixedSingle;
            panNode2.Controls.Add(lblDynResult2);
            panNode2.Controls.Add(lblNodeResult42);
            panNode2.Controls.Add(lblNodeActiviy2);
            panNode2.Controls.Add(lblNodeResult12);
            panNode2.Controls.Add(lblNodeResult22);
            panNode2.Controls.Add(lblNodeResult32);
            panNode2.Controls.Add(lblNodeName2);
            panNode2.Location = new Point(69, 267);
            panNode2.Margin = new Padding(4);
            panNode2.Name = "panNode2";
            panNode2.Size = new Size(206, 49);
            panNode2.TabIndex = 37;
            // 
            // lblDynResult2
            // 
            lblDynResult2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblDynResult2.BackColor = SystemColors.ActiveCaption;
            lblDynResult2.BorderStyle = BorderStyle.FixedSingle;
            lblDynResult2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDynResult2.Location = new Point(156, -1);
            lblDynResult2.Margin = new Padding(4, 0, 4, 0);
            lblDynResult2.Name = "lblDynResult2";
            lblDynResult2.Padding = new Padding(0, 1, 0, 0);
            lblDynResult2.Size = new Size(49, 49);
            lblDynResult2.TabIndex = 8;
            lblDynResult2.Text = "-P-";
            lblDynResult2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeResult42
            // 
            lblNodeResult42.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblNodeResult42.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult42.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult42.Location = new Point(101, 11);
            lblNodeResult42.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult42.Name = "lblNodeResult42";
            lblNodeResult42.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult42.Size = new Size(49, 24);
            lblNodeResult42.TabIndex = 7;
            lblNodeResult42.Text = "-P-";
            lblNodeResult42.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeActiviy2
            // 
            lblNodeActiviy2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeActiviy2.BackColor = Color.Red;
            lblNodeActiviy2.BorderStyle = BorderStyle.FixedSingle;
            lblNodeActiviy2.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeActiviy2.Location = new Point(-1, -1);
            lblNodeActiviy2.Margin = new Padding(4, 0, 4, 0);
            lblNodeActiviy2.Name = "lblNodeActiviy2";
            lblNodeActiviy2.Size = new Size(14, 49);
            lblNodeActiviy2.TabIndex = 6;
            lblNodeActiviy2.Text = "BSY";
            // 
            // lblNodeResult12
            // 
            lblNodeResult12.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeResult12.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult12.Location = new Point(12, 23);
            lblNodeResult12.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult12.Name = "lblNodeResult12";
            lblNodeResult12.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult12.Size = new Size(49, 24);
            lblNodeResult12.TabIndex = 5;
            lblNodeResult12.Text = "-D-";
            lblNodeResult12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeResult22
            // 
            lblNodeResult22.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeResult22.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult22.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult22.Location = new Point(60, 23);
            lblNodeResult22.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult22.Name = "lblNodeResult22";
            lblNodeResult22.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult22.Size = new Size(49, 24);
            lblNodeResult22.TabIndex = 4;
            lblNodeResult22.Text = "-S-";
            lblNodeResult22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeResult32
            // 
            lblNodeResult32.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNodeResult32.BorderStyle = BorderStyle.FixedSingle;
            lblNodeResult32.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeResult32.Location = new Point(108, 23);
            lblNodeResult32.Margin = new Padding(4, 0, 4, 0);
            lblNodeResult32.Name = "lblNodeResult32";
            lblNodeResult32.Padding = new Padding(0, 1, 0, 0);
            lblNodeResult32.Size = new Size(49, 24);
            lblNodeResult32.TabIndex = 3;
            lblNodeResult32.Text = "-E-";
            lblNodeResult32.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNodeName2
            // 
            lblNodeName2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNodeName2.Location = new Point(16, -2);
            lblNodeName2.Margin = new Padding(4, 0, 4, 0);
            lblNodeName2.Name = "lblNodeName2";
            lblNodeName2.Size = new Size(141, 25);
            lblNodeName2.TabIndex = 2;
            lblNodeName2.Text = "NodeName";
            lblNodeName2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            panel4.BackColor = SystemColors.ActiveCaption;
            panel4.BorderStyle = BorderStyle.FixedSingle;
            panel4.Controls.Add(label40);
            panel4.Controls.Add(label41);
            panel4.Controls.Add(label42);
            panel4.Controls.Add(label43);
            panel4.Controls.Add(label44);
            panel4.Controls.Add(label45);
            panel4.Controls.Add(label46);
            panel4.Cursor = Cursors.Hand;
            panel4.Location = new Point(957, 646);
            panel4.Margin = new Padding(4);
            panel4.Name = "panel4";
            panel4.Size = new Size(202, 34);
            panel4.TabIndex = 37;
            panel4.Click += evt_FastSetting2_Click;
            // 
            // label40
            // 
            label40.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label40.BackColor = SystemColors.ActiveCaption;
            label40.BorderStyle = BorderStyle.FixedSingle;
            label40.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label40.Location = new Point(152, -1);
            label40.Margin = new Padding(4, 0, 4, 0);
            label40.Name = "label40";
            label40.Padding = new Padding(0, 1, 0, 0);
            label40.Size = new Size(49, 34);
            label40.TabIndex = 8;
            label40.Text = "-P-";
            label40.TextAlign = ContentAlignment.MiddleCenter;
            label40.Click += evt_FastSetting2_Click;
            // 
            // label41
            // 
            label41.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label41.BorderStyle = BorderStyle.FixedSingle;
            label41.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label41.Location = new Point(97, -4);
            label41.Margin = new Padding(4, 0, 4, 0);
            label41.Name = "label41";
            label41.Padding = new Padding(0, 1, 0, 0);
            label41.Size = new Size(49, 24);
            label41.TabIndex = 7;
            label41.Text = "-P-";
            label41.TextAlign = ContentAlignment.MiddleCenter;
            label41.Visible = false;
            label41.Click += evt_FastSetting2_Click;
            // 
            // label42
            // 
            label42.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label42.BackColor = Color.Red;
            label42.BorderStyle = BorderStyle.FixedSingle;
            label42.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label42.Location = new Point(-1, -1);
            label42.Margin = new Padding(4, 0, 4, 0);
            label42.Name = "label42";
            label42.Size = new Size(14, 34);
            label42.TabIndex = 6;
            label42.Text = "BSY";
            label42.Click += evt_FastSetting2_Click;
            // 
            // label43
            // 
            label43.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label43.BorderStyle = BorderStyle.FixedSingle;
            label43.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label43.Location = new Point(12, 9);
            label43.Margin = new Padding(4, 0, 4, 0);
            label43.Name = "label43";
            label43.Padding = new Padding(0, 1, 0, 0);
            label43.Size = new Size(49, 24);
            label43.TabIndex = 5;
            label43.Text = "-D-";
            label43.TextAlign = ContentAlignment.MiddleCenter;
            label43.Visible = false;
            label43.Click += evt_FastSetting2_Click;
            // 
            // label44
            // 
            label44.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label44.BorderStyle = BorderStyle.FixedSingle;
            label44.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label44.Location = new Point(60, 9);
            label44.Margin = new Padding(4, 0, 4, 0);
            label44.Name = "label44";
            label44.Padding = new Padding(0, 1, 0, 0);
            label44.Size = new Size(49, 24);
            label44.TabIndex = 4;
            label44.Text = "-S-";
            label44.TextAlign = ContentAlignment.MiddleCenter;
            label44.Visible = false;
            label44.Click += evt_FastSetting2_Click;
            // 
            // label45
            // 
            label45.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label45.BorderStyle = BorderStyle.FixedSingle;
            label45.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label45.Location = new Point(108, 9);
            label45.Margin = new Padding(4, 0, 4, 0);
            label45.Name = "label45";
            label45.Padding = new Padding(0, 1, 0, 0);
            label45.Size = new Size(49, 24);
            label45.TabIndex = 3;
            label45.Text = "-E-";
            label45.TextAlign = ContentAlignment.MiddleCenter;
            label45.Visible = false;
            label45.Click += evt_FastSetting2_Click;
            // 
            // label46
            // 
            label46.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label46.Location = new Point(16, -2);
            label46.Margin = new Padding(4, 0, 4, 0);
            label46.Name = "label46";
            label46.Size = new Size(141, 34);
            label46.TabIndex = 2;
            label46.Text = "NodeName";
            label46.TextAlign = ContentAlignment.MiddleCenter;
            label46.Click += evt_FastSetting2_Click;
            // 
            // panel3
            // 
            panel3.BackColor = SystemColors.ActiveCaption;
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(label32);
            panel3.Controls.Add(label34);
            panel3.Controls.Add(label35);
            panel3.Controls.Add(label36);
            panel3.Controls.Add(label37);
            panel3.Controls.Add(label38);
            panel3.Controls.Add(label39);
            panel3.Cursor = Cursors.Hand;
            panel3.Location = new Point(749, 641);
            panel3.Margin = new Padding(4);
            panel3.Name = "panel3";
            panel3.Size = new Size(157, 49);
            panel3.TabIndex = 37;
            panel3.Click += evt_FastSetting1_Click;
            // 
            // label32
            // 
            label32.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label32.BackColor = SystemColors.ActiveCaption;
            label32.BorderStyle = BorderStyle.FixedSingle;
            label32.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label32.Location = new Point(107, -1);
            label32.Margin = new Padding(4, 0, 4, 0);
            label32.Name = "label32";
            label32.Padding = new Padding(0, 1, 0, 0);
            label32.Size = new Size(49, 49);
            label32.TabIndex = 8;
            label32.Text = "-P-";
            label32.TextAlign = ContentAlignment.MiddleCenter;
            label32.Visible = false;
            label32.Click += evt_FastSetting1_Click;
            // 
            // label34
            // 
            label34.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label34.BorderStyle = BorderStyle.FixedSingle;
            label34.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label34.Location = new Point(52, 11);
            label34.Margin = new Padding(4, 0, 4, 0);
            label34.Name = "label34";
            label34.Padding = new Padding(0, 1, 0, 0);
            label34.Size = new Size(49, 24);
            label34.TabIndex = 7;
            label34.Text = "-P-";
            label34.TextAlign = ContentAlignment.MiddleCenter;
            label34.Visible = false;
            label34.Click += evt_FastSetting1_Click;
            // 
            // label35
            // 
            label35.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            label35.BackColor = Color.Red;
            label35.BorderStyle = BorderStyle.FixedSingle;
            label35.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label35.Location = new Point(-1, -1);
            label35.Margin = new Padding(4, 0, 4, 0);
            label35.Name = "label35";
            label35.Size = new Size(14, 49);
            label35.TabIndex = 6;
            label35.Text = "BSY";
            label35.Click += evt_FastSetting1_Click;
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label36.BorderStyle = BorderStyle.FixedSingle;
            label36.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label36.Location = new Point(12, 23);
            label36.Margin = new Padding(4, 0, 4, 0);
            label36.Name = "label36";
            label36.Padding = new Padding(0, 1, 0, 0);
            label36.Size = new Size(49, 24);
            label36.TabIndex = 5;
            label36.Text = "-D-";
            label36.TextAlign = ContentAlignment.MiddleCenter;
            label36.Click += evt_FastSetting1_Click;
            // 
            // label37
            // 
            label37.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label37.BorderStyle = BorderStyle.FixedSingle;
            label37.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label37.Location = new Point(60, 23);
            label37.Margin = new Padding(4, 0, 4, 0);
            label37.Name = "label37";
            label37.Padding = new Padding(0, 1, 0, 0);
            label37.Size = new Size(49, 24);
            label37.TabIndex = 4;
            label37.Text = "-S-";
            label37.TextAlign = ContentAlignment.MiddleCenter;
            label37.Click += evt_FastSetting1_Click;
            // 
            // label38
            // 
            label38.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label38.BorderStyle = BorderStyle.FixedSingle;
            label38.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label38.Location = new Point(108, 23);
            label38.Margin = new Padding(4, 0, 4, 0);
            label38.Name = "label38";
            label38.Padding = new Padding(0, 1, 0, 0);
            label38.Size = new Size(49, 24);
            label38.TabIndex = 3;
            label38.Text = "-E-";
            label38.TextAlign = ContentAlignment.MiddleCenter;
            label38.Click += evt_FastSetting1_Click;
            // 
            // label39
            // 
            label39.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label39.Location = new Point(16, -2);
            label39.Margin = new Padding(4, 0, 4, 0);
            label39.Name = "label39";
            label39.Size = new Size(141, 25);
            label39.TabIndex = 2;
            label39.Text = "NodeName";
            label39.TextAlign = ContentAlignment.MiddleCenter;
            label39.Click += evt_FastSetting1_Click;
            // 
            // panNode
            // 
            panNode.BackColor = SystemColors.ActiveCaption;
            panNode.BorderStyle = BorderStyle.FixedSingle;
            panNode.Controls.Add(lblDynResult1);
            panNode.Controls.Add(lblNodeResult4);
            panNode.Controls.Add(lblNodeActiviy);
            panNode.Controls.Add(lblNodeResult1);
            panNode.Controls.Add(lblNodeResult2);
            panNode.Controls.Add(lblNodeResult3);
            panNode.Controls.Add(lblNodeName);
            panNode.Location = new Point(69, 188);
            panNode.Margin = new Padding(4);
            panNode.Name = "panNode";
            panNode.Size = new Size(206, 49);
        }
    }
}
