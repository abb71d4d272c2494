/*
 * Handles three payment tasks on the purchase form: listing approved expense entries for payment,
 * printing a payment voucher PDF from that list, and settling unsettled DRC purchases for a
 * selected customer. Expense rows come from stored procedures run through the shared cmdR command
 * into g7, and their summed amount is written into the header text of the one-row footer grid g72,
 * which the voucher printer reads back as its total. Choosing a customer loads the customer record
 * and open purchases through cmdT into g3, fetches the outstanding balance into labels, then
 * findTotals3 derives quantities, amounts, payable and balance from those grids and labels. The
 * grids are addressed by index fields shared across the form, and most handlers swallow
 * exceptions, so a failed step leaves the screen partly updated rather than raising an error.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using ADODB;
using System.Runtime.InteropServices;
using System.Globalization;
using Font = iTextSharp.text.Font;

namespace Welsaren
{
    public partial class DrcPurchases : Form
    {
        /// <summary>
        /// Shared click handler for btnSearch2 and btnEntryNo2: the sender picks the stored
        /// procedure, g7 is bound to the first result table, rows are numbered, amounts are summed
        /// into the g72 footer, and a lookup by entry number also loads the voucher date. The
        /// button not pressed is disabled until bnClear2_Click re-enables it.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            SqlDataAdapter sda = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dr = null;
            int Inty = tabMain2.Width;
            float gTot = 0;
            int i = 0;
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                if (sender.Equals(btnSearch2))
                {
                    btnEntryNo2.Enabled = false;
                    cmdR.CommandText = "get_expenses_list_for_payment";
                    // cmdR is shared, so its parameters are cleared before each use; leftover
                    // parameters from an earlier call would otherwise be sent to this procedure.
                    cmdR.Parameters.Clear();
                }
                else if (sender.Equals(btnEntryNo2))
                {
                    btnSearch2.Enabled = false;
                    cmdR.CommandText = "get_expenses_list_on_entryNo";
                    cmdR.Parameters.Clear();
                    // Only the entry-number procedure takes a parameter, the trimmed text of
                    // txtEntryNo7.
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo7.Text.Trim();
                }
                sda.SelectCommand = cmdR;
                sda.Fill(ds);
                g7.DataSource = ds.Tables[0];
                mainPgbar.Value = 125;
                // Each visible column is sized to the width of its matching entry text box; srh2,
                // ach2 and slh2 are kept in the data but hidden.
                g7.Columns[sl2].Width = txtSl7.Width;
                g7.Columns[ac2].Width = txtAcName7.Width;
                g7.Columns[pa2].Width = txtParticulars7.Width;
                g7.Columns[am2].Width = txtAmount7.Width;
                g7.Columns[pp2].Width = txtPassed7.Width;
                g7.Columns[srh2].Visible = false;
                g7.Columns[ach2].Visible = false;
                g7.Columns[slh2].Visible = false;
                g7.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g7.Columns[am2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g7.Columns[pp2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The loop stops one short of Rows.Count, leaving out the last row, which is the
                // new-row placeholder when the grid allows adding rows.
                for (i = 0; i < (g7.Rows.Count - 1); i++)
                {
                    dr = g7.Rows[i];
                    dr.Cells[sl2].Value = (i + 1).ToString();
                    // Every data row's amount must parse as a number; a null or non-numeric cell
                    // throws, the empty catch ends the method, and the g72 footer is not rebuilt.
                    // Amounts 1200.50 and 300 give gTot 1500.5, shown as "1,500.50".
                    gTot += float.Parse(dr.Cells[am2].Value.ToString());
                }
                // g72 mirrors g7's column count and widths so that totals placed in its header
                // text sit under the matching g7 columns.
                g72.ColumnCount = g7.ColumnCount;
                g72.RowCount = 1;
                g72.Columns[srh2].Visible = false;
                g72.Columns[ach2].Visible = false;
                for (int t = 0; t < g7.ColumnCount; t++)
                {
                    g72.Columns[t].Width = g7.Columns[t].Width;
                }
                g72.Columns[ac2].HeaderText = "GRAND TOTAL";
                // The amount and passed columns both show the same sum of the amount column.
                g72.Columns[am2].HeaderText = gTot.ToString("#,##0.00");
                g72.Columns[pp2].HeaderText = gTot.ToString("#,##0.00");
                if (sender.Equals(btnEntryNo2))
                {
                    // More than one row means at least one data row beside the placeholder;
                    // otherwise the entry number matched nothing.
                    if (g7.Rows.Count > 1)
                    {
                        // The voucher date comes from the hidden slh2 column of the first row.
                        dtpDate7.Text = g7.Rows[0].Cells[slh2].Value.ToString();
                        // A found voucher locks its number, blocks adding and allows printing,
                        // until bnClear2_Click resets these.
                        txtEntryNo7.ReadOnly = true;
                        btnAdd7.Enabled = false;
                        btnPrintPymtVoucher7.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("Type a Valid Voucher No & Try again  [Caution: To work Search on Voucher No, Never Use / in Voucher No].."
                            , "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Reached after success and after any swallowed exception, so the progress bar is
            // hidden either way.
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Shared KeyUp handler for txtAmount7 and txtParticulars7 that copies the box's raw text
        /// into the current g7 row on every key release, without parsing it. With no current row
        /// the access throws and is swallowed.
        /// </summary>
        private void txtAmount7_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender.Equals(txtAmount7))
                {
                    g7.CurrentRow.Cells[am2].Value = txtAmount7.Text;
                }
                else if (sender.Equals(txtParticulars7))
                {
                    g7.CurrentRow.Cells[pa2].Value = txtParticulars7.Text;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Recomputes the g7 footer total, counting only rows whose account and amount cells are
        /// both non-empty, and writes it to the amount and passed headers of g72. A null cell value
        /// throws on ToString and the footer keeps its previous text.
        /// </summary>
        private void findTotals2()
        {
            int i = 0;
            float ts = 0;
            DataGridViewRow dr = null;
            try
            {
                for (i = 0; i < (g7.Rows.Count - 1); i++)
                {
                    dr = g7.Rows[i];
                    if (!dr.Cells[ac2].Value.ToString().Equals("") && !dr.Cells[am2].Value.ToString().Equals(""))
                    {
                        ts += float.Parse(dr.Cells[am2].Value.ToString());
                    }
                }
                g72.Columns[am2].HeaderText = ts.ToString("#,##0.00");
                g72.Columns[pp2].HeaderText = ts.ToString("#,##0.00");
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// With full set, recomputes every g3 row's quantity and amount and the column totals in
        /// g32; then, only when txtEntryNo8.Tag equals "0", combines the purchase total with the
        /// outstanding balance label to fill payable and balance. fromPayment set to true keeps the
        /// payment box as typed instead of overwriting it.
        /// </summary>
        private void findTotals3(bool full, bool fromPayment)
        {
            float ttLx = 0;
            float ttQty = 0;
            float ttAmt = 0;
            float osTot = 0;
            float balTot = 0;
            int i = 0;
            DataGridViewRow dr = null;
            try
            {
                if (full)
                {
                    for (i = 0; i < (g3.Rows.Count - 1); i++)
                    {
                        dr = g3.Rows[i];
                        // Only rows with both a serial number and a date take part in the row math
                        // and totals.
                        if (!dr.Cells[sl3].Value.ToString().Equals("") && !dr.Cells[dt3].Value.ToString().Equals(""))
                        {
                            if (!dr.Cells[lx3].Value.ToString().Equals("") || !dr.Cells[dr3].Value.ToString().Equals(""))
                            {
                                // Quantity is latex times the drc percentage: latex 250 with drc
                                // 36 gives 250 * 36 / 100 = 90.00.
                                dr.Cells[qy3].Value = string.Format("{0:0.00}", float.Parse(dr.Cells[lx3].Value.ToString()) * float.Parse(dr.Cells[dr3].Value.ToString()) / 100);
                            }
                            if (!dr.Cells[qy3].Value.ToString().Equals("") || !dr.Cells[rt3].Value.ToString().Equals(""))
                            {
                                // Amount is quantity times rate, formatted with fmtStr: quantity
                                // 90 at rate 150 gives 13500.
                                dr.Cells[am3].Value = string.Format(fmtStr, (float.Parse(dr.Cells[qy3].Value.ToString()) * float.Parse(dr.Cells[rt3].Value.ToString())));
                            }
                            if (!dr.Cells[lx3].Value.ToString().Equals(""))
                            {
                                ttLx += float.Parse(dr.Cells[lx3].Value.ToString());
                            }
                            if (!dr.Cells[qy3].Value.ToString().Equals(""))
                            {
                                ttQty += float.Parse(dr.Cells[qy3].Value.ToString());
                            }
                            if (!dr.Cells[am3].Value.ToString().Equals(""))
                            {
                                ttAmt += float.Parse(dr.Cells[am3].Value.ToString());
                            }
                        }
                    }
                    // Totals are stored as formatted header text of the g32 footer grid; later
                    // steps parse the am3 header back into a number, which float.Parse accepts
                    // because its default style allows thousands separators.
                    g32.Columns[lx3].HeaderText = ttLx.ToString("#,##0.00");
                    g32.Columns[qy3].HeaderText = ttQty.ToString("#,##0.00");
                    g32.Columns[am3].HeaderText = ttAmt.ToString("#,##0.00");
                }
                if (txtEntryNo8.Tag.Equals("0"))
                {
                    // Without "Excess" in the caption, the outstanding balance is owed and is
                    // added to the purchase total: 5,000.00 outstanding plus 13,500.00 gives
                    // 18,500.00 payable.
                    if (!lblOsBalance03.Text.Contains("Excess"))
                    {
                        osTot = (float.Parse(lblOsBalance3.Text) + float.Parse(g32.Columns[am3].HeaderText));
                    }
                    else
                    {
                        // With an excess paid, the excess is set against the purchase total.
                        // Excess 20,000 against 13,500 leaves 6,500 and relabels the total as
                        // receivable; excess 5,000 against 13,500 leaves 8,500 payable.
                        if (float.Parse(lblOsBalance3.Text) > float.Parse(g32.Columns[am3].HeaderText))
                        {
                            osTot = float.Parse(lblOsBalance3.Text) - float.Parse(g32.Columns[am3].HeaderText);
                            lblTotalPayable03.Text = "Total Receivable";
                        }
                        else
                        {
                            osTot = float.Parse(g32.Columns[am3].HeaderText) - float.Parse(lblOsBalance3.Text);
                        }
                    }
                    lblTotalPayable3.Text = osTot.ToString("#,##0.00");
                    lblBalance03.Text = "Balance";

                    // Unless called from payment editing, the payment box is prefilled with the
                    // full payable amount; nothing is prefilled when the total is receivable.
                    if (fromPayment.Equals(false))
                    {
                        if (!lblTotalPayable03.Text.Contains("Receivable"))
                        {
                            txtPayment8.Text = string.Format(fmtStr, osTot);
                        }
                    }
                    // Balance is payable minus payment; a negative result means overpayment and
                    // sets the caption to "Excess". Payable 18,500 with payment 20,000 gives
                    // -1,500, shown as "1,500.00" under "Excess".
                    if (!lblTotalPayable03.Text.Contains("Receivable"))
                    {
                        balTot = float.Parse(lblTotalPayable3.Text) - float.Parse(txtPayment8.Text);
                        if (balTot < 0)
                        {
                            lblBalance03.Text = "Excess";
                        }
                    }
                    else if (lblTotalPayable03.Text.Contains("Receivable"))
                    {
                        // When the total is receivable, the payment is added to it: 6,500
                        // receivable plus 1,000 paid shows 7,500.00 as excess.
                        balTot = float.Parse(lblTotalPayable3.Text) + float.Parse(txtPayment8.Text);
                        lblBalance03.Text = "Excess";
                    }
                    // The balance label always shows the absolute value; its direction is carried
                    // only by the lblBalance03 caption.
                    lblBalance3.Text = Math.Abs(balTot).ToString("#,##0.00");
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Performs the same per-row quantity and amount math and column totals as the full branch
        /// of findTotals3, but on g4 with totals in g42, and with no balance or payment step.
        /// </summary>
        private void findTotals4()
        {
            float ttLx = 0;
            float ttQty = 0;
            float ttAmt = 0;
                       
            int i = 0;
            DataGridViewRow dr = null;
            try
            {
                
                    for (i = 0; i < (g4.Rows.Count - 1); i++)
                    {
                        dr = g4.Rows[i];
                        if (!dr.Cells[sl4].Value.ToString().Equals("") && !dr.Cells[dt4].Value.ToString().Equals(""))
                        {
                            if (!dr.Cells[lx4].Value.ToString().Equals("") || !dr.Cells[dr4].Value.ToString().Equals(""))
                            {
                                dr.Cells[qy4].Value = string.Format("{0:0.00}", float.Parse(dr.Cells[lx4].Value.ToString()) * float.Parse(dr.Cells[dr4].Value.ToString()) / 100);
                            }
                            if (!dr.Cells[qy4].Value.ToString().Equals("") || !dr.Cells[rt4].Value.ToString().Equals(""))
                            {
                                dr.Cells[am4].Value = string.Format(fmtStr, (float.Parse(dr.Cells[qy4].Value.ToString()) * float.Parse(dr.Cells[rt4].Value.ToString())));
                            }
                            if (!dr.Cells[lx4].Value.ToString().Equals(""))
                            {
                                ttLx += float.Parse(dr.Cells[lx4].Value.ToString());
                            }
                            if (!dr.Cells[qy4].Value.ToString().Equals(""))
                            {
                                ttQty += float.Parse(dr.Cells[qy4].Value.ToString());
                            }
                            if (!dr.Cells[am4].Value.ToString().Equals(""))
                            {
                                ttAmt += float.Parse(dr.Cells[am4].Value.ToString());
                            }
                        }
                    }
                    g42.Columns[lx4].HeaderText = ttLx.ToString("#,##0.00");
                    g42.Columns[qy4].HeaderText = ttQty.ToString("#,##0.00");
                    g42.Columns[am4].HeaderText = ttAmt.ToString("#,##0.00");
              
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Builds an A4 payment voucher PDF from the g7 rows and the g72 total, writes it to the
        /// configured printing folder as PersonalLedger.pdf, and opens it by starting a process on
        /// that path. Company lines and report font settings are read from the database first.
        /// </summary>
        private void btnPrintPymtVoucher_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int j, i, k;
            DataGridViewRow dr;
            string sql = "", companyName = "", secondLn = "", thirdLn = "", printingMedia = "", fileNameReg = "", showBorder = "";
            bool customerMode = this.Tag.ToString().Contains("cust");
            TextInfo ti=null;
            ti = new CultureInfo("en-us", false).TextInfo;
            string title = "[Payment Voucher]", contentBold = "0", taken = "";
            int reportContentSize = 0;
            
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            Font fFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font normal = FontFactory.GetFont(DbModule.pdfFontName, 0f);
            Font fFont2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font normal2 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font bFont = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font bFont2 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font f5Bold = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);
            Font tFont = FontFactory.GetFont(DbModule.pdfFontName, 8, iTextSharp.text.Font.NORMAL);
            try
            {
                // One query returns company header lines and registry settings as name and value
                // pairs; the second SELECT * must yield exactly two columns compatible with fentry
                // and entryvalue for the UNION to run.
                sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine'," +
                "'thirdLine') UNION select * from registryTable where fentry in('printingMedia',"
                + "'reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = sql;
                SqlDataReader sdr = cmdT.ExecuteReader();
                
                while (sdr.Read())
                {
                    // Each row is matched by its fentry name; names not tested here are read and
                    // ignored.
                    if (sdr[0].ToString().Equals("companyName"))
                        companyName = sdr[1].ToString();
                    else if (sdr[0].ToString().Equals("secondLine"))
                        secondLn = sdr[1].ToString();
                    else if (sdr[0].ToString().Equals("thirdLine"))
                        thirdLn = sdr[1].ToString();
                    else if (sdr[0].ToString().Equals("reportContentBold"))
                        contentBold = sdr[1].ToString();
                    else if (sdr[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(sdr[1].ToString());
                    else if (sdr[0].ToString().Equals("showBorderInLogoPdf"))
                        showBorder = sdr[1].ToString();
                }
                sdr.Close();
                // The output path is built by plain concatenation, so the configured folder needs
                // a trailing directory separator.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                // The name of the logged-in user is printed in the "Taken by" footer line.
                taken = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                mainPgbar.Value = 125;

                // Body font size and weight come from the registry; a missing reportContentSize
                // leaves the size at 0, and a reportContentBold of "1" selects bold.
                Font tFont2 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (contentBold.Equals("1")) ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                PdfWriter writer;
                TwoColumnHeaderFooter PageEventHandler;
                // File creation and opening have their own handler so drive problems get a
                // specific message; a failure here returns before any content is written.
                try
                {
                    // FileMode.Create overwrites the file from any previous print.
                    writer = PdfWriter.GetInstance(doc, new FileStream(printingMedia + "PersonalLedger.pdf", FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    // The page event handler is attached before doc.Open so its events fire from
                    // the first page.
                    writer.PageEvent = PageEventHandler;
                    doc.Open();
                }
                catch (Exception exx)
                {
                    fileNameReg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exx.ToString().Contains("privilege") ? fileNameReg : exx.Message + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Five-column header table: company name, second and third lines span all five
                // columns; HorizontalAlignment 1 centers and 2 right-aligns in iTextSharp.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(companyName, fFont));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(secondLn, bFont));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(thirdLn, fFont));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                // Empty full-width cells add vertical space around the title.
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", bFont));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(title, fFont2));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", bFont));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                // Voucher number spans two columns on the left and the date spans three,
                // right-aligned.
                cell = new PdfPCell(new Phrase("Voucher No:" + txtEntryNo7.Text, bFont));
                cell.BorderWidth = 0f;
                cell.Colspan = 2;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("Date:" + dtpDate7.Text, bFont));
                cell.BorderWidth = 0f;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);

                PdfPTable table2 = new PdfPTable(4);
                table2.WidthPercentage = 100;
                // Relative widths 1 : 6 : 3 : 6.75 for serial, particulars, amount and a blank
                // column left for the payee's name and signature.
                table2.SetWidths(new float[] { 1, 6f, 3f, 6.75f });
                table2.SpacingBefore = 5f;
                string[] h = new string[] { "S#", "Particulars", "Amount [" + DbModule.gCurrency + "]", "Amount Received:  Name & Signature of the Payee" };

                for (j = 0; j < 4; j++)
                {
                    cell = new PdfPCell(new Phrase(h[j]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                }
                i = 0;
                // The first row is marked as a header so it repeats on each page of a long
                // voucher.
                table2.HeaderRows = 1;
                // The placeholder row is left out, rows with a null value in column index 1 are
                // skipped, and i renumbers the printed rows consecutively.
                for (k = 0; k < (g7.RowCount - 1); k++)
                {
                    dr = g7.Rows[k];
                    if (dr.Cells[1].Value != null)
                    {
                        i++;
                        cell = new PdfPCell(new Phrase(i.ToString(), tFont2));
                        cell.HorizontalAlignment = 1;
                        table2.AddCell(cell);
                        // Particulars are appended in brackets only when their trimmed text is
                        // longer than two characters: account "Rent" with particulars "June"
                        // prints "Rent [June]", while "ok" is dropped. fileNameReg is reused here
                        // as scratch text.
                        fileNameReg = dr.Cells[pa2].Value.ToString().Trim().Length > 2 ? " [" + dr.Cells[pa2].Value.ToString().Trim() + "]" : "";
                        cell = new PdfPCell(new Phrase(dr.Cells[ac2].Value.ToString() + fileNameReg, tFont2));
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase(dr.Cells[am2].Value.ToString(), tFont2));
                        cell.HorizontalAlignment = 2;
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase("", tFont2));
                        cell.HorizontalAlignment = 2;
                        table2.AddCell(cell);
                    }
                }
                cell = new PdfPCell(new Phrase("TOTAL", bFont));
                cell.Colspan = 2;
                cell.HorizontalAlignment = 1;
                table2.AddCell(cell);

                // The printed total is the g72 header text, as last set by btnSearch2_Click or
                // findTotals2, not a sum of the printed rows.
                cell = new PdfPCell(new Phrase(g72.Columns[am2].HeaderText, bFont));
                cell.HorizontalAlignment = 2;
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase("", bFont));
                cell.HorizontalAlignment = 1;
                table2.AddCell(cell);

                // Footer combines the user name, the date held in CModule.systemDate and the
                // current clock time.
                cell = new PdfPCell(new Phrase("Taken by:" + taken + ".  " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), tFont));
                cell.BorderWidth = 0f; cell.Colspan = 4;
                table2.AddCell(cell);

                doc.Add(table);
                doc.Add(table2);
                // The document is closed before the file is opened so the PDF is complete on disk.
                doc.Close();
                Process prs = new Process();
                ProcessStartInfo psi = new ProcessStartInfo(printingMedia + "PersonalLedger.pdf");
                prs.StartInfo = psi;
                prs.Start();
            }
            catch (Exception ex)
            {
                // Errors are told apart by the text of the exception: a file still open elsewhere,
                // a drive without write access, or anything else shown as its message.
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
        /// Opens PaymentRequestMaster modally with its Tag set to "exp"; any error is swallowed.
        /// </summary>
        private void btnPymtApproval_Click(object sender, EventArgs e)
        {
            try
            {
                PaymentRequestMaster prm = new PaymentRequestMaster();
                prm.Tag = "exp";
                prm.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns the payment page to its starting state: entry boxes emptied or zeroed, g7
        /// unbound, footer totals zeroed, and buttons restored so either search can run again.
        /// </summary>
        private void bnClear2_Click(object sender, EventArgs e)
        {
            try
            {
                txtSl7.Text = "";
                txtAcName7.Text = "";
                txtPassed7.Text = "0.00";
                txtEntryNo7.ReadOnly = false;
                txtParticulars7.Text = "";
                txtAmount7.Text = "0.00";
                g7.DataSource = null;
                g72.Columns[am2].HeaderText = "0.00";
                g72.Columns[pp2].HeaderText = "0.00";
                btnAdd7.Enabled = true;
                btnEdit7.Enabled = false;
                btnRemove7.Enabled = false;
                btnPrintPymtVoucher7.Enabled = false;
                btnSearch2.Enabled = true;
                btnEntryNo2.Enabled = true;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Copies the clicked g7 row into the edit boxes; header clicks (RowIndex -1) are ignored.
        /// Values are read from CurrentRow, and focus goes to particulars for columns left of am2,
        /// otherwise to the amount box.
        /// </summary>
        private void g7_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.RowIndex < g7.RowCount))
                {
                    txtSl7.Text = g7.CurrentRow.Cells[sl2].Value.ToString();
                    txtAcName7.Text = g7.CurrentRow.Cells[ac2].Value.ToString();
                    txtPassed7.Text = g7.CurrentRow.Cells[pp2].Value.ToString();
                    txtParticulars7.Text = g7.CurrentRow.Cells[pa2].Value.ToString();
                    txtAmount7.Text = g7.CurrentRow.Cells[am2].Value.ToString();
                    if (e.ColumnIndex < am2)
                    {
                        txtParticulars7.Focus();
                    }
                    else
                    {
                        txtAmount7.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void button30_Click(object sender, EventArgs e)
        {
            // Help text describing how expense entries reach this list through the payment request
            // and approval steps.
            string c = "[Help] .  1.  See Payment Approval ->Payment Request [Expenses] TAB  \n2. Create Request for Payment against Today's Expenses  \n3. In the Same Page Get Approval by GM.   \n4. Only Approved Entries Shown Here..";
            MessageBox.Show(c, "[Help]");

        }
        /// <summary>
        /// Runs only after the form has loaded and for a real customer name; it clears the
        /// settlement page through bnClear8_Click, loads the customer and unsettled DRC purchases
        /// into g3, fetches the outstanding balance, then calls findTotals3.
        /// </summary>
        private void cmbAcName8_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader sdr = null;
            int i = -1;
            DataGridViewRow dr = null;
            string retVal = "", custId = "";
            string msg;
            string[] details;
            if (!this.formLoaded)
                return;

            if (!cmbAcName8.Text.Equals("-Select One-"))
            {
                try
                {
                    bnClear8_Click(cmbAcName8, e);
                    // The first SELECT yields one marker row with srcId 0 that carries
                    // "custNo;phone;address" in fdate and accId in latex; the second yields open
                    // purchases (closed = 'N'). The marker is recognised by srcId, not by
                    // position, since it sorts among the date strings.
                    custId = "select 0 'srcId',custNo+';'+phone+';'+adress 'fdate',accId 'latex'," +
                        "0 'drc',0 'rate',0 'slNo' from customers WHERE customer=@customer" +
                        " UNION select srcId,convert(varchar,fdate,103) 'fdate',latex,drc,rate" +
                        ",slNo from drcPurchaseMaster pm join customers c on pm.accId=c.accId " +
                        "where pm.closed='N' and c.customer=@customer order by fdate,slNo";
                    cmdT.CommandText = custId;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@customer", SqlDbType.VarChar).Value = cmbAcName8.Text;
                    sdr = cmdT.ExecuteReader();
                    // The reader already holds its results, so the shared command's parameters can
                    // be cleared at once.
                    cmdT.Parameters.Clear();
                    while (sdr.Read())
                    {
                        if (sdr[0].ToString().Equals("0"))
                        {
                            // The split expects three parts: number, phone, address; the full
                            // string stays in lblCustDetails0.Tag and the account id in
                            // cmbAcName8.Tag.
                            details = sdr[1].ToString().Split(';');
                            lblCustDetails0.Tag = sdr[1].ToString();
                            lblCustDetails0.Text = "No:" + details[0] + " Address:" + details[2] + " Ph/Mob:" + details[1];
                            retVal = sdr[2].ToString();
                            cmbAcName8.Tag = retVal;
                        }
                        else
                        {
                            // Purchases are written into existing g3 rows by index rather than
                            // added, so g3 must already hold at least as many rows as there are
                            // open purchases.
                            i++;
                            dr = g3.Rows[i];
                            dr.Cells[sl3].Value = (i + 1).ToString();
                            dr.Cells[srh3].Value = sdr["srcId"].ToString();
                            dr.Cells[dt3].Value = sdr["fdate"].ToString();
                            dr.Cells[lx3].Value = string.Format("{0:0.00}", float.Parse(sdr["latex"].ToString()));
                            dr.Cells[dr3].Value = string.Format("{0:0.00}", float.Parse(sdr["drc"].ToString()));
                            dr.Cells[rt3].Value = string.Format(fmtStr, float.Parse(sdr["rate"].ToString()));
                        }
                    }
                    sdr.Close();
                }
                catch (Exception ex)
                {
                    // On failure the command and reader are cleaned up; without a customer row the
                    // handler stops, otherwise it continues with whatever purchase rows were
                    // loaded.
                    cmdT.Parameters.Clear();
                    if (sdr != null && !sdr.IsClosed)
                        sdr.Close();
                    if (retVal.Equals(""))
                        return;
                }
                decimal osAmt;
                // i above -1 means at least one purchase row was loaded.
                if (i > -1)
                {
                    // Balance is requested for the account id as of the day after the system date.
                    osAmt = DbModule.getOpeningBalance(int.Parse(retVal)
                        , CModule.systemDate.AddDays(1).ToLongDateString(), 1, 1, 0);
                    // A positive balance is treated as excess paid and shown by changing the
                    // caption; the label holds only the absolute value, and findTotals3 reads the
                    // caption to pick the direction.
                    if (osAmt > 0)
                    {
                        lblOsBalance03.Text = "Outstanding Balance [Excess Paid]";
                    }
                    lblOsBalance3.Text = Math.Abs(osAmt).ToString("#,##0.00");
                    mainPgbar.Value = 175;
                    // Full recomputation, with the payment box prefilled from the payable amount.
                    findTotals3(true, false);
                }
                else
                {
                    // No open purchases: the user is told where to view the ledger instead.
                    msg = "No Unsettled DRC Purchase Entries Found..[To See the Ledger of " + cmbAcName8.Text + " Refer to Suppliers->Payment to Suppliers Page]";
                    MessageBox.Show(msg, "[Purchase Settlement]",MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
           
        }
        /// <summary>
        /// On leaving txtParticulars8, its text is lower-cased and then title-cased with en-US
        /// rules, since ToTitleCase leaves all-capital words unchanged: "cash PAID" becomes "Cash
        /// Paid".
        /// </summary>
        private void txtParticulars8_Leave(object sender, EventArgs e)
        {
            TextInfo ti = null;
            ti = new CultureInfo("en-us", false).TextInfo;

            try
            {
                if (sender.Equals(txtParticulars8))
                {
                    txtParticulars8.Text = ti.ToTitleCase(ti.ToLower(txtParticulars8.Text));
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
