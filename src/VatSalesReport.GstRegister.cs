/*
 * Builds the printable and exportable outputs of this tax report form. One handler writes the
 * visible value columns of grid g2 into an A3 PDF table. Another fills grid g3 from the dataset
 * ds3 and appends a grand-total row, and a third copies g3 into an .xls workbook. Output files go
 * under the folder named by the printingMedia app setting, and each file name is also stored on
 * the matching mail button and label. The g3 search handler runs in two steps: a click clears the
 * grid and starts bgWorker3, and a call with any other sender loads the rows that ds3 then holds;
 * the Excel export reads RowCount - 1 rows, which after that load end at the grand-total row.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;
using System.Drawing;
using ExcelLibrary;
using System.Drawing.Printing;
using System.Globalization;

namespace Welsaren {
    public partial class VatSalesReport : Form {

        /// <summary>
        /// Writes the listed rows of g2 into a PDF, opens it and records its path in lblFile2. The
        /// table has S#, date and invoice-range columns, then one pair of value columns per counted
        /// group, then one last column. The number of pairs comes from which g2 cells are visible.
        /// </summary>
        private void btnPrintPdf2_Click(object sender, EventArgs e) {
            int i=0,j=0,c=0,k=0;
            DataGridViewRow r;
            string pdfPath = "";
            string companyName= "";
            string line2 = "";
            string line3 = "";
            string connectTo = "";
            // The name depends only on whether the form Tag contains "sale". It is appended
            // straight to pdfPath, so that setting must end with a folder separator.
            string xlfile = (this.Tag.ToString().Contains("sale") ? "Sales" : "Purchases") + " Tax Datewise Report.pdf";

            int colCount = 0;
            string bnameVisible="0";
            int fsize = 0;

            string caption = txtCaption.Text;

            // A3 page with 50-point left, right and top margins and a 35-point bottom margin.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A3, 50, 50, 50, 35);
            FileStream fs = null;
            iTextSharp.text.Font companyFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font impactFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font tothFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            try {
                companyName = DbModule.companyName;
                line2 = DbModule.secondLine;

                pdfPath = ConfigurationManager.AppSettings["printingMedia"];
                // Both settings come from registryTable. Any value other than "1" gives normal
                // weight, and a non-numeric size makes int.Parse throw into the outer catch before
                // any file is created.
                bnameVisible = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                fsize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                iTextSharp.text.Font reportContentFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, fsize, bnameVisible.Equals("1")? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                iTextSharp.text.pdf.PdfWriter pw;
                try {
                    // Creating the FileStream is the first disk access. If the writer cannot be
                    // opened, the error is shown with the folder and the handler returns; the
                    // finally block still runs.
                    pw = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs = new FileStream(pdfPath + xlfile, FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    pw.PageEvent = PageEventHandler;
                    doc.Open();

                    // The mail button is enabled as soon as the file is open, before any content
                    // is written.
                    btnSendMail.Tag = xlfile;
                    btnSendMail.Enabled = true;
                } catch (Exception er) {
                    connectTo = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((er.ToString()).Contains("privilege") ? connectTo : (er.Message.ToString() + " " + pdfPath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // This five-column borderless table holds only the centered title lines, and each
                // title cell spans all five columns. line3 is never assigned here, so its row
                // prints empty.
                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(5);
                table.WidthPercentage = 100f;
                iTextSharp.text.pdf.PdfPCell cell=new iTextSharp.text.pdf.PdfPCell();

                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyName, companyFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(line2, tothFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(line3, impactFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                table.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(caption, impactFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                table.AddCell(cell);
                // A full-width newline cell separates the title block from the data table.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n", tothFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                table.AddCell(cell);

                // Counts the visible cells in the first row at even indexes from 6 up to ta, then
                // subtracts one to get the number of value pairs. Example: three visible cells
                // give colCount 2 and c = 3 + 2*2 + 1 = 8 columns. With no rows in g2, Rows[0]
                // throws into the outer catch.
                for (i = 6; i <= ta; i += 2) {
                    if (g2.Rows[0].Cells[i].Visible == true) {
                        colCount++;
                    }
                }
                colCount--;
                c = 3 + colCount * 2 + 1;
                i = 0;

                string[] hdrs = new string[c];
                float[] widths = new float[c];

                // Widths are relative, so 0.40, 2.00, 3.0 and 1.25 per value column are scaled by
                // SetWidths to fill the full page width.
                hdrs[i] = "S#"; widths[0] = 0.40f;
                i++;
                hdrs[i] = "Date"; widths[i] = 2.00f;
                i++;
                hdrs[i] = "Inv# [From-To]"; widths[i] = 3.0f;
                i++;

                // Each j adds the headers of one fixed column pair, in order. Pair 5 uses the
                // literal headers Total and Taxes.
                for (j = 1; j <= colCount; j++) {
                    switch (j) {
                        case 1:
                            hdrs[i] = g2.Columns[6].HeaderText; widths[i] = 1.25f;
                            i++;
                            hdrs[i] = g2.Columns[7].HeaderText; widths[i] = 1.25f;
                            i++;
                            break;
                        case 2:
                            hdrs[i] = g2.Columns[8].HeaderText; widths[i] = 1.25f;
                            i++;
                            hdrs[i] = g2.Columns[9].HeaderText; widths[i] = 1.25f;
                            i++;
                            break;
                        case 3:
                            hdrs[i] = g2.Columns[c31].HeaderText; widths[i] = 1.25f;
                            i++;
                            hdrs[i] = g2.Columns[c32].HeaderText; widths[i] = 1.25f;
                            i++;
                            break;
                        case 4:
                            hdrs[i] = g2.Columns[c41].HeaderText; widths[i] = 1.25f;
                            i++;
                            hdrs[i] = g2.Columns[c42].HeaderText; widths[i] = 1.25f;
                            i++;
                            break;
                        case 5:
                            hdrs[i] = "Total"; widths[i] = 1.25f;
                            i++;
                            hdrs[i] = "Taxes"; widths[i] = 1.25f;
                            i++;
                            break;
                    }
                }
                // After the loop, i points at the last slot, which is kept for the final column.
                hdrs[i] = "Grand Total"; widths[i] = 1.25f;
                iTextSharp.text.pdf.PdfPTable items = new iTextSharp.text.pdf.PdfPTable(c);
                items.WidthPercentage = 100.0f;
                items.SpacingBefore = 4f;
                items.SetWidths(widths);

                // Gray, centered header cells. HeaderRows = 1 makes iTextSharp repeat this row at
                // the top of each page the table spans.
                for (i = 0; i < c; i++) {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(hdrs[i]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    items.AddCell(cell);
                }
                items.HeaderRows = 1;
                // c is reused as the row index. The last grid row is excluded, and rows whose
                // first cell is empty are skipped. Every printed cell of a kept row must hold a
                // value, or ToString throws and the outer catch reports it.
                for (c = 0; c < (g2.RowCount - 1); c++) { 
                    r = g2.Rows[c];
                    if (r.Cells[0].Value != null && !r.Cells[0].Value.ToString().Equals("")) {
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[0].Value.ToString(), reportContentFont));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        items.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[dt2].Value.ToString(), reportContentFont));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        items.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[en2].Value.ToString(), reportContentFont));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        items.AddCell(cell);
                        // i steps 1, 3, 5 and so on up to colCount*2, so the cases run in order
                        // for the first colCount pairs. Each case prints its pair right-aligned
                        // and leaves k at the first column of the next pair. Example: colCount 2
                        // runs cases 1 and 3, prints columns 6 to 9 and leaves k = c31.
                        for (i = 1; i <= (colCount * 2); i += 2) {
                            switch (i) {
                                case 1:
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[6].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[7].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    k = 8;
                                    break;
                                case 3:
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[8].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[9].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    k = c31;
                                    break;
                                case 5:
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[c31].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[c32].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    k = c41;
                                    break;
                                case 7:
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[c41].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[c42].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    k = ta;
                                    break;
                                case 9:
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[ta].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[tx].Value.ToString(), reportContentFont));
                                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                                    items.AddCell(cell);
                                    k = ia;
                                    break;
                            }
                        }
                        // The last column prints column k. With colCount 0 the loop does not run,
                        // k keeps its start value 0, and the serial number is repeated here.
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(r.Cells[k].Value.ToString(), reportContentFont));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        items.AddCell(cell);
                    }
                }
                // The title table goes first, then the data table. Closing the document finishes
                // the file before it is opened.
                doc.Add(table);
                doc.Add(items);

                doc.Close();
                // Hands the file path to the shell, which opens it in the program associated with
                // .pdf.
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myProcessStartInfo = new System.Diagnostics.ProcessStartInfo(pdfPath + xlfile);
                myProcess.StartInfo = myProcessStartInfo;
                myProcess.Start();
                lblFile2.Text = pdfPath + xlfile;
            } catch (Exception ex) {
                // Errors are told apart by text in the exception: a file still open in a viewer,
                // or missing write rights on the chosen drive.
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if ((ex.ToString().Contains("required privilege")) || (ex.ToString().Contains("UnauthorizedAccess")))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            } finally {
                // Runs on every exit, including the early return. It closes the document only if
                // it is still open and swallows close errors, so the file handle is still
                // released.
                try { if (doc.IsOpen()) doc.Close(); } catch (Exception) { }
                if (fs != null) fs.Dispose();
            }
        }

        private void txtEmail_Leave(object sender, EventArgs e) {
            // Text without "@" is replaced by a fixed default address. Text with "@" is only
            // trimmed, with no further format check.
            txtEmail.Text = txtEmail.Text.Contains("@") ? txtEmail.Text.Trim() : "contact@vendor.example";
        }

        /// <summary>
        /// Has two roles chosen by sender: a click on btnSalesSearch3 starts the search, and any
        /// other sender loads ds3 into g3.
        /// </summary>
        private void btnSalesSearch3_Click(object sender, EventArgs e) {
            mainPgbar.Maximum = 1000;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;            
            int i=0,k;
            string query;
            DataGridViewRow r=null;
            DataRow row = null;
            decimal total = 0, taxTot=0,cgstTot=0;

            if (sender == btnSalesSearch3) {
                try {
                    // Blanks every cell of every row except the last and leaves the row count
                    // unchanged.
                    for (i = 0; i < g3.RowCount - 1; i++) {
                        r = g3.Rows[i];
                        for (k = 0; k < g3.ColumnCount; k++) {
                            r.Cells[k].Value = "";
                        }
                    }
                    // searchParams carries the selected rate to the background work started below.
                    // This handler does not re-enable the button.
                    searchParams = cmbRate7.Text;

                    btnSalesSearch3.Enabled = false;
                    timer1.Enabled = true;
                    bgWorker3.RunWorkerAsync();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message.ToString());
                }
            } else {
                // i tracks the grid row. It starts at -1 so that the first increment lands on row
                // 0.
                i = -1;
                // The grid must end up with at least one more row than ds3 has records, or Rows[i]
                // throws and the catch shows the message.
                g3.RowCount = g3RowCount + 2;
                try {
                    for (k = 0; k < ds3.Tables[0].Rows.Count; k++) {
                        row = ds3.Tables[0].Rows[k];
                        i++;
                        r = g3.Rows[i];
                        r.Cells[sl3].Value = (k + 1).ToString();
                        r.Cells[en3].Value = row["entryNo"].ToString();
                        r.Cells[dt3].Value = row["fdate"].ToString();
                        r.Cells[cu3].Value = row["saleto"].ToString();
                        r.Cells[tn3].Value = row["gstIn"].ToString();
                        r.Cells[nv3].Value = row["invValue"].ToString();
                        r.Cells[tx3].Value = row["taxRate"].ToString();
                        r.Cells[qy3].Value = row["qty"].ToString();
                        r.Cells[tv3].Value = row["taxValue"].ToString();
                        r.Cells[cg3].Value = row["cgst"].ToString();
                        r.Cells[sg3].Value = row["sgst"].ToString();
                        // Totals come from decimal.Parse on each field's text. A DBNull or
                        // non-numeric value stops the load in the catch, with the earlier rows
                        // already written.
                        total += decimal.Parse(row["invValue"].ToString());
                        taxTot += decimal.Parse(row["taxValue"].ToString());
                        cgstTot += decimal.Parse(row["cgst"].ToString());
                        r.Cells[gt3].Value = row["smAmount"].ToString();
                    }
                    // The row right after the last record becomes the grand-total row, drawn
                    // taller, bold and red.
                    i++;
                    r = g3.Rows[i];
                    r.Cells[cu3].Value = "GRAND TOTAL";
                    r.Cells[nv3].Value = total.ToString(fmtStr2);
                    r.Cells[tv3].Value = taxTot.ToString(fmtStr2);
                    r.Cells[cg3].Value = cgstTot.ToString(fmtStr2);
                    r.Cells[sg3].Value = cgstTot.ToString(fmtStr2);
                    r.MinimumHeight = 30;
                    r.DefaultCellStyle.ForeColor = Color.Red;
                    r.DefaultCellStyle.Font = new Font("Arial", 9f, FontStyle.Bold);
                    btnPdf3.Enabled = true;
                    txtCaption3.Text = txtCaption.Tag.ToString() + " SALES REPORT [" + dtpFrom3.Text + " - " + dtpTo3.Text + "]";
                    btnExcel3.Enabled = true;
                    // Trims the grid to the records, the total row and one empty row. Example: 3
                    // records put the total in row 3 and set RowCount to 5, so the Excel export
                    // reads 4 rows.
                    g3.RowCount = i + 2;

                    mainPgbar.Visible = false;

                    // The invoice total is written back to monthlyReportVsTradeAc only when both
                    // picker dates have the same month number; the year is not compared. ftype is
                    // SR when the form Tag contains "return", otherwise SA. cmdT's parameters are
                    // cleared before and after use.
                    if (dtpFrom3.Value.Month == dtpTo3.Value.Month) {
                        string tr = this.Tag.ToString().Contains("return") ? "SR" : "SA";
                        query = "";
                        query = "update monthlyReportVsTradeAc set report=@report where ftype=@ftype and monthId=@monthId";
                        cmdT.CommandText = query;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@report", total);
                        cmdT.Parameters.AddWithValue("@ftype", tr);
                        cmdT.Parameters.AddWithValue("@monthId", dtpFrom3.Value.Month);
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                    }
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Copies the first RowCount - 1 rows of g3 into an .xls workbook, turns numeric text into
        /// numbers, saves the workbook under printingMedia and opens it.
        /// </summary>
        private void btnToExcel3_Click(object sender, EventArgs e) {
            mainPgbar.Maximum = g3.RowCount - 1 + 100;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int i=0,j,k,xlTot;
            int nrows = g3.RowCount - 1;
            xlTot = nrows;
            // Sale forms export columns 0 through gt3, and other forms export columns 0 through
            // rd3.
            int ncols = this.Tag.ToString().Contains("sale") ? gt3 + 1 : rd3 + 1;
            string pdfPath="";
            string companyName = "";
            string line2 = "";
            string line3 = "";
            string line6 = "";
            string infoMsg = "";
            string xlFile = "";
            ExcelLibrary.ExcelDocument xcel = new ExcelLibrary.ExcelDocument();
            DataGridViewRow r;
            Font companyFont = new Font("Verdana", 14f, FontStyle.Bold);
            Font entryFont2 = new Font("Arial", 12f, FontStyle.Bold);
            Font impactFont = new Font("Arial", 10f, FontStyle.Bold);

            try {
                line6 = txtCaption3.Text;
                companyName = DbModule.companyName;
                line2 = DbModule.secondLine;
                line3 = DbModule.thirdLine;
                pdfPath = ConfigurationManager.AppSettings["printingMedia"];
                // The author name comes from the first status-strip item of the parent MainForm.
                // Any other parent type makes the cast throw into the outer catch.
                xcel.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                xcel.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                xcel.ColumnWidth(0, 60);
                xcel.ColumnWidth(1, 90);
                xcel.ColumnWidth(2, 90);
                xcel.ColumnWidth(3, 250);
                xcel.ColumnWidth(4, 110);
                xcel.ColumnWidth(5, 140);
                xcel.ColumnWidth(6, 90);
                xcel.ColumnWidth(7, 100);
                xcel.ColumnWidth(8, 100);
                xcel.ColumnWidth(9, 100);
                xcel.ColumnWidth(10, 100);
                xcel.ColumnWidth(11, 120);
                // Rows 1 to 5 hold the title block. Rows 1 and 5 use the larger font, all five are
                // dark red and centered, and their text sits in column 2.
                for (i = 1; i <= 5; i++) {
                    for (j = 0; j < ncols; j++) {
                        xcel[i, j].Font = (i == 1 || i == 5) ? companyFont : entryFont2;
                        xcel[i, j].ForeColor = ExcelColor.DarkRed;
                        xcel[i, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                xcel[1, 2].Value = companyName;
                xcel[2, 2].Value = line2;
                xcel[3, 2].Value = line3;
                xcel.WriteCell(4, 2, "");
                xcel[5, 2].Font = entryFont2;
                xcel.WriteCell(5, 2, line6);

                // Row 7 repeats the grid headers and data starts at row 8. Grid row i therefore
                // lands in sheet row i + 8, and k ends one past the last written row.
                for (j = 0; j < ncols; j++) {
                    xcel[7, j].Font = impactFont;
                    xcel[7, j].Value = g3.Columns[j].HeaderText;
                    xcel[7, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                }
                for (i = 0, k = 8; i < nrows; i++) {
                    r = g3.Rows[i];
                    mainPgbar.Value = i;
                    for (j = 0; j < ncols; j++) {
                        xcel[k,j].Value = r.Cells[j].Value!=null ? r.Cells[j].Value.ToString() : "";
                        // Non-empty serial numbers in column 0 become integers shown without
                        // decimals. int.Parse throws on any other text.
                        if (j == 0 && (!(xcel[k, j].Value.ToString()).Equals("")))
                        {
                            xcel[k, j].Value = int.Parse(xcel[k, j].Value.ToString());
                            xcel[k, j].Format = "0";
                            xcel[k, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                        }
                    }
                    k++;
                }
                try
                {  
                // From column 5 on, non-empty cells of every row except the last become floats
                // shown with two decimals. In the last row, the grand total, only column 5 and
                // columns from 8 on are converted. A parse failure jumps to the catch below, which
                // reports it and leaves the remaining cells as text.
                for (i = 8; i < k; i++) {
                    mainPgbar.Value = i;
                    for (j = 5; j < ncols; j++) {
                        if (!((xcel[i, j].Value).ToString()).Equals("")) {
                                if (i >= 8 && i + 1 < k) {
                                xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                xcel[i, j].Format = "0.00";
                            } else if (i == (k - 1)) {
                                if (j == 5 || j >= 8) {
                                    xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                    xcel[i, j].Format = "0.00";
                                }
                            }
                            xcel[i, j].Alignment = ExcelLibrary.Alignment.MiddleRight;
                        }
                    }
                    // The pass stops after row 5000 and records that row in xlTot. Each following
                    // block resumes at xlTot + 1 and stops after row 10000, 15000 and 20000 in
                    // turn, so rows past 20000 are not converted.
                    if (i == 5000) {
                        xlTot = i;
                        break;
                    }
                }
                if (xlTot < k) {
                    for (i = xlTot + 1; i < k; i++) {
                        mainPgbar.Value = i;
                        for (j = 5; j < ncols; j++) {
                            if (!((xcel[i, j].Value).ToString()).Equals(""))
                            {
                                if (i >= 8 && i + 1 < k) {
                                    xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                    xcel[i, j].Format = "0.00";
                                } else if (i == (k - 1)) {
                                    if (j == 5 || j >= 8) {
                                        xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                        xcel[i, j].Format = "0.00";
                                    }
                                }
                                xcel[i, j].Alignment = ExcelLibrary.Alignment.MiddleRight;
                            }
                        }
                        if (i == 10000) {
                            xlTot = i;
                            break;
                        }
                    }
                }
                if (xlTot < k) {
                    for (i = xlTot + 1; i < k; i++) {
                        mainPgbar.Value = i;
                        for (j = 5; j < ncols; j++) {
                            if (!((xcel[i, j].Value).ToString()).Equals(""))
                            {
                                if (i >= 8 && i + 1 < k) {
                                    xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                    xcel[i, j].Format = "0.00";
                                } else if (i == (k - 1)) {
                                    if (j == 5 || j >= 8) {
                                        xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                        xcel[i, j].Format = "0.00";
                                    }
                                }
                                xcel[i, j].Alignment = ExcelLibrary.Alignment.MiddleRight;
                            }
                        }
                        if (i == 15000) {
                            xlTot = i;
                            break;
                        }
                    }
                }
                if (xlTot < k) {
                    for (i = xlTot + 1; i < k; i++) {
                        mainPgbar.Value = i;
                        for (j = 5; j < ncols; j++) {
                            if (!((xcel[i, j].Value).ToString()).Equals(""))
                            {
                                if (i >= 8 && i + 1 < k)
                                {
                                    xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                    xcel[i, j].Format = "0.00";
                                }
                                else if (i == (k - 1))
                                {
                                    if (j == 5 || j >= 8)
                                    {
                                        xcel[i, j].Value = float.Parse(xcel[i, j].Value.ToString());
                                        xcel[i, j].Format = "0.00";
                                    }
                                }
                                xcel[i, j].Alignment = ExcelLibrary.Alignment.MiddleRight;
                            }
                        }
                        if (i == 20000)
                        {
                            xlTot = i;
                            break;
                        }
                    }
                }
                } catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                // When the last pass runs to the end, i equals k, so i - 1 is the total row. That
                // row gets the bold dark-red style across ncols + 1 columns.
                for (j = 0; j <= ncols; j++) {
                    xcel[i - 1, j].Font = entryFont2;
                    xcel[i - 1, j].ForeColor = ExcelColor.DarkRed;
                }

                btnExcel3.Enabled = false;
                mainPgbar.Maximum = 1000;
                // From here, progress is driven through bgWorker3XL and timer3XL, whose Tag holds
                // the current step.
                bgWorker3XL.ReportProgress(250);
                timer3XL.Tag = "250"; 
                timer3XL.Enabled = true;
                try {
                    // xlTot exceeds 10000 only after a pass broke at row 15000 or 20000. If the
                    // user cancels, the timer stops and the button is restored without saving.
                    if (xlTot > 10000) {
                        infoMsg = nrows.ToString() + " Entries, It will Take 5 OR More Minutes";
                        if (MessageBox.Show(infoMsg + "\nContinue with Excel File Creation?", "[Largte Number of Transactions!!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                            timer3XL.Enabled = false;
                            btnExcel3.Enabled = true;
                            return;
                        }
                    }
                    bgWorker3XL.ReportProgress(500);
                    xlFile = (this.Tag.ToString().Contains("sale") ? "Sales" : "Purchases") + " Gst Report.xls";
                    timer3XL.Tag = "500";

                    // The mail button and lblFile3 are set before the save, so they name the file
                    // even if the save below fails.
                    btnSendMail3.Tag = xlFile;
                    btnSendMail3.Enabled = true;
                    lblFile3.Text = pdfPath + xlFile;
                    // FileMode.Create overwrites an earlier export with the same name. A file held
                    // open elsewhere, or a drive without write rights, lands in the catch, which
                    // restores the button and hides the progress bar.
                    FileStream file = new FileStream(pdfPath + xlFile, FileMode.Create);
                    xcel.Save(file);
                    file.Close();

                    System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo myProcessStartInfo = new System.Diagnostics.ProcessStartInfo(pdfPath + xlFile);
                    myProcess.StartInfo = myProcessStartInfo;
                    myProcess.Start();
                    timer3XL.Enabled = false;
                    btnExcel3.Enabled = true;
                } catch (Exception ex) {
                    string errStr = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((ex.ToString()).Contains("privilege") ? errStr : (ex.Message.ToString() + " " + pdfPath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    timer3XL.Enabled = false;
                    btnExcel3.Enabled = true;
                    mainPgbar.Visible = false;
                    return;
                }
            } catch (Exception ex) {
                // Any other failure shows the exception message followed by the exception's Source
                // text.
                string errMsg = "Error: ";
                errMsg += ex.Message;
                errMsg += " Line: ";
                errMsg += ex.Source;
                MessageBox.Show(errMsg, "Error");
            }
            mainPgbar.Visible = false;
        }
    }
}
