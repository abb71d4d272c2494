using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    /// <summary>
    /// Page event of the screens' PDF reports: at the foot of each page, the footer text that
    /// the screen put in DbModule.futor on the left and the page number on the right.
    /// </summary>
    public class TwoColumnHeaderFooter : PdfPageEventHelper
    {
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            Font footFont = FontFactory.GetFont(DbModule.pdfFontName, 8, Font.NORMAL);
            float y = document.BottomMargin / 2;
            ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_LEFT, new Phrase(DbModule.futor, footFont), document.LeftMargin, y, 0);
            ColumnText.ShowTextAligned(writer.DirectContent, Element.ALIGN_RIGHT, new Phrase("Page " + writer.PageNumber, footFont), document.PageSize.Width - document.RightMargin, y, 0);
        }
    }
}
