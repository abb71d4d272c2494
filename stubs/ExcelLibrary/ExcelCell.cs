// Stands in for the cell that ExcelLibrary.ExcelDocument[row, col] gives: its value and the
// look the program sets (font, font colour, alignment, number format). Workbook writes it.
using System.Drawing;

namespace ExcelLibrary
{
    public class ExcelCell
    {
        public object Value { get; set; }
        public Font Font { get; set; }
        public ExcelColor ForeColor { get; set; }
        public Alignment Alignment { get; set; }
        public string Format { get; set; }
    }
}
