/*
 * Builds one PDF holding a salary or wage slip for every employee in the batch selected in the g6
 * grid, then opens that PDF. The handler reads the company heading lines and slip layout settings,
 * and loads each earning and deduction row of the batch, sorted by employee. It then walks those
 * rows, buffering each employee's heads into a two-sided earnings/deductions grid. When the
 * employee changes, and once more after the loop, it writes that grid and a totals footer into a
 * single shared table. Failures close the document and file, and file-lock and access errors get
 * their own messages.
 */
namespace Welsaren
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.IO;
    using System.Management;
    using System.Configuration;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using iTextSharp.text.html.simpleparser;
    using Font = iTextSharp.text.Font;
    
    public partial class SalarySlip : Form
    {
        /// <summary>
        /// Grid of slip batches: its current row supplies the batch key and the period text printed
        /// on every slip.
        /// </summary>
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.TextBox txtEntryNo6;
        private System.Windows.Forms.DateTimePicker dtpDate6;
        /// <summary>
        /// Shared command reused for both queries; its parameters are cleared before and after the
        /// batch query so no stale value is left on it.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdT;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;

        /// <summary>
        /// Produces paySlip.pdf in the folder named by the printingMedia app setting and opens it.
        /// The progress bar advances 25, 100, 190 out of 200 as the stages complete.
        /// </summary>
        private void btnPrintPayslip6_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // k and rowsCountNoh are the last filled indices of the deductions and earnings sides
            // of tmpArr. Both start at -1 for each employee, so -1 means that side is empty.
            int I, J, k = 0, rowsCountNoh = 0;
            string tmpsql, prevEmpId = "", bankNam = "", tmpvalu, payorecStat;
            string slipFooterShow = "0", printingMedia, companyNameStr = "", companyAdd1 = "", companyAdd2 = "", inHand;
            DataRow dr;
            // Running totals for the current employee. salaryTotAmt is also reused to hold the net
            // pay when the footer is written.
            float salaryTotAmt = 0, deductTotAmt = 0;
            int fixedLinesSalarySlip = 0, lineGapSalarySlip = 0;

            SqlDataAdapter salarySlipAdapter = new SqlDataAdapter();
            DataSet salarySlipDset = new DataSet();
            string contentInBold = "0";
            int reportContentSize = 0;
            string dutyStr = "", ovtStr = ""; string dutyOvtStr;


            // A4 page with margins of 50 points left, right and top, and 35 points bottom.
            Document salarySlippPdfDoc = new Document(PageSize.A4, 50, 50, 50f, 35f);

            Font fntHead = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font fntContent = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.NORMAL);
            Font contentBoldFnt = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font footFnt = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font pdftableFnt = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);
            Font innerTableBold = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font npStatusFnt = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            
            // A fixed en-US TextInfo keeps the title-casing of head names independent of the
            // machine's culture.
            TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
            FileStream slipStream = null;


            try
            {
                // The period caption is built once from the selected grid row and reused on every
                // slip. For "N", labSalaryDwm "W" gives "Wages for the Week…"; any other value
                // gives "…Month…". Anything other than "N" gives the salary wording.
                if (g6.CurrentRow.Cells[ff3].Value.ToString().Equals("N"))
                    payorecStat = "[Wages for the " + (labSalaryDwm.Equals("W") ? "Week" : "Month") + " Ending on " + g6.CurrentRow.Cells[pu3].Value.ToString() + "]";
                else payorecStat = "[Salary for the Month Ending on " + g6.CurrentRow.Cells[pu3].Value.ToString() + "]";

                // One round trip fetches key/value pairs from two tables. The loop below matches
                // each row by key, and a key that isn't returned leaves its default in place:
                // empty company lines, non-bold text, zero padding lines and gaps, and no duty
                // line.
                tmpsql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine')" +
                        " UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','fixedLinesSalarySlip','lineGapSalarySlip','showDutyInSalarySlip')";

                cmdT.CommandText = tmpsql;
                SqlDataReader inforeader = cmdT.ExecuteReader();
                mainPgbar.Value = 100;

                while (inforeader.Read())
                {
                    if (inforeader[0].ToString().Equals("companyName"))
                        companyNameStr = inforeader[1].ToString();
                    else if (inforeader[0].ToString().Equals("secondLine"))
                        companyAdd1 = inforeader[1].ToString();
                    else if (inforeader[0].ToString().Equals("thirdLine"))
                        companyAdd2 = inforeader[1].ToString();
                    else if (inforeader[0].ToString().Equals("reportContentBold"))
                        contentInBold = inforeader[1].ToString();
                    else if (inforeader[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(inforeader[1].ToString());
                    else if (inforeader[0].ToString().Equals("fixedLinesSalarySlip"))
                        fixedLinesSalarySlip = int.Parse(inforeader[1].ToString());
                    else if (inforeader[0].ToString().Equals("lineGapSalarySlip"))
                        lineGapSalarySlip = int.Parse(inforeader[1].ToString());
                    else if (inforeader[0].ToString().Equals("showDutyInSalarySlip"))
                        slipFooterShow = inforeader[1].ToString();
                }
                inforeader.Close();
                // The folder is joined to "paySlip.pdf" by plain concatenation. A value like
                // "D:\\Slips\\" works; "D:\\Slips" would produce "D:\\SlipspaySlip.pdf".
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];

                // One row per employee per salary head. Sorting by employee serial first keeps
                // each employee's rows adjacent, which the change-of-employee grouping below
                // depends on. payment desc puts "Y" (earnings) before "N" (deductions), and the
                // head serial orders lines within each side.
                tmpsql = "select e.employeeId,e.employeeNo,e.employee,sh.salaryHead,sh.payment,sb2.amount,sb.duty,sb.overtime,a.account,e.bankAcNo"
                + " from salarySlipSub sb join salarySlipSub2 sb2 on sb.srcId=sb2.srcId and sb.employeeId=sb2.employeeId join salaryheads sh on sb2.shId=sh.shId"
                + " join employees e on sb.employeeId=e.employeeId join accounts a on e.salaryAcId=a.accId"
                + " where sb.srcid=@srcId order by e.slNo asc,sh.payment desc,sh.slNo asc";

                cmdT.CommandText = tmpsql;
                cmdT.Parameters.Clear();
                // The batch key is read from the selected grid row and passed as a parameter.
                cmdT.Parameters.AddWithValue("@srcId", g6.CurrentRow.Cells[srh3].Value.ToString());
                salarySlipAdapter.SelectCommand = cmdT;
                // Fill opens and closes the connection itself if it is closed, and leaves it open
                // if it was already open.
                salarySlipAdapter.Fill(salarySlipDset);
                cmdT.Parameters.Clear();
                salarySlipAdapter.Dispose();
                mainPgbar.Value = 190;

                // Body font for the slip lines: size from reportContentSize, bold only when
                // reportContentBold is exactly "1".
                Font invoicePdfFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (contentInBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));
                // FileMode.Create overwrites any previous slip file. If a viewer still holds it,
                // this throws the "used by another process" error handled in the catch.
                slipStream = new FileStream(printingMedia + "paySlip.pdf", FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(salarySlippPdfDoc, slipStream);
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                writer.PageEvent = PageEventHandler;

                salarySlippPdfDoc.Open();
                // All slips are rows of this one six-column table of equal widths. Every slip row
                // adds up to six columns: a detail line is head 2 + amount 1 + head 2 + amount 1,
                // and the footer uses 2 + 1 + 3 and 2 + 4.
                PdfPTable pdfTabl = new PdfPTable(6);
                pdfTabl.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                pdfTabl.SetWidths(new float[] { 2.5f, 2.5f, 2.5f, 2.5f, 2.5f, 2.5f });
                pdfTabl.SpacingBefore =4;
                // Line buffer for one employee: up to ten rows, with columns earning name, earning
                // amount, deduction name and deduction amount. It holds at most ten heads per side
                // for each employee.
                String[,] tmpArr = new String[10, 4];
                for (I = 0; I < salarySlipDset.Tables[0].Rows.Count; I++)
                {
                    dr = salarySlipDset.Tables[0].Rows[I];
                    // A change of employeeId ends the previous slip and starts a new one. On the
                    // very first row prevEmpId is still empty, so only the header is written.
                    if (!prevEmpId.Equals(dr["employeeId"].ToString()))
                    {
                        if (!prevEmpId.Equals(""))
                        {
                            // Prints as many lines as the longer side. For example, three earnings
                            // (rowsCountNoh 2) and one deduction (k 0) give J = 2, so rows 0 to 2
                            // are written. Deduction cells on rows 1 and 2 stay blank because the
                            // buffer was reset to empty strings.
                            J = rowsCountNoh > k ? rowsCountNoh : k;
                            rowsCountNoh = 0;
                            for (; rowsCountNoh <= J; rowsCountNoh++)
                            {
                                cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 0], invoicePdfFont));
                                cell.BorderWidth = 0; cell.Colspan = 2;
                                pdfTabl.AddCell(cell);
                                cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 1], invoicePdfFont));
                                cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                                pdfTabl.AddCell(cell);
                                cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 2], invoicePdfFont));
                                cell.BorderWidth = 0; cell.Colspan = 2;
                                pdfTabl.AddCell(cell);
                                cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 3], invoicePdfFont));
                                cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                                pdfTabl.AddCell(cell);
                            }

                            rowsCountNoh = J+1;
                            for (; rowsCountNoh < fixedLinesSalarySlip; rowsCountNoh++)
                            {
                                cell = new PdfPCell(new Phrase("\n", invoicePdfFont));
                                cell.BorderWidth = 0; cell.Colspan = 6;
                                pdfTabl.AddCell(cell);
                            }

                            // The totals row has top and bottom rules, with a blank cell under the
                            // deduction names so the deduction total lines up with its amount
                            // column.
                            cell = new PdfPCell(new Phrase("Grand Total", invoicePdfFont));
                            cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; cell.Colspan = 2;
                            pdfTabl.AddCell(cell);
                            cell = new PdfPCell(new Phrase(string.Format(fmtStr, salaryTotAmt), invoicePdfFont));
                            cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f;
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT; pdfTabl.AddCell(cell);
                            cell = new PdfPCell(new Phrase("", invoicePdfFont));
                            cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; cell.Colspan = 2;
                            pdfTabl.AddCell(cell);
                            cell = new PdfPCell(new Phrase(string.Format(fmtStr, deductTotAmt), invoicePdfFont));
                            cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f;
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT; pdfTabl.AddCell(cell);
                            cell = new PdfPCell(new Phrase("Net Salary " + DbModule.gCurrency, npStatusFnt));
                            cell.BorderWidth = 0; cell.Colspan = 2; pdfTabl.AddCell(cell);
                            // salaryTotAmt is reused to hold the net: earnings 1000 and
                            // deductions 1200 print -200. Totals are zeroed again when the next
                            // header is written.
                            salaryTotAmt = salaryTotAmt - deductTotAmt;

                            cell = new PdfPCell(new Phrase(string.Format(fmtStr, salaryTotAmt), npStatusFnt));
                            cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT; pdfTabl.AddCell(cell);

                            // Only a salary account whose name is exactly "CASH" prints "[in
                            // Cash]"; every other account prints "[by Bank]".
                            inHand = bankNam.Equals("CASH") ? "[in Cash]" : "[by Bank]";
                            cell = new PdfPCell(new Phrase("/- " + inHand, footFnt));
                            cell.BorderWidth = 0; cell.Colspan = 3; pdfTabl.AddCell(cell);
                            cell = new PdfPCell(new Phrase("\n", invoicePdfFont));
                            cell.BorderWidth = 0; cell.Colspan = 6; pdfTabl.AddCell(cell);
                  
                            // Duty and overtime come from the last row read for this employee and
                            // are shown only when showDutyInSalarySlip is "1". Otherwise the cell
                            // stays empty but keeps the signature row's bottom rule.
                            dutyOvtStr = slipFooterShow.Equals("1") ? "Duty:" + dutyStr + " Overtime:" + ovtStr : "";
                            cell = new PdfPCell(new Phrase(dutyOvtStr, pdftableFnt));
                            cell.BorderWidth = 0; cell.BorderWidthBottom = .1f; cell.Colspan = 2; pdfTabl.AddCell(cell);
                            cell = new PdfPCell(new Phrase("Authorised Signatory [with Status & Seal]", invoicePdfFont));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT; cell.BorderWidth = 0; cell.BorderWidthBottom = .1f; cell.Colspan = 4; pdfTabl.AddCell(cell);
                            rowsCountNoh = 0;
                            // Blank rows that separate this slip from the next. They are written
                            // only between slips, not after the last one.
                            for (; rowsCountNoh < lineGapSalarySlip; rowsCountNoh++)
                            {
                                cell = new PdfPCell(new Phrase("\n", invoicePdfFont));
                                cell.BorderWidth = 0; cell.Colspan = 6;
                                pdfTabl.AddCell(cell);
                            }
                        }
                        // Slip header: company name and second line centred (alignment 1), then
                        // the fixed title, then entry number and date from the form beside the
                        // period caption.
                        cell = new PdfPCell(new Phrase(companyNameStr, contentBoldFnt));
                        cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase(companyAdd1, innerTableBold));
                        cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase("[Salary/Wages Slip]", npStatusFnt));
                        cell.BorderWidth = 0; cell.Colspan = 6; cell.HorizontalAlignment = 1; pdfTabl.AddCell(cell);
                        tmpvalu = "No:" + txtEntryNo6.Text + "  Date:" + dtpDate6.Text;
                        cell = new PdfPCell(new Phrase(tmpvalu, innerTableBold));
                        cell.BorderWidth = 0; cell.Colspan = 3; pdfTabl.AddCell(cell);
                        tmpvalu = payorecStat;
                        cell = new PdfPCell(new Phrase(tmpvalu, invoicePdfFont));
                        cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = Element.ALIGN_RIGHT; pdfTabl.AddCell(cell);
                        tmpvalu = "Name:" + dr["employeeNo"].ToString() + "," + dr["employee"].ToString();
                        cell = new PdfPCell(new Phrase(tmpvalu, innerTableBold));
                        cell.BorderWidth = 0; cell.Colspan = 6; pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Salary & Allowances", innerTableBold));
                        cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; cell.Colspan = 2; pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Amount", innerTableBold));
                        cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Deductions", innerTableBold));
                        cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; cell.Colspan = 2; pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase("Amount", innerTableBold));
                        cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; pdfTabl.AddCell(cell);

                        // Resets the per-employee state after the header. Indices go to -1 so the
                        // first head of each side lands in row 0, totals go to zero, and every
                        // buffer cell becomes "" so a shorter side prints blanks instead of the
                        // previous employee's lines.
                        rowsCountNoh = -1; k = -1; salaryTotAmt = 0; deductTotAmt = 0;
                        J = 0;
                        for (; J < 10; J++)
                        {
                            int col = 0;
                            for (; col < 4; col++)
                            {
                                tmpArr[J, col] = "";
                            }
                        }
                    }
                    // Rows whose payment flag is "Y" become earnings and rows flagged "N" become
                    // deductions. A row with any other flag is not printed and not totalled.
                    if (dr["payment"].ToString().Equals("Y"))
                    {
                        rowsCountNoh++;
                        // Lower-casing first lets ToTitleCase change all-capital words, which it
                        // otherwise leaves as they are: "BASIC PAY" becomes "Basic Pay".
                        tmpArr[rowsCountNoh, 0] = textInfo.ToTitleCase(textInfo.ToLower(dr["salaryHead"].ToString()));
                        // The amount is parsed twice, once to format it with fmtStr and once to
                        // add it to the total. A value that doesn't parse as a float throws into
                        // the catch.
                        tmpArr[rowsCountNoh, 1] = string.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                        salaryTotAmt = salaryTotAmt + float.Parse(dr["amount"].ToString());
                    }
                    else if (dr["payment"].ToString().Equals("N"))
                    {
                        k++;
                        tmpArr[k, 2] = textInfo.ToTitleCase(textInfo.ToLower(dr["salaryHead"].ToString()));
                        tmpArr[k, 3] = string.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                        deductTotAmt = deductTotAmt + float.Parse(dr["amount"].ToString());
                    }
                    // These values are recorded on every row, so when the employee changes they
                    // still describe the previous employee, and the flush that follows prints
                    // them.
                    prevEmpId = dr["employeeId"].ToString();
                    dutyStr = dr["duty"].ToString();
                    ovtStr = dr["overtime"].ToString();
                    bankNam = dr["account"].ToString();
                    
                }

                // Flushes the last employee, which the in-loop flush never reaches because no
                // later row changes the id. If the query returned no rows, prevEmpId is empty and
                // the table stays empty.
                if (!prevEmpId.Equals(""))
                {
                    J = rowsCountNoh > k ? rowsCountNoh : k;
                    rowsCountNoh = 0;
                    for (; rowsCountNoh <= J; rowsCountNoh++)
                    {
                        cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 0], invoicePdfFont));
                        cell.BorderWidth = 0; cell.Colspan = 2;
                        pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 1], invoicePdfFont));
                        cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 2], invoicePdfFont));
                        cell.BorderWidth = 0; cell.Colspan = 2;
                        pdfTabl.AddCell(cell);
                        cell = new PdfPCell(new Phrase(tmpArr[rowsCountNoh, 3], invoicePdfFont));
                        cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        pdfTabl.AddCell(cell);
                    }

                    rowsCountNoh = J + 1;
                    for (; rowsCountNoh < fixedLinesSalarySlip; rowsCountNoh++)
                    {
                        cell = new PdfPCell(new Phrase("\n", invoicePdfFont));
                        cell.BorderWidth = 0; cell.Colspan = 6;
                        pdfTabl.AddCell(cell);
                    }

                    cell = new PdfPCell(new Phrase("Grand Total", invoicePdfFont));
                    cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; cell.Colspan = 2;
                    pdfTabl.AddCell(cell);
                    cell = new PdfPCell(new Phrase(string.Format(fmtStr, salaryTotAmt), invoicePdfFont));
                    cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f;
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT; pdfTabl.AddCell(cell);
                    cell = new PdfPCell(new Phrase("", invoicePdfFont));
                    cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f; cell.Colspan = 2;
                    pdfTabl.AddCell(cell);
                    cell = new PdfPCell(new Phrase(string.Format(fmtStr, deductTotAmt), invoicePdfFont));
                    cell.BorderWidth = 0; cell.BorderWidthTop = .1f; cell.BorderWidthBottom = .1f;
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT; pdfTabl.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Net Salary " + DbModule.gCurrency, npStatusFnt));
                    cell.BorderWidth = 0; cell.Colspan = 2; pdfTabl.AddCell(cell);
                    // The net is computed here before printing, as in the in-loop flush.
                    salaryTotAmt = salaryTotAmt - deductTotAmt;

                    cell = new PdfPCell(new Phrase(string.Format(fmtStr, salaryTotAmt), npStatusFnt));
                    cell.BorderWidth = 0; cell.HorizontalAlignment = Element.ALIGN_RIGHT; pdfTabl.AddCell(cell);

                    inHand = bankNam.Equals("CASH") ? "[in Cash]" : "[by Bank]";
                    cell = new PdfPCell(new Phrase("/- " + inHand, footFnt));
                    cell.BorderWidth = 0; cell.Colspan = 3; pdfTabl.AddCell(cell);

                    cell = new PdfPCell(new Phrase("\n", invoicePdfFont));
                    cell.BorderWidth = 0; cell.Colspan = 6; pdfTabl.AddCell(cell);

                    dutyOvtStr = slipFooterShow.Equals("1") ? "Duty:" + dutyStr + " Overtime:" + ovtStr : "";
                    cell = new PdfPCell(new Phrase(dutyOvtStr, pdftableFnt));
                    cell.BorderWidth = 0; cell.BorderWidthBottom = .1f; cell.Colspan = 2; pdfTabl.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Authorised Signatory [with Status & Seal]", invoicePdfFont));
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT; cell.BorderWidth = 0; cell.BorderWidthBottom = .1f; cell.Colspan = 4; pdfTabl.AddCell(cell);
                }
                // The table is added only once every slip is built, and closing the document
                // completes the PDF and closes its underlying stream.
                salarySlippPdfDoc.Add(pdfTabl);
                salarySlippPdfDoc.Close();

                // Starts the PDF by file path, which hands it to the program associated with .pdf
                // files.
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo s = new System.Diagnostics.ProcessStartInfo(printingMedia + "paySlip.pdf");
                p.StartInfo = s;
                p.Start();

            }
            catch (Exception er)
            {
                try
                {
                    // Closing can itself throw on a half-written document. That error is swallowed
                    // so the stream still gets closed and the user still sees the original
                    // message.
                    if (salarySlippPdfDoc.IsOpen())
                        salarySlippPdfDoc.Close();
                }
                catch (Exception) { }
                if (slipStream != null)
                    slipStream.Close();
                // Errors are sorted by their text. A locked slip file asks the user to close the
                // open document, permission failures suggest another output folder, and anything
                // else shows its own message.
                if (er.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                else if (er.ToString().Contains("required privilege") || er.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                
                else MessageBox.Show(er.Message.ToString());
            }

        }
    }
}
