/*
 * Records payments against approved expense requests and prints a voucher for them.
 * btnSearch3_Click loads approved lines into grid g7 from a stored procedure and writes a grand
 * total into the headers of the one-row grid g72. The side text boxes edit the current g7 row, and
 * btnAdd7_Click validates the rows and saves them all in one SQL transaction, which writes to
 * sources, journal and paymentRequestSub. btnPrintPymtVoucher_Click builds an A4 PDF from the same
 * grid and opens it. A search must run before saving or printing, because both read the hidden id
 * columns and the g72 total that the search fills in. A second grid, g0, is edited through its own
 * text boxes, and g0R tracks its active row.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Runtime.InteropServices;
using System.Configuration;

namespace Welsaren
{
    public partial class WorkAssignmentDirectPay : Form
    {
        #region Add 7
        /// <summary>
        /// Runs in stages: input checks, reading the day's highest slNo and an optional auto
        /// voucher number, building one parameterised batch for every row to be saved, then a
        /// single transaction. Each stage returns early after showing a message, so nothing is
        /// written unless all the stages before it succeed.
        /// </summary>
        private void btnAdd7_Click(object sender, EventArgs e)
        {
            // The progress bar uses a 0–200 scale. The values 25, 100, 150 and 195 mark how far
            // the save has got.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // lTranDate is sent as @pTranDate. It becomes both the sources date and the statusDate
            // of each updated request line.
            String lTranDate = CModule.yyyymmdd(dtpDate7.Text);
            // A result of "0" stops the save. Any other value is put into the batch text as-is, as
            // the journal lmyDateId.
            string lDateId = CModule.dateTimeId();
            string lErrStr = "", lWo = "";
            DataGridViewRow gRow = null;
            // iRow counts only the rows actually written. Parameter suffixes, voucher suffixes and
            // slNo offsets therefore stay contiguous when grid rows are skipped.
            int i = 0; int iRow = 0; int lMaxSlNo = 0;
            // The journal insert places this fixed value in its firmId column.
            string workerSlNo = "1";
            string lParticulars = "", lSqlStr = "";

            // Validation Part
            if (lDateId.Equals("0")) { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // The header holds the formatted total that findTotals2 or btnSearch3_Click wrote. A
            // total of zero blocks the save before any row is checked.
            if (float.Parse(g72.Columns[am2].HeaderText) == 0) { lErrStr = "Amount Missing [Atleast " + DbModule.gCurrency + " 1 must have Paid as Amount].."; MessageBox.Show(lErrStr, "[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // Like the other g7 loops in this file, this one stops before the last grid row.
            i = 0; while (i < g7.Rows.Count - 1)
            {
                gRow = g7.Rows[i];
                // A row is checked only when both its ac2 and am2 cells are non-empty. Blank rows
                // pass through unchecked.
                if (!gRow.Cells[ac2].Value.ToString().Equals("") && !gRow.Cells[am2].Value.ToString().Equals(""))
                {
                    // The check is strict greater-than. With am2 500 and pp2 450 the first failing
                    // row is reported by its S# and the save stops. Equal values pass.
                    if (float.Parse(gRow.Cells[am2].Value.ToString()) > float.Parse(gRow.Cells[pp2].Value.ToString()))
                    {
                        lErrStr = "At S#" + (i + 1) + ", Approved Amount is " + DbModule.gCurrency + " " + gRow.Cells[pp2].Value.ToString() + " Only.  See Payment Request/Approval Page";
                        MessageBox.Show(lErrStr, "[Payment Exceeds Approved Amount!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                    }
                }
                i++;
            }

            // When askB4SavingIm is set, answering No returns before any database access.
            if (askB4SavingIm)
            {
                if (MessageBox.Show("Continue with Saving?", "Payment towards Expenses!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return;
            }

            try
            {
                // Gets the highest slNo already used on the chosen date. If this block throws,
                // the error is shown and nothing is saved.
                cmdR.CommandText = "max_slNo_on_tranDate"; cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate7.Value.ToLongDateString();
                lMaxSlNo = int.Parse(cmdR.ExecuteScalar().ToString()); mainPgbar.Value = 100;
                // A voucher number is generated only for the btnAdd7 sender with Auto ticked.
                // Otherwise the text already typed in txtEntryNo7 is used.
                if (sender == btnAdd7 && chkAuto7.Checked)
                {
                    // The generated number also goes back to locations.entryValue at the end of
                    // the batch. The stored counter therefore changes only if the whole
                    // transaction commits.
                    txtEntryNo7.Text = DbModule.getEntryNo("VoucherNo", DbModule.loginLocationId); mainPgbar.Value = 150;
                    if (txtEntryNo7.Text.Trim().Equals("")) { MessageBox.Show("Voucher Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Payment towards Expenses!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            try
            {
                // cmdT is shared with printing and with earlier saves, so its parameters are
                // cleared before use. @pTranDate is used by every row's statements.
                cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pTranDate", lTranDate ?? "");
                // @pSrcId is declared once for the whole batch. Each row's sources insert then
                // reassigns it before that row's journal insert uses it.
                lSqlStr = "declare @pSrcId int;set @pSrcId=(SELECT IDENT_CURRENT('sources'));";
                i = 0; while (i < g7.Rows.Count - 1)
                {
                    gRow = g7.Rows[i];
                    // The save filter is stricter than the validation loop: rows with am2 of zero
                    // or less are skipped silently and do not consume an iRow number.
                    if (!gRow.Cells[ac2].Value.ToString().Equals("") && !gRow.Cells[am2].Value.ToString().Equals("") && float.Parse(gRow.Cells[am2].Value.ToString()) > 0)
                    {
                        iRow++;
                        // Each saved row gets its own reference, made from the voucher number, a
                        // slash and the row's running count. With voucher "PV12", the third saved
                        // row is stored as "PV12/3".
                        lWo = txtEntryNo7.Text + "/" + iRow.ToString();
                        // An empty pa2 cell is stored as "NA".
                        lParticulars = gRow.Cells[pa2].Value.ToString().Equals("") ? "NA" : gRow.Cells[pa2].Value.ToString();
                        // Parameter names carry iRow as a suffix, so one command can hold every
                        // row. The second saved row uses @pWo2, @pPa2, @pDr2, @pAm2, @pSr2 and
                        // @pSl2.
                        cmdT.Parameters.AddWithValue("@pWo" + iRow.ToString(), lWo); cmdT.Parameters.AddWithValue("@pPa" + iRow.ToString(), lParticulars);
                        // The hidden ach2 cell becomes the journal debitAccId. The am2 text is
                        // passed as a string, so SQL Server converts it when inserting the amount.
                        cmdT.Parameters.AddWithValue("@pDr" + iRow.ToString(), gRow.Cells[ach2].Value.ToString()); cmdT.Parameters.AddWithValue("@pAm" + iRow.ToString(), gRow.Cells[am2].Value.ToString());
                        // The hidden srh2 and slh2 cells pick the paymentRequestSub line (srcId,
                        // slNo) whose status the batch updates.
                        cmdT.Parameters.AddWithValue("@pSr" + iRow.ToString(), gRow.Cells[srh2].Value.ToString()); cmdT.Parameters.AddWithValue("@pSl" + iRow.ToString(), gRow.Cells[slh2].Value.ToString());

                        // Each approved row adds three statements to one batch. It inserts a
                        // sources row, then sets @pSrcId to its identity so the journal entry
                        // points at that new row. Then it marks the request line (srcId, slNo) as
                        // status 8. The journal entry debits the hidden account id in
                        // ach2 and credits account 1. Its slNo continues from the day's maximum:
                        // with a maximum of 40, rows get 41, 42, and so on.
                        lSqlStr = lSqlStr + "INSERT INTO sources values(@pWo" + iRow.ToString() + ",@pTranDate," + DbModule.loginLocationId + ",@pPa" + iRow.ToString() + ",'P','C',0);set @pSrcId=SCOPE_IDENTITY();INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(@pDr" + iRow.ToString() + ",1,@pSrcId,@pAm" + iRow.ToString() + "," + (lMaxSlNo + iRow).ToString() + "," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + lDateId + "," + workerSlNo + ",0);update paymentRequestSub set statusId=8,statusDate=@pTranDate where srcId=@pSr" + iRow.ToString() + " and slNo=@pSl" + iRow.ToString() + ";";
                    }
                    i++;
                }
                // The counter update is appended as the last statement of the batch, so it runs
                // only after every row's statements.
                if (sender == btnAdd7 && chkAuto7.Checked)
                { cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo7.Text); lSqlStr = lSqlStr + "update locations set entryValue=@pEntryNo where fentry='VoucherNo' and locationId=" + DbModule.loginLocationId; }
            }
            catch (Exception ex)
            {
                // The partly built parameter list is cleared so it cannot leak into the next
                // command on cmdT.
                MessageBox.Show(ex.Message, "Payment towards Expenses!", MessageBoxButtons.OK, MessageBoxIcon.Error); cmdT.Parameters.Clear(); return;
            }
            // Every statement in the batch runs under this one transaction. Either all rows,
            // request updates and the counter are stored, or on any error the rollback discards
            // them all.
            SqlTransaction ltran = DbModule.con.BeginTransaction(); cmdT.Transaction = ltran;
            // After the commit, Add, Edit, Remove and Search are disabled so the same grid cannot
            // be saved twice, and voucher printing is enabled.
            try
            { cmdT.CommandText = lSqlStr; cmdT.ExecuteNonQuery(); mainPgbar.Value = 195; ltran.Commit(); MessageBox.Show("OK..[" + iRow.ToString() + " Entries]"); btnAdd7.Enabled = false; btnEdit7.Enabled = false; btnRemove7.Enabled = false; btnPrintPymtVoucher7.Enabled = true; btnSearch2.Enabled = false;}
            catch (Exception ex)
            { ltran.Rollback(); MessageBox.Show(ex.ToString().Substring(0, 25), ex.Message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error); }
            // The parameters are cleared whether the batch committed or rolled back.
            cmdT.Parameters.Clear();
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Shared by txtAmount7 and txtParticulars7. The sender decides which cell of the current
        /// g7 row receives the text on each key release. Errors such as having no current row are
        /// ignored.
        /// </summary>
        private void txtAmount7_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtAmount7) { g7.CurrentRow.Cells[am2].Value = txtAmount7.Text; }
                else if (sender == txtParticulars7) { g7.CurrentRow.Cells[pa2].Value = txtParticulars7.Text; }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sums am2 over rows whose ac2 and am2 cells are non-empty, and writes the same total into
        /// both the am2 and pp2 headers of g72. Rows of 1200.5 and 300 give "1,500.50". If any cell
        /// fails to parse, the headers keep their previous text.
        /// </summary>
        private void findTotals2()
        {
            float gTot = 0;
            int i = 0;
            DataGridViewRow gRow = null;

            try
            {
                i = 0; while (i < g7.Rows.Count - 1)
                {
                    gRow = g7.Rows[i];
                    if (!gRow.Cells[ac2].Value.ToString().Equals("") && !gRow.Cells[am2].Value.ToString().Equals(""))
                    { gTot = gTot + float.Parse(gRow.Cells[am2].Value.ToString()); }
                    i++;
                }
                // btnAdd7_Click parses this header to reject a zero total, and the voucher prints
                // it as TOTAL.
                g72.Columns[am2].HeaderText = gTot.ToString("#,##0.00");
                g72.Columns[pp2].HeaderText = gTot.ToString("#,##0.00");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reads company and report settings, builds an A4 PDF with a header table and a line table
        /// from g7, writes it into the configured printing folder and opens it through the shell.
        /// Any error shows a message chosen from the exception text.
        /// </summary>
        private void btnPrintPymtVoucher_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int i = 0;
            int j = 0;
            DataGridViewRow gRow;

            string lcompanyName = "", lsecondLine = "", lthirdLine = "";

            iTextSharp.text.Font lP8;
            iTextSharp.text.Font lP10B;
            iTextSharp.text.Font lP12B;
            iTextSharp.text.Font lP13;

            bool AddrOnPdf = (this.Tag.ToString().Contains("cust")) ? true : false;
            bool lBool = false;
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            string lPrintingMedia = "", lHeading = "[Payment Voucher]", lUsr = "", lS = "";
            // If the setting rows are missing, these defaults leave the content font not bold and
            // at size 0.
            string lReportContentBold = "0"; int lReportContentSize = 0; string lTmpA = "";

            try
            {
                #region Fetch Registry & Company
                // Both selects must return two columns for the UNION to run, so registryTable's
                // select * relies on that table having exactly two columns.
                string lQryStr = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') ";
                lQryStr = lQryStr + "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";

                cmdT.CommandText = lQryStr;
                // The reader is closed before any further command runs. The rows arrive in no
                // fixed order, so each row is matched by its key in the first column.
                System.Data.SqlClient.SqlDataReader lRs = cmdT.ExecuteReader();
                while (lRs.Read())
                {
                    if (lRs[0].ToString().Equals("companyName")) { lcompanyName = lRs[1].ToString(); }
                    else if (lRs[0].ToString().Equals("secondLine")) { lsecondLine = lRs[1].ToString(); }
                    else if (lRs[0].ToString().Equals("thirdLine")) { lthirdLine = lRs[1].ToString(); }
                    else if (lRs[0].ToString().Equals("reportContentBold")) { lReportContentBold = lRs[1].ToString(); }
                    else if (lRs[0].ToString().Equals("reportContentSize")) { lReportContentSize = int.Parse(lRs[1].ToString()); }
                    else if (lRs[0].ToString().Equals("showBorderInLogoPdf")) { lBool = (lRs[1].ToString().Equals("1")) ? true : false; }
                }
                // The folder path comes from the application settings, and the file name is
                // appended to it directly. "E:\Reports\" gives "E:\Reports\PersonalLedger.pdf", so
                // the setting needs its trailing separator.
                lRs.Close(); lPrintingMedia = ConfigurationManager.AppSettings["printingMedia"];
                // lUsr is the user name printed in the footer line.
                lUsr = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                mainPgbar.Value = 125;
                lP8 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);
                lP10B = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
                // The sizes are the second argument: lP12B is 15 pt bold and lP13 is 20 pt bold.
                lP12B = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
                lP13 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
                // The line-table font takes its size from reportContentSize, and is bold only when
                // reportContentBold is "1".
                iTextSharp.text.Font times10Bold = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, lReportContentSize, (lReportContentBold.Equals("1")) ? (int)iTextSharp.text.Font.BOLD : (int)iTextSharp.text.Font.NORMAL);
                #endregion

                #region Start PDF
                //Header..
                iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
                iTextSharp.text.pdf.PdfWriter writer;
                // The writer is created in its own try so that file errors show drive advice and
                // return before any content is built. FileMode.Create overwrites the previous
                // voucher on each print.
                try
                {
                    // The page event handler is attached before document.Open() so that it applies
                    // from the first page.
                    writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(lPrintingMedia + "PersonalLedger.pdf", FileMode.Create)); TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter(); writer.PageEvent = PageEventHandler; document.Open();
                }
                catch (Exception ex)
                {
                    // Exception text containing "privilege" gets the fixed drive advice. Other
                    // errors show their message along with the configured path.
                    lS = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]"; MessageBox.Show((ex.ToString().Contains("privilege")) ? lS : (ex.Message.ToString() + " " + lPrintingMedia + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }

                // The header table has five columns. Each header cell spans all five, except
                // Voucher No and Date, which split them 2 and 3.
                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(5); table.WidthPercentage = 100;
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(lcompanyName, lP13)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(lsecondLine, lP10B)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(lthirdLine, lP13)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);

                // Two borderless empty cells, each spanning two rows, add vertical space above the
                // heading.
                for (i = 0; i < 2; i++) { cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", lP10B)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(lHeading, lP12B)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);

                for (i = 0; i < 2; i++) { cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", lP10B)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }

                // HorizontalAlignment values follow iText's constants: 1 centres and 2
                // right-aligns. So the voucher number sits left and the date right.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Voucher No:" + txtEntryNo7.Text, lP10B)); cell.BorderWidth = 0; cell.Colspan = 2; table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Date:" + dtpDate7.Text, lP10B)); cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = 2; table.AddCell(cell);

                #endregion

                #region table1
                iTextSharp.text.pdf.PdfPTable table1 = new iTextSharp.text.pdf.PdfPTable(4); table1.WidthPercentage = 100;
                // The widths are relative, 1 : 6 : 3 : 6.75. Out of a total of 16.75, the S#
                // column gets about 6% of the page width.
                table1.SetWidths(new float[] { 1f, 6f, 3f, 6.75f }); table1.SpacingBefore = 5;
                string[] aCol = new string[] { "S#", "Particulars", "Amount [" + DbModule.gCurrency + "]", "Amount Received:  Name & Signature of the Payee" };
                //Column Headers..
                for (j = 0; j < 4; j++)
                {
                    // The four column headers get a grey background and are centred.
                    cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(aCol[j])); cell.BackgroundColor = new BaseColor(System.Drawing.ColorTranslator.FromHtml("#CCCCCC")); cell.HorizontalAlignment = 1; table1.AddCell(cell);
                }

                int lCounter = 0;
                // One header row is declared, so iText repeats the column titles on each page the
                // table spans.
                table1.HeaderRows = 1;
                // A row is printed only when cell index 1 has a value. lCounter numbers the
                // printed rows so S# stays contiguous.
                for (i = 0; i < g7.RowCount - 1; i++)
                {
                    gRow = g7.Rows[i];
                    if (gRow.Cells[1].Value != null)
                    {
                        lCounter++;
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(lCounter.ToString(), times10Bold)); cell.HorizontalAlignment = 1; table1.AddCell(cell);
                        // The pa2 text is added in brackets only when its trimmed length is over
                        // 2, so "NA" is left out. ac2 "Fuel" with pa2 "Trip" prints "Fuel [Trip]".
                        lTmpA = (gRow.Cells[pa2].Value.ToString().Trim().Length > 2) ? (" [" + gRow.Cells[pa2].Value.ToString().Trim() + "]") : "";
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(gRow.Cells[ac2].Value.ToString() + lTmpA, times10Bold)); table1.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(gRow.Cells[am2].Value.ToString(), times10Bold)); cell.HorizontalAlignment = 2; table1.AddCell(cell);
                        // The fourth cell is left empty for the payee's name and signature.
                        cell = new iTextSharp.text.pdf.PdfPCell(new Phrase("", times10Bold)); cell.HorizontalAlignment = 2; table1.AddCell(cell);
                    }
                }

                // The total row shows the g72 am2 header text, the grand total as last computed,
                // not a fresh sum of the printed rows.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("TOTAL", lP10B)); cell.Colspan = 2; cell.HorizontalAlignment = 1; table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(g72.Columns[am2].HeaderText, lP10B)); cell.HorizontalAlignment = 2; table1.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", lP10B)); cell.HorizontalAlignment = 1; table1.AddCell(cell);

                // A borderless footer across all four columns records the user name, the system
                // date and the current time.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Taken by:" + lUsr + ".  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), lP8)); cell.BorderWidth = 0; cell.Colspan = 4; table1.AddCell(cell);

                #endregion
                // Close() finishes writing the file, so the viewer is started only afterwards.
                document.Add(table); document.Add(table1); document.Close();

                System.Diagnostics.Process browser = new System.Diagnostics.Process();
                // Starting a process on the PDF path opens the file with whatever application is
                // associated with PDFs.
                System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo(lPrintingMedia + "PersonalLedger.pdf");
                browser.StartInfo = processStartInfo; browser.Start();
            }
            #region PDF Exception
            catch (Exception ex)
            {
                // The error is classified by matching text in the exception: a locked file, a
                // permission failure, or anything else, which shows its plain message.
                if (ex.ToString().Contains("used by another process")) { MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess")) { MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else { MessageBox.Show(ex.Message.ToString()); }
            }
            #endregion
            mainPgbar.Visible = false;
        }
        #endregion

        /// <summary>
        /// Opens PaymentRequestMaster modally with Tag "exp". Any exception is ignored.
        /// </summary>
        private void btnPymtApproval_Click(object sender, EventArgs e)
        {
            try
            {
                PaymentRequestMaster t1 = new PaymentRequestMaster(); t1.Tag = "exp"; t1.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unbinds g7, zeroes the edit boxes and both total headers, makes the voucher number
        /// editable again and restores the button states. The voucher number text itself is kept.
        /// </summary>
        private void bnClear2_Click(object sender, EventArgs e)
        {
            try
            {
                txtSl7.Text = ""; txtAcName7.Text = ""; txtPassed7.Text = "0.00"; txtEntryNo7.ReadOnly = false; txtParticulars7.Text = ""; txtAmount7.Text = "0.00";
                g7.DataSource = null; g72.Columns[am2].HeaderText = "0.00"; g72.Columns[pp2].HeaderText = "0.00";
                btnAdd7.Enabled = true; btnEdit7.Enabled = false; btnRemove7.Enabled = false; btnPrintPymtVoucher7.Enabled = false; btnSearch2.Enabled = true; btnEntryNo2.Enabled = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies the current g7 row into the edit boxes. Header clicks (row -1) are ignored.
        /// Clicking a column before am2 focuses particulars, and any other column focuses the
        /// amount box.
        /// </summary>
        private void g7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g7.RowCount)
                {
                    txtSl7.Text = g7.CurrentRow.Cells[sl2].Value.ToString(); txtAcName7.Text = g7.CurrentRow.Cells[ac2].Value.ToString(); txtPassed7.Text = g7.CurrentRow.Cells[pp2].Value.ToString(); txtParticulars7.Text = g7.CurrentRow.Cells[pa2].Value.ToString(); txtAmount7.Text = g7.CurrentRow.Cells[am2].Value.ToString();
                    if (e.ColumnIndex < am2) { txtParticulars7.Focus(); }
                    else { txtAmount7.Focus(); }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows fixed help text describing the approval steps that come before payment.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            string gStrA = "[Help] .  1.  See Payment Approval ->Payment Request [Expenses] TAB  \n2. Create Request for Payment against Today's Expenses  \n3. In the Same Page Get Approval by GM.   \n4. Only Approved Entries Shown Here..";
            MessageBox.Show(gStrA, "[Help]");
        }

        /// <summary>
        /// The sender selects the procedure: btnSearch2 lists payable expenses with no parameters,
        /// and btnEntryNo2 looks up one voucher by the trimmed txtEntryNo7 text. Each choice
        /// disables the other search button.
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            SqlDataAdapter gAdapter = new SqlDataAdapter();
            DataSet gds = new DataSet();
            DataGridViewRow gRow = null;
            float lGtotal = 0; int i = 0;
            int gvTabWidth = tabMain2.Width;
            
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            try
            {
                if (sender == btnSearch2)
                { btnEntryNo2.Enabled = false; cmdR.CommandText = "get_expenses_list_for_payment"; cmdR.Parameters.Clear(); }
                else if (sender == btnEntryNo2)
                { btnSearch2.Enabled = false; cmdR.CommandText = "get_expenses_list_on_entryNo"; cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo7.Text.Trim(); }

                gAdapter.SelectCommand = cmdR;                           //point DataAdapter to Stored procedure
                gAdapter.Fill(gds);                                      //fill dataset with new data
                // The column indices sl2, ac2, pa2, am2, pp2, srh2, ach2 and slh2 must match the
                // column order of the procedure's result set.
                g7.DataSource = gds.Tables[0];
                mainPgbar.Value = 125;
                // Each column width copies its edit box so the boxes line up over the columns.
                g7.Columns[sl2].Width = txtSl7.Width; g7.Columns[ac2].Width = txtAcName7.Width; g7.Columns[pa2].Width = txtParticulars7.Width; g7.Columns[am2].Width = txtAmount7.Width; g7.Columns[pp2].Width = txtPassed7.Width;
                // The hidden srh2, ach2 and slh2 values are read later by the save batch.
                g7.Columns[srh2].Visible = false; g7.Columns[ach2].Visible = false;g7.Columns[slh2].Visible = false;
                g7.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[am2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[pp2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Renumbers sl2 from 1 and sums am2. Rows of 100, 250.5 and 49.5 become 1, 2, 3
                // with a total of 400.
                i = 0; while (i < g7.Rows.Count - 1)
                { gRow = g7.Rows[i]; gRow.Cells[sl2].Value = (i + 1).ToString(); lGtotal = lGtotal + float.Parse(gRow.Cells[am2].Value.ToString()); i++; }        //S.No Validation..

                // g72 copies g7's column count and widths as a single row, so its header texts sit
                // under the matching g7 columns.
                g72.ColumnCount = g7.ColumnCount; g72.RowCount = 1; g72.Columns[srh2].Visible = false; g72.Columns[ach2].Visible = false;
                for (Int32 j = 0; j < g7.ColumnCount; j++) { g72.Columns[j].Width = g7.Columns[j].Width; }
                g72.Columns[ac2].HeaderText = "GRAND TOTAL";
                g72.Columns[am2].HeaderText = lGtotal.ToString("#,##0.00");
                // Both the am2 and pp2 headers receive the am2 sum.
                g72.Columns[pp2].HeaderText = lGtotal.ToString("#,##0.00");

                if (sender == btnEntryNo2)
                {
                    // More than one grid row means the voucher was found. The first row's slh2
                    // value is assigned as the picker's date, the number is locked, and Add is
                    // disabled so only printing remains.
                    if (g7.Rows.Count > 1) { dtpDate7.Text = g7.Rows[0].Cells[slh2].Value.ToString(); txtEntryNo7.ReadOnly = true; btnAdd7.Enabled = false; btnPrintPymtVoucher7.Enabled = true; }
                    else { MessageBox.Show("Type a Valid Voucher No & Try again  [Caution: To work Search on Voucher No, Never Use / in Voucher No]..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
            }
            catch (Exception)
            {
            }
            // Errors in the search are swallowed, and the progress bar is hidden in every case.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Runs the lookup only when the name differs from the last one left. prevAcName is updated
        /// every time, even when the lookup finds nothing.
        /// </summary>
        private void txtAcName0_Leave(object sender, EventArgs e)
        {
            if (!prevAcName.Equals(txtAcName0.Text.Trim()))
            {
                try
                {
                    // The lookup returns semicolon-separated text. "17;A-42" puts "17" into the
                    // ach0 cell and "A-42" into txtAcNo0 and the an0 cell.
                    String gAcnos = acAcNoList2.getKeyat2(acAcNoList2, txtAcName0.Text.Trim()); string[] stringArr = gAcnos.Split(new char[] { ';' });
                    if (stringArr.Length > 1)
                    {
                        g0.CurrentRow.Cells[ach0].Value = stringArr[0]; txtAcNo0.Text = stringArr[1]; g0.CurrentRow.Cells[an0].Value = stringArr[1]; g0.CurrentRow.Cells[ac0].Value = txtAcName0.Text.Trim(); cmbWorderNo0.Focus();
                    }
                }
                catch (Exception)
                {
                }
            }
            prevAcName = txtAcName0.Text;
        }

        /// <summary>
        /// Pressing Enter in the name box moves focus to txtEntryNo20.
        /// </summary>
        private void txtAcName0_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                { txtEntryNo20.Focus(); }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A row whose am0 cell is empty is treated as new. It gets sl0 = g0R + 1, and zero amounts
        /// formatted with fmtStr are written into the row.
        /// </summary>
        private void txtAcName0_Enter(object sender, EventArgs e)
        {
            try
            {
                if (g0.CurrentRow.Cells[am0].Value.ToString().Equals(""))
                {
                    g0.CurrentRow.Cells[sl0].Value = (g0R + 1).ToString();
                    cmbWorderNo0.Text = String.Format(fmtStr, 0);
                    txtAmount0.Text = String.Format(fmtStr, 0);
                    g0.CurrentRow.Cells[en0].Value = cmbWorderNo0.Text; g0.CurrentRow.Cells[pa0].Value = txtEntryNo20.Text; g0.CurrentRow.Cells[am0].Value = txtAmount0.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ignores clicks until formLoaded is set. It resets the edit boxes and loads the clicked
        /// row, but not the grid's last row, and records it in g0R.
        /// </summary>
        private void g0_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (formLoaded)
            {
                txtSl0.Text = ""; txtAcNo0.Text = ""; txtAcName0.Text = ""; cmbWorderNo0.Text = "-Select One-"; txtEntryNo20.Text = ""; txtAmount0.Text = "0.00";
                try
                {
                    if (e.RowIndex >= 0 && e.RowIndex < g0.RowCount - 1)
                    {
                        g0R = e.RowIndex;

                        // sl0 is rewritten to RowIndex + 1 before the checks below, so the txtSl0
                        // check always finds text.
                        g0.CurrentRow.Cells[sl0].Value = (e.RowIndex + 1).ToString();
                        if (g0.CurrentRow.Cells[sl0].Value.ToString() != "") { txtSl0.Text = g0.CurrentRow.Cells[sl0].Value.ToString(); }
                        if (g0.CurrentRow.Cells[an0].Value.ToString() != "") { txtAcNo0.Text = g0.CurrentRow.Cells[an0].Value.ToString(); }
                        if (g0.CurrentRow.Cells[ac0].Value.ToString() != "") { txtAcName0.Text = g0.CurrentRow.Cells[ac0].Value.ToString(); }
                        if (g0.CurrentRow.Cells[en0].Value.ToString() != "") { cmbWorderNo0.Text = g0.CurrentRow.Cells[en0].Value.ToString(); }
                        if (g0.CurrentRow.Cells[pa0].Value.ToString() != "") { txtEntryNo20.Text = g0.CurrentRow.Cells[pa0].Value.ToString(); }
                        if (g0.CurrentRow.Cells[am0].Value.ToString() != "") { txtAmount0.Text = g0.CurrentRow.Cells[am0].Value.ToString(); }

                        // A row with a non-empty srh0 enables only Edit and Remove. Otherwise
                        // btnSearch0.Tag "0" enables Add and "1" enables AddPlus.
                        if (!g0.CurrentRow.Cells[srh0].Value.ToString().Equals(""))
                        { btnAdd0.Enabled = false; btnAddPlus0.Enabled = false; btnEdit0.Enabled = true; btnRemove0.Enabled = true; }
                        else if (btnSearch0.Tag.ToString().Equals("0"))
                        { btnAdd0.Enabled = true; btnAddPlus0.Enabled = false; btnEdit0.Enabled = false; btnRemove0.Enabled = false; }
                        else if (btnSearch0.Tag.ToString().Equals("1"))
                        { btnAdd0.Enabled = false; btnAddPlus0.Enabled = true; btnEdit0.Enabled = false; btnRemove0.Enabled = false; }
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    if (e.ColumnIndex == en0) { cmbWorderNo0.Focus(); }
                    else if (e.ColumnIndex == pa0) { txtEntryNo20.Focus(); }
                    else if (e.ColumnIndex == am0) { txtAmount0.Focus(); }
                    else { txtAcName0.Focus(); }
                }
                catch (Exception)
                {
                }
            }
        }

        private void txtReceipt0_Enter(object sender, EventArgs e)
        {
            try
            {
                // A zero amount is cleared on entry so the typed digits replace it. Text that does
                // not parse is left as is.
                if (sender == txtAmount0 && float.Parse(txtAmount0.Text) == 0) { txtAmount0.Text = ""; }
            }
            catch (Exception)
            {
            }
        }
        private void txtReceipt0_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter steps through the combo, entry and amount boxes. From the amount box it
                // moves g0R to the next row and loads that row by calling g0_CellClick directly.
                if (e.KeyChar == (char)13)
                {
                    if (sender == cmbWorderNo0) { txtEntryNo20.Focus(); }
                    else if (sender == txtEntryNo20) { txtAmount0.Focus(); }
                    else if (sender == txtAmount0) { g0R = g0R + 1; g0.CurrentCell = g0.Rows[g0R].Cells[ac0]; g0_CellClick(sender, new DataGridViewCellEventArgs(ac0, g0R)); txtAcName0.Focus(); }
                }
                else if (sender == txtAmount0)
                {
                    // The amount box accepts only digits, backspace (8) and one dot. With "12.5"
                    // already typed, another "." is rejected.
                    if (((!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (System.Convert.ToString(e.KeyChar) != "."))) { e.Handled = true; }
                    else { if ((txtAmount0.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")) { e.Handled = true; } }
                }
            }
            catch (Exception)
            {
            }
        }
        private void txtReceipt0_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtAmount0)
                {
                    // An empty amount becomes fmtStr applied to zero. Other text is parsed as
                    // float and reformatted before it is stored in am0.
                    if (txtAmount0.Text.Equals("")) { txtAmount0.Text = String.Format(fmtStr, 0); }
                    else { txtAmount0.Text = String.Format(fmtStr, float.Parse(txtAmount0.Text)); }
                    g0.CurrentRow.Cells[am0].Value = txtAmount0.Text;
                }
                else if (sender == cmbWorderNo0)
                {
                    g0.CurrentRow.Cells[en0].Value = cmbWorderNo0.Text;
                }
            }
            catch (Exception)
            {
            }
            // findTotals0 runs even when the formatting above threw.
            findTotals0();
        }

        private void txtAcName0_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The sender decides which cell of the current g0 row mirrors the text on each key
                // release.
                if (sender == txtAcName0)
                { g0.CurrentRow.Cells[ac0].Value = txtAcName0.Text; }
                else if (sender == txtEntryNo20)
                { g0.CurrentRow.Cells[pa0].Value = txtEntryNo20.Text; }
                else if (sender == txtAmount0)
                { g0.CurrentRow.Cells[am0].Value = txtAmount0.Text; }
            }
            catch (Exception)
            {
            }
        }

        private void ReceiptsPayments_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F1 runs the Add handler with btnAdd0 as sender, as if the button were clicked.
                // F11 calls the help handler.
                if (e.KeyCode == Keys.F1) { btnAdd0_Click(btnAdd0, e); }
                else if (e.KeyCode == Keys.F11) { btnHelp0_Click(sender, e); }
            }
            catch (Exception)
            {
            }
        }
        private void btnHelp0_Click(object sender, EventArgs e)
        {
        }
    }
}
