/*
 * Export and search handlers for an item-wise report form. The two Excel handlers read the company
 * header lines from companyTable, copy grid rows into an ExcelLibrary sheet from row 8, turn
 * chosen columns into numbers, restyle the last written row, save Sales_Report.xls under the
 * printingMedia app setting and open it through the shell. The PDF handler builds two iTextSharp
 * tables, a centred header block and a six-column item table with a running total, and writes
 * SalesReport.pdf to the same folder. bgWorker_DoWork builds and runs the item query from cmbType
 * and the five semicolon fields in cmbLocation.Tag, while timer1 and ProgressChanged move
 * mainPgbar. RunWorkerCompleted then stops the timer and calls btnSearch_Click. Every handler
 * shares cmdT and resets its CommandText, and the query handlers also clear its parameters.
 */
namespace Welsaren
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using ExcelLibrary;
    using iTextSharp.text;
    using iTextSharp.text.pdf;

    public partial class ItemMultiWiseReport : Form
    {
        /// <summary>
        /// Writes styled header rows 1 to 5, column captions at row 7 and one sheet row per grid
        /// row of g4, copying every grid column to the same sheet column. Columns 3 and 5 are then
        /// made numeric, and the last written row is restyled before the file is saved.
        /// </summary>
        private void btnExcel4_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            int col = 0;
            int sheetRow = 0;
            int colCount = 0;
            int rowCount = 0;
            string driveMsg = "";
            string mediaPath = "";
            string firmName = "";
            string secondLine = "";
            string thirdLine = "";
            string heading = "";
            ExcelLibrary.ExcelDocument document = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dgvr = null;
            System.Drawing.Font font = new System.Drawing.Font("Verdana", 14f, FontStyle.Bold);
            System.Drawing.Font font2 = new System.Drawing.Font("Arial", 12f, FontStyle.Bold);
            System.Drawing.Font font3 = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
            try
            {
                heading = txtHeading4.Text;
                // The UNION needs registryTable's select * to yield exactly two columns, to match
                // fentry and entryvalue. The registry rows come back but are ignored below,
                // because the media path is read from app config instead.
                string cmdText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                this.cmdT.CommandText = cmdText;
                SqlDataReader reader = this.cmdT.ExecuteReader();
                // Rows can arrive in any order. Each of the three keys fills its own variable, any
                // other key is skipped, and if a key repeats, the last row read wins.
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName"))
                    {
                        firmName = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("secondLine"))
                    {
                        secondLine = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("thirdLine"))
                    {
                        thirdLine = reader[1].ToString();
                    }
                }
                reader.Close();
                mediaPath = ConfigurationManager.AppSettings["printingMedia"];
                // The grid's last row is not exported. With 11 grid rows, rows 0 to 9 are written
                // to sheet rows 8 to 17.
                rowCount = this.g4.RowCount - 1;
                colCount = this.g4.ColumnCount;
                // This is a direct cast, so a parent form of another type, or no parent at all,
                // throws. The outer catch then reports it and no file is written.
                document.UserName = ((MainForm) base.ParentForm).statusStrip.Items[0].Text;
                document.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Only columns 0 to 5 get explicit widths. Any further grid columns keep the
                // library's default width.
                document.ColumnWidth(0, 40.0);
                document.ColumnWidth(1, 70.0);
                document.ColumnWidth(2, 250.0);
                document.ColumnWidth(3, 40.0);
                document.ColumnWidth(4, 80.0);
                document.ColumnWidth(5, 120.0);
                rowIndex = 1;
                // Rows 1 and 5 get Verdana 14 bold and rows 2 to 4 get Arial 12 bold. All are dark
                // red and centred across every grid column.
                while (rowIndex <= 5)
                {
                    col = 0;
                    while (col < colCount)
                    {
                        document[rowIndex, col].Font = ((rowIndex == 1) || (rowIndex == 5)) ? font : font2;
                        document[rowIndex, col].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        document[rowIndex, col].Alignment = ExcelLibrary.Alignment.Centered;
                        col++;
                    }
                    rowIndex++;
                }
                // The header text goes only into column 2, the widest column at 250.
                document[1, 2].Value = firmName;
                document[2, 2].Value = secondLine;
                document[3, 2].Value = thirdLine;
                document.WriteCell(4, 2, "");
                // This overrides the Verdana font set by the loop above, so the heading in row 5
                // uses Arial 12.
                document[5, 2].Font = font2;
                document.WriteCell(5, 2, heading);
                col = 0;
                while (col < colCount)
                {
                    document[7, col].Font = font3;
                    document[7, col].Value = this.g4.Columns[col].HeaderText;
                    col++;
                }
                rowIndex = 0;
                // Sheet row 6 is left blank, and data starts at row 8. When the loop ends, sheetRow is
                // one past the last written row.
                sheetRow = 8;
                while (rowIndex < rowCount)
                {
                    dgvr = this.g4.Rows[rowIndex];
                    col = 0;
                    while (col < colCount)
                    {
                        // A null cell becomes an empty string. For columns 3 and 5 that empty text
                        // later fails float.Parse.
                        document[sheetRow, col].Value = (dgvr.Cells[col].Value != null) ? dgvr.Cells[col].Value.ToString() : "";
                        col++;
                    }
                    rowIndex++;
                    sheetRow++;
                }
                rowIndex = 0;
                // Only rows from 8 up to the last written row are touched, which are the data
                // rows.
                while (rowIndex < sheetRow)
                {
                    if ((rowIndex >= 8) && (rowIndex < sheetRow))
                    {
                        // col takes only the values 3 and 5. Column 3 becomes a centred whole
                        // number with format "0", and column 5 a right-aligned number with format
                        // "0.00", so "12.5" shows as 12.50.
                        col = 3;
                        while (col <= 5)
                        {
                            document[rowIndex, col].Alignment = (col == 5) ? ExcelLibrary.Alignment.Right : ExcelLibrary.Alignment.Centered;
                            // The text is parsed with the current culture and stored as a float,
                            // so the sheet holds a number rather than text. Non-numeric or empty
                            // text throws a FormatException, and the outer catch stops the export
                            // before anything is saved.
                            document[rowIndex, col].Value = float.Parse(document[rowIndex, col].Value.ToString());
                            document[rowIndex, col].Format = (col == 5) ? "0.00" : "0";
                            col += 2;
                        }
                    }
                    rowIndex++;
                }
                col = 0;
                // rowIndex now equals sheetRow, so rowIndex - 1 is the last written row. With no data rows it is
                // 7, and the header row is restyled.
                while (col <= colCount)
                {
                    // col runs up to colCount inclusive, so the cell just right of the last grid
                    // column is styled as well.
                    document[rowIndex - 1, col].Font = font2;
                    document[rowIndex - 1, col].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                    col++;
                }
                try
                {
                    // FileMode.Create overwrites any earlier export of the same name. The path is
                    // built by plain concatenation, so mediaPath must end with a separator:
                    // "D:\Reports\" gives "D:\Reports\Sales_Report.xls".
                    FileStream stream = new FileStream(mediaPath + @"Sales_Report.xls", FileMode.Create);
                    document.Save(stream);
                    stream.Close();
                    // Starting a process on a document path opens it in the application the system
                    // associates with that file type.
                    Process process = new Process();
                    ProcessStartInfo info = new ProcessStartInfo(mediaPath + @"Sales_Report.xls");
                    process.StartInfo = info;
                    process.Start();
                    return;
                }
                catch (Exception exception)
                {
                    driveMsg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // The full exception text is searched for "privilege" to choose the drive
                    // hint. Any other failure shows the exception message with the configured
                    // path.
                    MessageBox.Show(exception.ToString().Contains("privilege") ? driveMsg : (exception.Message.ToString() + " " + mediaPath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception exception2)
            {
                // This catch is reached only for failures before the save, because both branches
                // of the inner try return. The text labelled "Line" is really the exception's
                // Source.
                string errMsg = "Error: ";
                errMsg = errMsg + exception2.Message;
                errMsg = errMsg + " Line: ";
                errMsg = errMsg + exception2.Source;
                MessageBox.Show(errMsg, "Error");
            }
        }

        /// <summary>
        /// Builds an A4 PDF with margins of 50, 50, 50 and 35. It holds a borderless header table
        /// and a six-column item table with a header row, one row per kept grid row and a TOTAL
        /// row.
        /// </summary>
        private void btnPdf4_Click(object sender, EventArgs e)
        {
            // The bar runs from 0 to 200. Here 25 marks the start and 125 marks that the query has
            // run.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int i = 0;
            int j = 0;
            DataGridViewRow row = null;
            float amountTotal = 0f;
            string mediaPath = "";
            string firmName = "";
            string secondLine = "";
            string str5 = "";
            string s = "";
            string contentBold = "0";
            int contentSize = 0;
            Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            // In these GetFont calls a style of 1 is bold and 0 is normal.
            iTextSharp.text.Font font = FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 0f);
            iTextSharp.text.Font font2 = FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 10f, 0);
            iTextSharp.text.Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 9f, 1);
            try
            {
                // If the status strip or item 2 is not available, s stays empty and the extra
                // header lines are skipped.
                s = ((MainForm) base.ParentForm).statusStrip.Items[2].Text;
            }
            catch (Exception)
            {
            }
            try
            {
                // Unlike the Excel queries, this one leaves out printingMedia. The two registry
                // entries read here set the font for the body rows.
                string cmdText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('reportContentBold','reportContentSize')";
                this.cmdT.CommandText = cmdText;
                SqlDataReader reader = this.cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName"))
                    {
                        firmName = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("secondLine"))
                    {
                        secondLine = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("thirdLine"))
                    {
                        // The third company line is read but not kept, so the PDF header holds
                        // only two company lines.
                        reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("reportContentBold"))
                    {
                        contentBold = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("reportContentSize"))
                    {
                        // A non-numeric size throws and lands in the outer catch, which shows the
                        // plain message. If no size row exists, contentSize stays 0.
                        contentSize = int.Parse(reader[1].ToString());
                    }
                }
                reader.Close();
                mediaPath = ConfigurationManager.AppSettings["printingMedia"];
                // Only the exact value "1" gives bold body text. Any other value, including the
                // default "0", gives normal text.
                iTextSharp.text.Font fontObject = FontFactory.GetFont(DbModule.pdfFontName, (float) contentSize, contentBold.Equals("1") ? 1 : 0);
                try
                {
                    // The writer binds the document to the file, and it must be opened before any
                    // Add. If opening the file fails, the handler returns before any table is
                    // built.
                    PdfWriter.GetInstance(document, new FileStream(mediaPath + @"SalesReport.pdf", FileMode.Create)).PageEvent = new TwoColumnHeaderFooter();
                    document.Open();
                }
                catch (Exception exception)
                {
                    str5 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exception.ToString().Contains("privilege") ? str5 : (exception.Message.ToString() + " " + mediaPath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                string text = this.txtHeading4.Text;
                // Each cell in this table spans all 6 columns with no border, so every AddCell
                // makes one full-width centred line. An alignment of 1 means centre and 2 means
                // right.
                PdfPTable table = new PdfPTable(6);
                table.WidthPercentage = 100f;
                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(firmName, font));
                cell.BorderWidth = 0f;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(secondLine, font3));
                cell.BorderWidth = 0f;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                // The blank line and the status text are added only when s is not empty.
                if (!s.Equals(""))
                {
                    cell = new PdfPCell(new Phrase("\n", font3));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 6;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(s, font3));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 6;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("\n", font3));
                cell.BorderWidth = 0f;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(text, font2));
                cell.BorderWidth = 0f;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("\n", font3));
                cell.BorderWidth = 0f;
                cell.Colspan = 6;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                TextInfo info = null;
                info = new CultureInfo("en-us", false).TextInfo;
                str5 = info.ToTitleCase(info.ToLower(""));
                j = 0;
                // The loop body runs once and adds one empty full-width cell spanning 2 rows as a
                // spacer.
                while (j < 1)
                {
                    cell = new PdfPCell(new Phrase("", font3));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 6;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                    j++;
                }
                int colCount = 6;
                PdfPTable table2 = new PdfPTable(colCount);
                table2.WidthPercentage = 100f;
                // These are relative widths that sum to 15.75, so the product name takes 6/15.75,
                // about 38% of the page width.
                table2.SetWidths(new float[] { 0.75f, 1.5f, 6f, 1.5f, 2.5f, 3.5f });
                table2.SpacingBefore = 4f;
                string[] strArray = new string[] { "S#", "Code", "Product Name", "Qty", "Unit", "Amount" };
                j = 0;
                while (j < colCount)
                {
                    cell = new PdfPCell(new Phrase(strArray[j]));
                    cell.BackgroundColor = new BaseColor(0xcc, 0xcc, 0xcc);
                    cell.HorizontalAlignment = (j == 5) ? 2 : 1;
                    table2.AddCell(cell);
                    j++;
                }
                // The caption row is marked as a header, so it repeats at the top of each new
                // page.
                table2.HeaderRows = 1;
                i = 0;
                // Rows 0 to RowCount - 3 are read, so the last two grid rows are left out. With
                // RowCount 12, rows 0 to 9 are used.
                while (i < (this.g4.RowCount - 2))
                {
                    row = this.g4.Rows[i];
                    // A row whose code cell is empty is skipped and adds nothing to the total. A
                    // null cell value throws, and the outer catch shows its message.
                    if (!row.Cells[1].Value.ToString().Equals(""))
                    {
                        // The amount text is parsed with the current culture into a float. For
                        // example, 100.50 plus 49.50 gives 150, printed as "150.00".
                        amountTotal += float.Parse(row.Cells[5].Value.ToString());
                        cell = new PdfPCell(new Phrase(row.Cells[0].Value.ToString(), fontObject));
                        cell.HorizontalAlignment = 1;
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[1].Value.ToString(), fontObject));
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[2].Value.ToString(), fontObject));
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), fontObject));
                        cell.HorizontalAlignment = 1;
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), fontObject));
                        table2.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), fontObject));
                        cell.HorizontalAlignment = 2;
                        table2.AddCell(cell);
                    }
                    i++;
                }
                // The two cells each span 3 columns, which together fill the six-column row. The
                // total is formatted with thousands separators, so 1234.5 shows as "1,234.50".
                cell = new PdfPCell(new Phrase("TOTAL", font3));
                cell.Colspan = 3;
                cell.HorizontalAlignment = 1;
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(amountTotal.ToString("#,##0.00"), font3));
                cell.Colspan = 3;
                cell.HorizontalAlignment = 2;
                table2.AddCell(cell);
                document.Add(table);
                document.Add(table2);
                // Closing the document writes out the file, and only then is it opened in the
                // associated viewer.
                document.Close();
                Process process = new Process();
                ProcessStartInfo info2 = new ProcessStartInfo(mediaPath + @"SalesReport.pdf");
                process.StartInfo = info2;
                process.Start();
                mainPgbar.Visible = false;
            }
            catch (Exception exception2)
            {
                // Errors are told apart by searching the exception text. "used by another process"
                // means the earlier PDF is still open, and privilege or UnauthorizedAccess text
                // means the folder cannot be written.
                if (exception2.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (exception2.ToString().Contains("required privilege") || exception2.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(exception2.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Refills cmbItemGroup7 with the item groups of the chosen commodity whose names start
        /// with the text in txtItemGroup7. It runs only after formLoaded is set.
        /// </summary>
        private void cmbCommodity7_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader reader = null;
            if (this.formLoaded)
            {
                try
                {
                    this.cmbItemGroup7.Items.Clear();
                    // The constant 'ig' column is ignored, and only column 1, the group name, is
                    // used. The commodity subquery must match at most one row.
                    string cmdText = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity) and itemGroup like @pItemGroup";
                    this.cmdT.CommandText = cmdText;
                    this.cmdT.Parameters.Clear();
                    this.cmdT.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = this.cmbCommodity7.Text;
                    // The trimmed text plus % makes a LIKE prefix match, so "Veg" becomes "Veg%".
                    // Empty text matches every group.
                    this.cmdT.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = this.txtItemGroup7.Text.Trim() + "%";
                    reader = this.cmdT.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (reader.Read())
                    {
                        this.cmbItemGroup7.Items.Add(reader[1].ToString());
                    }
                    reader.Close();
                    this.cmdT.Parameters.Clear();
                    // "-Select One-" is added last and selected, and it serves as the no-choice
                    // value that other handlers test for.
                    this.cmbItemGroup7.Items.Add("-Select One-");
                    this.cmbItemGroup7.Text = "-Select One-";
                }
                catch (Exception)
                {
                }
                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Works like btnExcel4_Click but reads g1 and skips grid column 0, so grid column c goes
        /// to sheet column c - 1. The heading also gets the From and To picker texts in brackets,
        /// as "heading[from - to]".
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            int col = 0;
            int sheetRow = 0;
            int colCount = 0;
            int rowCount = 0;
            string driveMsg = "";
            string mediaPath = "";
            string firmName = "";
            string secondLine = "";
            string thirdLine = "";
            string heading = "";
            ExcelLibrary.ExcelDocument document = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dgvr = null;
            System.Drawing.Font font = new System.Drawing.Font("Verdana", 14f, FontStyle.Bold);
            System.Drawing.Font font2 = new System.Drawing.Font("Arial", 12f, FontStyle.Bold);
            System.Drawing.Font font3 = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
            try
            {
                heading = txtHeading.Text;
                string cmdText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                this.cmdT.CommandText = cmdText;
                SqlDataReader reader = this.cmdT.ExecuteReader();
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName"))
                    {
                        firmName = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("secondLine"))
                    {
                        secondLine = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("thirdLine"))
                    {
                        thirdLine = reader[1].ToString();
                    }
                }
                reader.Close();
                mediaPath = ConfigurationManager.AppSettings["printingMedia"];
                // As in btnExcel4_Click, the grid's last row is not exported.
                rowCount = this.g1.RowCount - 1;
                colCount = this.g1.ColumnCount;
                document.UserName = ((MainForm) base.ParentForm).statusStrip.Items[0].Text;
                document.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                document.ColumnWidth(0, 60.0);
                document.ColumnWidth(1, 250.0);
                document.ColumnWidth(2, 150.0);
                document.ColumnWidth(3, 120.0);
                document.ColumnWidth(4, 120.0);
                document.ColumnWidth(5, 150.0);
                rowIndex = 1;
                while (rowIndex <= 5)
                {
                    col = 0;
                    while (col < colCount)
                    {
                        document[rowIndex, col].Font = ((rowIndex == 1) || (rowIndex == 5)) ? font : font2;
                        document[rowIndex, col].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        document[rowIndex, col].Alignment = ExcelLibrary.Alignment.Centered;
                        col++;
                    }
                    rowIndex++;
                }
                document[1, 2].Value = firmName;
                document[2, 2].Value = secondLine;
                document[3, 2].Value = thirdLine;
                document.WriteCell(4, 2, "");
                document[5, 2].Font = font2;
                document.WriteCell(5, 2, heading + "[" + this.dtpFrom.Text + " - " + this.dtpTo.Text + "]");
                col = 1;
                while (col < colCount)
                {
                    document[7, col - 1].Font = font3;
                    document[7, col - 1].Alignment = ExcelLibrary.Alignment.Centered;
                    document[7, col - 1].Value = this.g1.Columns[col].HeaderText;
                    col++;
                }
                rowIndex = 0;
                sheetRow = 8;
                while (rowIndex < rowCount)
                {
                    dgvr = this.g1.Rows[rowIndex];
                    col = 1;
                    while (col < colCount)
                    {
                        document[sheetRow, col - 1].Value = (dgvr.Cells[col].Value != null) ? dgvr.Cells[col].Value.ToString() : "";
                        col++;
                    }
                    rowIndex++;
                    sheetRow++;
                }
                // In data rows, sheet column 2 becomes a right-aligned number with format "0.00".
                // Column 4 is handled the same way except on the last written row.
                rowIndex = 8;
                while (rowIndex < sheetRow)
                {
                    document[rowIndex, 2].Alignment = ExcelLibrary.Alignment.Right;
                    document[rowIndex, 4].Alignment = ExcelLibrary.Alignment.Right;
                    // Empty or non-numeric text throws here, and the outer catch ends the export
                    // without saving.
                    document[rowIndex, 2].Value = float.Parse(document[rowIndex, 2].Value.ToString());
                    document[rowIndex, 2].Format = "0.00";
                    if (rowIndex < (sheetRow - 1))
                    {
                        document[rowIndex, 4].Value = float.Parse(document[rowIndex, 4].Value.ToString());
                        document[rowIndex, 4].Format = "0.00";
                    }
                    else
                    {
                        // On the last written row, column 4 is stored as formatted text, not as a
                        // number. For example, 12345.6 becomes "12,345.60".
                        document[rowIndex, 4].Value = float.Parse(document[rowIndex, 4].Value.ToString()).ToString("#,##0.00");
                    }
                    rowIndex++;
                }
                col = 0;
                // As above, rowIndex - 1 is the last written row, or the header row when no data was
                // written.
                while (col <= colCount)
                {
                    document[rowIndex - 1, col].Font = font2;
                    document[rowIndex - 1, col].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                    col++;
                }
                try
                {
                    FileStream stream = new FileStream(mediaPath + @"Sales_Report.xls", FileMode.Create);
                    document.Save(stream);
                    stream.Close();
                    Process process = new Process();
                    ProcessStartInfo info = new ProcessStartInfo(mediaPath + @"Sales_Report.xls");
                    process.StartInfo = info;
                    process.Start();
                    return;
                }
                catch (Exception exception)
                {
                    driveMsg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exception.ToString().Contains("privilege") ? driveMsg : (exception.Message.ToString() + " " + mediaPath + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception exception2)
            {
                string errMsg = "Error: ";
                errMsg = errMsg + exception2.Message;
                errMsg = errMsg + " Line: ";
                errMsg = errMsg + exception2.Source;
                MessageBox.Show(errMsg, "Error");
            }
        }

        /// <summary>
        /// Converts each typed character to upper case before the combo box receives it. If the
        /// conversion does not yield exactly one character, the exception is swallowed and the key
        /// is passed through unchanged.
        /// </summary>
        private void cmbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the party list when the letter text has changed and is not empty. It always
        /// reloads when showCustomerListOnLetter is false.
        /// </summary>
        private void txtLetter_Leave(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // oldLetter is updated at the end in every case, so leaving the box again without a
            // change skips the reload.
            if ((!this.oldLetter.Equals(this.txtLetter.Text) && !this.txtLetter.Text.Equals("")) || !this.showCustomerListOnLetter)
            {
                try
                {
                    this.cmbParty.Items.Clear();
                    this.cmdR.Parameters.Clear();
                    // A Tag containing "sales" selects customers ("C"), and any other Tag selects
                    // suppliers ("S"). A null Tag throws, and the catch leaves the list empty.
                    this.lblParty.Text = this.Tag.ToString().Contains("sales") ? "Customer Name" : "Supplier Name";
                    if (this.showCustomerListOnLetter)
                    {
                        this.cmdR.CommandText = "select_customers_all_on_letter";
                        this.cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = this.Tag.ToString().Contains("sales") ? "C" : "S";
                        this.cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = this.txtLetter.Text.Trim();
                    }
                    else
                    {
                        this.cmdR.CommandText = "select_customers_all";
                        this.cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = this.Tag.ToString().Contains("sales") ? "C" : "S";
                    }
                    SqlDataReader reader = this.cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (reader.Read())
                    {
                        // Only the fourth column of the procedure's result is added to the list.
                        this.cmbParty.Items.Add(reader[3].ToString());
                    }
                    reader.Close();
                    this.cmbParty.Items.Add("-Select One-");
                    this.cmbParty.Text = "-Select One-";
                }
                catch (Exception)
                {
                }
            }
            this.oldLetter = this.txtLetter.Text;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Advances the bar value stored in timer1.Tag by 25 and wraps past 200 back to 25.
        /// Starting from "0", it gives 25, 50, …, 200, then 25 again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // A Tag that is not an integer throws, and the catch swallows it, so the bar
                // simply stops moving.
                int num = int.Parse(this.timer1.Tag.ToString()) + 25;
                num = (num > 200) ? 25 : num;
                this.timer1.Tag = num;
                this.bgWorker.ReportProgress(num);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a single SQL text from the movement type and the Tag fields, adding parameters
        /// for the values the user picked, then fills the data set through the adapter.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string declSql = "";
            string selectSql = "";
            string filterSql = "";
            string groupBySql = "";
            // The value is "2" only when fmtStr is exactly "{0:0.00}", and "3" otherwise. It
            // becomes @pDc and the scale of the DECIMAL casts.
            string decimals = this.fmtStr == "{0:0.00}" ? "2" : "3";
            // The date text has no zero padding, so month 3 and day 5 give "…-3-5". It is placed
            // inside quotes in the SQL.
            string fromDate = this.dtpFrom.Value.Year + "-" + this.dtpFrom.Value.Month + "-" + this.dtpFrom.Value.Day;
            string toDate = this.dtpTo.Value.Year + "-" + this.dtpTo.Value.Month + "-" + this.dtpTo.Value.Day;
            // The Tag must hold at least five ';'-separated fields: location id, party, commodity,
            // item group and supplier. These lines run outside the try, so a short Tag throws, and
            // BackgroundWorker passes that exception to RunWorkerCompleted.
            string[] tagFields = this.cmbLocation.Tag.ToString().Split(new char[] { ';' });
            string locationId = tagFields[0];
            string party = tagFields[1];
            string commodity = tagFields[2];
            string itemGroup = tagFields[3];
            string supplier = tagFields[4];
            string supplierAccId = "0";
            try
            {
                declSql = "declare @pDc tinyint;set @pDc=" + decimals + ";";
                this.cmdR.Parameters.Clear();
                this.cmdT.Parameters.Clear();
                this.bgWorker.ReportProgress(25);
                // For these movement types, and for any Return type, no select is built, so selectSql
                // stays empty.
                if (!this.cmbType.Text.Contains("Issue") && !this.cmbType.Text.Contains("Transfer") && !this.cmbType.Text.Contains("Consumption") && !this.cmbType.Text.Contains("Receipt") && !this.cmbType.Text.Contains("Finished Products"))
                {
                    if (this.cmbType.Text.Contains("Purchase") || this.cmbType.Text.Contains("Supply"))
                    {
                        if (!this.cmbType.Text.Contains("Return"))
                        {
                            // GROUP BY lists every non-aggregated select column, so each item
                            // yields one row, ordered by group code and then item name.
                            groupBySql = "GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit ORDER BY ig.igCode,im.item";
                            // Purchase amount per item is the sum of rate × quantity + taxRs −
                            // discountRs, rounded to DECIMAL(12, decimals) and returned as varchar.
                            // Rows with sm.account 9 are left out.
                            selectSql = "select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity) 'Qty',u.unit 'Unit', convert(varchar,CAST(sum(sb.rate*sb.quantity+sb.taxRs-sb.discountRs) AS DECIMAL(12," + decimals + "))) 'Amount' from purchaseSub sb JOIN itemsMaster im on sb.prodId=im.prodId join itemsgroup ig ON im.igId=ig.igId join units u ON im.unitId=u.unitId join purchaseMaster sm on sm.srcId=sb.srcId join customers c on sm.accId=c.accId where sm.purchasedate between '" + fromDate + "' and '" + toDate + "' and sm.locationId=" + locationId + " and sm.account<>9";
                        }
                    }
                    else if (this.cmbType.Text.Contains("Sales") && !this.cmbType.Text.Contains("Return"))
                    {
                        groupBySql = "GROUP BY ig.igCode,im.itemId,im.item,im.ruRatio,u.unit ORDER BY ig.igCode,im.item";
                        // Sales quantity is the summed quantity divided by ruRatio. Each line's
                        // amount uses the raw quantity when utt is 'R' and quantity/ruRatio
                        // otherwise. For example, rate 10, quantity 24, ruRatio 12 and utt not 'R'
                        // give 20 plus tax minus discount. Cancelled bills are left out, and the
                        // left join keeps bills that have no customer row.
                        selectSql = "select '0' 'S#', ig.igCode+convert(varchar,im.itemId) 'Code',im.item,sum(Quantity)/im.ruRatio 'Qty',u.unit 'Unit', convert(varchar,CAST(sum(sb.rate*case when sb.utt='R' then sb.quantity else sb.quantity/im.ruRatio end+sb.taxRs-sb.discountRs) AS DECIMAL(12," + decimals + "))) 'Amount'\tfrom salesSub sb JOIN itemsMaster im on sb.prodId=im.prodId join itemsgroup ig ON im.igId=ig.igId join units u ON im.unitId=u.unitId join SalesMaster sm on sm.srcId=sb.srcId left join customers c on sm.accId=c.accId where sm.cancel=0 and sm.salesDate between '" + fromDate + "' and '" + toDate + "' and sm.locationId=" + locationId;
                        if (!supplier.Equals("-Select One-"))
                        {
                            // Single quotes in the name are doubled. The filter keeps only
                            // products ever bought from that supplier, with no date limit on those
                            // purchases.
                            supplierAccId = DbModule.getSingleFieldT("customers", "accId", "customer='" + supplier.Replace("'", "''") + "'");
                            selectSql = selectSql + " and sb.prodId in(select pb.prodId from purchaseMaster pm join purchaseSub pb on pm.srcId=pb.srcId where pm.accId=" + supplierAccId + ")";
                        }
                    }
                }
                if (this.cmbType.Text.Contains("Sales") || this.cmbType.Text.Contains("Return") || this.cmbType.Text.Contains("Purchase") || this.cmbType.Text.Contains("Supply"))
                {
                    // When Estimate is unchecked, only rows with account 1 are kept. When Stared
                    // is unchecked, vegChar is appended as it is.
                    filterSql = !this.chkEstimateAlso.Checked ? " and sm.account=1" : "";
                    filterSql = filterSql + (!this.chkStaredAlso.Checked ? this.vegChar : "");
                    if (!party.Equals("-Select One-"))
                    {
                        // The party name is passed as a parameter, not spliced into the text.
                        filterSql = filterSql + " and c.customer=@pCustomer";
                        this.cmdT.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = party;
                    }
                }
                if (!commodity.Equals("-Select One-"))
                {
                    // A chosen group filters on that one group. Without a group, every group of
                    // the chosen commodity is included.
                    if (!itemGroup.Equals("-Select One-"))
                    {
                        filterSql = filterSql + " and im.igId=(SELECT igId from itemsGroup where itemGroup=@pItemGroup)";
                        this.cmdT.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = itemGroup;
                    }
                    else if (itemGroup.Equals("-Select One-"))
                    {
                        filterSql = filterSql + " and im.igId IN(SELECT igId from itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity))";
                        this.cmdT.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = commodity;
                    }
                }
                // Order matters: the variable prefix, then the select, then the filters, then
                // GROUP BY. Filters appended after groupBySql would land after ORDER BY.
                this.cmdT.CommandText = declSql + selectSql + filterSql + groupBySql;
                this.adp.SelectCommand = this.cmdT;
                // cmdT is set only here and used by the adapter for this fill, and its parameters
                // are cleared straight after.
                this.adp.Fill(this.ds);
                this.cmdT.Parameters.Clear();
                // 195 is just under the bar's Maximum of 200.
                this.bgWorker.ReportProgress(195);
            }
            catch (Exception)
            {
            }
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This runs on the UI thread. Every value reported in this form stays between 25 and
            // 200, within the bar's Maximum.
            mainPgbar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Stops the progress timer, re-enables the search button and then calls btnSearch_Click
        /// with a new EventArgs. Any error is swallowed.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.timer1.Enabled = false;
                this.btnSearch.Enabled = true;
                this.btnSearch_Click(sender, new EventArgs());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the four checkbox states as "1" or "0" joined by ';'. Estimate and Group checked
        /// with the others unchecked gives "1;0;1;0" under estimateInItemwiseSearch.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                string flags = (this.chkEstimateAlso.Checked ? "1" : "0") + ";" + (this.chkStaredAlso.Checked ? "1" : "0") + ";" + (this.chkGroupReport.Checked ? "1" : "0") + ";" + (this.chkBillReport.Checked ? "1" : "0");
                // Only an existing row is updated. If none exists, no row changes and "OK.." is
                // still shown.
                this.cmdT.CommandText = "update registrytable set entryvalue='" + flags + "' where fentry='estimateInItemwiseSearch'";
                this.cmdT.ExecuteNonQuery();
                MessageBox.Show("OK..");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void cmbParty2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.cmbParty2.Text.Equals("-Select One-"))
            {
                // The message only warns. Nothing is changed, and the choice stands.
                MessageBox.Show("If Same Product is Supplied by Different Suppliers, then this Search  will become Irrelevent and Incorrect..", "Sale of Products Supplied by " + this.cmbParty2.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void g7_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Setting ThrowException to false stops the grid from raising the data error for
                // that cell.
                e.ThrowException = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Designer dispose pattern: the components container is released only on an explicit
        /// dispose, and the base form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
