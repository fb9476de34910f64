using System;
using System.Data;
using System.DirectoryServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NodeWatch
{
    partial class FormActiveDirectory
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbActiveDirectory;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridView tbl_ADExclDNDataGridView;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAccountExpires;
        private System.Windows.Forms.TextBox txtPWExpiresDays;
        private System.Windows.Forms.TextBox txtTageComputer;
        private System.Windows.Forms.TextBox txtTageUser;
        private System.Windows.Forms.CheckBox cbAccountExpired;
        private System.Windows.Forms.CheckBox cbPasswordExpired;
        private System.Windows.Forms.CheckBox cbUserAccountLocked;
        private System.Windows.Forms.CheckBox cbADUnusedComputer;
        private System.Windows.Forms.CheckBox cbADUnusedUser;
        private System.Windows.Forms.CheckBox cbADNonWin;
        private System.Windows.Forms.CheckBox cbADClient;
        private System.Windows.Forms.CheckBox cbADServer;
        private System.Windows.Forms.CheckBox cbADUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPWLastSetDays;
        private System.Windows.Forms.CheckBox cbPWLastSet;
        private System.Windows.Forms.CheckBox cbCantChangePW;
        private System.Windows.Forms.CheckBox cbPWDontExpire;
        private System.Windows.Forms.CheckBox cbAccountDisabled;
        private System.Windows.Forms.CheckBox cbADComputer;
        private System.Windows.Forms.CheckBox cbCompAccountDisabled;
        private System.Windows.Forms.Button btnSetFilter;
        private System.Windows.Forms.TextBox tabFilter;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCObsolet;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnTest;
        private DCADEntries DCADE = new DCADEntries();
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deaktivierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktivierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entsperrenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kennwortÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kennwortLäuftNieAbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kennwortLäuftAbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kannKennwortNichtÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountLäuftAbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountLäuftNieAbToolStripMenuItem;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.CheckBox cbADSelectAccuracy;
        private System.Windows.Forms.Button button1;
        private BindingSource bsADresult = new BindingSource();
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pbTitle;
        private System.Windows.Forms.Label lblFilterResult;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnExcelExport;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelResult;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox cbPasswordNotRequired;

        public FormActiveDirectory()
        {
            InitializeComponent();
            this.tbl_ADExclDNDataGridView.CellFormatting
                += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(
                    evtDGVAD_CellFormatting);

            bsADresult.DataSource = DCADE.dsNodeWatch.tbl_ADObject;
            bsADresult.DataMember = null;
            DCADE.Draw(this, "Ergebnisleiste", (lblTitle.Location.X - 54),10, true, true,this.panelResult);
            // .NET makes an image column for the byte[] field by itself; Mono's grid does not.
            if (!tbl_ADExclDNDataGridView.Columns.Contains("logonHours")) tbl_ADExclDNDataGridView.Columns.Add(new DataGridViewImageColumn { Name = "logonHours", DataPropertyName = "logonHours" });
            tbl_ADExclDNDataGridView.DataSource = bsADresult;
            tbl_ADExclDNDataGridView.Columns["logonHours"].Visible = false; 
        }


  

        private void evtDGVAD_CellFormatting(object sender,
            System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == tbl_ADExclDNDataGridView.Columns["logonHoursBinString"].Index)
            {

                if (tbl_ADExclDNDataGridView.Rows[e.RowIndex].Cells["logonHoursBinString"].Value.ToString() != string.Empty)
                {
#pragma warning disable CA1416 // Plattformkompatibilität überprüfen
                    System.Drawing.Bitmap bmpLogonHours = new System.Drawing.Bitmap(74, 23);
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen


                    int ix = 1;
                    int iy = 0;
                    string logonHours = tbl_ADExclDNDataGridView.Rows[e.RowIndex].Cells["logonHoursBinString"].Value.ToString();
                    for (int i = 0; i < logonHours.Length; i++)
                    {
                        if (logonHours[i] == '1')
                        {
#pragma warning disable CA1416 // Plattformkompatibilität überprüfen
                            bmpLogonHours.SetPixel(1 + iy * 3, 1 + (ix - 1) * 3, System.Drawing.SystemColors.ActiveCaption);
                            bmpLogonHours.SetPixel(1 + iy * 3, 1 + (ix - 1) * 3+1, System.Drawing.SystemColors.ActiveCaption);
                            bmpLogonHours.SetPixel(1 + iy * 3, 1 + (ix - 1) * 3 +2 , System.Drawing.SystemColors.ActiveCaption);

                            bmpLogonHours.SetPixel(1 + iy * 3 +1, 1 + (ix - 1) * 3, System.Drawing.SystemColors.ActiveCaption);
                            bmpLogonHours.SetPixel(1 + iy * 3 +1, 1 + (ix - 1) * 3 + 1, System.Drawing.SystemColors.ActiveCaption);
                            bmpLogonHours.SetPixel(1 + iy * 3 +1, 1 + (ix - 1) * 3 + 2, System.Drawing.SystemColors.ActiveCaption);

                            bmpLogonHours.SetPixel(1 + iy * 3 + 2 , 1 + (ix - 1) * 3, System.Drawing.SystemColors.ActiveCaption);
                            bmpLogonHours.SetPixel(1 + iy * 3 + 2, 1 + (ix - 1) * 3 + 1, System.Drawing.SystemColors.ActiveCaption);
                            bmpLogonHours.SetPixel(1 + iy * 3 + 2, 1 + (ix - 1) * 3 + 2, System.Drawing.SystemColors.ActiveCaption);
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen

                        }
                        iy++;
                        if (iy == 24)
                        {
                            iy = 0;
                            ix++;
                        }
                    }
                    tbl_ADExclDNDataGridView.Rows[e.RowIndex].Cells["logonPIC"].Value = bmpLogonHours;
                }
                else
                {


#pragma warning disable CA1416 // Plattformkompatibilität überprüfen
                    System.Drawing.Bitmap bmpLogonHours = new System.Drawing.Bitmap(74, 23);
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen
                    for (int x = 0; x < 74; x++)
                    {
                        for (int y = 0; y < 23; y++)
                        {
#pragma warning disable CA1416 // Plattformkompatibilität überprüfen
                            bmpLogonHours.SetPixel(x, y, System.Drawing.Color.Gray);
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen
                        }
                    }
                    tbl_ADExclDNDataGridView.Rows[e.RowIndex].Cells["logonPIC"].Value = bmpLogonHours;

                }
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == tbl_ADExclDNDataGridView.Columns["btnInfo"].Index)
            {
                e.Value = "i";
            }


        }
        private void FormActiveDirectoy_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);

            scStyle.setDataGridViewHeaderStyle(tbl_ADExclDNDataGridView);
            clExtensions.DrawUnderline(txtTageComputer);
            clExtensions.DrawUnderline(txtTageUser);
            clExtensions.DrawUnderline(txtAccountExpires);
            clExtensions.DrawUnderline(txtPWLastSetDays);
            clExtensions.DrawUnderline(txtPWExpiresDays);
            System.Drawing.Bitmap dummy = new System.Drawing.Bitmap(1, 1);
            dummy.SetPixel(0, 0, System.Drawing.Color.White);
            System.Windows.Forms.DataGridViewImageColumn picColumn = new System.Windows.Forms.DataGridViewImageColumn();
            picColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Normal;
            picColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            picColumn.DefaultCellStyle.Padding = new Padding(0);


            picColumn.Width = 40;
            picColumn.Visible = true;
            picColumn.Name = "logonPic";
            picColumn.HeaderText = "logonHours";
            picColumn.Image = dummy;
            this.tbl_ADExclDNDataGridView.Columns.Add(picColumn);

            DataGridViewButtonColumn btnColumn = new DataGridViewButtonColumn();
            btnColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            btnColumn.DefaultCellStyle.Padding = new Padding(0);
            btnColumn.Width = 50;
            btnColumn.Visible = true;
            btnColumn.Name = "btnInfo";
            btnColumn.HeaderText = "Info";
            btnColumn.UseColumnTextForButtonValue = false;
            btnColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            btnColumn.ToolTipText = "Detailanzeige zum Objekt";

            btnColumn.DisplayIndex = 1;

            this.tbl_ADExclDNDataGridView.Columns.Add(btnColumn);
            cbADSelectAccuracy.Checked = scSettings.ADSelectAccuracy;
            tbl_ADExclDNDataGridView.Columns["toCheck"].DisplayIndex = 5;
            tbl_ADExclDNDataGridView.Columns["objectMonitoring"].DisplayIndex = 4;
            tbl_ADExclDNDataGridView.Columns["logonHours"].DisplayIndex = tbl_ADExclDNDataGridView.Columns["logonHoursBinString"].DisplayIndex;
            tbl_ADExclDNDataGridView.Columns["logonHoursBinString"].DisplayIndex = tbl_ADExclDNDataGridView.Columns["logonHours"].DisplayIndex;

            tbl_ADExclDNDataGridView.Columns["whenCreated"].DisplayIndex = tbl_ADExclDNDataGridView.Columns["logonHoursBinString"].DisplayIndex;
            tbl_ADExclDNDataGridView.Columns["whenChanged"].DisplayIndex = tbl_ADExclDNDataGridView.Columns["logonHoursBinString"].DisplayIndex;

            tbl_ADExclDNDataGridView.Columns["toCheck"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["badLogonDC"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["lastLogonDC"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["toCheck"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["ChangeState"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["objectMonitoring"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["changedAttributes"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["watched"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["passwordAlert"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["memberOf"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["rememberDate"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["remember"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["checkedFrom"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["checkDate"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["objectLastFound"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["objectExistsInAD"].Visible = false;
            tbl_ADExclDNDataGridView.Columns["objectMonitoring"].Visible = false;

            tbl_ADExclDNDataGridView.Columns["DisplayName"].DisplayIndex = 0;
            tbl_ADExclDNDataGridView.Columns["DisplayName"].Frozen = true;
            tbl_ADExclDNDataGridView.Columns["btnInfo"].Frozen = true;
            tbl_ADExclDNDataGridView.Columns["objectGUID"].DisplayIndex = 2;
            tbl_ADExclDNDataGridView.Columns["DisplayName"].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            this.DCADE.setCounter();
            setCounter();


        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            int nUserDays, nComputerDays, nAccountExpiresDays, nPWExpiresDays, nPWLastSetDays;
            if (!int.TryParse(txtTageUser.Text, out nUserDays)
                || !int.TryParse(txtTageComputer.Text, out nComputerDays)
                || !int.TryParse(txtAccountExpires.Text, out nAccountExpiresDays)
                || !int.TryParse(txtPWExpiresDays.Text, out nPWExpiresDays)
                || !int.TryParse(txtPWLastSetDays.Text, out nPWLastSetDays))
            {
                MessageBox.Show("Bitte eine gültige Anzahl Tage eingeben.", "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DCADE.FilterADComputer = this.cbADComputer.Checked;
            DCADE.FilterADWinServer = this.cbADServer.Checked;
            DCADE.FilterADWinClient = this.cbADClient.Checked;
            DCADE.FilterADNonWin = this.cbADNonWin.Checked;
            DCADE.FilterADUser = this.cbADUser.Checked;
            DCADE.FilterADUnusedUser = this.cbADUnusedUser.Checked;
            DCADE.FilterUserUnusedDays = nUserDays;
            DCADE.FilterADUnusedComputer = this.cbADUnusedComputer.Checked;
            DCADE.FilterComputerUnusedDays = nComputerDays;
            DCADE.FilterACCOUNT_LOCKED = this.cbUserAccountLocked.Checked;
            DCADE.FilterPASSWORD_CANT_CHANGE = this.cbCantChangePW.Checked;
            DCADE.FilterDONT_EXPIRE_PASSWD = this.cbPWDontExpire.Checked;
            DCADE.FilterACCOUNT_EXPIRED = this.cbAccountExpired.Checked;
            DCADE.FilterAccountExpiresDays = nAccountExpiresDays;
            DCADE.FilterPASSWORD_EXPIRED = this.cbPasswordExpired.Checked;
            DCADE.FilterPasswordExpiresDays = nPWExpiresDays;
            DCADE.FilterPASSWORD_NOT_REQURED = this.cbPasswordNotRequired.Checked;
            DCADE.FilterPWLastSet = this.cbPWLastSet.Checked;
            DCADE.FilterPWLastSetDays = nPWLastSetDays;
            DCADE.FilterACCOUNT_DISABLED = this.cbAccountDisabled.Checked;
            DCADE.FilterCompACCOUNT_DISABLED = this.cbCompAccountDisabled.Checked;
            DCADE.blStartFromWatchForm = false;

            if (cbADSelectAccuracy.Checked)
            {
                DCADE.checkAllDCs = Abrufgenauigkeit.AlleDCs;
            }
            else
            {
                DCADE.checkAllDCs = Abrufgenauigkeit.AktuellerDC;
            }
            this.Cursor = Cursors.WaitCursor;
            DCADE.dsNodeWatch.tbl_ADObject.Clear();
            this.Cursor = Cursors.WaitCursor;
            DCADE.blCheckADUserComputer = true;
            DCADE.startCheck(false, false);
            this.Cursor = Cursors.WaitCursor;
            DCADE.getCounter();
            DCADE.setCounter();
            this.Cursor = Cursors.Default;
            lblCObsolet.Text = DCADE.countCAccountUnused.ToString();

            setCounter();
            bsADresult.DataMember = null;
            tbl_ADExclDNDataGridView.DataSource = bsADresult;
            tbl_ADExclDNDataGridView.Columns["logonPic"].Width = 100;   // Mono: the column is "logonPic" (Load); Mono looks names up case-sensitively
        }

        private void btnSetFilter_Click(object sender, EventArgs e)
        {
            try
            {
                bsADresult.Filter = tabFilter.Text;

                this.DCADE.setCounter();

            }
            catch
            {
                MessageBox.Show("Falscher Filter");
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            String strGUID = "";
            strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
            using (System.DirectoryServices.DirectoryEntry de = new System.DirectoryServices.DirectoryEntry("LDAP://<GUID=" + strGUID + ">"))
            {
                if (scSettings.AuthenticationAD != 0)
                {
                    de.Username = Authority.getUsername(scSettings.AuthenticationAD);
                    de.Password = Authority.getPassword(scSettings.AuthenticationAD);

                }

                String strBrowseNamePath = (String)tbl_ADExclDNDataGridView.CurrentRow.Cells[0].Value;
                DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                DCADE.updateRow(strGUID);
            }
        }

        private void deaktivierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nKonto deaktivieren", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de=null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);
                        int val = (int)de.Properties["userAccountControl"].Value;
                        de.Properties["userAccountControl"].Value = val | 2; ;
                        de.CommitChanges();
                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void aktivierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nKonto aktivieren", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);
                        int val = (int)de.Properties["userAccountControl"].Value;
                        val = val & ~2;
                        de.Properties["userAccountControl"].Value = val;
                            de.CommitChanges();
                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void kennwortLäuftNieAbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nKennwort läuft nie ab", environmentInfo.UserDomain);
                if (nAuth > 0)
                {
                    String strGUID = "";
                    strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                    DirectoryEntry de = null;
                    ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);
                    int val = (int)de.Properties["userAccountControl"].Value;
                    val |= 0x10000;
                    de.Properties["userAccountControl"].Value = val;
                    de.CommitChanges();
                    DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                    DCADE.updateRow(strGUID);
                    de.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void kennwortLäuftAbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nKennwort lauft ab", environmentInfo.UserDomain);
                if (nAuth > 0)
                {
                    String strGUID = "";
                    strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                    DirectoryEntry de = null;
                    ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);
                    int val = (int)de.Properties["userAccountControl"].Value;
                    val = val & ~0x10000;
                   de.Properties["userAccountControl"].Value = val ;
                   
                   de.CommitChanges();
                    DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                    DCADE.updateRow(strGUID);
                    de.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void entsperrenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nKonto entsperren", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);
                        de.Properties["lockoutTime"].Value = 0;
                        de.CommitChanges();
                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void kannKennwortNichtÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben! Kann\nKennwort nicht ändern", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);


                        DCADE.SetUserCantChangePW(de, true);

                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void kannKennwortÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nKann Kennwort ändern", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);

                        DCADE.SetUserCantChangePW(de, false);

                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void tbl_ADExclDNDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == tbl_ADExclDNDataGridView.Columns["btnInfo"].Index)
            {
                displayObjectDetails();
            }

        }

        private void tbl_ADExclDNDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void tbl_ADExclDNDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridView dgv = (DataGridView)sender;
                tbl_ADExclDNDataGridView.MultiSelect = false;
                tbl_ADExclDNDataGridView.Rows[e.RowIndex].Selected = true;
                tbl_ADExclDNDataGridView.CurrentCell = tbl_ADExclDNDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                contextMenuStrip1.Show(Control.MousePosition);


            }

            else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                DataGridView dgv = (DataGridView)sender;
                if (e.ColumnIndex == dgv.Columns["toCheck"].Index)
                {
                    MessageBox.Show("CLICK");
                }
                int ci = e.ColumnIndex;
                int ng = dgv.Columns["objectMonitoring"].Index;
            }
        }

        private void MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben! Passwort\nbei Anmeldung ändern", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);


                        de.Properties["pwdLastSet"].Value = 0;
                        de.CommitChanges();
                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nPasswort nicht ändern", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);


                        de.Properties["pwdLastSet"].Value = -1;
                        de.CommitChanges();
                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void accountLäuftAbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nAblaufdatum setzen", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        DateTime ablaufdatum = (DateTime)tbl_ADExclDNDataGridView.CurrentRow.Cells["ExpireDate"].Value;

                        if (scForms.InputBoxDate("Ablaufdatum setzen", "Ablaufdatum", ref ablaufdatum) == DialogResult.OK)
                        {
                            String strGUID = "";
                            strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                            DirectoryEntry de = null;
                            ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);


                            de.Properties["accountExpires"].Value = ablaufdatum.ToFileTime().ToString();
                            de.CommitChanges();
                            DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                            DCADE.updateRow(strGUID);
                            de.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void accountLäuftNieAbToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nAblaufdatum löschen ", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {

                        String strGUID = "";
                        strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);


                        de.Properties["accountExpires"].Value = 0;
                        de.CommitChanges();
                        DCADE.checkADObject(de, Abrufgenauigkeit.AktuellerDC);
                        DCADE.updateRow(strGUID);
                        de.Dispose();

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void kennwortÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    int nAuth = clPIN.checkPINgetAuth("PIN eingeben!\nKennwort ändern ", environmentInfo.UserDomain);
                    if (nAuth > 0)
                    {
                        String neuesKennwort = scSettings.ADInitialPassword;


                        if (scForms.InputBox("New Password", "New Password:", ref neuesKennwort, false) == DialogResult.OK)
                        {

                            String strGUID = "";
                            strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                            DirectoryEntry de = null;
                            ADAction.getDirectoryEntry(ref de, "LDAP://<GUID=" + strGUID + ">", nAuth);

                            de.Invoke("setpassword", new object[] { neuesKennwort });
                            de.Dispose();
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }



        private void evtFilterChanged(object sender, EventArgs e)
        {
            string filterText = Regex.Replace(txtFilter.Text, @"[\[\]\*%]", "[$0]").Replace("'", "''");
            bsADresult.Filter = "DisplayName like '%" + filterText + "%'";
            setCounter();

        }

        private void setCounter()
        {
            lblFilterResult.Text = bsADresult.Count.ToString() + " Zeilen";
        }

        private void evtGridViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            displayObjectDetails();
        }
        private void displayObjectDetails()
        {
            try
            {
                String strGUID = "";
                strGUID = tbl_ADExclDNDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                FormADObjectInfo dlg = new FormADObjectInfo(this.DCADE);
                dlg.init(strGUID, Abrufgenauigkeit.AlleDCs);
                dlg.Dispose();

            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (tbl_ADExclDNDataGridView.SelectedRows.Count > 0)
            {
#pragma warning disable CA1416 // Plattformkompatibilität überprüfen
                string sid = tbl_ADExclDNDataGridView.SelectedRows[0].Cells["objectSID"].Value.ToString();
                string pgroupID = tbl_ADExclDNDataGridView.SelectedRows[0].Cells["primaryGroupID"].Value.ToString();
                string guid= tbl_ADExclDNDataGridView.SelectedRows[0].Cells["objectGUID"].Value.ToString();
#pragma warning restore CA1416 // Plattformkompatibilität überprüfen
                string memberOf;
                memberOf = DCADE.getMemberOf(guid, sid,pgroupID);
                Console.WriteLine(memberOf);

                string[] memberOfIDs = DCADE.completeSIDfromID(memberOf, sid);
                foreach (string strSID in memberOfIDs)
                {
                    DataRow row;
                    if (DCADE.dictADGroups.TryGetValue(strSID, out row))
                    {
                        Console.WriteLine(" * \t" + row["displayName"]);
                    }

                }
            }
            else
            {
                Console.WriteLine("Kein AD-Objekt markiert!");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.DCADE.Dispose();
            this.DCADE = null;
            this.Close();
            this.Dispose();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (tbl_ADExclDNDataGridView.CurrentRow != null)
                {
                    if (tbl_ADExclDNDataGridView.CurrentRow.Cells["Category"].Value.ToString().ToUpper() == "COMPUTER")
                    {
                        this.contextMenuStrip1.Items["deaktivierenToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["aktivierenToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["entsperrenToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["kennwortÄndernToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["kennwortLäuftNieAbToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["kennwortLäuftAbToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["kannKennwortNichtÄndernToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["toolStripMenuItem1"].Visible = false;
                        this.contextMenuStrip1.Items["MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["accountLäuftAbToolStripMenuItem"].Visible = false;
                        this.contextMenuStrip1.Items["accountLäuftNieAbToolStripMenuItem"].Visible = false;
                    }
                    else
                    {
                        this.contextMenuStrip1.Items["deaktivierenToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["aktivierenToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["entsperrenToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["kennwortÄndernToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["kennwortLäuftNieAbToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["kennwortLäuftAbToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["kannKennwortNichtÄndernToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["toolStripMenuItem1"].Visible = true;
                        this.contextMenuStrip1.Items["MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["accountLäuftAbToolStripMenuItem"].Visible = true;
                        this.contextMenuStrip1.Items["accountLäuftNieAbToolStripMenuItem"].Visible = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormActiveDirectory));
            this.gbActiveDirectory = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblFilterResult = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.cbADSelectAccuracy = new System.Windows.Forms.CheckBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnExcelExport = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.cbPWDontExpire = new System.Windows.Forms.CheckBox();
            this.cbPasswordNotRequired = new System.Windows.Forms.CheckBox();
            this.cbCantChangePW = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPWLastSetDays = new System.Windows.Forms.TextBox();
            this.cbPWLastSet = new System.Windows.Forms.CheckBox();
            this.cbADUser = new System.Windows.Forms.CheckBox();
            this.cbADNonWin = new System.Windows.Forms.CheckBox();
            this.cbADClient = new System.Windows.Forms.CheckBox();
            this.cbADComputer = new System.Windows.Forms.CheckBox();
            this.cbADServer = new System.Windows.Forms.CheckBox();
            this.tbl_ADExclDNDataGridView = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAccountExpires = new System.Windows.Forms.TextBox();
            this.txtPWExpiresDays = new System.Windows.Forms.TextBox();
            this.txtTageComputer = new System.Windows.Forms.TextBox();
            this.txtTageUser = new System.Windows.Forms.TextBox();
            this.cbAccountExpired = new System.Windows.Forms.CheckBox();
            this.cbCompAccountDisabled = new System.Windows.Forms.CheckBox();
            this.cbAccountDisabled = new System.Windows.Forms.CheckBox();
            this.cbPasswordExpired = new System.Windows.Forms.CheckBox();
            this.cbUserAccountLocked = new System.Windows.Forms.CheckBox();
            this.cbADUnusedComputer = new System.Windows.Forms.CheckBox();
            this.cbADUnusedUser = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.tabFilter = new System.Windows.Forms.TextBox();
            this.btnSetFilter = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCObsolet = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deaktivierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktivierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entsperrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kennwortÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kennwortLäuftNieAbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kennwortLäuftAbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kannKennwortNichtÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountLäuftAbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountLäuftNieAbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelResult = new System.Windows.Forms.Panel();
            this.gbActiveDirectory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ADExclDNDataGridView)).BeginInit();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbActiveDirectory
            // 
            this.gbActiveDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbActiveDirectory.BackColor = System.Drawing.SystemColors.Window;
            this.gbActiveDirectory.Controls.Add(this.panel4);
            this.gbActiveDirectory.Controls.Add(this.lblFilter);
            this.gbActiveDirectory.Controls.Add(this.lblFilterResult);
            this.gbActiveDirectory.Controls.Add(this.pictureBox9);
            this.gbActiveDirectory.Controls.Add(this.cbADSelectAccuracy);
            this.gbActiveDirectory.Controls.Add(this.pictureBox8);
            this.gbActiveDirectory.Controls.Add(this.pictureBox7);
            this.gbActiveDirectory.Controls.Add(this.pictureBox6);
            this.gbActiveDirectory.Controls.Add(this.pictureBox5);
            this.gbActiveDirectory.Controls.Add(this.pictureBox4);
            this.gbActiveDirectory.Controls.Add(this.btnExcelExport);
            this.gbActiveDirectory.Controls.Add(this.pictureBox3);
            this.gbActiveDirectory.Controls.Add(this.pictureBox2);
            this.gbActiveDirectory.Controls.Add(this.pictureBox1);
            this.gbActiveDirectory.Controls.Add(this.txtFilter);
            this.gbActiveDirectory.Controls.Add(this.cbPWDontExpire);
            this.gbActiveDirectory.Controls.Add(this.cbPasswordNotRequired);
            this.gbActiveDirectory.Controls.Add(this.cbCantChangePW);
            this.gbActiveDirectory.Controls.Add(this.label1);
            this.gbActiveDirectory.Controls.Add(this.txtPWLastSetDays);
            this.gbActiveDirectory.Controls.Add(this.cbPWLastSet);
            this.gbActiveDirectory.Controls.Add(this.cbADUser);
            this.gbActiveDirectory.Controls.Add(this.cbADNonWin);
            this.gbActiveDirectory.Controls.Add(this.cbADClient);
            this.gbActiveDirectory.Controls.Add(this.cbADComputer);
            this.gbActiveDirectory.Controls.Add(this.cbADServer);
            this.gbActiveDirectory.Controls.Add(this.tbl_ADExclDNDataGridView);
            this.gbActiveDirectory.Controls.Add(this.label4);
            this.gbActiveDirectory.Controls.Add(this.label13);
            this.gbActiveDirectory.Controls.Add(this.label12);
            this.gbActiveDirectory.Controls.Add(this.label5);
            this.gbActiveDirectory.Controls.Add(this.label3);
            this.gbActiveDirectory.Controls.Add(this.label11);
            this.gbActiveDirectory.Controls.Add(this.label10);
            this.gbActiveDirectory.Controls.Add(this.txtAccountExpires);
            this.gbActiveDirectory.Controls.Add(this.txtPWExpiresDays);
            this.gbActiveDirectory.Controls.Add(this.txtTageComputer);
            this.gbActiveDirectory.Controls.Add(this.txtTageUser);
            this.gbActiveDirectory.Controls.Add(this.cbAccountExpired);
            this.gbActiveDirectory.Controls.Add(this.cbCompAccountDisabled);
            this.gbActiveDirectory.Controls.Add(this.cbAccountDisabled);
            this.gbActiveDirectory.Controls.Add(this.cbPasswordExpired);
            this.gbActiveDirectory.Controls.Add(this.cbUserAccountLocked);
            this.gbActiveDirectory.Controls.Add(this.cbADUnusedComputer);
            this.gbActiveDirectory.Controls.Add(this.cbADUnusedUser);
            this.gbActiveDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.gbActiveDirectory.Location = new System.Drawing.Point(0, 0);
            this.gbActiveDirectory.Name = "gbActiveDirectory";
            this.gbActiveDirectory.Size = new System.Drawing.Size(1539, 735);
            this.gbActiveDirectory.TabIndex = 43;
            this.gbActiveDirectory.TabStop = false;
            this.gbActiveDirectory.Text = "Active Directory Objekte überwachen";
            this.gbActiveDirectory.Enter += new System.EventHandler(this.gbActiveDirectory_Enter);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(0, 324);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1539, 2);
            this.panel4.TabIndex = 72;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.Location = new System.Drawing.Point(17, 343);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(50, 17);
            this.lblFilter.TabIndex = 71;
            this.lblFilter.Text = "Filter:";
            // 
            // lblFilterResult
            // 
            this.lblFilterResult.AutoSize = true;
            this.lblFilterResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterResult.Location = new System.Drawing.Point(620, 343);
            this.lblFilterResult.Name = "lblFilterResult";
            this.lblFilterResult.Size = new System.Drawing.Size(66, 17);
            this.lblFilterResult.TabIndex = 70;
            this.lblFilterResult.Text = "=Anzahl";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::NodeWatch.Properties.Resources.Outdated;
            this.pictureBox9.Location = new System.Drawing.Point(88, 256);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(40, 40);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 68;
            this.pictureBox9.TabStop = false;
            // 
            // cbADSelectAccuracy
            // 
            this.cbADSelectAccuracy.AutoSize = true;
            this.cbADSelectAccuracy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbADSelectAccuracy.Location = new System.Drawing.Point(582, 222);
            this.cbADSelectAccuracy.Name = "cbADSelectAccuracy";
            this.cbADSelectAccuracy.Size = new System.Drawing.Size(325, 24);
            this.cbADSelectAccuracy.TabIndex = 69;
            this.cbADSelectAccuracy.Text = "Abfragegenauigkeit für \"Last Logon\" hoch";
            this.cbADSelectAccuracy.UseVisualStyleBackColor = true;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::NodeWatch.Properties.Resources.Disabled;
            this.pictureBox8.Location = new System.Drawing.Point(88, 197);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(40, 40);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox8.TabIndex = 67;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::NodeWatch.Properties.Resources.Computer_active;
            this.pictureBox7.Location = new System.Drawing.Point(20, 28);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(40, 40);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 66;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::NodeWatch.Properties.Resources.User_activ;
            this.pictureBox6.Location = new System.Drawing.Point(459, 29);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(40, 40);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 65;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::NodeWatch.Properties.Resources.Key;
            this.pictureBox5.Location = new System.Drawing.Point(954, 75);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(40, 40);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 64;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::NodeWatch.Properties.Resources.Disabled;
            this.pictureBox4.Location = new System.Drawing.Point(505, 256);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(40, 40);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 63;
            this.pictureBox4.TabStop = false;
            // 
            // btnExcelExport
            // 
            this.btnExcelExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcelExport.BackColor = System.Drawing.Color.LightGreen;
            this.btnExcelExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExcelExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcelExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcelExport.ImageIndex = 0;
            this.btnExcelExport.ImageList = this.imageList1;
            this.btnExcelExport.Location = new System.Drawing.Point(1361, 336);
            this.btnExcelExport.Name = "btnExcelExport";
            this.btnExcelExport.Size = new System.Drawing.Size(157, 30);
            this.btnExcelExport.TabIndex = 29;
            this.btnExcelExport.Text = "Excel Export";
            this.btnExcelExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcelExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExcelExport.UseVisualStyleBackColor = false;
            this.btnExcelExport.Click += new System.EventHandler(this.btnExcelExport_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Arrow_Right.gif");
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::NodeWatch.Properties.Resources.Outdated;
            this.pictureBox3.Location = new System.Drawing.Point(505, 197);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 40);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 62;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NodeWatch.Properties.Resources.Calendar;
            this.pictureBox2.Location = new System.Drawing.Point(505, 136);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 61;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NodeWatch.Properties.Resources.Locked;
            this.pictureBox1.Location = new System.Drawing.Point(505, 74);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 60;
            this.pictureBox1.TabStop = false;
            // 
            // txtFilter
            // 
            this.txtFilter.BackColor = System.Drawing.SystemColors.Info;
            this.txtFilter.Location = new System.Drawing.Point(73, 340);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(542, 23);
            this.txtFilter.TabIndex = 59;
            this.txtFilter.TextChanged += new System.EventHandler(this.evtFilterChanged);
            // 
            // cbPWDontExpire
            // 
            this.cbPWDontExpire.AutoSize = true;
            this.cbPWDontExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPWDontExpire.Location = new System.Drawing.Point(1011, 102);
            this.cbPWDontExpire.Name = "cbPWDontExpire";
            this.cbPWDontExpire.Size = new System.Drawing.Size(198, 24);
            this.cbPWDontExpire.TabIndex = 56;
            this.cbPWDontExpire.Text = "Kennwort läuft nie ab";
            this.cbPWDontExpire.UseVisualStyleBackColor = true;
            // 
            // cbPasswordNotRequired
            // 
            this.cbPasswordNotRequired.AutoSize = true;
            this.cbPasswordNotRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPasswordNotRequired.Location = new System.Drawing.Point(1011, 131);
            this.cbPasswordNotRequired.Name = "cbPasswordNotRequired";
            this.cbPasswordNotRequired.Size = new System.Drawing.Size(243, 24);
            this.cbPasswordNotRequired.TabIndex = 55;
            this.cbPasswordNotRequired.Text = "Kennwort nicht erforderlich";
            this.cbPasswordNotRequired.UseVisualStyleBackColor = true;
            // 
            // cbCantChangePW
            // 
            this.cbCantChangePW.AutoSize = true;
            this.cbCantChangePW.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCantChangePW.Location = new System.Drawing.Point(1011, 161);
            this.cbCantChangePW.Name = "cbCantChangePW";
            this.cbCantChangePW.Size = new System.Drawing.Size(254, 24);
            this.cbCantChangePW.TabIndex = 55;
            this.cbCantChangePW.Text = "Kann Kennwort nicht ändern";
            this.cbCantChangePW.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label1.Location = new System.Drawing.Point(1310, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 20);
            this.label1.TabIndex = 54;
            this.label1.Text = "Tage";
            // 
            // txtPWLastSetDays
            // 
            this.txtPWLastSetDays.BackColor = System.Drawing.SystemColors.Info;
            this.txtPWLastSetDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPWLastSetDays.Location = new System.Drawing.Point(1258, 73);
            this.txtPWLastSetDays.Name = "txtPWLastSetDays";
            this.txtPWLastSetDays.Size = new System.Drawing.Size(46, 26);
            this.txtPWLastSetDays.TabIndex = 53;
            this.txtPWLastSetDays.Text = "365";
            this.txtPWLastSetDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPWLastSetDays.TextChanged += new System.EventHandler(this.txtPWLastSetDays_TextChanged);
            // 
            // cbPWLastSet
            // 
            this.cbPWLastSet.AutoSize = true;
            this.cbPWLastSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPWLastSet.Location = new System.Drawing.Point(1011, 74);
            this.cbPWLastSet.Name = "cbPWLastSet";
            this.cbPWLastSet.Size = new System.Drawing.Size(250, 24);
            this.cbPWLastSet.TabIndex = 52;
            this.cbPWLastSet.Text = "Letzte Kennwortänderung >";
            this.cbPWLastSet.UseVisualStyleBackColor = true;
            // 
            // cbADUser
            // 
            this.cbADUser.AutoSize = true;
            this.cbADUser.Checked = true;
            this.cbADUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbADUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbADUser.Location = new System.Drawing.Point(505, 44);
            this.cbADUser.Name = "cbADUser";
            this.cbADUser.Size = new System.Drawing.Size(232, 24);
            this.cbADUser.TabIndex = 51;
            this.cbADUser.Text = "Active Directory Benutzer";
            this.cbADUser.UseVisualStyleBackColor = true;
            // 
            // cbADNonWin
            // 
            this.cbADNonWin.AutoSize = true;
            this.cbADNonWin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbADNonWin.Location = new System.Drawing.Point(88, 135);
            this.cbADNonWin.Name = "cbADNonWin";
            this.cbADNonWin.Size = new System.Drawing.Size(239, 24);
            this.cbADNonWin.TabIndex = 50;
            this.cbADNonWin.Text = "Active Directory Non Windows";
            this.cbADNonWin.UseVisualStyleBackColor = true;
            // 
            // cbADClient
            // 
            this.cbADClient.AutoSize = true;
            this.cbADClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbADClient.Location = new System.Drawing.Point(88, 105);
            this.cbADClient.Name = "cbADClient";
            this.cbADClient.Size = new System.Drawing.Size(258, 24);
            this.cbADClient.TabIndex = 49;
            this.cbADClient.Text = "Active Directory Windows Clients";
            this.cbADClient.UseVisualStyleBackColor = true;
            // 
            // cbADComputer
            // 
            this.cbADComputer.AutoSize = true;
            this.cbADComputer.Checked = true;
            this.cbADComputer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbADComputer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbADComputer.Location = new System.Drawing.Point(66, 44);
            this.cbADComputer.Name = "cbADComputer";
            this.cbADComputer.Size = new System.Drawing.Size(237, 24);
            this.cbADComputer.TabIndex = 48;
            this.cbADComputer.Text = "Active Directory Computer";
            this.cbADComputer.UseVisualStyleBackColor = true;
            // 
            // cbADServer
            // 
            this.cbADServer.AutoSize = true;
            this.cbADServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbADServer.Location = new System.Drawing.Point(88, 75);
            this.cbADServer.Name = "cbADServer";
            this.cbADServer.Size = new System.Drawing.Size(256, 24);
            this.cbADServer.TabIndex = 48;
            this.cbADServer.Text = "Active Directory Windows Server";
            this.cbADServer.UseVisualStyleBackColor = true;
            // 
            // tbl_ADExclDNDataGridView
            // 
            this.tbl_ADExclDNDataGridView.AllowUserToAddRows = false;
            this.tbl_ADExclDNDataGridView.AllowUserToDeleteRows = false;
            this.tbl_ADExclDNDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbl_ADExclDNDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tbl_ADExclDNDataGridView.Location = new System.Drawing.Point(20, 373);
            this.tbl_ADExclDNDataGridView.Name = "tbl_ADExclDNDataGridView";
            this.tbl_ADExclDNDataGridView.ReadOnly = true;
            this.tbl_ADExclDNDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tbl_ADExclDNDataGridView.Size = new System.Drawing.Size(1498, 356);
            this.tbl_ADExclDNDataGridView.TabIndex = 28;
            this.tbl_ADExclDNDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tbl_ADExclDNDataGridView_CellClick);
            this.tbl_ADExclDNDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.evtGridViewCellDoubleClick);
            this.tbl_ADExclDNDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.tbl_ADExclDNDataGridView_CellMouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label4.Location = new System.Drawing.Point(679, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 20);
            this.label4.TabIndex = 28;
            this.label4.Text = "( oder läuft aus in";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label13.Location = new System.Drawing.Point(869, 137);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 20);
            this.label13.TabIndex = 28;
            this.label13.Text = "Tagen )";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label12.Location = new System.Drawing.Point(1117, 218);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(263, 20);
            this.label12.TabIndex = 28;
            this.label12.Text = "Tagen, oder ist bereits abgelaufen! )";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label5.Location = new System.Drawing.Point(1029, 218);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 20);
            this.label5.TabIndex = 28;
            this.label5.Text = "( in";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label3.Location = new System.Drawing.Point(163, 283);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 20);
            this.label3.TabIndex = 28;
            this.label3.Text = "(";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label11.Location = new System.Drawing.Point(239, 283);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(179, 20);
            this.label11.TabIndex = 28;
            this.label11.Text = "Tage ohne Anmeldung )";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label10.Location = new System.Drawing.Point(737, 196);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(170, 20);
            this.label10.TabIndex = 28;
            this.label10.Text = "Tage ohne Anmeldung";
            // 
            // txtAccountExpires
            // 
            this.txtAccountExpires.BackColor = System.Drawing.SystemColors.Info;
            this.txtAccountExpires.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountExpires.Location = new System.Drawing.Point(817, 133);
            this.txtAccountExpires.Name = "txtAccountExpires";
            this.txtAccountExpires.Size = new System.Drawing.Size(46, 26);
            this.txtAccountExpires.TabIndex = 27;
            this.txtAccountExpires.Text = "7";
            this.txtAccountExpires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPWExpiresDays
            // 
            this.txtPWExpiresDays.BackColor = System.Drawing.SystemColors.Info;
            this.txtPWExpiresDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPWExpiresDays.Location = new System.Drawing.Point(1065, 215);
            this.txtPWExpiresDays.Name = "txtPWExpiresDays";
            this.txtPWExpiresDays.Size = new System.Drawing.Size(46, 26);
            this.txtPWExpiresDays.TabIndex = 27;
            this.txtPWExpiresDays.Text = "7";
            this.txtPWExpiresDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPWExpiresDays.TextChanged += new System.EventHandler(this.txtPWExpiresDays_TextChanged);
            // 
            // txtTageComputer
            // 
            this.txtTageComputer.BackColor = System.Drawing.SystemColors.Info;
            this.txtTageComputer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTageComputer.Location = new System.Drawing.Point(187, 280);
            this.txtTageComputer.Name = "txtTageComputer";
            this.txtTageComputer.Size = new System.Drawing.Size(46, 26);
            this.txtTageComputer.TabIndex = 27;
            this.txtTageComputer.Text = "180";
            this.txtTageComputer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTageUser
            // 
            this.txtTageUser.BackColor = System.Drawing.SystemColors.Info;
            this.txtTageUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTageUser.Location = new System.Drawing.Point(685, 194);
            this.txtTageUser.Name = "txtTageUser";
            this.txtTageUser.Size = new System.Drawing.Size(46, 26);
            this.txtTageUser.TabIndex = 27;
            this.txtTageUser.Text = "180";
            this.txtTageUser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbAccountExpired
            // 
            this.cbAccountExpired.AutoSize = true;
            this.cbAccountExpired.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAccountExpired.Location = new System.Drawing.Point(562, 136);
            this.cbAccountExpired.Name = "cbAccountExpired";
            this.cbAccountExpired.Size = new System.Drawing.Size(118, 24);
            this.cbAccountExpired.TabIndex = 26;
            this.cbAccountExpired.Text = "abgelaufen";
            this.cbAccountExpired.UseVisualStyleBackColor = true;
            // 
            // cbCompAccountDisabled
            // 
            this.cbCompAccountDisabled.AutoSize = true;
            this.cbCompAccountDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCompAccountDisabled.Location = new System.Drawing.Point(146, 197);
            this.cbCompAccountDisabled.Name = "cbCompAccountDisabled";
            this.cbCompAccountDisabled.Size = new System.Drawing.Size(163, 24);
            this.cbCompAccountDisabled.TabIndex = 25;
            this.cbCompAccountDisabled.Text = "Konto deaktiviert";
            this.cbCompAccountDisabled.UseVisualStyleBackColor = true;
            // 
            // cbAccountDisabled
            // 
            this.cbAccountDisabled.AutoSize = true;
            this.cbAccountDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAccountDisabled.Location = new System.Drawing.Point(562, 256);
            this.cbAccountDisabled.Name = "cbAccountDisabled";
            this.cbAccountDisabled.Size = new System.Drawing.Size(163, 24);
            this.cbAccountDisabled.TabIndex = 25;
            this.cbAccountDisabled.Text = "Konto deaktiviert";
            this.cbAccountDisabled.UseVisualStyleBackColor = true;
            // 
            // cbPasswordExpired
            // 
            this.cbPasswordExpired.AutoSize = true;
            this.cbPasswordExpired.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPasswordExpired.Location = new System.Drawing.Point(1011, 191);
            this.cbPasswordExpired.Name = "cbPasswordExpired";
            this.cbPasswordExpired.Size = new System.Drawing.Size(188, 24);
            this.cbPasswordExpired.TabIndex = 25;
            this.cbPasswordExpired.Text = "Kennwort läuft ab in";
            this.cbPasswordExpired.UseVisualStyleBackColor = true;
            // 
            // cbUserAccountLocked
            // 
            this.cbUserAccountLocked.AutoSize = true;
            this.cbUserAccountLocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUserAccountLocked.Location = new System.Drawing.Point(562, 75);
            this.cbUserAccountLocked.Name = "cbUserAccountLocked";
            this.cbUserAccountLocked.Size = new System.Drawing.Size(99, 24);
            this.cbUserAccountLocked.TabIndex = 23;
            this.cbUserAccountLocked.Text = "Gesperrt";
            this.cbUserAccountLocked.UseVisualStyleBackColor = true;
            // 
            // cbADUnusedComputer
            // 
            this.cbADUnusedComputer.AutoSize = true;
            this.cbADUnusedComputer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbADUnusedComputer.Location = new System.Drawing.Point(146, 256);
            this.cbADUnusedComputer.Name = "cbADUnusedComputer";
            this.cbADUnusedComputer.Size = new System.Drawing.Size(113, 24);
            this.cbADUnusedComputer.TabIndex = 22;
            this.cbADUnusedComputer.Text = "ungenutze";
            this.cbADUnusedComputer.UseVisualStyleBackColor = true;
            // 
            // cbADUnusedUser
            // 
            this.cbADUnusedUser.AutoSize = true;
            this.cbADUnusedUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbADUnusedUser.Location = new System.Drawing.Point(562, 196);
            this.cbADUnusedUser.Name = "cbADUnusedUser";
            this.cbADUnusedUser.Size = new System.Drawing.Size(114, 24);
            this.cbADUnusedUser.TabIndex = 20;
            this.cbADUnusedUser.Text = "ungenutzt ";
            this.cbADUnusedUser.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.Color.LightGreen;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(1384, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(140, 35);
            this.btnRefresh.TabIndex = 29;
            this.btnRefresh.Text = "Aktualisieren";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtDomain
            // 
            this.txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDomain.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDomain.Location = new System.Drawing.Point(884, -187);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.ReadOnly = true;
            this.txtDomain.Size = new System.Drawing.Size(621, 16);
            this.txtDomain.TabIndex = 47;
            this.txtDomain.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(1105, 12);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 58;
            this.btnTest.Text = "TestCOntext";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // tabFilter
            // 
            this.tabFilter.Location = new System.Drawing.Point(574, 15);
            this.tabFilter.Name = "tabFilter";
            this.tabFilter.Size = new System.Drawing.Size(309, 20);
            this.tabFilter.TabIndex = 57;
            this.tabFilter.Visible = false;
            // 
            // btnSetFilter
            // 
            this.btnSetFilter.Location = new System.Drawing.Point(889, 12);
            this.btnSetFilter.Name = "btnSetFilter";
            this.btnSetFilter.Size = new System.Drawing.Size(116, 23);
            this.btnSetFilter.TabIndex = 29;
            this.btnSetFilter.Text = "Filter anwenden";
            this.btnSetFilter.UseVisualStyleBackColor = true;
            this.btnSetFilter.Visible = false;
            this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblCObsolet);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(1325, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(119, 40);
            this.panel3.TabIndex = 63;
            this.panel3.Visible = false;
            // 
            // lblCObsolet
            // 
            this.lblCObsolet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCObsolet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCObsolet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCObsolet.Location = new System.Drawing.Point(81, -1);
            this.lblCObsolet.Name = "lblCObsolet";
            this.lblCObsolet.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblCObsolet.Size = new System.Drawing.Size(37, 40);
            this.lblCObsolet.TabIndex = 3;
            this.lblCObsolet.Text = "99";
            this.lblCObsolet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label7.Location = new System.Drawing.Point(-1, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 37);
            this.label7.TabIndex = 2;
            this.label7.Text = "Obsolet";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deaktivierenToolStripMenuItem,
            this.aktivierenToolStripMenuItem,
            this.entsperrenToolStripMenuItem,
            this.kennwortÄndernToolStripMenuItem,
            this.kennwortLäuftNieAbToolStripMenuItem,
            this.kennwortLäuftAbToolStripMenuItem,
            this.kannKennwortNichtÄndernToolStripMenuItem,
            this.toolStripMenuItem1,
            this.MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem,
            this.mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem,
            this.accountLäuftAbToolStripMenuItem,
            this.accountLäuftNieAbToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(383, 268);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // deaktivierenToolStripMenuItem
            // 
            this.deaktivierenToolStripMenuItem.Name = "deaktivierenToolStripMenuItem";
            this.deaktivierenToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.deaktivierenToolStripMenuItem.Text = "Deaktivieren";
            this.deaktivierenToolStripMenuItem.Click += new System.EventHandler(this.deaktivierenToolStripMenuItem_Click);
            // 
            // aktivierenToolStripMenuItem
            // 
            this.aktivierenToolStripMenuItem.Name = "aktivierenToolStripMenuItem";
            this.aktivierenToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.aktivierenToolStripMenuItem.Text = "Aktivieren";
            this.aktivierenToolStripMenuItem.Click += new System.EventHandler(this.aktivierenToolStripMenuItem_Click);
            // 
            // entsperrenToolStripMenuItem
            // 
            this.entsperrenToolStripMenuItem.Name = "entsperrenToolStripMenuItem";
            this.entsperrenToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.entsperrenToolStripMenuItem.Text = "Entsperren";
            this.entsperrenToolStripMenuItem.Click += new System.EventHandler(this.entsperrenToolStripMenuItem_Click);
            // 
            // kennwortÄndernToolStripMenuItem
            // 
            this.kennwortÄndernToolStripMenuItem.Name = "kennwortÄndernToolStripMenuItem";
            this.kennwortÄndernToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.kennwortÄndernToolStripMenuItem.Text = "Kennwort ändern";
            this.kennwortÄndernToolStripMenuItem.Click += new System.EventHandler(this.kennwortÄndernToolStripMenuItem_Click);
            // 
            // kennwortLäuftNieAbToolStripMenuItem
            // 
            this.kennwortLäuftNieAbToolStripMenuItem.Name = "kennwortLäuftNieAbToolStripMenuItem";
            this.kennwortLäuftNieAbToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.kennwortLäuftNieAbToolStripMenuItem.Text = "Kennwort läuft nie ab";
            this.kennwortLäuftNieAbToolStripMenuItem.Click += new System.EventHandler(this.kennwortLäuftNieAbToolStripMenuItem_Click);
            // 
            // kennwortLäuftAbToolStripMenuItem
            // 
            this.kennwortLäuftAbToolStripMenuItem.Name = "kennwortLäuftAbToolStripMenuItem";
            this.kennwortLäuftAbToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.kennwortLäuftAbToolStripMenuItem.Text = "Kennwort läuft ab";
            this.kennwortLäuftAbToolStripMenuItem.Click += new System.EventHandler(this.kennwortLäuftAbToolStripMenuItem_Click);
            // 
            // kannKennwortNichtÄndernToolStripMenuItem
            // 
            this.kannKennwortNichtÄndernToolStripMenuItem.Name = "kannKennwortNichtÄndernToolStripMenuItem";
            this.kannKennwortNichtÄndernToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.kannKennwortNichtÄndernToolStripMenuItem.Text = "Kann Kennwort nicht ändern";
            this.kannKennwortNichtÄndernToolStripMenuItem.Click += new System.EventHandler(this.kannKennwortNichtÄndernToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(382, 22);
            this.toolStripMenuItem1.Text = "Kann Kennwort ändern";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.kannKennwortÄndernToolStripMenuItem_Click);
            // 
            // MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem
            // 
            this.MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem.Name = "MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem";
            this.MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem.Text = "Muss Kennwort bei nächster Anmeldung ändern";
            this.MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem.Click += new System.EventHandler(this.MussPWBeiNächsterAnmeldungÄndernToolStripMenuItem_Click);
            // 
            // mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem
            // 
            this.mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem.Name = "mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem";
            this.mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem.Text = "Muss Kennwort bei der nächsten Anmeldung nicht ändern";
            this.mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem.Click += new System.EventHandler(this.mussKennwortBeiDerNächstenAnmeldungNichtÄndernToolStripMenuItem_Click);
            // 
            // accountLäuftAbToolStripMenuItem
            // 
            this.accountLäuftAbToolStripMenuItem.Name = "accountLäuftAbToolStripMenuItem";
            this.accountLäuftAbToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.accountLäuftAbToolStripMenuItem.Text = "Account läuft ab";
            this.accountLäuftAbToolStripMenuItem.Click += new System.EventHandler(this.accountLäuftAbToolStripMenuItem_Click);
            // 
            // accountLäuftNieAbToolStripMenuItem
            // 
            this.accountLäuftNieAbToolStripMenuItem.Name = "accountLäuftNieAbToolStripMenuItem";
            this.accountLäuftNieAbToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.accountLäuftNieAbToolStripMenuItem.Text = "Account läuft nie ab";
            this.accountLäuftNieAbToolStripMenuItem.Click += new System.EventHandler(this.accountLäuftNieAbToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1186, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 64;
            this.button1.Text = "AD Groups";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(66, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(284, 26);
            this.lblTitle.TabIndex = 258;
            this.lblTitle.Text = "Active Directory Abfragen";
            // 
            // pbTitle
            // 
            this.pbTitle.Image = global::NodeWatch.Properties.Resources.btn512_ADComputerUser;
            this.pbTitle.Location = new System.Drawing.Point(10, 0);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(50, 50);
            this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTitle.TabIndex = 263;
            this.pbTitle.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.LightGreen;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.btnOK.FlatAppearance.BorderSize = 2;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(1384, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 35);
            this.btnOK.TabIndex = 264;
            this.btnOK.Text = "&Schließen";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.panel3);
            this.panelTitle.Controls.Add(this.button1);
            this.panelTitle.Controls.Add(this.btnTest);
            this.panelTitle.Controls.Add(this.pbTitle);
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Controls.Add(this.tabFilter);
            this.panelTitle.Controls.Add(this.btnOK);
            this.panelTitle.Controls.Add(this.btnSetFilter);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1540, 52);
            this.panelTitle.TabIndex = 265;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.gbActiveDirectory);
            this.panel2.Controls.Add(this.txtDomain);
            this.panel2.Location = new System.Drawing.Point(0, 109);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1540, 736);
            this.panel2.TabIndex = 266;
            // 
            // panelResult
            // 
            this.panelResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResult.Controls.Add(this.btnRefresh);
            this.panelResult.Location = new System.Drawing.Point(0, 52);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(1540, 58);
            this.panelResult.TabIndex = 267;
            // 
            // FormActiveDirectory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1540, 845);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelTitle);
            this.MinimumSize = new System.Drawing.Size(1412, 700);
            this.Name = "FormActiveDirectory";
            this.Text = "Active Directoy Objekte";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.evt_FormClosed);
            this.Load += new System.EventHandler(this.FormActiveDirectoy_Load);
            this.gbActiveDirectory.ResumeLayout(false);
            this.gbActiveDirectory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_ADExclDNDataGridView)).EndInit();
            this.panel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
