/*
 * Shows a filtered list of account entries and lets an operator acknowledge them or act on the
 * selected account. Init copies the caller's table into tbl_ADEInfo and binds it to the grid
 * through bsADExCResult. It also rebuilds the grid columns for the chosen ADException category and
 * then shows the form itself, so Load runs inside that call. The grid's filter is always rebuilt
 * from four strings: FilterPWD, then activeFilter in parentheses, then FilterAddOn. The name box,
 * the acknowledgement toggle and the password checkboxes each rewrite their own part. The
 * current-cell handler keeps objectGUID in step with the selected row; the action buttons pass
 * that GUID and a PIN-checked account id to ADAction. Acknowledgements are written through
 * tbl_ADEclObjectTableAdapter, and accepting changes on a watched account goes through DCADE's
 * dataset and adapter.
 */
using PowerShell = System.Management.Automation.PowerShell;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Windows.Forms;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Text;
using System.DirectoryServices.ActiveDirectory;
using System.Management.Automation;

namespace NodeWatch
{
    public partial class FormADEExeptionList : Form
    {
        /// <summary>
        /// Replaces the "X" in cbExpiresIn's caption when Init runs for UserPasswordExpired, so it
        /// must be set before Init. Only the caption uses it; the filter clause in setFilterAddOn
        /// takes its day count from scSettings.ADUsersPWDExpiresDays.
        /// </summary>
        public int PWDExpiresInDays = 0;
        /// <summary>
        /// Same role as PWDExpiresInDays, for cbLastChangeDays's caption; the matching filter
        /// clause reads scSettings.ADUserPWDLastSetDays.
        /// </summary>
        public int PWDLastSetDays = 0;

        /// <summary>
        /// Holds the result of the last FormRememberTimespan dialog. It outlives a single validate
        /// call, so later rows in btnValidate_Click reuse the first row's answer without opening
        /// the dialog again.
        /// </summary>
        private DialogResult ExitCode;
        /// <summary>
        /// Category chosen in Init. It selects the row filter, title and icon, and which columns
        /// and buttons exist. CellFormatting, CellPainting, CellClick and formatCell all read it.
        /// </summary>
        private ADException filterID;
        /// <summary>
        /// Load clears this flag; btnUnlock_Click is the only place that sets it to true.
        /// </summary>
        public bool RefreshADContainer;
        /// <summary>
        /// Either the instance passed to Init or one created and loaded there. displayObjectDetails
        /// and the accept-changes path in evtDGV_CellClick both use it.
        /// </summary>
        private DCADEntries DCADE;

        /// <summary>
        /// The only place rows are filtered. Init binds it to tbl_ADEInfo, and each filter handler
        /// overwrites its Filter with the full composed expression.
        /// </summary>
        public BindingSource bsADExCResult = new BindingSource();


        /// <summary>
        /// The selected row's objectGUID with hyphens removed, as passed to every ADAction call. It
        /// is empty when no row is current. Lookups by GUID in the datasets use the raw cell text
        /// with hyphens instead.
        /// </summary>
        private string objectGUID = "";
        /// <summary>
        /// Base filter set once in Init: the category condition OR a non-empty ChangeState. It
        /// stays empty until Init runs, and GetAllObjectsFilter exposes it.
        /// </summary>
        private string strFilter = "";

        /// <summary>
        /// Date and description chosen in the last FormRememberTimespan dialog that closed with OK.
        /// frmRememberClosed sets them and validate writes them into the stored row. They start as
        /// today and an empty string.
        /// </summary>
        DateTime rememberDate = DateTime.Today;
        string description = String.Empty;

        /// <summary>
        /// Working copy that the grid shows. Init copies the caller's rows in with Merge, so grid
        /// edits and row removals change this table, not the caller's.
        /// </summary>
        public DataTable tbl_ADEInfo = new DataTable("ADEExeption");

        
        /// <summary>
        /// The dataset holds tbl_ADEclObject, where acknowledgements are stored, and
        /// vw_Description. The adapter loads that table in Init and writes single rows back in
        /// validate.
        /// </summary>
        public NodeWatchDataSet dsNodeWatch = new NodeWatchDataSet();
        public NodeWatchDataSetTableAdapters.tbl_ADEclObjectTableAdapter tbl_ADEclObjectTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ADEclObjectTableAdapter();
        BindingSource tbl_ADEclObjectBindingSource = new BindingSource();

        
        /// <summary>
        /// activeFilter is strFilter, optionally with a remember clause added by
        /// btnFilterOffOn_Click. FilterAddOn is the DisplayName LIKE clause from txtFilter.
        /// FilterPWD is the OR group from the password checkboxes plus a trailing " and ", or
        /// empty.
        /// </summary>
        string activeFilter = "";
        string FilterAddOn = "";
        string FilterPWD = "";
        /// <summary>
        /// Fills vw_Description, whose Description column feeds the description list in the
        /// acknowledgement dialog.
        /// </summary>
        public NodeWatchDataSetTableAdapters.vw_DescriptionTableAdapter vw_DescriptionTableAdapter = new NodeWatchDataSetTableAdapters.vw_DescriptionTableAdapter();


        public FormADEExeptionList()
        {
            InitializeComponent();
            // Replaces the LightGreen that InitializeComponent set on the close button.
            btnClose.BackColor = StandardColor.ButtonGreen;        
        }


        /// <summary>
        /// Returns only the category part of the filter, without the acknowledgement, password or
        /// name clauses.
        /// </summary>
        public string GetAllObjectsFilter
        {
            get { return strFilter; }
        }

   

        // Format cells in the grid
        private void tblADEEntryDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Every exception in this handler is swallowed by the outer catch. That includes a
            // DBNull flag that cannot be cast to bool, and a header cell whose RowIndex of -1
            // makes Rows[] throw. When that happens the cell keeps its raw value and no error
            // appears.
            try
            {
                // ObjType is hidden, but its value is still computed from Category and
                // AccountDisabled.
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ObjType"].Index)
                {
                    DataRow row = ((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row;
                    // Both sides are upper-cased, so "person" or "PERSON" in Category also counts
                    // as a person.
                    if (row["Category"].ToString().ToUpper() == "Person".ToUpper())
                    {
                        if ((bool)row["AccountDisabled"])
                        { e.Value = Properties.Resources.IconSmallUserDisabled; }
                        else
                        { e.Value = Properties.Resources.IconSmallUser; }
                    }
                    else
                    {
                        // The blank image is used in place of null so that image cells draw
                        // nothing instead of a missing-image placeholder.
                        e.Value = Properties.Resources.emty;
                    }
                }

                // The flag columns are hidden, so the flag is read from the bound DataRow instead
                // of from a grid cell.
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACDisabledImage"].Index)
                {
                    if((bool)((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row["AccountDisabled"])
                        e.Value = Properties.Resources.IconSmallDisabled; 
                    else
                        e.Value = Properties.Resources.emty;
                }

                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACExpiredImage"].Index)
                {
                    if ((bool)((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row["AccountExpired"])
                        e.Value = Properties.Resources.IconExpired;
                    else
                        e.Value = Properties.Resources.emty;
                }

                // Compares the first ten characters of the value's default string form.
                // DateTime.MaxValue, which btnDontExpire_Click stores, is blanked only when the
                // current culture writes it day.month.year with dots. A string shorter than ten
                // characters throws and ends up in the outer catch.
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ExpireDate"].Index)
                {
                    if (e.Value.ToString().Substring(0, 10) == "31.12.9999")
                        e.Value = String.Empty;
                }

                // This column is unbound, so its value is supplied here. It shows rememberDate
                // only while the entry is acknowledged (remember true) and stays blank otherwise.
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["dgvNextAudit"].Index)
                {
                    DataRow row = ((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row;
                    if ((bool)row["remember"])
                        e.Value = row["rememberDate"];
                    else
                        e.Value = string.Empty;
                }

                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACLockedImage"].Index)
                {
                    if ((bool)((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row["AccountLocked"])
                        e.Value = Properties.Resources.IconSmallLocked; 
                    else
                        e.Value = Properties.Resources.emty; 
                }

                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACOutdatedImage"].Index)
                {
                    if ((bool)((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row["Outdated"])
                        e.Value = Properties.Resources.IconSmallOutdated; 
                    else
                        e.Value = Properties.Resources.emty; ;
                }

                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["PWExpiredImage"].Index)
                {
                    if ((bool)((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row["PWExpired"])
                        e.Value = Properties.Resources.IconSmallKey; 
                    else
                        e.Value = Properties.Resources.emty; ;
                }

                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkRemember"].Index)
                {
                    DataRow row = ((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row;
                    // The checked image marks an acknowledged entry and the exclamation image an
                    // open one. evtDGV_CellClick toggles this state when the cell is clicked.
                    if (row["remember"] != null && (bool)row["remember"])
                    { e.Value = Properties.Resources.chkGoodI; }
                    else
                    { e.Value = Properties.Resources.chkExclI; }
                }

                // Both branches give "i", so every info button shows the same text whatever the
                // acknowledgement state.
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["btnInfo"].Index)
                {
                    DataRow row = ((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row;
                    if (row["remember"] != null && (bool)row["remember"])
                    { e.Value = "i"; }
                    else
                    { e.Value = "i";}
                }

                //Validate whole row
                // ---------------------------------------------------
                if (e.RowIndex >= 0)
                {
                    // Every formatted cell is passed through formatCell, so the colours follow the
                    // row's remember state on each repaint. Unlike the outer catch, an error here
                    // is reported in a message box.
                    try
                    {
                        DataRow DataRow = ((DataRowView)tblADEEntryDataGridView.Rows[e.RowIndex].DataBoundItem).Row;
                        formatCell(tblADEEntryDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex], DataRow);
                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(Ex.Message);
                    }
                }

                // The nine change columns exist only in this view. Each one shows "X" when its bit
                // is set in changedAttributes: 1 group id, 2 membership, 4 logon computers, 8
                // logon times, 16 disabled, 32 expiry date, 64 max password age, 128 password
                // never expires, 256 cannot change password. For example, changedAttributes 34 (32
                // + 2) marks chkMemberOf and chkExpireDate.
                if(filterID == ADException.UserWatchAccountChanged)
                {
                    // The value is written to the cell itself, not to e.Value. formatCell above
                    // ran with the value from before this pass, so the red marking follows once
                    // the cell is formatted again.
                    DataGridViewCell cell = tblADEEntryDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];  
                    
                    if(e.ColumnIndex == tblADEEntryDataGridView.Columns["chkprimaryGroupID"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 1) == 1)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkMemberOf"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 2) == 2)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkLogonAt"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 4) == 4)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkLogonTime"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 8) == 8)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkMaxPWAge"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 64) == 64)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkAccountDisabled"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 16) == 16)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkPWDontExpire"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 128) == 128)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkCantChangePW"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 256) == 256)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                    else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkExpireDate"].Index)
                    {
                        if (((int)tblADEEntryDataGridView.Rows[e.RowIndex].Cells["changedAttributes"].Value & 32) == 32)
                        { cell.Value = "X"; }
                        else
                        { cell.Value = ""; }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Must be called once, after construction and before the form is used; it ends by calling
        /// Show(). The steps run in this order: load the stored acknowledgements and descriptions,
        /// copy the entries, choose the filter, bind the grid, build and order the columns, attach
        /// the formatting and painting handlers, then position and show the form.
        /// </summary>
        public void Init(DataTable tblADEEntry, ADException filter, DCADEntries ADE = null)
        {
            filterID = filter;
            
            // With no instance passed in, a new one is created and its groups are loaded before
            // any details window or watch change can use it.
            if (ADE == null)
            {
                DCADE = new DCADEntries();
                DCADE.loadADGroups();
            }
            else
            {
                DCADE = ADE;
            }

                // ClearBeforeFill drops any old rows, so the table holds exactly what the database
                // holds now. validate looks rows up here by objectGUID to decide between updating
                // and inserting.
                tbl_ADEclObjectBindingSource.DataSource = dsNodeWatch;
                tbl_ADEclObjectBindingSource.DataMember = "tbl_ADEclObject";
                tbl_ADEclObjectTableAdapter.ClearBeforeFill = true;
                tbl_ADEclObjectTableAdapter.Fill(dsNodeWatch.tbl_ADEclObject);

            // Loaded here and reloaded before each acknowledgement dialog, so descriptions saved
            // meanwhile appear in its list.
            vw_DescriptionTableAdapter.ClearBeforeFill = true;
            vw_DescriptionTableAdapter.Fill(dsNodeWatch.vw_Description);

            // preserveChanges is true, so if tbl_ADEInfo already holds a row with the same key,
            // its current values win over the incoming ones.
            tbl_ADEInfo.Merge(tblADEEntry,true);            

            tblADEEntryDataGridView.RowsDefaultCellStyle.BackColor = Color.White;

            

            string objFilter = "";
            // The ADException member whose numeric value is 0 gets every person row, with no
            // condition beyond the category.
            if ((int)filterID == 0)
            {
                objFilter = "Category='Person'";
                pbTitle.Image = imageList1.Images[0];
                lblTitle.Text = "Auffällige Benutzerkonten";
            }

            else if (filterID == ADException.UserAccountLocked)
            {
                // Disabled accounts are left out of the locked, expired, outdated and password
                // views by AccountDisabled=false. The disabled views require it to be true
                // instead.
                objFilter = "Category='Person' and AccountLocked=true and AccountDisabled=false";
                pbTitle.Image = imageList1.Images[1];
                lblTitle.Text = "Gesperrte Benutzerkonten";
            }
            else if (filterID == ADException.UserAccountExpired)
            {
                objFilter = "Category='Person' and AccountExpired=true and AccountDisabled=false";
                pbTitle.Image = imageList1.Images[4];
                lblTitle.Text = "Abgelaufene Benutzerkonten";
            }
            else if (filterID == ADException.UserAccountOutdated)
            {
                objFilter = "Category='Person' and Outdated=true and AccountDisabled=false";
                pbTitle.Image = imageList1.Images[5];
                lblTitle.Text = "Veraltete Benutzerkonten";
            }
            else if (filterID == ADException.UserPasswordExpired)
            {
                objFilter = "Category='Person' and passwordAlert=true and AccountDisabled=false";
                pbTitle.Image = imageList1.Images[2];
                lblTitle.Text = "Kennwortänderung fällig, oder Richtline ausser Kraft";
                // The captions are built once, so the day counts must be set on the public fields
                // before Init.
                cbExpiresIn.Text = cbExpiresIn.Text.Replace("X", this.PWDExpiresInDays.ToString());
                cbLastChangeDays.Text = cbLastChangeDays.Text.Replace("X", this.PWDLastSetDays.ToString());
                // One chained assignment makes the label and all six password filter buttons
                // visible; in every other view they stay hidden.
                lblPassword.Visible = cbDontExpire.Visible = cbExpiresIn.Visible = cbExpired.Visible = cbLastChangeDays.Visible = cbCanNotChange.Visible = cbNotRequired.Visible = true;
            }
            else if (filterID == ADException.UserAccountDisabled)
            {
                objFilter = "Category='Person' and AccountDisabled=true";
                pbTitle.Image = imageList1.Images[3];
                lblTitle.Text = "Deaktivierte Benutzerkonten";
            }
            else if (filterID == ADException.UserWatchAccountChanged)
            {
                objFilter = objFilter = "Category='Person' and objectMonitoring=true ";
                pbTitle.Image = imageList1.Images[6];
                lblTitle.Text = "Veränderte überwachte Benutzerkonten ";
            }
            else if (filterID == ADException.Computers)
            {
                objFilter = "Category='Computer'";
                pbTitle.Image = imageList1.Images[7];
                lblTitle.Text = "Auffällige Computerobjekte";
            }
            else if (filterID == ADException.ComputerDisabled)
            {
                objFilter = "Category='Computer' and AccountDisabled=true";
                pbTitle.Image = imageList1.Images[3];
                lblTitle.Text = "Deaktivierte Computerkonten";
            }
            else if (filterID == ADException.ComputerOutdated)
            {
                objFilter = "Category='Computer' and Outdated=true and AccountDisabled=false";
                pbTitle.Image = imageList1.Images[5];
                lblTitle.Text = "Veraltete Computerkonten";
            }

            // Rows whose ChangeState is non-empty stay listed even when they no longer match. For
            // example, after btnUnlock_Click sets AccountLocked false and ChangeState "X", the row
            // remains in the locked view.
            strFilter = "((" + objFilter + ") or ChangeState <> '') ";
            // The filter is set before the data source, so the grid never binds to the unfiltered
            // table. DataMember is cleared so the binding source uses tbl_ADEInfo itself.
            bsADExCResult.Filter = strFilter;
            activeFilter = bsADExCResult.Filter;
            bsADExCResult.DataMember = null;
            bsADExCResult.DataSource = tbl_ADEInfo;


            IntPtr gridHandle = tblADEEntryDataGridView.Handle;   // Mono: the grid makes its columns again when its handle is made (at Show), which would undo the set-up below
            // Binding generates one column per table column. The code below then looks those
            // columns up by their table column names.
            tblADEEntryDataGridView.DataSource = bsADExCResult;

            //Alle Spalten der GridView unsichtbar schalten
            foreach (DataGridViewColumn dgvColumn in tblADEEntryDataGridView.Columns)
            {
                // Every generated column starts hidden; only the columns switched on below, plus
                // the unbound ones added after this loop, are shown.
                dgvColumn.Visible = false;
            }

            #region Create Hidden-Line;

            

            // A narrow black column whose cells are painted black, selected or not, used as a
            // visual divider.
            DataGridViewTextBoxColumn txtColHLine1 = new DataGridViewTextBoxColumn();
            txtColHLine1.Name = "HLine1";
            txtColHLine1.HeaderText = "";
            txtColHLine1.ToolTipText = "";
            txtColHLine1.Visible = true;
            txtColHLine1.ReadOnly = true;
            txtColHLine1.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtColHLine1.DefaultCellStyle.BackColor = Color.Black;
            txtColHLine1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            txtColHLine1.Width = 5;
            txtColHLine1.DefaultCellStyle.SelectionBackColor = Color.Black;
            txtColHLine1.MinimumWidth = 2;
            txtColHLine1.Resizable = DataGridViewTriState.False;
            txtColHLine1.SortMode = DataGridViewColumnSortMode.NotSortable;
            txtColHLine1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//Label-Center
            tblADEEntryDataGridView.Columns.Add(txtColHLine1);

            #endregion;
            #region Create Next Audit Cells;

            // Unbound column: CellFormatting fills it from rememberDate. In the format string, "/"
            // stands for the culture's date separator.
            DataGridViewTextBoxColumn txtColNextAudit = new DataGridViewTextBoxColumn();
            txtColNextAudit.Name = "dgvNextAudit";
            txtColNextAudit.HeaderText = "Next Audit";
            txtColNextAudit.ToolTipText = "";
            txtColNextAudit.Visible = true;
            txtColNextAudit.ReadOnly = true;
            txtColNextAudit.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtColNextAudit.DefaultCellStyle.Format = "dd/MM/yyyy";
            txtColNextAudit.Width = 120;
            txtColNextAudit.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            txtColNextAudit.MinimumWidth = 120;
            txtColNextAudit.Resizable = DataGridViewTriState.False;
            txtColNextAudit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//Label-Center
            tblADEEntryDataGridView.Columns.Add(txtColNextAudit);
            #endregion;
            
            #region Create Button Cells;

            // UseColumnTextForButtonValue is false, so the button text comes from CellFormatting
            // for each cell. Clicks are handled in evtDGV_CellClick.
            DataGridViewButtonColumn btnDetails = new DataGridViewButtonColumn();
            btnDetails.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            btnDetails.DefaultCellStyle.Padding = new Padding(0);

            btnDetails.Width = 50;
            btnDetails.Visible = true;
            btnDetails.Name = "btnInfo";
            btnDetails.HeaderText = "Info";
            btnDetails.UseColumnTextForButtonValue = false;
            btnDetails.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            btnDetails.ToolTipText = "Detailanzeige zum Objekt";
            tblADEEntryDataGridView.Columns.Add(btnDetails);
            #endregion;
            DataGridViewImageColumn imgColDisabled;

            #region Create Images Cells
            //Bestätigung
            DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
            // None of the image columns below is bound. CellFormatting picks each cell's image
            // from the row's flags, and CellPainting draws the header icons.
            imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;

            imgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imgCol.DefaultCellStyle.Padding = new Padding(0);

            

            imgCol.Width = 40;
            imgCol.Visible = true;
            // Clicking a cell in this column toggles the acknowledgement through validate.
            imgCol.Name = "chkRemember";
            imgCol.HeaderText = "";
            tblADEEntryDataGridView.Columns.Add(imgCol);

            //Userobjekt
            imgCol = new DataGridViewImageColumn();
            imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;

            imgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imgCol.DefaultCellStyle.Padding = new Padding(0);

            imgCol.Width = 40;
            imgCol.Visible = false;
            // Added but kept hidden; the Visible assignment further down repeats this.
            imgCol.Name = "ObjType";
            imgCol.HeaderText = "";
            tblADEEntryDataGridView.Columns.Add(imgCol);

            //Passwort abgelaufen
            imgCol = new DataGridViewImageColumn();
            imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;

            imgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imgCol.DefaultCellStyle.Padding = new Padding(0);

            imgCol.Width = 40;
            imgCol.Visible = true;
            imgCol.Name = "PWExpiredImage";
            imgCol.HeaderText = "";
            tblADEEntryDataGridView.Columns.Add(imgCol);

            //Account gesperrt
            imgCol = new DataGridViewImageColumn();
            imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;

            imgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imgCol.DefaultCellStyle.Padding = new Padding(0);

            imgCol.Width = 40;
            imgCol.Visible = true;
            imgCol.Name = "ACLockedImage";
            imgCol.HeaderText = "";
            tblADEEntryDataGridView.Columns.Add(imgCol);


            //Account deaktiviert
            imgColDisabled = new DataGridViewImageColumn();
         
            imgColDisabled.ImageLayout = DataGridViewImageCellLayout.Zoom;

            imgColDisabled.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imgColDisabled.DefaultCellStyle.Padding = new Padding(0);

            imgColDisabled.Width = 40;
            imgColDisabled.Visible = true;
            imgColDisabled.Name = "ACDisabledImage";
            imgColDisabled.HeaderText = "";
            tblADEEntryDataGridView.Columns.Add(imgColDisabled);

            //Account abgelaufen
            imgCol = new DataGridViewImageColumn();
            imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;

            imgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imgCol.DefaultCellStyle.Padding = new Padding(0);

            imgCol.Width = 40;
            imgCol.Visible = true;
            imgCol.Name = "ACExpiredImage";
            imgCol.HeaderText = "";
            tblADEEntryDataGridView.Columns.Add(imgCol);

            //Konto veraltet
            imgCol = new DataGridViewImageColumn();
            imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;

            imgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imgCol.DefaultCellStyle.Padding = new Padding(0);

            imgCol.Width = 40;
            imgCol.Visible = true;
            imgCol.Name = "ACOutdatedImage";
            imgCol.HeaderText = "";
            tblADEEntryDataGridView.Columns.Add(imgCol);
            #endregion;
            #region set Displaykeys
            // Running display position; each configured column takes the next slot in the order
            // written.
            Int32 i = 0;

            tblADEEntryDataGridView.Columns["chkRemember"].Visible = true;
            tblADEEntryDataGridView.Columns["chkRemember"].DisplayIndex = i++;
            // A Tag of "A" puts formatCell's white/green colour scheme on the column. Any other
            // tag, or none, gets the grey/forest-green scheme, or the red change marking in the
            // watch view.
            tblADEEntryDataGridView.Columns["chkRemember"].Tag = "A";


            tblADEEntryDataGridView.Columns["ObjType"].Visible = false;

            tblADEEntryDataGridView.Columns["btnInfo"].Visible = true;
            tblADEEntryDataGridView.Columns["btnInfo"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["btnInfo"].Tag = "A";

            tblADEEntryDataGridView.Columns["HLine1"].DisplayIndex = i++;




            // The bound boolean columns stay hidden; their state is shown by the matching image
            // columns instead.
            tblADEEntryDataGridView.Columns["AccountDisabled"].Visible = false;
            tblADEEntryDataGridView.Columns["AccountDisabled"].HeaderText = "Disabled";
            tblADEEntryDataGridView.Columns["AccountDisabled"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            tblADEEntryDataGridView.Columns["AccountDisabled"].Width = 80;
            tblADEEntryDataGridView.Columns["AccountDisabled"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;

            tblADEEntryDataGridView.Columns["ACDisabledImage"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["ACDisabledImage"].Tag = "A";

            // AutoSizeMode is set twice, and Fill is the value that stays, so DisplayName takes up
            // whatever width the fixed-width columns leave.
            tblADEEntryDataGridView.Columns["DisplayName"].Visible = true;
            tblADEEntryDataGridView.Columns["DisplayName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            tblADEEntryDataGridView.Columns["DisplayName"].MinimumWidth = 50;
            tblADEEntryDataGridView.Columns["DisplayName"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["DisplayName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            tblADEEntryDataGridView.Columns["DisplayName"].Tag = "A";

            // The watch view skips this block. There the bound date and age columns stay hidden
            // from the earlier loop, and all action buttons except btnValidate stay as the
            // designer left them.
            if (filterID != ADException.UserWatchAccountChanged)
            {
                tblADEEntryDataGridView.Columns["ACLockedImage"].Visible = true;
                tblADEEntryDataGridView.Columns["ACLockedImage"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["ACLockedImage"].Tag = "B";
                //-----------------------------------------------------------------
                tblADEEntryDataGridView.Columns["AccountLocked"].Visible = false;
                tblADEEntryDataGridView.Columns["AccountLocked"].HeaderText = "Locked";
                tblADEEntryDataGridView.Columns["AccountLocked"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                tblADEEntryDataGridView.Columns["AccountLocked"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["AccountLocked"].Width = 80;
                tblADEEntryDataGridView.Columns["AccountLocked"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;


                tblADEEntryDataGridView.Columns["PWExpiredImage"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["PWExpiredImage"].Tag = "A";

                tblADEEntryDataGridView.Columns["PWExpired"].Visible = false;
                tblADEEntryDataGridView.Columns["PWExpired"].HeaderText = "PW Expired";
                tblADEEntryDataGridView.Columns["PWExpired"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["PWExpired"].Width = 100;
                tblADEEntryDataGridView.Columns["PWExpired"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;

                //----------------------------------------------------------------------
                tblADEEntryDataGridView.Columns["pwLastSet"].Visible = true;
                tblADEEntryDataGridView.Columns["pwLastSet"].HeaderText = "Password Last Set";
                tblADEEntryDataGridView.Columns["pwLastSet"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["pwLastSet"].Width = 120;
                tblADEEntryDataGridView.Columns["pwLastSet"].DefaultCellStyle.Format = "dd/MM/yyyy";
                tblADEEntryDataGridView.Columns["pwLastSet"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                tblADEEntryDataGridView.Columns["pwLastSet"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["pwLastSet"].Tag = "A";

                tblADEEntryDataGridView.Columns["PWAge"].Visible = true;
                tblADEEntryDataGridView.Columns["PWAge"].HeaderText = "Password Age";
                tblADEEntryDataGridView.Columns["PWAge"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["PWAge"].Width = 90;
                tblADEEntryDataGridView.Columns["PWAge"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The second header alignment replaces the first, so the header sits at the bottom
                // right.
                tblADEEntryDataGridView.Columns["PWAge"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                tblADEEntryDataGridView.Columns["PWAge"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                // "n0" gives a grouped whole number; in an English culture 1234.6 shows as
                // "1,235".
                tblADEEntryDataGridView.Columns["PWAge"].DefaultCellStyle.Format = "n0";
                tblADEEntryDataGridView.Columns["PWAge"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["PWAge"].Tag = "A";


                //-------------------------------------------------------------------------

                tblADEEntryDataGridView.Columns["AccountExpired"].Visible = false;
                tblADEEntryDataGridView.Columns["AccountExpired"].HeaderText = "Expired";
                tblADEEntryDataGridView.Columns["AccountExpired"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["AccountExpired"].Width = 80;
                tblADEEntryDataGridView.Columns["AccountExpired"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;

                tblADEEntryDataGridView.Columns["ACExpiredImage"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["ACExpiredImage"].Tag = "B";

                tblADEEntryDataGridView.Columns["ExpireDate"].Visible = true;
                tblADEEntryDataGridView.Columns["ExpireDate"].HeaderText = "Exp. Date";
                tblADEEntryDataGridView.Columns["ExpireDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["ExpireDate"].Width = 120;
                tblADEEntryDataGridView.Columns["ExpireDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                tblADEEntryDataGridView.Columns["ExpireDate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                tblADEEntryDataGridView.Columns["ExpireDate"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["ExpireDate"].Tag = "B";

                //----------------------------------------------------------------
                tblADEEntryDataGridView.Columns["Outdated"].Visible = false;
                tblADEEntryDataGridView.Columns["Outdated"].HeaderText = "Outdated";
                tblADEEntryDataGridView.Columns["Outdated"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["Outdated"].Width = 80;
                tblADEEntryDataGridView.Columns["Outdated"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;

                tblADEEntryDataGridView.Columns["ACOutdatedImage"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["ACOutdatedImage"].Tag = "A";

                tblADEEntryDataGridView.Columns["LastLogon"].Visible = true;
                tblADEEntryDataGridView.Columns["LastLogon"].HeaderText = "Last Logon";
                tblADEEntryDataGridView.Columns["LastLogon"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["LastLogon"].Width = 120;
                tblADEEntryDataGridView.Columns["LastLogon"].DefaultCellStyle.Format = "dd/MM/yyyy";
                tblADEEntryDataGridView.Columns["LastLogon"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                tblADEEntryDataGridView.Columns["LastLogon"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["LastLogon"].Tag = "A";

                tblADEEntryDataGridView.Columns["LastLogonDays"].Visible = true;
                tblADEEntryDataGridView.Columns["LastLogonDays"].HeaderText = "Last Logon Days";
                tblADEEntryDataGridView.Columns["LastLogonDays"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                tblADEEntryDataGridView.Columns["LastLogonDays"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                tblADEEntryDataGridView.Columns["LastLogonDays"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["LastLogonDays"].Width = 100;
                tblADEEntryDataGridView.Columns["LastLogonDays"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
                tblADEEntryDataGridView.Columns["LastLogonDays"].DefaultCellStyle.Format = "n0";
                tblADEEntryDataGridView.Columns["LastLogonDays"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["LastLogonDays"].Tag = "A";

                //-------------------------------------------
                tblADEEntryDataGridView.Columns["dgvNextAudit"].DisplayIndex = i++;
                tblADEEntryDataGridView.Columns["dgvNextAudit"].Tag = "B";

                tblADEEntryDataGridView.Columns["rememberDate"].Visible = false;
                tblADEEntryDataGridView.Columns["rememberDate"].HeaderText = "Next Audit";
                tblADEEntryDataGridView.Columns["rememberDate"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                tblADEEntryDataGridView.Columns["rememberDate"].Width = 120;
                tblADEEntryDataGridView.Columns["rememberDate"].DefaultCellStyle.Format = "dd/MM/yyyy";
                tblADEEntryDataGridView.Columns["rememberDate"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
                tblADEEntryDataGridView.Columns["rememberDate"].Tag = "B";
                // Whatever the checks inside return, the assignments after them make all six
                // account buttons and the filter toggle visible for any person view.
                if ((objFilter.Contains("Person")))
                {
                    if (objFilter.Contains("AccountLocked") || objFilter.Contains("PW Exp"))
                        { btnUnlock.Visible = true; }
                    if (objFilter.Contains("AccountExpired"))
                        { btnExpire.Visible = true; }
                    if (objFilter.Contains("PWExpired") || objFilter.Contains("AccountLocked"))
                        { btnSetPWD.Visible = true; }
                    if (objFilter.Contains("Person"))
                        { btnUserEnableDisable.Visible = true; }
                    if (objFilter.Contains("Outdated"))
                        { btnUserEnableDisable.Visible = true; }
                    btnUnlock.Visible = true;
                    btnDontExpire.Visible = true;
                    btnExpire.Visible = true;
                    btnSetPWD.Visible = true;
                    btnUserEnableDisable.Visible = true;
                    btnUserEnable.Visible = true;
                    btnFilterOffOn.Visible = true;
                }
                else
                {
                    // Computer views get only the enable/disable buttons and the filter toggle;
                    // btnValidate keeps the designer's default visibility.
                    btnUserEnableDisable.Visible = true;
                    btnUserEnable.Visible = true;
                    btnFilterOffOn.Visible = true;
                }

            }

            //Column Position setzen, sichtbare links, verdeckte nach rechts
            i = 0;
            // Two passes first give the visible columns the lowest display positions and then move
            // the hidden ones after them.
            foreach (DataGridViewColumn column in tblADEEntryDataGridView.Columns)
            {
                if (column.Visible)
                {
                    column.DisplayIndex = i++;
                }
            }
            foreach (DataGridViewColumn column in tblADEEntryDataGridView.Columns)
            {
                if (!column.Visible)
                {
                    column.DisplayIndex = i++;
                }
            }

            // The named columns are then pinned again from position 0 in this order. Setting one
            // DisplayIndex shifts the others, so the order of these assignments decides the final
            // layout.
            i = 0;
            
            tblADEEntryDataGridView.Columns["chkRemember"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["btnInfo"].DisplayIndex = i++;

            tblADEEntryDataGridView.Columns["HLine1"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["ACDisabledImage"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["DisplayName"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["ACLockedImage"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["PWExpiredImage"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["pwLastSet"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["PWAge"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["ACExpiredImage"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["ExpireDate"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["ACOutdatedImage"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["LastLogon"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["LastLogonDays"].DisplayIndex = i++;
            tblADEEntryDataGridView.Columns["dgvNextAudit"].DisplayIndex = i++;

            #endregion;
            #region  Eventhandling
            // Attached only now because both handlers look columns up by name. Those columns, and
            // in the watch view the change columns, exist only after the set-up above.
            tblADEEntryDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(tblADEEntryDataGridView_CellFormatting);
            tblADEEntryDataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(tblADEEntryDataGridView_CellPainting);

            // The watch view hides next-audit and the status images. It adds one column per change
            // flag, shown by CellFormatting and CellPainting, and an accept button column.
            if (filterID == ADException.UserWatchAccountChanged)
            {
                btnValidate.Visible = false;

                tblADEEntryDataGridView.Columns["dgvNextAudit"].Visible = false;
                tblADEEntryDataGridView.Columns["ACDisabledImage"].Visible = false;
                tblADEEntryDataGridView.Columns["PWExpiredImage"].Visible = false;
                tblADEEntryDataGridView.Columns["ACLockedImage"].Visible = false;
                tblADEEntryDataGridView.Columns["ACExpiredImage"].Visible = false;
                tblADEEntryDataGridView.Columns["ACOutdatedImage"].Visible = false;
                // All nine change columns share this single style object, so a change to it
                // affects all of them.
                DataGridViewCellStyle dgvCellStyle = new DataGridViewCellStyle();
                dgvCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dgvCellStyle.ForeColor = NodeBackColor.LightRed;
                dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCellStyle.Padding = new Padding(0);
                //Columns for Changestate
                DataGridViewTextBoxColumn txtCol;
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkprimaryGroupID";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkMemberOf";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkLogonAt";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkLogonTime";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkAccountDisabled";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkExpireDate";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkMaxPWAge";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkPWDontExpire";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);
                //----------------------------------------------------------------
                txtCol = new DataGridViewTextBoxColumn();
                txtCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                txtCol.DefaultCellStyle = dgvCellStyle;
                txtCol.Width = 45;
                txtCol.Visible = true;
                txtCol.Name = "chkCantChangePW";
                txtCol.HeaderText = "";
                tblADEEntryDataGridView.Columns.Add(txtCol);


                //Col for Button
                DataGridViewButtonColumn btnCol = new DataGridViewButtonColumn();
                // Clicks in this column accept the changes in evtDGV_CellClick.
                // UseColumnTextForButtonValue makes every cell show the column's Text.
                btnCol.Name = "btnAccept";
                btnCol.HeaderText = "";
                btnCol.ToolTipText = "";
                btnCol.Visible = true;
                btnCol.ReadOnly = false;
                btnCol.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btnCol.Text = "Accept changes";
                btnCol.UseColumnTextForButtonValue = true;
                btnCol.Width = 250;
                btnCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                btnCol.MinimumWidth = 250;
                btnCol.Resizable = DataGridViewTriState.False;
                btnCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//Label-Center
                btnCol.Tag = "A";
                tblADEEntryDataGridView.Columns.Add(btnCol);
            }
            #endregion
            #region set Position
            // Show() raises Load, so FormADEExeptionList_Load runs here, after the columns exist.
            // The form is shown modelessly; Init returns without waiting for it to close.
            this.Visible = false;
            Show();//Neccessary for initial position
            TopMost = true;
            // calculating x and y coordinates
            int x = Control.MousePosition.X - this.Size.Width/2;
            // Places the form centred horizontally on the mouse and 30 px above it. For a mouse at
            // (700, 800) and a form 1323 × 735, x = 700 − 661 = 39 and y = 800 − 735 − 30 = 35.
            // Only negative values are clamped, to 0.
            int y = Control.MousePosition.Y - this.Size.Height -30;
            x = (x < 0) ? 0: x;
            y = (y < 0) ? 0: y;
            this.Location = new Point(x, y);
            //-----------------
            this.Visible = true;
            #endregion
        }

        /// <summary>
        /// Custom-draws only the column headers: data cells return at once and keep the images set
        /// in CellFormatting. For each icon column the default header is drawn first, then a 20 ×
        /// 20 icon is centred on it. In a 40 × 50 header the icon lands at Left + 10 and Top + 15.
        /// </summary>
        private void tblADEEntryDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (e.RowIndex >= 0)
            { return; }

            if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACDisabledImage"].Index)
            {
                // Drawing the default parts first keeps the header background and border under the
                // icon. Setting Handled afterwards stops the grid from painting over the result.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                int width = 20;
                int height = 20;

                var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;

                e.Graphics.DrawImage(Properties.Resources.IconSmallDisabled, new Rectangle(x, y, width, height));
                e.Handled = true;

            }
            else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACExpiredImage"].Index)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                int width = 20;
                int height = 20;

                var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;

                e.Graphics.DrawImage(Properties.Resources.IconExpired, new Rectangle(x, y, width, height));
                e.Handled = true;

            }
            else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACLockedImage"].Index)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                int width = 20;
                int height = 20;

                var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;

                e.Graphics.DrawImage(Properties.Resources.IconSmallLocked, new Rectangle(x, y, width, height));
                e.Handled = true;

            }
            else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["ACOutdatedImage"].Index)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                int width = 20;
                int height = 20;

                var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;

                e.Graphics.DrawImage(Properties.Resources.IconSmallOutdated, new Rectangle(x, y, width, height));
                e.Handled = true;

            }
            else if (e.ColumnIndex == tblADEEntryDataGridView.Columns["PWExpiredImage"].Index)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                int width = 20;
                int height = 20;

                var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                e.Graphics.DrawImage(Properties.Resources.IconSmallKey, new Rectangle(x, y, width, height));
                e.Handled = true;
            }
            // The change columns exist only in this view. Outside it their Columns[] lookups would
            // return null and throw.
            if (filterID == ADException.UserWatchAccountChanged)
            {
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkprimaryGroupID"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.group2, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkMemberOf"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.group, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkLogonAt"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.Computer_active2, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkLogonTime"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.IconTimeBlack, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkMaxPWAge"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.MaxPWDAge, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkAccountDisabled"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.User_Disabled, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkPWDontExpire"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.PWDontExpire, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkCantChangePW"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.CantChangePW2, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }
                if (e.ColumnIndex == tblADEEntryDataGridView.Columns["chkExpireDate"].Index)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int width = 20;
                    int height = 20;

                    var x = e.CellBounds.Left + (e.CellBounds.Width - width) / 2;
                    var y = e.CellBounds.Top + (e.CellBounds.Height - height) / 2;


                    e.Graphics.DrawImage(Properties.Resources.IconExpired, new Rectangle(x, y, width, height));
                    e.Handled = true;
                }

            }
        }

        /// <summary>
        /// Runs inside the Show() call made in Init, so the generated and added columns are all
        /// present by then.
        /// </summary>
        private void FormADEExeptionList_Load(object sender, EventArgs e)
        {
            scStyle.SetTitle(this, true);
            RefreshADContainer = false;
            tblADEEntryDataGridView.Columns["ACOutdatedImage"].DisplayIndex++;//Im Debugg verschiebt er den Eintrag falsch

            #region change Size of Images
            // All button images are rescaled to the button height minus 6 px: 49 − 6 = 43 px
            // square. Each button gets a new Bitmap scaled from its current image.
            int imgSize = btnExpire.Height - 6;
            Bitmap btnImage = new Bitmap(btnValidate.Image, new Size(imgSize, imgSize));
            btnValidate.Image = btnImage;
            btnImage = new Bitmap(btnExpire.Image, new Size(imgSize, imgSize));
            btnExpire.Image = btnImage;
            btnImage = new Bitmap(btnDontExpire.Image, new Size(imgSize, imgSize));
            btnDontExpire.Image = btnImage;
            btnImage = new Bitmap(btnUnlock.Image, new Size(imgSize, imgSize));
            btnUnlock.Image = btnImage;
            btnImage = new Bitmap(btnSetPWD.Image, new Size(imgSize, imgSize));
            btnSetPWD.Image = btnImage;
            btnImage = new Bitmap(btnUserEnable.Image, new Size(imgSize, imgSize));
            btnUserEnable.Image = btnImage;
            btnImage = new Bitmap(btnUserEnableDisable.Image, new Size(imgSize, imgSize));
            btnUserEnableDisable.Image = btnImage;
            btnImage = new Bitmap(btnFilterOffOn.Image, new Size(imgSize, imgSize));
            btnFilterOffOn.Image = btnImage;
            #endregion
            // CurrentRow is null when the filter leaves no rows. The action buttons are then
            // disabled and greyed until a row becomes current.
            if (tblADEEntryDataGridView.CurrentRow != null)
            {
               
                objectGUID = tblADEEntryDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString().Replace("-", "");
                buttonActive(true, Color.Black);
            }
            else
            {
                objectGUID = "";
                buttonActive(false, Color.LightGray);
            }


        }

        /// <summary>
        /// Ignores the column whose collection Index is 0. That is the first generated column, not
        /// the first one displayed.
        /// </summary>
        private void evtGridViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex > 0)
            displayObjectDetails();
        }

        /// <summary>
        /// Reads the GUID from the current row with its hyphens and opens a details form on it,
        /// with Abrufgenauigkeit.AktuellerDC. The form is disposed once its init returns. Any
        /// error, such as having no current row, is swallowed without a message.
        /// </summary>
        private void displayObjectDetails()
        {
            try
            {
                string objID;
                objID = tblADEEntryDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString();
                
                FormADObjectInfo fObj = new FormADObjectInfo(this.DCADE);
                fObj.init(objID, Abrufgenauigkeit.AktuellerDC);
                fObj.Dispose();
            }
            catch { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared by all action buttons; MouseLeave restores the Control colour they start with.
        /// </summary>
        private void evtBTNMouseHover(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            btn.BackColor = Color.LightGray;
        }

        private void evtBTNMouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            btn.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Handles btnUserEnableDisable. checkPINgetAuth must return a positive account id;
        /// otherwise nothing happens. The directory call comes first. Only then is the grid
        /// updated, where ChangeState "X" keeps the row inside the base filter.
        /// </summary>
        private void btnDisable_Click(object sender, EventArgs e)
        {
            int AccountID;
            AccountID = clPIN.checkPINgetAuth("Zum deaktivieren PIN eingeben!", environmentInfo.UserDomain);
            

            if (AccountID > 0)
            {
                ADAction.AccountDisable(objectGUID, AccountID);
                MessageBox.Show("Konto deaktiviert!");
                tblADEEntryDataGridView.CurrentRow.Cells["AccountDisabled"].Value = true;
                tblADEEntryDataGridView.CurrentRow.Cells["ChangeState"].Value = "X";
                tblADEEntryDataGridView.PerformLayout();
            }
        }
        /// <summary>
        /// Mirror of btnDisable_Click, for btnUserEnable: it calls ADAction.AccountEnable and
        /// clears AccountDisabled in the grid.
        /// </summary>
        private void btnEnable_Click(object sender, EventArgs e)
        {
            int AccountID;
            AccountID = clPIN.checkPINgetAuth("Zum aktivieren PIN eingeben!", environmentInfo.UserDomain);

            

            if (AccountID > 0)
            {
                ADAction.AccountEnable(objectGUID, AccountID);
                MessageBox.Show("Konto aktiviert!");
                tblADEEntryDataGridView.CurrentRow.Cells["AccountDisabled"].Value = false;
                tblADEEntryDataGridView.CurrentRow.Cells["ChangeState"].Value = "X";
                tblADEEntryDataGridView.PerformLayout();
            }
        }

        /// <summary>
        /// Same effect as ectCurrentCellChanged, except that it calls buttonActive every time a row
        /// is current.
        /// </summary>
        private void evtSelectionChanged(object sender, EventArgs e)
        {

            DataGridView dgv = sender as DataGridView;
            if(dgv.CurrentRow != null)
            {
                
                objectGUID = dgv.CurrentRow.Cells["objectGUID"].Value.ToString().Replace("-", "");
                buttonActive(true, Color.Black);
            }
            else
            {
                objectGUID = "";
                buttonActive(false, Color.LightGray);
            }
        }

        /// <summary>
        /// Enables or disables, and recolours, the seven action buttons together. btnFilterOffOn is
        /// not among them, so the filter toggle stays usable with no row selected.
        /// </summary>
        private void buttonActive(bool Enabled, Color col)
        {
            this.btnValidate.Enabled = Enabled;
            this.btnExpire.Enabled = Enabled;
            this.btnDontExpire.Enabled = Enabled;
            this.btnUnlock.Enabled = Enabled;
            this.btnSetPWD.Enabled = Enabled;
            this.btnUserEnable.Enabled = Enabled;
            this.btnUserEnableDisable.Enabled = Enabled;
            
            this.btnValidate.ForeColor = col;
            this.btnExpire.ForeColor = col;
            this.btnDontExpire.ForeColor = col;
            this.btnUnlock.ForeColor = col;
            this.btnSetPWD.ForeColor = col;
            this.btnUserEnable.ForeColor = col;
            this.btnUserEnableDisable.ForeColor = col;
        }

        /// <summary>
        /// Cycles through three states on each click: all entries, then unacknowledged (remember =
        /// 0), then acknowledged (remember = 1), then all again. The state is found by comparing
        /// activeFilter with the exact strings built here. The result is then combined with the
        /// password and name parts.
        /// </summary>
        private void btnFilterOffOn_Click(object sender, EventArgs e)
        {
            tblADEEntryDataGridView.EndEdit();
            if (activeFilter == strFilter)
            {
                activeFilter = strFilter + " and remember = 0";
                btnFilterOffOn.Text = "Nur bestätigte Einträge anzeigen";
                lblFilterText.Text = "Unbestätigte Einträge";
            }
            else if (activeFilter == strFilter + " and remember = 0")
            {
                activeFilter = strFilter + " and remember = 1";
                btnFilterOffOn.Text = "Alle Einträge anzeigen";
                lblFilterText.Text = "Bestätigte Einträge";
            }
            else
            {
                activeFilter = strFilter;
                btnFilterOffOn.Text = "Nur unbestätigte Einträge anzeigen";
                lblFilterText.Text = "Alle Einträge";
            }

            bsADExCResult.Filter = FilterPWD + "(" + activeFilter + ")" + FilterAddOn;
        }

        /// <summary>
        /// Clearing the current cell triggers ectCurrentCellChanged, which disables the action
        /// buttons until a row is picked again. The handler is also called with null arguments from
        /// the checkbox handler, which is harmless because neither argument is read.
        /// </summary>
        private void evtFilterChanged(object sender, EventArgs e)
        {
            tblADEEntryDataGridView.CurrentCell = null;


            // Even empty text adds a clause, "like '%%'", which matches every non-null
            // DisplayName. Typing O'Neil gives "DisplayName like '%O''Neil%'".
            FilterAddOn = " and DisplayName like '%" + EscapeLikeValue(txtFilter.Text) + "%' ";
            bsADExCResult.Filter = FilterPWD + "(" + activeFilter + ")" + FilterAddOn;
            // RowCount is read after the new filter is applied, so it reports the number of rows
            // left visible.
            lblFilterResult.Text = tblADEEntryDataGridView.RowCount.ToString() + " Zeilen gefiltert";
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE pattern. [, ], * and % are wrapped in brackets so
        /// they match literally, and a single quote is doubled so it cannot end the string literal.
        /// Null gives "". For example, 50%[a] becomes 50[%][[]a[]].
        /// </summary>
        internal static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value ?? string.Empty)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        private void evtFilterKeyPress(object sender, KeyPressEventArgs e)
        {

            // Character 27 is Escape. Clearing the text fires TextChanged, which removes the name
            // clause.
            if(e.KeyChar == 27)//Bei ESC
            {
                txtFilter.Text = "";
            }
        }

        /// <summary>
        /// Like btnDisable_Click, but clears AccountLocked. It is the only action that sets
        /// RefreshADContainer.
        /// </summary>
        private void btnUnlock_Click(object sender, EventArgs e)
        {
            int AccountID;
            AccountID = clPIN.checkPINgetAuth("Zum entsperren\n PIN eingeben!", environmentInfo.UserDomain);

            if (AccountID > 0)
            {
                ADAction.entsperren(objectGUID, AccountID);

                MessageBox.Show("Konto Entsperrt!");
                tblADEEntryDataGridView.CurrentRow.Cells["AccountLocked"].Value = false;
                tblADEEntryDataGridView.CurrentRow.Cells["ChangeState"].Value = "X";
                tblADEEntryDataGridView.PerformLayout();
                RefreshADContainer = true;
            }
        }

        /// <summary>
        /// The dialog opens pre-filled with scSettings.ADInitialPassword in plain text, because
        /// PWChar is left false. A message appears only when ChangePassword returns true; the grid
        /// is not changed. Exceptions are shown as their message.
        /// </summary>
        private void btnSetPWD_Click(object sender, EventArgs e)
        {
            try
            {
                int AccountID;
                AccountID = clPIN.checkPINgetAuth("PIN eingeben", environmentInfo.UserDomain);

                if (AccountID > 0)
                {
                    string PW = scSettings.ADInitialPassword;

                    if (InputBox("New Password", "New Password:", ref PW) == DialogResult.OK)
                    {

                        
                        if(ADAction.ChangePassword(objectGUID, PW, AccountID))
                        {

                                MessageBox.Show("Das Kennwort wurde geändert.", "Kennwortänderung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds a temporary modal dialog. value receives the box text whether OK or Cancel was
        /// pressed, so callers must check the returned result.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value, bool PWChar = false)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.TopMost = true;
            form.Text = title;
            label.Text = promptText;
            textBox.UseSystemPasswordChar = PWChar;
            // The box is empty at this point, so inserting at the caret sets its whole text to
            // value.
            textBox.SelectedText = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(10, 20, 372, 13);
            textBox.SetBounds(13, 36, 372, 20);
            buttonOk.SetBounds(229, 72, 75, 23);
            buttonCancel.SetBounds(310, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            // The 400 px width is set before the controls are added and only reduced afterwards.
            // That way the anchors apply to the shrink. With a short prompt the width becomes 300,
            // the right-anchored buttons move 100 px left (OK to x 129, Cancel to x 210), and the
            // text box narrows from 372 to 272.
            form.ClientSize = new Size(400, 110);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Same layout as InputBox, but with a date picker. value changes only on OK.
        /// </summary>
        public static DialogResult InputBoxDate(string title, string promptText, ref DateTime value)
        {
            Form form = new Form();
            Label label = new Label();
            DateTime dateValue;
            // The date is clamped first because the picker rejects values outside its range.
            // DateTime.MaxValue therefore opens at the picker's maximum.
            dateValue = ConvertToDatetimePicker(value);
            DateTimePicker dtPicker = new DateTimePicker();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.TopMost = true; 
            form.Text = title;
            label.Text = promptText;
            dtPicker.Format = DateTimePickerFormat.Short;
            dtPicker.Value = dateValue;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(10, 20, 372, 13);
            dtPicker.SetBounds(13, 36, 372, 20);
            buttonOk.SetBounds(229, 72, 75, 23);
            buttonCancel.SetBounds(310, 72, 75, 23);

            label.AutoSize = true;
            dtPicker.Anchor = dtPicker.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(400, 110);
            form.Controls.AddRange(new Control[] { label, dtPicker, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // A picked value at the picker's maximum is turned back into DateTime.MaxValue.
                // That way a "never expires" date survives an unchanged OK.
                if (dtPicker.Value >= DateTimePicker.MaximumDateTime)
                {
                    value = DateTime.MaxValue;
                }
                else
                {
                    value = dtPicker.Value;
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// Clamps a date into the range DateTimePicker accepts; dates inside it are returned
        /// unchanged.
        /// </summary>
        public static DateTime ConvertToDatetimePicker(DateTime DateValue)
        {
            
            if (DateValue > DateTimePicker.MaximumDateTime)
            { return DateTimePicker.MaximumDateTime;}
            else if(DateValue < DateTimePicker.MinimumDateTime)
            { return DateTimePicker.MinimumDateTime; }
            else
            { return DateValue; }
        }

        /// <summary>
        /// Outside the watch view, the acknowledgement cell toggles validate and the info button
        /// opens details. In the watch view the accept button commits the changes. Header clicks
        /// (RowIndex -1) are ignored.
        /// </summary>
        private void evtDGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (filterID != ADException.UserWatchAccountChanged)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == tblADEEntryDataGridView.Columns["chkRemember"].Index)
                {
                    validate(e.RowIndex);
                }
                else if (e.RowIndex >= 0 && e.ColumnIndex == tblADEEntryDataGridView.Columns["btnInfo"].Index)
                {
                    displayObjectDetails();
                }
            }
            if (filterID == ADException.UserWatchAccountChanged)
            {

                if (e.RowIndex >= 0 && e.ColumnIndex == tblADEEntryDataGridView.Columns["btnAccept"].Index)
                {
                    // Attributschecks erhalten//Bestätigen:
                    if (MessageBox.Show("Sollen die Änderungen an den Sicherheitsrelevanten Merkmalen des Benutzers übernommen werden?", "Änderungen bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Both lookups use the current row's GUID with hyphens, as stored in
                        // DCADE's dataset.
                        NodeWatchDataSet.tbl_ADObjectRow row = DCADE.dsNodeWatch.tbl_ADObject.FindByobjectGUID(tblADEEntryDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString());
                        NodeWatchDataSet.tbl_ADObjectToWatchRow rowWatch = DCADE.dsNodeWatch.tbl_ADObjectToWatch.FindByobjectGUID(tblADEEntryDataGridView.CurrentRow.Cells["objectGUID"].Value.ToString());

                        // The watch record is deleted in the database by GUID and then removed
                        // from the in-memory table. Only after that is setADObjectWatch called
                        // with the object row.
                        DCADE.tbl_ADObjectToWatchTableAdapter.Delete(row["objectGUID"].ToString());
                        DCADE.dsNodeWatch.tbl_ADObjectToWatch.Removetbl_ADObjectToWatchRow(rowWatch);
                        DCADE.setADObjectWatch(row);

                        row["objectMonitoring"] = false;
                        tblADEEntryDataGridView.CurrentRow.Cells["objectMonitoring"].Value = false;
                        // In a bound grid this removes the item through the binding source, so the
                        // row also leaves tbl_ADEInfo.
                        tblADEEntryDataGridView.Rows.Remove(tblADEEntryDataGridView.CurrentRow);
                        DCADE.countUAccountChanged--;
                        this.Cursor = Cursors.Default;
                    }
                }
                else if (e.RowIndex >= 0 && e.ColumnIndex == tblADEEntryDataGridView.Columns["btnInfo"].Index)
                {
                    displayObjectDetails();
                }
            }
        }

        /// <summary>
        /// Colours one cell from its column's Tag and the row's remember flag. Tag "A" uses white
        /// while open and the "good" colour once acknowledged. Other columns use grey or forest
        /// green. In the watch view, cells holding "X" turn red instead.
        /// </summary>
        private void formatCell(DataGridViewCell cell, DataRow row)
        {
            string cellTag = string.Empty;
            cellTag = (tblADEEntryDataGridView.Columns[cell.ColumnIndex].Tag == null) ? string.Empty : tblADEEntryDataGridView.Columns[cell.ColumnIndex].Tag.ToString();
            if (tblADEEntryDataGridView.Columns[cell.ColumnIndex].Name.ToString().Contains("HLine7"))//Column HLine
            {
                cell.Style.BackColor = SystemColors.ControlDark;
                cell.Style.SelectionBackColor = SystemColors.ControlDark;
            }
            else if (cellTag == "A")
            {
                //Status abbilden
                if (row["remember"] == null  || !(bool)row["remember"])
                {
                    cell.Style.BackColor = SystemColors.Window;
                    cell.Style.ForeColor = SystemColors.ControlDarkDark;
                    cell.Style.SelectionBackColor = SystemColors.Highlight;
                    cell.Style.SelectionForeColor = System.Drawing.Color.White;
                }
                else
                {
                    cell.Style.BackColor = NodeBackColor.Good;
                    cell.Style.ForeColor = System.Drawing.Color.Black;
                    cell.Style.SelectionBackColor = System.Drawing.Color.ForestGreen;
                    cell.Style.SelectionForeColor = System.Drawing.Color.White;
                }
            }
            else
            {
                //Status abbilden
                if (filterID != ADException.UserWatchAccountChanged)
                {
                    if (row["remember"] == null  || !(bool)row["remember"])
                    {

                        cell.Style.BackColor = SystemColors.Control;
                        cell.Style.ForeColor = SystemColors.ControlDarkDark;
                        cell.Style.SelectionBackColor = System.Drawing.Color.DarkGray;
                        cell.Style.SelectionForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        cell.Style.BackColor = System.Drawing.Color.ForestGreen;
                        cell.Style.ForeColor = System.Drawing.Color.LightGray;
                        cell.Style.SelectionBackColor = System.Drawing.Color.DarkGreen;
                        cell.Style.SelectionForeColor = System.Drawing.Color.White;
                    }
                }
                else
                {
                    if (cell.Value != null && cell.Value.ToString() =="X")
                    {
                        cell.Style.BackColor = System.Drawing.Color.Red;
                        cell.Style.ForeColor = System.Drawing.Color.White;
                        cell.Style.SelectionBackColor = System.Drawing.Color.DarkRed;
                        cell.Style.SelectionForeColor = System.Drawing.Color.White;

                    }
                    else
                    {
                        cell.Style.BackColor = SystemColors.Control;
                        cell.Style.ForeColor = SystemColors.ControlDarkDark;
                        cell.Style.SelectionBackColor = System.Drawing.Color.DarkGray;
                        cell.Style.SelectionForeColor = System.Drawing.Color.White;

                    }
                }
            }
        }
        /// <summary>
        /// Runs when the acknowledgement dialog closes, inside ShowDialog, so validate can read the
        /// values right after. After a cancel, the date and description from the previous OK stay
        /// in place.
        /// </summary>
        private void frmRememberClosed(object sender, EventArgs e)
        {
            FormRememberTimespan frm = sender as FormRememberTimespan;
            if (frm.DialogResult == DialogResult.OK)
            {
                rememberDate = frm.rememberDate;
                description = frm.txtDescription.Text.ToString();
            }
        }


        /// <summary>
        /// Moves next-audit one display slot to the right. It then writes display position,
        /// visibility and name to the console for visible columns and for positions 13 and 14.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            tblADEEntryDataGridView.Columns["dgvNextAudit"].DisplayIndex ++;
            Console.WriteLine("-----------------------------------------------------");

            foreach (DataGridViewColumn column in tblADEEntryDataGridView.Columns)
            {
                if (column.Visible || column.DisplayIndex == 13 || column.DisplayIndex == 14)
                {
                    Console.WriteLine(column.DisplayIndex + "\t" + column.Visible.ToString() + "\t" + column.Name);
                }
            }
        }

        /// <summary>
        /// Acknowledges each selected row not yet acknowledged; rows already acknowledged are
        /// skipped, not toggled. Only the first one opens the dialog; the rest reuse its result,
        /// date and description. With rows 1–3 selected and row 2 acknowledged, the dialog opens
        /// for row 1 and row 3 gets the same values. Cancelling the first dialog leaves ExitCode
        /// Cancel, so later rows stay unacknowledged.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            bool openDateDiag = true;
            foreach (DataGridViewRow row in tblADEEntryDataGridView.SelectedRows)
            {
                if (!(bool)row.Cells["remember"].Value)
                {
                    validate(row.Index, openDateDiag);
                    openDateDiag = false;
                }
            }
        }

        /// <summary>
        /// Toggles one row's acknowledgement and writes the stored record through the adapter. The
        /// grid's remember cell decides the direction. The record is found by GUID and created when
        /// acknowledging an entry that has none.
        /// </summary>
        private void validate(int RowIndex = 0, bool openTimespanForm = true)
        {
            DataRow row = this.dsNodeWatch.tbl_ADEclObject.FindByobjectGUID(tblADEEntryDataGridView.Rows[RowIndex].Cells["objectGUID"].Value.ToString());
            // Clearing keeps the record but sets DontWatch false and stamps date and user.
            // ExitCode is not reset on this path, so the copy into the grid below depends on the
            // last dialog's result.
            if ((bool)tblADEEntryDataGridView.Rows[RowIndex].Cells["remember"].Value)
            {
                this.tblADEEntryDataGridView.Rows[RowIndex].Cells["remember"].Value = false;
                row["DontWatch"] = false;
                row["ObjectType"] = tblADEEntryDataGridView.Rows[RowIndex].Cells["Category"].Value.ToString();
                row["AuditDate"] = DateTime.Now;
                row["ValidatedFrom"] = Environment.UserName;
            }
            else
            {
                bool blnRowNew = false;
                if (row == null)
                {
                    blnRowNew = true;
                    row = this.dsNodeWatch.tbl_ADEclObject.NewRow();
                }

                // When false, as for later rows in btnValidate_Click, the previous ExitCode,
                // rememberDate and description are used.
                if (openTimespanForm)
                {
                    ExitCode = DialogResult.None;
                    FormRememberTimespan frm = new FormRememberTimespan();
                    frm.FormClosed +=new FormClosedEventHandler(frmRememberClosed);
                    // The dialog starts at the row's current next-audit date, or today when the
                    // cell is null or DBNull.
                    frm.rememberDate = (tblADEEntryDataGridView.Rows[RowIndex].Cells["rememberDate"].Value == null || tblADEEntryDataGridView.Rows[RowIndex].Cells["rememberDate"].Value == DBNull.Value) ? DateTime.Today : (DateTime)tblADEEntryDataGridView.Rows[RowIndex].Cells["rememberDate"].Value;
                    vw_DescriptionTableAdapter.Fill(dsNodeWatch.vw_Description);
                    frm.txtDescription.DataSource = dsNodeWatch.vw_Description;
                    frm.txtDescription.DisplayMember = "Description";
                    // Row is never null at this point; a new record gives an empty description.
                    frm.txtDescription.Text = (row == null) ? "" : row["Description"].ToString();
                    frm.ShowDialog();
                    ExitCode = frm.DialogResult;
                    frm.Dispose();
                }
                if (ExitCode == DialogResult.OK)
                {
                    this.tblADEEntryDataGridView.Rows[RowIndex].Cells["remember"].Value = true;
                    row["objectGUID"] = this.tblADEEntryDataGridView.Rows[RowIndex].Cells["objectGUID"].Value;
                    row["DontWatch"] = true;
                    row["NextAudit"] = rememberDate;
                    row["ObjectType"] = tblADEEntryDataGridView.Rows[RowIndex].Cells["Category"].Value.ToString();
                    row["AuditDate"] = DateTime.Now;
                    row["ValidatedFrom"] = Environment.UserName;
                    row["Description"] = description;

                    // A new record joins the table only on OK, so a cancelled dialog adds nothing.
                    if (blnRowNew)
                    {
                        this.dsNodeWatch.tbl_ADEclObject.Rows.Add(row);
                    }
                }
            }

            // Copies the stored values back into the bound row, so the grid's remember,
            // next-audit, user and date cells match the record.
            if(ExitCode != DialogResult.Cancel)
            {
                this.tblADEEntryDataGridView.Rows[RowIndex].Cells["remember"].Value = row["DontWatch"];
                this.tblADEEntryDataGridView.Rows[RowIndex].Cells["rememberDate"].Value = row["NextAudit"];
                this.tblADEEntryDataGridView.Rows[RowIndex].Cells["checkedFrom"].Value = row["ValidatedFrom"];
                this.tblADEEntryDataGridView.Rows[RowIndex].Cells["checkDate"].Value = row["AuditDate"];
            }
            
            this.tblADEEntryDataGridView.EndEdit();
            // Update(row) writes only this record, inserting or updating it according to its row
            // state.
            this.tbl_ADEclObjectTableAdapter.Update(row);


            // remember has changed, so every cell in the row is recoloured straight away, from the
            // bound row.
            row = ((DataRowView)tblADEEntryDataGridView.Rows[RowIndex].DataBoundItem).Row;
            foreach (DataGridViewCell cell in tblADEEntryDataGridView.Rows[RowIndex].Cells)
            {
                formatCell(cell, row);
            }
        }

        /// <summary>
        /// Opens the date dialog at the row's current expiry. If the chosen date is now or earlier,
        /// the account is flagged expired; a later date clears the flag. Unlike the enable and
        /// disable handlers, the grid cells change before ADAction.AccoountExpires is called.
        /// </summary>
        private void btnExpire_Click(object sender, EventArgs e)
        {
            int AccountID;
            AccountID = clPIN.checkPINgetAuth("PIN eingeben!", environmentInfo.UserDomain);

            if (AccountID > 0)
            {
                DateTime Expire;

                Expire = (DateTime)this.tblADEEntryDataGridView.CurrentRow.Cells["ExpireDate"].Value;

                if (InputBoxDate("Ablaufdatum setzen", "Ablaufdatum", ref Expire) == DialogResult.OK)
                {
                    if (Expire <= DateTime.Now)
                    {
                        this.tblADEEntryDataGridView.CurrentRow.Cells["AccountExpired"].Value = true;
                    }
                    else
                    {
                        tblADEEntryDataGridView.CurrentRow.Cells["AccountExpired"].Value = false;
                    }
                    tblADEEntryDataGridView.CurrentRow.Cells["ExpireDate"].Value = Expire;
                    tblADEEntryDataGridView.CurrentRow.Cells["ChangeState"].Value = "X";
                    ADAction.AccoountExpires(objectGUID, Expire, AccountID);
                    tblADEEntryDataGridView.PerformLayout();
                }
            }
        }

        /// <summary>
        /// Stores DateTime.MaxValue as the expiry. CellFormatting then shows it blank when the
        /// culture writes it as 31.12.9999.
        /// </summary>
        private void btnDontExpire_Click(object sender, EventArgs e)
        {
            int AccountID;
            AccountID = clPIN.checkPINgetAuth("PIN eingeben!", environmentInfo.UserDomain);

            if (AccountID > 0)
            {
                tblADEEntryDataGridView.CurrentRow.Cells["AccountExpired"].Value = false;

                tblADEEntryDataGridView.CurrentRow.Cells["ExpireDate"].Value = DateTime.MaxValue;
                tblADEEntryDataGridView.CurrentRow.Cells["ChangeState"].Value = "X";
                ADAction.AccountDontExpires(objectGUID, AccountID);
                tblADEEntryDataGridView.PerformLayout();
            }
        }

        /// <summary>
        /// Designer-wired CurrentCellChanged handler that keeps objectGUID current. Buttons are
        /// re-enabled only when they are disabled, so moving between rows does no extra work.
        /// </summary>
        private void ectCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.CurrentRow != null)
            {
                objectGUID = dgv.CurrentRow.Cells["objectGUID"].Value.ToString().Replace("-", "");
                if (!this.btnValidate.Enabled)
                    buttonActive(true, Color.Black);
            }
            else
            {
                objectGUID = "";
                buttonActive(false, Color.LightGray);
            }
        }

        /// <summary>
        /// Shared by all six password checkboxes: rebuild FilterPWD, then reapply the whole filter
        /// through evtFilterChanged.
        /// </summary>
        private void cbDontExpire_CheckedChanged_1(object sender, EventArgs e)
        {
            setFilterAddOn();

            evtFilterChanged(null, null);
        }
        /// <summary>
        /// Builds "(or A or B …)", removes the leading "or" and adds " and ", producing the prefix
        /// that joins activeFilter. With cbExpired and cbCanNotChange checked, the result is "(
        /// PWExpired = true or CantChangePW = true ) and ". With nothing checked, "()" becomes "".
        /// </summary>
        private void setFilterAddOn()
        {
            FilterPWD = "(";
            if (cbDontExpire.Checked)
                FilterPWD +="or PWDontExpire = true ";
            // AND binds tighter than OR in DataColumn expressions, so the three conditions form
            // one alternative. With maxPWAge 90, PWAge 80 and a setting of 14, the difference 10
            // lies between 0 and 14, so the row matches.
            if (cbExpiresIn.Checked)
                FilterPWD +="or (maxPWAge-PWAge) < "  + scSettings.ADUsersPWDExpiresDays + " and (maxPWAge-PWAge) > 0 and PWDontExpire = false ";
            if (cbExpired.Checked)
                FilterPWD +="or PWExpired = true ";
            if (cbLastChangeDays.Checked)
                FilterPWD +="or PWAge > " + scSettings.ADUserPWDLastSetDays + " ";
            if (cbCanNotChange.Checked)
                FilterPWD +="or CantChangePW = true ";
            if (cbNotRequired.Checked)
                FilterPWD +="or PWNotRequired = true ";

            FilterPWD +=")";
            // When Left(3) gives "(or", Substring(3) drops the first three characters and a new
            // "(" is put in front.
            if (FilterPWD.Left(3) == "(or")
                FilterPWD = "(" + FilterPWD.Substring(3) + " and ";

            if (FilterPWD == "()")
                FilterPWD = "";
        }
    }
}
