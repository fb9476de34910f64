/*
 * Holds shared styling for DataGridViews, owner-drawn TabControls and a form title bar. The static
 * constructor fills three shared cell styles once. The DataGridView extensions assign those same
 * objects to each grid. setStyle for a TabControl turns on owner drawing and hooks
 * tabControl1_DrawItem, which reads the shared font, string format and offset fields. SetTitle
 * finds child controls by name inside a panel called panelTitle, and each control is styled only
 * if it is found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NodeWatch
{
    public static class scStyle
    {
        #region Var

        /// <summary>
        /// These three instances are shared by every grid that setStyle, setDataGridViewHeaderStyle
        /// or setDataGridViewRowStyle styles.
        /// </summary>
        public static DataGridViewCellStyle
            dgvHeaderCellStyle = new DataGridViewCellStyle(),
            dgvCellStyle = new DataGridViewCellStyle(),
            dgvAlternateCellStyle = new DataGridViewCellStyle();

        static Font _tabFont = new Font("Microsoft Sans Serif", (float)12, FontStyle.Bold, GraphicsUnit.Point);
        /// <summary>
        /// One StringFormat serves every owner-drawn tab, and tabControl1_DrawItem resets its
        /// alignments on each draw.
        /// </summary>
        static StringFormat _stringFlags = new StringFormat();

        private static Pen PenFrameActive = new Pen(Color.Black, 1);
        private static Pen PenFrameInactive = new Pen(Color.DarkGray, 1);

        static Brush
            BrushTextActive = new SolidBrush(Color.Black),
            BrushTextInactive = new SolidBrush(Color.Black);

        /// <summary>
        /// The pixel offset by which the selected tab's image and text are moved right and down.
        /// </summary>
        static int MoveSelectesRegister = 2;

        #endregion

        #region Style Results

        // constructor for Static Variables
        static scStyle() {
            // The static constructor runs before any member of scStyle is first used, so the
            // styles are filled before any grid receives them.
            dgvCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dgvCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dgvCellStyle.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dgvCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;

            dgvAlternateCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dgvAlternateCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvAlternateCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dgvAlternateCellStyle.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dgvAlternateCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            // Both row styles get 3 pixels of padding above and below, matching the 32 pixel row
            // height set by the extensions.
            dgvAlternateCellStyle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);

            dgvCellStyle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);

            dgvHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvHeaderCellStyle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dgvHeaderCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dgvHeaderCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dgvHeaderCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dgvHeaderCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            // WrapMode True lets header text wrap, and the AutoSize header height mode set below
            // gives wrapped headers room.
            dgvHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        }

        /// <summary>
        /// Styles headers and cells in one call. When AlternateRowsCellStyle is false, the grid's
        /// existing alternating style is kept.
        /// </summary>
        public static void setStyle(this DataGridView dgv, bool AlternateRowsCellStyle = true)
        {
            // Colors Add Columns
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle = scStyle.dgvHeaderCellStyle;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Colors Add Fields RowheaderCol
            dgv.RowTemplate.Height = 32;
            dgv.DefaultCellStyle = scStyle.dgvCellStyle;
            if (AlternateRowsCellStyle)
            {
                dgv.AlternatingRowsDefaultCellStyle = scStyle.dgvAlternateCellStyle;
            }
        }

        /// <summary>
        /// Applies the header part of setStyle only.
        /// </summary>
        public static void setDataGridViewHeaderStyle(this DataGridView dgv)
        {
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle = scStyle.dgvHeaderCellStyle;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        /// <summary>
        /// Applies the row part of setStyle, and always sets the alternating style as well.
        /// </summary>
        public static void setDataGridViewRowStyle(this DataGridView dgv)
        {
            dgv.DefaultCellStyle = scStyle.dgvCellStyle;
            dgv.AlternatingRowsDefaultCellStyle = scStyle.dgvAlternateCellStyle;
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.RowTemplate.Height = 32;
        }

        /// <summary>
        /// The column's own font is used when it has one; otherwise the inherited font is used.
        /// Bold is ORed into its style, so Italic or Underline are kept. The same steps repeat for
        /// the combo box, button and link column types below.
        /// </summary>
        public static void SetBold(this DataGridViewTextBoxColumn dgvc)
        {
            Font originalFont;
            if (dgvc.DefaultCellStyle.Font != null)
                originalFont = dgvc.DefaultCellStyle.Font;
            else
                originalFont = dgvc.InheritedStyle.Font;

            Font boldFont = new Font(originalFont.Name, originalFont.Size,
                                            originalFont.Style | FontStyle.Bold,
                                            originalFont.Unit, originalFont.GdiCharSet,
                                            originalFont.GdiVerticalFont);

            dgvc.DefaultCellStyle.Font = boldFont;
        }

        /// <summary>
        /// Same steps as the text box column version.
        /// </summary>
        public static void SetBold(this DataGridViewComboBoxColumn dgvc)
        {
            Font originalFont;
            if (dgvc.DefaultCellStyle.Font != null)
                originalFont = dgvc.DefaultCellStyle.Font;
            else
                originalFont = dgvc.InheritedStyle.Font;

            Font boldFont = new Font(originalFont.Name, originalFont.Size,
                                            originalFont.Style | FontStyle.Bold,
                                            originalFont.Unit, originalFont.GdiCharSet,
                                            originalFont.GdiVerticalFont);

            dgvc.DefaultCellStyle.Font = boldFont;
        }

        /// <summary>
        /// Same steps as the text box column version.
        /// </summary>
        public static void SetBold(this DataGridViewButtonColumn dgvc)
        {
            Font originalFont;
            if (dgvc.DefaultCellStyle.Font != null)
                originalFont = dgvc.DefaultCellStyle.Font;
            else
                originalFont = dgvc.InheritedStyle.Font;

            Font boldFont = new Font(originalFont.Name, originalFont.Size,
                                            originalFont.Style | FontStyle.Bold,
                                            originalFont.Unit, originalFont.GdiCharSet,
                                            originalFont.GdiVerticalFont);

            dgvc.DefaultCellStyle.Font = boldFont;
        }

        /// <summary>
        /// Same steps as the text box column version.
        /// </summary>
        public static void SetBold(this DataGridViewLinkColumn dgvc)
        {
            Font originalFont;
            if (dgvc.DefaultCellStyle.Font != null)
                originalFont = dgvc.DefaultCellStyle.Font;
            else
                originalFont = dgvc.InheritedStyle.Font;

            Font boldFont = new Font(originalFont.Name, originalFont.Size,
                                            originalFont.Style | FontStyle.Bold,
                                            originalFont.Unit, originalFont.GdiCharSet,
                                            originalFont.GdiVerticalFont);

            dgvc.DefaultCellStyle.Font = boldFont;
        }


        #endregion

        #region Style Tabs

        /// <summary>
        /// A fixed tab size is used only when both sizes are positive; otherwise SizeMode and
        /// ItemSize stay as they are. Each call adds another DrawItem handler.
        /// </summary>
        public static void setStyle(this TabControl tabCon, int RegisterWidth = 0, int RegisterHeigth = 0)
        {
            if (RegisterWidth > 0 && RegisterHeigth > 0)
            {
                tabCon.SizeMode = TabSizeMode.Fixed;
                tabCon.ItemSize = new Size(RegisterWidth, RegisterHeigth);
            }

            tabCon.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
            tabCon.DrawMode = TabDrawMode.OwnerDrawFixed;

            // Only the pages present now get the 5 pixel sky blue strip along their top edge; its
            // anchors let it stretch with the page width.
            foreach (TabPage tp in tabCon.TabPages)
            {
                tp.BorderStyle = BorderStyle.None;

                Panel panel = new Panel();

                panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panel.BackColor = Color.LightSkyBlue;
                panel.Location = new Point(0, 0);
                panel.Size = new Size(tp.Width, 5);

                tp.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Draws one tab header. The active tab gets a black frame with a sky blue fill and offset
        /// content; the others get a grey edge with a white smoke fill.
        /// </summary>
        private static void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabCon = sender as TabControl;
            Graphics _graphics = e.Graphics;
            TabPage _tabPage = tabCon.TabPages[e.Index];
            Rectangle _tabBounds = tabCon.GetTabRect(e.Index);

            _stringFlags.Alignment = StringAlignment.Near;
            _stringFlags.LineAlignment = StringAlignment.Center;

            //Adjust the alignment and bounds if an image exists
            int reg_x = 10;
            int reg_y = 0;
            int imgWidth = 0;

            if (tabCon.ImageList != null)
            {
                imgWidth += tabCon.ImageList.ImageSize.Width + reg_x;
                reg_y = ((_tabBounds.Height - tabCon.ImageList.ImageSize.Height) / 2) + 3;
                reg_x += _tabBounds.X;
            }
            else
            {
                _stringFlags.Alignment = StringAlignment.Center;
            }

            // Aktiv Tab Style
            if (e.State == DrawItemState.Selected)
            {
                // The black rectangle is 2 pixels taller than the tab, and the sky blue fill inset
                // by 1 pixel leaves a black line on the top and left edges.
                _graphics.FillRectangle(Brushes.Black,
                    _tabBounds.X,
                    _tabBounds.Y,
                    _tabBounds.Width,
                    _tabBounds.Height + 2);

                _graphics.FillRectangle(Brushes.LightSkyBlue,
                    _tabBounds.X + 1,
                    _tabBounds.Y + 1,
                    _tabBounds.Width - 1,
                    _tabBounds.Height + 1);


                if (_tabPage.ImageIndex > -1)
                {
                    _graphics.DrawImage(tabCon.ImageList.Images[_tabPage.ImageIndex], new Point(reg_x + MoveSelectesRegister, reg_y + MoveSelectesRegister));
                }

                // The text rectangle moves past the image width and by the selection offset before
                // the text is drawn.
                _tabBounds.Location = new Point(_tabBounds.Location.X + MoveSelectesRegister + imgWidth, _tabBounds.Location.Y + MoveSelectesRegister);

                _graphics.DrawString(_tabPage.Text, _tabFont, BrushTextActive, _tabBounds, _stringFlags);
            }
            else
            {
                try
                {
                    _graphics.FillRectangle(Brushes.DarkGray,
                        _tabBounds.X,
                        _tabBounds.Y,
                        _tabBounds.Width - 1,
                        _tabBounds.Height);

                    // WhiteSmoke is drawn over e.Bounds, 3 pixels taller, on top of the dark grey
                    // base.
                    _graphics.FillRectangle(Brushes.WhiteSmoke, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height + 3);

                    BrushTextInactive = new SolidBrush(e.ForeColor);

                    if (_tabPage.ImageIndex > -1)
                    {
                        _graphics.DrawImage(tabCon.ImageList.Images[_tabPage.ImageIndex], new Point(reg_x, reg_y));
                    }

                    _tabBounds.Location = new Point(_tabBounds.Location.X + imgWidth, _tabBounds.Location.Y);

                    _graphics.DrawString(_tabPage.Text, _tabFont, BrushTextInactive, _tabBounds, _stringFlags);
                }
                catch
                {
                    // If anything fails while an inactive tab is drawn, the rest of that tab is
                    // skipped.
                    return;
                }
            }
        }

        #endregion

        #region Style Form

        public static void SetTitle(this Form frm, bool setButtonSize = true)
        {

            Color BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            // BtnHeight is 52 - 10 - 7 = 35, which leaves room in the 52 pixel title panel.
            int
                BoxHeight = 52,
                BorderSize = 1,
                BtnWidth = 140,
                BtnHeight = (BoxHeight - 10 - 7);

            Font titleFont = new Font("Microsoft Sans Serif", (float)16, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            FlatStyle btnStyle = FlatStyle.Flat;
            Color btnBorderColor = Color.Black;
            Font btnFont = new Font("Microsoft Sans Serif", (float)12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            // Nothing happens when the form has no control keyed panelTitle. Each child found
            // below is styled independently.
            int idx = frm.Controls.IndexOfKey("panelTitle");

            if (idx >= 0)
            {
                Panel panel = frm.Controls[idx] as Panel;

                panel.BorderStyle = BorderStyle.FixedSingle;
                panel.BackColor = BackColor;
                panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panel.Height = BoxHeight;

                // Panel Title Title
                idx = panel.Controls.IndexOfKey("lblTitle");

                if (idx >= 0)
                {
                    Label lblTitle = panel.Controls[idx] as Label;

                    lblTitle.AutoSize = true;
                    lblTitle.Font = titleFont;
                    // Placed at x 68, just right of the 50 pixel icon at x 12, which ends at x 62.
                    lblTitle.Location = new Point(68, 12);
                    lblTitle.TabStop = false;
                }

                // Panel Title Icon
                idx = panel.Controls.IndexOfKey("pbTitle");

                if (idx >= 0)
                {
                    PictureBox pictureIcon = panel.Controls[idx] as PictureBox;

                    pictureIcon.Location = new Point(12, 0);
                    pictureIcon.Size = new Size(50, 50);
                    pictureIcon.SizeMode = PictureBoxSizeMode.Zoom;
                    pictureIcon.TabIndex = 0;
                    pictureIcon.TabStop = false;
                }

                // Title OK Button
                idx = panel.Controls.IndexOfKey("btnOK");

                // A panel without btnOK uses btnClose and styles it the same way.
                if (idx < 0)
                    idx = panel.Controls.IndexOfKey("btnClose");

                if (idx >= 0)
                {
                    Button buttonOK = panel.Controls[idx] as Button;

                    buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    buttonOK.BackColor = StandardColor.ButtonGreen;

                    buttonOK.FlatAppearance.BorderColor = btnBorderColor;
                    buttonOK.FlatAppearance.BorderSize = BorderSize;
                    buttonOK.FlatStyle = btnStyle;
                    buttonOK.Font = btnFont;

                    if (setButtonSize)
                        buttonOK.Size = new Size(BtnWidth, BtnHeight);

                    // The button is right-aligned with a 10 pixel margin and centred vertically.
                    // Example: panel width 800 and a 140x35 button give (650, 8).
                    buttonOK.Location = new Point(panel.Width - buttonOK.Width - 10, (BoxHeight - buttonOK.Height) / 2);
                    buttonOK.UseVisualStyleBackColor = false;
                }

                // Title Cancel Button
                idx = panel.Controls.IndexOfKey("btnCancel");

                if (idx >= 0)
                {
                    Button buttonCancel = panel.Controls[idx] as Button;

                    buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    buttonCancel.BackColor = StandardColor.ButtonRed;

                    buttonCancel.FlatAppearance.BorderColor = btnBorderColor;
                    buttonCancel.FlatAppearance.BorderSize = BorderSize;
                    buttonCancel.FlatStyle = btnStyle;
                    buttonCancel.Font = btnFont;

                    // Only the width is forced here; the Cancel button keeps its own height.
                    if (setButtonSize)
                        buttonCancel.Size = new Size(BtnWidth, buttonCancel.Height);

                    // The button's own width is subtracted twice, once for the OK button's place.
                    // With two 140 pixel buttons on an 800 pixel panel, Cancel sits at x 500 and
                    // ends 10 pixels before OK.
                    buttonCancel.Location = new Point(panel.Width - buttonCancel.Width - buttonCancel.Width - 20, (BoxHeight - buttonCancel.Height) / 2);
                    buttonCancel.UseVisualStyleBackColor = false;
                }
            }
        }

        #endregion

    }
}
