// Stands in for ExcelLibrary.BinaryDrawingFormat: here only the colour palette, which maps an
// ExcelColor to the index of the same colour in the .xls (BIFF8) default palette.
using NPOI.HSSF.Util;

namespace ExcelLibrary.BinaryDrawingFormat
{
    public static class ColorPalette
    {
        public static short IndexOf(ExcelColor color)
        {
            switch (color)
            {
                case ExcelColor.Blue: return HSSFColor.Blue.Index;
                case ExcelColor.DarkRed: return HSSFColor.DarkRed.Index;
                case ExcelColor.Magenta: return HSSFColor.Pink.Index; // FF00FF in the BIFF8 palette
                default: return HSSFColor.Automatic.Index;
            }
        }
    }
}
