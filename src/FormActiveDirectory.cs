/*
 * Adds close handling, an Excel export of the result grid and live updates of two day-count
 * filters to the Active Directory form. The export starts Excel through COM interop, copies the
 * grid's visible header texts and cell values into a new worksheet, styles and freezes the header
 * row, then offers a save dialog. The two text-change handlers write parsed day counts into the
 * shared DCADE filter object, which btnRefresh_Click sets again from the same boxes before it
 * starts a check.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormActiveDirectory : System.Windows.Forms.Form
    {

        private void gbActiveDirectory_Enter(object sender, EventArgs e)
        {
        }

        private void evt_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Commits any cell edit still pending in the result grid when the form closes.
            this.tbl_ADExclDNDataGridView.EndEdit();

        }
        // ============================================
        // EXCEL Export
        // ============================================
        private void ExportToExcel(DataGridView dgv)
        {

            // The wait cursor stays on until the save dialog opens; the finally block resets it on
            // every path.
            this.Cursor = Cursors.WaitCursor;
            Microsoft.Office.Interop.Excel._Application excel = default(Microsoft.Office.Interop.Excel._Application);
            Microsoft.Office.Interop.Excel._Workbook workBook = default(Microsoft.Office.Interop.Excel._Workbook);
            Microsoft.Office.Interop.Excel._Worksheet workSheet = default(Microsoft.Office.Interop.Excel._Worksheet);
            object missing = Type.Missing;
            excel = new Microsoft.Office.Interop.Excel.Application();

            workBook = excel.Workbooks.Add(missing);
            workSheet = (Microsoft.Office.Interop.Excel._Worksheet)workBook.ActiveSheet;
            workSheet.Name = "ExportedFromDatGrid";

            try
            {
                int StartRow = 1;
                
                int StartCol = 1;


                // Row -1 is the header pass; the grid has no new-row line, so every row is exported.
                for (int Row = -1; Row <= dgv.Rows.Count - 1; Row++)
                {
                    // Stopping at Count - 3 leaves out the last two columns by index, which are
                    // the image and button columns that Load adds last.
                    for (int Col = 0; Col <= dgv.Columns.Count - 3; Col++)
                    {
                        // Hidden columns, columns with a blank header and image columns are
                        // skipped, so sheet columns stay packed with no gaps.
                        if (dgv.Columns[Col].Visible && dgv.Columns[Col].HeaderText.Trim() != "" && dgv.Columns[Col].CellType.Name != "DataGridViewImageCell")

                        {
                            // The first outer pass (Row -1) writes only the header row; data
                            // starts on sheet row 2.
                            if (StartRow == 1)
                            {
                                workSheet.Cells[StartRow, StartCol] = dgv.Columns[Col].HeaderText;
                            }
                            else if (dgv.Columns[Col].CellType.Name == "DataGridViewCheckBoxCell")
                            {
                                // Checkbox cells become "X" when true and an empty cell otherwise.
                                workSheet.Cells[StartRow, StartCol] = ((bool)dgv.Rows[Row].Cells[Col].Value == true) ? "X" : "";
                            }
                            else
                            {
                                // Any exception in the try block ends the export with a message
                                // box; the finally block still quits Excel.
                                workSheet.Cells[StartRow, StartCol] = dgv.Rows[Row].Cells[Col].Value.ToString();
                            }
                            StartCol = StartCol + 1;
                        }
                    }
                    StartCol = 1;
                    StartRow += 1;
                }

                //Set Range property
                Microsoft.Office.Interop.Excel.Range rgHead = workSheet.get_Range("A1", "AB1");
                var borders = rgHead.Borders as Microsoft.Office.Interop.Excel.Borders;
                Microsoft.Office.Interop.Excel.Border bor = borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom];
                bor.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                bor.Color = System.Drawing.Color.Black;
                bor.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick;
                rgHead.Interior.Pattern = Microsoft.Office.Interop.Excel.Constants.xlNone;
                rgHead.Interior.TintAndShade = 0.599993896298105D;
                rgHead.Interior.PatternTintAndShade = 0;
                rgHead.Interior.ThemeColor = Microsoft.Office.Interop.Excel.XlThemeColor.xlThemeColorAccent1;
                rgHead.Font.Bold = true;
                // StartRow is one past the last written row. With 3 grid rows the loop runs for
                // Row -1 to 2, writes sheet rows 1 to 4 and leaves StartRow at 5, so AutoFit
                // covers A1:AB5. Columns past AB get no header style or AutoFit.
                Microsoft.Office.Interop.Excel.Range fullRange = workSheet.get_Range("A1", "AB" + StartRow);

                fullRange.Select();
                fullRange.EntireColumn.AutoFit();

                excel.get_Range("A2").Select();

                // With A2 selected, freezing panes keeps sheet row 1, the header, in view while
                // scrolling.
                excel.ActiveWindow.FreezePanes = true;

                //SaveAs
                this.Cursor = Cursors.Default;
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                // FilterIndex is 1-based, so 2 preselects "All files (*.*)" and not the .xlsx
                // entry.
                dlg.FilterIndex = 2;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    workBook.SaveAs(dlg.FileName, missing, missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether the file was saved, the dialog was cancelled or an exception was
                // caught.
                excel.Quit();
                workSheet = null;
                workBook = null;
                excel = null;
                this.Cursor = Cursors.Default;
            }
        }

        private void btnExcelExport_Click(object sender, EventArgs e)
        {
            ExportToExcel(tbl_ADExclDNDataGridView);
        }

        private void txtPWLastSetDays_TextChanged(object sender, EventArgs e)
        {
            int days;
            // Non-numeric text is ignored here and the last valid value stays; btnRefresh_Click
            // reads the box again and refuses non-numeric text with a message.
            if (int.TryParse(txtPWLastSetDays.Text, out days))
            {
                DCADE.FilterPWLastSetDays = days;
            }
        }

        private void txtPWExpiresDays_TextChanged(object sender, EventArgs e)
        {
            int days;
            // As with the box above, non-numeric text leaves the previous
            // FilterPasswordExpiresDays value in place.
            if (int.TryParse(txtPWExpiresDays.Text, out days))
            {
                DCADE.FilterPasswordExpiresDays = days;
            }
        }
    }
}
