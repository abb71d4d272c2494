// Stands in for ExcelLibrary.Alignment: where the text of a cell stands (across and down).
// Each name the program uses is kept; CellStyleTable turns it into the cell's .xls alignment.
namespace ExcelLibrary
{
    public enum Alignment
    {
        General,
        Left,
        Right,
        Center,
        Centered,
        CenterAligned,
        CenterAlignedText,
        RightAlignedText,
        CenterRight,
        MiddleCenter,
        MiddleRight,
        TopLeft,
        TopCenter,
        TopCentered,
        TopRight,
        BottomRight,
        // right-aligned, and the number is shown with thousands separators
        Commas
    }
}
