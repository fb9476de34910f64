// Stand-in for Excel's Application (the COM server behind Microsoft.Office.Interop.Excel), which
// cannot run here. Written for this project from its caller (FormActiveDirectory.cs, ExportToExcel).
// It is compiled into NodeWatch together with the interop interfaces of
// src/Microsoft/Office/Interop/Excel/Microsoft.Office.Interop.Excel.cs, whose Application names
// ApplicationClass as its CoClass, so `new Application()` creates this class. A workbook keeps the
// cell values it is given; SaveAs writes the active sheet's cells to the named file as CSV (comma
// separated, UTF-8, rows 1..last used row, columns A..last used column), whatever the file's
// extension. Formatting (borders, fill, bold, selection, column widths, frozen panes) is accepted
// and not written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass : Application
    {
        private readonly ExcelWorkbooks workbooks = new ExcelWorkbooks();
        private readonly ExcelWindow window = new ExcelWindow();

        public Window ActiveWindow { get { return window; } }
        public string _Default { get { return "Microsoft Excel"; } }
        public Workbooks Workbooks { get { return workbooks; } }

        public Range get_Range(object Cell1, object Cell2)
        {
            if (workbooks.Count == 0) throw new InvalidOperationException("No workbook is open.");
            return workbooks.Last.Sheet.get_Range(Cell1, Cell2);
        }

        /// <summary>Closes the workbooks; what was not saved is discarded.</summary>
        public void Quit() { workbooks.Clear(); }
    }

    internal sealed class ExcelWindow : Window
    {
        public bool FreezePanes { get; set; }
    }

    internal sealed class ExcelWorkbooks : List<ExcelWorkbook>, Workbooks
    {
        public ExcelWorkbook Last { get { return this[Count - 1]; } }

        public Workbook Add(object Template)
        {
            var book = new ExcelWorkbook();
            base.Add(book);
            return book;
        }
    }

    internal sealed class ExcelWorkbook : Workbook
    {
        public readonly ExcelWorksheet Sheet = new ExcelWorksheet();

        public object ActiveSheet { get { return Sheet; } }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            var csv = new StringBuilder();
            int rows = Sheet.Values.Count == 0 ? 0 : Sheet.Values.Keys.Max(k => k.Key);
            int cols = Sheet.Values.Count == 0 ? 0 : Sheet.Values.Keys.Max(k => k.Value);
            for (int row = 1; row <= rows; row++)
            {
                for (int col = 1; col <= cols; col++)
                {
                    object value;
                    Sheet.Values.TryGetValue(new KeyValuePair<int, int>(row, col), out value);
                    if (col > 1) csv.Append(',');
                    csv.Append(CsvField(Convert.ToString(value, CultureInfo.CurrentCulture) ?? ""));
                }
                csv.Append("\r\n");
            }
            File.WriteAllText((string)Filename, csv.ToString(), new UTF8Encoding(false));
        }

        private static string CsvField(string text)
        {
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }

    internal sealed class ExcelWorksheet : _Worksheet
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;

        /// <summary>The values set so far, by (row, column), both counted from 1.</summary>
        internal readonly Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();

        public string Name { get; set; } = "Sheet1";

        public Range Cells { get { return new ExcelRange(this, 1, 1, MaxRow, MaxColumn); } }

        public Range get_Range(object Cell1, object Cell2)
        {
            int[] from = ParseAddress(Cell1);
            int[] to = Cell2 == null || Cell2 is Missing ? from : ParseAddress(Cell2);
            return new ExcelRange(this, Math.Min(from[0], to[0]), Math.Min(from[1], to[1]), Math.Max(from[0], to[0]), Math.Max(from[1], to[1]));
        }

        // "AB12" -> row 12, column 28.
        private static int[] ParseAddress(object address)
        {
            string text = ((string)address).Replace("$", "").Trim().ToUpperInvariant();
            int i = 0, column = 0;
            for (; i < text.Length && text[i] >= 'A' && text[i] <= 'Z'; i++) column = column * 26 + (text[i] - 'A' + 1);
            int row;
            if (column == 0 || column > MaxColumn || !int.TryParse(text.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row) || row < 1 || row > MaxRow)
                throw new ArgumentException("Not a cell address: " + address);
            return new[] { row, column };
        }
    }

    internal sealed class ExcelRange : Range
    {
        private readonly ExcelWorksheet sheet;
        private readonly int top, left, bottom, right;

        internal ExcelRange(ExcelWorksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { var cell = Cell(RowIndex, ColumnIndex); return new ExcelRange(sheet, cell.Key, cell.Value, cell.Key, cell.Value); }
            set { sheet.Values[Cell(RowIndex, ColumnIndex)] = value; }
        }

        private KeyValuePair<int, int> Cell(object rowIndex, object columnIndex)
        {
            if (rowIndex is Missing || columnIndex is Missing) throw new NotSupportedException("A cell is addressed by row and column here.");
            return new KeyValuePair<int, int>(top + Convert.ToInt32(rowIndex) - 1, left + Convert.ToInt32(columnIndex) - 1);
        }

        /// <summary>Formatting is not part of the CSV file: it is taken and not kept.</summary>
        public Borders Borders { get { return new ExcelBorders(); } }
        public Interior Interior { get { return new ExcelInterior(); } }
        public Font Font { get { return new ExcelFont(); } }
        public Range EntireColumn { get { return new ExcelRange(sheet, 1, left, ExcelWorksheet.MaxRow, right); } }

        /// <summary>Selection and column widths are not part of the CSV file.</summary>
        public object Select() { return true; }
        public object AutoFit() { return true; }
    }

    internal sealed class ExcelBorders : Borders
    {
        public Border this[XlBordersIndex Index] { get { return new ExcelBorder(); } }
    }

    internal sealed class ExcelBorder : Border
    {
        public object LineStyle { get; set; }
        public object Color { get; set; }
        public object Weight { get; set; }
    }

    internal sealed class ExcelInterior : Interior
    {
        public object Pattern { get; set; }
        public object TintAndShade { get; set; }
        public object PatternTintAndShade { get; set; }
        public object ThemeColor { get; set; }
    }

    internal sealed class ExcelFont : Font
    {
        public object Bold { get; set; }
    }
}
