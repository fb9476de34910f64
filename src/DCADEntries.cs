/*
 * Mirrors Active Directory user and computer accounts into a local DataSet, flags accounts with
 * problems and shows the counts as a row of ten WinForms tiles. The constructor fills tbl_ADObject
 * and its exception and watch tables through table adapters, then creates the tile controls; Draw
 * lays the tiles out, getCounter recounts flagged rows and setCounter writes those counts into the
 * tiles. startCheck builds an LDAP filter from the Filter* fields and passes each accepted search
 * result to checkADObject, which leaves its findings in shared instance fields; startCheck then
 * copies those fields into a staging row and merges it into tbl_ADObject. For watched accounts,
 * the current values are compared with a stored snapshot, with group membership expanded through a
 * cached group dictionary, and alerts are queued as mail actions or sent as password reminders.
 * StartBackgroundRefresh runs startCheck on a BackgroundWorker, guarded by the blBusy and bgWork
 * flags, and recounts when the run ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.ComponentModel;
using System.Management;
using ActiveDs;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Threading;

namespace NodeWatch
{
    /// <summary>
    /// checkADObject writes its results into instance fields that startCheck, updateRow and
    /// checkADObjWatch read afterwards, so one instance handles one directory object at a time.
    /// startCheck guards against re-entry with blBusy.
    /// </summary>
    public class DCADEntries
    {
        /// <summary>
        /// Floor value for every date the class stores. Per-object date fields start from it, and
        /// before merging, staged rows have earlier dates raised to it. Day and month are both 01,
        /// so the string parses the same whether the current culture puts the day or the month
        /// first.
        /// </summary>
        static DateTime sqlMinValue = DateTime.Parse("01.01.1753");//8.3. (8./10.3. Europa) - 4.4. 1753 (11.4. 1753 Eu.)
        /// <summary>
        /// Filter* flags choose which checks raise counters and alerts. startCheck overwrites most
        /// of them from scSettings when its LoadSettings argument is true; otherwise the values
        /// already in the fields are used.
        /// </summary>
        public bool FilterADComputer, FilterADWinServer, FilterADWinClient, FilterADNonWin, FilterADNewClient, FilterADUnusedComputer;
        public bool FilterCompACCOUNT_DISABLED;
        public bool FilterADUser, FilterADNewUser, FilterADUnusedUser;
        public bool FilterACCOUNT_LOCKED, FilterACCOUNT_EXPIRED, FilterPASSWORD_NOT_REQURED, FilterPWLastSet, FilterPASSWORD_CANT_CHANGE, FilterDONT_EXPIRE_PASSWD, FilterPASSWORD_EXPIRED;
        public bool FilterACCOUNT_DISABLED;
        /// <summary>
        /// Per-object results of the most recent checkADObject call. checkADObject resets them at
        /// its start, and startCheck, updateRow and checkADObjWatch read them right after.
        /// </summary>
        public bool blADUser, blADUnusedUser;
        public int intUserUnusedDays;
        public bool blACCOUNT_LOCKED;
        public bool blACCOUNT_EXPIRED;
        public int intAccountExpireDays;
        public bool blPASSWORD_NOT_REQURED, blPWLastSet;
        public int intPWLastSetDays;
        public bool blPASSWORD_CANT_CHANGE, blDONT_EXPIRE_PASSWD, blPASSWORD_EXPIRED;
        public int intPasswordExpiresDays;
        public bool blACCOUNT_DISABLED;
        public bool blOUTDATED, blPasswordAlert;
        /// <summary>
        /// blWatched is set when the object has a snapshot in tbl_ADObjectToWatch; blHasChanged is
        /// set when checkADObjWatch finds any difference from that snapshot.
        /// </summary>
        public bool blHasChanged, blWatched;
        /// <summary>
        /// Object-type flags from checkADObject: computer, Windows server, Windows client or
        /// non-Windows by operatingSystem text, and whether a computer has exceeded
        /// FilterComputerUnusedDays.
        /// </summary>
        public bool blADComputer, blADWinServer, blADWinClient, blADNonWin, blADUnusedComputer;
        public int intComputerUnusedDays;
        /// <summary>
        /// Counters shown on the tiles. checkADObject increments them during a scan, startCheck
        /// adjusts them for exceptions and other domain controllers, and getCounter rebuilds them
        /// from the table afterwards.
        /// </summary>
        public int countUAccountExpired, countUAccountLocked, countUAccountDisabled, countUAccountUnused, countUPasswordExpired;
        public int countCAccountDisabled, countCAccountUnused, countUAccountChanged;
        /// <summary>
        /// The constructor subscribes to this object's evt_CommandEnd, so a finished mail command
        /// triggers evt_checkADUserLocked and a new check.
        /// </summary>
        public Mailactions emailActions = new Mailactions();
        /// <summary>
        /// Day thresholds, compared with the day counts that checkADObject computes. startCheck
        /// replaces them with the scSettings values when settings are loaded.
        /// </summary>
        public int FilterComputerUnusedDays = 180;
        public int FilterUserUnusedDays = 180;
        public int FilterAccountExpiresDays = 7;
        public int FilterPWLastSetDays = 90;
        public int FilterPasswordExpiresDays = 7;
        /// <summary>
        /// Copied from startCheck's LoadSettings argument. Password reminder mails are sent only in
        /// a run where this is true.
        /// </summary>
        public bool blMailSendRelevant;
        /// <summary>
        /// Text form of the newest bad-password time, taken from the default DC or, in the
        /// per-object all-DC pass, from a DC that reports a later time.
        /// </summary>
        public string readBadPasswordTime = "";
        //Controls
        DataRow row;
        DataColumn column;
        Form myform;
        Panel ADPanel;
        /// <summary>
        /// One entry per tile, indexed 0 to ADShapeCount-1. The constructor sizes these arrays and
        /// fills them with new controls; Draw configures them.
        /// </summary>
        Panel[] dynPanel;
        Label[] dynlblText, dynlblCount;
        PictureBox[] dynPictureBox;
        /// <summary>
        /// Shared loop index used by Draw, Redraw, setCounter and TextfieldColor. Each of these
        /// resets it before use, so its value between calls carries no meaning.
        /// </summary>
        int intElementID;
        /// <summary>
        /// Set by StartBackgroundRefresh and evt_checkADUserLocked, and cleared by WorkerEnd. While
        /// it is true, startCheck does not restrict the search to locked-out users.
        /// </summary>
        bool blStrartManuell;
        private bool _disposed;
        private bool _disposing;

        /// <summary>
        /// In-memory copy of the account tables that the tiles, the exception list and the merge in
        /// startCheck all work on.
        /// </summary>
        public NodeWatchDataSet dsNodeWatch = new NodeWatchDataSet();
        /// <summary>
        /// Loads and saves tbl_ADObject. The constructor fills the table with ClearBeforeFill, so a
        /// fill replaces the rows instead of appending to them.
        /// </summary>
        public NodeWatchDataSetTableAdapters.tbl_ADObjectTableAdapter tbl_ADObjectTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ADObjectTableAdapter();
        BindingSource tblADEntryBindingSource = new BindingSource();
        public NodeWatchDataSetTableAdapters.tbl_ADObjectToWatchTableAdapter tbl_ADObjectToWatchTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ADObjectToWatchTableAdapter();
        BindingSource tblADObjectToWatchBindingSource = new BindingSource();
        NodeWatchDataSetTableAdapters.tbl_ADEclObjectTableAdapter tbl_ADEclObjectTableAdapter = new NodeWatchDataSetTableAdapters.tbl_ADEclObjectTableAdapter();
        /// <summary>
        /// The exception list window currently open, if any. Opening a new one first closes the old
        /// one through btn_ADEException_Close_Click so its edits are copied back.
        /// </summary>
        FormADEExeptionList frmADEExeptionList;
        /// <summary>
        /// Staging table with tbl_ADObject's schema, including its primary key, which the all-DC
        /// pass needs for Rows.Find. startCheck fills it per run and then merges it into
        /// tbl_ADObject.
        /// </summary>
        DataTable tblADEntryTemp = new DataTable("tblADEntrieTemp");
        /// <summary>
        /// Domain password and lockout policy values set by getPasswordPolicy. maxPwdAge, declared
        /// further down, is the one that drives the password checks.
        /// </summary>
        public long minPwdAge, lockoutDuration, lockOutObservationWindow, lockoutThreshold, pwdHistoryLength, pwdProperties, minPwdLength;
        /// <summary>
        /// Composite key of objectGUID and mOfGUID for tblADGroups, assigned in initADGroupTable.
        /// </summary>
        DataColumn[] PrimaryKeyColumns = new DataColumn[2];
        /// <summary>
        /// Set to true at the end of checkADObject; startCheck stages a row for the object when it
        /// is true.
        /// </summary>
        private bool blFound;
        public int logonCount;
        public int badPwdCount;
        public byte[] logonHours;
        /// <summary>
        /// Bit mask of the attributes that differ from the watch snapshot. Bits: 0 primary group, 1
        /// group membership, 2 workstations, 3 logon hours, 4 disabled, 5 expiry date, 6 maxPwdAge,
        /// 7 password never expires, 8 cannot change password, 9 whenCreated. Example: a changed
        /// membership plus a changed disabled state gives 2 + 16 = 18.
        /// </summary>
        public int changedAttributes = 0;
        string dnsHostName;
        /// <summary>
        /// Set when lastLogonTimeStamp is newer than lastLogon. checkADObject then appends " LLTS"
        /// to lastLogonDC to show where the logon time came from.
        /// </summary>
        bool blLLTS;
        /// <summary>
        /// When true, startCheck replaces its whole filter with a lockoutTime search for user
        /// objects only.
        /// </summary>
        bool FilterOnlyLockedOutUsers;
        /// <summary>
        /// Selects whether startCheck runs its second pass over every reachable domain controller
        /// after the main search.
        /// </summary>
        public Abrufgenauigkeit checkAllDCs = Abrufgenauigkeit.AktuellerDC;
        private Color backColor;
        private ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// Tiles 0 to 6 belong to users and tiles 7 to 9 to computers. Draw's visibility test and
        /// setCounter's fixed sequence both depend on this split.
        /// </summary>
        private int ADShapeCount = 10;
        /// <summary>
        /// blBusy is true while startCheck runs; bgWork is true from the moment a BackgroundWorker
        /// is created until its work or completion handler ends. Together they keep refreshes from
        /// overlapping.
        /// </summary>
        private bool blBusy, bgWork, aborted;
        /// <summary>
        /// The steps run in a fixed order. The tables are filled before their exception columns are
        /// overlaid, and the tile arrays exist before getCounter and setCounter, because setCounter
        /// writes into dynlblCount.
        /// </summary>
        public DCADEntries()
        {
            emailActions.evt_CommandEnd += new Mailactions.del_CommandEnd(evt_checkADUserLocked);
            dsNodeWatch.DataSetName = "NodeWatchDataSet";
            dsNodeWatch.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // Clone copies the columns and key of tbl_ADObject without any rows.
            tblADEntryTemp = dsNodeWatch.tbl_ADObject.Clone();
            // Builds the group table columns and key before loadADGroups or getMemberOf fill them.
            initADGroupTable();
            tblADEntryBindingSource.DataSource = dsNodeWatch;
            tblADEntryBindingSource.DataMember = "tbl_ADObject";

            tbl_ADObjectTableAdapter.ClearBeforeFill = true;
            tbl_ADObjectTableAdapter.Fill(dsNodeWatch.tbl_ADObject);
            tbl_ADObjectToWatchTableAdapter.ClearBeforeFill = true;
            tbl_ADObjectToWatchTableAdapter.Fill(dsNodeWatch.tbl_ADObjectToWatch);
            tbl_ADEclObjectTableAdapter.ClearBeforeFill = true;
            tbl_ADEclObjectTableAdapter.Fill(dsNodeWatch.tbl_ADEclObject);

            // Overlays each account row with its exception entry, found by objectGUID, so
            // remember, rememberDate, checkedFrom and checkDate reflect tbl_ADEclObject. Rows
            // without an entry keep what the database returned.
            foreach (DataRow tr in dsNodeWatch.tbl_ADObject.Rows)
            {
                DataRow r = dsNodeWatch.tbl_ADEclObject.Rows.Find(tr["objectGUID"]);
                if (r != null)
                {
                    tr["remember"] = r["DontWatch"];
                    tr["rememberDate"] = r["NextAudit"];
                    tr["checkedFrom"] = r["ValidatedFrom"];
                    tr["checkDate"] = r["AuditDate"];
                }
            }
            // Array.Resize on a null array creates a new array of the requested length, so this is
            // where the four tile arrays come into existence.
            Array.Resize(ref dynPanel, ADShapeCount);
            Array.Resize(ref dynlblText, ADShapeCount);
            Array.Resize(ref dynlblCount, ADShapeCount);
            Array.Resize(ref dynPictureBox, ADShapeCount);
            ADPanel = new Panel();
            // Only creates the controls. Position, size, images and parents are set later by Draw.
            for (int elementID = 0; elementID < ADShapeCount; elementID++)
            { 
                dynPanel[elementID] = new Panel();
                dynlblText[elementID] = new Label();
                dynlblCount[elementID] = new Label();
                dynPictureBox[elementID] = new PictureBox();
            }
            // No Filter* flag has been loaded yet, and every count in getCounter needs at least
            // one, so every count it computes here stays 0. The tiles show real numbers only after
            // a check has loaded the settings.
            getCounter();
            setCounter();
        }

        /// <summary>
        /// Opens the exception list for the clicked tile. The sender can be a tile's panel, count
        /// label or picture; each carries the same Tag string, which ADCounterNotOK copies from the
        /// panel. Only the left button reacts.
        /// </summary>
        private void evtADEEceptionList_OnClick(Object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Panel panel = sender as Panel;
                Label lbl = sender as Label;
                PictureBox pb = sender as PictureBox;
                string strTag = "";
                ADException ADEmode = ADException.Users;
                // The Tag is read from whichever control raised the event. A control whose Tag is
                // null would fail here, which is why the Tags are copied to all three tile parts.
                if (panel != null)
                {
                    strTag = panel.Tag.ToString();
                }
                else if (lbl != null)
                {
                    strTag = lbl.Tag.ToString();
                }
                else if (pb != null)
                {
                    strTag = pb.Tag.ToString();
                }

                // Closing through the close handler first copies the open list's exception edits
                // back into tbl_ADObject and recounts before the new window replaces it.
                if (frmADEExeptionList != null)
                {
                    btn_ADEException_Close_Click(null, null);

                }

                frmADEExeptionList = new FormADEExeptionList();
                frmADEExeptionList.PWDExpiresInDays = FilterPasswordExpiresDays;
                frmADEExeptionList.PWDLastSetDays = FilterPWLastSetDays;

                // The Tags were set from ADException values with ToString in Draw, so matching the
                // names finds the mode again. An unrecognised Tag leaves the Users default.
                if (strTag.ToString() == ADException.Users.ToString())
                {
                    ADEmode = ADException.Users;
                }
                else if (strTag.ToString() == ADException.UserAccountLocked.ToString())
                {
                    ADEmode = ADException.UserAccountLocked;
                }
                else if (strTag.ToString() == ADException.UserAccountExpired.ToString())
                {
                    ADEmode = ADException.UserAccountExpired;
                }
                else if (strTag.ToString() == ADException.UserAccountOutdated.ToString())
                {
                    ADEmode = ADException.UserAccountOutdated;
                }
                else if (strTag.ToString() == ADException.UserPasswordExpired.ToString())
                {
                    ADEmode = ADException.UserPasswordExpired;
                }
                else if (strTag.ToString() == ADException.UserAccountDisabled.ToString())
                {
                    ADEmode = ADException.UserAccountDisabled;
                }
                else if (strTag.ToString() == ADException.UserWatchAccountChanged.ToString())
                {
                    ADEmode = ADException.UserWatchAccountChanged;
                }
                else if (strTag.ToString() == ADException.Computers.ToString())
                {
                    ADEmode = ADException.Computers;
                }
                else if (strTag.ToString() == ADException.ComputerDisabled.ToString())
                {
                    ADEmode = ADException.ComputerDisabled;
                }
                else if (strTag.ToString() == ADException.ComputerOutdated.ToString())
                {
                    ADEmode = ADException.ComputerOutdated;
                }

                // The close button is subscribed before Init, so that closing the window always
                // copies its edits back through btn_ADEException_Close_Click.
                frmADEExeptionList.btnClose.Click += new EventHandler(this.btn_ADEException_Close_Click);
                // The form receives the live tbl_ADObject and this instance, so its edits work on
                // the same data the tiles count.
                frmADEExeptionList.Init(dsNodeWatch.tbl_ADObject, ADEmode, this);
            }
        }

        /// <summary>
        /// Copies the exception columns from the list window back into tbl_ADObject, optionally
        /// starts a refresh, then disposes the window and recounts. It is also called with null
        /// arguments when a second list is opened.
        /// </summary>
        private void btn_ADEException_Close_Click(System.Object sender, System.EventArgs e)
        {
            // Setting the all-objects filter makes the enumeration below visit every row, not just
            // the rows the user last had filtered.
            frmADEExeptionList.bsADExCResult.Filter = frmADEExeptionList.GetAllObjectsFilter;
            foreach (DataRowView dr in frmADEExeptionList.bsADExCResult)
            {
                // Rows are matched by objectGUID. A row that has disappeared from tbl_ADObject
                // since the list opened is skipped.
                DataRow rn = dsNodeWatch.tbl_ADObject.Rows.Find(dr.Row["objectGUID"]);
                if (rn != null)
                {
                    rn["remember"] = dr.Row["remember"];
                    rn["rememberDate"] = dr.Row["rememberDate"];
                    rn["checkedFrom"] = dr.Row["checkedFrom"];
                    rn["checkDate"] = dr.Row["checkDate"];
                }
            }
            if (frmADEExeptionList.RefreshADContainer && blStartFromWatchForm)
            {
                blCheckADUserLocked = true;
                // StartBackgroundRefresh(true) sets blStrartManuell, and startCheck then turns
                // FilterOnlyLockedOutUsers off again, so this refresh searches for all objects,
                // not only locked users.
                StartBackgroundRefresh(true);
            }

            frmADEExeptionList.Close();
            frmADEExeptionList.Dispose();
            // The exception edits change which rows getCounter includes, so the tiles are
            // recounted right away.
            getCounter();
            setCounter();
        }
        /// <summary>
        /// Paints the background of every tile's text and count label; StartBackgroundRefresh uses
        /// this after a foreground check.
        /// </summary>
        public void TextfieldColor(Color backColor)
        {
            intElementID = 0;
            while (intElementID < ADShapeCount)
            {
                dynlblText[intElementID].BackColor = backColor;
                dynlblCount[intElementID].BackColor = backColor;
                intElementID++;
            }
        }
        /*
        ///////////////////////////////////
        // Zeichnet: Active Directory - Panel an Position X-Y
        ////////////////////////////////////
            */
        public void Redraw(Form mySourceForm, int x, int y)
        {
            // Moves the tiles to a new origin with the same 112-pixel spacing Draw uses. For
            // example, with x = 20, tile 3 is placed at x = 20 + 336 = 356.
            myform = mySourceForm;
            intElementID = 0;
            while (intElementID < ADShapeCount)
            {
                dynPanel[intElementID].Location = new System.Drawing.Point(intElementID * 112 + x, y);
                ADPanel.Location = new System.Drawing.Point(x, y);
                intElementID++;
            }
        }

        /// <summary>
        /// Runs the cleanup with disposing set to true and tells the garbage collector not to
        /// finalize this instance.
        /// </summary>
        public void Dispose()
        {
            _disposing = true;
            Dispose(_disposing);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Releases the adapters, tables, binding sources and all tile controls. Afterwards the
            // instance can no longer draw or check, since every array entry and table it uses has
            // been disposed.
            if (disposing && !_disposed)
            {
                emailActions.Dispose();
                emailActions = null;
                dsNodeWatch.Clear();
                dsNodeWatch.AcceptChanges();
                dsNodeWatch.Dispose();
                tbl_ADObjectTableAdapter.Dispose();
                tblADEntryBindingSource.Dispose();
                tbl_ADObjectToWatchTableAdapter.Dispose();
                tblADObjectToWatchBindingSource.Dispose();
                tbl_ADEclObjectTableAdapter.Dispose();
                tblADEntryTemp.Clear();
                tblADEntryTemp.Dispose();
                ADPanel.Dispose();
                // Each tile has four controls, and all of them are disposed here, whether or not
                // Draw showed the tile.
                for (int elementID = 0; elementID < ADShapeCount; elementID++)
                {
                    dynPanel[elementID].Dispose();
                    dynlblText[elementID].Dispose();
                    dynlblCount[elementID].Dispose();
                    dynPictureBox[elementID].Dispose();
                }
                tblGroupMemberOf.Clear();
                tblGroupMemberOf.Dispose();
                tblADGroups.Clear();
                tblADGroups.Dispose();
                lastLogons.Clear();

                if (emailActions != null)
                {
                    emailActions.evt_CommandEnd -= new Mailactions.del_CommandEnd(evt_checkADUserLocked);
                    emailActions.Dispose();
                }
            }
        }

        /// <summary>
        /// True while startCheck runs. Callers can poll it to avoid starting a check while another
        /// one is in progress.
        /// </summary>
        public bool busy
        {
            get
            {
                return blBusy;
            }
        }

        /// <summary>
        /// Builds the tile row. text becomes the heading of each tile's context menu; WatchUser
        /// shows tiles 0 to 6 and WatchComputer shows tiles 7 to 9. With con set, the controls go
        /// into that container; otherwise they go onto mySourceForm.
        /// </summary>
        public void Draw(Form mySourceForm, string text, int x, int y, bool WatchUser = true, bool WatchComputer = true, Control con = null)
        {
            myform = mySourceForm;
            ADPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ADPanel.Location = new System.Drawing.Point(x, y);
            ADPanel.Name = "PADPanel";
            // 1120 by 40 pixels: ten slots of 112 pixels each, matching the tile spacing.
            ADPanel.Size = new System.Drawing.Size(100 * ADShapeCount + 12 * ADShapeCount, 40);
            ADPanel.TabIndex = 1;
            intElementID = 0;
            while (intElementID < ADShapeCount)
            {
                // Adding the panel to con or myform below takes it out of ADPanel again, because a
                // control has only one parent. The tiles end up directly on the container, at x
                // plus 112 times their index.
                ADPanel.Controls.Add(dynPanel[intElementID]);
                dynPanel[intElementID].Visible = false;

                dynlblCount[intElementID].Visible = false;
                dynlblText[intElementID].Visible = false;
                dynPictureBox[intElementID].Visible = false;
                dynPanel[intElementID].BackColor = System.Drawing.Color.Transparent;
                dynPanel[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // Only the picture and the count label are placed inside the panel; the text label
                // keeps no parent in the code shown.
                dynPanel[intElementID].Controls.Add(dynPictureBox[intElementID]);
                dynPanel[intElementID].Controls.Add(dynlblCount[intElementID]);
                dynPanel[intElementID].Location = new System.Drawing.Point(intElementID * 112 + x, y);
                dynPanel[intElementID].Name = "Panel" + intElementID.ToString();
                dynPanel[intElementID].Size = new System.Drawing.Size(99, 40);
                dynPanel[intElementID].TabIndex = 2 + intElementID;

                // Default image, text and count that every tile gets first. The switch below
                // replaces them for the visible tiles; hidden tiles keep them.
                dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.User_Locked;
                dynPictureBox[intElementID].Location = new System.Drawing.Point(5, 0);
                dynPictureBox[intElementID].Name = "pb" + intElementID.ToString();
                dynPictureBox[intElementID].Size = new System.Drawing.Size(40, 40);
                dynPictureBox[intElementID].SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                dynPictureBox[intElementID].TabIndex = 13;
                dynPictureBox[intElementID].TabStop = false;

                dynlblText[intElementID].Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
                dynlblText[intElementID].BackColor = System.Drawing.Color.Transparent;
                dynlblText[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.None;
                dynlblText[intElementID].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dynlblText[intElementID].Location = new System.Drawing.Point(-1, -1);
                dynlblText[intElementID].Name = "lblText" + intElementID.ToString();
                dynlblText[intElementID].Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                dynlblText[intElementID].Size = new System.Drawing.Size(91, 40);
                dynlblText[intElementID].TabIndex = 5;
                dynlblText[intElementID].Text = "Locked";
                dynlblText[intElementID].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                // Anchored to the bottom and right, so the count stays at the panel's right edge
                // if the panel is resized.
                dynlblCount[intElementID].Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                dynlblCount[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                dynlblCount[intElementID].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dynlblCount[intElementID].Location = new System.Drawing.Point(51, -1);
                dynlblCount[intElementID].Name = "lblCount" + intElementID.ToString();
                dynlblCount[intElementID].Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                dynlblCount[intElementID].Size = new System.Drawing.Size(48, 40);
                dynlblCount[intElementID].TabIndex = 6;
                dynlblCount[intElementID].Text = "99";
                dynlblCount[intElementID].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Tiles and, after the loop, ADPanel go to the same parent, so both use the same
                // coordinate space.
                if (con != null)
                {
                    con.Controls.Add(dynPanel[intElementID]);
                    dynPanel[intElementID].ResumeLayout(false);
                    con.ResumeLayout(false);
                }
                else
                {
                    myform.Controls.Add(dynPanel[intElementID]);
                    dynPanel[intElementID].ResumeLayout(false);
                    myform.ResumeLayout(false);
                }

                // Each tile gets its own menu: a bold heading label, a separator and a refresh
                // item named getADINFO. The click handler recognises the item by that name.
                ContextMenuStrip m_Menu = new ContextMenuStrip();
                m_Menu.Font = new Font("Arial", 12);
                Int32 insertAt = 0;
                ToolStripLabel m_MenuItem = new ToolStripLabel();
                m_MenuItem.Text = text;
                m_MenuItem.Font = new Font("Arial", 12, FontStyle.Bold);
                m_Menu.Items.Insert(insertAt, (ToolStripItem)m_MenuItem);

                m_Menu.Items.Insert(insertAt = insertAt + 1, new ToolStripSeparator());
                ToolStripItem m_MenuItemADDCUpdate = m_Menu.Items.Add("Daten aktualisieren");
                m_MenuItemADDCUpdate.Font = new Font("Arial", 12, FontStyle.Regular);
                m_MenuItemADDCUpdate.Enabled = true;
                m_MenuItemADDCUpdate.Name = "getADINFO";
                m_MenuItemADDCUpdate.Click += new EventHandler(evtContext_OnClick);
                m_Menu.Items.Insert(insertAt = insertAt + 1, m_MenuItemADDCUpdate);

                // The heading text is changed inside the switch below, after the label has already
                // been inserted, so the menu shows the tile's category instead of the text
                // argument.
                dynPanel[intElementID].ContextMenuStrip = m_Menu;

                // && binds tighter than ||, so this reads (WatchUser && id <= 6) || (WatchComputer
                // && id >= 7). With WatchUser false and WatchComputer true, only tiles 7 to 9 are
                // made visible.
                if (WatchUser && intElementID <= 6 || WatchComputer && intElementID >= 7)
                {
                    dynlblCount[intElementID].Visible = true;
                    dynlblText[intElementID].Visible = true;
                    dynPanel[intElementID].Visible = true;
                    dynPictureBox[intElementID].Visible = true;

                    // Each case sets the Tag before calling ADCounterNotOK, because that method
                    // copies the panel's Tag to the label and picture.
                    switch (intElementID)
                    {
                        #region ADErhebung
                        // Header tiles 0 and 7 show only an icon. They get no click handler, and
                        // their Tags are copied by hand because ADCounterNotOK is not called for
                        // them.
                        case 0://User für Einstellungen
                            dynlblCount[intElementID].Visible = false;
                            dynlblText[intElementID].Visible = false;
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.User_activ;
                            dynPictureBox[intElementID].Location = new System.Drawing.Point(55, 1);
                            dynPanel[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.None;
                            this.dynPanel[intElementID].MouseClick += null;
                            dynPanel[intElementID].Cursor = System.Windows.Forms.Cursors.Default;
                            dynPanel[intElementID].Tag = ADException.Users.ToString();
                            dynlblText[intElementID].Tag = (string)dynPanel[intElementID].Tag;
                            dynlblCount[intElementID].Tag = (string)dynPanel[intElementID].Tag;
                            dynPictureBox[intElementID].Tag = (string)dynPanel[intElementID].Tag;
                            toolTip1.SetToolTip(dynPictureBox[intElementID], "Active Directory Benutzerkonten");
                            break;
                        // Counter tiles 1 to 6 and 8 to 9 show a count, a short label and an
                        // image, and call ADCounterNotOK so a click opens the matching exception
                        // list.
                        case 1://Gesperrte Accounts
                            dynlblCount[intElementID].Text = countUAccountLocked.ToString();
                            dynlblText[intElementID].Text = "U Locked";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Locked;
                            dynPanel[intElementID].Tag = ADException.UserAccountLocked.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Gesperrte Benutzerkonten";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        case 2: //Abgelaufende Accounts
                            dynlblCount[intElementID].Text = countUAccountExpired.ToString();
                            dynlblText[intElementID].Text = "U Expired";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Calendar;
                            dynPanel[intElementID].Tag = ADException.UserAccountExpired.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Abgelaufene Benutzerkonten";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        case 3://Veraltete Accounts
                            dynlblCount[intElementID].Text = countUAccountUnused.ToString();
                            dynlblText[intElementID].Text = "U Obsolet";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Outdated;
                            dynPanel[intElementID].Tag = ADException.UserAccountOutdated.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Veraltete Benutzerkonten";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        case 4://Abgelaufene PW
                            dynlblCount[intElementID].Text = countUPasswordExpired.ToString();
                            dynlblText[intElementID].Text = "U PW Exp";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Key;
                            dynPanel[intElementID].Tag = ADException.UserPasswordExpired.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Konten mit abgelaufenen Passwörtern";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        case 5://Deaktivierte Accounts
                            dynlblCount[intElementID].Text = countUAccountDisabled.ToString();
                            dynlblText[intElementID].Text = "U Disabled";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Disabled;
                            dynPanel[intElementID].Tag = ADException.UserAccountDisabled.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Deaktivierte Benutzerkonten";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        case 6://Veränderte Watch-Accounts
                            dynlblCount[intElementID].Text = countUAccountChanged.ToString();
                            dynlblText[intElementID].Text = "U Changed";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Watch3;
                            dynPanel[intElementID].Tag = ADException.UserWatchAccountChanged.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Änderungen an überwachten Benutzern";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        // Computer header tile. No heading text is assigned in this case, so its
                        // count-label tooltip still uses the text argument.
                        case 7://Computer-Accounts
                            dynlblCount[intElementID].Visible = false;
                            dynlblText[intElementID].Visible = false;
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Computer_active;
                            dynPictureBox[intElementID].Location = new System.Drawing.Point(55, 1);
                            dynPanel[intElementID].BorderStyle = System.Windows.Forms.BorderStyle.None;
                            this.dynPanel[intElementID].MouseClick += null;
                            dynPanel[intElementID].Cursor = System.Windows.Forms.Cursors.Default;
                            dynPanel[intElementID].Tag = ADException.Computers.ToString();
                            dynlblText[intElementID].Tag = (string)dynPanel[intElementID].Tag;
                            dynlblCount[intElementID].Tag = (string)dynPanel[intElementID].Tag;
                            dynPictureBox[intElementID].Tag = (string)dynPanel[intElementID].Tag;
                            toolTip1.SetToolTip(dynPictureBox[intElementID], "Active Directory Computerkonten");
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        case 8://Disabled
                            dynlblCount[intElementID].Text = countCAccountDisabled.ToString();
                            dynlblText[intElementID].Text = "C Disabled";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Disabled;
                            dynPanel[intElementID].Tag = ADException.ComputerDisabled.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Deaktivierte Computerkonten";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        case 9://Veraltet
                            dynlblCount[intElementID].Text = countCAccountUnused.ToString();
                            dynlblText[intElementID].Text = "C Obsolet";
                            dynPictureBox[intElementID].Image = global::NodeWatch.Properties.Resources.Outdated;
                            dynPanel[intElementID].Tag = ADException.ComputerOutdated.ToString();
                            ADCounterNotOK(intElementID);
                            m_MenuItem.Text = "Veraltete Computerkonten";
                            toolTip1.SetToolTip(dynPictureBox[intElementID], m_MenuItem.Text);
                            toolTip1.SetToolTip(dynlblCount[intElementID], m_MenuItem.Text);
                            break;
                        #endregion
                    }
                }
                // Every count starts gray here; setCounter later turns non-zero counts to the
                // warning color.
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
                intElementID++;
            }
            // ADPanel is added after all tiles. ADWorks and ADDontWorks recolor it to show that a
            // refresh is running.
            if (con != null)
            {
                con.Controls.Add(ADPanel);
                ADPanel.ResumeLayout(false);
                con.ResumeLayout(false);
            }
            else
            {
                myform.Controls.Add(ADPanel);
                ADPanel.ResumeLayout(false);
                myform.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Undoes ADCounterNotOK. It detaches the exception-list handler from the tile's count,
        /// picture and panel and restores the default cursor. Removing a delegate that was never
        /// added does nothing.
        /// </summary>
        private void ADCounterOK(int ElementID)
        {
            dynlblCount[ElementID].MouseClick += null;
            dynPictureBox[ElementID].MouseClick += null;
            dynPanel[intElementID].MouseClick += null;
            dynlblCount[ElementID].Cursor = System.Windows.Forms.Cursors.Default;
            dynPictureBox[ElementID].Cursor = System.Windows.Forms.Cursors.Default;
            dynPanel[intElementID].Cursor = System.Windows.Forms.Cursors.Default;
            dynlblText[intElementID].Tag = (string)dynPanel[intElementID].Tag;
            dynlblCount[intElementID].Tag = (string)dynPanel[intElementID].Tag;
            dynPictureBox[intElementID].Tag = (string)dynPanel[intElementID].Tag;

            dynlblCount[ElementID].MouseClick -= new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
            dynPictureBox[ElementID].MouseClick -= new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
            dynPanel[ElementID].MouseClick -= new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
        }
        /// <summary>
        /// Makes a tile clickable. It first removes the handler and then adds it, so calling this
        /// repeatedly still leaves exactly one subscription per control.
        /// </summary>
        private void ADCounterNotOK(int ElementID)
        {
            dynlblCount[ElementID].MouseClick -= new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
            dynPictureBox[ElementID].MouseClick -= new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
            dynPanel[ElementID].MouseClick -= new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);


            dynlblCount[ElementID].MouseClick += new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
            dynPictureBox[ElementID].MouseClick += new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
            dynPanel[ElementID].MouseClick += new System.Windows.Forms.MouseEventHandler(this.evtADEEceptionList_OnClick);
            dynlblCount[ElementID].Cursor = System.Windows.Forms.Cursors.Hand;
            dynPictureBox[ElementID].Cursor = System.Windows.Forms.Cursors.Hand;
            dynPanel[ElementID].Cursor = System.Windows.Forms.Cursors.Hand;
            // The label and picture get the panel's Tag so that evtADEEceptionList_OnClick finds
            // the same mode whichever part is clicked.
            dynlblText[ElementID].Tag = (string)dynPanel[ElementID].Tag;
            dynlblCount[ElementID].Tag = (string)dynPanel[ElementID].Tag;
            dynPictureBox[ElementID].Tag = (string)dynPanel[ElementID].Tag;
        }

        /// <summary>
        /// Rebuilds the tile counts from tbl_ADObject and the current Filter* flags.
        /// countUAccountChanged is not touched here; startCheck sets it from the changedAttributes
        /// column.
        /// </summary>
        public void getCounter()
        {
            countUAccountExpired = 0;
            countUAccountLocked = 0;
            countUAccountDisabled = 0;
            countUAccountUnused = 0;
            countUPasswordExpired = 0;
            countCAccountDisabled = 0;
            countCAccountUnused = 0;

            // The casts below need the remember and flag columns to hold booleans, and
            // rememberDate must parse as a date.
            foreach (NodeWatchDataSet.tbl_ADObjectRow row in dsNodeWatch.tbl_ADObject.Rows)
            {
                // A row counts if its reminder date has passed, if it is not marked remember, or
                // if it is a locked person. Example: a person with remember true, a reminder a
                // week away and AccountExpired set is skipped; if the same row is also locked, it
                // is counted as both locked and expired.
                if ((DateTime.Parse(row["rememberDate"].ToString()) <= DateTime.Now) || (!(bool)row["remember"]) || ((row["Category"].ToString().TrimEnd() == "Person") && ((bool)row["AccountLocked"])))
                {
                    // TrimEnd drops trailing blanks, so a padded category value still matches
                    // "Person". Any other category is counted as a computer.
                    if (row["Category"].ToString().TrimEnd() == "Person")
                    {
                        // Disabled accounts are left out of every user count except the disabled
                        // count itself.
                        if (((bool)row["AccountLocked"]) && !((bool)row["AccountDisabled"]) && FilterACCOUNT_LOCKED)
                        {
                            countUAccountLocked++;
                        }
                        if (((bool)row["AccountExpired"]) && !((bool)row["AccountDisabled"]) && FilterACCOUNT_EXPIRED)
                        {
                            countUAccountExpired++;
                        }
                        if (((bool)row["AccountDisabled"]) && FilterACCOUNT_DISABLED)
                        {
                            countUAccountDisabled++;
                        }
                        if (((bool)row["Outdated"]) && !((bool)row["AccountDisabled"]) && FilterADUnusedUser)
                        {
                            countUAccountUnused++;
                        }
                        // A password alert counts when any of the five password filters is
                        // enabled, since passwordAlert already records which specific check
                        // matched.
                        if (((bool)row["passwordAlert"]) && !((bool)row["AccountDisabled"]) && (FilterDONT_EXPIRE_PASSWD || FilterPASSWORD_CANT_CHANGE || FilterPASSWORD_EXPIRED || FilterPWLastSet || FilterPASSWORD_NOT_REQURED))
                        {
                            countUPasswordExpired++;
                        }
                    }
                    else
                    {
                        // Disabled computers are counted only when both the unused-computer filter
                        // and the computer-disabled filter are on.
                        if (((bool)row["AccountDisabled"]) && FilterADUnusedComputer && FilterCompACCOUNT_DISABLED)
                        {
                            countCAccountDisabled++;
                        }
                        if (((bool)row["Outdated"]) && !((bool)row["AccountDisabled"]) && FilterADUnusedComputer)
                        {
                            countCAccountUnused++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the counts into the count labels in a fixed tile order that must match Draw's
        /// switch: tiles 1 to 6 for users, then 8 and 9 for computers. Zero shows gray, anything
        /// else the warning color.
        /// </summary>
        public void setCounter()
        {
            // The index is incremented before each block, so the first block writes tile 1 and
            // header tile 0 is never touched.
            intElementID = 0;
            //---------------------------------U Locked
            intElementID++;
            dynlblCount[intElementID].Text = countUAccountLocked.ToString();
            if (countUAccountLocked == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
            //---------------------------------U Expired
            intElementID++;
            dynlblCount[intElementID].Text = countUAccountExpired.ToString();
            if (countUAccountExpired == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
            //---------------------------------U Outdated
            intElementID++;
            dynlblCount[intElementID].Text = countUAccountUnused.ToString();
            if (countUAccountUnused == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
            //---------------------------------U PW Expired
            intElementID++;
            dynlblCount[intElementID].Text = countUPasswordExpired.ToString();
            if (countUPasswordExpired == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
            //---------------------------------U Disabled
            intElementID++;
            dynlblCount[intElementID].Text = countUAccountDisabled.ToString();
            if (countUAccountDisabled == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
            //---------------------------------U Watch Changed
            intElementID++;
            // Tile 6 shows countUAccountChanged, which getCounter leaves alone and startCheck sets
            // from the changedAttributes column.
            dynlblCount[intElementID].Text = countUAccountChanged.ToString();
            if (countUAccountChanged == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
            //---------------------------------
            intElementID++;
            //--------------------------Panel Computer
            intElementID++;
            //---------------------------------C Disabled
            dynlblCount[intElementID].Text = countCAccountDisabled.ToString();
            // The two bare increments above step past tile 6 and header tile 7, so this block
            // writes tile 8.
            if (countCAccountDisabled == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
            //---------------------------------C Outdated
            intElementID++;
            dynlblCount[intElementID].Text = countCAccountUnused.ToString();
            if (countCAccountUnused == 0)
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.LightGray;
            }
            else
            {
                dynlblCount[intElementID].BackColor = NodeBackColor.Warning;
            }
        }

        /// <summary>
        /// Context menu dispatcher keyed on the item's Name. The refresh item that Draw adds is
        /// named getADINFO.
        /// </summary>
        private void evtContext_OnClick(Object sender, EventArgs e)
        {
            ToolStripItem selectedButton = (ToolStripItem)sender;
            if (selectedButton.Name == "Reboot")
            {

            }
            else if (selectedButton.Name == "Protocol")
            {

            }
            else if (selectedButton.Name == "getADINFO")
            {
                // A menu refresh counts as manual, so startCheck does not restrict it to locked
                // users.
                StartBackgroundRefresh(true);
            }
            else if (selectedButton.Name == "Systeminfo")
            {
            }
        }

        /*
                    ///////////////////////////////////
                    // nuue Tabelle anlegen (nur die Struktur)
                    ////////////////////////////////////
                    */
        #region ActiveDirectory
        public Dictionary<string, DataRow> dictADGroups = new Dictionary<string, DataRow>();
        /// <summary>
        /// Group rows keyed by objectGUID plus mOfGUID. loadADGroups creates rows here with NewRow
        /// but stores them only in dictADGroups, without adding them to this table.
        /// </summary>
        public DataTable tblADGroups = new System.Data.DataTable();
        /// <summary>
        /// Groups of one account, rebuilt on every getMemberOf call. It is a clone made before the
        /// key was set, so it has no primary key, and dictADMemberOf prevents duplicates instead.
        /// </summary>
        public DataTable tblGroupMemberOf = new System.Data.DataTable("tblGroupMemberOf");
        /// <summary>
        /// Section marker used by checkGroupMember: "(d)" for direct and "(i)" for indirect
        /// memberships.
        /// </summary>
        private String MemberType = "";
        /// <summary>
        /// Defines seven columns for tblADGroups; every column is a string except primaryGroupID.
        /// </summary>
        public void initADGroupTable()
        {
            column = new DataColumn();

            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "objectGUID";
            column.AutoIncrement = false;
            column.Caption = "objectGUID";
            column.ReadOnly = false;
            column.Unique = false;
            tblADGroups.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "mOfGUID";
            column.AutoIncrement = false;
            column.Caption = "mOfGUID";
            column.ReadOnly = false;
            column.Unique = false;
            tblADGroups.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "distinguishedName";
            column.AutoIncrement = false;
            column.Caption = "Distinguished Name";
            column.ReadOnly = false;
            column.Unique = false;
            tblADGroups.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "displayName";
            column.AutoIncrement = false;
            column.Caption = "Display Name";
            column.ReadOnly = false;
            column.Unique = false;
            tblADGroups.Columns.Add(column);
            //-----------------------------------------------
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "objectSID";
            column.AutoIncrement = false;
            column.Caption = "objectSID";
            column.ReadOnly = false;
            column.Unique = false;
            tblADGroups.Columns.Add(column);

            // Int32 column. loadADGroups assigns the last SID segment as a string, which the
            // DataRow converts to a number when the value is set.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "primaryGroupID";
            column.AutoIncrement = false;
            column.Caption = "primaryGroupID";
            column.ReadOnly = false;
            column.Unique = false;
            tblADGroups.Columns.Add(column);

            // String column. loadADGroups stores the security-enabled flag here as the text True
            // or False.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "groupType";
            column.AutoIncrement = false;
            column.Caption = "GroupType";
            column.ReadOnly = false;
            column.Unique = false;
            tblADGroups.Columns.Add(column);

            // Cloned before the primary key is assigned, so tblGroupMemberOf gets the columns but
            // no key.
            tblGroupMemberOf = this.tblADGroups.Clone();

            // Make the ID columns the primary key.
            PrimaryKeyColumns[0] = tblADGroups.Columns["objectGUID"];
            PrimaryKeyColumns[1] = tblADGroups.Columns["mOfGUID"];
            tblADGroups.PrimaryKey = PrimaryKeyColumns;
        }

        public void ClearADTable()
        {
        }

        /// <summary>
        /// 99999 is the sentinel for "no password expiry". checkADObject computes password ages
        /// only when maxPwdAge lies strictly between 0 and 9999.
        /// </summary>
        public long maxPwdAge = 99999;
        public long primaryGroupID = 513;// Domänen Benutzer
        /// <summary>
        /// Per-object scratch values filled by checkADObject and copied into the staging row by
        /// startCheck or into an existing row by updateRow.
        /// </summary>
        public string distinguishedName = "", Name = "", PLS = "", objectCategory = "", PWInfo = "", 
            objectGUID = "", objectSID = "", sIDRuleID = "", sAMAccountName = "",
            lastLogonDC = "", badPasswordDC = "", logonHoursBinString = "", userWorkstations = "",
            memberOf = "", changedAttributesText = "", SIDStartString="";
        /// <summary>
        /// Every date field starts at sqlMinValue, so a missing attribute still yields a date that
        /// can be stored.
        /// </summary>
        public DateTime datPWDLastSet = sqlMinValue;
        public DateTime ExpireDate = sqlMinValue;
        public DateTime LastLogon = sqlMinValue;
        public DateTime LastLogonTimeStamp = sqlMinValue;
        public DateTime whenCreated = sqlMinValue;
        public DateTime whenChanged = sqlMinValue;
        /// <summary>
        /// UTC time of the previous search, used to build the incremental filter. DateTime.MinValue
        /// forces a full search.
        /// </summary>
        private DateTime datFilter = DateTime.MinValue;
        /// <summary>
        /// Unlike most per-object fields, checkADObject does not reset this at its start, and only
        /// overwrites it when the object has a non-zero bad-password time.
        /// </summary>
        public DateTime badPasswordTime = sqlMinValue;
        /// <summary>
        /// Scratch dictionaries for the watch comparison. checkADObjWatch clears
        /// sdictChangedWorkstations and sdictMemberOf before each comparison, and checkGroupMember
        /// adds to sdictMemberOf.
        /// </summary>
        public SortedDictionary<string, string> sdictChangedWorkstations = new SortedDictionary<string, string>();
        private SortedDictionary<string, string> sdictGroupD = new SortedDictionary<string, string>();
        private SortedDictionary<string, string> sdictGroupI = new SortedDictionary<string, string>();
        private SortedDictionary<string, string> sdictMemberOf = new SortedDictionary<string, string>();
        /// <summary>
        /// Highest raw lastLogon value seen per distinguished name. It accumulates across checks
        /// and is cleared only on Dispose.
        /// </summary>
        Dictionary<string, adObjENtry> lastLogons = new Dictionary<string, adObjENtry>();
        /// <summary>
        /// userAccountControl flag masks. checkADObject tests UF_ACCOUNTDISABLE and
        /// UF_DONT_EXPIRE_PASSWD with a bitwise AND.
        /// </summary>
        int UF_PASSWORD_CANT_CHANGE = 0x000040;
        int UF_DONT_EXPIRE_PASSWD = 0x00010000;
        int UF_PASSWORD_EXPIRED = 0x00800000;
        int UF_KONTOSPERRUNG = 0x000010;
        int UF_ACCOUNTDISABLE = 0x000002;
        /// <summary>
        /// Localised names of the SELF and Everyone accounts, compared next to the English literals
        /// in the ACL code so that non-English systems also match. The static SIDs they translate
        /// are initialised before any instance field, even though they are declared further down.
        /// </summary>
        string trusteeSelbst = sidSelf.Translate(typeof(NTAccount)).Value;
        string trusteeJeder = sidEveryone.Translate(typeof(NTAccount)).Value;
        /// <summary>
        /// True selects the BackgroundWorker path in StartBackgroundRefresh; false runs the check
        /// on the calling thread.
        /// </summary>
        bool blBackground = true;

        /// <summary>
        /// Loads every group under the default naming context into dictADGroups. The first load of
        /// a day is a full search; later loads on the same day fetch only groups changed or created
        /// since five minutes before the previous load.
        /// </summary>
        public void loadADGroups()
        {
            using (DirectoryEntry directoryEntry = new DirectoryEntry("LDAP://" + environmentInfo.dnsHostName + "/" + environmentInfo.defaultNamingContext))
            {
                using (DirectorySearcher searcher = new DirectorySearcher(directoryEntry))
                {
                    // Base filter. The incremental branch below wraps it in a
                    // whenChanged/whenCreated clause.
                    searcher.Filter = "(&(objectCategory=group))";
                    // A page size makes DirectorySearcher fetch results in pages, so searches are
                    // not cut off at the server's size limit.
                    searcher.PageSize = scSettings.ActiveDirectoryPageSize;
                    // Comparing short date strings detects a change of day. The cache is then
                    // cleared and the whole group list is read again.
                    if (datFilterGroup.ToShortDateString() != DateTime.Now.ToShortDateString())
                    {
                        datFilterGroup = DateTime.MinValue;
                        dictADGroups.Clear();
                    }
                    if (datFilterGroup > DateTime.MinValue)
                    {
                        // ToDmtfDateTime gives a yyyymmddHHMMSS.ffffff value with a time-zone
                        // suffix; keeping the part before the dot and adding ".0Z" turns it into
                        // an LDAP GeneralizedTime.
                        String strDate = ManagementDateTimeConverter.ToDmtfDateTime(datFilterGroup.AddMinutes(-5)); // 20091125094236.0Z
                        strDate = strDate.Substring(0, strDate.IndexOf('.')) + ".0Z";
                        searcher.Filter = "(&(|(whenChanged>=" + strDate + ")(whenCreated>=" + strDate + "))" + searcher.Filter + ")";
                    }
                    // ntSecurityDescriptor and objectCategory are requested here too, but the loop
                    // below only reads SID, GUID, group type, name and DN.
                    searcher.PropertiesToLoad.Add("whenCreated");
                    searcher.PropertiesToLoad.Add("name");
                    searcher.PropertiesToLoad.Add("objectCategory");
                    searcher.PropertiesToLoad.Add("ntSecurityDescriptor");
                    searcher.PropertiesToLoad.Add("objectGUID");
                    searcher.PropertiesToLoad.Add("objectSID");
                    searcher.PropertiesToLoad.Add("distinguishedName");
                    // The timestamp is taken before the search runs, so a group changed while the
                    // search is running is picked up again on the next load.
                    datFilterGroup = DateTime.Now.ToUniversalTime();

                    using (SearchResultCollection results = searcher.FindAll())
                    {
                        for (int i = 0; i < results.Count; i++)
                        {
                            using (System.DirectoryServices.DirectoryEntry deUser = results[i].GetDirectoryEntry())
                            {
                                // The objectSid attribute is the binary SID; SecurityIdentifier
                                // turns it into the S-1-5-... string form.
                                SecurityIdentifier sid = new SecurityIdentifier((byte[])deUser.Properties["objectSid"].Value, 0);
                                string sidUser = sid.ToString();
                                string natGUID = deUser.NativeGuid;
                                // The groupType integer is cast to the GroupType enum, and HasFlag
                                // tests the SECURITY_ENABLED bit.
                                GroupType type = (GroupType)deUser.Properties["GroupType"].Value;
                                bool secGroup = type.HasFlag(GroupType.SECURITY_ENABLED);
                                string dispName = deUser.Properties["name"].Value.ToString();
                                string distName = deUser.Properties["distinguishedName"].Value.ToString();
                                // The loop keeps the last segment of the SID, which is the
                                // relative ID. For S-1-5-21-a-b-c-1104, tmpString ends as 1104.
                                String[] enums = sidUser.Split('-');
                                string tmpString = "";
                                foreach (string groupstring in enums)
                                {
                                    tmpString = groupstring;
                                }
                                // Create new row, set strings.
                                DataRow row = tblADGroups.NewRow();
                                // mOfGUID is left empty because these rows describe the groups
                                // themselves, not a membership link.
                                row["objectGUID"] = natGUID;
                                row["mOfGUID"] = "";
                                row["distinguishedName"] = distName;
                                row["displayName"] = dispName;
                                row["objectSID"] = sidUser;
                                row["primaryGroupID"] = tmpString;
                                row["groupType"] = secGroup;

                                // An existing entry for the same DN or SID is removed first, so an
                                // updated group replaces the old row instead of making Add throw.
                                // The same row is stored under both keys, so lookups work by DN
                                // (getMember) or by SID string (checkGroupMember).
                                if (dictADGroups.ContainsKey(distName)) { dictADGroups.Remove(distName); }
                                if (dictADGroups.ContainsKey(sidUser)) { dictADGroups.Remove(sidUser); }
                                dictADGroups.Add(distName, row);
                                dictADGroups.Add(sidUser, row);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Request flags. startCheck reads blCheckADUserLocked and blCheckADUserComputer to choose
        /// the search mode and clears all three in its inner finally.
        /// </summary>
        public bool blStartFromWatchForm = true;
        public bool blCheckADUserComputer = true;
        public bool blCheckADUserLocked = true;
        public bool blCheckADUserWatch = true;
        /// <summary>
        /// Runs one full account check: loads the settings and the group cache, builds the LDAP
        /// filter, scans the results through checkADObject, optionally merges newer data from every
        /// DC, applies exceptions to the counters and merges the staged rows into tbl_ADObject.
        /// LoadSettings also enables reminder mails; UserWatchForm stages every object and skips
        /// notifications.
        /// </summary>
        public void startCheck(bool LoadSettings = true, bool UserWatchForm = false)
        {
            blMailSendRelevant = LoadSettings;
            // A call that arrives while another check is running returns without doing anything,
            // leaving blBusy set to true.
            if (!blBusy)
            {
                blBusy = true;
                try
                {
                aborted = false;
                // Without LoadSettings, the current Filter* values stay in place and datFilter is
                // reset, so this run is a full search.
                if (LoadSettings)
                {
                    //Computer
                    FilterADComputer = scSettings.WatchADComputer;
                    // With settings loaded, the operating-system sub-filters are off, so the
                    // computer filter stays the plain objectClass test.
                    FilterADWinServer = false;
                    FilterADWinClient = false;
                    FilterADNonWin = false;
                    FilterADNewClient = false;
                    FilterADUnusedComputer = scSettings.ADComputerOutdated;
                    FilterComputerUnusedDays = scSettings.ADComputerOudatedDays;
                    FilterCompACCOUNT_DISABLED = scSettings.ADComputerDisabled;

                    //User
                    FilterADUser = scSettings.WatchADUser;
                    FilterADNewUser = false;
                    FilterADUnusedUser = scSettings.ADUserOutdated;
                    FilterUserUnusedDays = scSettings.ADUserOutdatedDays;
                    FilterACCOUNT_LOCKED = scSettings.ADUserLocked;
                    FilterACCOUNT_EXPIRED = scSettings.ADUserExpired;
                    FilterAccountExpiresDays = scSettings.ADUserExpiredDays;
                    FilterPASSWORD_NOT_REQURED = scSettings.ADUserPWDNotRequired;
                    FilterPWLastSet = scSettings.ADUserPWDLastSet;
                    FilterPWLastSetDays = scSettings.ADUserPWDLastSetDays;
                    FilterPASSWORD_CANT_CHANGE = scSettings.ADUserPWDCantChange;
                    FilterDONT_EXPIRE_PASSWD = scSettings.ADUserPWDDontExpire;
                    FilterPASSWORD_EXPIRED = scSettings.ADUserPWDExpiresIn;
                    FilterPasswordExpiresDays = scSettings.ADUsersPWDExpiresDays;
                    FilterACCOUNT_DISABLED = scSettings.ADUserDisabled;
                }
                else
                {
                    datFilter = DateTime.MinValue;
                }
                // Locked-only mode is used only when it was requested and neither a manual start
                // nor a computer check is pending.
                FilterOnlyLockedOutUsers = blCheckADUserLocked;
                if (blStrartManuell || blCheckADUserComputer) { FilterOnlyLockedOutUsers = false; }
                // **************************
                // Search for ADworkstations
                // **************************
                loadADGroups();
                tblADEntryTemp.Clear();
                tblADEntryTemp.AcceptChanges();
                // Reloading the exception table picks up exceptions saved since the last run
                // before they are applied to the staged rows.
                tbl_ADEclObjectTableAdapter.Fill(dsNodeWatch.tbl_ADEclObject);

                // getPasswordPolicy sets maxPwdAge, which checkADObject needs for its password-age
                // arithmetic.
                getPasswordPolicy();

                string wql = "", sqlUser = "", sqlUserObjClassW2k3 = "";
                string sqlComp = "", sqlCompWin2k3 = "", sqlCompWinServer = "", sqlCompWinClient = "", sqlCompNonWin = "";
                //filter computer and user
                int TrueCounter = 0;
                // Bitwise | on bools gives a logical OR without short-circuiting. The result is
                // true when any user filter is enabled.
                bool FilterADAccounts = FilterACCOUNT_DISABLED
                | FilterACCOUNT_EXPIRED
                | FilterACCOUNT_LOCKED
                                                | FilterADNewUser
                                                | FilterADUnusedUser
                                                | FilterADUser
                                                | FilterDONT_EXPIRE_PASSWD
                                                | FilterPASSWORD_CANT_CHANGE
                                                | FilterPASSWORD_EXPIRED
                                                | FilterPWLastSet
                                                | FilterPASSWORD_NOT_REQURED;
                //filter computer
                bool FilterNewComputers = FilterADUnusedComputer;
                // Worked example: with computers and users both enabled and at least one account
                // filter on, TrueCounter reaches 2 and the filter becomes
                // (|(objectClass=computer)(&(objectCategory=person)(objectClass=user))). With
                // users only, it is just the user term.
                if (FilterADComputer)
                {
                    sqlComp = "(objectClass=computer)";
                    if (FilterADWinServer)
                    {
                        sqlCompWinServer = "(&(OperatingSystem=*Server*)(operatingSystem=*Windows*))";
                        TrueCounter++;
                    }
                    if (FilterADWinClient)
                    {
                        sqlCompWinClient = "(&(!operatingSystem=*Server*)(operatingSystem=*Windows*))";
                        TrueCounter++;
                    }
                    if (FilterADNonWin)
                    {
                        sqlCompNonWin = "(!operatingSystem=*Windows*)";
                        TrueCounter++;
                    }
                    // The operating-system terms are OR-ed together and AND-ed with the computer
                    // class only if at least one of them was enabled.
                    if (TrueCounter > 0)
                    {
                        sqlComp = "(&" + sqlComp + "(|" + sqlCompWinServer + sqlCompWinClient + sqlCompNonWin + "))";
                    }
                    // After the computer block the counter is reset to 1, so the operating-system
                    // terms count only toward the inner OR, not toward the outer one.
                    TrueCounter = 1;
                }
                //filter user
                if (FilterADUser)
                {
                    if (FilterADAccounts)
                    {
                        sqlUser = "(&(objectCategory=person)(objectClass=user))";
                        TrueCounter++;
                    }

                }
                // Two or more top-level terms need an outer OR; a single term is used as it is.
                if (TrueCounter > 1)
                {
                    wql = "(|" + sqlComp + sqlCompWin2k3 + sqlUserObjClassW2k3 + sqlUser + ")";
                }
                else
                {
                    wql = sqlComp + sqlCompWin2k3 + sqlUserObjClassW2k3 + sqlUser;
                }

                // A blank start DN falls back to the domain root. The value is written into
                // scSettings, so later reads in this run and the all-DC pass use it too.
                if (scSettings.ADStartDN.Trim() == "" || scSettings.ADStartDN == string.Empty)//Domäne
                {
                    scSettings.ADStartDN = environmentInfo.defaultNamingContext;
                }

                // The main search is bound to the server in environmentInfo.dnsHostName. Logon
                // data from other DCs is merged only in the all-DC pass below.
                using (DirectoryEntry directoryEntry = new DirectoryEntry("LDAP://" + environmentInfo.dnsHostName + "/" + scSettings.ADStartDN))
                {
                    using (DirectorySearcher searcher = new DirectorySearcher(directoryEntry))
                    {
                        searcher.PageSize = scSettings.ActiveDirectoryPageSize;
                        // With no term selected, both object kinds are searched, and both flags
                        // are forced on so the loop below does not skip the results.
                        if (wql == "")
                        {
                            wql = "(|(&(objectCategory=person)(objectClass=user))(objectClass=computer))";
                            FilterADComputer = true;
                            FilterADUser = true;
                        }

                        // The first search of a day is a full search. It clears tbl_ADObject and
                        // cancels locked-only mode; later searches that day are incremental.
                        if (datFilter.ToShortDateString() != DateTime.Now.ToShortDateString())
                        {
                            datFilter = DateTime.MinValue;
                            FilterOnlyLockedOutUsers = false;
                            dsNodeWatch.tbl_ADObject.Clear();
                        }
                        // Incremental mode keeps only objects created or changed since five
                        // minutes before the previous search, so objects changed near that moment
                        // are read twice instead of missed.
                        if (datFilter > DateTime.MinValue)
                        {
                            String strDate = ManagementDateTimeConverter.ToDmtfDateTime(datFilter.AddMinutes(-5)); // 20091125094236.0Z
                            strDate = strDate.Substring(0, strDate.IndexOf('.')) + ".0Z";
                            wql = "(&(|(whenChanged>=" + strDate + ")(whenCreated>=" + strDate + "))" + wql + ")";
                        }
                        // Locked-only mode replaces the whole filter, including any incremental
                        // clause, with a lockoutTime test on user objects, and turns computer
                        // handling off.
                        if (FilterOnlyLockedOutUsers)
                        {
                            wql = "(&(&(&(objectCategory=Person)(objectClass=User)(lockoutTime>=1))))";
                            FilterADComputer = false;
                            FilterADUser = true;
                        }
                        // Upper bound of now plus seven days on whenChanged, AND-ed onto the
                        // filter. It drops objects whose change time lies more than a week in the
                        // future.
                        string strDate2 = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now.AddDays(7)); // 20091125094236.0Z
                        strDate2 = strDate2.Substring(0, strDate2.IndexOf('.')) + ".0Z";
                        wql = "(&" + wql + "(whenChanged<=" + strDate2 + "))";   // no space before the value: a GeneralizedTime has none (RFC 4517), and Samba matches nothing with it
                        searcher.Filter = wql;
                        // checkADObject reads its attributes from the DirectoryEntry bound for
                        // each result, which loads its own property cache. So it can also read
                        // attributes not listed here, such as lastLogonTimeStamp, logonHours or
                        // mail.
                        searcher.PropertiesToLoad.Add("distinguishedName");
                        searcher.PropertiesToLoad.Add("whenCreated");
                        searcher.PropertiesToLoad.Add("whenChanged");
                        searcher.PropertiesToLoad.Add("description");
                        searcher.PropertiesToLoad.Add("lastLogon");
                        searcher.PropertiesToLoad.Add("logonCount");
                        searcher.PropertiesToLoad.Add("operatingSystem");
                        searcher.PropertiesToLoad.Add("name");
                        searcher.PropertiesToLoad.Add("userAccountControl");
                        searcher.PropertiesToLoad.Add("pwdLastSet");
                        searcher.PropertiesToLoad.Add("objectCategory");
                        searcher.PropertiesToLoad.Add("ntSecurityDescriptor");
                        searcher.PropertiesToLoad.Add("badPasswordTime");
                        searcher.PropertiesToLoad.Add("badPwdCount");
                        searcher.PropertiesToLoad.Add("accountExpires");
                        searcher.PropertiesToLoad.Add("lockoutTime");
                        searcher.PropertiesToLoad.Add("objectGUID");
                        searcher.PropertiesToLoad.Add("objectSID");
                        searcher.PropertiesToLoad.Add("sAMAccountName");
                        searcher.PropertiesToLoad.Add("primaryGroupID");
                        searcher.PropertiesToLoad.Add("userWorkstations");

                        // All tile counters start from zero. checkADObject raises them during the
                        // scan, and later steps correct them.
                        countUAccountExpired = 0;
                        countUAccountLocked = 0;
                        countUAccountDisabled = 0;
                        countUAccountUnused = 0;
                        countUPasswordExpired = 0;
                        countUAccountChanged = 0;
                        countCAccountDisabled = 0;
                        countCAccountUnused = 0;
                        // datFilter is taken before FindAll, so the next incremental search starts
                        // from the beginning of this one.
                        datFilter = DateTime.Now.ToUniversalTime();
                        // Records whether any password reminder was sent in this run, so the send
                        // date is saved once after the loop.
                        bool reminderSent = false;
                        using (SearchResultCollection results = searcher.FindAll())
                        {
                            // Demo budgets for computers and for other objects, both starting from
                            // the same setting. Each is decremented per object of its kind; an
                            // object is processed while its budget is still zero or more, and the
                            // scan stops when both are exactly zero.
                            int DemoCheckUser = scSettings.ActiveDirectorySearcherPageSizeTest;
                            int DemoCheckDc = scSettings.ActiveDirectorySearcherPageSizeTest;
                            string strObjekttyp = "";
                            for (int i = 0; i < results.Count; i++)
                            {
                                using (System.DirectoryServices.DirectoryEntry deUser = results[i].GetDirectoryEntry())
                                {
                                    if (deUser != null)
                                    {
                                        if ((FilterADComputer || FilterADUser))
                                        {
                                            if (NodeWatchLicence.Demomode)
                                            {
                                                strObjekttyp = deUser.Properties["objectCategory"].Value.ToString();
                                                // Strips the leading "CN=" and everything from the
                                                // first comma, so CN=Computer,CN=Schema,... becomes
                                                // Computer. This needs objectCategory to contain a
                                                // comma.
                                                strObjekttyp = strObjekttyp.Substring(3, strObjekttyp.IndexOf(",") - 3);
                                                if (DemoCheckUser == 0 & DemoCheckDc == 0) { break; }
                                                if (strObjekttyp.ToUpper() == "COMPUTER") { DemoCheckDc--; } else { DemoCheckUser--; }
                                            }
                                            // & and | here are non-short-circuit bool operators.
                                            // Licensed non-demo use processes every object; demo
                                            // use processes an object only while its kind's budget
                                            // is not negative.
                                            if (NodeWatchLicence.Demomode == false & NodeWatchLicence.LicenseState
                                                                || (NodeWatchLicence.Demomode & strObjekttyp.ToUpper() == "COMPUTER" & DemoCheckDc >= 0)
                                                                || (NodeWatchLicence.Demomode & strObjekttyp.ToUpper() != "COMPUTER" & DemoCheckUser >= 0))
                                            {
                                                // checkADObject fills the per-object fields that are
                                                // copied into the staging row below. It has to run
                                                // before any of them is read.
                                                checkADObject(deUser);
                                                // The watch form requests every object; otherwise
                                                // blFound decides.
                                                if (blFound || UserWatchForm)
                                                {
                                                    // The staging row takes the checkADObject results
                                                    // field by field. rememberDate starts at sqlMinValue
                                                    // and is replaced below only if an exception entry
                                                    // exists.
                                                    DataRow rn = tblADEntryTemp.NewRow();
                                                    rn["DN"] = distinguishedName;
                                                    rn["sAMAccountName"] = sAMAccountName;
                                                    rn["whenCreated"] = whenCreated;
                                                    rn["whenChanged"] = whenChanged;
                                                    rn["Category"] = objectCategory;
                                                    rn["DisplayName"] = Name;
                                                    rn["maxPWAge"] = (int)maxPwdAge;
                                                    rn["pwLastSet"] = datPWDLastSet;
                                                    rn["PWNotRequired"] = blPASSWORD_NOT_REQURED;
                                                    rn["AccountLocked"] = blACCOUNT_LOCKED;
                                                    rn["AccountDisabled"] = blACCOUNT_DISABLED;
                                                    rn["PWDontExpire"] = blDONT_EXPIRE_PASSWD;
                                                    rn["CantChangePW"] = blPASSWORD_CANT_CHANGE;
                                                    rn["PWExpired"] = blPASSWORD_EXPIRED;
                                                    rn["AccountExpired"] = blACCOUNT_EXPIRED;
                                                    rn["ExpireDate"] = ExpireDate;
                                                    rn["DaysToExpiration"] = intAccountExpireDays;
                                                    rn["PWAge"] = intPWLastSetDays;
                                                    rn["Outdated"] = blOUTDATED;
                                                    rn["LastLogon"] = LastLogon;
                                                    rn["logonCount"] = logonCount;
                                                    rn["lastLogonDC"] = lastLogonDC;
                                                    rn["badPasswordTime"] = badPasswordTime;
                                                    rn["badPwdCount"] = badPwdCount;
                                                    rn["badLogonDC"] = badPasswordDC;

                                                    rn["LastLogonDays"] = intUserUnusedDays;
                                                    rn["objectGUID"] = objectGUID;
                                                    rn["objectSID"] = objectSID;
                                                    rn["ChangeState"] = "";
                                                    rn["primaryGroupID"] = primaryGroupID;
                                                    rn["logonHours"] = logonHours;
                                                    rn["logonHoursBinstring"] = logonHoursBinString;
                                                    rn["userWorkstations"] = userWorkstations.ToUpper();
                                                    // toCheck is true when the account is unused,
                                                    // locked, expired, outdated or disabled.
                                                    rn["toCheck"] = ((blADUnusedUser) | (blACCOUNT_LOCKED) | (blACCOUNT_EXPIRED) | (blOUTDATED) | (blACCOUNT_DISABLED));
                                                    rn["rememberDate"] = sqlMinValue;
                                                    rn["memberOf"] = memberOf;
                                                    rn["objectMonitoring"] = blHasChanged;
                                                    rn["changedAttributes"] = changedAttributes;
                                                    rn["watched"] = blWatched;
                                                    rn["passwordAlert"] = blPasswordAlert;
                                                    // This increment is overwritten after the merge,
                                                    // when countUAccountChanged is recomputed from the
                                                    // changedAttributes column.
                                                    if (blHasChanged)
                                                    {
                                                        this.countUAccountChanged++;
                                                    }
                                                    // An exception entry supplies the review dates. It
                                                    // suppresses notifications only while DontWatch is
                                                    // set and NextAudit is still in the future; an
                                                    // expired exception marks the row as not remembered.
                                                    DataRow r = dsNodeWatch.tbl_ADEclObject.FindByobjectGUID(rn["objectGUID"].ToString());
                                                    bool ignore = false;
                                                    if (r != null)
                                                    {
                                                        rn["rememberDate"] = r["NextAudit"];
                                                        rn["checkedFrom"] = r["ValidatedFrom"];
                                                        rn["checkDate"] = r["AuditDate"];
                                                        // Both values are converted through strings, so
                                                        // DontWatch must read as True/False and NextAudit
                                                        // must parse as a date.
                                                        if (bool.Parse(r["DontWatch"].ToString()) && DateTime.Now < DateTime.Parse(r["NextAudit"].ToString()))
                                                        {
                                                            rn["remember"] = true;
                                                            ignore = true;
                                                        }
                                                        else
                                                        {
                                                            rn["remember"] = false;
                                                            ignore = false;
                                                        }
                                                    }
                                                    // AcceptChanges marks the staged row unchanged
                                                    // before the merge loop edits it again.
                                                    tblADEntryTemp.Rows.Add(rn);
                                                    tblADEntryTemp.AcceptChanges();
                                                    r = null;

                                                    // Notifications are handled only in the normal run
                                                    // (not for the watch form), when started from the
                                                    // watch form and with notifications enabled in
                                                    // settings.
                                                    if (UserWatchForm == false)
                                                    {
                                                        if (blStartFromWatchForm)
                                                        {
                                                            if (scSettings.NotificationActive)
                                                            {
                                                                // A lock or a change always alerts. An expiry alerts
                                                                // unless an active exception says to ignore it, and
                                                                // disabled accounts raise no lock or expiry alert.
                                                                if ((blACCOUNT_LOCKED && !blACCOUNT_DISABLED) || (blACCOUNT_EXPIRED && !blACCOUNT_DISABLED && !ignore) || blHasChanged)
                                                                {
                                                                    string StrMailAction = "";
                                                                    if (blACCOUNT_LOCKED)
                                                                    {
                                                                        StrMailAction = "Benutzerkonto " + deUser.Properties["sAMAccountName"].Value.ToString() + " (" + deUser.Name + ") wurde gesperrt!";
                                                                    }
                                                                    else if (blACCOUNT_EXPIRED)
                                                                    {
                                                                        StrMailAction = "Benutzerkonto " + deUser.Properties["sAMAccountName"].Value.ToString() + " (" + deUser.Name + ") mit Ablaufdatum " + ExpireDate.ToShortDateString();
                                                                    }
                                                                    // The change message is assigned last, so it
                                                                    // replaces a lock or expiry message. For example, a
                                                                    // watched account that is both locked and changed
                                                                    // reports the change.
                                                                    if (blHasChanged)
                                                                    {
                                                                        StrMailAction = "Am überwachten Benutzerkonto " + deUser.Properties["sAMAccountName"].Value.ToString() + " (" + deUser.Name + ") wurden Änderungen vorgenommen!";
                                                                    }
                                                                    // Mail actions are queued or withdrawn per
                                                                    // objectGUID, so an account that no longer meets the
                                                                    // conditions has its pending action removed.
                                                                    if (scSettings.ADAllowMailCommand)
                                                                    {
                                                                        emailActions.AddUserAction(objectGUID, deUser, StrMailAction, changedAttributesText);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (scSettings.ADAllowMailCommand)
                                                                    {
                                                                        emailActions.RemoveUserAction(objectGUID);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Password reminders go only to enabled, non-expired
                                                // user accounts, and only in a run that loaded
                                                // settings.
                                                if (blMailSendRelevant && blADUser && !blACCOUNT_DISABLED && !blACCOUNT_EXPIRED)
                                                {
                                                    // intPasswordExpiresDays >= 0 leaves out passwords
                                                    // that have already expired. Accounts with
                                                    // non-expiring passwords are excluded by the flag,
                                                    // even though their day count was set to 0.
                                                    if (!blDONT_EXPIRE_PASSWD && intPasswordExpiresDays >= 0 && scSettings.NotificationActive && scSettings.SMTPTestOK && scSettings.UserMessagePasswordExpires)//Kennwort läuft ab
                                                    {
                                                        // The account needs a mail value, and the days left
                                                        // must be within the configured reminder window.
                                                        // Example: a window of 7 with 5 days left sends; 9
                                                        // days left does not.
                                                        if (((deUser.Properties["mail"].Value ?? "").ToString() != "") && (((scSettings.UserMessagePasswordExpiresDays >= intPasswordExpiresDays))))
                                                        {
                                                            // The last send time is stored as a file time.
                                                            // Comparing dates limits reminders to one run per
                                                            // calendar day, but within that run every qualifying
                                                            // user is mailed.
                                                            if (DateTime.FromFileTime(scSettings.UserMessageLastSendt).Date < DateTime.Today.Date)
                                                            {
                                                                reminderSent = true;
                                                                string bodyhtml = "";
                                                                string Bodysubject = "";
                                                                string pw = "";
                                                                // If decryption fails, pw stays empty and the mail
                                                                // is still attempted.
                                                                try
                                                                {
                                                                    pw = clEncryption.DecryptString(scSettings.SMTPPasswort.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
                                                                }
                                                                catch { }
                                                                // Day counts 0 and 1 get the today and tomorrow
                                                                // wording; any other count is written into the text,
                                                                // for example "in 5 Tagen".
                                                                if (intPasswordExpiresDays == 0)//heute
                                                                {
                                                                    Bodysubject = "Ihr Kennwort läuft heute ab";
                                                                    bodyhtml = "Das Kennwort für Benutzer <b>" + sAMAccountName + "</b> läuft heute ab." + "<br>" + "<br>";
                                                                }
                                                                else if (intPasswordExpiresDays == 1)//Morgen
                                                                {
                                                                    Bodysubject = "Ihr Kennwort läuft morgen ab";
                                                                    bodyhtml = "Das Kennwort für Benutzer <b>" + sAMAccountName + "</b> läuft morgen ab." + "<br>" + "<br>";
                                                                }
                                                                else
                                                                {
                                                                    Bodysubject = "Ihr Kennwort läuft in " + intPasswordExpiresDays + " Tagen ab";
                                                                    bodyhtml = "Das Kennwort für Benutzer <b>" + sAMAccountName + "</b> läuft in " + intPasswordExpiresDays + " Tagen ab." + "<br>" + "<br>";
                                                                }
                                                                // The deadline is pwdLastSet plus maxPwdAge days,
                                                                // the same basis checkADObject uses for the days
                                                                // left.
                                                                bodyhtml = bodyhtml + "Bitte ändern Sie Ihr Kennwort bis spätestens " + datPWDLastSet.AddDays((int)maxPwdAge).ToShortDateString() + "  " + datPWDLastSet.AddDays((int)maxPwdAge).ToShortTimeString() + " Uhr.";

                                                                bodyhtml = "<!DOCTYPE html> <html> <head> </head> <body>" + bodyhtml + "</body></html>";
                                                                // Several addresses in the mail attribute, separated
                                                                // by semicolons, become separate recipients.
                                                                SendMail notimail = new SendMail
                                                                {
                                                                    Absender = scSettings.SMTPMailFrom.ToString(),
                                                                    Empfänger = (from rText in (deUser.Properties["mail"].Value ?? "").ToString().Split(';') select rText).ToList<string>(),
                                                                    Betreff = Bodysubject,
                                                                    Nachricht = bodyhtml,
                                                                    Servername = scSettings.SMTPServer.ToString(),
                                                                    Port = scSettings.SMTPPort.ToString(),
                                                                    Username = scSettings.SMTPBenutzername.ToString(),
                                                                    Passwort = pw,
                                                                    SSL = scSettings.SMTPSSL,
                                                                    UseDefaultCredentials = scSettings.SMTPDefaultCredentials
                                                                };
                                                                // Send failures are swallowed, so a failed reminder
                                                                // does not stop the scan. The message object is
                                                                // disposed either way.
                                                                try { notimail.Send(); } catch (Exception) { } finally { notimail.Dispose(); notimail = null; }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The send date is saved only after the scan, so no further run that day
                        // sends reminders.
                        if (reminderSent)
                        {
                            scSettings.UserMessageLastSendt = DateTime.Today.ToFileTime();
                            scSettings.Save();
                        }
                    }
                    // Second pass: the same filter is run on each domain controller, and its
                    // lastLogon and bad-password data are merged into the staged rows wherever
                    // they are newer.
                    if (checkAllDCs == Abrufgenauigkeit.AlleDCs)
                    {
                        // Each server gets up to three ping attempts, and only a server that
                        // answers is searched.
                        var tDomainController = ADDomainController.getAll();
                        foreach (string server in tDomainController)
                        {
                            myPing mp = new myPing();
                            mp.ping(server, true);
                            if (!mp.Pingstatus) { mp.ping(server, true); }
                            if (!mp.Pingstatus) { mp.ping(server, true); }
                            // == binds tighter than &, so a server is searched only if it answered
                            // and its name does not occur inside environmentInfo.dnsHostName, the
                            // server the main search used.
                            if (mp.Pingstatus & environmentInfo.dnsHostName.ToUpper().IndexOf(server.ToUpper()) == -1)//Nur wenn der Ping zurückkommt und die Domäne nicht subdomänen enthät
                            {
                                // This searcher sets no page size, unlike the main search.
                                using (DirectorySearcher searcher = new DirectorySearcher(new DirectoryEntry("LDAP://" + server + "/" + scSettings.ADStartDN)))
                                {
                                    searcher.Filter = wql;
                                    searcher.PropertiesToLoad.Add("lastLogon");
                                    searcher.PropertiesToLoad.Add("logonCount");
                                    searcher.PropertiesToLoad.Add("objectCategory");
                                    searcher.PropertiesToLoad.Add("badPasswordTime");
                                    searcher.PropertiesToLoad.Add("badPwdCount");
                                    searcher.PropertiesToLoad.Add("objectGUID");
                                    searcher.PropertiesToLoad.Add("objectSID");
                                    searcher.PropertiesToLoad.Add("name");
                                    try
                                    {
                                        using (SearchResultCollection results = searcher.FindAll())
                                        {
                                            for (int i = 0; i < results.Count; i++)
                                            {
                                                using (System.DirectoryServices.DirectoryEntry deUser = results[i].GetDirectoryEntry())
                                                {
                                                    // Rows.Find works on the staging table because Clone
                                                    // copied tbl_ADObject's key. Objects that were not
                                                    // staged in the main scan are ignored.
                                                    DataRow r = tblADEntryTemp.Rows.Find(deUser.NativeGuid);
                                                    if (r != null)
                                                    {
                                                        LastLogon = (DateTime)r["lastLogon"];
                                                        long lLastLogon = 0;
                                                        if (deUser.Properties["lastLogon"].Value != null)
                                                        {
                                                            IADsLargeInteger li_LastLogon = (ActiveDs.IADsLargeInteger)deUser.Properties["lastLogon"].Value;//Letzte Anmeldung
                                                            // LowPart is cast to uint so a negative low word is
                                                            // not sign-extended. Example: HighPart 1 and LowPart
                                                            // -1 combine to 0x1FFFFFFFF.
                                                            lLastLogon = (uint)li_LastLogon.LowPart + ((long)li_LastLogon.HighPart << 32);
                                                            // Only a logon newer than the staged one changes the
                                                            // row; older or equal values from this DC are
                                                            // ignored.
                                                            if (LastLogon < DateTime.FromFileTime(lLastLogon))
                                                            {
                                                                // If the row was counted as outdated, that count is
                                                                // taken back before the unused days are recomputed
                                                                // from the newer logon, and it is added again only
                                                                // if the object is still over the limit.
                                                                blOUTDATED = (bool)r["Outdated"];
                                                                if (blOUTDATED)
                                                                {
                                                                    if (objectCategory.ToUpper() == "COMPUTER")
                                                                    {
                                                                        blADUnusedComputer = false;
                                                                        if (!((bool)r["AccountDisabled"])) { countCAccountUnused--; }
                                                                        blOUTDATED = false;
                                                                    }
                                                                    else
                                                                    {
                                                                        blADUnusedUser = false;
                                                                        if (!((bool)r["AccountDisabled"])) { countUAccountUnused--; }
                                                                        blOUTDATED = false;
                                                                    }
                                                                }
                                                                r["lastLogon"] = DateTime.FromFileTime(lLastLogon);
                                                                lastLogonDC = server.Split(new char[] { '.' })[0];
                                                                r["lastLogonDC"] = lastLogonDC;
                                                                // Example: a newer logon 10 days ago against a
                                                                // 180-day user limit clears Outdated, and the unused
                                                                // count drops by one.
                                                                this.intUserUnusedDays = (int)(DateTime.Now - DateTime.FromFileTime(lLastLogon)).TotalDays;
                                                                if (objectCategory.ToUpper() == "COMPUTER")
                                                                {
                                                                    if (intUserUnusedDays > FilterComputerUnusedDays)
                                                                    {
                                                                        blADUnusedComputer = true;
                                                                        if (!((bool)r["AccountDisabled"])) { countCAccountUnused++; }
                                                                        blOUTDATED = true;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (intUserUnusedDays > FilterUserUnusedDays)
                                                                    {
                                                                        blADUnusedUser = true;
                                                                        if (!((bool)r["AccountDisabled"])) { countUAccountUnused++; }
                                                                        blOUTDATED = true;
                                                                    }
                                                                }
                                                                // The cast needs logonCount to be present on this
                                                                // DC's entry.
                                                                logonCount = (int)deUser.Properties["logonCount"].Value;
                                                                r["logonCount"] = logonCount;
                                                                r["Outdated"] = blOUTDATED;
                                                                r["LastLogonDays"] = intUserUnusedDays;
                                                            }
                                                        }
                                                        // Bad-password data is replaced only by a newer
                                                        // time, and the DC's short name is recorded with it.
                                                        if (deUser.Properties["badPasswordTime"].Value != null)
                                                        {
                                                            long lbadPasswordTime = 0;
                                                            IADsLargeInteger lrbadPasswordTime = (ActiveDs.IADsLargeInteger)deUser.Properties["badPasswordTime"].Value;
                                                            lbadPasswordTime = lrbadPasswordTime == null ? 0 : (uint)lrbadPasswordTime.LowPart + ((long)lrbadPasswordTime.HighPart << 32);
                                                            if (badPasswordTime < DateTime.FromFileTime(lbadPasswordTime))
                                                            {
                                                                if (deUser.Properties["badPwdCount"].Value != null) { badPwdCount = (int)deUser.Properties["badPwdCount"].Value; }
                                                                badPasswordTime = DateTime.FromFileTime(lbadPasswordTime);
                                                                badPasswordDC = server.Split(new char[] { '.' })[0];
                                                                r["badPasswordTime"] = badPasswordTime;
                                                                r["badPwdCount"] = badPwdCount;
                                                                r["badLogonDC"] = badPasswordDC;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failed search shows a message and the loop continues
                                        // with the next server.
                                        MessageBox.Show(environmentInfo.dnsHostName.ToUpper() + "\nVerbindungsabbruch\n" + e.Message + "\n");
                                    }
                                }
                            }
                            mp.Dispose();
                        }
                    }
                }
                // Merge loop. It corrects the counters for active exceptions, clamps dates to
                // sqlMinValue, stamps the time the object was found and either updates or imports
                // the row in tbl_ADObject.
                DateTime dtNow = DateTime.Now;
                foreach (NodeWatchDataSet.tbl_ADObjectRow r in tblADEntryTemp.Rows)
                {
                    // Rows with a reminder date still in the future are taken back out of the
                    // counters they raised. Lock counts are not adjusted, matching getCounter,
                    // which always counts locked persons. Example: an enabled expired user with a
                    // reminder next week lowers countUAccountExpired by one.
                    if (DateTime.Parse(r["rememberDate"].ToString()) >= DateTime.Now)
                    {
                        if (r["Category"].ToString().TrimEnd() == "Person")
                        {
                            if (((bool)r["AccountExpired"])) { if (!((bool)r["AccountDisabled"])) this.countUAccountExpired--; }
                            if (((bool)r["AccountDisabled"])) { this.countUAccountDisabled--; }
                            if (((bool)r["Outdated"])) { if (!((bool)r["AccountDisabled"])) { this.countUAccountUnused--; } }
                            if (((bool)r["PWExpired"])) { if (!((bool)r["AccountDisabled"])) { this.countUPasswordExpired--; } }
                        }
                        else
                        {
                            if (((bool)r["AccountDisabled"])) { this.countCAccountDisabled--; }
                            if (((bool)r["Outdated"])) { if (!((bool)r["AccountDisabled"])) this.countCAccountUnused--; }
                        }
                    }
                    // Dates before sqlMinValue, such as file time 0 read as the year 1601, are
                    // raised to sqlMinValue.
                    if ((DateTime)r["lastLogon"] < sqlMinValue) { r["lastLogon"] = sqlMinValue; }
                    if ((DateTime)r["badPasswordTime"] < sqlMinValue) { r["badPasswordTime"] = sqlMinValue; }
                    if ((DateTime)r["whenCreated"] < sqlMinValue) { r["whenCreated"] = sqlMinValue; }
                    if ((DateTime)r["whenChanged"] < sqlMinValue) { r["whenChanged"] = sqlMinValue; }
                    if ((DateTime)r["pwLastSet"] < sqlMinValue) { r["pwLastSet"] = sqlMinValue; }
                    if ((DateTime)r["ExpireDate"] < sqlMinValue) { r["ExpireDate"] = sqlMinValue; }
                    // All rows in this merge share one timestamp and are marked as present in
                    // Active Directory.
                    r["objectLastFound"] = dtNow;
                    r["objectExistsInAD"] = true;
                    // Existing rows are matched by objectGUID and updated; unknown objects are
                    // imported as new rows.
                    NodeWatchDataSet.tbl_ADObjectRow r2 = dsNodeWatch.tbl_ADObject.FindByobjectGUID(r["objectGUID"].ToString());
                    if (r2 != null)
                    {
                        // Values are copied by column index. This lines up because tblADEntryTemp
                        // was cloned from tbl_ADObject, so both tables have the same column order.
                        int eID = dsNodeWatch.tbl_ADObject.Rows.IndexOf(r2);
                        for (int elementID = 0; elementID < dsNodeWatch.tbl_ADObject.Columns.Count; elementID++)
                        {
                            if ((dsNodeWatch.tbl_ADObject.Columns[0].ColumnName != "checkDate"
                                && dsNodeWatch.tbl_ADObject.Columns[0].ColumnName != "objectExistsInAD"
                                && dsNodeWatch.tbl_ADObject.Columns[0].ColumnName != "objectMonitoring"
                                && dsNodeWatch.tbl_ADObject.Columns[0].ColumnName != "toCheck"
                                && dsNodeWatch.tbl_ADObject.Columns[0].ColumnName != "rememberDate"
                                && dsNodeWatch.tbl_ADObject.Columns[0].ColumnName != "checkedFrom"))
                            {
                                dsNodeWatch.tbl_ADObject.Rows[eID][elementID] = r[elementID];
                            }
                        }
                    }
                    else
                    {
                        dsNodeWatch.tbl_ADObject.ImportRow(r);
                    }
                }
                // The staging rows are no longer needed once merged; the next run starts from an
                // empty staging table.
                tblADEntryTemp.Clear();
                // The changed count is recomputed from every row with a non-zero
                // changedAttributes, replacing the increments made during the scan.
                DataRow[] foundRows = dsNodeWatch.tbl_ADObject.Select("changedAttributes>0");
                countUAccountChanged = foundRows.Length;
                foundRows = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                try
                {
                    tblADEntryBindingSource.EndEdit();
                    // Setting EnforceConstraints back to true re-checks every constraint in the
                    // DataSet and throws if any row breaks one, which sends control to the catch
                    // below.
                    dsNodeWatch.EnforceConstraints = false;
                    dsNodeWatch.EnforceConstraints = true;
                }
                catch (Exception e)
                {
                    // On failure, the next incremental search starts one hour back, so the objects
                    // are read again.
                    datFilter = DateTime.UtcNow.AddHours(-1);
                    if (scSettings.AppErrorLog)
                    {
                        string sSource = scSettings.ErrorSource;
                        string sProtocol = scSettings.ErrorProtocol;
                        // The event source is created on first use. Creating it requires the
                        // rights to write the event log registration.
                        if (!EventLog.SourceExists(sSource))
                        {
                            EventLog.CreateEventSource(sSource, sProtocol);
                        }
                        EventLog.WriteEntry(sSource, "ActiveDirectory - startCheck()\n" + e.Message, EventLogEntryType.FailureAudit, (int)1000, (short)3);
                    }
                    MessageBox.Show("Fehler beim speichern - SaveItem_Click\n" + e.Message + "\n");
                }
                finally
                {
                    // The one-shot request flags are cleared even on failure; the finally below
                    // releases the busy flag, so the next refresh can start.
                    if (blCheckADUserComputer)
                    {
                        blCheckADUserComputer = false;
                    }
                    if (blCheckADUserLocked)
                    {
                        blCheckADUserLocked = false;
                    }
                    if (blCheckADUserWatch)
                    {
                        blCheckADUserWatch = false;
                    }
                }
                }
                finally
                {
                    // Outer finally, so blBusy is released even when an exception escapes the
                    // check.
                    blBusy = false;
                }
            }
        }
        /// <summary>
        /// Late-bound version of the high/low combination, for a COM large-integer object that is
        /// not typed as IADsLargeInteger.
        /// </summary>
        internal long ConvertLargeIntegerToInt64(object largeInteger)
        {
            int high = (int)largeInteger.GetType().InvokeMember("HighPart", System.Reflection.BindingFlags.GetProperty, null, largeInteger, null);
            int low = (int)largeInteger.GetType().InvokeMember("LowPart", System.Reflection.BindingFlags.GetProperty, null, largeInteger, null);
            // The low word goes through uint so it adds as an unsigned 32-bit value.
            return ((long)high << 32) + (uint)low;
        }
        //bypasses Int64 data type.  This works on 2 int32 fields, ex. IADsLargeInteger
        internal long ConvertLargeIntegerToLong(ActiveDs.IADsLargeInteger largeInteger)
        {
            // Example: HighPart 0 and LowPart -1 give 4294967295, not -1, because the low word is
            // treated as unsigned.
            return ((long)largeInteger.HighPart << 32) + (uint)largeInteger.LowPart;
        }

        /// <summary>
        /// Reads the domain password and lockout policy. WinNT-provider values are read first, as a
        /// fallback, and are then replaced by the domain object's LDAP attributes wherever those
        /// reads succeed. Any failure leaves the fields at what was read so far.
        /// </summary>
        public void getPasswordPolicy()
        {
            // RootDSE names the default naming context of the domain the process runs in; the
            // policy attributes are read from that domain object.
            using (DirectoryEntry childItemsDe = new DirectoryEntry("LDAP://RootDSE"))
            {
                string DomainPath = (String)childItemsDe.Properties["defaultNamingContext"].Value;
                using (DirectoryEntry entry = new System.DirectoryServices.DirectoryEntry("LDAP://" + DomainPath))
                {
                    // Read outside the try blocks. A missing value only fails later, inside the
                    // inner try, where the catch sets maxPwdAge to 99999.
                    IADsLargeInteger maxPwdAgeValue = (IADsLargeInteger)entry.Properties["maxPwdAge"].Value;
                    try
                    {
                        long Value2;
                        try
                        {
                            using (DirectoryEntry de = new DirectoryEntry("WinNT://" + Environment.UserDomainName + "/" + Environment.UserName))
                            {

                                // The WinNT values are in seconds. Example: 3628800 seconds / 60 /
                                // 60 / 24 = 42 days.
                                maxPwdAge = (int)de.Properties["MaxPasswordAge"].Value / 60 / 60 / 24;
                                minPwdAge = (int)de.Properties["MinPasswordAge"].Value / 60 / 60 / 24;
                                lockoutThreshold = (int)de.Properties["MaxBadPasswordsAllowed"].Value;
                                // Seconds divided by 60 give minutes.
                                lockoutDuration = (int)de.Properties["AutoUnlockInterval"].Value / 60;
                                lockOutObservationWindow = (int)de.Properties["LockoutObservationInterval"].Value / 30;
                                pwdHistoryLength = (int)de.Properties["PasswordHistoryLength"].Value;
                                minPwdLength = (int)de.Properties["MinPasswordLength"].Value;
                            }
                        }
                        catch { }
                        // The LDAP values override the WinNT ones. If anything in this block
                        // throws, the catch sets maxPwdAge to 99999, which means no expiry.
                        try
                        {
                            lockoutThreshold = (int)(entry.Properties["lockoutThreshold"].Value ?? 0);
                            pwdHistoryLength = (int)(entry.Properties["pwdHistoryLength"].Value ?? 0);
                            pwdProperties = (int)(entry.Properties["pwdProperties"].Value ?? 0);
                            // Without a null fallback, a missing minPwdLength throws and ends this
                            // block before maxPwdAge is read.
                            minPwdLength = (int)entry.Properties["minPwdLength"].Value;
                            // maxPwdAge is stored as a negative interval in 100-nanosecond ticks,
                            // and its low word is combined as unsigned.
                            maxPwdAge = (((long)maxPwdAgeValue.HighPart) << 32) + (long)(ulong)(uint)maxPwdAgeValue.LowPart;
                            // Dividing by minus the ticks per day gives whole days. Example:
                            // -36288000000000 / -864000000000 = 42.
                            maxPwdAge = maxPwdAge / -864000000000;
                        }
                        catch
                        {
                            maxPwdAge = 99999; //jueltig bis in die Unendlichkeit... der Tag wird kommen an dem z.B. für den Test ein anderwert verwendet werden soll. bis dahin nie   
                        }
                        // Value2 compensates for adding LowPart as a signed int below. Example:
                        // for 30 minutes, stored as -18000000000, HighPart is -5 and LowPart is
                        // negative; the signed sum is -22294967296, its absolute value minus 2^32
                        // gives 18000000000 ticks, which is 30 minutes.
                        Value2 = 0;
                        IADsLargeInteger Value2LargeInteger = (IADsLargeInteger)entry.Properties["lockoutDuration"].Value;
                        Value2 = Value2LargeInteger.LowPart < 0 ? 0x100000000 : 0;
                        long lockoutDurationValue = 0;
                        try
                        {
                            lockoutDurationValue = Math.Abs((((long)Value2LargeInteger.HighPart) << 32)
                                                            + Value2LargeInteger.LowPart) - Value2;
                        }
                        catch
                        {
                        }
                        // Ticks converted to whole minutes. If the conversion above failed, the
                        // value stays 0, which gives 0 minutes.
                        lockoutDuration = (int)TimeSpan.FromTicks(lockoutDurationValue).TotalMinutes;

                        long Value2LockoutObservationWindow;
                        IADsLargeInteger Value3LargeInteger = (IADsLargeInteger)entry.Properties["lockOutObservationWindow"].Value;
                        // The same compensation as for lockoutDuration, applied to the observation
                        // window.
                        Value2 = Value3LargeInteger.LowPart < 0 ? 0x100000000 : 0;
                        Value2LockoutObservationWindow = 0;
                        try
                        {
                            Value2LockoutObservationWindow = Math.Abs((((long)Value3LargeInteger.HighPart) << 32)
                                                            + Value3LargeInteger.LowPart) - Value2;
                        }
                        catch
                        {
                        }
                        lockOutObservationWindow = (int)TimeSpan.FromTicks(Value2LockoutObservationWindow).TotalMinutes;
                    }
                    catch
                    {
                    }
                }
            }
            // A domain value of 0, meaning passwords never expire, and any failed read end up as
            // 99999, the no-expiry sentinel.
            if (maxPwdAge <= 0) { maxPwdAge = 99999; }
        }
        /// <summary>
        /// Overwrites an existing tbl_ADObject row with the per-object fields from the latest
        /// checkADObject call. The row must exist; otherwise the first assignment fails on a null
        /// row.
        /// </summary>
        public void updateRow(string objectGIUD)
        {
            NodeWatchDataSet.tbl_ADObjectRow rA = dsNodeWatch.tbl_ADObject.FindByobjectGUID(objectGIUD);
            rA["DN"] = distinguishedName;
            rA["sAMAccountName"] = sAMAccountName;
            rA["whenCreated"] = whenCreated;
            rA["whenChanged"] = whenChanged;
            rA["Category"] = objectCategory;
            rA["DisplayName"] = Name;
            rA["maxPWAge"] = (int)maxPwdAge;
            rA["pwLastSet"] = datPWDLastSet;
            rA["PWNotRequired"] = blPASSWORD_NOT_REQURED;
            rA["AccountLocked"] = blACCOUNT_LOCKED;
            rA["AccountDisabled"] = blACCOUNT_DISABLED;
            rA["PWDontExpire"] = blDONT_EXPIRE_PASSWD;
            rA["CantChangePW"] = blPASSWORD_CANT_CHANGE;
            rA["PWExpired"] = blPASSWORD_EXPIRED;
            rA["AccountExpired"] = blACCOUNT_EXPIRED;
            rA["ExpireDate"] = ExpireDate;
            rA["DaysToExpiration"] = intAccountExpireDays;
            rA["PWAge"] = intPWLastSetDays;
            rA["Outdated"] = blOUTDATED;
            rA["LastLogon"] = LastLogon;
            rA["logonCount"] = logonCount;
            rA["lastLogonDC"] = lastLogonDC;
            rA["badPasswordTime"] = badPasswordTime;
            rA["badPwdCount"] = badPwdCount;
            rA["badLogonDC"] = badPasswordDC;
            rA["LastLogonDays"] = this.intUserUnusedDays;
            rA["objectGUID"] = objectGUID;
            rA["objectSID"] = objectSID;
            rA["ChangeState"] = "";
            rA["primaryGroupID"] = primaryGroupID;
            rA["logonHours"] = this.logonHours;
            rA["logonHoursBinstring"] = logonHoursBinString;
            rA["userWorkstations"] = userWorkstations.ToUpper();
            rA["toCheck"] = ((blADUnusedUser) | (blACCOUNT_LOCKED) | (blACCOUNT_EXPIRED) | (blOUTDATED) | (blACCOUNT_DISABLED));
            // rememberDate is reset to sqlMinValue, so getCounter counts this row again.
            rA["rememberDate"] = sqlMinValue;
            rA["memberOf"] = this.memberOf;
            rA["objectMonitoring"] = blHasChanged;
            rA["changedAttributes"] = this.changedAttributes;
            rA["watched"] = blWatched;
            rA["passwordAlert"] = blPasswordAlert;
        }

        public void deleteRow(int index)
        { }

        /// <summary>
        /// Marks an account as watched and stores a snapshot of its current values in
        /// tbl_ADObjectToWatch. checkADObjWatch compares later scans against this snapshot.
        /// </summary>
        public void setADObjectWatch(DataRow ADObjectRow)
        {
            bool newRow = false;
            ADObjectRow["watched"] = true;
            // An existing snapshot is refreshed in place; otherwise a new row is created.
            DataRow row = dsNodeWatch.tbl_ADObjectToWatch.FindByobjectGUID(ADObjectRow["objectGUID"].ToString());
            if (row == null)
            {
                row = dsNodeWatch.tbl_ADObjectToWatch.NewRow();
                newRow = true;
            }
            // Only the columns both tables share are copied, so columns that exist only in the
            // watch table keep their values.
            foreach (DataColumn tblADOA in dsNodeWatch.tbl_ADObjectToWatch.Columns)
            {
                if (dsNodeWatch.tbl_ADObject.Columns.Contains(tblADOA.ColumnName))
                {
                    row[tblADOA.ColumnName] = ADObjectRow[tblADOA.ColumnName];
                }
            }
            // The snapshot stores the expanded membership string from getMemberOf, the same format
            // checkADObjWatch produces for comparison.
            row["memberOf"] = getMemberOf(ADObjectRow["objectGUID"].ToString(), ADObjectRow["objectSID"].ToString(), ADObjectRow["primaryGroupID"].ToString());
            if (newRow)
            {
                row["createDate"] = DateTime.Now;
                row["createdFrom"] = Environment.UserName;
                dsNodeWatch.tbl_ADObjectToWatch.Rows.Add(row);
                // The adapter saves only newly created snapshots. A refreshed existing snapshot
                // changes only the in-memory table.
                tbl_ADObjectToWatchTableAdapter.Update(dsNodeWatch.tbl_ADObjectToWatch);
            }
            row = null;
        }
        /// <summary>
        /// Compares the current per-object fields with the watch snapshot for objGUID. Returns true
        /// when the object is not watched or nothing differs, and false when any changedAttributes
        /// bit is set. It also sets the snapshot row's hasChanged flag and builds the HTML change
        /// text.
        /// </summary>
        bool checkADObjWatch(string objGUID)
        {
            // The scratch dictionaries from the previous object are emptied before this comparison
            // adds to them.
            sdictChangedWorkstations.Clear();
            sdictMemberOf.Clear();
            string StringLiI = "<font size=3><ol>";
            string StringLiO = "</ol></font>";
            // checkADObject calls this last, after all the fields compared below have been set.
            DataRow row2 = dsNodeWatch.tbl_ADObjectToWatch.FindByobjectGUID(objGUID);
            if (row2 == null)
            {
                return true;
            }
            else
            {
                //--change
                this.blWatched = true;
                // The current membership is computed with the snapshot's SID but the current
                // primary group, so a primary group change shows up in the string.
                this.memberOf = getMemberOf(objGUID, row2["objectSID"].ToString(), this.primaryGroupID.ToString()).ToUpper();
                // A differing string is not yet a change. Both lists are sorted before comparing,
                // so the same groups in another order count as equal. Example: "#513,#1105" and
                // "#1105,#513" produce no change bit.
                if (memberOf != row2["memberOf"].ToString().ToUpper())
                {
                    // ListBox.Sorted serves only as a sorter here; both list boxes are disposed
                    // right after the comparison.
                    ListBox lbWatch = new ListBox();
                    ListBox lbNew = new ListBox();
                    lbWatch.Items.AddRange(memberOf.Split(new Char[] { ',' }));
                    lbNew.Items.AddRange(row2["memberOf"].ToString().ToUpper().Split(new Char[] { ',' }));
                    lbWatch.Sorted = true;
                    lbNew.Sorted = true;
                    // Different counts mean a change right away; with equal counts, the first
                    // differing position decides.
                    if (lbWatch.Items.Count != lbNew.Items.Count)
                    {
                        row2["hasChanged"] = true;
                        // changedAttributes is 0 at this point (checkADObject reset it), and the
                        // two XOR sites are in exclusive branches, so the XOR sets bit 1 rather
                        // than toggling it.
                        this.changedAttributes = this.changedAttributes ^ (1 << 1);
                        changedAttributesText = "► Gruppenmitgliedschaft" + "<br>";
                    }
                    else
                    {
                        int i = 0;
                        foreach (string Item in lbWatch.Items)
                        {
                            if (Item != lbNew.Items[i].ToString())
                            {
                                row2["hasChanged"] = true;
                                this.changedAttributes = this.changedAttributes ^ (1 << 1);
                                changedAttributesText = "► Gruppenmitgliedschaft" + "<br>";
                                break;
                            }
                            i++;
                        }
                    }
                    lbWatch.Dispose(); lbWatch = null;
                    lbNew.Dispose(); lbNew = null;
                }
                // The detailed HTML of added and removed groups is built only when mail commands
                // are allowed.
                if (scSettings.ADAllowMailCommand)
                {
                    changedAttributesText = changedAttributesText + checkGroupMember(row2["memberOf"].ToString().ToUpper(), memberOf, row2["primaryGroupID"].ToString(), primaryGroupID.ToString());
                }
                // Comparisons are made on string forms, so a stored value matches when its text
                // equals the current value's text.
                if (this.maxPwdAge.ToString() != row2["maxPWAge"].ToString())
                {
                    row2["hasChanged"] = true;
                    this.changedAttributes = this.changedAttributes ^ (1 << 6);
                    changedAttributesText = changedAttributesText + "► Maximales Kennwortalter" + StringLiI + "alt: " + row2["maxPWAge"].ToString() + " --> neu: " + maxPwdAge.ToString() + StringLiO;
                }
                // Booleans are compared through their True/False text on both sides.
                if (this.blACCOUNT_DISABLED.ToString() != row2["AccountDisabled"].ToString())
                {
                    row2["hasChanged"] = true;
                    this.changedAttributes = this.changedAttributes ^ (1 << 4);
                    changedAttributesText = changedAttributesText + "► Deaktiviert " + StringLiI + "alt: " + row2["AccountDisabled"].ToString() + " --> neu: " + blACCOUNT_DISABLED.ToString() + StringLiO;
                }
                if (this.blDONT_EXPIRE_PASSWD.ToString() != row2["PWDontExpire"].ToString())
                {
                    row2["hasChanged"] = true;
                    this.changedAttributes = this.changedAttributes ^ (1 << 7);
                    changedAttributesText = changedAttributesText + "► Kennwort läuft nie ab " + StringLiI + "alt: " + row2["PWDontExpire"].ToString() + " --> neu: " + blDONT_EXPIRE_PASSWD.ToString() + StringLiO;
                }
                if (this.blPASSWORD_CANT_CHANGE.ToString() != row2["CantChangePW"].ToString())
                {
                    row2["hasChanged"] = true;
                    changedAttributes = changedAttributes ^ (1 << 8);
                    changedAttributesText = changedAttributesText + "► Kann Kennwort nicht ändern " + StringLiI + "alt: " + row2["CantChangePW"].ToString() + " --> neu: " + blPASSWORD_CANT_CHANGE.ToString() + StringLiO;
                }
                // Both sides are formatted with the same culture, so an unchanged expiry date
                // gives equal text.
                if (this.ExpireDate.ToString() != row2["ExpireDate"].ToString())
                {
                    row2["hasChanged"] = true;
                    changedAttributes = changedAttributes ^ (1 << 5);
                    changedAttributesText = changedAttributesText + "► Ablaufdatum " + StringLiI + "alt: " + ((DateTime)row2["ExpireDate"]).ToShortDateString() + " --> neu: " + ExpireDate.ToShortDateString() + StringLiO;
                }
                // Bit 0: the primary group changed. The group-level detail is produced by
                // checkGroupMember.
                if (this.primaryGroupID.ToString() != row2["primaryGroupID"].ToString())
                {
                    row2["hasChanged"] = true;
                    this.changedAttributes = this.changedAttributes ^ (1 << 0);
                    changedAttributesText = changedAttributesText + "► Primäre Gruppe" + "<br>";
                }
                if (this.logonHoursBinString.ToString() != row2["logonHoursBinString"].ToString())
                {
                    row2["hasChanged"] = true;
                    this.changedAttributes = this.changedAttributes ^ (1 << 3);
                    changedAttributesText = changedAttributesText + "► Anmeldezeit" + "<br>";
                }
                // Workstation lists are compared the same way as group lists: as sorted
                // comma-separated items.
                if (userWorkstations.ToString().ToUpper() != row2["userWorkstations"].ToString().ToUpper())
                {
                    ListBox lbWatch = new ListBox();
                    ListBox lbNew = new ListBox();
                    lbWatch.Items.AddRange(userWorkstations.Split(new Char[] { ',' }));
                    lbNew.Items.AddRange(row2["userWorkstations"].ToString().ToUpper().Split(new Char[] { ',' }));
                    lbWatch.Sorted = true;
                    lbNew.Sorted = true;
                    if (lbWatch.Items.Count != lbNew.Items.Count)
                    {
                        row2["hasChanged"] = true;
                        this.changedAttributes = this.changedAttributes ^ (1 << 2);
                        changedAttributesText = changedAttributesText + "► Anmeldestationen" + "<br>";
                    }
                    else
                    {
                        int i = 0;
                        foreach (string Item in lbWatch.Items)
                        {
                            if (Item != lbNew.Items[i].ToString())
                            {
                                row2["hasChanged"] = true;
                                this.changedAttributes = this.changedAttributes ^ (1 << 2);
                                changedAttributesText = changedAttributesText + "► Anmeldestationen" + "<br>";
                                break;
                            }
                            i++;
                        }
                    }
                    lbWatch.Dispose(); lbWatch = null;
                    lbNew.Dispose(); lbNew = null;
                }
                // checkChangedLogonAt adds the added and removed workstation names to the change
                // text.
                if (scSettings.ADAllowMailCommand)
                {
                    changedAttributesText = changedAttributesText + checkChangedLogonAt(row2["userWorkstations"].ToString(), userWorkstations.ToString());
                }
                // whenCreated differing from the snapshot sets bit 9, as for an account that was
                // deleted and recreated under the same GUID.
                if (this.whenCreated.ToString() != row2["whenCreated"].ToString())
                {
                    row2["hasChanged"] = true;
                    changedAttributes = changedAttributes ^ (1 << 9);
                    changedAttributesText = changedAttributesText + "► Erstelldatum des Kontos! " + StringLiI + "alt: " + ((DateTime)row2["whenCreated"]).ToShortDateString() + " --> neu: " + whenCreated.ToShortDateString() + StringLiO;
                }
                // Any set bit marks the snapshot row as changed; otherwise the flag is cleared.
                if (changedAttributes != 0)
                {
                    row2["hasChanged"] = true;
                    return false;
                }
                else
                {
                    row2["hasChanged"] = false;
                    return true;
                }
            }
        }
        /// <summary>
        /// Evaluates one directory object and leaves every result in instance fields: object type,
        /// disabled, unused, account expiry, password state, lock state, last-logon and
        /// bad-password DC, and watch changes. It also increments the tile counters directly.
        /// checkAllDCs defaults to the current DC; passing null means all DCs.
        /// </summary>
        public void checkADObject(DirectoryEntry deUser, Abrufgenauigkeit? checkAllDCs=Abrufgenauigkeit.AktuellerDC)
        {
            // Every per-object field is reset first, so values from the previous object do not
            // carry over.
            blADUser = false;
            blADUnusedUser = false;
            intUserUnusedDays = 99999;

            blACCOUNT_EXPIRED = false;
            blACCOUNT_LOCKED = false;
            intAccountExpireDays = 99999;

            blPASSWORD_NOT_REQURED = false;
            blPWLastSet = false;
            intPWLastSetDays = 0;

            blPASSWORD_CANT_CHANGE = false;
            blDONT_EXPIRE_PASSWD = false;
            blPASSWORD_EXPIRED = false;
            intPasswordExpiresDays = 0;
            blPasswordAlert = false;

            blACCOUNT_DISABLED = false;
            blOUTDATED = false;

            datPWDLastSet = sqlMinValue;
            ExpireDate = sqlMinValue;
            LastLogon = sqlMinValue;
            LastLogonTimeStamp = sqlMinValue;

            this.memberOf = "";
            changedAttributes = 0;
            changedAttributesText = "";

            blWatched = false;
            blHasChanged = false;
            blADComputer = false;
            blADWinServer = false;
            blADWinClient = false;
            blADNonWin = false;
            blADUnusedComputer = false;
            intComputerUnusedDays = 0;
            blLLTS = false;
            // NativeGuid is the GUID as a hex string without braces. It is the key in tbl_ADObject
            // and in the exception and watch tables.
            objectGUID = deUser.NativeGuid.ToString();
            // The binary objectSID is converted to its S-1-5-... string form.
            SecurityIdentifier sidTemp = new SecurityIdentifier((byte[])deUser.Properties["objectSID"].Value, 0);
            objectSID = sidTemp.ToString();
            // Removes the domain SID prefix and keeps the relative part. Example:
            // S-1-5-21-a-b-c-1105 with domain S-1-5-21-a-b-c leaves -1105.
            sIDRuleID = objectSID.Replace(sidTemp.AccountDomainSid.ToString(), "");
            distinguishedName = deUser.Properties["distinguishedName"].Value.ToString();
            Name = deUser.Properties["name"].Value.ToString();
            PLS = deUser.Properties["pwdLastSet"].Value.ToString();
            sAMAccountName = deUser.Properties["sAMAccountName"].Value == null ? "" : deUser.Properties["sAMAccountName"].Value.ToString();

            // The same CN extraction startCheck uses, so objectCategory ends up as a bare class
            // name such as Person or Computer.
            objectCategory = deUser.Properties["objectCategory"].Value.ToString();
            objectCategory = objectCategory.Substring(3, objectCategory.IndexOf(",") - 3);
            // Computer names are sorted by operatingSystem text. An empty or missing value counts
            // as non-Windows.
            if (objectCategory.ToUpper() == "COMPUTER")
            {
                this.blADComputer = true;
                this.primaryGroupID = deUser.Properties["primaryGroupID"].Value == null ? 0 : int.Parse(deUser.Properties["primaryGroupID"].Value.ToString());
                string operatingSystem = deUser.Properties["operatingSystem"].Value == null ? "" : deUser.Properties["operatingSystem"].Value.ToString();
                // ToUpper makes the WINDOWS and SERVER tests case-insensitive; Windows without
                // SERVER counts as a client.
                if (operatingSystem.ToUpper().IndexOf("WINDOWS") >= 0)
                {
                    if (operatingSystem.ToUpper().IndexOf("SERVER") >= 0)
                    {
                        this.blADWinServer = true;
                    }
                    else
                    {
                        this.blADWinClient = true;
                    }
                }
                else
                {
                    this.blADNonWin = true;
                }
            }
            else
            {
                // userWorkstations and primaryGroupID are read for every object that is not a
                // computer. A missing primaryGroupID becomes 0.
                userWorkstations = deUser.Properties["userWorkstations"].Value == null ? "" : deUser.Properties["userWorkstations"].Value.ToString().ToUpper();
                primaryGroupID = deUser.Properties["primaryGroupID"].Value == null ? 0 : int.Parse(deUser.Properties["primaryGroupID"].Value.ToString());
                blADUser = true;
            }

            // userAccountControl is parsed from its text form and tested for the disabled bit.
            if ((int.Parse(deUser.Properties["userAccountControl"].Value.ToString()) & UF_ACCOUNTDISABLE) == UF_ACCOUNTDISABLE)
            {
                blACCOUNT_DISABLED = true;
                // The disabled counters are raised here, during the scan; startCheck later removes
                // accounts covered by an active exception.
                if (objectCategory.ToUpper() == "COMPUTER") { countCAccountDisabled++; } else { countUAccountDisabled++; }
            }
            whenCreated = (DateTime)deUser.Properties["whenCreated"].Value;
            whenChanged = (DateTime)deUser.Properties["whenChanged"].Value;
            long Value = 0;
            long Value3 = 0;
            // Entry for the lastLogons dictionary, created only if this DN is not yet recorded.
            adObjENtry oEntry = new adObjENtry
            {
                DN = distinguishedName,
                Name = this.Name,
                ObjType = "User"
            };
            long Value5 = 0;
            long Value7 = 0;
            long Value8 = 0;
            // lastLogonTimeStamp is replicated between DCs; lastLogon is kept per DC. The later of
            // the two values is used below.
            if (deUser.Properties["lastLogonTimeStamp"].Value != null)
            {
                IADsLargeInteger liLastLogon = (ActiveDs.IADsLargeInteger)deUser.Properties["lastLogonTimeStamp"].Value;//Letzte Anmeldung
                Value3 = (uint)liLastLogon.LowPart + ((long)liLastLogon.HighPart << 32);
                LastLogonTimeStamp = DateTime.FromFileTime(Value3);
            }
            if (deUser.Properties["lastLogon"].Value != null)
            {
                IADsLargeInteger liLastLogon = (ActiveDs.IADsLargeInteger)deUser.Properties["lastLogon"].Value;//Letzte Anmeldung
                Value = (uint)liLastLogon.LowPart + ((long)liLastLogon.HighPart << 32);
                LastLogon = DateTime.FromFileTime(Value);
            }
            // Example: lastLogon 40 days ago and lastLogonTimeStamp 3 days ago give LastLogon 3
            // days ago with blLLTS set.
            if(LastLogonTimeStamp > LastLogon)
            {
                LastLogon = LastLogonTimeStamp;
                blLLTS = true;
            }
            // Without any logon value, LastLogon stays sqlMinValue, which gives tens of thousands
            // of days. Accounts that never logged on therefore always exceed the unused limit.
            intUserUnusedDays = (int)(DateTime.Now - LastLogon).TotalDays;
            // Example: a computer last seen 200 days ago against the default 180 days is outdated,
            // and counted as unused only if it is enabled.
            if (intUserUnusedDays > this.FilterComputerUnusedDays && blADComputer == true)
            {
                blADUnusedComputer = true;
                if (blACCOUNT_DISABLED == false)
                {
                    countCAccountUnused++;
                }
                blOUTDATED = true;
            }
            if (intUserUnusedDays > this.FilterUserUnusedDays && blADUser)
            {
                blADUnusedUser = true;
                if (blACCOUNT_DISABLED == false)
                {
                    countUAccountUnused++;
                }
                blOUTDATED = true;
            }
            // A missing logonCount becomes 0.
            this.logonCount = (deUser.Properties["logonCount"].Value == null ? 0 : (int)deUser.Properties["logonCount"].Value);
            // The default DC name. It is shortened to its first label further down and may be
            // replaced by a DC with a newer logon.
            this.lastLogonDC = (environmentInfo.dnsHostName).ToUpper();
            this.logonHours = deUser.Properties["logonHours"].Value as byte[];
            this.logonHoursBinString = BinString.getBinaryString(this.logonHours, 23);

            this.badPwdCount = (deUser.Properties["badPwdCount"].Value == null ? 0 : (int)deUser.Properties["badPwdCount"].Value);

            // A missing or zero bad-password time leaves badPasswordTime and readBadPasswordTime
            // as they were before this call.
            IADsLargeInteger badPasswordTimeDE = (IADsLargeInteger)deUser.Properties["badPasswordTime"].Value;
            Value7 = badPasswordTimeDE == null ? 0 : (((long)badPasswordTimeDE.HighPart) << 32) + (uint)badPasswordTimeDE.LowPart;
            if (Value7 != 0)
            {
                badPasswordTime = DateTime.FromFileTime(Value7);
                readBadPasswordTime = DateTime.FromFileTime(Value7).ToString();
                badPasswordDC = (environmentInfo.dnsHostName).ToUpper();
            }
            // accountExpires must be present; a null value fails on the HighPart read.
            IADsLargeInteger Value4LargeInteger = (IADsLargeInteger)deUser.Properties["accountExpires"].Value;
            Value8 = ((long)Value4LargeInteger.HighPart << 32) + (uint)Value4LargeInteger.LowPart;
            ExpireDate = DateTime.MaxValue;
            
            // 0, the largest long, or anything beyond DateTime.MaxValue's file time means the
            // account never expires, so ExpireDate stays DateTime.MaxValue.
            if ((Value8 == long.MaxValue) || (Value8 <= 0) || (DateTime.MaxValue.ToFileTime() <= Value8))
            {
                blACCOUNT_EXPIRED = false;
                DateTime dt = DateTime.MaxValue;
                dt.ToString();
            }
            else
            {
                blACCOUNT_EXPIRED = false;
                // Already-expired accounts give negative days and count as expired too. Example:
                // with a 7-day window, expiry in 5 days or 3 days ago both set the flag; 7.9 days
                // truncates to 7 and is included.
                if (((int)(DateTime.FromFileTime(Value8) - DateTime.Now).TotalDays) <= FilterAccountExpiresDays) { blACCOUNT_EXPIRED = true; }
                DateTime dt = DateTime.FromFileTime(Value8);
                dt.ToString();
                ExpireDate = DateTime.FromFileTime(Value8);
            }
            // For accounts that never expire, this is the roughly three million days until
            // DateTime.MaxValue, which still fits in an int.
            intAccountExpireDays = (int)(ExpireDate - DateTime.Now).TotalDays;

            // 0x20 in userAccountControl marks a user whose password is not required; computers
            // are not checked.
            if (blADUser && (int.Parse(deUser.Properties["userAccountControl"].Value.ToString()) & 0x20) == 0x20) { blPASSWORD_NOT_REQURED = true; } //ab 2003
            // If pwdLastSet is missing, the conversion throws inside the try and is ignored,
            // leaving datPWDLastSet at sqlMinValue and Value5 at 0.
            IADsLargeInteger liPWLastSet = (ActiveDs.IADsLargeInteger)deUser.Properties["pwdLastSet"].Value;//Letztes Kennwort
            try
            {
                Value5 = ((long)liPWLastSet.HighPart << 32) + (uint)liPWLastSet.LowPart;
                datPWDLastSet = DateTime.FromFileTime(Value5);
            }
            catch (Exception) { }

            // kpae holds the days until the password expires. 99999 means no policy-based expiry.
            int kpae = 99999;
            try
            {
                // The bounds leave out the 99999 sentinel and non-positive ages, so no day counts
                // are computed without a real policy.
                if ((maxPwdAge > 0) && (maxPwdAge < 9999))
                {
                    intPWLastSetDays = (int)(DateTime.Now - DateTime.FromFileTime(Value5)).TotalDays;
                    DateTime dt = DateTime.FromFileTime(Value5);
                    dt = dt.AddDays(maxPwdAge);
                    dt.ToString();
                    // Example: maxPwdAge 42 and a password set 40 days ago give 2 days left; set
                    // 45 days ago gives -3, which is already expired.
                    kpae = (int)maxPwdAge - (int)(DateTime.Now - DateTime.FromFileTime(Value5)).TotalDays;
                }
                else
                {
                    intPWLastSetDays = 99999;
                    kpae = 99999;
                }
            }
            catch (Exception) { }

            // A password that never expires overrides the computed days: kpae is forced to 0 and
            // the expired flag is cleared.
            if ((int.Parse(deUser.Properties["userAccountControl"].Value.ToString()) & UF_DONT_EXPIRE_PASSWD) == UF_DONT_EXPIRE_PASSWD)
            {
                kpae = 0;
                blDONT_EXPIRE_PASSWD = true;
                blPASSWORD_EXPIRED = false;
            }
            else if ((kpae < 1) && (blADUser))
            {
                // Less than one day left counts as expired for users. The counter is raised only
                // for enabled accounts while the expired filter is on.
                blPASSWORD_EXPIRED = true;
                if ((!blACCOUNT_DISABLED) && (FilterPASSWORD_EXPIRED)) { countUPasswordExpired++; }
            }
            intPasswordExpiresDays = kpae;
            PWInfo = "";
            // Only users are checked for the cannot-change-password ACL.
            if (blADUser && this.CheckCantChangePW(deUser)) { blPASSWORD_CANT_CHANGE = true; PWInfo = "User Can´t Change Password"; }
            // An enabled user gets a password alert if any enabled password filter matches.
            // Example: with the expires-within filter set to 7 and kpae 5, the alert is set.
            if (blADUser)
            {
                if (!blACCOUNT_DISABLED)
                {
                    if (((FilterPASSWORD_CANT_CHANGE) && (blPASSWORD_CANT_CHANGE))
                        || ((FilterDONT_EXPIRE_PASSWD) && (blDONT_EXPIRE_PASSWD))
                        || ((FilterPASSWORD_EXPIRED) && (!blDONT_EXPIRE_PASSWD) && (kpae <= FilterPasswordExpiresDays))
                        || ((FilterPWLastSet) && (intPWLastSetDays > FilterPWLastSetDays))
                        || ((FilterPASSWORD_NOT_REQURED) && (blPASSWORD_NOT_REQURED))
                    )
                    {
                        blPasswordAlert = true;
                        countUPasswordExpired++;
                    }
                }
            }
            // ADSI's IsAccountLocked property is read through InvokeGet and gives the lock state
            // as a bool.
            blACCOUNT_LOCKED = (bool)deUser.InvokeGet("IsAccountLocked");
            if (blACCOUNT_LOCKED && !blACCOUNT_DISABLED)
            {
                countUAccountLocked++;
            }
            long Value5a = 0;
            DateTime tmp = DateTime.MaxValue;
            if (deUser.Properties["lockoutTime"].Value != null)
            {
                IADsLargeInteger az = (ActiveDs.IADsLargeInteger)deUser.Properties["lockoutTime"].Value;
                Value5a = ((long)az.HighPart << 32) + (uint)az.LowPart;
                tmp = DateTime.FromFileTime(Value5a);
                tmp.ToString();
                if (DateTime.FromFileTime(Value5a) > sqlMinValue)
                {
                    int a = (int)(DateTime.Now - DateTime.FromFileTime(Value5a)).TotalMinutes;
                }
            }
            else
            {
                tmp = DateTime.MaxValue;
                tmp.ToString();
            }

            // Keeps the largest raw lastLogon ever seen for this DN, across all calls.
            if (lastLogons.ContainsKey(this.distinguishedName))
            {
                if (lastLogons[this.distinguishedName].LastLogon < Value)
                {
                    lastLogons[this.distinguishedName].LastLogon = Value;
                }
            }
            else
            {
                oEntry.LastLogon = Value;
                lastLogons.Add(this.distinguishedName, oEntry);
            }
            tmp = DateTime.FromFileTime(Value);
            tmp.ToString();
            if (lastLogonDC.Contains("<GUID="))
            {
                lastLogonDC = deUser.Path.ToUpper().Replace("LDAP://", "").Replace("/<GUID=" + deUser.NativeGuid.ToUpper() + ">", "").Split(new char[] { '.' })[0];
            }
            else
            {
                lastLogonDC = lastLogonDC.Split(new char[] { '.' })[0];
            }
            oEntry = null;
            // The bad-password DC starts as the logon DC and changes only when another DC reports
            // a newer bad-password time.
            badPasswordDC = lastLogonDC;
            // A null argument selects the all-DC pass. startCheck passes no argument, so its calls
            // use the current DC only and it runs its own all-DC pass instead.
            if (checkAllDCs == null) {checkAllDCs = Abrufgenauigkeit.AlleDCs;}
            // Per-object pass: binds the object by GUID on each reachable DC and keeps the newest
            // lastLogon and that DC's short name. The unused-days count is recomputed but the
            // outdated flags are not.
            if (checkAllDCs==Abrufgenauigkeit.AlleDCs)
            {
                var tDomainController = ADDomainController.getAll();
                foreach (string server in tDomainController)
                {
                    myPing mp = new myPing();
                    mp.ping(server, true);
                    if (!mp.Pingstatus) { mp.ping(server, true); }
                    if (!mp.Pingstatus) { mp.ping(server, true); }
                    if (mp.Pingstatus & environmentInfo.dnsHostName.ToUpper().IndexOf(server.ToUpper()) == -1)//Nur wenn der Ping zurückkommt und die Domäne nicht subdomänen enthät
                    {
                        DirectoryEntry de = null;
                        ADAction.getDirectoryEntry(ref de, "LDAP://" + server + "/<GUID=" + deUser.NativeGuid + ">", -1);
                        long lastLogonInfactDC = 0;
                        if (de.Properties["lastLogon"].Value != null)
                        {
                            IADsLargeInteger li_LastLogon = (ActiveDs.IADsLargeInteger)de.Properties["lastLogon"].Value;//Letzte Anmeldung
                            lastLogonInfactDC = (uint)li_LastLogon.LowPart + ((long)li_LastLogon.HighPart << 32);
                            if (LastLogon < DateTime.FromFileTime(lastLogonInfactDC))
                            {
                                LastLogon = DateTime.FromFileTime(lastLogonInfactDC);
                                lastLogonDC = server.Split(new char[] { '.' })[0];
                                intUserUnusedDays = (int)(DateTime.Now - LastLogon).TotalDays;
                            }
                        }
                        if (de.Properties["badPwdCount"].Value != null) { int tmpbadPwdCount = (int)de.Properties["badPwdCount"].Value; }
                        if (de.Properties["badPasswordTime"].Value != null)
                        {
                            long tmpbadPasswordTime = 0;
                            IADsLargeInteger lrbadPasswordTime = (ActiveDs.IADsLargeInteger)de.Properties["badPasswordTime"].Value;
                            tmpbadPasswordTime = lrbadPasswordTime == null ? 0 : ((long)lrbadPasswordTime.HighPart << 32) + (uint)lrbadPasswordTime.LowPart;
                            tmp = DateTime.FromFileTime(tmpbadPasswordTime); tmp.ToString();
                            // A bad-password time newer than the default DC's updates only the
                            // text time and the DC name.
                            if (DateTime.FromFileTime(Value7) < DateTime.FromFileTime(tmpbadPasswordTime))
                            {
                                readBadPasswordTime = DateTime.FromFileTime(tmpbadPasswordTime).ToString();
                                badPasswordDC = server.Split(new char[] { '.' })[0];
                            }
                        }
                        de.Dispose();
                        de = null;
                    }
                    mp.Dispose();
                }
            }
            // Runs after every compared field has been set; a false result marks the object as
            // changed.
            if (!(checkADObjWatch(objectGUID)))
            {
                blHasChanged = true;
            }

            // Example: DC01 becomes "DC01 LLTS" when the replicated timestamp was newer than the
            // DC's own lastLogon.
            if (blLLTS) { lastLogonDC = lastLogonDC + " LLTS"; }

            try
            {
                this.blFound = true;
            }
            catch (Exception ex)
            {
                if (scSettings.AppErrorLog)
                {
                    string sSource = scSettings.ErrorSource;
                    string sProtocol = scSettings.ErrorProtocol;
                    if (!EventLog.SourceExists(sSource))
                    {
                        EventLog.CreateEventSource(sSource, sProtocol);
                    }
                    EventLog.WriteEntry(sSource, "Active Directory - checkADObject()\n" + ex.Message, EventLogEntryType.FailureAudit, (int)36347, (short)1);
                }
            }
        }

        /// <summary>
        /// Returns true when the first ACE for the checked object type denies Everyone or SELF.
        /// Read errors are logged and also return true.
        /// </summary>
        private bool CheckCantChangePW(DirectoryEntry deUser)
        {
            try
            {
                bool boolA = false;
                bool boolB = false;
                // The security descriptor is read through ADSI as an IADsSecurityDescriptor, and
                // its DACL is enumerated as IADsAccessControlEntry items.
                ActiveDs.IADsSecurityDescriptor secDesUser = (ActiveDs.IADsSecurityDescriptor)deUser.Properties["ntSecurityDescriptor"].Value;
                foreach (ActiveDs.IADsAccessControlEntry ace in (ActiveDs.IADsAccessControlList)secDesUser.DiscretionaryAcl)
                {
                    // Object types are compared case-insensitively by upper-casing both sides.
                    if (ace.ObjectType != null && ace.ObjectType.ToUpper() == "{ab721a53-1e2f-11d0-9819-00aa0040529b}".ToUpper())
                    {
                        // Both the English trustee name and the localised name from the well-known
                        // SID are accepted.
                        if (ace.Trustee == "Everyone" || ace.Trustee == trusteeJeder)
                        {
                            if (ace.AceType == (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_DENIED_OBJECT) { boolA = true; }
                        }
                        if (ace.Trustee == "NT AUTHORITY\\SELF" || ace.Trustee == trusteeSelbst)
                        {
                            if (ace.AceType == (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_DENIED_OBJECT)
                            {
                                boolB = true;
                            }
                        }
                        // The break ends the scan after the first ACE with this object type,
                        // whatever its trustee. A deny entry further down the list is never read.
                        break;
                    }
                }
                secDesUser = null;
                // Either trustee being denied is enough for a true result.
                if (boolA | boolB) { 
                    return true; 
                }
                else { 
                    return false; 
                }
            }
            catch (Exception ex)
            {
                if (scSettings.AppErrorLog)
                {
                    string sSource = scSettings.ErrorSource;
                    string sProtocol = scSettings.ErrorProtocol;
                    if (!EventLog.SourceExists(sSource))
                    {
                        EventLog.CreateEventSource(sSource, sProtocol);
                    }
                    EventLog.WriteEntry(sSource, "ActiveDirectory - CheckCantChangePW\n" + ex.Message, EventLogEntryType.FailureAudit, (int)1001, (short)3);
                }
                Console.WriteLine("CHeck: User cant Change PW" + "\nFehler: " + ex.Message);
                // A failure counts as cannot change, so the account is flagged instead of silently
                // passing.
                return true;
            }
        }
        /// <summary>
        /// Well-known SIDs for SELF and Everyone (World); these types need no domain SID, so null
        /// is passed. The instance fields above translate them to account names.
        /// </summary>
        static SecurityIdentifier sidSelf = new SecurityIdentifier(WellKnownSidType.SelfSid, null);
        static SecurityIdentifier sidEveryone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

        /// <summary>
        /// Sets or clears the cannot-change-password state. For Everyone and SELF ACEs with the
        /// checked object type, active true turns an allow ACE into a deny ACE and false does the
        /// reverse. The descriptor is committed only if something changed.
        /// </summary>
        public bool SetUserCantChangePW(DirectoryEntry deUser, bool active)
        {
            try
            {
                bool boolchange = false;
                ActiveDs.IADsSecurityDescriptor secDesUser = (ActiveDs.IADsSecurityDescriptor)deUser.Properties["ntSecurityDescriptor"].Value;
                // Both variables are obtained from the same DiscretionaryAcl property. Edits go
                // through reOrgAcl, which is written back after the loop.
                IADsAccessControlList organizeDacl = (IADsAccessControlList)secDesUser.DiscretionaryAcl;
                IADsAccessControlList reOrgAcl = (IADsAccessControlList)secDesUser.DiscretionaryAcl;

                foreach (ActiveDs.IADsAccessControlEntry ace in organizeDacl)
                {
                    if (ace.ObjectType != null && ace.ObjectType.ToUpper() == "{ab721a53-1e2f-11d0-9819-00aa0040529b}".ToUpper())
                    {
                        // The entry is removed, its AceType switched, and added again, so the list
                        // holds the changed type.
                        ActiveDs.IADsAccessControlEntry AceNew = ace;
                        if (ace.Trustee == "Everyone" || ace.Trustee == trusteeJeder)
                        {
                            // An ACE already in the requested state is left alone and sets no
                            // change flag.
                            if((ace.AceType) == (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_DENIED_OBJECT && !active)
                            {
                                reOrgAcl.RemoveAce(AceNew);
                                AceNew.AceType = (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT;
                                reOrgAcl.AddAce(AceNew);
                                boolchange = true;
                            }
                            else if((ace.AceType) == (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT && active)
                            {
                                reOrgAcl.RemoveAce(AceNew);
                                AceNew.AceType = (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_DENIED_OBJECT;
                                reOrgAcl.AddAce(AceNew);
                                boolchange = true;
                            }
                        }
                        if (ace.Trustee == "NT AUTHORITY\\SELF" || ace.Trustee == trusteeSelbst)
                        {
                            if ((ace.AceType) == (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_DENIED_OBJECT && !active)
                            {
                                reOrgAcl.RemoveAce(AceNew);
                                AceNew.AceType = (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT;
                                reOrgAcl.AddAce(AceNew);
                                boolchange = true;
                            }
                            else if ((ace.AceType) == (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_ALLOWED_OBJECT && active)
                            {
                                reOrgAcl.RemoveAce(AceNew);
                                AceNew.AceType = (int)ADS_ACETYPE.ADS_ACETYPE_ACCESS_DENIED_OBJECT;
                                reOrgAcl.AddAce(AceNew);
                                boolchange = true;
                            }
                        }
                        AceNew = null;
                    }
                }
                // Without a change, nothing is written and no CommitChanges round trip is made.
                if (boolchange)
                {
                    secDesUser.DiscretionaryAcl = reOrgAcl;
                    deUser.Properties["ntSecurityDescriptor"].Value = secDesUser;
                    deUser.CommitChanges();
                    reOrgAcl = null;
                    secDesUser = null;
                }
                // Returns true also when nothing needed changing; false signals that an exception
                // occurred.
                return true;
            }
            catch (Exception ex)
            {
                if (scSettings.AppErrorLog)
                {
                    string sSource = scSettings.ErrorSource;
                    string sProtocol = scSettings.ErrorProtocol;
                    if (!EventLog.SourceExists(sSource))
                    {
                        EventLog.CreateEventSource(sSource, sProtocol);
                    }
                    EventLog.WriteEntry(sSource, "ActiveDirectory - SetCantChangePW\n" + ex.Message, EventLogEntryType.FailureAudit, (int)1001, (short)3);
                }
                Console.WriteLine("Fehler: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Starts a check unless one is already running. On the background path,
        /// StartBackgroundRefresh creates a BackgroundWorker, colors the frame and returns;
        /// otherwise it runs the check on the calling thread and recounts at once.
        /// </summary>
        public void StartBackgroundRefresh(bool blManuell = true)
        {
            blStrartManuell = blManuell;
            if (blBackground)
            {
                // Both flags are tested: blBusy covers a startCheck already running, and bgWork
                // covers a worker that has been started but has not reached startCheck yet.
                if (!blBusy && !bgWork)
                {
                    bgWork = true;
                    // Created on the calling thread; when that is the UI thread, ProgressChanged
                    // and RunWorkerCompleted are raised back on it, so WorkerEnd can touch the
                    // tiles.
                    BackgroundWorker m_oWorker = new BackgroundWorker();
                    m_oWorker.WorkerReportsProgress = true;
                    m_oWorker.DoWork += new DoWorkEventHandler(Work);
                    m_oWorker.ProgressChanged += new ProgressChangedEventHandler(UpdateProgressBar);
                    m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerEnd);
                    // The frame is colored on the calling thread before the work starts.
                    ADWorks();
                    m_oWorker.RunWorkerAsync();
                    m_oWorker.Dispose();
                }
            }
            else
            {
                // Foreground path: the check blocks the caller, the labels turn light blue, and
                // WorkerEnd is called directly to reset the frame and recount.
                startCheck(true, false);
                TextfieldColor(System.Drawing.Color.LightBlue);
                WorkerEnd(null, null);
            }
        }
        /// <summary>
        /// Worker body. It runs startCheck with settings loaded at the configured thread priority,
        /// then clears bgWork.
        /// </summary>
        void Work(object sender, EventArgs e)
        {
            BackgroundWorker theAsyncWorker = sender as BackgroundWorker;
            // Thread-pool threads are reused, so the priority is set back to Normal at the end.
            Thread.CurrentThread.Priority = scSettings.ThreadBackgroundPriority;
            theAsyncWorker.ReportProgress(0);
            theAsyncWorker.ReportProgress(1);
            // startCheck returns at once if another check holds blBusy, in which case this run
            // does nothing.
            this.startCheck(true, false);
            theAsyncWorker.ReportProgress(100);
            bgWork = false;
            Thread.CurrentThread.Priority = ThreadPriority.Normal;
        }
        static void WorkerDisposed(object sender, EventArgs e)
        { }
        void UpdateProgressBar(object sender, ProgressChangedEventArgs e)
        {
            e.ProgressPercentage.ToString();
        }
        /// <summary>
        /// Completion handler: ends manual mode, clears the running frame and recounts the tiles
        /// from the merged table.
        /// </summary>
        void WorkerEnd(object sender, EventArgs e)
        {
            blStrartManuell = false;
            ADDontWorks();
            getCounter();
            setCounter();
            bgWork = false;
        }

        /// <summary>
        /// A dark red framed panel marks a refresh in progress; ADDontWorks makes the frame
        /// transparent and borderless again.
        /// </summary>
        public void ADWorks()
        {
            ADPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ADPanel.BackColor = System.Drawing.Color.DarkRed;
        }
        public void ADDontWorks()
        {
            ADPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ADPanel.BackColor = System.Drawing.Color.Transparent;
        }
        void setPassword()
        {

        }

        /// <summary>
        /// Handler for Mailactions.evt_CommandEnd. It runs a manual, synchronous check on the
        /// raising thread, then marshals the recount to the UI thread through the first count
        /// label.
        /// </summary>
        public void evt_checkADUserLocked(Mailactions mailactions)
        {
            // Manual mode stops startCheck from narrowing the search to locked users.
            blStrartManuell = true;
            startCheck(true, false);
            // Control.Invoke needs the label's handle to exist, so the tiles must have been drawn
            // before a mail command completes.
            dynlblCount[0].Invoke((MethodInvoker)delegate
            {
                getCounter();
                setCounter();
            });
        }

        /// <summary>
        /// Builds HTML listing the groups gained and lost between the snapshot membership string
        /// and the current one, split into direct and indirect sections. Both strings use
        /// getMemberOf's format: "#" for the domain SID prefix, the primary group first, and ":::"
        /// before the indirect groups.
        /// </summary>
        public string checkGroupMember(string strMemberWatch, string strMemberNew, string strPrimaryGroupWATCH = "", string strPrimaryGroupNew="")
        {
            // These strings open the direct and indirect HTML sections; each added or removed
            // group is appended to one of them as a list item.
            string StringLiI = "<font size=3><ol><b><u>Direkte Gruppenmitgliedschaften:</b></u><ol>";
            string StringLiIi = "<ol><b><u>Indirekte Gruppenmitgliedschaften:</b></u><ol>";
            string memberW = strMemberWatch;
            ListViewGroup lvG1 = new ListViewGroup("Direkte Gruppenmitgliedschaften", HorizontalAlignment.Center);
            ListViewGroup lvG2 = new ListViewGroup("Indirekte Gruppenmitgliedschaften", HorizontalAlignment.Center);
            // The list boxes only hold the expanded SID lists for Contains lookups and are
            // disposed at the end.
            using (ListBox compareSource = new ListBox())
            {
                using (ListBox compareDest = new ListBox())
                {
                    // completeSIDfromID turns each "#" back into the domain SID prefix, so the
                    // entries match the SID keys in dictADGroups.
                    compareSource.Items.AddRange(completeSIDfromID(memberW.ToUpper(),this.objectSID)); //watch
                    compareSource.Sorted = false;
                    compareDest.Items.AddRange(completeSIDfromID(strMemberNew.ToUpper(), this.objectSID)); //aktuell
                    compareDest.Sorted = false;
                    // The first snapshot entry is the old primary group; it is flagged if it is
                    // still present at a later position.
                    string tmpOldPrimaryGroup = "";
                    if (compareSource.Items.Count > 0)
                    {
                        tmpOldPrimaryGroup = compareSource.Items[0].ToString();
                    }
                    ListViewGroup group = lvG1;
                    MemberType = "(d)";
                    int i = 0;
                    // First pass: each current entry missing from the snapshot is added as (+). i
                    // == 1 is the primary group position.
                    foreach (string Item in compareDest.Items)
                    {
                        i++;
                        // The ":::" marker switches to the indirect section, so later entries are
                        // written there.
                        if (Item == ":::")
                        {
                            group = lvG2;
                            MemberType = "(i)";
                        }
                        else
                        {
                            // Contains ignores sections, so a group that moved from direct to
                            // indirect membership counts as unchanged.
                            if (!compareSource.Items.Contains(Item))
                            {
                                DataRow rMofG;
                                string dgn = Item;
                                // The entry is shown by its display name when the cached group is
                                // known; otherwise the raw SID string is shown.
                                if (dictADGroups.TryGetValue(dgn, out rMofG))
                                {
                                    dgn = rMofG["displayName"].ToString();
                                }
                                ListViewItem item = new ListViewItem(dgn, 0);
                                // The first entry is labelled as the primary group. It is
                                // highlighted when primaryGroupID differs from the snapshot's
                                // value.
                                if (i == 1)
                                {
                                    item.Text = dgn + " (Primary-Group)";
                                    if (primaryGroupID.ToString() != strPrimaryGroupWATCH.ToString()) { item.BackColor = NodeBackColor.LightRed; }
                                }
                                item.Group = group;
                                item.BackColor = NodeBackColor.LightRed;
                                sdictMemberOf.Add(item.Text, "+" + MemberType);
                                if (MemberType == "(i)") { StringLiIi = StringLiIi + "<li> (+) " + item.Text + " " + MemberType + "</li>"; } else { StringLiI = StringLiI + "<li> (+) " + item.Text + " " + MemberType + "</li>"; }
                            }
                            else
                            {
                                // Unchanged memberships are recorded in sdictMemberOf with "=" but
                                // add nothing to the HTML.
                                DataRow rMofG;
                                string dgn = Item;
                                if (dictADGroups.TryGetValue(dgn, out rMofG))
                                {
                                    dgn = rMofG["displayName"].ToString();
                                }
                                ListViewItem item = new ListViewItem(dgn, 2);
                                item.Group = group;
                                if (i == 1)
                                {
                                    item.Text = dgn + " (Primary-Group)";
                                    if (primaryGroupID.ToString() != strPrimaryGroupWATCH.ToString()) { item.ForeColor = Color.Red; }
                                }
                                else if(tmpOldPrimaryGroup == Item)
                                {
                                    // The old primary group, still a member but no longer first,
                                    // gets a red label.
                                    item.Text = dgn + " (old Primary Group)";
                                    item.ForeColor = Color.Red;
                                }
                                sdictMemberOf.Add(item.Text, "=" + MemberType);
                            }
                        }
                    }
                    // Second pass over the snapshot: entries missing from the current list are
                    // removed groups, marked with (─). Example: snapshot #513,#1105 and current
                    // #513 report 1105 as removed from the direct section.
                    group = lvG1;
                    MemberType = "(d)";
                    i = 0;
                    foreach (string Item in compareSource.Items)
                    {
                        i++;
                        if (Item == ":::")
                        {
                            group = lvG2;
                            MemberType = "(i)";
                        }
                        else
                        {
                            if (!compareDest.Items.Contains(Item))
                            {
                                DataRow rMofG;
                                string dgn = Item;
                                if (dictADGroups.TryGetValue(dgn, out rMofG))
                                {
                                    dgn = rMofG["displayName"].ToString();
                                }
                                ListViewItem item = new ListViewItem(dgn, 1);
                                item.Group = group;
                                item.BackColor = Color.LightGray;
                                if (i == 1)
                                {
                                    item.Text = dgn + " (Primary-Group)";
                                    item.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                    if (primaryGroupID.ToString() != strPrimaryGroupWATCH.ToString()) { item.BackColor = Color.OrangeRed; }
                                }
                                sdictMemberOf.Add(item.Text, "-" + MemberType);
                                if (MemberType == "(i)") { StringLiIi = StringLiIi + "<li> (─) " + item.Text + " " + MemberType + "</li>"; } else { StringLiI = StringLiI + "<li> (─) " + item.Text + " " + MemberType + "</li>"; }
                            }
                        }
                    }
                }
            }
            // Each section closes its two nested lists, and the whole block closes the font tag.
            return StringLiI + "</ol></ol>" + StringLiIi + "</ol></ol></font>";
        }

        /// <summary>
        /// Builds HTML of workstation names added to or removed from the comma-separated logon
        /// list. Example: watch "PC1,PC2" and current "PC2,PC3" give "(+) PC3" and "(─) ;PC1".
        /// </summary>
        public string checkChangedLogonAt(string strWorkstationWatch, string strWorkstationNew)
        {
            string StringLiI1 = "<ol><font size=3>";
            string StringLiI_A = "";
            string StringLiO_R = "";
            // Keys are the upper-cased names. A name that appears twice in one input makes
            // SortedDictionary.Add throw.
            SortedDictionary<string, string> csdictWatch = new SortedDictionary<string, string>();
            SortedDictionary<string, string> csdictNew = new SortedDictionary<string, string>();
            // An empty or blank list adds no names. Without this check, Split would produce one
            // empty name.
            if (strWorkstationWatch.Trim() != string.Empty)
            {
                foreach (string DC in strWorkstationWatch.ToUpper().Split(new char[] { ',' }))
                {
                    csdictWatch.Add(DC, "=");
                }
            }
            if (strWorkstationNew.Trim() != string.Empty)
            {
                foreach (string DC in strWorkstationNew.ToUpper().Split(new char[] { ',' }))
                {
                    csdictNew.Add(DC, "");
                }
            }
            // Added names are also written into csdictWatch, but they are skipped in the next loop
            // because they exist in csdictNew.
            foreach (string dcName in csdictNew.Keys)
            {//Neue Wird hinzugefügt
                if (!csdictWatch.ContainsKey(dcName))
                {
                    csdictWatch.Add(dcName, "+");
                    StringLiI_A = StringLiI_A + " (+) " + dcName + "</br>";
                }
            }
            // The Remove-then-Add pair only marks the name in csdictNew; the returned text is
            // built from the strings.
            foreach (string dcName in csdictWatch.Keys)
            {//Überwachte wird entfernt
                if (!csdictNew.ContainsKey(dcName))
                {
                    csdictNew.Remove(dcName);
                    csdictNew.Add(dcName, "-");
                    StringLiO_R = StringLiO_R + " (─) ;" + dcName + "</br>";
                }
            }
            // Added names come before removed ones in the output.
            return StringLiI1 + StringLiI_A + StringLiO_R + "</ol></font>";
        }

        /// <summary>
        /// Groups already collected for the current account, keyed by objectGUID. getMember uses it
        /// to skip duplicates and to stop cycles in nested groups.
        /// </summary>
        public Dictionary<string,DataRow> dictADMemberOf = new Dictionary<string, DataRow>();
        /// <summary>
        /// UTC time of the last group load, which drives the incremental group search in
        /// loadADGroups. It is compared with today's date to force a full reload once a day.
        /// </summary>
        DateTime datFilterGroup = DateTime.MinValue;
        /// <summary>
        /// Returns an account's groups as a compact string: the primary group and the direct groups
        /// first, then ":::", then the indirect groups. Each SID has its domain prefix replaced by
        /// "#", and the result is cut to 1024 characters.
        /// </summary>
        public string getMemberOf(string nativeGUID, string objectSID, string primaryGroupID)
        {//objectSID unterschiedlich da RID nicht zum Suchen verwendet wird
            // Both collections are emptied, so each call starts a fresh membership list.
            tblGroupMemberOf.Clear();
            dictADMemberOf.Clear();
            string primaryGroupSID = string.Empty;
            string SIDString = string.Empty;
            string SIDDomainString = string.Empty;

            string[] sidSegments = objectSID.Split(new char[] { '-' });
            // The loop collects every segment except the last, so S-1-5-21-a-b-c-1105 yields
            // S-1-5-21-a-b-c- as the domain prefix.
            foreach (string groupstring in sidSegments)
            { SIDString += SIDDomainString; SIDDomainString = groupstring + "-"; }
            SIDStartString = SIDString;
            // The primary group is not listed in memberOf, so its SID is rebuilt from the domain
            // prefix and the RID. Example: prefix S-1-5-21-a-b-c- and 513 give S-1-5-21-a-b-c-513.
            primaryGroupSID = SIDString + primaryGroupID;
            string tempMemberO= string.Empty;
            // Binding by SID finds the group's DN, which is then looked up in the group cache.
            // Groups missing from the cache are left out.
            using (DirectoryEntry dePrimaryGroup = new DirectoryEntry("LDAP://<SID=" + primaryGroupSID + ">"))
            {
                DataRow row = tblADGroups.NewRow();
                // The primary group goes in first, so it is the first entry in the result string.
                if (dictADGroups.TryGetValue((string)dePrimaryGroup.Properties["distinguishedName"].Value, out row))
                {
                    tblGroupMemberOf.Rows.Add(row.ItemArray);
                    dictADMemberOf.Add(row["objectGUID"].ToString(), row);
                }
                row = null;
            }
            // The direct groups are added without recursion; rc then counts the primary group plus
            // the direct groups.
            getMember(nativeGUID, false);
            int rc = tblGroupMemberOf.Rows.Count;
            // A copy is iterated because the recursive getMember calls add rows to
            // tblGroupMemberOf.
            using (DataTable tblM = tblGroupMemberOf.Copy())
            {
                foreach (DataRow r in tblM.Rows)
                {
                    getMember(r["objectGUID"].ToString(), true);
                }
            }
            int i = 0;
            string t = string.Empty;
            // Example: primary 513, direct 1110 and indirect 1200 give "#513,#1110,:::,#1200". If
            // there are no indirect groups, no marker is added.
            foreach (DataRow r in tblGroupMemberOf.Rows)
            {
                // When rc is 0, the marker comes first, giving a string that starts with ",:::".
                if (i == rc) { tempMemberO = tempMemberO + ",:::"; }
                tempMemberO = tempMemberO + t + r["objectSID"].ToString().Replace(SIDString, "#");
                t = ",";
                i++;
            }
            // The cut at 1024 characters may split a SID.
            if(tempMemberO.Length > 1024)
            {
                return tempMemberO.Substring(0, 1024);
            }
            else
            {
                return tempMemberO;
            }
        }
        /// <summary>
        /// Adds each cached group in the object's memberOf to tblGroupMemberOf and dictADMemberOf
        /// and, when IndirectGroups is true, repeats this for that group's own memberOf.
        /// </summary>
        public void getMember(string nativeGUID, bool IndirectGroups = true)
        {
            using (DirectoryEntry deObject = new DirectoryEntry("LDAP://<GUID=" + nativeGUID + ">"))
            {
                // memberOf holds group DNs, which match the DN keys in dictADGroups.
                foreach (string dgn in deObject.Properties["MemberOf"])
                {
                    DataRow row = tblADGroups.NewRow();
                    // TryGetValue sets row to null for unknown groups, so groups not in the cache
                    // are skipped.
                    dictADGroups.TryGetValue(dgn, out row);
                    if (row != null)
                    {
                        DataRow rMof = tblADGroups.NewRow();
                        // A group already collected is skipped. This stops the recursion on cyclic
                        // nesting and keeps each group listed once.
                        if (!(dictADMemberOf.TryGetValue(row["objectGUID"].ToString(), out rMof)))
                        {
                            tblGroupMemberOf.Rows.Add(row.ItemArray);
                            dictADMemberOf.Add(row["objectGUID"].ToString(), row);
                            // Recursion happens only after the group is recorded, so each group is
                            // expanded at most once per getMemberOf call.
                            if (IndirectGroups) { getMember(row["objectGUID"].ToString(), true); }
                        }
                        rMof = null;
                    }
                    row = null;
                }
            }
        }

        /// <summary>
        /// Turns getMemberOf's compact form back into full SIDs: "#" is replaced by the domain
        /// prefix of objectSID, and the result is split at the commas.
        /// </summary>
        public string[] completeSIDfromID(string SIDString, string objectSID)
        {
            string domainSIDPrefix = string.Empty;
            string SIDDomainString = string.Empty;
            // The same prefix derivation as in getMemberOf: every SID segment except the last,
            // with a trailing dash.
            foreach (string groupstring in objectSID.Split(new char[] { '-' }))
            { domainSIDPrefix += SIDDomainString; SIDDomainString = groupstring + "-"; }
            // Example: "#513,:::,#1200" becomes S-1-5-21-a-b-c-513, :::, and S-1-5-21-a-b-c-1200.
            // An empty input yields one empty entry.
            return SIDString.Replace("#", domainSIDPrefix).Split(new char[] { ',' });
        }
        #endregion
    }
}
