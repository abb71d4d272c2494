/*
 * Handlers for the TransactionSummary form. They export grid contents to PDF (iTextSharp) and .xls
 * (ExcelLibrary), edit and save today's opening cash balance, list the transaction edit history,
 * and lock a user's login. Each of the three exports reads the company header lines through the
 * shared command cmdT, takes its output folder from the printingMedia app setting, writes a
 * fixed-name file there and opens it through the shell. cmdT is shared form state, so handlers
 * that bind parameters clear them before and after use. That keeps one handler's values out of the
 * next query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ExcelLibrary;

using System.IO;
using System.Configuration;
using System.Globalization;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

using System.Diagnostics;
using System.Net.Mail;

using Font = iTextSharp.text.Font;

namespace Welsaren
{
    public partial class TransactionSummary : Form
    {
        /// <summary>
        /// Writes the detail grid g33 to IncExpSub.pdf. A centred header block comes first, then a
        /// four-column table of the g33 rows whose column 1 is set, then a grand-total row taken
        /// from g34. The file is then opened in its viewer.
        /// </summary>
        private void btnPdfSub3_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0;
            DataGridViewRow r;
            string path = "", comPany = "", line2 = "", line3 = "", rptTitle = "TRANSACTION DETAILS", accName = "",
                reportContentBold="0";
            int reportContentSize = 0;
            // If g3 has no current row or its column 2 is null, the exception is swallowed and
            // accName stays empty, so the account line prints blank.
            try { accName = "A/c Name:" + g3.CurrentRow.Cells[2].Value.ToString() + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]"; }
            catch (Exception) { }

            // A4 page with margins of 50 points left, right and top and 35 points at the bottom.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);

            Font font15 = FontFactory.GetFont(DbModule.pdfFontName, 20.0f, iTextSharp.text.Font.BOLD);
            Font font16 = FontFactory.GetFont(DbModule.pdfFontName, 15.0f, iTextSharp.text.Font.NORMAL);
            Font font17 = FontFactory.GetFont(DbModule.pdfFontName, 15.0f, iTextSharp.text.Font.BOLD);
            Font font18 = FontFactory.GetFont(DbModule.pdfFontName, 10.0f, iTextSharp.text.Font.NORMAL);
            Font font19 = FontFactory.GetFont(DbModule.pdfFontName, 10.0f, iTextSharp.text.Font.BOLD);
            Font font20 = FontFactory.GetFont(DbModule.pdfFontName, 11.0f, iTextSharp.text.Font.BOLD);
            try
            {
                // Both halves of the UNION return key/value pairs, with the key in column 0 and
                // the value in column 1. The second half selects *, so registryTable must have the
                // same column count for the UNION to run.
                string selectQuery = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                    "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = selectQuery;
                SqlDataReader myReader = cmdT.ExecuteReader();
                // Keys not matched here, such as printingMedia, are ignored. reportContentSize
                // goes through int.Parse, so a non-numeric value throws and lands in the catch
                // below. A missing key leaves the size at 0.
                while (myReader.Read())
                {
                    if (myReader[0].ToString().Equals("companyName"))
                        comPany = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("secondLine"))
                        line2 = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("thirdLine"))
                        line3 = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("reportContentBold"))
                        reportContentBold = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse( myReader[1].ToString());
                }
                myReader.Close();

                path = ConfigurationManager.AppSettings["printingMedia"];

                // Body font: its size comes from reportContentSize, and it is bold only when
                // reportContentBold is exactly "1". The default "0" gives normal weight.
                Font font21 = FontFactory.GetFont(DbModule.pdfFontName, (float)reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                
                // FileMode.Create replaces an earlier IncExpSub.pdf. If that file is still open in
                // a viewer, the IOException text contains "used by another process", which the
                // catch below checks for.
                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(path + "IncExpSub.pdf", FileMode.Create));

                // The page event handler is set before document.Open so that events for the first
                // page reach it.
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                writer.PageEvent = PageEventHandler;

                document.Open();

                // Five-column layout table. Every cell spans all five columns, so each cell
                // becomes one full-width centred line.
                PdfPTable tabHeader = new PdfPTable(5);
                tabHeader.WidthPercentage = 100;

                PdfPCell cellHeader = new PdfPCell();

                cellHeader = new PdfPCell(new Phrase(comPany, font15));
                cellHeader.BorderWidth = 0;
                cellHeader.Colspan = 5;
                cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tabHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(line2, font19));
                cellHeader.BorderWidth = 0;
                cellHeader.Colspan = 5;
                cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tabHeader.AddCell(cellHeader);

                // An empty cell spanning two rows acts as vertical spacing between the company
                // lines and the title.
                cellHeader = new PdfPCell(new Phrase("", font19));
                cellHeader.BorderWidth = 0;
                cellHeader.Colspan = 5;
                cellHeader.Rowspan = 2;
                cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tabHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(rptTitle, font17));
                cellHeader.BorderWidth = 0;
                cellHeader.Colspan = 5;
                cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tabHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(accName, font20));
                cellHeader.BorderWidth = 0;
                cellHeader.Colspan = 5;
                cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tabHeader.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("", font19));
                cellHeader.BorderWidth = 0;
                cellHeader.Colspan = 5;
                cellHeader.Rowspan = 2;
                cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tabHeader.AddCell(cellHeader);


                // The widths are relative. 1.5 + 4 + 3 + 7.25 = 15.75, so the serial column gets
                // 1.5/15.75, about 9.5% of the width, and the last column about 46%.
                PdfPTable table = new PdfPTable(4);
                table.WidthPercentage = 100;
                table.SetWidths(new float[] { 1.5f, 4.0f, 3.0f, 7.25f, });
                table.SpacingBefore = 4f;

                // Captions for grid columns 1 and 3 come from g33's headers, while "S#" and
                // "Amount" are fixed. Grid column 0 is never printed.
                string[] arr ={ "S#", g33.Columns[1].HeaderText, "Amount", g33.Columns[3].HeaderText};

                for (j = 0; j < 4; j++)
                {
                    cellHeader = new PdfPCell(new Phrase(arr[j]));
                    cellHeader.BackgroundColor = new BaseColor(204, 204, 204);
                    cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cellHeader);
                }

                k = 0;
                // Marks the first row as the header so iTextSharp repeats the captions at the top
                // of each page the table spans.
                table.HeaderRows = 1;

                // RowCount - 1 leaves out the grid's last row, which is the new-row placeholder
                // when the grid allows adding rows.
                for (i = 0; i < g33.RowCount - 1; i++)
                {
                    r = g33.Rows[i];
                    // Rows with a null column 1 are skipped and use no serial number. With rows A,
                    // null, B the printed serials are 1 and 2.
                    if (r.Cells[1].Value != null)
                    {
                        k++;
                        cellHeader = new PdfPCell(new Phrase(k.ToString(), font21));
                        cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cellHeader);

                        cellHeader = new PdfPCell(new Phrase(r.Cells[1].Value.ToString(), font21));
                        table.AddCell(cellHeader);

                        cellHeader = new PdfPCell(new Phrase(r.Cells[2].Value.ToString(), font21));
                        cellHeader.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cellHeader);

                        cellHeader = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), font21));
                        table.AddCell(cellHeader);
                    }
                }

                // Totals row: the label spans the serial and first data columns. The amount cell
                // shows the header text of g34's column 2 rather than a sum computed here. The
                // last cell is left blank.
                BaseColor bcol = new BaseColor(204, 204, 204);
                cellHeader = new PdfPCell(new Phrase("GRAND TOTAL", font19));
                cellHeader.BackgroundColor = bcol;
                cellHeader.Colspan = 2;
                cellHeader.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase(g34.Columns[2].HeaderText, font19));
                cellHeader.BackgroundColor = bcol;
                cellHeader.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                table.AddCell(cellHeader);

                cellHeader = new PdfPCell(new Phrase("", font21));
                cellHeader.BackgroundColor = bcol;
                table.AddCell(cellHeader);


                // The header table is added before the body. Close finishes the PDF and, by
                // iTextSharp default, closes the FileStream, which must happen before the shell
                // opens the file.
                document.Add(tabHeader);
                document.Add(table);

                document.Close();

                // Starts the file path itself, so Windows opens it with whatever program is
                // registered for .pdf.
                Process p = new Process();
                ProcessStartInfo Info = new ProcessStartInfo(path + "IncExpSub.pdf");
                p.StartInfo = Info;
                p.Start();
            }
            catch (Exception ex)
            {

                // Errors are matched by substring on the full exception text. A locked file asks
                // the user to close the open document, a permission failure suggests another
                // drive, and anything else shows the raw message.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..",
                                "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]",
                                "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Exports g3 to IncExpMain.xls. Sheet rows 1 to 5 hold the title block, row 7 the
        /// captions, and rows from 8 the data, followed by one totals row from g32's headers. Grid
        /// column j goes to sheet column j - 1, so grid column 0 is dropped and grid column 1,
        /// landing in sheet column 0, is overwritten by the serial number.
        /// </summary>
        private void btnXLMain3_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0, n = 0, m = 0;
            string BackupFolder = "", companyName= "", line2 = "", line3 = "";
            string text = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow r;
            System.Drawing.Font font16 = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font font15 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font font14 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            string rptTitle = "INCOME SUMMARY STATEMENT", accCatg;

            accCatg = "A/c Category:" +
                (cmbCategory.Text == "-Select One-" ? "GENERAL" : cmbCategory.Text) +
                " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]";
            try
            {
                // Only the three company lines are used in this export. The other keys returned by
                // the query fall through the if-chain.
                string selectQuery = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                    "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = selectQuery;
                SqlDataReader myReader = cmdT.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[0].ToString().Equals("companyName"))
                        companyName = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("secondLine"))
                        line2 = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("thirdLine"))
                        line3 = myReader[1].ToString();
                }
                myReader.Close();

                BackupFolder = ConfigurationManager.AppSettings["printingMedia"];

                // n leaves out the grid's last row, as in the PDF export. m is the full column
                // count and bounds the styling loops.
                n = g3.RowCount - 1;
                m = g3.ColumnCount;

                // The workbook author comes from the first status-strip item of the parent
                // MainForm. A different parent type throws InvalidCastException and a null parent
                // throws NullReferenceException, and the outer catch reports either one.
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                // Cell text is encoded with the current culture's ANSI code page.
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                workbook.ColumnWidth(0, 120);
                workbook.ColumnWidth(1, 150);
                workbook.ColumnWidth(2, 150);
                workbook.ColumnWidth(3, 120);
                workbook.ColumnWidth(4, 150);
                workbook.ColumnWidth(5, 180);
                workbook.ColumnWidth(6, 180);
                workbook.ColumnWidth(7, 180);
                workbook.ColumnWidth(8, 80);
                workbook.ColumnWidth(9, 80);
                workbook.ColumnWidth(rd2, 80);
                workbook.ColumnWidth(11, 80);
                workbook.ColumnWidth(12, 80);
                workbook.ColumnWidth(13, 60);

                // Styles title rows 1 to 5 across m columns. Rows 1 and 5 get Verdana 14 bold and
                // rows 2 to 4 get Arial 12 bold, all dark red and centred. Cell (5,2) is switched
                // to Arial 12 just below.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < m; j++)
                    {
                        if (i == 1 || i == 5) workbook[i, j].Font = font16;
                        else workbook[i, j].Font = font15;
                        workbook[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook[i, j].Alignment = Alignment.Center;
                    }
                }

                // All title text goes in column 2. text is still empty here, so row 5 reads the
                // title followed directly by the bracketed From and To texts.
                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = line2;
                workbook[3, 2].Value = line3;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = font15;
                workbook.WriteCell(5, 2, rptTitle + text + "[" + dtpFrom.Text + " - " + dtpTo.Text + "]");

                for (j = 1; j < m; j++)
                {
                    // Caption row 7 uses the same one-column shift as the data: grid header j
                    // lands in sheet column j - 1.
                    workbook[7, j - 1].Font = font14;
                    workbook[7, j - 1].Value = g3.Columns[j].HeaderText;
                }
                workbook[7, 0].Value = "S#";

                // i walks grid rows and k walks sheet rows from 8. With three data rows, sheet
                // rows 8, 9 and 10 are written and k ends at 11, which becomes the totals row.
                i = 0;
                k = 8;
                while (i < n)
                {
                    r = g3.Rows[i];

                    for (j = 1; j < m; j++)
                    {
                        // Null cells are written as empty strings so every sheet cell gets a
                        // value.
                        workbook[k, j - 1].Value =
                            r.Cells[j].Value != null ? r.Cells[j].Value.ToString() : "";
                    }
                    workbook[k, 0].Value = (i + 1).ToString();

                    i++;
                    k++;
                }

                // Totals row at sheet row k, filled from g32's column header texts with the same
                // one-column shift.
                for (j = 1; j < m; j++)
                {
                    workbook[k, j - 1].Value = g32.Columns[j].HeaderText;
                }

                // Right-aligns sheet columns 6 to 9 for rows 0 to k - 1. When the loop ends, i
                // equals k, the totals row that the next loop styles.
                for (i = 0; i < k; i++)
                {
                    for (j = 6; j <= 9; j++)
                    {
                        workbook[i, j].Alignment = Alignment.Right;
                    }
                }

                // Styles the totals row (i == k) in dark red Arial 12 bold. j runs up to m
                // inclusive.
                for (j = 0; j <= m; j++)
                {
                    workbook[i, j].Font = font15;
                    workbook[i, j].ForeColor = ExcelColor.DarkRed;
                }

                // The inner try handles file errors on their own. A message containing "privilege"
                // suggests avoiding drive C, and any other error shows its message plus the folder
                // and where to change it.
                FileStream fs;
                try
                {
                    // Create replaces any earlier IncExpMain.xls. The stream is closed before the
                    // file is launched so the spreadsheet program can open it.
                    fs = new FileStream(BackupFolder + "IncExpMain.xls", FileMode.Create);
                    workbook.Save(fs);
                    fs.Close();

                    Process p = new Process();
                    ProcessStartInfo Info = new ProcessStartInfo(BackupFolder + "IncExpMain.xls");
                    p.StartInfo = Info;
                    p.Start();
                }
                catch (Exception exc)
                {
                    text = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exc.ToString().Contains("privilege") ? text : exc.Message.ToString() + " " + BackupFolder + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Shows the message followed by ex.Source, the name of the component that raised
                // the exception.
                string err = "Error: ";
                err += ex.Message; err += " Line: ";
                err += ex.Source;
                MessageBox.Show(err, "Error");
                return;
            }

        }

        /// <summary>
        /// Exports g33 to IncExpMain.xls, the same file name as the main export, so each export
        /// replaces the other's file. Grid column j maps straight to sheet column j, and sheet
        /// column 0 is overwritten by the serial number. The totals row comes from g34's header
        /// texts.
        /// </summary>
        private void btnXLSub3_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0, n = 0, m = 0;
            string BackupFolder = "", comPany= "", line2 = "", line3 = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow r;
            System.Drawing.Font font16 = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font font15 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font font14 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
            string rptTitle = "TRANSACTION DETAILS", accName = "";
            // Takes the account name from g3's current row at column index ac. Any failure leaves
            // accName empty, and row 5 is then blank.
            try { accName = "A/c Name:" + g3.CurrentRow.Cells[ac].Value.ToString() + " [Period " + dtpFrom2.Text + " to " + dtpTo2.Text + "]"; }
            catch (Exception) { }
            try
            {
                string selectQuery = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                    "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = selectQuery;
                SqlDataReader myReader = cmdT.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[0].ToString().Equals("companyName"))
                        comPany = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("secondLine"))
                        line2 = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("thirdLine"))
                        line3 = myReader[1].ToString();
                }
                myReader.Close();

                BackupFolder = ConfigurationManager.AppSettings["printingMedia"];

                n = g33.RowCount - 1;
                m = g33.ColumnCount;

                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                workbook.ColumnWidth(0, 120);
                workbook.ColumnWidth(1, 150);
                workbook.ColumnWidth(2, 150);
                workbook.ColumnWidth(3, 120);
                workbook.ColumnWidth(4, 150);
                workbook.ColumnWidth(5, 180);
                workbook.ColumnWidth(6, 180);
                workbook.ColumnWidth(7, 180);
                workbook.ColumnWidth(8, 80);
                workbook.ColumnWidth(9, 80);
                workbook.ColumnWidth(rd2, 80);
                workbook.ColumnWidth(11, 80);
                workbook.ColumnWidth(12, 80);
                workbook.ColumnWidth(13, 60);

                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < m; j++)
                    {
                        if (i == 1 || i == 5) workbook[i, j].Font = font16;
                        else workbook[i, j].Font = font15;
                        workbook[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook[i, j].Alignment = Alignment.Center;
                    }
                }

                // Title block: company name in row 1, second line in row 2, row 4 left empty, and
                // the account name in row 5 in Arial 12.
                workbook[1, 2].Value = comPany;
                workbook[2, 2].Value = line2;
                workbook.WriteCell(4, 2, rptTitle + "[" + dtpFrom.Text + " - " + dtpTo.Text + "]");
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = font15;
                workbook.WriteCell(5, 2, accName);

                for (j = 0; j < m; j++)
                {
                    workbook[7, j].Font = font14;
                    workbook[7, j].Value = g33.Columns[j].HeaderText;
                }

                i = 0;
                k = 8;
                while (i < n)
                {
                    r = g33.Rows[i];

                    for (j = 0; j < m; j++)
                    {
                        workbook[k, j].Value =
                            r.Cells[j].Value != null ? r.Cells[j].Value.ToString() : "";
                    }
                    // Unlike the PDF export, rows with a null column 1 are kept here and numbered
                    // consecutively.
                    workbook[k, 0].Value = (i + 1).ToString();
                    i++;
                    k++;
                }

                for (j = 0; j < m; j++)
                {
                    workbook[k, j].Value = g34.Columns[j].HeaderText;
                }

                // Same right-alignment of sheet columns 6 to 9 up to row k - 1. It leaves i equal
                // to k for the totals styling below.
                for (i = 0; i < k; i++)
                {
                    for (j = 6; j <= 9; j++)
                    {
                        workbook[i, j].Alignment = Alignment.Right;
                    }
                }

                for (j = 0; j <= m; j++)
                {
                    workbook[i, j].Font = font15;
                    workbook[i, j].ForeColor = ExcelColor.DarkRed;
                }

                FileStream fs;
                try
                {
                    fs = new FileStream(BackupFolder + "IncExpMain.xls", FileMode.Create);
                    workbook.Save(fs);
                    fs.Close();

                    Process p = new Process();
                    ProcessStartInfo Info = new ProcessStartInfo(BackupFolder + "IncExpMain.xls");
                    p.StartInfo = Info;
                    p.Start();
                }
                catch (Exception exc)
                {
                    string text;
                    text = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exc.ToString().Contains("privilege") ? text : exc.Message.ToString() + " " + BackupFolder + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                string err = "Error: ";
                err += ex.Message; err += " Line: ";
                err += ex.Source;
                MessageBox.Show(err, "Error");
                return;
            }

        }

        /// <summary>
        /// Shows the progress bar while it runs. Once the form has loaded and cmbCategory2 holds a
        /// real choice, it stores the matching catId from accountCategories in cmbCategory2.Tag.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            if (formLoaded && !cmbCategory2.Text.Equals("-Select One-"))
            {
                try
                {
                    // Single quotes in the category name are doubled inside the SQL literal, so
                    // A'B becomes 'A''B'. A failed lookup leaves Tag unchanged.
                    cmbCategory2.Tag = DbModule.getSingleFieldT("accountCategories", "catId", "fcategory='" + cmbCategory2.Text.Replace("'", "''") + "'");
                }
                catch (Exception) { }
            }

            mainPgbar.Visible = false;
        }

        private void txtTodaysOpCashBalance_Enter(object sender, EventArgs e)
        {
            // When the opening balance parses to zero it is cleared on entry so the user types a
            // fresh value. Text that won't parse is left as it is.
            try { if ((TextBox)sender == txtOpCashBalance && float.Parse(txtOpCashBalance.Text) == 0) txtOpCashBalance.Text = ""; }
            catch (Exception) { }
        }

        private void txtTodaysOpCashBalance_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((TextBox)sender == txtOpCashBalance)
                {
                    // Allows digits, backspace (char 8) and a single decimal point. A second '.'
                    // is rejected. KeyPress does not see pasted text, so the Leave handler
                    // re-parses the value.
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") e.Handled = true;
                    else if (txtOpCashBalance.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true;
                }
            }
            catch (Exception){ }
        }

        private void txtTodaysOpCashBalance_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((TextBox)sender == txtOpCashBalance)
                {
                    // Empty input becomes "0.00" and other input is reformatted to two decimals,
                    // so "12.5" becomes "12.50". Unparseable text throws, which skips the reformat
                    // and the caption update.
                    if (txtOpCashBalance.Text.Equals("")) 
                        txtOpCashBalance.Text = string.Format("{0:0.00}", 0);
                    else txtOpCashBalance.Text = string.Format("{0:0.00}",
                    float.Parse(txtOpCashBalance.Text));

                    tabPage4.Text = "[TODAY's OPENING BALANCE] Rs." + txtOpCashBalance.Text + "/-";
                }
            }
            catch (Exception) { }
        }

        private void txtOpCashBalance_TextChanged(object sender, EventArgs e)
        {
            // Keeps the tab caption in step with every edit of the balance box.
            tabPage4.Text = "[TODAY's OPENING BALANCE] Rs." + txtOpCashBalance.Text + "/-";
        }
        
        private void btnOK2_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the box text as typed under the todaysOpCashBalance key. If no such row
                // exists the update touches zero rows and "OK.." still shows. An exception is
                // swallowed and no message appears.
                cmdT.CommandText = "update registryTable set entryvalue=@entryValue WHERE fentry = 'todaysOpCashBalance'";
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@entryValue", txtOpCashBalance.Text);
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                MessageBox.Show("OK..");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills g5 with the edit history of transactions between dtpFrom5 and dtpTo5. It can be
        /// filtered to one employee, then renumbers the rows and turns the stored timestamps back
        /// into readable text.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter dataAdapt = new SqlDataAdapter();
            DataSet dataSet = new DataSet(); int i;
            DataGridViewRow r = null;
            string selectQuery="";
            // Covers whole days, from 00:00 on the start date to 23:59 on the end date. The ids
            // returned by dateTimeId are concatenated straight into the SQL.
            string dt1 = CModule.dateTimeId(dtpFrom5.Text + " 00:00"), dt2 = CModule.dateTimeId(dtpTo5.Text + " 23:59");
            try
            {

                // pdc is concatenated in as the decimal scale of both amounts, which are converted
                // to text. The CASE expressions turn the page codes and the fedit values 1 and 2
                // into labels. S# is a placeholder 0, and the timestamp gets a 'T' prefix that the
                // loop below strips.
                selectQuery = "declare @pDc tinyint;set @pDc=2; select  0 'S#',case when fpage='GPP' then 'GST Purchases' when fpage='NGP' then 'Non-GST Purchases' when fpage='RPP' then 'Receipt/Payment Page' when fpage='WSE' then 'Wholesale Estimate' when fpage='RSE' then 'Retail Estimate' when fpage='WSB' then 'Wholesale GST Bill' when fpage='RSB' then 'Retail GST Bill' else 'Quotation/Sales Order' end 'Related Page',entryNo 'Ref No',entryNo2 'Particulars', convert(varchar,CAST(pamount AS DECIMAL(12,"+pdc+"))) 'Prev Amount',convert(varchar,CAST(camount AS DECIMAL(12,"+pdc+"))) 'Curr Amount', " +
                    "fdate 'Date Change', case when fedit=1 then 'Edit' when fedit=2 then 'Removal' else 'Cancel' end 'Edit/Removal',employee 'By','T'+convert(varchar,h.lmydateId) 'Date & Time' " +
                    "from transEditHistory h join users u on h.userId=u.userId join employees e on u.accId=e.employeeId where h.lmydateId BETWEEN " + dt1 + " AND " + dt2 + "";
                cmdT.Parameters.Clear();
                // The employee filter is optional and binds employeeNo as a parameter.
                if (!cmbUser5.Text.Equals("-Select One-"))
                {
                    selectQuery += " and h.userId=(select userId from users u join employees e on u.accId=e.employeeId where employeeNo=@employeeNo)";
                    cmdT.Parameters.AddWithValue("@employeeNo", cmbUser5.Text);
                }

                cmdT.CommandText = selectQuery;
                dataAdapt.SelectCommand = cmdT;

                dataAdapt.Fill(dataSet);
                // Parameters are cleared after Fill so the shared cmdT reaches the next handler
                // empty.
                cmdT.Parameters.Clear();

                g5.DataSource = dataSet.Tables[0];
                mainPgbar.Value = 125;

                // Column widths are percentages of the tab width. With a 1000-pixel tab, column 0
                // gets 40 pixels and column 6 gets 150.
                int dw = tabMain5.Width;
                g5.Columns[0].Width = dw * 4 / 100;
                g5.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[1].Width = dw * rd2 / 100;
                g5.Columns[2].Width = dw * 8 / 100;
                g5.Columns[3].Width = dw * 14 / 100;
                g5.Columns[4].Width = dw * 9 / 100;
                g5.Columns[5].Width = dw * 9 / 100;
                g5.Columns[6].Width = dw * 15 / 100;
                g5.Columns[7].Width = dw * 9 / 100;
                g5.Columns[8].Width = dw * 9 / 100;
                g5.Columns[9].Width = dw * 12 / 100;

                g5.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g5.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g5.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Sets S# to 1, 2, 3 and converts column 9 back with reverseDateTimeId. A null in
                // column 9 throws, which ends the loop and is swallowed.
                for (i = 0; i < g5.RowCount - 1; i++)
                {
                    r = g5.Rows[i];
                    r.Cells[0].Value = (i + 1).ToString();
                    r.Cells[9].Value = CModule.reverseDateTimeId(r.Cells[9].Value.ToString().Replace("T", ""));
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }

        private void chkCloseLogin2_Click(object sender, EventArgs e)
        {
            // The lock button can be used only while its checkbox is ticked.
            btnCloseLogin2.Enabled = chkCloseLogin2.Checked;
        }
        
        /// <summary>
        /// After two confirmations it sets lockdate to the system date, formatted by
        /// CModule.yyyymmdd, for the userId held in btnCloseLogin2.Tag. A null Tag or a failed
        /// update is swallowed and no "OK.." appears.
        /// </summary>
        private void btnCloseLogin2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure?", "[" + chkCloseLogin2.Text + "!]",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are You Absolutely Sure?", "[" + chkCloseLogin2.Text + "!]",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdT.CommandText = "update users set lockdate=@lockDate WHERE userId=@userId";
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@lockDate", CModule.yyyymmdd(CModule.systemDate));
                        cmdT.Parameters.AddWithValue("@userId", btnCloseLogin2.Tag.ToString());
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        MessageBox.Show("OK..");
                    }
                    catch (Exception) { }
                }
            }
        }
        
        /// <summary>
        /// When disposing, it releases the designer's components container before the base Form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
