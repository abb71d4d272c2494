// Stands in for ExcelLibrary.ExcelColor: the font colours the program gives cells.
// ColorPalette turns each into the .xls palette index.
namespace ExcelLibrary
{
    public enum ExcelColor
    {
        Automatic,
        Blue,
        DarkRed,
        Magenta
    }
}
