/*
 * Builds the reports behind several tabs of the VAT sales form. Three handlers turn grids into A3
 * PDFs: btnPdf4_Click writes the HSN-wise grid g4, btnPdf5_Click writes the cess grid g5, and
 * btnPdf6_Click writes g6 or g7. btnSearch6_Click fills g6 from SQL Server and appends a totals
 * row. Each PDF handler reads the body font size and boldness from registryTable through the
 * shared command cmdT, creates the file in the printingMedia folder, adds a centred heading table
 * and a grid table ending in a grand total copied from the grid row at RowCount - 2, then opens
 * the file with the shell. So a grid must already hold its totals row before its PDF is made.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Configuration;
using ExcelLibrary;
using ExcelLibrary.SpreadSheet;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Net.NetworkInformation;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;


namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
        const int en = 1;
        /// <summary>
        /// Turned on by each PDF handler once its file has been created and opened; its Tag then
        /// holds the bare file name, without the folder.
        /// </summary>
        Button btnSendMail;
        TextBox txtCaption4;
        Label lblFile4;
        DataGridView g4;
        TextBox txtCaption5;
        Label lblFile5;
        DataGridView g5;
        /// <summary>
        /// Linked by chkGroupByHsn_Click: while chkGroupbByHsn4 is ticked, chkOrderbyDate4 is
        /// cleared and cannot be ticked.
        /// </summary>
        CheckBox chkGroupbByHsn4,chkOrderbyDate4;
        TableLayoutPanel tabMain6;
        TextBox txtCaption6;
        DateTimePicker dtpFrom6, dtpTo6;
        DataGridView g6;
        Button btnPdf6, btnExcel6;
        /// <summary>
        /// Shared by every handler here; each one overwrites CommandText before running it, so no
        /// query text carries over from one call to the next.
        /// </summary>
        SqlCommand cmdT;
        /// <summary>
        /// Shown only while btnSearch6_Click runs, on a 0 to 200 scale.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Column index checked in btnPdf4_Click: a g4 row whose cell in this column is null is
        /// left out of the PDF.
        /// </summary>
        int sl4;
        /// <summary>
        /// Writes g4 to "&lt;printingMedia&gt;Sales HSNwise Report.pdf" (or Purchases) and opens
        /// it; any failure ends in a message box rather than an exception.
        /// </summary>
        private void btnPdf4_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, cols = g4.ColumnCount;
            DataGridViewRow dr;
            string savepath = "", exestr = "";
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            string sqlstr, bold = "0";
            int fontSize = 0;
            // Tag must be set before the click; a form Tag containing "sale" gives "Sales HSNwise
            // Report.pdf", any other gives "Purchases HSNwise Report.pdf".
            string fileName = (Tag.ToString().Contains("sale") ? "Sales " : "Purchases ") + "HSNwise Report.pdf";
            string captionString = txtCaption4.Text;
            // A3 page with 50pt left, right and top margins and a 35pt bottom margin.
            Document doc = new Document(PageSize.A3, 50f, 50f, 50f, 35f);
            FileStream fs = null;
            // Heading fonts are fixed; only the body font fontR, built after the registry read,
            // follows the user's settings.
            Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font fontH2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            try
            {
                //read report fontSize & bold
                sqlstr = "select*from registryTable where fentry in('reportContentBold','reportContentSize')";
                // Reads two settings rows; a missing row leaves the defaults set above, bold "0"
                // and size 0.
                cmdT.CommandText = sqlstr;
                SqlDataReader dr1 = cmdT.ExecuteReader();
                while (dr1.Read())
                {
                    // The first column is taken as the setting name and the second as its value; a
                    // size that is not a whole number makes int.Parse throw, which the outer catch
                    // reports.
                    if (dr1[0].ToString().Equals("reportContentBold")) bold = dr1[1].ToString();
                    else if (dr1[0].ToString().Equals("reportContentSize")) fontSize = int.Parse(dr1[1].ToString());
                }
                dr1.Close();
                // The file name is appended with no separator, so this setting must end with one,
                // e.g. "E:\Reports\" + "Sales HSNwise Report.pdf".
                savepath = ConfigurationManager.AppSettings["printingMedia"];
                // Bold only when the stored value is exactly "1"; any other value gives the normal
                // style (0).
                Font fontR = FontFactory.GetFont(DbModule.pdfFontName, fontSize, bold.Equals("1") ? iTextSharp.text.Font.BOLD : 0);
                PdfWriter wr;
                try
                {
                    // FileMode.Create replaces any earlier report of the same name; fs is kept so
                    // the finally block can dispose it.
                    wr = PdfWriter.GetInstance(doc, fs = new FileStream(savepath + fileName, FileMode.Create));
                    // Set before doc.Open so the handler is attached from the first page.
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    wr.PageEvent = PageEventHandler;
                    doc.Open();
                    // Reached only after the file is open, so the mail button never points at a
                    // file this call failed to create.
                    btnSendMail.Tag = fileName;
                    btnSendMail.Enabled = true;
                }
                catch (Exception e1)
                {
                    // Failure to create or open the file gets its own message naming savepath; the
                    // return still runs the outer finally, which disposes fs.
                    exestr = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((e1.ToString().Contains("privilege") ? exestr : e1.Message.ToString() + " " + savepath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                PdfPTable table;
                PdfPCell cell;
                // Heading table: every cell spans all five columns, so each row is one full-width
                // line.
                table = new PdfPTable(5);//no of columns
                table.WidthPercentage = 100;//let cell itself adjust

                // This empty cell is replaced on the next line before use.
                cell = new PdfPCell();//default left aligned
                cell = new PdfPCell(new Phrase(DbModule.companyName, fontH1));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(DbModule.secondLine, font3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                // A cell holding only a newline adds a blank line between the company lines and
                // the caption.
                cell = new PdfPCell(new Phrase("\n", font3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                table.AddCell(cell);//empty line

                cell = new PdfPCell(new Phrase(captionString, fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
                #region
                // Widths are relative: with 8 grid columns, .5 + 1 + 2.5 + 5 × .75 = 7.75, so
                // column 2 gets 2.5 / 7.75, about 32% of the page width.
                string[] arr = new string[cols];
                float[] wid = new float[cols];
                for (j = 0; j < cols; j++)
                {
                    arr[j] = g4.Columns[j].HeaderText;
                    wid[j] = .75f;
                }
                // These three assignments need at least three grid columns, or an index error
                // reaches the outer catch.
                wid[0] = .5f;
                wid[1] = 1f;
                wid[2] = 2.5f;

                PdfPTable table2 = new PdfPTable(cols);
                table2.WidthPercentage = 100;
                table2.SpacingBefore = 4f;
                table2.SetWidths(wid);
                for (j = 0; j < cols; j++)
                {
                    // Header texts use the library's default font, not fontR.
                    cell = new PdfPCell(new Phrase(arr[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table2.AddCell(cell);
                }
                // The grey header row is repeated at the top of each page the table runs onto.
                table2.HeaderRows =1;
                int al1 = Element.ALIGN_RIGHT;
                // Stops before the last two grid rows; the first of them is printed later as the
                // grand total.
                for (i = 0; i < g4.RowCount - 2; i++)
                {
                    dr = g4.Rows[i];
                    if (dr.Cells[sl4].Value != null)
                    {
                        for (j = 0; j < cols; j++)
                        {
                            // Column 0 is centred, columns 1 and 2 are left-aligned, and all later
                            // columns are right-aligned.
                            if (j == 0) al1 = Element.ALIGN_CENTER;
                            else al1 = (j < 3) ? Element.ALIGN_LEFT : Element.ALIGN_RIGHT;
                            // A null cell prints as an empty string, which keeps the row's cell
                            // count complete.
                            exestr = dr.Cells[j].Value == null ? "" : dr.Cells[j].Value.ToString();
                            cell = new PdfPCell(new Phrase(exestr, fontR));
                            cell.HorizontalAlignment = al1;
                            table2.AddCell(cell);
                        }
                    }
                }
                //grand total
                cell = new PdfPCell(new Phrase("GRAND TOTAL", font3));
                // The label spans four columns; totals-row cells from column nv4 to the last
                // column follow it on the same row.
                cell.Colspan = 4;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table2.AddCell(cell);
                // The grid row at RowCount - 2 is taken to be the totals row.
                dr = g4.Rows[g4.RowCount - 2];
                for (j = nv4; j < cols; j++)
                {
                    exestr = dr.Cells[j].Value == null ? "" : dr.Cells[j].Value.ToString();
                    cell = new PdfPCell(new Phrase(exestr, font3));
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    table2.AddCell(cell);
                }
                #endregion
                // Heading goes in before the grid, so it appears above the grid on the first page
                // only.
                doc.Add(table);
                doc.Add(table2);
                // step 5: we close the document
                doc.Close();
                // Runs only after doc.Close has finished the file; starting the path opens it in
                // the program the shell associates with PDF files.
                Process p = new Process();
                lblFile4.Text = savepath + fileName;
                ProcessStartInfo sInfo = new ProcessStartInfo(savepath + fileName);
                p.StartInfo = sInfo;
                p.Start();
            }
            catch (Exception e1)
            {
                // The message is chosen by searching the exception text: a file held by another
                // process, an access or privilege failure, or otherwise the plain message.
                if (e1.ToString().Contains("used by another process"))MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess"))MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show(e1.Message.ToString());
            }
            finally
            {
                // Closes the document if an error left it open, ignoring any error from that
                // close, then releases the file stream in every case.
                try { if (doc.IsOpen()) doc.Close(); } catch (Exception) { }
                if (fs != null) fs.Dispose();
            }
        }

        /// <summary>
        /// Same steps as btnPdf4_Click for the cess grid g5; it differs in file name, column
        /// widths, which rows are skipped, alignment, and where the grand total begins.
        /// </summary>
        private void btnPdf5_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, cols = g5.ColumnCount;
            DataGridViewRow dr;
            string savepath = "", exestr = "";
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            string sqlstr, bold = "0";
            int fontSize = 0;
            // Named "Sales Cess Report.pdf" or "Purchases Cess Report.pdf" by the same Tag test.
            string fileName = (Tag.ToString().Contains("sale") ? "Sales " : "Purchases ") + "Cess Report.pdf";
            string captionString = txtCaption5.Text;
            Document doc = new Document(PageSize.A3, 50f, 50f, 50f, 35f);
            FileStream fs = null;
            Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font fontH2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            try
            {
                //read report fontSize & bold
                sqlstr = "select*from registryTable where fentry in('reportContentBold','reportContentSize')";
                // Same registry read as in btnPdf4_Click.
                cmdT.CommandText = sqlstr;
                SqlDataReader dr1 = cmdT.ExecuteReader();
                while (dr1.Read())
                {
                    if (dr1[0].ToString().Equals("reportContentBold")) bold = dr1[1].ToString();
                    else if (dr1[0].ToString().Equals("reportContentSize")) fontSize = int.Parse(dr1[1].ToString());
                }
                dr1.Close();
                savepath = ConfigurationManager.AppSettings["printingMedia"];
                Font fontR = FontFactory.GetFont(DbModule.pdfFontName, fontSize, bold.Equals("1") ? iTextSharp.text.Font.BOLD : 0);
                PdfWriter wr;
                try
                {
                    // Overwrites any earlier cess report of the same name.
                    wr = PdfWriter.GetInstance(doc, fs = new FileStream(savepath + fileName, FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    wr.PageEvent = PageEventHandler;
                    doc.Open();
                    // The mail button now points at the cess report instead of any earlier file.
                    btnSendMail.Tag = fileName;
                    btnSendMail.Enabled = true;
                }
                catch (Exception e1)
                {
                    // Same drive-error handling as btnPdf4_Click; the return still runs the
                    // finally block.
                    exestr = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((e1.ToString().Contains("privilege") ? exestr : e1.Message.ToString() + " " + savepath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                PdfPTable table;
                PdfPCell cell;
                table = new PdfPTable(5);//no of columns
                table.WidthPercentage = 100;//let cell itself adjust

                cell = new PdfPCell();//default left aligned
                cell = new PdfPCell(new Phrase(DbModule.companyName, fontH1));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(DbModule.secondLine, font3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("\n", font3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                table.AddCell(cell);//empty line

                cell = new PdfPCell(new Phrase(captionString, fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
                #region
                string[] arr = new string[cols];
                float[] wid = new float[cols];
                for (j = 0; j < cols; j++)
                {
                    arr[j] = g5.Columns[j].HeaderText;
                    wid[j] = .75f;
                }
                // Four fixed widths here, so g5 needs at least four columns; the wide column is 3,
                // not 2.
                wid[0] = .5f;
                wid[1] = 1f;
                wid[2] = 1f;
                wid[3] = 2.5f;

                PdfPTable table2 = new PdfPTable(cols);
                table2.WidthPercentage = 100;
                table2.SpacingBefore = 4f;
                table2.SetWidths(wid);
                for (j = 0; j < cols; j++)
                {
                    cell = new PdfPCell(new Phrase(arr[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table2.AddCell(cell);
                }
                table2.HeaderRows = 1;
                int al1 = Element.ALIGN_RIGHT;
                // As in btnPdf4_Click, the last two grid rows are left out of the listing.
                for (i = 0; i < g5.RowCount - 2; i++)
                {
                    dr = g5.Rows[i];
                    // Here rows are skipped when column 0, not column sl4, is null.
                    if (dr.Cells[0].Value != null)
                    {
                        for (j = 0; j < cols; j++)
                        {
                            // Columns 1 to 4 are left-aligned and columns from 5 on are
                            // right-aligned.
                            if (j == 0) al1 = Element.ALIGN_CENTER;
                            else al1 = (j < 5) ? Element.ALIGN_LEFT : Element.ALIGN_RIGHT;
                            cell = new PdfPCell(new Phrase(dr.Cells[j].Value.ToString(), fontR));
                            cell.HorizontalAlignment = al1;
                            table2.AddCell(cell);
                        }
                    }
                }
                //grand total
                cell = new PdfPCell(new Phrase("GRAND TOTAL", font3));
                // Five spanned columns plus the cells from column 5 on fill the row exactly: with
                // 9 columns, 5 + 4 = 9.
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table2.AddCell(cell);
                // The grid row at RowCount - 2 is taken to be the totals row.
                dr = g5.Rows[g5.RowCount - 2];
                for (j = 5; j < cols; j++)
                {
                    exestr = dr.Cells[j].Value == null ? "" : dr.Cells[j].Value.ToString();
                    cell = new PdfPCell(new Phrase(exestr, font3));
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    table2.AddCell(cell);
                }
                #endregion
                doc.Add(table);
                doc.Add(table2);
                // step 5: we close the document
                doc.Close();
                // Opens the finished file and shows its full path in lblFile5.
                Process p = new Process();
                lblFile5.Text = savepath + fileName;
                ProcessStartInfo sInfo = new ProcessStartInfo(savepath + fileName);
                p.StartInfo = sInfo;
                p.Start();
            }
            catch (Exception e1)
            {
                // Same message selection by exception text as btnPdf4_Click.
                if (e1.ToString().Contains("used by another process")) MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess")) MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show(e1.Message.ToString());
            }
            finally
            {
                // Same cleanup as btnPdf4_Click: close if still open, then dispose the stream.
                try { if (doc.IsOpen()) doc.Close(); } catch (Exception) { }
                if (fs != null) fs.Dispose();
            }
        }

        /// <summary>
        /// Keeps the two options apart: ticking group-by clears and disables order-by-date, and
        /// unticking only re-enables it, leaving it cleared.
        /// </summary>
        private void chkGroupByHsn_Click(object sender, EventArgs e)
        {
            // Enabled first, so an unticked group-by always leaves order-by-date usable.
            chkOrderbyDate4.Enabled = true;
            if (chkGroupbByHsn4.Checked)
            {
                chkOrderbyDate4.Checked = false;
                chkOrderbyDate4.Enabled = false;
            }
        }

        /// <summary>
        /// Shows a fixed help text about HSN-wise totals and taxable values in a message box;
        /// nothing else changes.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            string s = "1. HSN-wise Total: All Sales under one HSN code is Listed together, with any Item Name with same HSN Code [if, Show Category Name Ticked, Category Name is Shown and not Item Name, which is more correct]\n\n2. How to know Items under one HSN code? Remove Tick against [HSN-wise Total] & [Order by Date] & [Show Category Name] and Click Search.\n\n3. What is the reason for Non-taxable Category Name/Item Name Listed, but Tax is showing?\nSame HSN Code is used for non-Taxable Items & Taxable Items.\n[Solution: Run 2 above, find the wrong Items under the HSN code under question, give Correct HSN Code]\n\nInvoice Value of Item: qty x rate - discount + tax\nTaxable Value of Item: qty x rate - discount\n\nWhat is the Taxable Value of 0% Item? qty x rate - discount.  But Tax is zero";
            MessageBox.Show(s, "[Help?]");
        }

        /// <summary>
        /// Loads the work invoices dated between the two pickers into g6, appends a totals row,
        /// sets column widths, and numbers the rows.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            // The bar goes to 25 before the query and to 175 after it, then is hidden after the
            // try/catch, so it is hidden on failure too.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            decimal workTotal = 0, taxTotal = 0;
            DataRow dr;
            int i;
            string sqlStr;
            // Chooses 2 decimals when fmtStr is "{0:0.00}" and 3 for any other format; the value
            // is placed into the SQL as @pDc.
            string dec = fmtStr == "{0:0.00}" ? "2" : "3";
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g6.DataSource = null;
            DataGridViewRow gridRow = null;
            try
            {
                // Amounts come back as varchar already rounded to @pDc decimals, and dates as
                // style 103 text (dd/mm/yyyy). 'S#' starts as 0 and is renumbered in the grid.
                sqlStr = "declare @pDc tinyint;" + //activate for rounding corrct
                                            "set @pDc="+dec+";" +
                                            "select 0 'S#',"+
                                            "wi.entryNo 'Invoice No',"+
                                            "convert(varchar,wi.fdate,103) 'Date', "+
                                            "c.customer 'Name of Customer', "+
                                            "case when @pDc=2 then convert(varchar,CAST(wi.amount AS DECIMAL(12,2))) else convert(varchar,CAST(wi.amount AS DECIMAL(12,3))) end 'Work Amount', " +
                                            "case when @pDc=2 then convert(varchar,CAST(wi.taxRs  AS DECIMAL(12,2))) else convert(varchar,CAST(wi.taxRs  AS DECIMAL(12,3))) end 'Tax Amount', " +
                                            "case when @pDc=2 then convert(varchar,CAST(wi.amount+wi.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(wi.amount+wi.taxRs AS DECIMAL(12,3))) end 'Total Amount' " +
                                            "from woInvoiceMaster wi " +
                                            "join workorders wo on wi.woSrcId=wo.srcId " +
                                            "join customers c on wo.partyId=c.accId " +
                                            "where wi.fdate BETWEEN @dtFr AND @dtTo ORDER BY wi.fdate";//sale
                cmdT.CommandText = sqlStr;
                // Cleared before adding, so date parameters left from an earlier search are not
                // added twice.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@dtFr", dtpFrom6.Value.Date);
                cmdT.Parameters.AddWithValue("@dtTo", dtpTo6.Value.Date);
                // Fill runs the shared command with the two date parameters.
                da.SelectCommand = cmdT;
                da.Fill(ds);
                // Cleared again so the date parameters are not left on cmdT for later queries.
                cmdT.Parameters.Clear();
                mainPgbar.Value = 175;
                #region
                // Totals are the sum of the rounded text values shown, so they match the listed
                // rows: work 100.50 + 200.25 gives 300.75.
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dr = ds.Tables[0].Rows[i];
                    workTotal += decimal.Parse(dr[4].ToString());
                    taxTotal += decimal.Parse(dr[5].ToString());
                }
                // Columns 0 to 2 stay null; column 3 holds the label and columns 4 to 6 hold the
                // totals formatted with fmtStr2.
                string[] totalsRow = new string[ds.Tables[0].Columns.Count];
                totalsRow[3] = "T O T A L [" + DbModule.gCurrency + "]";
                totalsRow[4] = workTotal.ToString(fmtStr2);
                totalsRow[5] = taxTotal.ToString(fmtStr2);
                totalsRow[6] = (workTotal + taxTotal).ToString(fmtStr2);
                // The totals row becomes the last table row, at index i, the count of invoice
                // rows.
                ds.Tables[0].Rows.Add(totalsRow);
                // Binding creates the grid columns that the width settings below depend on.
                g6.DataSource = ds.Tables[0];

                // Widths are percentages of the panel width, 93% in all: a 1000-pixel panel gives
                // column 3 a width of 350 pixels.
                float wid = tabMain6.Width;
                g6.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g6.Columns[0].Width = Convert.ToInt16((wid * 4f) / 100f);
                g6.Columns[1].Width = Convert.ToInt16((wid * 10f) / 100f);
                g6.Columns[2].Width = Convert.ToInt16((wid * 10f) / 100f);
                g6.Columns[3].Width = Convert.ToInt16((wid * 35f) / 100f);
                g6.Columns[4].Width=Convert.ToInt16((wid * 12f) / 100f);
                g6.Columns[4].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
                g6.Columns[5].Width = Convert.ToInt16((wid * 10f) / 100f);
                g6.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g6.Columns[6].Width = Convert.ToInt16((wid * 12f) / 100f);
                g6.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // i still equals the number of invoice rows, which is the index of the totals row:
                // with 10 invoices, row 10 is styled red and bold.
                g6.Rows[i].MinimumHeight = 35;
                g6.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                g6.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
                // Numbers rows 1 to n; with one grid row after the totals row, the bound stops
                // before the totals row, so it gets no number.
                for (i = 0; i < g6.RowCount - 2; i++)
                {
                    gridRow = g6.Rows[i];
                    gridRow.Cells[0].Value = (i + 1).ToString();
                }
                #endregion
                // The caption built here becomes the PDF heading in btnPdf6_Click.
                txtCaption6.Text = "work Invoice Report [" + dtpFrom6.Text + " - " + dtpTo6.Text + "]";
                // PDF and Excel output are enabled only after a search has succeeded.
                btnPdf6.Enabled = true;
                btnExcel6.Enabled = true;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString());
            }
            // Runs after both success and error, because the catch does not rethrow.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Writes the work invoice grid (btnPdf6) or the rate summary grid (btnPdf7) to a PDF in the
        /// same layout, with the currency shown in the grand total label.
        /// </summary>
        private void btnPdf6_Click(object sender, EventArgs e)
        {
            // The same handler serves both PDF buttons, and the sender picks the grid.
            DataGridView g = sender == btnPdf7 ? g7 : g6;
            // The first column of the grand total's amounts: the summary's taxable value is column 3.
            int tc = sender == btnPdf7 ? 3 : 4;
            int i = 0, j = 0, cols = g.ColumnCount;
            DataGridViewRow dr;
            string savepath = "", exestr = "";
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            string sqlstr, bold = "0";
            int fontSize = 0;
            // These fixed names replace the Sales/Purchases prefix used by the other two PDF
            // handlers.
            string fileName = sender == btnPdf7 ? "SummarySales Report.pdf" : "WorkInvoice Report.pdf";
            // The caption comes from the text box of the chosen grid.
            string captionString = (sender == btnPdf7 ? txtCaption7 : txtCaption6).Text;
            Document doc = new Document(PageSize.A3, 50f, 50f, 50f, 35f);
            FileStream fs = null;
            Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font fontH2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            try
            {
                //read report fontSize & bold
                sqlstr = "select*from registryTable where fentry in('reportContentBold','reportContentSize')";
                cmdT.CommandText = sqlstr;
                SqlDataReader dr1 = cmdT.ExecuteReader();
                while (dr1.Read())
                {
                    if (dr1[0].ToString().Equals("reportContentBold")) bold = dr1[1].ToString();
                    else if (dr1[0].ToString().Equals("reportContentSize")) fontSize = int.Parse(dr1[1].ToString());
                }
                dr1.Close();
                savepath = ConfigurationManager.AppSettings["printingMedia"];
                Font fontR = FontFactory.GetFont(DbModule.pdfFontName, fontSize, bold.Equals("1") ? iTextSharp.text.Font.BOLD : 0);
                PdfWriter wr;
                try
                {
                    wr = PdfWriter.GetInstance(doc, fs = new FileStream(savepath + fileName, FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    wr.PageEvent = PageEventHandler;
                    doc.Open();
                    btnSendMail.Tag = fileName;
                    btnSendMail.Enabled = true;
                }
                catch (Exception e1)
                {
                    exestr = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((e1.ToString().Contains("privilege") ? exestr : e1.Message.ToString() + " " + savepath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                PdfPTable table;
                PdfPCell cell;
                table = new PdfPTable(5);
                table.WidthPercentage = 100;

                cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(DbModule.companyName, fontH1));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(DbModule.secondLine, font3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("\n", font3));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                table.AddCell(cell);//empty line

                cell = new PdfPCell(new Phrase(captionString, fontH2));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
                #region
                string[] arr = new string[cols];
                float[] wid = new float[cols];
                for (j = 0; j < cols; j++)
                {
                    arr[j] = g.Columns[j].HeaderText;
                    wid[j] = .75f;
                }
                // The same four fixed widths as btnPdf5_Click, so the chosen grid needs at least
                // four columns.
                wid[0] = .5f;
                wid[1] = 1f;
                wid[2] = 1f;
                wid[3] = 2.5f;

                PdfPTable table2 = new PdfPTable(cols);
                table2.WidthPercentage = 100;
                table2.SpacingBefore = 4f;
                table2.SetWidths(wid);
                for (j = 0; j < cols; j++)
                {
                    cell = new PdfPCell(new Phrase(arr[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    table2.AddCell(cell);
                }
                table2.HeaderRows = 1;
                int al1 = Element.ALIGN_RIGHT;
                for (i = 0; i < g.RowCount - 2; i++)
                {
                    dr = g.Rows[i];
                    if (dr.Cells[0].Value != null)
                    {
                        for (j = 0; j < cols; j++)
                        {
                            if (j == 0) al1 = Element.ALIGN_CENTER;
                            else al1 = (j < tc) ? Element.ALIGN_LEFT : Element.ALIGN_RIGHT;
                            // A null cell, such as S# on rows not renumbered, prints as an empty
                            // string.
                            cell = new PdfPCell(new Phrase((dr.Cells[j].Value ?? "").ToString(), fontR));
                            cell.HorizontalAlignment = al1;
                            table2.AddCell(cell);
                        }
                    }
                }
                //grand total
                cell = new PdfPCell(new Phrase("GRAND TOTAL "+DbModule.gCurrency, font3));
                // The label spans tc columns and the loop below adds cols - tc cells; for g6, 4 +
                // 3 = 7, which fills the row.
                cell.Colspan = tc;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table2.AddCell(cell);
                // For g6 this is the totals row appended by btnSearch6_Click.
                dr = g.Rows[g.RowCount - 2];
                for (j = tc; j < cols; j++)
                {
                    exestr = dr.Cells[j].Value == null ? "" : dr.Cells[j].Value.ToString();
                    cell = new PdfPCell(new Phrase(exestr, font3));
                    cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    table2.AddCell(cell);
                }
                #endregion
                doc.Add(table);
                doc.Add(table2);
                // step 5: we close the document
                doc.Close();
                Process p = new Process();
                // The path of either file is shown in lblFile5.
                lblFile5.Text = savepath + fileName;
                ProcessStartInfo sInfo = new ProcessStartInfo(savepath + fileName);
                p.StartInfo = sInfo;
                p.Start();
            }
            catch (Exception e1)
            {
                if (e1.ToString().Contains("used by another process")) MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess")) MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show(e1.Message.ToString());
            }
            finally
            {
                // Same cleanup as the other PDF handlers: close if still open, then dispose the
                // stream.
                try { if (doc.IsOpen()) doc.Close(); } catch (Exception) { }
                if (fs != null) fs.Dispose();
            }
        }
    }
}
