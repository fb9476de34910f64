/*
 * A Windows Forms dialog that shows a directory object's attributes in text boxes, check boxes,
 * list views and two grids: one grid of logon times (dgvZeiten) and one of ActiveSync devices. The
 * constructor either builds and loads its own DCADEntries or takes the caller's, then creates the
 * controls and attaches a CellFormatting handler to each grid. The logon-time handler colours each
 * cell from the marker text it holds. The device handler colours a whole row from that row's
 * dgvAccessState value and swaps the raw state in the dgvAccess column for a readable word. Both
 * handlers change only how cells are painted and shown, not the values stored in the grid.
 */
using System;
using System.Management.Automation;
using System.Windows.Forms;
using System.DirectoryServices;

namespace NodeWatch
{
    public partial class FormADObjectInfo : Form
    {
        /// <summary>
        /// Password-policy figures kept as plain integers; like every int field they start at 0
        /// until something assigns them.
        /// </summary>
        private int usrMinPwdAge;
        private int usrMaxPwdAge;
        private int usrLockoutThreshold;
        private int usrLockoutDuration;
        private int usrLockOutObservationWindow;
        private int usrPwdHistoryLength;
        private int usrMinPwdLength;

        /// <summary>
        /// Source of directory data for the form; either created and filled by the constructor or
        /// the caller's instance, which is then shared with the caller.
        /// </summary>
        DCADEntries DCADE;

        /// <summary>
        /// Container for designer-created components that need disposal along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtDistinguishedName;
        private System.Windows.Forms.Label lblDistinguishedName;
        private System.Windows.Forms.TextBox txtObjectGUID;
        private System.Windows.Forms.Label lblObjectGUID;
        private System.Windows.Forms.TextBox txtObjectSid;
        private System.Windows.Forms.Label lblObjectSid;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox pbUser;
        private System.Windows.Forms.PictureBox pbComputer;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tabContactInfo;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbContact;
        private System.Windows.Forms.TextBox txtG1S2Z7;
        private System.Windows.Forms.Label lblG1S2Z7;
        private System.Windows.Forms.TextBox txtG1S2Z2;
        private System.Windows.Forms.Label lblG1S2Z2;
        private System.Windows.Forms.TextBox txtG1S3Z1;
        private System.Windows.Forms.Label lblG1S3Z1;
        private System.Windows.Forms.Label lblG1S2Z1;
        private System.Windows.Forms.TextBox txtG1S2Z1;
        private System.Windows.Forms.TextBox txtG1S1Z1;
        private System.Windows.Forms.Label lblG1S1Z1;
        private System.Windows.Forms.TextBox txtG1S1Z6;
        private System.Windows.Forms.Label lblG1S1Z6;
        private System.Windows.Forms.TextBox txtG1S2Z9;
        private System.Windows.Forms.Label lblG1S2Z9;
        private System.Windows.Forms.TextBox txtG1S2Z8;
        private System.Windows.Forms.Label lblG1S2Z8;
        private System.Windows.Forms.CheckBox cbMsExchHideFromAddressLists;
        private System.Windows.Forms.TextBox txtG1S1Z10;
        private System.Windows.Forms.Label lblG1S1Z10;
        private System.Windows.Forms.TextBox txtG1S2Z6;
        private System.Windows.Forms.Label lblG1S2Z6;
        private System.Windows.Forms.TextBox txtG1S1Z3;
        private System.Windows.Forms.Label lblG1S1Z3;
        private System.Windows.Forms.TextBox txtG1S1Z2;
        private System.Windows.Forms.Label lblG1S1Z2;
        private System.Windows.Forms.Label lblMsExchHideFromAddressLists;
        private System.Windows.Forms.TextBox txtG1S1Z4;
        private System.Windows.Forms.Label lblG1S1Z4;
        private System.Windows.Forms.TextBox txtG1S2Z5;
        private System.Windows.Forms.Label lblG1S2Z5;
        private System.Windows.Forms.TextBox txtG1S2Z4;
        private System.Windows.Forms.Label lblG1S2Z4;
        private System.Windows.Forms.TextBox txtG1S2Z3;
        private System.Windows.Forms.Label lblG1S2Z3;
        private System.Windows.Forms.TextBox txtG1S1Z9;
        private System.Windows.Forms.Label lblG1S1Z9;
        private System.Windows.Forms.TextBox txtG1S1Z8;
        private System.Windows.Forms.CheckBox cbShowInTellist;
        private System.Windows.Forms.Label lblG1S1Z8;
        private System.Windows.Forms.TextBox txtG1S1Z7;
        private System.Windows.Forms.Label lblG1S1Z7;
        private System.Windows.Forms.TextBox txtG1S1Z5;
        private System.Windows.Forms.Label lblG1S1Z5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgvZeiten;
        private System.Windows.Forms.CheckBox cbPwdProperties;
        private System.Windows.Forms.TextBox txtLockoutThreshold;
        private System.Windows.Forms.Label lblLockoutThreshold;
        private System.Windows.Forms.TextBox txtLockoutDuration;
        private System.Windows.Forms.Label lblLockoutDuration;
        private System.Windows.Forms.TextBox txtPwdHistoryLength;
        private System.Windows.Forms.Label lblPwdHistoryLength;
        private System.Windows.Forms.TextBox txtMinPwdLength;
        private System.Windows.Forms.Label lblMinPwdLength;
        private System.Windows.Forms.TextBox txtMinPwdAge;
        private System.Windows.Forms.Label lblMinPwdAge;
        private System.Windows.Forms.TextBox txtMaxPwdAge;
        private System.Windows.Forms.Label lblMaxPwdAge;
        private System.Windows.Forms.CheckBox cbAccountExpired;
        private System.Windows.Forms.CheckBox cbPwdExpired;
        private System.Windows.Forms.CheckBox cbOutdated;
        private System.Windows.Forms.Label lblLastLogonDays;
        private System.Windows.Forms.TextBox txtPwdAge;
        private System.Windows.Forms.Label lblPwdAge;
        private System.Windows.Forms.TextBox txtPwdLastSet;
        private System.Windows.Forms.Label lblPwdLastSet;
        private System.Windows.Forms.CheckBox cbAccountLocked;
        private System.Windows.Forms.CheckBox cbAccountDisabled;
        private System.Windows.Forms.CheckBox cbPasswordNeverExpires;
        private System.Windows.Forms.CheckBox cbCannotChangePW;
        private System.Windows.Forms.CheckBox cbMustChangePW;
        private System.Windows.Forms.Label lblAccountExpires;
        private System.Windows.Forms.TextBox txtLastLogon;
        private System.Windows.Forms.Label lblLastLogon;
        private System.Windows.Forms.TextBox txtBadPasswordTime;
        private System.Windows.Forms.Label lblBadPasswordTime;
        private System.Windows.Forms.TextBox txtBadPwdCount;
        private System.Windows.Forms.Label lblBadPwdCount;
        private System.Windows.Forms.TextBox txtProfilePath;
        private System.Windows.Forms.Label lblProfilePath;
        private System.Windows.Forms.TextBox txtHomeDirectory;
        private System.Windows.Forms.Label lblHomeDirectory;
        private System.Windows.Forms.TextBox txtScriptPath;
        private System.Windows.Forms.Label lblScriptPath;
        private System.Windows.Forms.TextBox txtHomeDrive;
        private System.Windows.Forms.Label lblHomeDrive;
        private System.Windows.Forms.TextBox txtUserPrincipalName;
        private System.Windows.Forms.Label lblUserPrincipalName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtCn;
        private System.Windows.Forms.Label lblCn;
        private System.Windows.Forms.TextBox txtSAMAccountName;
        private System.Windows.Forms.Label lblSAMAccountName;
        private System.Windows.Forms.TextBox txtLogonCount;
        private System.Windows.Forms.Label lblLogonCount;
        /// <summary>
        /// Twenty-five text columns named h0 through h24.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn h0;
        private System.Windows.Forms.DataGridViewTextBoxColumn h1;
        private System.Windows.Forms.DataGridViewTextBoxColumn h2;
        private System.Windows.Forms.DataGridViewTextBoxColumn h3;
        private System.Windows.Forms.DataGridViewTextBoxColumn h4;
        private System.Windows.Forms.DataGridViewTextBoxColumn h5;
        private System.Windows.Forms.DataGridViewTextBoxColumn h6;
        private System.Windows.Forms.DataGridViewTextBoxColumn h7;
        private System.Windows.Forms.DataGridViewTextBoxColumn h8;
        private System.Windows.Forms.DataGridViewTextBoxColumn h9;
        private System.Windows.Forms.DataGridViewTextBoxColumn h10;
        private System.Windows.Forms.DataGridViewTextBoxColumn h11;
        private System.Windows.Forms.DataGridViewTextBoxColumn h12;
        private System.Windows.Forms.DataGridViewTextBoxColumn h13;
        private System.Windows.Forms.DataGridViewTextBoxColumn h14;
        private System.Windows.Forms.DataGridViewTextBoxColumn h15;
        private System.Windows.Forms.DataGridViewTextBoxColumn h16;
        private System.Windows.Forms.DataGridViewTextBoxColumn h17;
        private System.Windows.Forms.DataGridViewTextBoxColumn h18;
        private System.Windows.Forms.DataGridViewTextBoxColumn h19;
        private System.Windows.Forms.DataGridViewTextBoxColumn h20;
        private System.Windows.Forms.DataGridViewTextBoxColumn h21;
        private System.Windows.Forms.DataGridViewTextBoxColumn h22;
        private System.Windows.Forms.DataGridViewTextBoxColumn h23;
        private System.Windows.Forms.DataGridViewTextBoxColumn h24;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblLogonDC;
        private System.Windows.Forms.TextBox txtLogonDC;
        private System.Windows.Forms.TextBox txtPrimaryGroup;
        private System.Windows.Forms.TextBox txtAccountExpires;
        private System.Windows.Forms.ListView lvLogonAt;
        private System.Windows.Forms.TextBox txtWhenCreated;
        private System.Windows.Forms.Label lblWhenCreated;
        private System.Windows.Forms.ListView lvMemberOf;
        private System.Windows.Forms.Label lblMaxPWDLength;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblPasswordPolicy;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pbWatch;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Typed data set, binding source and table adapter for the ActiveSync device table.
        /// </summary>
        private NodeWatchDataSet nodeWatchDataSet;
        private System.Windows.Forms.BindingSource tbl_ADActiveSyncDeviceBindingSource;
        private NodeWatch.NodeWatchDataSetTableAdapters.tbl_ADActiveSyncDeviceTableAdapter tbl_ADActiveSyncDeviceTableAdapter;
        private System.Windows.Forms.DataGridView dgvActiveSyncDevice;
        private System.Windows.Forms.Button btnBlock;
        private System.Windows.Forms.Button btnQuarantane;
        private System.Windows.Forms.Button btnAllowed;
        /// <summary>
        /// Grid column whose index the device formatter compares against; in rows with state 1, 2
        /// or 3 its displayed text becomes a word.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvObjectGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAccess;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        /// <summary>
        /// Grid column read for every formatted cell of the device grid; its value ("1", "2" or "3"
        /// as text) picks the row's colours.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAccessState;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ImageList imageList2;

        /// <summary>
        /// Start as empty strings rather than null, so string operations on them work before any
        /// object has been loaded.
        /// </summary>
        private string objectGUID = "";
        private string diffLogonHoursBinString = "";
        /// <summary>
        /// Created by its own field initializer rather than inside the constructor body, so it
        /// already exists when the constructor runs.
        /// </summary>
        private System.Windows.Forms.ListBox lbLogonAt = new System.Windows.Forms.ListBox();

        /// <summary>
        /// With no argument (or null) the form makes its own DCADEntries and calls loadADGroups on
        /// it. A supplied instance is used as is, without another load call, so several dialogs can
        /// share one already filled set.
        /// </summary>
        public FormADObjectInfo(DCADEntries ADE = null)
        {
            if (ADE == null)
            { 
                DCADE = new DCADEntries();
                DCADE.loadADGroups();
            }
            else
            {
                DCADE = ADE;
            }

            // Must run before the lines below: btnClose, dgvZeiten and dgvActiveSyncDevice have no
            // initializer here and are only used after this call.
            InitializeComponent();

            // Set after InitializeComponent so this colour replaces whatever back colour the
            // control was given there.
            btnClose.BackColor = StandardColor.ButtonGreen;

            // The handlers are attached in code after the grids exist; attaching them before
            // InitializeComponent would dereference null fields.
            dgvZeiten.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.evtDGVZeiten_CellFormatting);
            dgvActiveSyncDevice.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.evtDGVActiveSyncDevice_CellFormatting);
        }


        /// <summary>
        /// Colours logon-time cells by their text: "" gives white, "+" gives NodeBackColor.Error,
        /// "-" gives LightGray, and any other text gives SystemColors.ActiveCaption. Only the
        /// colour for this paint is set; the cell's stored value is not changed.
        /// </summary>
        private void evtDGVZeiten_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Row 0 and column 0 are left at their default style, and so are the header row and
            // header column (index -1). For example, a cell at row 0, column 3 is skipped, while a
            // cell at row 2, column 3 is coloured.
            if (e.RowIndex >= 1 && e.ColumnIndex >= 1)
            { 
                // A null value is shown as an empty string, so the checks below and their ToString
                // calls always get a non-null value.
                if (e.Value == null)
                {
                    e.Value = "";
                }

                if (e.Value != null && e.Value.ToString() == string.Empty)
                {
                    e.CellStyle.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    // Exact, case-sensitive match on the whole text: "+" matches, but " +" or "++"
                    // falls through to the ActiveCaption branch.
                    if (e.Value.ToString() == "+")
                    {
                        e.CellStyle.BackColor = NodeBackColor.Error;
                    }
                    else if (e.Value.ToString() == "-")
                    {
                        e.CellStyle.BackColor = NodeBackColor.LightGray;
                    }
                    else
                    {
                        e.CellStyle.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    }
                }
            }
        }

        /// <summary>
        /// Colours a device row from its state: "1" is green with "Erlaubt", "2" is light red with
        /// "Blockiert", and "3" is light yellow with "Quarantäne". Any other state leaves the row's
        /// default style and text. The text swap happens only in the dgvAccess column, while the
        /// colours apply to every cell of the row from column 1 onward.
        /// </summary>
        private void evtDGVActiveSyncDevice_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Row index -1 (the header) and column 0 are skipped, so the first column keeps its
            // normal look even in coloured rows.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0)
            {
                // The state cell is read through ToString, so every data row is expected to hold a
                // non-null dgvAccessState value. A numeric 1 and the text "1" both compare equal
                // here. The lookup is repeated for every cell painted, so a change to the state
                // cell recolours the row the next time it is drawn.
                if (dgvActiveSyncDevice.Rows[e.RowIndex].Cells["dgvAccessState"].Value.ToString() == "1")
                {
                    // Only the displayed value changes; the bound data keeps its original content.
                    // For a state "1" row, the dgvAccess cell shows "Erlaubt" and the other cells
                    // keep their text but get the green background.
                    if (e.ColumnIndex == dgvActiveSyncDevice.Columns["dgvAccess"].Index) e.Value = "Erlaubt";
                    e.CellStyle.BackColor = NodeBackColor.Good;
                    // When a row is selected it takes a darker shade of its own colour with white
                    // text instead of the grid's default selection colours, so the state stays
                    // visible.
                    e.CellStyle.SelectionBackColor = System.Drawing.Color.ForestGreen;
                    e.CellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                    e.CellStyle.SelectionForeColor = System.Drawing.Color.White;
                }
                else if (dgvActiveSyncDevice.Rows[e.RowIndex].Cells["dgvAccessState"].Value.ToString() == "2")
                {
                    // State "2": the dgvAccess cell shows "Blockiert", and the whole row uses a
                    // light red background with a dark red selection colour.
                    if (e.ColumnIndex == dgvActiveSyncDevice.Columns["dgvAccess"].Index) e.Value = "Blockiert";
                    e.CellStyle.BackColor = NodeBackColor.LightRed;
                    e.CellStyle.SelectionBackColor = System.Drawing.Color.DarkRed;
                    e.CellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                    e.CellStyle.SelectionForeColor = System.Drawing.Color.White;
                }
                else if (dgvActiveSyncDevice.Rows[e.RowIndex].Cells["dgvAccessState"].Value.ToString() == "3")
                {
                    if (e.ColumnIndex == dgvActiveSyncDevice.Columns["dgvAccess"].Index) e.Value = "Quarantäne";
                    // State "3" is the one case where selected text stays WindowText instead of
                    // white, because the selection background is NodeBackColor.Warning rather than
                    // a dark shade.
                    e.CellStyle.BackColor = System.Drawing.Color.LightYellow;
                    e.CellStyle.SelectionBackColor = NodeBackColor.Warning;
                    e.CellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                    e.CellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
                }
            }
        }
    }
}
