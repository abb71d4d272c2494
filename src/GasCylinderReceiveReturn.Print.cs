/*
 * Builds two printable A4 PDF slips from rows on this form with iTextSharp and then opens the
 * file. The first handler prints received cylinders from g1 and adds a grand-total row taken from
 * g2's column header texts. The second prints returned cylinders from g3 with an empty remarks
 * column. Each handler reads company and report-style settings through the shared command cmdT,
 * builds a six-column heading table and a data table, adds both to the document, closes it and
 * starts the file. Both write the same Ecr1.pdf in the folder named by the printingMedia app
 * setting, so each run replaces the previous slip.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Configuration;
using ExcelLibrary.SpreadSheet;
using System.Drawing.Printing;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;
using Font = iTextSharp.text.Font;

namespace Welsaren
{
    public partial class GasCylinderReceiveReturn : Form
    {
        /// <summary>
        /// Produces the receipt PDF. The order of steps matters: settings are read before fontH2 is
        /// created, the file and writer are opened before anything is added, and both tables are
        /// added only once they are fully built, just before doc.Close and the process start.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int i, j;

            DataGridViewRow r;

            string pdfFolder = "";
            string bCompanyName = "";
            string bCompanyAddress = "";
            string sql, x, stfile;
            string loc, prnttitle;
            string reportContentBold = "0";
            int reportContentSize = 0;




            // Looks up the login location's name for the heading. This runs before the try block,
            // so an exception here does not reach the message boxes below.
            loc = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
            // A4 page with margins of 50 points on the left, right and top and 35 at the bottom,
            // given in iTextSharp's order: left, right, top, bottom.
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);

            // Fixed fonts all use DbModule.pdfFontName: 20 bold for the company name, 15 bold for
            // the title, and 10 bold for labels, totals and spacer cells.
            Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font fontH10 = FontFactory.GetFont(DbModule.pdfFontName, 0f);
            Font fontH3 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font fontH11 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font fontH7 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font fontH12 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font fontH13 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.BOLD);

           
                


            // Declared outside the try so the outer catch can close the stream when an error comes
            // after it was opened.
            FileStream pdfStream = null;
            try
            {
                // One query returns name/value pairs from both tables. Rows are matched by their
                // first column, so their order does not matter, and a missing row leaves the
                // default set above.
                sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = sql;
                // Reuses the form's cmdT, which needs an open connection. The reader is closed
                // before the command is used again.
                SqlDataReader drs = cmdT.ExecuteReader();
                while (drs.Read())
                {
                    // Only companyName, secondLine, reportContentBold and reportContentSize change
                    // anything. thirdLine and showBorderInLogoPdf hit empty branches, and a
                    // printingMedia row matches no branch. A non-numeric reportContentSize makes
                    // int.Parse throw into the outer catch.
                    if (drs[0].ToString().Equals("companyName"))
                        bCompanyName = drs[1].ToString();
                    else if (drs[0].ToString().Equals("secondLine"))
                        bCompanyAddress = drs[1].ToString();
                    else if (drs[0].ToString().Equals("thirdLine"))
                    { }
                    else if (drs[0].ToString().Equals("reportContentBold"))
                        reportContentBold = drs[1].ToString();
                    else if (drs[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(drs[1].ToString());
                    else if (drs[0].ToString().Equals("showBorderInLogoPdf"))
                    { }
                }
                drs.Close();

                // The folder comes from the application config, not from the query. It is joined
                // to the file name by plain concatenation, so it needs a trailing separator: a
                // setting of D:\Reports\ gives D:\Reports\Ecr1.pdf.
                pdfFolder = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                // Body font for the data, at reportContentSize points. It is bold only when
                // reportContentBold is exactly "1", and normal for any other value or when that
                // row is absent.
                Font fontH2 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));

                PdfWriter writer;
                try
                {
                    // FileMode.Create replaces any earlier Ecr1.pdf and fails while another
                    // process still holds that file open.
                    pdfStream = new FileStream(pdfFolder + "Ecr1.pdf", FileMode.Create);
                    writer = PdfWriter.GetInstance(doc, pdfStream);
                    // The page-event handler is attached before doc.Open, so it is in place from
                    // the first page on.
                    TwoColumnHeaderFooter footer = new TwoColumnHeaderFooter();
                    writer.PageEvent = footer;
                    doc.Open();

                }
                catch (Exception ex)
                {

                    // An exception whose text mentions "privilege" gets the fixed drive advice;
                    // any other shows its message together with the folder. Returning here means
                    // nothing is drawn and no file is started.
                    stfile = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(((ex.ToString().Contains("privilege")) ? stfile : (ex.Message.ToString() + " " + pdfFolder + " [To Change this, See Printer Settings->Printing Media]")), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                prnttitle = "Empty Cylinder Receipt [ECR I]";

                // Heading table with six equal columns across the full text width. Full-width rows
                // use Colspan 6, and the party/reference row splits the width 4 and 2.
                PdfPTable htable = new PdfPTable(6);
                htable.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();

                cell = new PdfPCell(new Phrase(bCompanyName, fontH1));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                // HorizontalAlignment 1 centres the text and 2 right-aligns it, following
                // iTextSharp's Element alignment values.
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                cell = new PdfPCell(new Phrase(bCompanyAddress, fontH7));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                //empty line
                for (i = 0; i < 2; i++)
                {
                    // Blank, borderless cells spanning every column give vertical spacing between
                    // the heading lines.
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(loc, fontH7));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                //empty line
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(prnttitle, fontH3));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                //empty line
                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }
                // The customer name takes the four left columns, with no alignment set, so it sits
                // at the left.
                cell = new PdfPCell(new Phrase("Customer:" + cmbCustomer.Text, fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = 4;
                htable.AddCell(cell);

                // The reference is the entry number, a hyphen, then the date in the current
                // culture's short date format, e.g. "Ref#:125-" followed by that date.
                cell = new PdfPCell(new Phrase("Ref#:" + txtEntryNo.Text + "-" + dtpDate.Value.ToShortDateString(), fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 2;
                htable.AddCell(cell);

                TextInfo cInfo = null;
                cInfo = new CultureInfo("en-us", false).TextInfo;
                x = cInfo.ToTitleCase(cInfo.ToLower(""));

                ////empty line
                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }


                //grid creation
              
                int COLUMNS = 8;
                // Data table with eight columns whose relative widths add up to 17. S# and Cap
                // each get 1/17 of the width, and Total, the widest, gets 3.25/17.
                PdfPTable table = new PdfPTable(COLUMNS);
                table.WidthPercentage = 100;
                table.SetWidths(new float[] { 1f, 2.5f,2.25f,2f,2.5f,1f,2.5f,3.25f});
                table.SpacingBefore = 4F;

                //// adding header
                String[] strColumns = { "S#", "Cyl No", "Sale Date", "Pending Days", "Rent", "Cap", "Charges", "Total" };

                // Header cells use the default font on a grey background. HeaderRows = 1 makes
                // iTextSharp repeat this row at the top of each page the table runs onto.
                for (j = 0; j < COLUMNS; j++)
                {
                    cell = new PdfPCell(new Phrase(strColumns[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                table.HeaderRows = 1;

                //// adding grid data

                j = 0;
                // The bound RowCount - 1 leaves out the last grid row. Only rows whose column 5
                // holds "Y" are printed. j numbers printed rows only: if rows 0 and 2 are flagged,
                // they print as S# 1 and 2.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    // A cell whose Value is null makes ToString throw. The outer catch then shows
                    // the exception message, and no file is started.
                    if (r.Cells[5].Value.ToString().Equals("Y"))
                    {
                        j++;
                        cell = new PdfPCell(new Phrase(j.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        // Grid columns map to PDF columns as 1 to Cyl No, 3 to Sale Date, 4 to
                        // Pending Days, 7 to Rent, 8 to Cap, 10 to Charges and 11 to Total. Each
                        // value prints as the cell's text, without reformatting.
                        cell = new PdfPCell(new Phrase(r.Cells[1].Value.ToString(), fontH2));
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                        
                        cell = new PdfPCell(new Phrase(r.Cells[4].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[7].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 2;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[8].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[10].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 2;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[11].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 2;
                        table.AddCell(cell);

                    }
                }
               
                //TOTAL
                cell = new PdfPCell(new Phrase("GRAND TOTAL", fontH7));
                // GRAND TOTAL spans the first four columns. The cells that follow fill Rent, Cap
                // (left blank), Charges and Total, giving 4+1+1+1+1 = 8 columns, so the row is
                // complete.
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);

                // Totals are the header texts of g2's columns 7, 10 and 11, parsed by float.Parse
                // in the current culture and shown with thousands separators and two decimals. A
                // header of 12345.5 prints as 12,345.50; a non-numeric header throws into the
                // outer catch.
                cell = new PdfPCell(new Phrase(float.Parse(g2.Columns[7].HeaderText).ToString("#,##0.00"), fontH7));
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("", fontH7));
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(float.Parse(g2.Columns[10].HeaderText).ToString("#,##0.00"), fontH7));
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(float.Parse(g2.Columns[11].HeaderText).ToString("#,##0.00"), fontH7));
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);
                

                //empty line
                for (i = 0; i < 10; i++)
                {
                    // Ten blank rows spanning the whole table push the signature caption down
                    // below the grid.
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = COLUMNS;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }


                // Signature caption spans the full table width, is right-aligned and uses the body
                // font.
                cell = new PdfPCell(new Phrase("Authorised Signatory [with Status & Seal]", fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = COLUMNS;
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);



                // The heading table is added before the grid. doc.Close then finishes the PDF, and
                // the file is started only after that.
                doc.Add(htable);
                doc.Add(table);
                doc.Close();

                Process p = new Process();
                // Process.Start receives the file path rather than a program name, so what opens
                // it depends on how the system handles PDF files.
                ProcessStartInfo s = new ProcessStartInfo(pdfFolder + "Ecr1.pdf");
                p.StartInfo = s;
                p.Start();
            }
            catch (Exception e1)
            {
                // Releases the output file if it was opened. The message is then chosen by
                // matching text in the exception: a file used by another process, a privilege or
                // UnauthorizedAccess error, or, for anything else, the exception message alone.
                if (pdfStream != null) pdfStream.Close();
                if (e1.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                    if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess"))
                    {
                        MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                        MessageBox.Show(e1.Message.ToString());

            }
        }





        /// <summary>
        /// Produces the return PDF with the same steps and settings as btnPrint_Click. It takes the
        /// supplier from cmbCustomer2, the entry number (trimmed) from txtEntryNo2 and the rows
        /// from g3, and prints no totals. It writes the same Ecr1.pdf, so it replaces a receipt
        /// printed earlier.
        /// </summary>
        private void btnPrint2_Click(object sender, EventArgs e)
        {
            int i, j;

            DataGridViewRow r;

            string pdfFolder = "";
            string bCompanyName = "";
            string bCompanyAddress = "";
            string sql, x, stfile;
            string loc, prnttitle;
            string reportContentBold = "0";
            int reportContentSize = 0;




            loc = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);

            Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font fontH10 = FontFactory.GetFont(DbModule.pdfFontName, 0f);
            Font fontH3 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font fontH11 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font fontH7 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font fontH12 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font fontH13 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.BOLD);






            FileStream pdfStream = null;
            try
            {
                sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = sql;
                SqlDataReader drs = cmdT.ExecuteReader();
                while (drs.Read())
                {
                    if (drs[0].ToString().Equals("companyName"))
                        bCompanyName = drs[1].ToString();
                    else if (drs[0].ToString().Equals("secondLine"))
                        bCompanyAddress = drs[1].ToString();
                    else if (drs[0].ToString().Equals("thirdLine"))
                    {
                    }
                    else if (drs[0].ToString().Equals("reportContentBold"))
                        reportContentBold = drs[1].ToString();
                    else if (drs[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(drs[1].ToString());
                    else if (drs[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                    }
                }
                drs.Close();

                pdfFolder = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                Font fontH2 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));

                PdfWriter writer;
                try
                {
                    // Same file name as the receipt handler, so a slip of either kind still held
                    // open by another process makes this fail.
                    pdfStream = new FileStream(pdfFolder + "Ecr1.pdf", FileMode.Create);
                    writer = PdfWriter.GetInstance(doc, pdfStream);
                    TwoColumnHeaderFooter footer = new TwoColumnHeaderFooter();
                    writer.PageEvent = footer;
                    doc.Open();

                }
                catch (Exception ex)
                {

                    stfile = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(((ex.ToString().Contains("privilege")) ? stfile : (ex.Message.ToString() + " " + pdfFolder + " [To Change this, See Printer Settings->Printing Media]")), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // Title for the return slip; the rest of the heading is laid out exactly as for
                // the receipt.
                prnttitle = "Empty Cylinder Return [ECR II]";

                PdfPTable htable = new PdfPTable(6);
                htable.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();

                cell = new PdfPCell(new Phrase(bCompanyName, fontH1));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                cell = new PdfPCell(new Phrase(bCompanyAddress, fontH7));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                //empty line
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(loc, fontH7));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                //empty line
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(prnttitle, fontH3));
                cell.BorderWidth = 0;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                htable.AddCell(cell);

                //emty cell
                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }
                // Supplier takes the place of Customer in the same 4-and-2 split. The date still
                // comes from dtpDate, the same picker the receipt uses.
                cell = new PdfPCell(new Phrase("Supplier:" + cmbCustomer2.Text, fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = 4;
                htable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Ref#:" + txtEntryNo2.Text.Trim() + "-" + dtpDate.Value.ToShortDateString(), fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 2;
                htable.AddCell(cell);

                TextInfo cInfo = null;
                cInfo = new CultureInfo("en-us", false).TextInfo;
                x = cInfo.ToTitleCase(cInfo.ToLower(""));

                ////empty line
                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    htable.AddCell(cell);
                }


                //grid creation

                int COLUMNS = 6;
                // Six columns with relative widths summing to 15.75. Remarks has the largest
                // share, 7/15.75, just under half the row.
                PdfPTable table = new PdfPTable(COLUMNS);
                table.WidthPercentage = 100;
                table.SetWidths(new float[] {1f, 2.5f,2.25f,2f,1f, 7f });
                table.SpacingBefore = 4F;

                //// adding header
                String[] strColumns = { "S#", "Cyl No", "Inv Date", "Pending Days", "Cap","Remarks" };

                for (j = 0; j < COLUMNS; j++)
                {
                    cell = new PdfPCell(new Phrase(strColumns[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                table.HeaderRows = 1;

                //// adding grid data

                j = 0;
                // Same filter and numbering as the receipt: every g3 row but the last, kept only
                // when column 5 is "Y", with S# counting printed rows from 1.
                for (i = 0; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];
                    if (r.Cells[5].Value.ToString().Equals("Y"))
                    {
                        j++;
                        cell = new PdfPCell(new Phrase(j.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        // Columns 1, 3, 4 and 8 of g3 fill Cyl No, Inv Date, Pending Days and Cap.
                        // The Remarks cell is printed empty for every row.
                        cell = new PdfPCell(new Phrase(r.Cells[1].Value.ToString(), fontH2));
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[4].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(r.Cells[8].Value.ToString(), fontH2));
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("", fontH2));
                        cell.HorizontalAlignment = 2;
                        table.AddCell(cell);

                    }
                }

              
                //empty line
                for (i = 0; i < 10; i++)
                {
                    // With no total row, the ten blank rows follow the data directly, before the
                    // signature caption.
                    cell = new PdfPCell(new Phrase("", fontH7));
                    cell.BorderWidth = 0;
                    cell.Colspan = COLUMNS;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }


                cell = new PdfPCell(new Phrase("Authorised Signatory [with Status & Seal]", fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = COLUMNS;
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);



                doc.Add(htable);
                doc.Add(table);
                doc.Close();

                Process p = new Process();
                ProcessStartInfo s = new ProcessStartInfo(pdfFolder + "Ecr1.pdf");
                p.StartInfo = s;
                p.Start();
            }
            catch (Exception e1)
            {
                // Closes the stream if it was opened, then shows the same text-matched messages as
                // the receipt handler.
                if (pdfStream != null) pdfStream.Close();
                if (e1.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                    if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess"))
                    {
                        MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                    {
                        MessageBox.Show(e1.Message.ToString());
                    }
                    

            }
        }

    }
   }
