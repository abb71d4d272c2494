// Stands in for ExcelLibrary.BinaryFileFormat: here the table of cell formats (the FONT and XF
// records of the .xls file). Cells that look the same share one NPOI cell style, so a sheet stays
// within the 4000 styles that an .xls file can hold.
using System.Collections.Generic;
using System.Drawing;
using ExcelLibrary.BinaryDrawingFormat;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using HAlign = NPOI.SS.UserModel.HorizontalAlignment;
using VAlign = NPOI.SS.UserModel.VerticalAlignment;

namespace ExcelLibrary.BinaryFileFormat
{
    public class CellStyleTable
    {
        private readonly HSSFWorkbook book;
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        private readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();

        public CellStyleTable(HSSFWorkbook book)
        {
            this.book = book;
        }

        // null for a cell that keeps the default look
        public ICellStyle StyleOf(ExcelCell cell)
        {
            string format = cell.Format;
            if (cell.Alignment == Alignment.Commas)
            {
                format = string.IsNullOrEmpty(format) ? "#,##0.00" : "#,##" + format;
            }
            if (cell.Font == null && cell.ForeColor == ExcelColor.Automatic && cell.Alignment == Alignment.General && string.IsNullOrEmpty(format))
                return null;

            string key = FontKey(cell.Font, cell.ForeColor) + "|" + cell.Alignment + "|" + format;
            ICellStyle style;
            if (styles.TryGetValue(key, out style)) return style;

            style = book.CreateCellStyle();
            if (cell.Font != null || cell.ForeColor != ExcelColor.Automatic)
                style.SetFont(FontOf(cell.Font, cell.ForeColor));
            HAlign h;
            VAlign v;
            Place(cell.Alignment, out h, out v);
            style.Alignment = h;
            style.VerticalAlignment = v;
            if (!string.IsNullOrEmpty(format))
                style.DataFormat = book.CreateDataFormat().GetFormat(format);
            styles.Add(key, style);
            return style;
        }

        private static string FontKey(Font font, ExcelColor color)
        {
            return (font == null ? "" : FontName(font) + "/" + font.SizeInPoints + "/" + (int)font.Style) + "/" + color;
        }

        // the family the caller asked for, not the one this machine put in its place
        private static string FontName(Font font)
        {
            return string.IsNullOrEmpty(font.OriginalFontName) ? font.Name : font.OriginalFontName;
        }

        private IFont FontOf(Font font, ExcelColor color)
        {
            string key = FontKey(font, color);
            IFont f;
            if (fonts.TryGetValue(key, out f)) return f;
            f = book.CreateFont();
            if (font != null)
            {
                f.FontName = FontName(font);
                f.FontHeightInPoints = font.SizeInPoints;
                f.IsBold = font.Bold;
                f.IsItalic = font.Italic;
                f.IsStrikeout = font.Strikeout;
                if (font.Underline) f.Underline = FontUnderlineType.Single;
            }
            f.Color = ColorPalette.IndexOf(color);
            fonts.Add(key, f);
            return f;
        }

        private static void Place(Alignment a, out HAlign h, out VAlign v)
        {
            v = VAlign.Bottom;
            switch (a)
            {
                case Alignment.Left: h = HAlign.Left; break;
                case Alignment.Right:
                case Alignment.RightAlignedText:
                case Alignment.Commas: h = HAlign.Right; break;
                case Alignment.Center:
                case Alignment.Centered:
                case Alignment.CenterAligned:
                case Alignment.CenterAlignedText: h = HAlign.Center; break;
                case Alignment.CenterRight:
                case Alignment.MiddleRight: h = HAlign.Right; v = VAlign.Center; break;
                case Alignment.MiddleCenter: h = HAlign.Center; v = VAlign.Center; break;
                case Alignment.TopLeft: h = HAlign.Left; v = VAlign.Top; break;
                case Alignment.TopCenter:
                case Alignment.TopCentered: h = HAlign.Center; v = VAlign.Top; break;
                case Alignment.TopRight: h = HAlign.Right; v = VAlign.Top; break;
                case Alignment.BottomRight: h = HAlign.Right; break;
                default: h = HAlign.General; break;
            }
        }
    }
}
