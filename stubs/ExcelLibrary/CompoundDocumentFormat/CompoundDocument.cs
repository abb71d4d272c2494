// Stands in for ExcelLibrary.CompoundDocumentFormat: writing the workbook as an OLE2 compound
// document (the container of an .xls file), with the author in its summary information.
using System.IO;
using NPOI.HSSF.UserModel;

namespace ExcelLibrary.CompoundDocumentFormat
{
    public static class CompoundDocument
    {
        public static void Write(HSSFWorkbook book, string author, Stream stream)
        {
            book.CreateInformationProperties();
            if (!string.IsNullOrEmpty(author))
            {
                book.SummaryInformation.Author = author;
                book.SummaryInformation.LastAuthor = author;
            }
            // the caller closes its stream itself
            book.Write(stream, true);
        }
    }
}
