/*
 * Searches laboratory entries by sample-date range and optional filters, lists matching entries in
 * g1, and shows the tests of a chosen entry in g2. The list can also be written to an Excel sheet
 * or a PDF report. LabSearches_Load creates two commands on DbModule.con: cmdR for stored
 * procedures and cmdT for text queries. It also fills the filter lists and, when Tag names a
 * patient, runs a search at once. btnSearch_Click binds a result to g1, appends a totals row and
 * calls g1_CellClick to load g2. The export handlers read g1 back by column position, so they
 * depend on the layout the search leaves there.
 */
namespace Welsaren
{
    using ExcelLibrary;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;
    using Font = System.Drawing.Font;
    using Image = System.Drawing.Image;

    /// <summary>
    /// The form is meant to sit inside MainForm. It reads that form's tree view, status strip and
    /// progress bar, and it shares the CModule.displayorder slots through the second field of Tag.
    /// </summary>
    public class LabSearches : Form
    {
        /// <summary>
        /// Row of g1 that generateQuery reads. The starting value of -1 points at no row.
        /// </summary>
        private int rowIndex = -1;
        private string fmtStr = "{0:0.00}";
        private IContainer components;
        private DataGridView g2;
        private DataGridView g1;
        private Button btnClose;
        private Button btnSearch;
        private Button btnExporttoExcel;
        private CheckBox chkIp;
        private CheckBox chkOp;
        private CheckBox chkExternal;
        private Label label5;
        private ComboBox cmbTakenBy;
        private Label label8;
        private Label label9;
        private ComboBox cmbDoctor;
        private TextBox txtPatient;
        private Label lblPatient;
        private TextBox txtPatientNo;
        private Label lblPatientNo;
        private Label label13;
        private DateTimePicker dtpToDate;
        private DateTimePicker dtpFromDate;
        private Label label2;
        private ComboBox cmbTest;
        private ComboBox cmbTempDoctor;
        private ToolTip toolTip1;
        private TextBox txtTestCode;
        private Label label1;
        private CheckBox chkPrinted;
        /// <summary>
        /// Stored-procedure command created in LabSearches_Load. The pending search, g1_CellClick
        /// and the load step all reuse it, and each use clears Parameters before adding its own.
        /// </summary>
        private SqlCommand cmdR;
        private Button btnPrintPdf;
        /// <summary>
        /// Trimmed patient number seen at the last leave of txtPatientNo. It lets the name lookup
        /// run only when the number has changed.
        /// </summary>
        private string oldPatientNo = "";
        /// <summary>
        /// Message that the Excel export shows when the save fails with a privilege error.
        /// </summary>
        private string driveHint = "";
        private Button btnHelp;
        private Label label3;
        private ComboBox cmbTestGroup;
        /// <summary>
        /// Text command on the shared connection, with a 900-second timeout set in Load. The main
        /// search and the PDF company query both use it.
        /// </summary>
        private SqlCommand cmdT;
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tabTop;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label4;
        /// <summary>
        /// InitializeComponent does not create this bar. LabSearches_Load assigns it from the main
        /// window's status strip, and search and load both show and hide it.
        /// </summary>
        private ToolStripProgressBar mainPgbar;

        public LabSearches()
        {
            this.InitializeComponent();
            // DoubleBuffered works together with the extended style added in CreateParams to cut
            // repaint flicker while the grids refill.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Same slot release as btnClose_Click_1 without restoring the tree view. Any error is
        /// ignored silently.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag is split on ';'. Index 1 holds the display slot number that was claimed when
                // the form opened.
                string[] strArray = this.Tag.ToString().Split(new char[] { ';' });
                for (int i = 0; (i < CModule.displayorder.Length) && (strArray.Length > 1); i++)
                {
                    if (CModule.displayorder[i] == int.Parse(strArray[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            // The form closes even when Tag is null or its slot field is not a number, because the
            // catch above discards those errors.
            this.Close();
        }

        /// <summary>
        /// Wired to the close button. When Tag contains "menu", the main window's tree view is
        /// shown again. The second Tag field, read as a number, frees the matching slot in
        /// CModule.displayorder by setting it to 0, and only the first match is cleared.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            try
            {
                // A null Tag throws at this point. The outer catch shows the message and skips the
                // slot release, but the form still closes afterwards.
                if (this.Tag.ToString().Contains("menu"))
                {
                    // The cast fails when the parent is not a MainForm. That error is shown, and
                    // the slot release below still runs.
                    try
                    {
                       ((MainForm)this.ParentForm).tvw.Visible = true;
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message.ToString());
                    }
                }
                string[] strArray = this.Tag.ToString().Split(new char[] { ';' });
                // The loop runs only when Tag has at least two fields. For example, a Tag of
                // "menu;4" clears the first displayorder entry equal to 4 and then stops.
                for (int i = 0; (i < CModule.displayorder.Length) && (strArray.Length > 1); i++)
                {
                    if (CModule.displayorder[i] == int.Parse(strArray[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message.ToString());
            }
            this.Close();
        }

        /// <summary>
        /// Writes Lab_Report.xls to the printingMedia folder and opens it. Rows 1 to 5 hold the
        /// company lines and the title, row 7 the headers, and data starts at row 8.
        /// </summary>
        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            // These locals shadow the rowIndex field, so generateQuery's row is not changed by the
            // export.
            int rowIndex = 0;
            int index = 0;
            int col = 0;
            int dataRows = 0;
            int columnCount = 0;
            string str = "";
            string companyName = "";
            string secondLine = "";
            string thirdLine = "";
            ExcelDocument document = new ExcelDocument();
            DataGridViewRow row;
            // font is used for rows 1 and 5, font2 for rows 2 to 4 and the totals row, and font3
            // for the header row.
            Font font = new Font("Verdana", 14f, FontStyle.Bold);
            Font font2 = new Font("Arial", 12f, FontStyle.Bold);
            Font font3 = new Font("Arial", 10f, FontStyle.Bold);
            try
            {
                // Each letterhead line is a separate companyTable lookup, keyed by its fentry
                // value.
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                thirdLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                // The file name is appended directly to this setting, so the setting must end with
                // a path separator for the file to land inside the folder.
                str = ConfigurationManager.AppSettings["printingMedia"];
                // RowCount - 1 leaves out the grid's new-row line. The totals row is kept.
                dataRows = this.g1.RowCount - 1;
                columnCount = this.g1.ColumnCount;
                // The sheet's user name comes from the first item of MainForm's status strip. A
                // parent of any other type throws, and the outer catch reports it.
                document.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                document.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Fixed widths for sheet columns 0 to 13, in the library's width units.
                document.ColumnWidth(0, 120);
                document.ColumnWidth(1, 150);
                document.ColumnWidth(2, 150);
                document.ColumnWidth(3, 120);
                document.ColumnWidth(4, 150);
                document.ColumnWidth(5, 180);
                document.ColumnWidth(6, 180);
                document.ColumnWidth(7, 180);
                document.ColumnWidth(8, 80);
                document.ColumnWidth(9, 80);
                document.ColumnWidth(10, 80);
                document.ColumnWidth(11, 80);
                document.ColumnWidth(12, 80);
                document.ColumnWidth(13, 60);
                // Styling runs across columnCount columns, one per grid column, so with 15 grid
                // columns it covers sheet columns 0 to 14.
                for (rowIndex = 1; rowIndex <= 5; rowIndex++)
                {
                    for (col = 0; col < columnCount; col++)
                    {
                        if (rowIndex == 1)
                        {
                            document[rowIndex, col].Font = font;
                        }
                        else if (rowIndex == 5)
                        {
                            document[rowIndex, col].Font = font;
                        }
                        else
                        {
                            document[rowIndex, col].Font = font2;
                        }
                        document[rowIndex, col].ForeColor = ExcelColor.DarkRed;
                        document[rowIndex, col].Alignment = Alignment.Centered;
                    }
                }
                // All letterhead text goes into sheet column 2. The centred styling above applies
                // per cell, not across a merged range.
                document[1, 2].Value = companyName;
                document[2, 2].Value = secondLine;
                document[3, 2].Value = thirdLine;
                // Row 4 is left blank as a spacer between the address lines and the title.
                document.WriteCell(4, 2, "");
                document[5, 2].Font = font2;
                // The title uses the pickers' display text, so it shows the dates in the
                // dd-MM-yyyy format that Load sets.
                document.WriteCell(5, 2, "Lab Report [" + this.dtpFromDate.Text + " - " + this.dtpToDate.Text + "]");
                // Grid columns 1 up to ColumnCount - 4 are written one place to the left, so the
                // serial-number column and the last three columns are not exported. With 15 grid
                // columns, columns 1 to 11 land in sheet columns 0 to 10.
                for (col = 1; col < (columnCount - 3); col++)
                {
                    document[7, col - 1].Font = font3;
                    document[7, col - 1].Value = this.g1.Columns[col].HeaderText;
                }
                // rowIndex now counts grid rows from 0, and index counts sheet rows from 8,
                // directly under the headers in row 7.
                rowIndex = 0;
                index = 8;
                while (rowIndex < dataRows)
                {
                    row = this.g1.Rows[rowIndex];
                    for (col = 1; col < (columnCount - 3); col++)
                    {
                        // Null cells are written as empty strings, so the blank slots of the
                        // totals row stay empty.
                        document[index, col - 1].Value = (row.Cells[col].Value != null) ? row.Cells[col].Value.ToString() : "";
                    }
                    rowIndex++;
                    index++;
                }
                // After the data loop, index is one past the last written row. Sheet columns 6 to
                // 9 are right-aligned over all those rows.
                for (rowIndex = 0; rowIndex < index; rowIndex++)
                {
                    for (col = 6; col <= 9; col++)
                    {
                        document[rowIndex, col].Alignment = Alignment.Right;
                    }
                }
                // rowIndex now equals index, so rowIndex - 1 is the last written row. That is
                // normally the totals row, which is set bold and dark red.
                for (col = 0; col <= columnCount; col++)
                {
                    document[rowIndex - 1, col].Font = font2;
                    document[rowIndex - 1, col].ForeColor = ExcelColor.DarkRed;
                }
                try
                {
                    // FileMode.Create replaces any earlier Lab_Report.xls in the same folder.
                    FileStream stream = new FileStream(str + @"Lab_Report.xls", FileMode.Create);
                    document.Save(stream);
                    stream.Close();
                    Process process = new Process();
                    // A ProcessStartInfo built from a file path opens the file with the program
                    // Windows associates with .xls.
                    process.StartInfo = new ProcessStartInfo(str + @"Lab_Report.xls");
                    process.Start();
                }
                catch (Exception exception)
                {
                    this.driveHint = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An error whose text mentions privilege gets the drive hint. Any other error
                    // shows its message with the folder path.
                    MessageBox.Show(exception.ToString().Contains("privilege") ? this.driveHint : (exception.Message.ToString() + " " + str + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception2)
            {
                // The outer message is built from the exception's Message and Source, and the text
                // labelled "Line" is the Source.
                str = "Error: ";
                str = str + exception2.Message;
                str = str + " Line: ";
                str = str + exception2.Source;
                MessageBox.Show(str, "Error");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Static help text listing the search inputs. Nothing on the form reads it back.
            string text = "I. How to get Fee and Test Details based on Patient No:\n\n1. Type Patient No\n2. Then Click Search\n\nII. How to get Fee and Test Details based on Patient :\n\n1. Type Patient \n2. Then Click Search\n\nIII. How to get Fee and Test Details based on Test Code :\n\n1. Type Test Code \n2. Then Click Search\n\nIV. How to get Fee and Test Details based on Test Name :\n\n1. Type Test Name \n2. Then Click Search\n\nV. How to get Fee and Test Details based on Doctor :\n\n1. Type Doctor \n2. Then Click Search\n\nVI. How to get Fee and Test Details based on Date:\n\n1. Select To Date and From Date\n2. Then Click Search\n\n";
            MessageBox.Show(text, "[Help?]");
        }

        /// <summary>
        /// Writes LaboratoryReport.pdf to the printingMedia folder and opens it with the default
        /// viewer. The printed columns read grid columns 2, 3, 5, 8 and 10, which match the main
        /// search layout.
        /// </summary>
        private void btnPrintPdf_Click(object sender, EventArgs e)
        {
            int i = 0;
            int col = 0;
            int serialNo = 0;
            float feeTotal = 0f;
            float paidTotal = 0f;
            string destID = "";
            string companyName = "";
            string str2 = "";
            string str3 = "";
            // Column count of the data table: S#, Reference No, Name of Patient, Doctor, Fee and
            // Paid.
            int columnCount = 6;
            DataGridViewRow row;
            // The title date is CModule.systemDate, not the searched date range.
            string title = str3 + " Laboratory Report as on " + CModule.systemDate.ToLongDateString();
            // Defaults used when registryTable has no reportContentBold or reportContentSize row.
            string bold = "0";
            int contentSize = 0;
            // A4 page with 50-point left, right and top margins and a 35-point bottom margin.
            Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            // Style value 1 is bold. The sizes are 20 for the company name, 15 for the title, 10
            // for the second line and spacers, and 12 for the totals row.
            iTextSharp.text.Font font = FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
            iTextSharp.text.Font font2 = FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
            iTextSharp.text.Font font3 = FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
            iTextSharp.text.Font font4 = FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            try
            {
                // The UNION with select * needs registryTable to return exactly two columns, in
                // the same order as fentry and entryvalue, or the query fails.
                string cmdText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                // cmdT is shared with the search, so its parameters are cleared before this query,
                // which takes none.
                this.cmdT.CommandText = cmdText;
                this.cmdT.Parameters.Clear();
                // The reader is closed before any later query. An open reader on a SqlConnection
                // blocks other commands on it unless multiple active result sets are enabled.
                SqlDataReader reader = this.cmdT.ExecuteReader();
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName"))
                    {
                        companyName = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("secondLine"))
                    {
                        str2 = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("thirdLine"))
                    {
                        reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("reportContentBold"))
                    {
                        bold = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("reportContentSize"))
                    {
                        // reportContentSize must parse as an integer. When the entry is absent,
                        // the content font size stays 0.
                        contentSize = int.Parse(reader[1].ToString());
                    }
                    else if (reader[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        reader[1].ToString();
                    }
                }
                reader.Close();
                // The output folder comes from the application config, the same setting the Excel
                // export uses.
                destID = ConfigurationManager.AppSettings["printingMedia"];
                // A reportContentBold value of "1" gives bold content; any other value gives
                // regular.
                iTextSharp.text.Font font5 = FontFactory.GetFont(DbModule.pdfFontName, (float)contentSize, bold.Equals("1") ? 1 : 0);
                try
                {
                    // FileMode.Create overwrites the previous report. If the old file is still
                    // open, the failure is reported here and nothing is printed.
                    PdfWriter instance = PdfWriter.GetInstance(document, new FileStream(destID + @"LaboratoryReport.pdf", FileMode.Create));
                    // The page-event handler is attached before Open, so it is in place from the
                    // first page.
                    instance.PageEvent = new TwoColumnHeaderFooter();
                    document.Open();
                }
                catch (Exception exception)
                {
                    str2 = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exception.ToString().Contains("privilege") ? str2 : (exception.Message.ToString() + " " + destID + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Letterhead table of five columns. Each text line spans all five, so each line
                // takes a full row.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100f;
                PdfPCell cell = new PdfPCell();
                // The logo is added only when showCustomerLogo is "1". Its file must exist under
                // Images in the startup folder.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    // A missing logo file throws here, and the outer catch shows its message.
                    string filename = Application.StartupPath + @"\Images\LOGO100x60.jpg";
                    Image image = Image.FromFile(filename);
                    iTextSharp.text.Image image2 = iTextSharp.text.Image.GetInstance(image, ImageFormat.Jpeg);
                    // The logo is scaled to 100 by 61 points. A Border value of 15 draws all four
                    // sides of the image frame.
                    image2.ScaleAbsolute(100f, 61f);
                    image2.Border = 15;
                    image2.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    image2.BorderWidth = 1f;
                    cell = new PdfPCell(image2);
                    cell.Rowspan = 5;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(companyName, font));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                // HorizontalAlignment 1 centres the text, and 2, used for amounts below, aligns it
                // right.
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(str2, font3));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                // A cell holding only a line break works as a blank spacer row between the
                // letterhead and the title.
                cell = new PdfPCell(new Phrase("\n", font3));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(title, font2));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("\n", font3));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                table.AddCell(cell);
                // Data table under the letterhead. The six relative widths below apply to its
                // columns.
                PdfPTable table2 = new PdfPTable(columnCount);
                table2.WidthPercentage = 100f;
                // Relative widths sum to 15.75, so S# gets about 4.8% of the width and each name
                // column about 25%.
                table2.SetWidths(new float[] { 0.75f, 3f, 4f, 4f, 2f, 2f });
                table2.SpacingBefore = 4f;
                string[] strArray = new string[] { "S#", "Reference No", "Name of Patient", "Doctor", "Fee", "Paid" };
                for (col = 0; col < columnCount; col++)
                {
                    cell = new PdfPCell(new Phrase(strArray[col]));
                    // Header cells get a light grey background, with 0xcc for each colour channel.
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(0xcc, 0xcc, 0xcc);
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                }
                serialNo = 1;
                // One header row, repeated at the top of every page.
                table2.HeaderRows = 1;
                // RowCount - 1 leaves out the grid's new-row line.
                for (i = 0; i < (this.g1.RowCount - 1); i++)
                {
                    row = this.g1.Rows[i];
                    // The loop stops at the first row whose column 1 is empty. The totals row
                    // added by the search has nothing there, so it is never printed as data. The
                    // totals below are recomputed from columns 8 and 10 instead.
                    if (row.Cells[1].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    // serialNo counts printed rows on its own and does not read g1 column 0, so
                    // the PDF numbering restarts at 1.
                    cell = new PdfPCell(new Phrase(serialNo.ToString(), font5));
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                    // Reference No is filled from the Bill No column, and Name of Patient from the
                    // combined patientNo,Patient column.
                    cell = new PdfPCell(new Phrase(row.Cells[2].Value.ToString(), font5));
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), font5));
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), font5));
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[8].Value.ToString(), font5));
                    cell.HorizontalAlignment = 2;
                    table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[10].Value.ToString(), font5));
                    cell.HorizontalAlignment = 2;
                    table2.AddCell(cell);
                    // Empty amounts are skipped, since float.Parse rejects an empty string.
                    if (!row.Cells[8].Value.ToString().Equals(""))
                    {
                        // float.Parse follows the current culture. A value it cannot read throws,
                        // and the outer catch shows that error.
                        feeTotal += float.Parse(row.Cells[8].Value.ToString());
                    }
                    if (!row.Cells[10].Value.ToString().Equals(""))
                    {
                        paidTotal += float.Parse(row.Cells[10].Value.ToString());
                    }
                    serialNo++;
                }
                // TOTAL spans the first four columns, so the two sums line up under Fee and Paid.
                cell = new PdfPCell(new Phrase("TOTAL", font4));
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1;
                table2.AddCell(cell);
                // The sums are formatted with fmtStr, so 1234.5 prints as "1234.50".
                cell = new PdfPCell(new Phrase(string.Format(this.fmtStr, feeTotal), font4));
                cell.Colspan = 1;
                cell.HorizontalAlignment = 2;
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(string.Format(this.fmtStr, paidTotal), font4));
                cell.Colspan = 1;
                cell.HorizontalAlignment = 2;
                table2.AddCell(cell);
                // The letterhead table is added before the data table. Close writes the finished
                // file before the viewer opens it.
                document.Add(table);
                document.Add(table2);
                document.Close();
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo(destID + @"LaboratoryReport.pdf");
                process.Start();
            }
            catch (Exception exception2)
            {
                // Errors are sorted by their text: a file held open by another process, a drive
                // without write access, or anything else.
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
                    // Errors of any other kind show only their message.
                    MessageBox.Show(exception2.Message.ToString());
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Progress stages on the borrowed bar are 25, 125 and 195 out of 200.
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            // Stays empty in pending mode, where the stored procedure replaces the text query.
            string queryString = "";
            // Holds whichever doctor list's text applies, internal or external, depending on the
            // External box.
            string doctor = "";
            // Two decimal places when fmtStr is the two-digit format, three otherwise. The same
            // choice is sent as @pDc to the stored procedures.
            string decimals = this.fmtStr == "{0:0.00}" ? "2" : "3";
            int rowIndex = 0;
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            // Running sums of the amount columns, formatted into the totals row after the loop.
            float feeTotal = 0f;
            float discountTotal = 0f;
            float paidTotal = 0f;
            float insuranceTotal = 0f;
            // Built from the picker's Value, not its display text, so the picker's custom format
            // does not affect it. Month and day are not zero-padded.
            string fromDate = string.Concat(new object[] { this.dtpFromDate.Value.Year, "-", this.dtpFromDate.Value.Month, "-", this.dtpFromDate.Value.Day });
            string toDate = string.Concat(new object[] { this.dtpToDate.Value.Year, "-", this.dtpToDate.Value.Month, "-", this.dtpToDate.Value.Day });
            // Heights are reset on every search because a test-name search enlarges g1 and hides
            // g2.
            this.g1.Height = 235;
            this.g2.Height = 175;
            this.g2.Visible = true;
            try
            {
                // Pending mode runs a stored procedure that takes only the dates and the decimal
                // count. Patient, doctor, test, group, staff and type filters are ignored, and no
                // totals row is added.
                if (this.chkPrinted.Checked)
                {
                    this.cmdR.CommandText = "get_pending_labReport";
                    this.cmdR.Parameters.Clear();
                    // The dates are passed as the pickers' long date text, not as DateTime values.
                    this.cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = this.dtpFromDate.Value.ToLongDateString();
                    this.cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = this.dtpToDate.Value.ToLongDateString();
                    this.cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = this.fmtStr == "{0:0.00}" ? 2 : 3;
                    adapter.SelectCommand = this.cmdR;
                    adapter.Fill(dataSet);
                    // Binding replaces g1's earlier rows. The numbering loop below writes serial
                    // numbers into column 0, skipping the new-row line.
                    this.g1.DataSource = dataSet.Tables[0];
                    this.mainPgbar.Value = 125;
                    for (rowIndex = 0; rowIndex < (this.g1.RowCount - 1); rowIndex++)
                    {
                        this.g1.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
                    }
                }
                else
                {
                    // Parameters are cleared so that values from an earlier search or the PDF
                    // query are not carried into this command.
                    this.cmdT.Parameters.Clear();
                    // Demand rows are joined only with typeId 3. The LEFT JOINs keep lab entries
                    // that have no demand, payment, doctor or group, and their amounts come back
                    // as NULL. The decimal scale is decimals. BETWEEN includes both end dates.
                    queryString = "SELECT 0 'S#',Lm.patientId,Lm.entryNo 'Bill No',p.patientNo + ',' + p.Patient 'Patient',tg.testGroup 'Test Group',e.Employee 'Doctor',CONVERT(varchar,sampleDate,3)+': '+CONVERT(varchar,sampleTime,3) 'Sample Date:Time',CONVERT(varchar,Lm.resultDate,3)+ ': '+CONVERT(varchar,Lm.resultTime,3) 'Result Date:Time',CAST(dr.Amount AS DECIMAL(9," + decimals + ")) 'Fee',CAST(dr.Discount AS DECIMAL(9," + decimals + ")) 'Discount',CAST(cr.amount AS DECIMAL(9," + decimals + ")) 'Paid',CAST(dr.cAmount AS DECIMAL(9," + decimals + ")) 'Insurance',Lm.patientType 'Type',Lm.remarks 'Remarks',usar 'Taken By' FROM labMaster Lm INNER JOIN patients p ON Lm.patientId=p.patientId LEFT JOIN employees e ON Lm.doctorId=e.employeeId LEFT JOIN labtestgroupmaster tg ON Lm.tgId=tg.tgId LEFT JOIN demandRegister dr ON Lm.labId=dr.refId and dr.typeId=3 LEFT JOIN collectionRegister cr ON dr.drId=cr.drId LEFT JOIN users u ON Lm.LmyUserId=u.userId WHERE lM.sampleDate BETWEEN '" + fromDate + "' AND '" + toDate + "'";
                    // A test group wins over a test name. When a group is chosen, the test
                    // selection is ignored.
                    if (!this.cmbTestGroup.Text.Equals("-Select One-"))
                    {
                        // The group name is sent as a parameter, not placed in the SQL text.
                        queryString = queryString + " and tg.testGroup=@pTestGroup";
                        this.cmdT.Parameters.AddWithValue("@pTestGroup", this.cmbTestGroup.Text);
                    }
                    else if (!this.cmbTest.Text.Equals("-Select One-"))
                    {
                        // Choosing a test replaces the whole query with a per-test layout: code,
                        // name, result, unit, and the IP or OP fee by patient type. Column
                        // positions used further down differ from the main layout. The test-list
                        // grid is hidden, and the entry grid takes its height plus 10.
                        queryString = "SELECT 0 'S#',Lm.patientId,Lm.entryNo 'Bill No',p.patientNo + ',' + p.Patient 'Patient',e.Employee 'Doctor',testCode 'Code',testName 'Test Name',Result,normalvalue 'Normal Value',Unit,CASE WHEN Lm.patientType='I' THEN CAST(ipFee AS DECIMAL(9," + decimals + ")) ELSE  CAST(opFee AS DECIMAL(9," + decimals + ")) END AS Fee,CONVERT(varchar,sampleDate,103)+'; '+CONVERT(varchar,sampleTime,103) 'Sample Date:Time',CONVERT(varchar,Lm.resultDate,103)+ '; '+CONVERT(varchar,Lm.resultTime,103) 'Result Date:Time',Lm.patientType 'Patient Type',Lm.remarks 'Remarks',usar 'Taken by' FROM labMaster Lm JOIN labSub ls ON Lm.labId=ls.labId JOIN labTests lt ON ls.labTestId=lt.labTestId JOIN labUnits lu ON lt.unitId=lu.unitId JOIN patients p ON Lm.patientId=p.patientId LEFT JOIN employees e ON Lm.doctorId=e.employeeId LEFT JOIN users u ON Lm.LmyUserId=u.userId WHERE Lm.sampleDate BETWEEN '" + fromDate + "' AND '" + toDate + "' AND lT.testName=@pTestName";
                        this.cmdT.Parameters.AddWithValue("@pTestName", this.cmbTest.Text);
                        // With the heights just reset, g1 becomes 235 + 175 + 10 = 420 while g2 is
                        // hidden.
                        this.g1.Height = (this.g1.Height + this.g2.Height) + 10;
                        this.g2.Visible = false;
                    }
                    // A patient number overrides the doctor, staff and patient-type filters. With
                    // it, only the date range and the group or test filter still apply.
                    if (!this.txtPatientNo.Text.Equals(""))
                    {
                        queryString = queryString + " and p.patientNo=@pPatientNo";
                        // The emptiness test looks at the untrimmed text, while the parameter
                        // value is trimmed.
                        this.cmdT.Parameters.AddWithValue("@pPatientNo", this.txtPatientNo.Text.Trim());
                    }
                    else
                    {
                        // With External checked, the external doctor list supplies the name;
                        // otherwise the internal one does.
                        doctor = this.chkExternal.Checked ? this.cmbTempDoctor.Text : this.cmbDoctor.Text;
                        if (!doctor.Equals("-Select One-"))
                        {
                            // The doctor filter compares against the employee name from the LEFT
                            // JOIN, so entries with no doctor drop out once a doctor is chosen.
                            queryString = queryString + " AND e.employee=@pDoctor";
                            this.cmdT.Parameters.AddWithValue("@pDoctor", doctor);
                        }
                        if (!this.cmbTakenBy.Text.Equals("-Select One-"))
                        {
                            // usar comes from the users join on the entry's user id, so this
                            // filters by the staff member who took the sample.
                            queryString = queryString + " AND usar=@pTakenBy";
                            this.cmdT.Parameters.AddWithValue("@pTakenBy", this.cmbTakenBy.Text);
                        }
                        // External wins over IP and OP. IP and OP together mean every type except
                        // E. None checked means no type filter.
                        if (this.chkOp.Checked || (this.chkIp.Checked || this.chkExternal.Checked))
                        {
                            if (this.chkExternal.Checked)
                            {
                                queryString = queryString + " AND Lm.patientType='E'";
                            }
                            else if (this.chkIp.Checked && this.chkOp.Checked)
                            {
                                queryString = queryString + " AND Lm.patientType<>'E'";
                            }
                            else if (this.chkOp.Checked)
                            {
                                queryString = queryString + " AND Lm.patientType='O'";
                            }
                            else if (this.chkIp.Checked)
                            {
                                queryString = queryString + " AND Lm.patientType='I'";
                            }
                        }
                    }
                    // Newest sample date first, and within one date the highest labId first.
                    this.cmdT.CommandText = queryString + " ORDER BY sampleDate desc,Lm.labId desc";
                    adapter.SelectCommand = this.cmdT;
                    // Fill places the whole result in dataSet.Tables[0], which both the totals
                    // loop and the binding read.
                    adapter.Fill(dataSet);
                    this.mainPgbar.Value = 195;
                    for (rowIndex = 0; rowIndex < (this.g1.RowCount - 1); rowIndex++)
                    {
                        this.g1.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
                    }
                    // The sums are read from the DataTable, not the grid, so the cell formatting
                    // in g1 does not affect them.
                    for (rowIndex = 0; rowIndex < dataSet.Tables[0].Rows.Count; rowIndex++)
                    {
                        // Every result read here carries Fee. Discount, Paid and Insurance are
                        // summed only when the result has those columns.
                        DataRow row = dataSet.Tables[0].Rows[rowIndex];
                        if (row["Fee"] != DBNull.Value)
                        {
                            // Null amounts from the LEFT JOINs are skipped rather than counted as
                            // zero. ToString and float.Parse both use the current culture, so the
                            // decimal separator round-trips.
                            feeTotal += float.Parse(row["Fee"].ToString());
                        }
                        if (row.Table.Columns.Contains("Discount") && (row["Discount"] != DBNull.Value))
                        {
                            discountTotal += float.Parse(row["Discount"].ToString());
                        }
                        if (row.Table.Columns.Contains("Paid") && (row["Paid"] != DBNull.Value))
                        {
                            paidTotal += float.Parse(row["Paid"].ToString());
                        }
                        if (row.Table.Columns.Contains("Insurance") && (row["Insurance"] != DBNull.Value))
                        {
                            insuranceTotal += float.Parse(row["Insurance"].ToString());
                        }
                    }
                    // The totals row is a plain array sized to the result's column count. Slots 2
                    // and 8 to 11 assume the main query layout: Bill No, then Fee, Discount, Paid
                    // and Insurance. Unset slots go in as nulls and come out as empty cells, which
                    // is how the PDF loop finds where the data rows end.
                    string[] values = new string[dataSet.Tables[0].Columns.Count];
                    values[2] = "T O T A L";
                    values[8] = string.Format(this.fmtStr, feeTotal);
                    values[9] = string.Format(this.fmtStr, discountTotal);
                    values[10] = string.Format(this.fmtStr, paidTotal);
                    values[11] = string.Format(this.fmtStr, insuranceTotal);
                    // The cast passes the strings as the params array, so each element fills one
                    // column instead of the whole array filling one.
                    dataSet.Tables[0].Rows.Add((object[])values);
                    // The table is bound only after the totals row is added, so that row shows as
                    // the last data row in g1.
                    this.g1.DataSource = dataSet.Tables[0];
                    // After the summing loop, rowIndex equals the number of data rows, which is
                    // the index of the totals row just added. For 12 data rows it is row 12.
                    this.g1.Rows[rowIndex].MinimumHeight = 30;
                    this.g1.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Red;
                    this.g1.Rows[rowIndex].DefaultCellStyle.Font = new Font("Arial", 9f, FontStyle.Bold);
                    // RowCount - 2 leaves out both the grid's empty new-row line and the totals
                    // row, so the totals row gets no serial number.
                    for (rowIndex = 0; rowIndex < (this.g1.RowCount - 2); rowIndex++)
                    {
                        this.g1.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
                    }
                    // Column 1, the patientId, is hidden. The other widths assume the main layout
                    // of at least 14 columns.
                    this.g1.Columns[0].Width = 40;
                    this.g1.Columns[1].Visible = false;
                    this.g1.Columns[2].Width = 70;
                    this.g1.Columns[3].Width = 200;
                    // The patient column header takes the caption loaded from the database into
                    // lblPatient.
                    this.g1.Columns[3].HeaderText = this.lblPatient.Text;
                    this.g1.Columns[4].Width = 150;
                    this.g1.Columns[7].Width = 90;
                    this.g1.Columns[8].Width = 90;
                    this.g1.Columns[9].Width = 90;
                    this.g1.Columns[10].Width = 90;
                    this.g1.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.g1.Columns[11].Width = 100;
                    this.g1.Columns[12].Width = 300;
                    this.g1.Columns[13].Width = 100;
                    this.g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    this.g1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // rowIndex is reused here as a column index. Columns 7 and 10 were centred
                    // just above, and this loop right-aligns them, so only this later setting
                    // holds.
                    for (rowIndex = 7; rowIndex < 11; rowIndex++)
                    {
                        this.g1.Columns[rowIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    // With a patient number, rows are sorted on column 5 descending, and the last
                    // data row is loaded into the test grid. RowCount - 2 skips the new-row line,
                    // and the totals row is stepped over when it sorts last.
                    // Otherwise the first row is loaded.
                    if (!this.txtPatientNo.Text.Equals(""))
                    {
                        this.g1.Sort(this.g1.Columns[5], ListSortDirection.Descending);
                        rowIndex = this.g1.RowCount - 2;
                        if ((rowIndex > 0) && "T O T A L".Equals(Convert.ToString(this.g1.Rows[rowIndex].Cells[2].Value)))
                        {
                            rowIndex--;
                        }
                        // The click handler is called directly with a synthetic event at column 0,
                        // which loads that entry's tests into g2.
                        this.g1_CellClick(sender, new DataGridViewCellEventArgs(0, rowIndex));
                    }
                    else
                    {
                        this.g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                    }
                }
            }
            catch (Exception exception)
            {
                // Any error is shown as a message, and the progress bar is hidden afterwards on
                // both paths.
                MessageBox.Show(exception.Message.ToString());
            }
            this.mainPgbar.Visible = false;
        }

        /// <summary>
        /// Builds the test query for the row at the rowIndex field. Returns an empty string if
        /// anything throws, including while rowIndex is still -1.
        /// </summary>
        private string generateQuery()
        {
            string query = "";
            DataGridViewRow row;
            string decimals = "";
            try
            {
                this.g2.RowCount = 1;
                row = this.g1.Rows[this.rowIndex];
                // The same two-or-three decimal choice that the search and g1_CellClick make.
                decimals = this.fmtStr == "{0:0.00}" ? "2" : "3";
                // DECIMAL(9,2) holds values up to 9999999.99, and DECIMAL(9,3) holds values up to
                // 999999.999.
                query = "SELECT lT.testCode 'Code',lT.testName 'Test Name',lT.normalValue 'Normal Value',lS.result,CAST(lS.amount AS DECIMAL(9," + decimals + ")) 'amount' FROM labMaster Lm INNER JOIN labSub lS ON Lm.labId=lS.labId INNER JOIN labTests lT ON lS.labTestId=lT.labTestId WHERE entryNo=" + row.Cells[1].Value.ToString();
            }
            catch (Exception)
            {
            }
            return query;
        }

        /// <summary>
        /// Keeps External exclusive with OP and IP. Each click first restores the internal doctor
        /// list, so unchecking External re-enables it and disables the external list.
        /// </summary>
        private void chkOp_Click(object sender, EventArgs e)
        {
            // Every click first puts the doctor lists back to the internal-only state, and the
            // branches below adjust from there.
            this.cmbTempDoctor.Enabled = false;
            this.cmbDoctor.Enabled = true;
            // Clicking External on while OP is checked clears OP and IP and switches to the
            // external doctor list. Clicking IP on while External is checked clears External.
            if (sender == this.chkExternal)
            {
                if (this.chkExternal.Checked)
                {
                    this.chkOp.Checked = false;
                    this.chkIp.Checked = false;
                    this.cmbTempDoctor.Enabled = true;
                    this.cmbDoctor.Enabled = false;
                }
            }
            else if (((sender == this.chkOp) || (sender == this.chkIp)) && (this.chkOp.Checked || this.chkIp.Checked))
            {
                this.chkExternal.Checked = false;
            }
        }

        /// <summary>
        /// Adds an extended style bit when the window handle is created, alongside DoubleBuffered.
        /// It takes effect only for a newly created window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }

        private void cmbTests_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When "-Select One-" is chosen, the code box keeps its earlier text. A failed lookup
            // also leaves it unchanged, because the catch is empty.
            if (!this.cmbTest.Text.Equals("-Select One-"))
            {
                try
                {
                    // Single quotes in the test name are doubled for the SQL string literal.
                    this.txtTestCode.Text = DbModule.getSingleFieldT("labtests", "testCode", "testName='" + this.cmbTest.Text.Replace("'", "''") + "'");
                }
                catch (Exception)
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tool tip, so it is disposed with the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the tests of the clicked entry into g2. The header (-1) and the last row, the
        /// grid's new-row line, are ignored.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = 0;
            SqlDataAdapter selectCommand = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            try
            {
                // Row -1 is the header row. RowCount - 1 is the grid's new-row line, which has no
                // entry behind it.
                if ((e.RowIndex >= 0) && (e.RowIndex < (this.g1.RowCount - 1)))
                {
                    this.cmdR.CommandText = "get_labTest_on_entryNo";
                    this.cmdR.Parameters.Clear();
                    // Column 2 holds the Bill No, which the procedure takes as the entry number.
                    this.cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.g1.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // The decimal count follows fmtStr, as in the search.
                    this.cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = this.fmtStr == "{0:0.00}" ? 2 : 3;
                    selectCommand.SelectCommand = this.cmdR;
                    selectCommand.Fill(dataSet);
                    // Binding replaces the tests of the previously shown entry.
                    this.g2.DataSource = dataSet.Tables[0];
                    // Serial numbers skip the new-row line at the end.
                    for (rowIndex = 0; rowIndex < (this.g2.RowCount - 1); rowIndex++)
                    {
                        this.g2.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
                    }
                    this.g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // These settings assume the procedure returns at least seven columns. Any
                    // failure here is discarded, and the binding above stays in place.
                    this.g2.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.g2.Columns[0].Width = 45;
                    this.g2.Columns[1].Width = 70;
                    this.g2.Columns[2].Width = 200;
                    this.g2.Columns[3].Width = 150;
                    this.g2.Columns[4].Width = 150;
                    this.g2.Columns[5].Width = 100;
                    // Column 5 ends at 300, the later of its two widths.
                    this.g2.Columns[5].Width = 300;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the layout. tabMain stacks the filter panel tabTop, g1, g2 and the button row at
        /// 20, 45, 28 and 7 percent of the height. g1 and g2 are WidthGridView instances and the
        /// date pickers are DateTextPicker instances, held in fields of the base types. Event
        /// handlers for the buttons, the grid click, test selection, the three type boxes, and the
        /// patient number's key press and leave are attached here. The Close button is wired to
        /// btnClose_Click_1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.g2 = new WidthGridView();
            this.g1 = new WidthGridView();
            this.btnHelp = new Button();
            this.btnPrintPdf = new Button();
            this.btnClose = new Button();
            this.btnSearch = new Button();
            this.btnExporttoExcel = new Button();
            this.cmbTestGroup = new ComboBox();
            this.label3 = new Label();
            this.txtTestCode = new TextBox();
            this.label1 = new Label();
            this.cmbTempDoctor = new ComboBox();
            this.label2 = new Label();
            this.cmbTest = new ComboBox();
            this.chkPrinted = new CheckBox();
            this.chkIp = new CheckBox();
            this.chkOp = new CheckBox();
            this.chkExternal = new CheckBox();
            this.label5 = new Label();
            this.cmbTakenBy = new ComboBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.cmbDoctor = new ComboBox();
            this.txtPatient = new TextBox();
            this.lblPatient = new Label();
            this.txtPatientNo = new TextBox();
            this.lblPatientNo = new Label();
            this.label13 = new Label();
            this.dtpToDate = new DateTextPicker();
            this.dtpFromDate = new DateTextPicker();
            this.toolTip1 = new ToolTip(this.components);
            this.tabMain = new TableLayoutPanel();
            this.tabTop = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label4 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            ((ISupportInitialize)this.g2).BeginInit();
            ((ISupportInitialize)this.g1).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabTop.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            base.SuspendLayout();
            this.g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.g2.DefaultCellStyle = style;
            this.g2.Dock = DockStyle.Fill;
            this.g2.Location = new Point(3, 398);
            this.g2.Margin = new Padding(1);
            this.g2.Name = "g2";
            this.g2.Size = new Size(863, 166);
            this.g2.TabIndex = 166;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.g1.DefaultCellStyle = style2;
            this.g1.Dock = DockStyle.Fill;
            this.g1.Location = new Point(3, 125);
            this.g1.Margin = new Padding(1);
            this.g1.Name = "g1";
            this.g1.Size = new Size(863, 269);
            this.g1.TabIndex = 207;
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            this.btnHelp.Dock = DockStyle.Fill;
            this.btnHelp.Location = new Point(516, 3);
            this.btnHelp.Margin = new Padding(1);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(167, 32);
            this.btnHelp.TabIndex = 212;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnPrintPdf.Dock = DockStyle.Fill;
            this.btnPrintPdf.Location = new Point(345, 3);
            this.btnPrintPdf.Margin = new Padding(1);
            this.btnPrintPdf.Name = "btnPrintPdf";
            this.btnPrintPdf.Size = new Size(167, 32);
            this.btnPrintPdf.TabIndex = 211;
            this.btnPrintPdf.Text = "Print [Report]";
            this.btnPrintPdf.UseVisualStyleBackColor = true;
            this.btnPrintPdf.Click += new EventHandler(this.btnPrintPdf_Click);
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.btnClose.Location = new Point(687, 3);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(169, 32);
            this.btnClose.TabIndex = 210;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click_1);
            this.btnSearch.Dock = DockStyle.Fill;
            this.btnSearch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSearch.Location = new Point(3, 3);
            this.btnSearch.Margin = new Padding(1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(167, 32);
            this.btnSearch.TabIndex = 209;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnExporttoExcel.Dock = DockStyle.Fill;
            this.btnExporttoExcel.Location = new Point(174, 3);
            this.btnExporttoExcel.Margin = new Padding(1);
            this.btnExporttoExcel.Name = "btnExporttoExcel";
            this.btnExporttoExcel.Size = new Size(167, 32);
            this.btnExporttoExcel.TabIndex = 208;
            this.btnExporttoExcel.Text = "To Excel";
            this.btnExporttoExcel.UseVisualStyleBackColor = true;
            this.btnExporttoExcel.Click += new EventHandler(this.btnExporttoExcel_Click);
            this.cmbTestGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tabTop.SetColumnSpan(this.cmbTestGroup, 2);
            this.cmbTestGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTestGroup.FormattingEnabled = true;
            this.cmbTestGroup.Location = new Point(281, 81);
            this.cmbTestGroup.Name = "cmbTestGroup";
            this.cmbTestGroup.Size = new Size(281, 24);
            this.cmbTestGroup.TabIndex = 219;
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(281, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(137, 16);
            this.label3.TabIndex = 218;
            this.label3.Text = "Test Group Name";
            this.label3.TextAlign = ContentAlignment.BottomCenter;
            this.txtTestCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTestCode.CharacterCasing = CharacterCasing.Upper;
            this.txtTestCode.Location = new Point(4, 81);
            this.txtTestCode.Name = "txtTestCode";
            this.txtTestCode.ReadOnly = true;
            this.txtTestCode.Size = new Size(97, 22);
            this.txtTestCode.TabIndex = 216;
            this.txtTestCode.TextAlign = HorizontalAlignment.Center;
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(4, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(97, 16);
            this.label1.TabIndex = 217;
            this.label1.Text = "Test Code";
            this.label1.TextAlign = ContentAlignment.BottomCenter;
            this.cmbTempDoctor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTempDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTempDoctor.FormattingEnabled = true;
            this.cmbTempDoctor.Location = new Point(713, 81);
            this.cmbTempDoctor.Name = "cmbTempDoctor";
            this.cmbTempDoctor.Size = new Size(142, 24);
            this.cmbTempDoctor.TabIndex = 215;
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(108, 61);
            this.label2.Name = "label2";
            this.label2.Size = new Size(166, 16);
            this.label2.TabIndex = 214;
            this.label2.Text = "Test Name";
            this.label2.TextAlign = ContentAlignment.BottomCenter;
            this.cmbTest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTest.FormattingEnabled = true;
            this.cmbTest.Location = new Point(108, 81);
            this.cmbTest.Name = "cmbTest";
            this.cmbTest.Size = new Size(166, 24);
            this.cmbTest.TabIndex = 213;
            this.cmbTest.SelectedIndexChanged += new EventHandler(this.cmbTests_SelectedIndexChanged);
            this.chkPrinted.AutoSize = true;
            this.chkPrinted.Dock = DockStyle.Fill;
            this.chkPrinted.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkPrinted.ForeColor = Color.Maroon;
            this.chkPrinted.Location = new Point(148, 4);
            this.chkPrinted.Name = "chkPrinted";
            this.chkPrinted.Size = new Size(140, 24);
            this.chkPrinted.TabIndex = 218;
            this.chkPrinted.Text = "Pending";
            this.chkPrinted.UseVisualStyleBackColor = true;
            this.chkIp.AutoSize = true;
            this.chkIp.Dock = DockStyle.Fill;
            this.chkIp.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkIp.Location = new Point(49, 1);
            this.chkIp.Margin = new Padding(0);
            this.chkIp.Name = "chkIp";
            this.chkIp.Size = new Size(47, 30);
            this.chkIp.TabIndex = 209;
            this.chkIp.Text = "IP";
            this.chkIp.UseVisualStyleBackColor = true;
            this.chkIp.Click += new EventHandler(this.chkOp_Click);
            this.chkOp.AutoSize = true;
            this.chkOp.Dock = DockStyle.Fill;
            this.chkOp.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkOp.Location = new Point(1, 1);
            this.chkOp.Margin = new Padding(0);
            this.chkOp.Name = "chkOp";
            this.chkOp.Size = new Size(47, 30);
            this.chkOp.TabIndex = 208;
            this.chkOp.Text = "OP";
            this.chkOp.UseVisualStyleBackColor = true;
            this.chkOp.Click += new EventHandler(this.chkOp_Click);
            this.chkExternal.AutoSize = true;
            this.chkExternal.Dock = DockStyle.Fill;
            this.chkExternal.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkExternal.Location = new Point(97, 1);
            this.chkExternal.Margin = new Padding(0);
            this.chkExternal.Name = "chkExternal";
            this.chkExternal.Size = new Size(47, 30);
            this.chkExternal.TabIndex = 210;
            this.chkExternal.Text = "Ex";
            this.chkExternal.UseVisualStyleBackColor = true;
            this.chkExternal.Click += new EventHandler(this.chkOp_Click);
            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new Point(569, 6);
            this.label5.Name = "label5";
            this.label5.Size = new Size(137, 16);
            this.label5.TabIndex = 209;
            this.label5.Text = "Taken By";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            this.cmbTakenBy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTakenBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTakenBy.FormattingEnabled = true;
            this.cmbTakenBy.Location = new Point(713, 4);
            this.cmbTakenBy.Name = "cmbTakenBy";
            this.cmbTakenBy.Size = new Size(142, 24);
            this.cmbTakenBy.TabIndex = 208;
            this.label8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label8.Location = new Point(281, 6);
            this.label8.Name = "label8";
            this.label8.Size = new Size(137, 16);
            this.label8.TabIndex = 211;
            this.label8.Text = "From";
            this.label8.TextAlign = ContentAlignment.BottomCenter;
            this.label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label9.Location = new Point(569, 61);
            this.label9.Name = "label9";
            this.label9.Size = new Size(137, 16);
            this.label9.TabIndex = 207;
            this.label9.Text = "Doctor [Internal]";
            this.label9.TextAlign = ContentAlignment.BottomCenter;
            this.cmbDoctor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDoctor.FormattingEnabled = true;
            this.cmbDoctor.Location = new Point(569, 81);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new Size(137, 24);
            this.cmbDoctor.TabIndex = 206;
            this.txtPatient.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPatient.Location = new Point(108, 26);
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.ReadOnly = true;
            this.txtPatient.Size = new Size(166, 22);
            this.txtPatient.TabIndex = 169;
            this.txtPatient.TextAlign = HorizontalAlignment.Center;
            this.lblPatient.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPatient.AutoSize = true;
            this.lblPatient.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPatient.Location = new Point(108, 6);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new Size(166, 16);
            this.lblPatient.TabIndex = 170;
            this.lblPatient.Text = "Patient Name [A/B/C..]";
            this.lblPatient.TextAlign = ContentAlignment.BottomCenter;
            this.txtPatientNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPatientNo.Location = new Point(4, 26);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new Size(97, 22);
            this.txtPatientNo.TabIndex = 167;
            this.txtPatientNo.TextAlign = HorizontalAlignment.Center;
            this.txtPatientNo.Leave += new EventHandler(this.txtPatientNo_Leave);
            this.txtPatientNo.KeyPress += new KeyPressEventHandler(this.txtPatientNo_KeyPress);
            this.lblPatientNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPatientNo.AutoSize = true;
            this.lblPatientNo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPatientNo.Location = new Point(4, 6);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new Size(97, 16);
            this.lblPatientNo.TabIndex = 168;
            this.lblPatientNo.Text = "Patient No";
            this.lblPatientNo.TextAlign = ContentAlignment.BottomCenter;
            this.label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label13.Location = new Point(425, 6);
            this.label13.Name = "label13";
            this.label13.Size = new Size(137, 16);
            this.label13.TabIndex = 163;
            this.label13.Text = "To";
            this.label13.TextAlign = ContentAlignment.BottomCenter;
            this.dtpToDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(425, 26);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(137, 22);
            this.dtpToDate.TabIndex = 162;
            this.dtpFromDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new Point(281, 26);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(137, 22);
            this.dtpFromDate.TabIndex = 160;
            this.tabMain.BackColor = Color.Transparent;
            this.tabMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tabMain.Controls.Add(this.tabTop, 0, 0);
            this.tabMain.Controls.Add(this.g1, 0, 1);
            this.tabMain.Controls.Add(this.g2, 0, 2);
            this.tabMain.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.Location = new Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 4;
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 45f));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 28f));
            this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
            this.tabMain.Size = new Size(869, 613);
            this.tabMain.TabIndex = 210;
            this.tabTop.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tabTop.ColumnCount = 6;
            this.tabTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.16216f));
            this.tabTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.27027f));
            this.tabTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.89189f));
            this.tabTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.89189f));
            this.tabTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.89189f));
            this.tabTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.89189f));
            this.tabTop.Controls.Add(this.lblPatientNo, 0, 0);
            this.tabTop.Controls.Add(this.label3, 2, 2);
            this.tabTop.Controls.Add(this.txtPatientNo, 0, 1);
            this.tabTop.Controls.Add(this.cmbTest, 1, 3);
            this.tabTop.Controls.Add(this.txtTestCode, 0, 3);
            this.tabTop.Controls.Add(this.cmbDoctor, 4, 3);
            this.tabTop.Controls.Add(this.label2, 1, 2);
            this.tabTop.Controls.Add(this.label1, 0, 2);
            this.tabTop.Controls.Add(this.label13, 3, 0);
            this.tabTop.Controls.Add(this.lblPatient, 1, 0);
            this.tabTop.Controls.Add(this.txtPatient, 1, 1);
            this.tabTop.Controls.Add(this.label8, 2, 0);
            this.tabTop.Controls.Add(this.dtpToDate, 3, 1);
            this.tabTop.Controls.Add(this.label9, 4, 2);
            this.tabTop.Controls.Add(this.dtpFromDate, 2, 1);
            this.tabTop.Controls.Add(this.cmbTestGroup, 2, 3);
            this.tabTop.Controls.Add(this.tableLayoutPanel3, 4, 1);
            this.tabTop.Controls.Add(this.cmbTakenBy, 5, 0);
            this.tabTop.Controls.Add(this.cmbTempDoctor, 5, 3);
            this.tabTop.Controls.Add(this.label5, 4, 0);
            this.tabTop.Controls.Add(this.label4, 5, 2);
            this.tabTop.Dock = DockStyle.Fill;
            this.tabTop.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tabTop.Location = new Point(5, 5);
            this.tabTop.Name = "tabTop";
            this.tabTop.RowCount = 4;
            this.tabTop.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tabTop.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
            this.tabTop.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tabTop.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
            this.tabTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tabTop.Size = new Size(859, 114);
            this.tabTop.TabIndex = 209;
            this.tableLayoutPanel3.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tabTop.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel3.Controls.Add(this.chkOp, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkIp, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkPrinted, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.chkExternal, 2, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(566, 23);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel3.Size = new Size(292, 32);
            this.tableLayoutPanel3.TabIndex = 220;
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(713, 61);
            this.label4.Name = "label4";
            this.label4.Size = new Size(142, 16);
            this.label4.TabIndex = 207;
            this.label4.Text = "Doctor [external]";
            this.label4.TextAlign = ContentAlignment.BottomCenter;
            this.tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnHelp, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSearch, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPrintPdf, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnExporttoExcel, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanel2.Location = new Point(5, 570);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel2.Size = new Size(859, 38);
            this.tableLayoutPanel2.TabIndex = 208;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xc4, 0xde, 0xe8);
            base.ClientSize = new Size(869, 613);
            base.Controls.Add(this.tabMain);
            this.Name = "LabSearches";
            this.Text = "Lab Searches";
            base.Load += new EventHandler(this.LabSearches_Load);
            ((ISupportInitialize)this.g2).EndInit();
            ((ISupportInitialize)this.g1).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabTop.ResumeLayout(false);
            this.tabTop.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void LabSearches_Load(object sender, EventArgs e)
        {
            try
            {
                // This form has no progress bar of its own; it borrows item 3 of the main window's
                // status strip.
                StatusStrip strip = (StatusStrip)Application.OpenForms["MainForm"].Controls["statusStrip"];
                this.mainPgbar = (ToolStripProgressBar)strip.Items[3];
            }
            catch (Exception)
            {
            }
            // Progress is set to 25 of 200 while the filter lists load, and the bar is hidden
            // again at the end of Load.
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            // cmdR is typed as a stored procedure, so every CommandText given to it is a procedure
            // name. cmdT keeps the default text type.
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdR.CommandType = CommandType.StoredProcedure;
            this.cmdT = new SqlCommand();
            this.cmdT.Connection = DbModule.con;
            // 900 seconds is 15 minutes, a limit on long date-range searches.
            this.cmdT.CommandTimeout = 900;
            SqlDataReader reader = null;
            string text = "";
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            // The format is switched to dd-MM-yyyy and the dates are set through Value.
            // From starts three months before the system date.
            this.dtpFromDate.CustomFormat = "dd-MM-yyyy";
            this.dtpFromDate.Value = CModule.systemDate.AddMonths(-3);
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.CustomFormat = "dd-MM-yyyy";
            this.dtpToDate.Value = CModule.systemDate;
            // Patient numbers are upper-cased as they are typed, so they match the upper-case
            // numbers that the key filter and the lookup expect.
            this.txtPatientNo.CharacterCasing = CharacterCasing.Upper;
            // Users cannot edit cells, but the code can still write serial numbers into column 0.
            this.g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Sets programmatic sort mode on the columns present now, so a header click does not
            // re-sort the rows.
            foreach (DataGridViewColumn column in (IEnumerable)this.g1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            foreach (DataGridViewColumn column2 in (IEnumerable)this.g2.Columns)
            {
                column2.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            this.g1.BackgroundColor = this.BackColor;
            this.g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            this.g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            this.g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            this.g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            this.g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.g1.AllowUserToResizeColumns = false;
            this.g2.BackgroundColor = this.BackColor;
            this.g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            this.g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            this.g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            this.g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            this.g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            // Long test names and results in g2 wrap onto several lines.
            this.g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.g2.AllowUserToResizeColumns = false;
            try
            {
                // Any value other than "E" or "I" checks OP. Setting Checked from code does not
                // raise Click, so chkOp_Click does not run here.
                text = ConfigurationManager.AppSettings["patientSearchEIO"];
                if (text.Equals("E"))
                {
                    this.chkExternal.Checked = true;
                }
                else if (text.Equals("I"))
                {
                    this.chkIp.Checked = true;
                }
                else
                {
                    this.chkOp.Checked = true;
                }
                this.cmdR.CommandText = "select_entryValue";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                this.cmdR.Parameters[0].Value = "PatientNoCaption";
                // Each caption is a separate call to the same procedure, with only the @pFEntry
                // value changed.
                this.lblPatientNo.Text = this.cmdR.ExecuteScalar().ToString();
                this.cmdR.Parameters[0].Value = "PatientCaption";
                this.lblPatient.Text = this.cmdR.ExecuteScalar().ToString();
                // The same procedure runs twice, first for DOCTOR into the internal list and then
                // for TEMP DOCTOR into the external list.
                this.cmdR.CommandText = "select_employees_on_designation";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";
                reader = this.cmdR.ExecuteReader();
                while (reader.Read())
                {
                    this.cmbDoctor.Items.Add(reader["employee"].ToString());
                }
                reader.Close();
                // "-Select One-" is added after the list and selected. The search treats exactly
                // this text as no filter.
                this.cmbDoctor.Items.Add("-Select One-");
                this.cmbDoctor.Text = "-Select One-";
                // Only the parameter value changes, so the procedure name and parameter from the
                // first call are reused.
                this.cmdR.Parameters[0].Value = "TEMP DOCTOR";
                reader = this.cmdR.ExecuteReader();
                while (reader.Read())
                {
                    this.cmbTempDoctor.Items.Add(reader["employee"].ToString());
                }
                reader.Close();
                this.cmbTempDoctor.Items.Add("-Select One-");
                this.cmbTempDoctor.Text = "-Select One-";
                // The test names fill cmbTest, whose selection makes the search switch to the
                // per-test layout.
                this.cmdR.CommandText = "select_labTests_all";
                this.cmdR.Parameters.Clear();
                reader = this.cmdR.ExecuteReader();
                while (reader.Read())
                {
                    this.cmbTest.Items.Add(reader["testName"].ToString());
                }
                reader.Close();
                this.cmbTest.Items.Add("-Select One-");
                this.cmbTest.Text = "-Select One-";
                this.cmdR.CommandText = "select_testGroup_all";
                this.cmdR.Parameters.Clear();
                reader = this.cmdR.ExecuteReader();
                while (reader.Read())
                {
                    this.cmbTestGroup.Items.Add(reader["testGroup"].ToString());
                }
                reader.Close();
                this.cmbTestGroup.Items.Add("-Select One-");
                this.cmbTestGroup.Text = "-Select One-";
                // The user names fill cmbTakenBy, which filters on usar in the main query.
                this.cmdR.CommandText = "select_all_users";
                this.cmdR.Parameters.Clear();
                reader = this.cmdR.ExecuteReader();
                while (reader.Read())
                {
                    this.cmbTakenBy.Items.Add(reader["usar"].ToString());
                }
                reader.Close();
                this.cmbTakenBy.Items.Add("-Select One-");
                this.cmbTakenBy.Text = "-Select One-";
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'") == "1")
                {
                    this.fmtStr = "{0:0.00}";
                }
                else
                {
                    this.fmtStr = "{0:0.00}";
                }
                // Prefills a default patient number from registryTable. A non-empty value makes
                // the next search filter by that patient.
                this.txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                // Focus starts in the patient number box, so its Leave handler runs when the user
                // moves on.
                this.txtPatientNo.Focus();
            }
            catch (Exception)
            {
            }
            text = "External & OP - only External dispalyed\nExternal & IP - only External dispalyed";
            // The same tool tip is set on both the IP and OP boxes.
            this.toolTip1.SetToolTip(this.chkIp, text);
            this.toolTip1.SetToolTip(this.chkOp, text);
            this.toolTip1.SetToolTip(this.chkPrinted, "Report Pending Cases only");
            try
            {
                // When opened from another screen, Tag carries patientNo;patient;doctor and the
                // search runs at once. A Tag with fewer fields throws and is ignored.
                if (!this.Tag.ToString().Contains("menu;"))
                {
                    string[] strArray = this.Tag.ToString().Split(new char[] { ';' });
                    this.txtPatientNo.Text = strArray[0];
                    this.txtPatient.Text = strArray[1];
                    this.cmbDoctor.Text = strArray[2];
                    // The search runs with Load's own sender and event arguments, after the three
                    // filter fields are filled from Tag.
                    this.btnSearch_Click(sender, e);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // A missing image file leaves the default background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception)
            {
            }
            // Hides the borrowed progress bar, including after a search started from Tag.
            this.mainPgbar.Visible = false;
        }

        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, digits, backspace and '/' can be typed.
            if (!char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && ((e.KeyChar != '\b') && (e.KeyChar != '/')))
            {
                // Marking the key handled drops it, so a space or '-' never reaches the box.
                e.Handled = true;
            }
        }

        private void txtPatientNo_Leave(object sender, EventArgs e)
        {
            // The name is looked up only when the trimmed number changed since the last leave. It
            // is cleared first, so a failed lookup leaves it empty.
            if (this.oldPatientNo != this.txtPatientNo.Text.Trim())
            {
                this.txtPatient.Text = "";
                if (!this.txtPatientNo.Text.Equals(""))
                {
                    try
                    {
                        // Single quotes are doubled because the number is placed inside a SQL
                        // string literal.
                        this.txtPatient.Text = DbModule.getSingleFieldT("patients", "patient", "patientNo='" + this.txtPatientNo.Text.Trim().Replace("'", "''") + "'").ToString();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // The value is stored after every leave, so leaving twice without a change skips the
            // second lookup.
            this.oldPatientNo = this.txtPatientNo.Text.Trim();
        }
    }
}
