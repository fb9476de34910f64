/*
 * Modal dialog for editing SNMP connection settings: version, port, community string, and for
 * version 3 a user entry, an authentication choice and a privacy choice. Its value controls are
 * public, so the opener can fill them before showing it and read them after Ok. Picking a version
 * swaps the community field for the three version 3 rows.
 */
using System;
using System.Windows.Forms;

namespace NodeWatch 
{
  public class FomPopupSNMPSettings : Form 
  {
    private System.ComponentModel.IContainer components;
    private Panel panBody;
    private Panel panKey;
    private Panel panAuth;
    private Panel panel6;
    private Label lblPrivacy;
    private Label lblAuth;
    private Label lblSNMPVersion;
    public NumericUpDown numPort;
    private Label lblPort;
    private Label lblUsername;
    private Label lblComunity;
    public Label lblPopup;
    private Button btnClose;
    private Button btnSet;
    public ComboBox cbPrivacy;
    public ComboBox cbAuth;
    public ComboBox cbSNMPVersion;
    public TextBox txtCommunity;
    private Panel panUsername;
    public ComboBox cbSNMPAuth;

    public FomPopupSNMPSettings()
    {
      InitializeComponent();

      clExtensions.Underline(lblSNMPVersion, System.Drawing.Color.LightGray);
      clExtensions.Underline(lblPort, System.Drawing.Color.LightGray);
      clExtensions.Underline(lblComunity, System.Drawing.Color.LightGray);
      clExtensions.Underline(lblUsername, System.Drawing.Color.LightGray);
      clExtensions.Underline(lblAuth, System.Drawing.Color.LightGray);
      clExtensions.Underline(lblPrivacy, System.Drawing.Color.LightGray);
    }
    private void FomPopupSNMPSettings_Load(object sender, EventArgs e)
    {
    }
    private void btnSet_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }
    private void btnClose_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }
    private void cbSNMPVersion_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // A null or non-int SelectedValue makes the cast throw, and the catch then treats the
        // choice as not version 3.
        if ((int)cbSNMPVersion.SelectedValue == 3)
          SNMPVersionCheckSetttings(true);
        else
          SNMPVersionCheckSetttings(false);
      } catch {
        SNMPVersionCheckSetttings(false);
      }
    }

    private void SNMPVersionCheckSetttings(bool visibility)
    {
      // True means version 3, which hides the community row and shows the user, authentication and
      // privacy rows. False does the reverse.
      lblComunity.Visible = txtCommunity.Visible = !visibility;
      lblUsername.Visible = panUsername.Visible = visibility;
      lblAuth.Visible = panAuth.Visible = visibility;
      lblPrivacy.Visible = panKey.Visible = visibility;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// The port box allows 0 to 65535 and starts at 161. The community box starts at "public" and
    /// is limited to 32 characters.
    /// </summary>
    private void InitializeComponent()
    {
      panBody = new Panel();
      panKey = new Panel();
      cbPrivacy = new ComboBox();
      panAuth = new Panel();
      cbAuth = new ComboBox();
      panel6 = new Panel();
      cbSNMPVersion = new ComboBox();
      numPort = new NumericUpDown();
      lblPrivacy = new Label();
      lblAuth = new Label();
      lblSNMPVersion = new Label();
      lblPort = new Label();
      lblUsername = new Label();
      lblComunity = new Label();
      txtCommunity = new TextBox();
      lblPopup = new Label();
      btnClose = new Button();
      btnSet = new Button();
      panUsername = new Panel();
      cbSNMPAuth = new ComboBox();
      panBody.SuspendLayout();
      panKey.SuspendLayout();
      panAuth.SuspendLayout();
      panel6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)numPort).BeginInit();
      panUsername.SuspendLayout();
      SuspendLayout();
      // 
      // panBody
      // 
      panBody.Anchor =  AnchorStyles.Top |  AnchorStyles.Left |  AnchorStyles.Right;
      panBody.BackColor = System.Drawing.SystemColors.Control;
      panBody.BorderStyle = BorderStyle.FixedSingle;
      panBody.Controls.Add(panKey);
      panBody.Controls.Add(panUsername);
      panBody.Controls.Add(panAuth);
      panBody.Controls.Add(panel6);
      panBody.Controls.Add(numPort);
      panBody.Controls.Add(lblPrivacy);
      panBody.Controls.Add(lblAuth);
      panBody.Controls.Add(lblSNMPVersion);
      panBody.Controls.Add(lblPort);
      panBody.Controls.Add(lblUsername);
      panBody.Controls.Add(lblComunity);
      panBody.Controls.Add(txtCommunity);
      panBody.Location = new System.Drawing.Point(-1, 40);
      panBody.Name = "panBody";
      panBody.Size = new System.Drawing.Size(498, 197);
      panBody.TabIndex = 298;

      // panKey
      panKey.BorderStyle = BorderStyle.FixedSingle;
      panKey.Controls.Add(cbPrivacy);
      panKey.Location = new System.Drawing.Point(133, 149);
      panKey.Name = "panKey";
      panKey.Size = new System.Drawing.Size(92, 24);
      panKey.TabIndex = 42;

      // cbPrivacy
      cbPrivacy.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      cbPrivacy.AutoCompleteSource = AutoCompleteSource.ListItems;
      cbPrivacy.BackColor = System.Drawing.SystemColors.Info;
      cbPrivacy.Dock = DockStyle.Fill;
      cbPrivacy.DropDownStyle = ComboBoxStyle.DropDownList;
      cbPrivacy.FlatStyle = FlatStyle.Flat;
      cbPrivacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      cbPrivacy.FormattingEnabled = true;
      cbPrivacy.Location = new System.Drawing.Point(0, 0);
      cbPrivacy.Name = "cbPrivacy";
      cbPrivacy.Size = new System.Drawing.Size(90, 24);
      cbPrivacy.TabIndex = 5;
      // 
      // panAuth
      // 
      panAuth.BorderStyle = BorderStyle.FixedSingle;
      panAuth.Controls.Add(cbAuth);
      panAuth.Location = new System.Drawing.Point(133, 117);
      panAuth.Name = "panAuth";
      panAuth.Size = new System.Drawing.Size(92, 24);
      panAuth.TabIndex = 42;
      // 
      // cbAuth
      // 
      cbAuth.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      cbAuth.AutoCompleteSource = AutoCompleteSource.ListItems;
      cbAuth.BackColor = System.Drawing.SystemColors.Info;
      cbAuth.Dock = DockStyle.Fill;
      cbAuth.DropDownStyle = ComboBoxStyle.DropDownList;
      cbAuth.FlatStyle = FlatStyle.Flat;
      cbAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      cbAuth.FormattingEnabled = true;
      cbAuth.Location = new System.Drawing.Point(0, 0);
      cbAuth.Name = "cbAuth";
      cbAuth.Size = new System.Drawing.Size(90, 24);
      cbAuth.TabIndex = 5;
      // 
      // panel6
      // 
      panel6.BorderStyle = BorderStyle.FixedSingle;
      panel6.Controls.Add(cbSNMPVersion);
      panel6.Location = new System.Drawing.Point(133, 13);
      panel6.Name = "panel6";
      panel6.Size = new System.Drawing.Size(132, 24);
      panel6.TabIndex = 41;
      // 
      // cbSNMPVersion
      // 
      cbSNMPVersion.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      cbSNMPVersion.AutoCompleteSource = AutoCompleteSource.ListItems;
      cbSNMPVersion.BackColor = System.Drawing.SystemColors.Info;
      cbSNMPVersion.Dock = DockStyle.Fill;
      cbSNMPVersion.DropDownStyle = ComboBoxStyle.DropDownList;
      cbSNMPVersion.FlatStyle = FlatStyle.Flat;
      cbSNMPVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      cbSNMPVersion.FormattingEnabled = true;
      cbSNMPVersion.Location = new System.Drawing.Point(0, 0);
      cbSNMPVersion.Name = "cbSNMPVersion";
      cbSNMPVersion.Size = new System.Drawing.Size(130, 24);
      cbSNMPVersion.TabIndex = 5;
      cbSNMPVersion.SelectedIndexChanged += new EventHandler(cbSNMPVersion_SelectedIndexChanged);
      // 
      // numPort
      // 
      numPort.Anchor =  AnchorStyles.Top |  AnchorStyles.Right;
      numPort.BackColor = System.Drawing.SystemColors.Info;
      numPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      numPort.Location = new System.Drawing.Point(414, 13);
      numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
      numPort.Name = "numPort";
      numPort.Size = new System.Drawing.Size(69, 23);
      numPort.TabIndex = 2;
      numPort.Value = new decimal(new int[] { 161, 0, 0, 0 });
      // 
      // lblPrivacy
      // 
      lblPrivacy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblPrivacy.Location = new System.Drawing.Point(12, 153);
      lblPrivacy.Margin = new Padding(4, 0, 4, 0);
      lblPrivacy.Name = "lblPrivacy";
      lblPrivacy.Size = new System.Drawing.Size(121, 20);
      lblPrivacy.TabIndex = 40;
      lblPrivacy.Text = "Sicherheit";
      // 
      // lblAuth
      // 
      lblAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblAuth.Location = new System.Drawing.Point(12, 121);
      lblAuth.Margin = new Padding(4, 0, 4, 0);
      lblAuth.Name = "lblAuth";
      lblAuth.Size = new System.Drawing.Size(121, 20);
      lblAuth.TabIndex = 40;
      lblAuth.Text = "Verschlüsselung";
      // 
      // lblSNMPVersion
      // 
      lblSNMPVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblSNMPVersion.Location = new System.Drawing.Point(11, 17);
      lblSNMPVersion.Margin = new Padding(4, 0, 4, 0);
      lblSNMPVersion.Name = "lblSNMPVersion";
      lblSNMPVersion.Size = new System.Drawing.Size(121, 20);
      lblSNMPVersion.TabIndex = 40;
      lblSNMPVersion.Text = "Version";
      // 
      // lblPort
      // 
      lblPort.Anchor =  AnchorStyles.Top |  AnchorStyles.Right;
      lblPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblPort.Location = new System.Drawing.Point(350, 16);
      lblPort.Margin = new Padding(4, 0, 4, 0);
      lblPort.Name = "lblPort";
      lblPort.Size = new System.Drawing.Size(63, 20);
      lblPort.TabIndex = 19;
      lblPort.Text = "Port";
      // 
      // lblUsername
      // 
      lblUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblUsername.Location = new System.Drawing.Point(12, 88);
      lblUsername.Margin = new Padding(4, 0, 4, 0);
      lblUsername.Name = "lblUsername";
      lblUsername.Size = new System.Drawing.Size(121, 20);
      lblUsername.TabIndex = 15;
      lblUsername.Text = "Username";
      // 
      // lblComunity
      // 
      lblComunity.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblComunity.Location = new System.Drawing.Point(12, 52);
      lblComunity.Margin = new Padding(4, 0, 4, 0);
      lblComunity.Name = "lblComunity";
      lblComunity.Size = new System.Drawing.Size(120, 20);
      lblComunity.TabIndex = 15;
      lblComunity.Text = "Community";
      // 
      // txtCommunity
      // 
      txtCommunity.BackColor = System.Drawing.SystemColors.Info;
      txtCommunity.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      txtCommunity.Location = new System.Drawing.Point(133, 49);
      txtCommunity.Margin = new Padding(4);
      txtCommunity.MaxLength = 32;
      txtCommunity.Name = "txtCommunity";
      txtCommunity.Size = new System.Drawing.Size(220, 23);
      txtCommunity.TabIndex = 3;
      txtCommunity.Text = "public";
      // 
      // lblPopup
      // 
      lblPopup.AutoSize = true;
      lblPopup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblPopup.Location = new System.Drawing.Point(10, 9);
      lblPopup.Name = "lblPopup";
      lblPopup.Size = new System.Drawing.Size(271, 20);
      lblPopup.TabIndex = 299;
      lblPopup.Text = "SNMP Verbindungseinstellungen";
      // 
      // btnClose
      // 
      btnClose.Anchor =  AnchorStyles.Bottom |  AnchorStyles.Left;
      btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),  ((int)(((byte)(192)))),  ((int)(((byte)(192)))));
      btnClose.DialogResult = DialogResult.Cancel;
      btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      btnClose.Location = new System.Drawing.Point(14, 243);
      btnClose.Name = "btnClose";
      btnClose.Size = new System.Drawing.Size(130, 39);
      btnClose.TabIndex = 301;
      btnClose.Text = "&Abbruch";
      btnClose.UseVisualStyleBackColor = false;
      btnClose.Click += new EventHandler(btnClose_Click);
      // 
      // btnSet
      // 
      btnSet.Anchor = ( AnchorStyles.Bottom |  AnchorStyles.Right);
      btnSet.BackColor = System.Drawing.Color.LightGreen;
      btnSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      btnSet.Location = new System.Drawing.Point(354, 243);
      btnSet.Name = "btnSet";
      btnSet.Size = new System.Drawing.Size(130, 39);
      btnSet.TabIndex = 300;
      btnSet.Text = "&Ok";
      btnSet.UseVisualStyleBackColor = false;
      btnSet.Click += new EventHandler(btnSet_Click);
      // 
      // panUsername
      // 
      panUsername.BorderStyle = BorderStyle.FixedSingle;
      panUsername.Controls.Add(cbSNMPAuth);
      panUsername.Location = new System.Drawing.Point(133, 84);
      panUsername.Name = "panUsername";
      panUsername.Size = new System.Drawing.Size(350, 24);
      panUsername.TabIndex = 42;
      // 
      // cbSNMPAuth
      // 
      cbSNMPAuth.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      cbSNMPAuth.AutoCompleteSource = AutoCompleteSource.ListItems;
      cbSNMPAuth.BackColor = System.Drawing.SystemColors.Info;
      cbSNMPAuth.Dock = DockStyle.Fill;
      cbSNMPAuth.DropDownStyle = ComboBoxStyle.DropDownList;
      cbSNMPAuth.FlatStyle = FlatStyle.Flat;
      cbSNMPAuth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      cbSNMPAuth.FormattingEnabled = true;
      cbSNMPAuth.Location = new System.Drawing.Point(0, 0);
      cbSNMPAuth.Name = "cbSNMPAuth";
      cbSNMPAuth.Size = new System.Drawing.Size(348, 24);
      cbSNMPAuth.TabIndex = 5;
      // 
      // FomPopupSNMPSettings
      // 
      AcceptButton = btnSet;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnClose;
      ClientSize = new System.Drawing.Size(496, 292);
      Controls.Add(btnClose);
      Controls.Add(btnSet);
      Controls.Add(lblPopup);
      Controls.Add(panBody);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximumSize = new System.Drawing.Size(512, 331);
      MinimumSize = new System.Drawing.Size(512, 331);
      Name = "FomPopupSNMPSettings";
      Text = "SNMP Settings";
      Load += new EventHandler(FomPopupSNMPSettings_Load);
      panBody.ResumeLayout(false);
      panBody.PerformLayout();
      panKey.ResumeLayout(false);
      panAuth.ResumeLayout(false);
      panel6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)numPort).EndInit();
      panUsername.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
