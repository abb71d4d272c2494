/*
 * Builds a payment statement PDF for the patient shown on the bill preparation form and opens it,
 * and handles the keypress and leave events that keep the discount, payment and amount boxes
 * numeric and recompute balances. The report handler reads settings from the app config and from
 * registryTable through cmdR, then writes a heading table and a detail table to PaymentReport.pdf
 * under the printingMedia folder. The detail table's columns depend on registry flags and on the
 * totals held in g12's header texts, and its rows come from g1, filtered by the charge and
 * remittance check boxes. findTotals and txtDiscount_Leave both write lblBalance from
 * lblBalanceTotal, txtDiscount and txtPayment, and every amount is formatted with the shared
 * fmtStr.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace Welsaren {
    public partial class BillPreperation : Form {
        /// <summary>
        /// Builds and opens the PDF in one pass: reads settings, binds the writer, fills a
        /// five-column heading table and a detail table of variable width, adds both, closes the
        /// document and launches the file. A failure after the output file is created goes to the
        /// outer catch, which only shows a message box. FileMode.Create overwrites the same file on
        /// every run.
        /// </summary>
        private void btnPritReportPdf_Click(object sender, System.EventArgs e) {
            int rowCount = 0;
            int i = 0;
            int j = 0;
            System.Windows.Forms.DataGridViewRow dr;
            string q = "";
            string reportPath = "";
            string companyName = "";
            string secondLine = "";
            string thirdLine = "";
            string deptName = "";
            string clerkName = "";
            // These flags hold "0"/"1" text and are compared as strings, so any value other than
            // "1" counts as off. The registry lookups below overwrite these starting values.
            string showDoctor = "1";
            string discountPl = "0";
            string insurancePl = "0";
            bool showDoctorWithPan = false;
            // Starts with the plain layout (code "a", four columns); it is widened below when
            // discount or insurance columns are needed.
            int colCount = 4;
            string colLayout = "a";
            TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
            // Report subtitle: the caption box text, then " as on ", then the picker date passed
            // through CModule.ddmmyy.
            string dB2 = txtCaption.Text + " as on " + CModule.ddmmyy(dtpDate.Text);
            String reportContentBoldSetting = "0";
            int reportContentSize = 0;
            // A4 page with 50-point margins on the left, right and top and 35 points at the
            // bottom, in iTextSharp's left, right, top, bottom order.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            reportContentBoldSetting = ConfigurationManager.AppSettings[@"reportContentBold"];
            // These parses and the font sizes below run before the try, so a missing or
            // non-numeric setting throws out of the handler instead of reaching the message boxes.
            reportContentSize = int.Parse(ConfigurationManager.AppSettings[@"reportContentSize"].ToString());
            iTextSharp.text.Font winFont1 = FontFactory.GetFont(DbModule.pdfFontName, float.Parse(ConfigurationManager.AppSettings[@"winCompanyFontSizePymt"]), iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font winFont2 = FontFactory.GetFont(DbModule.pdfFontName, float.Parse(ConfigurationManager.AppSettings[@"winCompanyFontSizePymt"]) - 2, iTextSharp.text.Font.BOLD);
            // Example: with reportContentSize 9, mainFont, winFont and sansFont are 9 points,
            // sansFontH is 10, and sansFont7 and sansFont7D are 8. mainFont is bold only when
            // reportContentBold is exactly "1".
            iTextSharp.text.Font mainFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBoldSetting.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font winFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font sansFontH = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize + 1, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font sansFont7D = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize - 1, iTextSharp.text.Font.BOLD);
            // The caption fonts take their size from winCaptionFontSizePymt, and sansFontCT is two
            // points larger. winFont2 is two points below winFont1.
            iTextSharp.text.Font sansFontC = FontFactory.GetFont(DbModule.pdfFontName, int.Parse(ConfigurationManager.AppSettings[@"winCaptionFontSizePymt"]), iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font sansFontCU = FontFactory.GetFont(DbModule.pdfFontName, int.Parse(ConfigurationManager.AppSettings[@"winCaptionFontSizePymt"]), iTextSharp.text.Font.UNDERLINE);
            iTextSharp.text.Font sansFontCT = FontFactory.GetFont(DbModule.pdfFontName, int.Parse(ConfigurationManager.AppSettings[@"winCaptionFontSizePymt"]) + 2, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font sansFont7 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize - 1, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font sansFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, iTextSharp.text.Font.BOLD);
            try {
                clerkName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                // Saves the caption back under paymentCaption. Single quotes are doubled so that a
                // caption containing an apostrophe stays one SQL string literal.
                DbModule2.updateSingleFieldT("registryTable", "entryValue", "'" + txtCaption.Text.Replace("'", "''") + "'", "fentry='paymentCaption'");
                // Each setting comes from the same select_entryValue command with only the
                // @pFEntry value changed. ExecuteScalar returns the first column of the first row;
                // a key with no row returns null, and its ToString throws into the outer catch.
                cmdR.CommandText = @"select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paymentDeptName";
                deptName = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showInsuranceInCash";
                insurancePl = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showSexAgeInCash";
                showDoctor = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showDiscountInCash";
                discountPl = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showDoctorInPrint";
                // Only the exact text "1" turns this flag and the logo flag on.
                showDoctorWithPan = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;
                cmdR.Parameters[0].Value = "showCustomerLogo";
                bool customerLogoFlag = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;
                cmdR.Parameters[0].Value = "paymentDeptName";
                deptName = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showBorderInLogoPdf";
                string showBorderInLogoPdf = cmdR.ExecuteScalar().ToString();
                companyName = DbModule.companyName;
                secondLine = DbModule.secondLine;
                thirdLine = DbModule.thirdLine;
                // printingMedia is used as a folder prefix joined directly to "PaymentReport.pdf",
                // so the setting must carry its own trailing separator.
                reportPath = ConfigurationManager.AppSettings[@"printingMedia"];
                PdfWriter writer;
                TwoColumnHeaderFooter PageEventHandler;
                // The inner try covers only creating the file and opening the document. If the
                // exception text mentions "privilege" the drive advice is shown; otherwise the
                // message and the path are shown. Either way the handler returns with nothing
                // written.
                try {
                    writer = PdfWriter.GetInstance(document, new System.IO.FileStream(reportPath + "PaymentReport.pdf", System.IO.FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    // The writer must be bound and the page event attached before document.Open,
                    // so that the header/footer handler receives the opening and first-page
                    // events.
                    writer.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (System.Exception exc) {
                    q = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    System.Windows.Forms.MessageBox.Show((exc.ToString().Contains("privilege")) ? q : exc.Message.ToString() + " " + reportPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                // Heading table: five columns at full width. Most heading cells span all five; the
                // department and doctor row splits them three and two.
                PdfPTable tabFot = new PdfPTable(5);
                tabFot.WidthPercentage = 100;
                PdfPCell cWat = new PdfPCell();
                // The logo is read from Images\LOGO100x60.jpg under the application folder and
                // scaled to 100 by 61 points. Its box border is 1 point wide only when
                // showBorderInLogoPdf is "1", and its cell spans five rows. A missing file throws
                // into the outer catch.
                if (customerLogoFlag) {
                    string imagepath = System.Windows.Forms.Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image img11 = System.Drawing.Image.FromFile(imagepath);
                    Image imgWat = Image.GetInstance(img11, System.Drawing.Imaging.ImageFormat.Jpeg);
                    imgWat.ScaleAbsolute(100f, 61f);
                    imgWat.Border = Rectangle.BOX;
                    imgWat.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    imgWat.BorderWidth = showBorderInLogoPdf.Equals("1") ? 1f : 0f;
                    cWat = new PdfPCell(imgWat);
                    cWat.Rowspan = 5;
                    tabFot.AddCell(cWat);
                }
                // Five centred, borderless rows follow: the company name, the second and third
                // lines from DbModule, the department name from the registry, and the
                // caption-and-date subtitle. In iTextSharp, HorizontalAlignment 0 is left, 1 is
                // centre and 2 is right.
                cWat = new PdfPCell(new Phrase(companyName, winFont1));
                cWat.BorderWidth = 0;
                cWat.Colspan = 5;
                cWat.HorizontalAlignment = 1;
                tabFot.AddCell(cWat);
                cWat = new PdfPCell(new Phrase(secondLine, winFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = 5;
                cWat.HorizontalAlignment = 1;
                tabFot.AddCell(cWat);
                cWat = new PdfPCell(new Phrase(thirdLine, mainFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = 5;
                cWat.HorizontalAlignment = 1;
                tabFot.AddCell(cWat);
                cWat = new PdfPCell(new Phrase(deptName, sansFontCT));
                cWat.BorderWidth = 0;
                cWat.Colspan = 5;
                cWat.HorizontalAlignment = 1;
                tabFot.AddCell(cWat);
                cWat = new PdfPCell(new Phrase(dB2, sansFontCU));
                cWat.BorderWidth = 0;
                cWat.Colspan = 5;
                cWat.HorizontalAlignment = 1;
                tabFot.AddCell(cWat);
                // Empty borderless cells with rowspan 2 act as vertical spacing. The same pattern
                // recurs further down.
                for (i = 0; i < 3; i++) {
                    cWat = new PdfPCell(new Phrase("", mainFont));
                    cWat.BorderWidth = 0;
                    cWat.Colspan = 5;
                    cWat.Rowspan = 2;
                    cWat.HorizontalAlignment = 1;
                    tabFot.AddCell(cWat);
                }
                // Builds "Patient#:" plus the trimmed patient number, a comma and the lblPatient
                // text. When showSexAgeInCash is "1", "  Age:" and the lblGender and lblDob texts
                // are appended.
                q = "Patient#:" + txtPatientNo.Text.Trim() + "," + lblPatient.Text;
                if (showDoctor.Equals("1")) {
                    q += "  Age:" + lblGender.Text + " " + lblDob.Text;
                }
                cWat = new PdfPCell(new Phrase(q, winFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = 5;
                tabFot.AddCell(cWat);
                cWat = new PdfPCell(new Phrase("Department:" + lblCategory.Text, winFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = 3;
                tabFot.AddCell(cWat);
                // The "Doctor:" prefix appears only when showDoctorInPrint is "1"; otherwise the
                // bare lblDoctor text is printed.
                cWat = new PdfPCell(new Phrase((showDoctorWithPan ? "Doctor:" : "") + lblDoctor.Text, winFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = 2;
                tabFot.AddCell(cWat);
                cWat = new PdfPCell(new Phrase("", mainFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = 5;
                cWat.Rowspan = 2;
                cWat.HorizontalAlignment = 1;
                tabFot.AddCell(cWat);
                for (i = 0; i < 1; i++) {
                    cWat = new PdfPCell(new Phrase("", mainFont));
                    cWat.BorderWidth = 0;
                    cWat.Colspan = 5;
                    cWat.Rowspan = 2;
                    cWat.HorizontalAlignment = 1;
                    tabFot.AddCell(cWat);
                }
                // Flags can only be switched on here: a discount or insurance total above zero in
                // g12's headers forces that column in even when the setting is "0". Header text
                // that is not a number makes float.Parse throw into the outer catch.
                if (float.Parse(g12.Columns[4].HeaderText) > 0) {
                    discountPl = "1";
                }
                if (float.Parse(g12.Columns[5].HeaderText) > 0) {
                    insurancePl = "1";
                }
                // Both columns give "adib", seven columns: S#, Date, Particulars, Amount,
                // Discount, Insurance, Balance. Discount only gives "adb" (ending Discount,
                // Balance); insurance only gives "aib" (ending Insurance, Balance); otherwise "a"
                // stays at four columns.
                if (discountPl.Equals("1") && insurancePl.Equals("1")) {
                    colLayout = "adib";
                }
                else if (discountPl.Equals("1")) {
                    colLayout = "adb";
                }
                else if (insurancePl.Equals("1")) {
                    colLayout = "aib";
                }
                if (colLayout == "a") {
                    colCount = 4;
                }
                else if (colLayout == "adb") {
                    colCount = 6;
                }
                else if (colLayout == "adib") {
                    colCount = 7;
                }
                else if (colLayout == "aib") {
                    colCount = 6;
                }
                // The first four headings are shared by every layout. The widths are relative
                // weights, not points.
                string[] headerValues = new string[colCount];
                float[] widths = new float[colCount];
                float paidTotal = 0;
                headerValues[0] = "S#";
                headerValues[1] = "Date";
                headerValues[2] = "Particulars";
                headerValues[3] = "Amount";
                widths[0] = 0.6f;
                // In summary mode the Date heading becomes Particulars and the third heading is
                // blank, because each summary row puts its text in one cell spanning those two
                // columns.
                if (chkSummary.Checked) {
                    headerValues[1] = "Particulars";
                    headerValues[2] = "";
                }
                widths[1] = 2f;
                widths[2] = 0f;
                widths[3] = 2f;
                if (colLayout == "adb") {
                    headerValues[4] = "Discount";
                    widths[4] = 2f;
                    headerValues[5] = "Balance";
                    widths[5] = 2f;
                }
                if (colLayout == "adib") {
                    headerValues[4] = "Discount";
                    widths[4] = 2f;
                    headerValues[5] = "Insurance";
                    widths[5] = 2f;
                    headerValues[6] = "Balance";
                    widths[6] = 2f;
                }
                if (colLayout == "aib") {
                    headerValues[4] = "Insurance";
                    widths[4] = 2f;
                    headerValues[5] = "Balance";
                    widths[5] = 2f;
                }
                float widthSum = 0;
                for (j = 0; j < colCount; j++) {
                    widthSum += widths[j];
                }
                // Particulars takes whatever is left of a fixed 15.75 units; widths[2] is 0 while
                // summing, so it adds nothing. For "a", 0.6+2+0+2 = 4.6, giving 11.15. "adb" and
                // "aib" sum to 8.6, giving 7.15. "adib" sums to 10.6, giving 5.15.
                widths[2] = 15.75f - widthSum;
                PdfPTable table = new PdfPTable(colCount);
                table.WidthPercentage = 100;
                // SetWidths needs exactly colCount entries, which the width array matches. The
                // heading cells below use the default font on a grey background.
                table.SetWidths(widths);
                for (j = 0; j < colCount; j++) {
                    cWat = new PdfPCell(new Phrase(headerValues[j]));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 1;
                    table.AddCell(cWat);
                }
                // i restarts as the serial counter. It increases only for printed rows, so serial
                // numbers stay consecutive after filtering.
                i = 1;
                // HeaderRows = 1 repeats the grey heading row at the top of each page when the
                // table breaks across pages.
                table.HeaderRows = 1;
                // Holds the date of the last printed detailed row, so that consecutive rows on the
                // same day show the date only once.
                string dg6DateStr = "";
                // The loop stops one short of RowCount, so the last grid row is never printed.
                // Cell 2 is the particulars text, cell 3 is printed under Amount, cells 4 and 5
                // under Discount and Insurance, cell 6 under Balance, and cell 7 gives the date.
                for (rowCount = 0; rowCount < g1.RowCount - 1; rowCount++) {
                    dr = g1.Rows[rowCount];
                    // A row whose particulars contain "*" counts as a remittance; any other row
                    // counts as a charge. Each kind prints only when its check box is ticked, so
                    // with both unticked the body is empty and only the headings and totals
                    // remain.
                    if (((chkPrintCharges.Checked && !dr.Cells[2].Value.ToString().Contains("*")) || (chkPrintRemittances.Checked && dr.Cells[2].Value.ToString().Contains("*")))) {
                        cWat = new PdfPCell(new Phrase((i).ToString(), mainFont));
                        cWat.HorizontalAlignment = 1;
                        table.AddCell(cWat);
                        if (!chkSummary.Checked) {
                            // Example: for two consecutive printed rows on the same day, the first
                            // shows the date and the second an empty cell. Substring(0, 10) throws
                            // when the cell text is shorter than ten characters.
                            q = dg6DateStr.Equals(dr.Cells[7].Value.ToString().Substring(0, 10)) ? "" : CModule.ddmmyy(dr.Cells[7].Value.ToString().Substring(0, 10));
                            cWat = new PdfPCell(new Phrase(q, mainFont));
                            cWat.HorizontalAlignment = 1;
                            table.AddCell(cWat);
                            // With charges printed the star is kept, so remittances stay marked
                            // among the charges. With remittances only, every "* " sequence is
                            // removed.
                            q = (chkPrintCharges.Checked) ? dr.Cells[2].Value.ToString() : dr.Cells[2].Value.ToString().Replace("* ", "");
                            cWat = new PdfPCell(new Phrase(q, mainFont));
                            table.AddCell(cWat);
                            // This is updated only in the detailed branch, so summary mode never
                            // suppresses anything; it has no date column.
                            dg6DateStr = dr.Cells[7].Value.ToString().Substring(0, 10);
                        }
                        else {
                            // The summary cell spans the Date and Particulars columns, so the row
                            // still fills colCount cells.
                            q = (chkPrintCharges.Checked) ? dr.Cells[2].Value.ToString() : dr.Cells[2].Value.ToString().Replace("* ", "");
                            cWat = new PdfPCell(new Phrase(q, mainFont));
                            cWat.Colspan = 2;
                            table.AddCell(cWat);
                        }
                        // The amount is printed exactly as the grid text, right-aligned. The same
                        // text is parsed just below for paidTotal.
                        cWat = new PdfPCell(new Phrase(dr.Cells[3].Value.ToString(), mainFont));
                        cWat.HorizontalAlignment = 2;
                        table.AddCell(cWat);
                        if (dr.Cells[2].Value.ToString().Contains("*")) {
                            // Only printed remittance rows add to paidTotal. With remittances unticked it
                            // stays 0, and it later feeds both the Grand Total and the Paid line.
                            paidTotal += float.Parse(dr.Cells[3].Value.ToString());
                        }
                        // The extra cells follow the heading order, so each layout adds exactly
                        // colCount minus four cells and the row stays aligned. "adb" skips cell 5
                        // and "aib" skips cell 4.
                        if (colLayout == "adb") {
                            cWat = new PdfPCell(new Phrase(dr.Cells[4].Value.ToString(), mainFont));
                            cWat.HorizontalAlignment = 2;
                            table.AddCell(cWat);
                            cWat = new PdfPCell(new Phrase(dr.Cells[6].Value.ToString(), mainFont));
                            cWat.HorizontalAlignment = 2;
                            table.AddCell(cWat);
                        }
                        if (colLayout == "adib") {
                            cWat = new PdfPCell(new Phrase(dr.Cells[4].Value.ToString(), mainFont));
                            cWat.HorizontalAlignment = 2;
                            table.AddCell(cWat);
                            cWat = new PdfPCell(new Phrase(dr.Cells[5].Value.ToString(), mainFont));
                            cWat.HorizontalAlignment = 2;
                            table.AddCell(cWat);
                            cWat = new PdfPCell(new Phrase(dr.Cells[6].Value.ToString(), mainFont));
                            cWat.HorizontalAlignment = 2;
                            table.AddCell(cWat);
                        }
                        if (colLayout == "aib") {
                            cWat = new PdfPCell(new Phrase(dr.Cells[5].Value.ToString(), mainFont));
                            cWat.HorizontalAlignment = 2;
                            table.AddCell(cWat);
                            cWat = new PdfPCell(new Phrase(dr.Cells[6].Value.ToString(), mainFont));
                            cWat.HorizontalAlignment = 2;
                            table.AddCell(cWat);
                        }
                        i++;
                    }
                }
                // By default the totals row copies g12's header texts: column 2 as the label,
                // column 3 as the amount, column 6 as the balance, and columns 4 and 5 for
                // discount and insurance.
                String amountTotal = g12.Columns[3].HeaderText;
                String balanceTotal = g12.Columns[6].HeaderText;
                q = g12.Columns[2].HeaderText;
                // When only one kind is printed, or neither, the label becomes "Grand Total". With
                // remittances only, the amount becomes paidTotal and the balance zero; for
                // example, remittances of 500 and 250 give 750 and 0. With charges only, g12's
                // totals are kept.
                if (!chkPrintCharges.Checked || !chkPrintRemittances.Checked) {
                    q = "Grand Total";
                    if (chkPrintRemittances.Checked) {
                        amountTotal = string.Format(fmtStr, paidTotal);
                        balanceTotal = string.Format(fmtStr, 0);
                    }
                }
                cWat = new PdfPCell(new Phrase(q, winFont));
                cWat.BackgroundColor = new BaseColor(204, 204, 204);
                // The label spans the S#, Date and Particulars columns, so together with the
                // amount cell it covers the first four columns; the layout cells below fill the
                // rest.
                cWat.Colspan = 3;
                cWat.HorizontalAlignment = 1;
                table.AddCell(cWat);
                cWat = new PdfPCell(new Phrase(amountTotal, winFont));
                cWat.BackgroundColor = new BaseColor(204, 204, 204);
                cWat.HorizontalAlignment = 2;
                cWat.Colspan = 1;
                table.AddCell(cWat);
                if (colLayout == "adb") {
                    cWat = new PdfPCell(new Phrase(g12.Columns[4].HeaderText, winFont));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 2;
                    cWat.Colspan = 1;
                    table.AddCell(cWat);
                    cWat = new PdfPCell(new Phrase(balanceTotal, winFont));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 2;
                    cWat.Colspan = 1;
                    table.AddCell(cWat);
                }
                if (colLayout == "adib") {
                    cWat = new PdfPCell(new Phrase(g12.Columns[4].HeaderText, winFont));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 2;
                    cWat.Colspan = 1;
                    table.AddCell(cWat);
                    cWat = new PdfPCell(new Phrase(g12.Columns[5].HeaderText, winFont));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 2;
                    cWat.Colspan = 1;
                    table.AddCell(cWat);
                    cWat = new PdfPCell(new Phrase(balanceTotal, winFont));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 2;
                    cWat.Colspan = 1;
                    table.AddCell(cWat);
                }
                if (colLayout == "aib") {
                    cWat = new PdfPCell(new Phrase(g12.Columns[5].HeaderText, winFont));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 2;
                    cWat.Colspan = 1;
                    table.AddCell(cWat);
                    cWat = new PdfPCell(new Phrase(balanceTotal, winFont));
                    cWat.BackgroundColor = new BaseColor(204, 204, 204);
                    cWat.HorizontalAlignment = 2;
                    cWat.Colspan = 1;
                    table.AddCell(cWat);
                }
                for (i = 0; i < 3; i++) {
                    cWat = new PdfPCell(new Phrase("", mainFont));
                    cWat.BorderWidth = 0;
                    cWat.Colspan = colCount;
                    cWat.Rowspan = 2;
                    cWat.HorizontalAlignment = 1;
                    table.AddCell(cWat);
                }
                // The Paid/Balance line appears only when both charges and remittances are
                // printed, because only then is paidTotal the full amount paid.
                if (chkPrintCharges.Checked && chkPrintRemittances.Checked) {
                    // Example: with paidTotal 750 the line reads "Paid:", the currency, 750
                    // formatted with fmtStr, "/-  Balance to be Paid as on:", the date, then the
                    // currency and the lblBalanceTotal text. The balance comes from the form
                    // label, not from this table.
                    q = "Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse(paidTotal.ToString())) + "/-  Balance to be Paid as on:" + CModule.ddmmyy(dtpDate.Text) + ":" + DbModule.gCurrency + " " + lblBalanceTotal.Text + "/-";
                    cWat = new PdfPCell(new Phrase(q, sansFontH));
                    cWat.BorderWidth = 0;
                    cWat.Colspan = colCount;
                    cWat.HorizontalAlignment = 1;
                    table.AddCell(cWat);
                }
                for (i = 0; i < md; i++) {
                    cWat = new PdfPCell(new Phrase("", mainFont));
                    cWat.BorderWidth = 0;
                    cWat.Colspan = colCount;
                    cWat.Rowspan = 2;
                    cWat.HorizontalAlignment = 1;
                    table.AddCell(cWat);
                }
                // The signature text is right-aligned. The next empty cell has only a 0.25-point
                // bottom border, which draws a rule across the table.
                cWat = new PdfPCell(new Phrase("Authorised Signatory [with Status & Seal]", mainFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = colCount;
                cWat.HorizontalAlignment = 2;
                table.AddCell(cWat);
                cWat = new PdfPCell(new Phrase("", mainFont));
                cWat.BorderWidth = 0;
                cWat.BorderWidthBottom = 0.25f;
                cWat.Colspan = colCount;
                cWat.HorizontalAlignment = 2;
                table.AddCell(cWat);
                // Footer: the clerk name fetched from users at the start, then CModule.systemDate
                // and the current clock time, both in the current culture's short formats.
                cWat = new PdfPCell(new Phrase("E & OE  Clerk:" + clerkName + ".  " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), mainFont));
                cWat.BorderWidth = 0;
                cWat.Colspan = colCount;
                table.AddCell(cWat);
                // The heading table is added before the detail table, so it appears once at the
                // top of the first page. Close flushes and closes the file stream, so the PDF is
                // complete before it is launched.
                document.Add(tabFot);
                document.Add(table);
                document.Close();
                System.Diagnostics.Process myPro = new System.Diagnostics.Process();
                // Starts the finished PDF by its path, relying on shell execution to open it with
                // the program associated with .pdf.
                ProcessStartInfo psi = new ProcessStartInfo(reportPath + "PaymentReport.pdf");
                myPro.StartInfo = psi;
                myPro.Start();
            }
            catch (System.Exception exp) {
                // Sorts the failure by its exception text: "used by another process" asks for the
                // open document to be closed; a privilege or UnauthorizedAccess failure advises
                // another drive; anything else shows the raw message. Nothing is rethrown.
                if (exp.ToString().Contains("used by another process")) {
                    System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else if (exp.ToString().Contains("required privilege") || exp.ToString().Contains("UnauthorizedAccess")) {
                    System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else {
                    System.Windows.Forms.MessageBox.Show(exp.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Reconciles the bill, discount and payment boxes: empty text counts as 0, the discount is
        /// capped at the bill, and the payment at the bill less the discount. Example: bill 1000,
        /// discount 100 and payment 950 give a balance of 900 and a payment cut to 900. With a
        /// discount of 1200, the discount becomes 1000 and the payment 0.
        /// </summary>
        private void findTotals() {
            float billAmount = 0;
            float discount = 0;
            float payment = 0;
            float tBalAmt = 0;
            try {
                if (lblBalanceTotal.Text != "") {
                    billAmount = float.Parse(lblBalanceTotal.Text);
                }
                if (txtDiscount.Text != "") {
                    discount = float.Parse(txtDiscount.Text);
                }
                if (txtPayment.Text != "") {
                    payment = float.Parse(txtPayment.Text);
                }
                if (discount > billAmount) {
                    discount = billAmount;
                }
                // lblBalance shows the amount after the discount only; the payment is not
                // subtracted here.
                tBalAmt = billAmount - discount;
                // Every value is written back through fmtStr, so the boxes are normalised even
                // when nothing was capped.
                lblBalanceTotal.Text = string.Format(fmtStr, billAmount);
                txtDiscount.Text = string.Format(fmtStr, discount);
                lblBalance.Text = string.Format(fmtStr, tBalAmt);
                if (payment > tBalAmt) {
                    payment = tBalAmt;
                }
                txtPayment.Text = string.Format(fmtStr, payment);
            }
            catch (System.Exception) {
            }
        }
        private void txtTransactionNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Upper-cases each typed character as it is entered.
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }
        private void lblBalance_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
        }
        private void showItems(int patientId, int crId) {
        }
        /// <summary>
        /// Shared keypress filter for several amount boxes: only digits, backspace (code 8) and a
        /// single dot pass; the dot is blocked once the box already contains one. Enter moves
        /// focus: discount to payment, discount3 to payment3, payment3 to remarks3, amount to own
        /// charges. No minus sign can be typed.
        /// </summary>
        private void txtDiscount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            try {
                if (sender == txtDiscount) {
                    if (e.KeyChar == '\r') {
                        txtPayment.Focus();
                    }
                    else if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != ".") {
                        e.Handled = true;
                    }
                    else {
                        if ((txtDiscount.Text.Contains(".")) && Convert.ToString(e.KeyChar) == ".") {
                            e.Handled = true;
                        }
                    }
                }
                if (sender == txtDiscount3) {
                    if (e.KeyChar == '\r') {
                        txtPayment3.Focus();
                    }
                    else if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != ".") {
                        e.Handled = true;
                    }
                    else {
                        if ((txtDiscount3.Text.Contains(".")) && Convert.ToString(e.KeyChar) == ".") {
                            e.Handled = true;
                        }
                    }
                }
                if (sender == txtPayment3) {
                    if (e.KeyChar == '\r') {
                        txtRemarks3.Focus();
                    }
                    else if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != ".") {
                        e.Handled = true;
                    }
                    else {
                        if ((txtPayment3.Text.Contains(".")) && Convert.ToString(e.KeyChar) == ".") {
                            e.Handled = true;
                        }
                    }
                }
                if (sender == txtPayment) {
                    if (e.KeyChar == '\r') {
                        txtPayment.Focus();
                    }
                    else if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != ".") {
                        e.Handled = true;
                    }
                    else {
                        if ((txtPayment.Text.Contains(".")) && Convert.ToString(e.KeyChar) == ".") {
                            e.Handled = true;
                        }
                    }
                }
                if (sender == txtAmount) {
                    if (e.KeyChar == '\r') {
                        txtOwnCharges.Focus();
                    }
                    else if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != ".") {
                        e.Handled = true;
                    }
                    else if ((txtAmount.Text.Contains(".")) && Convert.ToString(e.KeyChar) == ".") {
                        e.Handled = true;
                    }
                }
                // These two boxes have no Enter branch; '\r' is not a digit, so it is simply
                // swallowed.
                if (sender == txtOwnCharges) {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != ".") {
                        e.Handled = true;
                    }
                    else if ((txtOwnCharges.Text.Contains(".")) && Convert.ToString(e.KeyChar) == ".") {
                        e.Handled = true;
                    }
                }
                if (sender == txtPartyCharges) {
                    if ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && Convert.ToString(e.KeyChar) != ".") {
                        e.Handled = true;
                    }
                    else if ((txtPartyCharges.Text.Contains(".")) && Convert.ToString(e.KeyChar) == ".") {
                        e.Handled = true;
                    }
                }
            }
            catch (System.Exception) {
            }
        }
        /// <summary>
        /// Shared leave handler: it rewrites the box that lost focus through fmtStr, turning empty
        /// text into a formatted 0, and then recomputes the totals. Any text that does not parse
        /// ends the handler silently at that point, skipping the later recalculations.
        /// </summary>
        private void txtDiscount_Leave(object sender, System.EventArgs e) {
            try {
                if (sender == txtDiscount) {
                    if (txtDiscount.Text != "") {
                        txtDiscount.Text = string.Format(fmtStr, float.Parse(txtDiscount.Text));
                    }
                    else {
                        txtDiscount.Text = string.Format(fmtStr, (0));
                    }
                }
                else if (sender == txtPayment3) {
                    if (txtPayment3.Text != "") {
                        txtPayment3.Text = string.Format(fmtStr, float.Parse(txtPayment3.Text));
                    }
                    else {
                        txtPayment3.Text = string.Format(fmtStr, (0));
                    }
                    // Balance3 is the grand total less the discount and the payment. The payment
                    // is sign-flipped when the grand total text contains "-". For example, 1000,
                    // 100 and 400 give 500; -500, 0 and 200 give -500 - (0 - 200) = -300.
                    lblBalance3.Text = string.Format(fmtStr, (float.Parse(lblGrandTotal3.Text) - (float.Parse(txtDiscount3.Text) + (((lblGrandTotal3.Text.Contains("-")) ? -1 : 1) * float.Parse(txtPayment3.Text)))));
                }
                else if (sender == txtDiscount3) {
                    if (txtDiscount3.Text != "") {
                        txtDiscount3.Text = string.Format(fmtStr, float.Parse(txtDiscount3.Text));
                    }
                    else {
                        txtDiscount3.Text = string.Format(fmtStr, (0));
                    }
                    lblBalance3.Text = string.Format(fmtStr, (float.Parse(lblGrandTotal3.Text) - (float.Parse(txtDiscount3.Text) + (((lblGrandTotal3.Text.Contains("-")) ? -1 : 1) * float.Parse(txtPayment3.Text)))));
                }
                if (sender == txtPayment) {
                    if (txtPayment.Text != "") {
                        txtPayment.Text = string.Format(fmtStr, float.Parse(txtPayment.Text));
                    }
                    else {
                        txtPayment.Text = string.Format(fmtStr, (0));
                    }
                    // The formatted payment is copied into the amount box, so the total below
                    // follows the payment.
                    txtAmount.Text = txtPayment.Text;
                }
                if (sender == txtAmount) {
                    if (txtAmount.Text != "") {
                        txtAmount.Text = string.Format(fmtStr, float.Parse(txtAmount.Text));
                    }
                    else {
                        txtAmount.Text = string.Format(fmtStr, (0));
                    }
                }
                if (sender == txtOwnCharges) {
                    if (txtOwnCharges.Text != "") {
                        txtOwnCharges.Text = string.Format(fmtStr, float.Parse(txtOwnCharges.Text));
                    }
                    else {
                        txtOwnCharges.Text = string.Format(fmtStr, (0));
                    }
                }
                if (sender == txtPartyCharges) {
                    if (txtPartyCharges.Text != "") {
                        txtPartyCharges.Text = string.Format(fmtStr, float.Parse(txtPartyCharges.Text));
                    }
                    else {
                        txtPartyCharges.Text = string.Format(fmtStr, (0));
                    }
                    // Party charges are mirrored into txtBankCharges2.
                    txtBankCharges2.Text = txtPartyCharges.Text;
                }
                // These two recalculations run for every sender. The total is the amount plus the
                // party charges. lblBalance here is the bill less both the discount and the
                // payment, e.g. 1000 - (100 + 400) = 500.
                txtTotal.Text = string.Format(fmtStr, (float.Parse(txtAmount.Text) + float.Parse(txtPartyCharges.Text)));
                lblBalance.Text = string.Format(fmtStr, (float.Parse(lblBalanceTotal.Text) - (float.Parse(txtDiscount.Text) + float.Parse(txtPayment.Text))));
            }
            catch (System.Exception) {
            }
        }
    }
}
