/*
 * A Windows form for supplier payments, whose handlers here print, save options and list
 * approvals. Two print handlers read company and report settings from companyTable and
 * registryTable, draw grid rows into an A4 PDF with iTextSharp, and write it to
 * "PersonalLedger.pdf" under the printingMedia app setting. They then open that file with the
 * shell. Because both write the same file, a copy left open in a viewer blocks the next print. The
 * save handler stores options one by one through the update_entryValue procedure. showApprovalList
 * fills g5 and writes its totals into g52's column headers, the same way the print handlers read
 * totals from the header texts of g32 and g22.
 */
namespace Welsaren
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Configuration;
    using iTextSharp.text;
    using iTextSharp.text.pdf;

    public partial class SuppliersPayment : Form
    {
        #region Voucher and Receipt Printing
            /// <summary>
            /// Builds the advance voucher from g3. Each row of g3 with a value in column 1 gives a
            /// serial number, the cu3 name, the am3 amount and an empty cell for the payee's
            /// signature. The total row copies the am3 header text of g32 and is not summed here.
            /// </summary>
            private void btnPrintSalaryVoucher_Click(object sender, EventArgs e)
            {
                mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
                // i and col are reused as loop counters. srNo counts only printed rows, so serials
                // stay consecutive when rows are skipped.
                int i = 0, col = 0, srNo = 0;
                DataGridViewRow drow;
                string printingMedia = "", companyName = "", secondLine = "", thirdLine = "", subHeading = "";
                string errMsg = "", crUser = "", showBorderInLogo = "";
                string heading = "[Daily Advance Voucher]";
                // These defaults stay in force when the settings query returns no
                // reportContentBold or reportContentSize row.
                string reportContentBold = "0";
                int reportContentSize = 0;
                // Margins in points, in iTextSharp's order: left 50, right 50, top 50, bottom 35.
                Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
                // The stream is declared outside the try so the outer catch can close it and
                // release the file.
                FileStream fs = null;
                try
                {
                    // int.Parse throws if pdfReportContentColor is missing or not numeric, and the
                    // outer catch then shows the message.
                    BaseColor foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                    iTextSharp.text.Font titleFont = FontFactory.GetFont(DbModule.pdfFontName, 20f, iTextSharp.text.Font.BOLD, foreColor);
                    iTextSharp.text.Font headingFont = FontFactory.GetFont(DbModule.pdfFontName, 15f, iTextSharp.text.Font.BOLD, foreColor);
                    iTextSharp.text.Font boldFont = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD, foreColor);
                    iTextSharp.text.Font smallFont = FontFactory.GetFont(DbModule.pdfFontName, 8f, iTextSharp.text.Font.NORMAL, foreColor);

                    // UNION needs both selects to return the same number of columns, so "select *"
                    // works only while registryTable has exactly two columns in name/value order.
                    // UNION also removes duplicate pairs. Rows whose name the loop does not match
                    // are ignored.
                    string strReadParm = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                    cmdT.CommandText = strReadParm;
                    SqlDataReader dr = cmdT.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr[0].ToString().Equals("companyName")) { companyName = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("secondLine") == true) { secondLine = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("thirdLine") == true) { thirdLine = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("reportContentBold") == true) { reportContentBold = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("reportContentSize") == true) { reportContentSize = int.Parse(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("showBorderInLogoPdf") == true) { showBorderInLogo = dr[1].ToString(); }
                    }
                    // The reader is closed before cmdT's connection is used again.
                    dr.Close();

                    // The path is built by plain concatenation, so the setting must end in a
                    // separator: "E:\Reports\" gives "E:\Reports\PersonalLedger.pdf", but
                    // "E:\Reports" gives "E:\ReportsPersonalLedger.pdf".
                    printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                    // The usar value of the logged-in user, printed in the "Taken by" line at the
                    // bottom.
                    crUser = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                    mainPgbar.Value = 125;
                    // Row text uses the registry size, and is bold only when reportContentBold is
                    // exactly "1".
                    iTextSharp.text.Font salaryRepDataFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, foreColor);

                    PdfWriter writer;
                    TwoColumnHeaderFooter headerFooter;
                    // Opening the file and the document gets its own catch. FileMode.Create
                    // overwrites an earlier PDF. A failure here shows a drive message and returns
                    // before any content is built.
                    try
                    {
                        writer = PdfWriter.GetInstance(doc, fs = new FileStream(printingMedia + "PersonalLedger.pdf", FileMode.Create));
                        headerFooter = new TwoColumnHeaderFooter();
                        // The page event is attached before doc.Open so its handlers apply from
                        // the first page on.
                        writer.PageEvent = headerFooter;
                        doc.Open();
                    }
                    catch (Exception ex)
                    {
                        errMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                        // If the exception text contains "privilege", the short advice is shown;
                        // otherwise the full exception follows, with the path that was tried.
                        MessageBox.Show(ex.ToString().Contains("privilege") ? errMsg : ex.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The header table has five columns. Every row spans all five except the
                    // voucher/date row, which splits 2 + 3.
                    PdfPTable headTable = new PdfPTable(5);
                    headTable.WidthPercentage = 100f;
                    PdfPCell cell = new PdfPCell(new Phrase(companyName, titleFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(secondLine, boldFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    // subHeading is not set anywhere in this handler, so this row prints empty
                    // text at title size.
                    cell = new PdfPCell(new Phrase(subHeading, titleFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    // Empty full-width cells with Rowspan 2 serve only as vertical gaps around the
                    // heading.
                    for (i = 0; i < 2; i++)
                    {
                        cell = new PdfPCell(new Phrase("", boldFont));
                        cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        headTable.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase(heading, headingFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    for (i = 0; i < 2; i++)
                    {
                        cell = new PdfPCell(new Phrase("", boldFont));
                        cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        headTable.AddCell(cell);
                    }
                    // Voucher number and date are printed exactly as the text boxes show them.
                    cell = new PdfPCell(new Phrase("Voucher No:" + txtEntryNo3.Text, boldFont));
                    cell.BorderWidth = 0f; cell.Colspan = 2;
                    headTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Date:" + dtpDate3.Text, boldFont));
                    cell.BorderWidth = 0f; cell.Colspan = 3; cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    headTable.AddCell(cell);

                    PdfPTable dataTable = new PdfPTable(4);
                    dataTable.WidthPercentage = 100f;
                    // Relative widths 1 : 6 : 3 : 6.75 (sum 16.75), so the S# column takes about
                    // 6% of the page width and the signature column about 40%.
                    dataTable.SetWidths(new float[] { 1f, 6f, 3f, 6.75f });
                    dataTable.SpacingBefore = 5f;
                    string[] colHeads = new string[] { "S#", "Name of Staff/Labourer", "Amount [" + DbModule.gCurrency + "]", "Amount Received:  Name & Signature of the Payee" };
                    for (col = 0; col < 4; col++)
                    {
                        cell = new PdfPCell(new Phrase(colHeads[col]));
                        cell.BackgroundColor = new BaseColor(204, 204, 204);
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        dataTable.AddCell(cell);
                    }
                    // The grey heading row repeats at the top of each page when the table runs
                    // past one page.
                    dataTable.HeaderRows = 1;
                    srNo = 0;
                    // The loop stops before the last grid row. Rows with an empty column 1 are
                    // skipped. A null in cu3 or am3 on a kept row makes ToString throw and aborts
                    // the print.
                    for (i = 0; i < g3.RowCount - 1; i++)
                    {
                        drow = g3.Rows[i];
                        if (drow.Cells[1].Value != null)
                        {
                            srNo++;
                            // Example: if grid rows 0, 1 and 2 exist and row 1 has an empty column
                            // 1, the printed serials are 1 and 2.
                            cell = new PdfPCell(new Phrase(srNo.ToString(), salaryRepDataFont));
                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            dataTable.AddCell(cell);
                            cell = new PdfPCell(new Phrase(drow.Cells[cu3].Value.ToString(), salaryRepDataFont));
                            dataTable.AddCell(cell);
                            cell = new PdfPCell(new Phrase(drow.Cells[am3].Value.ToString(), salaryRepDataFont));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            dataTable.AddCell(cell);
                            cell = new PdfPCell(new Phrase("", salaryRepDataFont));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            dataTable.AddCell(cell);
                        }
                    }
                    cell = new PdfPCell(new Phrase("TOTAL", boldFont));
                    cell.Colspan = 2; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    dataTable.AddCell(cell);
                    // The total is whatever text the am3 column header of g32 holds at this
                    // moment.
                    cell = new PdfPCell(new Phrase(g32.Columns[am3].HeaderText, boldFont));
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    dataTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase("", boldFont));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    dataTable.AddCell(cell);
                    // The date comes from CModule.systemDate but the time from the machine clock,
                    // so the two can come from different sources.
                    cell = new PdfPCell(new Phrase("Taken by:" + crUser + ".  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), smallFont));
                    cell.BorderWidth = 0f; cell.Colspan = 4;
                    dataTable.AddCell(cell);

                    // Both tables are added only once they are complete. Closing the document
                    // writes out the finished PDF before the viewer opens it.
                    doc.Add(headTable);
                    doc.Add(dataTable);
                    doc.Close();
                    // The file path is started as a process, so the program that the system links
                    // to .pdf files opens it.
                    Process pdfProcess = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo(printingMedia + "PersonalLedger.pdf");
                    pdfProcess.StartInfo = startInfo;
                    pdfProcess.Start();
                }
                catch (Exception ex)
                {
                    // Cleanup runs before the message so the file is not left locked. An error
                    // while closing the document is ignored, since the cleanup must not throw
                    // again.
                    try { if (doc.IsOpen()) doc.Close(); }
                    catch (Exception) { }
                    if (fs != null) fs.Close();
                    // The message is chosen by matching the exception text. "used by another
                    // process" usually means the previous PDF is still open. "required privilege"
                    // or "UnauthorizedAccess" means the folder cannot be written.
                    if (ex.ToString().Contains("used by another process"))
                    {
                        MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    {
                        MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                mainPgbar.Visible = false;
            }
        #endregion

        #region Print Options
            /// <summary>
            /// Only the two button captions change here. The "&amp;" makes P the access key. The
            /// checkbox state itself is stored by btnSave_Click.
            /// </summary>
            private void chkPrintVoucherReceipt2_CheckedChanged(object sender, EventArgs e)
            {
                if (chkPrintVoucherReceipt2.Checked)
                {
                    btnPrintReceipt.Text = "&Print Receipt[2]";
                    btnPrintVoucher.Text = "&Print Voucher[2]";
                }
                else
                {
                    btnPrintReceipt.Text = "&Print [Receipt]";
                    btnPrintVoucher.Text = "&Print [Voucher]";
                }
            }
        #endregion

        #region Settings Save
            /// <summary>
            /// Saves eight options, each as one call to update_entryValue with an entry name and a
            /// value. The same two parameters are reused for every call. The calls are not grouped
            /// in a transaction, so an exception partway leaves the earlier entries saved and the
            /// later ones unchanged, and "OK.." is not shown.
            /// </summary>
            private void btnSave_Click(object sender, EventArgs e)
            {
                mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
                string sogHeight = "";
                try
                {
                    cmdW.CommandText = "update_entryValue";
                    // Clearing removes any parameters left on cmdW from earlier use before the two
                    // used here are added.
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                    // The value parameter is declared as VarChar of size 40. The entry-name
                    // parameter has no size, so its size follows the value given.
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                    cmdW.Parameters[0].Value = "printVoucherReceipt2";
                    // Checkboxes are stored as "1" for checked and "0" for unchecked.
                    cmdW.Parameters[1].Value = chkPrintVoucherReceipt2.Checked ? "1" : "0";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 125;
                    cmdW.Parameters[0].Value = "pymtAgainstInvNo";
                    cmdW.Parameters[1].Value = chkPymtAgainstInvNo.Checked ? "1" : "0";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 125;
                    cmdW.Parameters[0].Value = "printVoucherReceiptGap";
                    // An empty gap box saves the box's Tag value instead. A null Tag throws here,
                    // ends the save at this step and shows the error.
                    cmdW.Parameters[1].Value = txtPrintVoucherReceiptGap.Text.Equals("") ? txtPrintVoucherReceiptGap.Tag.ToString() : txtPrintVoucherReceiptGap.Text;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                    cmdW.Parameters[0].Value = "clubSaleAndExpLedger";
                    cmdW.Parameters[1].Value = chkClubSalExp.Checked ? "1" : "0";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                    cmdW.Parameters[0].Value = "paymentFromPartyRb";
                    cmdW.Parameters[1].Value = chkShowRb.Checked ? "1" : "0";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 175;
                    cmdW.Parameters[0].Value = "paidBalanceInReceipt";
                    cmdW.Parameters[1].Value = chkBalanceInReceipt.Checked ? "1" : "0";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 195;
                    cmdW.Parameters[0].Value = "custLogoRowspan";
                    // An empty box or "0" saves "3". Example: "5" saves "5". Other text, numeric
                    // or not, is saved unchanged.
                    sogHeight = txtLogoRowspan.Text.Equals("") || txtLogoRowspan.Text.Equals("0") ? "3" : txtLogoRowspan.Text;
                    cmdW.Parameters[1].Value = sogHeight;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 150;
                    cmdW.Parameters[0].Value = "supPaymentEntriesFrom";
                    // An empty box saves "1".
                    cmdW.Parameters[1].Value = txtSupPaymentEntriesFrom.Text.Equals("") ? "1" : txtSupPaymentEntriesFrom.Text;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 105;
                    // Reached only after all eight updates have run.
                    MessageBox.Show("OK..");
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                mainPgbar.Visible = false;
            }
        #endregion

        #region Events
            private void cmbParty_SelectedIndexChanged(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// Looks in dsh.Tables[0] for the first row matching the account on the chosen side.
            /// With debitSide true it matches debitAccId; with false it matches creditAccId. srcId
            /// and amount must also match, all compared as text, so "100" does not match "100.00".
            /// The result is "caccount;debitAccId;creditAccId" for the debit side, or
            /// "daccount;debitAccId;creditAccId" for the credit side. Example: debit side, caccount
            /// "Cash", ids 12 and 40 gives "Cash;12;40".
            /// </summary>
            private string accountNameOnJournalEntry(string accId, string srcId, string amount, bool debitSide)
            {
                DataRow drRow = null;
                string result = ""; int i = 0;
                try
                {
                    for (i = 0; i < dsh.Tables[0].Rows.Count; i++)
                    {
                        drRow = dsh.Tables[0].Rows[i];
                        if (debitSide == true && drRow["debitAccId"].ToString().Equals(accId) && drRow["srcId"].ToString().Equals(srcId) && drRow["amount"].ToString().Equals(amount))
                        {
                            result = (drRow["caccount"].ToString()) + ";" + (drRow["debitAccId"].ToString()) + ";" + (drRow["creditAccId"].ToString());
                            break;
                        }
                        else if (debitSide == false && drRow["creditAccId"].ToString().Equals(accId) && drRow["srcId"].ToString().Equals(srcId) && drRow["amount"].ToString().Equals(amount))
                        {
                            result = (drRow["daccount"].ToString()) + ";" + (drRow["debitAccId"].ToString()) + ";" + (drRow["creditAccId"].ToString());
                            break;
                        }
                        else { continue; }
                    }
                }
                catch (Exception) { }
                return result;
            }
        #endregion

        #region Ledger and Approval
            /// <summary>
            /// Opens the payment request window modally with Tag "emp". Any exception is ignored.
            /// </summary>
            private void btnPymtApproval_Click(object sender, EventArgs e)
            {
                try
                {
                    PaymentRequestMaster prm = new PaymentRequestMaster { Tag = "emp" };
                    prm.ShowDialog();
                }
                catch (Exception) { }
            }

            /// <summary>
            /// Opens the ledger report modally. The Tag holds "GENERAL;" followed by the selected
            /// bank text, for example "GENERAL;Cash".
            /// </summary>
            private void button3_Click(object sender, EventArgs e)
            {
                try
                {
                    LedgerReport ledgerReportForm = new LedgerReport { Tag = "GENERAL;" + cmbBank2.Text };
                    ledgerReportForm.ShowDialog();
                }
                catch (Exception) { }
            }

            /// <summary>
            /// The ledger button is enabled only when an entry other than the "-Select One-"
            /// placeholder is chosen.
            /// </summary>
            private void cmbBank2_SelectedIndexChanged(object sender, EventArgs e)
            {
                btnLedger.Enabled = !cmbBank2.Text.Equals("-Select One-");
            }
        #endregion

        #region Payment List and Approvals
            /// <summary>
            /// Prints the payment list from g2 using the same settings read, file handling and
            /// error messages as the voucher handler. The heading holds the cheque date range. An
            /// optional party line is added, and the table has five columns. The grand total is the
            /// header text of g22's column 3.
            /// </summary>
            void btnPrint2_Click(object sender, EventArgs e)
            {
                mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
                int i = 0, col = 0;
                DataGridViewRow drow;
                string printingMedia = "", companyName = "", secondLine = "", thirdLine = "", subHeading = "";
                string cTitle = "", errMsg = "", showBorderInLogo = "";
                // Strips the markers from the label. Example: "*Supplier[STEP 1]" becomes
                // "Supplier". The result is used in the "Name of …" line.
                cTitle = lblParty2.Text.Replace("*", ""); cTitle = cTitle.Replace("[STEP 1]", "");
                // The dates appear exactly as the two date pickers show them.
                string heading = txtHeading2.Text + " [" + dtpChqFrom.Text + " to " + dtpChqTo.Text + "]";
                string reportContentBold = "0";
                int reportContentSize = 0;
                Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
                FileStream fs = null;
                try
                {
                    BaseColor foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                    iTextSharp.text.Font titleFont = FontFactory.GetFont(DbModule.pdfFontName, 20f, iTextSharp.text.Font.BOLD, foreColor);
                    iTextSharp.text.Font headingFont = FontFactory.GetFont(DbModule.pdfFontName, 15f, iTextSharp.text.Font.BOLD, foreColor);
                    iTextSharp.text.Font boldFont = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD, foreColor);
                    iTextSharp.text.Font partyFont = FontFactory.GetFont(DbModule.pdfFontName, 12f, iTextSharp.text.Font.BOLD, foreColor);

                    string strReadParm = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                    cmdT.CommandText = strReadParm;
                    SqlDataReader dr = cmdT.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr[0].ToString().Equals("companyName")) { companyName = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("secondLine") == true) { secondLine = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("thirdLine") == true) { thirdLine = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("reportContentBold") == true) { reportContentBold = dr[1].ToString(); }
                        else if (dr[0].ToString().Equals("reportContentSize") == true) { reportContentSize = int.Parse(dr[1].ToString()); }
                        else if (dr[0].ToString().Equals("showBorderInLogoPdf") == true) { showBorderInLogo = dr[1].ToString(); }
                    }
                    dr.Close();

                    printingMedia = ConfigurationManager.AppSettings["printingMedia"];

                    mainPgbar.Value = 125;
                    iTextSharp.text.Font innerRepDataFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, foreColor);

                    PdfWriter writer;
                    TwoColumnHeaderFooter headerFooter;
                    try
                    {
                        writer = PdfWriter.GetInstance(doc, fs = new FileStream(printingMedia + "PersonalLedger.pdf", FileMode.Create));
                        headerFooter = new TwoColumnHeaderFooter();
                        writer.PageEvent = headerFooter;
                        doc.Open();
                    }
                    catch (Exception ex)
                    {
                        errMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                        MessageBox.Show(ex.ToString().Contains("privilege") ? errMsg : ex.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    PdfPTable headTable = new PdfPTable(5);
                    headTable.WidthPercentage = 100f;
                    PdfPCell cell = new PdfPCell(new Phrase(companyName, titleFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(secondLine, boldFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(subHeading, titleFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    for (i = 0; i < 2; i++)
                    {
                        cell = new PdfPCell(new Phrase("", boldFont));
                        cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        headTable.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase(heading, headingFont));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    headTable.AddCell(cell);
                    // This loop runs once, so only one gap row follows the heading here.
                    for (i = 0; i < 1; i++)
                    {
                        cell = new PdfPCell(new Phrase("", boldFont));
                        cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        headTable.AddCell(cell);
                    }
                    // The party line is printed only when a party other than the "-Select One-"
                    // placeholder is selected.
                    if (!cmbParty2.Text.Equals("-Select One-"))
                    {
                        cell = new PdfPCell(new Phrase("Name of " + cTitle + ":" + cmbParty2.Text, partyFont));
                        cell.BorderWidth = 0f; cell.Colspan = 5;
                        headTable.AddCell(cell);
                    }

                    PdfPTable dataTable = new PdfPTable(5);
                    dataTable.WidthPercentage = 100f;
                    dataTable.SetWidths(new float[] { 0.75f, 4f, 4.5f, 2.5f, 4f });
                    dataTable.SpacingBefore = 5f;
                    // The third heading reuses g2's column 2 header, so the PDF matches the grid's
                    // label.
                    string[] colHeads = new string[] { "S#", "Particulars", g2.Columns[2].HeaderText, "Amount", "Status/Date" };
                    for (col = 0; col < 5; col++)
                    {
                        cell = new PdfPCell(new Phrase(colHeads[col]));
                        cell.BackgroundColor = new BaseColor(204, 204, 204);
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        dataTable.AddCell(cell);
                    }
                    dataTable.HeaderRows = 1;
                    // Serials come from the grid row index, not a running count. If row 1 is
                    // skipped, the serials printed are 1 and 3. Columns 5, 2, 3 and 7 are printed
                    // in that order, and a null in any of them on a kept row aborts the print.
                    for (i = 0; i < g2.RowCount - 1; i++)
                    {
                        drow = g2.Rows[i];
                        if (drow.Cells[1].Value != null)
                        {
                            cell = new PdfPCell(new Phrase((i + 1).ToString(), innerRepDataFont));
                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                            dataTable.AddCell(cell);
                            cell = new PdfPCell(new Phrase(drow.Cells[5].Value.ToString(), innerRepDataFont));
                            dataTable.AddCell(cell);
                            cell = new PdfPCell(new Phrase(drow.Cells[2].Value.ToString(), innerRepDataFont));
                            dataTable.AddCell(cell);
                            cell = new PdfPCell(new Phrase(drow.Cells[3].Value.ToString(), innerRepDataFont));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            dataTable.AddCell(cell);
                            cell = new PdfPCell(new Phrase(drow.Cells[7].Value.ToString(), innerRepDataFont));
                            dataTable.AddCell(cell);
                        }
                    }
                    cell = new PdfPCell(new Phrase("GRAND TOTAL", boldFont));
                    cell.Colspan = 3; cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    dataTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(g22.Columns[3].HeaderText, boldFont));
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    dataTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase("", boldFont));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    dataTable.AddCell(cell);

                    doc.Add(headTable);
                    doc.Add(dataTable);
                    doc.Close();
                    Process pdfProcess = new Process();
                    ProcessStartInfo startInfo = new ProcessStartInfo(printingMedia + "PersonalLedger.pdf");
                    pdfProcess.StartInfo = startInfo;
                    pdfProcess.Start();
                }
                catch (Exception ex)
                {
                    try { if (doc.IsOpen()) doc.Close(); }
                    catch (Exception) { }
                    if (fs != null) fs.Close();
                    if (ex.ToString().Contains("used by another process"))
                    {
                        MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    {
                        MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                mainPgbar.Visible = false;
            }

            /// <summary>
            /// Loads approved amounts into g5, numbers the rows, sums two columns, and copies the
            /// layout and totals into g52. The Tag line runs outside the try, so a null or empty
            /// Tag throws to the caller.
            /// </summary>
            void showApprovalList()
            {
                DataGridViewRow drow;
                SqlDataAdapter dad = new SqlDataAdapter();
                DataSet ds = new DataSet();
                mainPgbar.Visible = true; mainPgbar.Maximum = 200; mainPgbar.Value = 50;
                string firmType = "D", partyTitle = "";
                float totpayable = 0, totpaid = 0;
                // Without "adv" in the Tag, the creditor type is the Tag's first letter in upper
                // case. Example: "supplier" gives "S"; otherwise "D" is kept.
                if (!this.Tag.ToString().Contains("adv")) { firmType = this.Tag.ToString().Substring(0, 1).ToUpper(); }
                try
                {
                    cmdR.CommandText = "get_approved_amount_on_creditorType";
                    cmdR.Parameters.Clear();
                    // The procedure gets the date one day after CModule.systemDate, passed as its
                    // long date text.
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(1).ToLongDateString();
                    cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = firmType;
                    cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                    // The decimal count sent is 2 when fmtStr is "{0:0.00}" and 3 for any other
                    // format.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                    dad.SelectCommand = cmdR;
                    dad.Fill(ds);
                    // The column settings below assume the result has at least eight columns. With
                    // fewer, an exception ends the setup and is swallowed silently.
                    g5.DataSource = ds.Tables[0];
                    mainPgbar.Value = 150;
                    // Widths are percentages of the grid width. Example: gw = 1000 gives 50, 200,
                    // 250, 120, 120, 100 and 100 for columns 0 and 2–7, with column 1 hidden; the
                    // visible columns take 94%.
                    float gw = g5.Width;
                    g5.Columns[1].Visible = false;
                    g5.Columns[0].Width = Convert.ToInt16(gw * 5 / 100);
                    g5.Columns[2].Width = Convert.ToInt16(gw * 20 / 100);
                    g5.Columns[3].Width = Convert.ToInt16(gw * 25 / 100);
                    g5.Columns[4].Width = Convert.ToInt16(gw * 12 / 100);
                    g5.Columns[5].Width = Convert.ToInt16(gw * 12 / 100);
                    g5.Columns[6].Width = Convert.ToInt16(gw * 10 / 100);
                    g5.Columns[7].Width = Convert.ToInt16(gw * 10 / 100);
                    g5.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g5.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    g5.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    partyTitle = lblParty.Text.Replace("*", "");
                    // The name column takes the party label, with "*" and "[STEP 1]" removed.
                    g5.Columns[3].HeaderText = partyTitle.Replace("[STEP 1]", "");
                    int i = 0;
                    // Skips the last grid row. Column 0 gets serial numbers, and columns 4 and 6
                    // are added as floats. An empty or non-numeric cell makes float.Parse throw,
                    // which stops the setup at that row.
                    for (i = 0; i < g5.RowCount - 1; i++)
                    {
                        drow = g5.Rows[i];
                        drow.Cells[0].Value = (i + 1).ToString();
                        totpayable += float.Parse(drow.Cells[4].Value.ToString());
                        totpaid += float.Parse(drow.Cells[6].Value.ToString());
                    }
                    // g52 is a one-row strip with the same column count, widths and hidden columns
                    // as g5, so its headers line up under g5's columns.
                    g52.RowCount = 1;
                    g52.ColumnCount = g5.ColumnCount;
                    g52.Columns[3].HeaderText = "TOTAL";
                    for (i = 0; i < g5.ColumnCount; i++)
                    {
                        g52.Columns[i].Width = g5.Columns[i].Width;
                        if (!g5.Columns[i].Visible) g52.Columns[i].Visible = false;
                    }
                    // The total headers are not sortable, so clicking a total does nothing.
                    g52.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                    g52.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // The totals are written as header texts formatted with fmtStr2.
                    g52.Columns[4].HeaderText = totpayable.ToString(fmtStr2);
                    g52.Columns[6].HeaderText = totpaid.ToString(fmtStr2);
                    mainPgbar.Visible = false;
                }
                catch (Exception) { }
            }

            /// <summary>
            /// Clicking a data row selects that row's party in cmbParty, runs the search and moves
            /// to the first tab. Header clicks (row -1) and the last row are ignored, as is any
            /// error.
            /// </summary>
            private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                try
                {
                    if (e.RowIndex >= 0 && e.RowIndex < (g5.RowCount - 1))
                    {
                        // The name column reads "custNo,customer".
                        string party = g5.CurrentRow.Cells[3].Value.ToString();
                        // The text after the first comma is used. Without a comma, IndexOf returns
                        // -1, so the whole text is used. Example: "12,Alpha" gives "Alpha".
                        cmbParty.Text = party.Substring(party.IndexOf(',') + 1);
                        btnSearch_Click(btnSearch, e);
                        tabControl1.SelectedIndex = 0;
                    }
                }
                catch (Exception) { }
            }
        #endregion
    }
}
