// Stands in for ExcelLibrary.SpreadSheet.Workbook: the one worksheet that an ExcelDocument
// fills (its cells and column widths), turned into an NPOI HSSF workbook when it is saved.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelLibrary.BinaryFileFormat;
using ExcelLibrary.CompoundDocumentFormat;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ExcelLibrary.SpreadSheet
{
    /// <summary>
    /// Unlike ExcelLibrary's Workbook, which keeps a Worksheets list of named sheets, each with its
    /// own Cells, this one holds the cells of a single sheet directly and always writes it as
    /// "Sheet1".
    /// </summary>
    public class Workbook
    {
        private readonly SortedDictionary<int, SortedDictionary<int, ExcelCell>> rows = new SortedDictionary<int, SortedDictionary<int, ExcelCell>>();
        private readonly SortedDictionary<int, double> columnWidths = new SortedDictionary<int, double>();

        public ExcelCell Cell(int row, int col)
        {
            if (row < 0 || row > 65535 || col < 0 || col > 255)
                throw new ArgumentOutOfRangeException("row, col", "An .xls sheet has rows 0-65535 and columns 0-255: [" + row + "," + col + "]");
            SortedDictionary<int, ExcelCell> cells;
            if (!rows.TryGetValue(row, out cells))
            {
                cells = new SortedDictionary<int, ExcelCell>();
                rows.Add(row, cells);
            }
            ExcelCell cell;
            if (!cells.TryGetValue(col, out cell))
            {
                cell = new ExcelCell();
                cells.Add(col, cell);
            }
            return cell;
        }

        // width in pixels, as the callers give it
        public void SetColumnWidth(int col, double width)
        {
            columnWidths[col] = width;
        }

        public void Write(Stream stream, string author)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            CellStyleTable styles = new CellStyleTable(book);

            foreach (KeyValuePair<int, double> cw in columnWidths)
            {
                // Excel counts a width in 1/256 of a character; a character of the default font is 7 pixels
                sheet.SetColumnWidth(cw.Key, (int)Math.Min(255 * 256, Math.Max(0, cw.Value) * 256 / 7));
            }

            foreach (KeyValuePair<int, SortedDictionary<int, ExcelCell>> r in rows)
            {
                IRow row = sheet.CreateRow(r.Key);
                foreach (KeyValuePair<int, ExcelCell> c in r.Value)
                {
                    ICell cell = row.CreateCell(c.Key);
                    SetValue(cell, c.Value.Value);
                    ICellStyle style = styles.StyleOf(c.Value);
                    if (style != null) cell.CellStyle = style;
                }
            }
            CompoundDocument.Write(book, author, stream);
        }

        private static void SetValue(ICell cell, object value)
        {
            if (value == null || value is DBNull) return;
            if (value is string) cell.SetCellValue((string)value);
            else if (value is bool) cell.SetCellValue((bool)value);
            else if (value is DateTime) cell.SetCellValue((DateTime)value);
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
                cell.SetCellValue(Convert.ToDouble(value));
            else cell.SetCellValue(value.ToString());
        }
    }
}
