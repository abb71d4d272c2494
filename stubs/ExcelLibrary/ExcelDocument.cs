// Stands in for ExcelLibrary.ExcelDocument, the .xls writer the program's reports export
// through: cells by [row, col], column widths in pixels, the author, and Save to a stream or a
// path. The workbook is written as a real .xls (BIFF8) file by NPOI; see SpreadSheet/Workbook.
using System.IO;
using ExcelLibrary.SpreadSheet;

namespace ExcelLibrary
{
    public class ExcelDocument
    {
        private readonly Workbook workbook = new Workbook();

        // the user named as the author of the file
        public string UserName { get; set; }

        // kept for the callers; the text is written as Unicode, which needs no code page
        public int CodePage { get; set; }

        public ExcelCell this[int row, int col]
        {
            get { return workbook.Cell(row, col); }
        }

        public void ColumnWidth(int col, double width)
        {
            workbook.SetColumnWidth(col, width);
        }

        public void WriteCell(int row, int col, object value)
        {
            workbook.Cell(row, col).Value = value;
        }

        public void Save(Stream stream)
        {
            workbook.Write(stream, UserName);
        }

        public void Save(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                Save(fs);
            }
        }
    }
}
