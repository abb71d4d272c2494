/*
 * Handles part of a supplier-payment form: it tidies amount text boxes when focus leaves them and
 * builds two PDF reports with iTextSharp. The leave handler reformats whichever box lost focus
 * with fmtStr and then reruns the form's totals. Both report handlers follow the same sequence.
 * They read company lines and report style settings through the shared command cmdT and build
 * fonts from them. They then open a PDF in the folder named by the printingMedia app setting, fill
 * a borderless heading table and a bordered detail table, close the document and launch the file.
 * A failure while creating the file returns early with a drive hint, and later failures are
 * matched by message text to pick what the user sees.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Management;
using System.Globalization;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ExcelLibrary.SpreadSheet;

namespace Welsaren
{
    public partial class SuppliersPayment : Form
    {
        /// <summary>
        /// One Leave handler serves several amount boxes and tells them apart by comparing sender
        /// with each field. An empty box becomes string.Format(fmtStr, 0). Any other text is parsed
        /// as a float in the current culture and reformatted, so typing 12.5 gives 12.5 rendered
        /// through fmtStr. findTotals runs after every branch, even when sender matches none of the
        /// boxes. A parse failure is caught and ignored, so the box keeps the typed text and
        /// findTotals is not reached.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAmount)
                {
                    if (txtAmount.Text.Equals(""))
                        txtAmount.Text = string.Format(fmtStr, 0);
                    else
                        txtAmount.Text = string.Format(fmtStr, float.Parse(txtAmount.Text));
                }
                else if (sender == txtAmount3)
                {
                    if (txtAmount3.Text.Equals(""))
                        txtAmount3.Text = string.Format(fmtStr, 0);
                    else
                    {
                        txtAmount3.Text = string.Format(fmtStr, float.Parse(txtAmount3.Text));
                    }
                    // txtAmount3 is the only box that also triggers findTotals3, which runs before
                    // the common findTotals call below.
                    findTotals3();
                }
                else if (sender == txtLessRs)
                {
                    if (txtLessRs.Text.Equals(""))
                        txtLessRs.Text = string.Format(fmtStr, 0);
                    else
                        txtLessRs.Text = string.Format(fmtStr, float.Parse(txtLessRs.Text));
                }
                else if (sender == txtBankCharges)
                {
                    if (txtBankCharges.Text.Equals(""))
                        txtBankCharges.Text = string.Format(fmtStr, 0);
                    else
                        txtBankCharges.Text = string.Format(fmtStr, float.Parse(txtBankCharges.Text));
                }
                else if (sender == txtBankCharges2)
                {
                    if (txtBankCharges2.Text.Equals(""))
                        txtBankCharges2.Text = string.Format(fmtStr, 0);
                    else
                        txtBankCharges2.Text = string.Format(fmtStr, float.Parse(txtBankCharges2.Text));
                }
                else if (sender == txtProcessFee)
                {
                    if (txtProcessFee.Text.Equals(""))
                        txtProcessFee.Text = string.Format(fmtStr, 0);
                    else
                        txtProcessFee.Text = string.Format(fmtStr, float.Parse(txtProcessFee.Text));
                }
                else if (sender == txtInterest)
                {
                    if (txtInterest.Text.Equals(""))
                        txtInterest.Text = string.Format(fmtStr, 0);
                    else
                        txtInterest.Text = string.Format(fmtStr, float.Parse(txtInterest.Text));
                }
                findTotals();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds WorkInProgress.pdf from the rows of grid g33 for the party chosen in cmbParty,
        /// under the company name and address. pdfStream is kept in a local so the outer catch can
        /// close it if a later step throws.
        /// </summary>
        private void btnWorkInProgress_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0;
            DataGridViewRow r;
            string fnStr = "", coName = "", coAddr = "", pdfTitle = "", contentBold = "0";
            string clientDispStr = "Team:";
            int contentSize = 0;
            string SQL = "";

            // The heading carries the From date exactly as dtpFrom displays it.
            string pdfHeading = "Work In Progress & Amount Payable [From:"+dtpFrom.Text+"]";

            // A4 page with margins in points: 50 left, 50 right, 50 top and 35 bottom.
            Document pdfDoc = new Document(PageSize.A4, 50f, 50f, 50.0f, 35.0f);
            FileStream pdfStream = null;
            try
            {
                // The integer app setting pdfReportContentColor is turned into a BaseColor by
                // CModule.getForeColor, and every font below uses it. A missing or non-numeric
                // setting throws into the outer catch before any file is created.
                BaseColor headerColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));

                iTextSharp.text.Font fontT = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, headerColor),
                    fontT1 = FontFactory.GetFont(DbModule.pdfFontName, 0, headerColor),
                    font20 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, headerColor),
                    font10 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL, headerColor),
                    font10B = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD, headerColor),
                    fontB = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD, headerColor),
                    font8 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL, headerColor);

                // One query returns key/value pairs, merged by UNION: company lines from
                // companyTable plus report options from registryTable.
                SQL = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                    "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf'," +
                    "'showSalesPages','coExperienceLabel')";
                cmdT.CommandText = SQL;
                SqlDataReader Areader = cmdT.ExecuteReader();

                while (Areader.Read())
                {
                    // Only companyName, secondLine, reportContentBold and reportContentSize are
                    // kept here; any other keys returned are ignored.
                    if (Areader[0].ToString().Equals("companyName"))
                        coName = Areader[1].ToString();
                    else if (Areader[0].ToString().Equals("secondLine"))
                        coAddr = Areader[1].ToString();
                    else if (Areader[0].ToString().Equals("reportContentBold"))
                        contentBold = Areader[1].ToString();
                    else if (Areader[0].ToString().Equals("reportContentSize"))
                        contentSize = int.Parse(Areader[1].ToString());
                }
                // Closing the reader frees the connection behind cmdT for the next command, since
                // a connection normally allows one open reader at a time.
                Areader.Close();

                // fnStr is placed directly in front of the file name, so the printingMedia setting
                // must end with a path separator for the PDF to land inside that folder.
                fnStr = ConfigurationManager.AppSettings["printingMedia"];

                // Detail text font: its size comes from reportContentSize (0 if that key is
                // absent), and it is bold only when reportContentBold is exactly "1".
                iTextSharp.text.Font selectedFont2 = FontFactory.GetFont(DbModule.pdfFontName, contentSize, contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, headerColor);

                PdfWriter writer;
                try
                {
                    // FileMode.Create overwrites any earlier WorkInProgress.pdf. If that file is
                    // locked, the exception lands in the catch just below.
                    pdfStream = new FileStream(fnStr + "WorkInProgress.pdf", FileMode.Create);
                    writer = PdfWriter.GetInstance(pdfDoc, pdfStream);
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    // The page event handler is attached before Open so its callbacks cover the
                    // first page as well.
                    writer.PageEvent = PageEventHandler;

                    pdfDoc.Open();
                }
                catch (Exception exp)
                {
                    // Any failure while creating or opening the file ends the method here. A
                    // message containing "privilege" gets the short drive hint; anything else
                    // shows the full exception text together with the target folder.
                    string driveHint = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((exp.ToString().Contains("privilege")) ? driveHint : exp.ToString() + " " + fnStr + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                PdfPTable fTable = new PdfPTable(4);

                fTable.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();

                // Heading cells are borderless and centred and stack in this order: company name,
                // address, title, team line, spacers, report heading, then one more spacer.
                cell = new PdfPCell(new Phrase(coName, fontT));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(coAddr, font10B));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                // pdfTitle is never assigned in this method, so this row prints empty text in the
                // title font.
                cell = new PdfPCell(new iTextSharp.text.Phrase(pdfTitle, fontT));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                // The team line joins the fixed label with the party text from cmbParty.
                cell = new PdfPCell(new Phrase(clientDispStr + cmbParty.Text, font20));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                // Two borderless empty cells act as vertical spacing between the team line and the
                // report heading.
                for (k = 0; k < 2; ++k)
                {
                    cell = new PdfPCell(new Phrase("", font10B));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    fTable.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase(pdfHeading, font20));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                // This loop runs once, adding a single spacer under the heading before the detail
                // table starts.
                for (k = 0; k < 1; ++k)
                {
                    cell = new PdfPCell(new Phrase("", font10B));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    fTable.AddCell(cell);
                }

                // Detail table with relative column widths 0.80 + 2.8 + 2 + 10 = 15.6. Particulars
                // therefore gets 10/15.6, about 64% of the page width, and S# about 5%.
                PdfPTable t = new PdfPTable(4);
                string[] colHead = { "S#", "Job Ref#", "Date", "Particulars" };

                t.WidthPercentage = 100;
                t.SetWidths(new float[] { 0.80f, 2.8f, 2, 10 });
                t.SpacingBefore = 5;

                // The grey header cells use the default font rather than selectedFont2.
                for (j = 0; j < 4; ++j)
                {
                    cell = new PdfPCell(new Phrase(colHead[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);
                }

                // HeaderRows = 1 makes iText repeat the grey header row on each page the table
                // spills onto. slno counts only printed rows, starting at 1.
                int slno = 1; t.HeaderRows = 1;
                // The loop stops one short of RowCount, so the grid's last row is never printed.
                // It also ends early at the first row whose column 1 is null. Example: with
                // RowCount 6 and column 1 null in row 3, rows 0 to 2 print as S# 1 to 3.
                for (i = 0; i < (g33.RowCount - 1); ++i)
                {
                    r = g33.Rows[i];

                    if (r.Cells[1].Value == null) break;

                    cell = new PdfPCell(new Phrase((slno).ToString(), selectedFont2));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);
                    // Grid columns 1, 2 and 5 fill Job Ref#, Date and Particulars. A null in
                    // column 2 or 5 throws, and the outer catch reports it without starting the
                    // viewer.
                    cell = new PdfPCell(new Phrase(r.Cells[1].Value.ToString(), selectedFont2));
                    t.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[2].Value.ToString(), selectedFont2));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[5].Value.ToString(), selectedFont2));
                    t.AddCell(cell);

                    ++slno;
                }

                // The tables are added only after every row is built; the heading table goes first
                // so it sits above the detail table on page one.
                pdfDoc.Add(fTable);
                pdfDoc.Add(t);

                // Closing the document finishes the PDF and has to happen before the viewer is
                // launched, otherwise the viewer would read an incomplete file.
                pdfDoc.Close();

                // The PDF path itself is started as the process, relying on the shell's file
                // association to open it.
                Process myProcess = new Process();
                ProcessStartInfo myInfo = new ProcessStartInfo(fnStr + "WorkInProgress.pdf");
                myProcess.StartInfo = myInfo;
                myProcess.Start();
            }
            catch (Exception pe)
            {
                // Cleanup closes the document if it was opened and the stream if it was created,
                // releasing the file before the message appears. Errors from closing a half-built
                // document are swallowed.
                try { if (pdfDoc.IsOpen()) pdfDoc.Close(); }
                catch (Exception) { }
                if (pdfStream != null) pdfStream.Close();
                // The message is chosen by searching the exception text. A locked file asks the
                // user to close the open document, access or privilege errors suggest another
                // drive, and anything else shows the plain message.
                if (pe.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if(pe.ToString().Contains("required privilege") || pe.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(pe.Message);
            }
        }
        /// <summary>
        /// Builds Voucher.pdf, a payment voucher for the current entry. It holds a company heading
        /// with an optional logo, payee and document lines from the form, a five-column table with
        /// at most one expense row and a grand total, and a signature block. This handler keeps no
        /// stream variable, and its catch shows a message without closing the document.
        /// </summary>
        private void btnPrintVoucherOLD_Click(object sender, EventArgs e)
        {
            int i = 0, k = 0;

            string fnStr = "", coName = "", coAddr = "", pdfTitle = "", ledAccIdOfDisc = "0", contentBold = "0";
            int contentSize = 0;
            string discAccName = "";
            float tamt = 0;
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;

            // The expense head is found in two steps: the servicePaidId entry of registryTable
            // gives an account id, which then selects the account name from accounts.
            ledAccIdOfDisc = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='servicePaidId'");
            discAccName = DbModule.getSingleFieldT("accounts", "account", "accId=" + ledAccIdOfDisc);

            // Both flags stay "0" (no logo, no image border) unless the settings read below say
            // otherwise.
            string printLogo = "0", showAddrBorder = "0";

            string pdfHeading = "Expenses Report [Work Order#:"+txtEntryNo.Text+"]";

            Document pdfDoc = new Document(PageSize.A4, 50f, 50f, 50.0f, 35.0f);
            try
            {
                BaseColor headerColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));

                iTextSharp.text.Font fontT = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, headerColor),
                    fontT1 = FontFactory.GetFont(DbModule.pdfFontName, 0, headerColor),
                    font20 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, headerColor),
                    font10 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL, headerColor),
                    font10B = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD, headerColor),
                    fontB = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD, headerColor),
                    font8 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL, headerColor);

                // printLogo comes from the app configuration file, not from the database rows read
                // next.
                printLogo = ConfigurationManager.AppSettings["showCustomerLogo"];

                string SQL = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                    "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf'," +
                    "'showSalesPages','coExperienceLabel')";
                cmdT.CommandText = SQL;
                SqlDataReader Areader = cmdT.ExecuteReader();

                // Besides the company lines, this loop also keeps thirdLine in pdfTitle and
                // showBorderInLogoPdf in showAddrBorder, which controls the logo border.
                while (Areader.Read())
                {
                    if (Areader[0].ToString().Equals("companyName"))
                        coName = Areader[1].ToString();
                    else if (Areader[0].ToString().Equals("secondLine"))
                        coAddr = Areader[1].ToString();
                    else if (Areader[0].ToString().Equals("thirdLine"))
                        pdfTitle = Areader[1].ToString();
                    else if (Areader[0].ToString().Equals("reportContentBold"))
                        contentBold = Areader[1].ToString();
                    else if (Areader[0].ToString().Equals("reportContentSize"))
                        contentSize = int.Parse(Areader[1].ToString());
                    else if (Areader[0].ToString().Equals("showBorderInLogoPdf"))
                        showAddrBorder = Areader[1].ToString();
                }
                Areader.Close();

                fnStr = ConfigurationManager.AppSettings["printingMedia"];

                iTextSharp.text.Font selectedFont2 = FontFactory.GetFont(DbModule.pdfFontName, contentSize, contentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, headerColor);
                PdfWriter writer;
                try
                {
                    // FileMode.Create overwrites any earlier Voucher.pdf in the printing-media
                    // folder.
                    writer = PdfWriter.GetInstance(pdfDoc, new FileStream(fnStr + "Voucher.pdf", FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;

                    pdfDoc.Open();
                }
                catch (Exception exp)
                {
                    string driveHint = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((exp.ToString().Contains("privilege")) ? driveHint : exp.ToString() + " " + fnStr + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Five heading columns; the detail lines further down split them 3 + 2, with payee
                // details on the left and document details on the right.
                PdfPTable fTable = new PdfPTable(5);

                fTable.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();
                String pimageloc = "";

                // Only the exact setting "1" adds the logo. It is loaded from
                // Images\LOGO100x60.jpg under the program's startup folder and scaled to 100 by 61
                // points.
                if (printLogo.Equals("1"))
                {
                    pimageloc = System.Windows.Forms.Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    // Image.FromFile throws if the file is missing, which aborts the voucher
                    // through the outer catch.
                    System.Drawing.Image img = System.Drawing.Image.FromFile(pimageloc);
                    iTextSharp.text.Image imgT = iTextSharp.text.Image.GetInstance(img, ImageFormat.Jpeg);
                    imgT.ScaleAbsolute(100f, 61f);

                    // showAddrBorder "0" hides the image border with white and zero width, and "1"
                    // draws a thin black one. Any other value keeps iText's defaults.
                    if (showAddrBorder.Equals("0"))
                    {
                        imgT.BorderColor = iTextSharp.text.BaseColor.WHITE;
                        imgT.BorderWidth = 0;
                    }
                    else if (showAddrBorder.Equals("1"))
                    {
                        imgT.BorderColor = iTextSharp.text.BaseColor.BLACK;
                        imgT.BorderWidth = 0.001f;
                    }

                    // 15 is iText's flag sum for top, bottom, left and right (1 + 2 + 4 + 8), so
                    // the chosen border style applies to all four sides.
                    imgT.Border = 15;
                    
                    cell = new iTextSharp.text.pdf.PdfPCell(imgT);
                    cell.BorderWidth = 0;
                    // The logo cell spans as many heading rows as txtLogoRowspan gives. Text that
                    // is not an integer throws into the outer catch.
                    cell.Rowspan = int.Parse(txtLogoRowspan.Text);
                    fTable.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase(coName, fontT));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(coAddr, font10B));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                for (k = 0; k < 2; ++k)
                {
                    cell = new PdfPCell(new Phrase("", font10B));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    fTable.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("PAYMENT VOUCHER", font20));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                fTable.AddCell(cell);

                // Five spacer cells separate the voucher title from the detail lines.
                for (k = 0; k < 5; ++k)
                {
                    cell = new PdfPCell(new Phrase("", font10B));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    fTable.AddCell(cell);
                }

                // Each heading line from here pairs a three-column left cell with a two-column
                // right cell. The party name fills both the Payee and the Vendor/Team lines.
                cell = new PdfPCell(new Phrase("Payee       :"+cmbParty.Text, selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                fTable.AddCell(cell);
                cell = new PdfPCell(new Phrase("Document#          :"+txtEntryNo.Text, selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                fTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Vendor/Team :"+cmbParty.Text, selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                fTable.AddCell(cell);
                // The date prints with dashes replaced by slashes. The same cell object is then
                // added a second time with a three-column span.
                cell = new PdfPCell(new Phrase("Date               :"+dtpDate.Text.Replace("-","/"), selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                fTable.AddCell(cell);
                cell.Colspan = 3;
                fTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Cheque#            :"+txtNonCashNo.Text, selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                fTable.AddCell(cell);
                cell = new PdfPCell(new Phrase("Reference   :"+txtEntryNo.Text, selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                fTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Amount for Payment :"+txtAmount.Text, selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                fTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("Particilars : Team Payment", selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                fTable.AddCell(cell);
                // Deduction is fixed text of 0.00, so Net Payment repeats the same txtAmount text
                // as Amount for Payment.
                cell = new PdfPCell(new Phrase("Deduction          : 0.00", selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                fTable.AddCell(cell);

                cell = new PdfPCell(new Phrase("", selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                fTable.AddCell(cell);
                cell = new PdfPCell(new Phrase("Net Payment        :"+txtAmount.Text, selectedFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                fTable.AddCell(cell);

                for (k = 0; k < 4; ++k)
                {
                    cell = new PdfPCell(new Phrase("", font10B));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    fTable.AddCell(cell);
                }

                // Relative widths 0.75 + 1.75 + 4 + 3 + 2 = 11.5, so Expenses Head takes 4/11.5,
                // about 35% of the width, and Amount about 17%.
                PdfPTable t = new PdfPTable(5);
                string[] colHead = { "S#", "Date", "Expenses Head", "Voucher#", "Amount" };

                t.WidthPercentage = 100;
                t.SetWidths(new float[] { 0.75f, 1.75f, 4.0f, 3.0f, 2.0f});
                t.SpacingBefore = 4;

                for (i = 0; i < 5; ++i)
                {
                    cell = new PdfPCell(new Phrase(colHead[i]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);
                }

                int slno = 1; t.HeaderRows = 1;

                // A detail row is written only for a positive amount, and tamt then equals that
                // amount. At zero the table holds just the header and a grand total of 0. Example:
                // txtAmount 1500.00 gives one row and a total of 1500 formatted with fmtStr2. Text
                // that float.Parse rejects throws into the outer catch.
                if (float.Parse(txtAmount.Text) > 0)
                {
                    tamt += float.Parse(txtAmount.Text);

                    cell = new PdfPCell(new Phrase((slno).ToString(), selectedFont2));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);


                    cell = new PdfPCell(new Phrase(dtpDate.Text, selectedFont2));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);

                    // The account name looked up at the start fills Expenses Head, and the entry
                    // number doubles as the voucher number.
                    cell = new PdfPCell(new Phrase(discAccName, selectedFont2));
                    t.AddCell(cell);

                    cell = new PdfPCell(new Phrase(txtEntryNo.Text, selectedFont2));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);

                    cell = new PdfPCell(new Phrase(txtAmount.Text, selectedFont2));
                    cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("GRAND TOTAL", fontB));
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                t.AddCell(cell);

                // The total is formatted with fmtStr2 rather than the fmtStr used by the text
                // boxes, so its text can differ from the Amount cell above it.
                cell = new PdfPCell(new Phrase(tamt.ToString(fmtStr2), fontB));
                cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                t.AddCell(cell);

                // Ten borderless spacer cells leave room above the signature lines at the foot of
                // the table.
                for (k = 0; k < 10; ++k)
                {
                    cell = new PdfPCell(new Phrase("", font10B));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    t.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("Recieved :", fontB));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                t.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature[Name,Designaton on behalf of the Payee Company]", fontB));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                t.AddCell(cell);


                // The heading table is added before the detail table so it appears first on the
                // page.
                pdfDoc.Add(fTable);
                pdfDoc.Add(t);

                // Closing finishes the PDF before the viewer opens it.
                pdfDoc.Close();

                Process myProcess = new Process();
                ProcessStartInfo myInfo = new ProcessStartInfo(fnStr + "Voucher.pdf");
                myProcess.StartInfo = myInfo;
                myProcess.Start();
            }
            catch (Exception pe)
            {
                // No cleanup happens here. The message is chosen by the same text matching as in
                // the work-in-progress report.
                if (pe.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (pe.ToString().Contains("required privilege") || pe.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(pe.Message);
            }
        }
    }//SuppliersPayment
}
