/*
 * Exports the category grid g1 to an Excel sheet or an A4 PDF and opens the saved file, and
 * maintains schedule (tax group) rows in grid g2 and chemical/content rows in grid g3 through
 * stored procedures. Both exports first read the company heading lines from companyTable and
 * report settings from registryTable, and take the output folder from the printingMedia app
 * setting. Grid cell clicks copy the row into the edit boxes and keep the row's id in clickedShId
 * or clickedChIgId, which the add, change and remove buttons then send. The schedule write
 * handlers reload g2 through showScheduleItems, and the chemical save reruns the last g3 search.
 * Most handlers catch their own exceptions and report them in a message box or ignore them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Globalization;

namespace Welsaren
{
    public partial class ItemGroupManagement : Form
    {
        /// <summary>
        /// Builds an .xls copy of grid g1 with ExcelLibrary: three heading lines in column 2 of
        /// rows 1 to 3, the visible column headers on row 7, and the data from row 8 on. It saves
        /// the file under the printingMedia folder and then opens it with the program the shell
        /// associates with .xls.
        /// </summary>
        private void cmdExcel_Click(object sender, EventArgs e)
        {
            int row = 0, rw = 0, cl = 0, cm = 0, cn = 0, p;
            string sTest, companyName = "", printingMedia = " ", secondLine = "", thirdLine = "";
            ExcelLibrary.ExcelDocument workbook1 = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dgvRow;
            System.Drawing.Font fHeadFont = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fHeadFont1 = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fHeadFont3 = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            try
            {
                // The UNION returns key/value pairs from both tables, but this handler keeps only
                // the three company lines; the other keys are read and ignored.
                string sql1 = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                                   "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = sql1;
                SqlDataReader reader = cmdT.ExecuteReader();
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName")) companyName = reader[1].ToString();
                    else if (reader[0].ToString().Equals("secondLine")) secondLine = reader[1].ToString();
                    else if (reader[0].ToString().Equals("thirdLine")) thirdLine = reader[1].ToString();
                }
                reader.Close();
                // The folder comes from the app config, not from the query. It is joined to the
                // file name with plain concatenation, so it must end with a path separator.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];

                // rw is the last row index. The loop below runs up to and including it, so every
                // grid row from 0 to RowCount-1 is written.
                rw = g1.RowCount - 1;
                cm = g1.ColumnCount;
                // The cast needs this form's ParentForm to be a MainForm. Any other parent throws,
                // and the outer catch reports the error.
                workbook1.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text; //Access by UserName
                workbook1.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook1.ColumnWidth(0, 120);
                workbook1.ColumnWidth(10, 15);
                workbook1.ColumnWidth(20, 15);
                workbook1.ColumnWidth(3, 120);
                workbook1.ColumnWidth(40, 15);
                workbook1.ColumnWidth(5, 180);
                workbook1.ColumnWidth(6, 180);
                workbook1.ColumnWidth(7, 180);
                workbook1.ColumnWidth(8, 80);
                workbook1.ColumnWidth(9, 80);
                workbook1.ColumnWidth(10, 80);
                workbook1.ColumnWidth(11, 80);
                workbook1.ColumnWidth(12, 80);
                workbook1.ColumnWidth(13, 60);
                // Styles rows 1 to 5 across as many sheet columns as g1 has columns, hidden ones
                // included. Rows 1 and 5 get the 14pt Verdana font and rows 2 to 4 the 12pt Arial
                // font, all dark red and centred.
                for (cl = 1; cl <= 5; cl++)
                {
                    for (cn = 0; cn < cm; cn++)
                    {
                        if (cl == 1 || cl == 5) workbook1[cl, cn].Font = fHeadFont;
                        else workbook1[cl, cn].Font = fHeadFont1;
                        workbook1[cl, cn].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook1[cl, cn].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                workbook1[1, 2].Value = companyName;
                workbook1[2, 2].Value = secondLine;
                workbook1[3, 2].Value = thirdLine;
                workbook1.WriteCell(4, 2, "");
                workbook1[5, 2].Font = fHeadFont1;
                // cl counts only visible columns, so hidden grid columns leave no gaps. For
                // example, if grid columns 0 and 1 are hidden, grid column 2 goes to sheet column
                // 0.
                cl = -1;
                for (cn = 0; cn < cm; cn++)
                {
                    if (g1.Columns[cn].Visible)
                    {
                        cl++;
                        workbook1[7, cl].Font = fHeadFont3;
                        workbook1[7, cl].Value = g1.Columns[cn].HeaderText;
                        workbook1[7, cl].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                for (row = 0, p = 8; row <= rw; row++)
                {
                    dgvRow = g1.Rows[row];
                    cl = -1;
                    for (cn = 0; cn < cm; cn++)
                    {
                        if (g1.Columns[cn].Visible)
                        {
                            cl++;
                            // A null cell becomes an empty string, so missing values do not throw.
                            workbook1[p, cl].Value = dgvRow.Cells[cn].Value != null ? dgvRow.Cells[cn].Value.ToString() : "";
                            // cl is the packed sheet column, not the grid column, so these
                            // alignments follow whichever visible columns land in sheet positions
                            // 2 and 3.
                            if (cl == 2) workbook1[p, cl].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                            else if (cl == 3) workbook1[p, cl].Alignment = ExcelLibrary.Alignment.TopLeft;
                        }
                    }
                    p++;
                }
                // Builds day, month and year as digits, with day and month padded to two digits,
                // so day 5 gives "05". Saving twice on the same date overwrites the earlier file
                // because the stream uses FileMode.Create.
                sTest = (CModule.systemDate.Day < 10 ? "0" + CModule.systemDate.Day.ToString() :
                    CModule.systemDate.Day.ToString()) + (CModule.systemDate.Month < 10 ? "0" + CModule.systemDate.Month.ToString()
                    : CModule.systemDate.Month.ToString()) + CModule.systemDate.Year.ToString(); //  to create a unquie file name
                try
                {
                    System.IO.FileStream stream = new System.IO.FileStream(printingMedia + "Category List" + sTest + ".xls",
                        System.IO.FileMode.Create);
                    workbook1.Save(stream);
                    stream.Close();
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(printingMedia + "Category List" + sTest + ".xls");
                    process.StartInfo = processInfo;
                    process.Start();
                }
                catch (Exception selEx)
                {
                    // An exception whose text contains "privilege" gets the fixed drive advice.
                    // Any other exception shows its message together with the configured folder.
                    sTest = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(selEx.ToString().Contains("privilege") ? sTest : selEx.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ex)
            {
                // ex.Source names the assembly or object that raised the error, shown after the "
                // Line: " label.
                sTest = "Error: ";
                sTest += ex.Message;
                sTest += " Line: ";
                sTest += ex.Source;
                MessageBox.Show(sTest, "Error");
            }
        }

        /// <summary>
        /// Shared Enter handler for several numeric boxes. When the box holds a value that parses
        /// to zero it is emptied, so the user can type without deleting the zero first. Text that
        /// does not parse (empty, or not a number in the current culture) throws, and the empty
        /// catch leaves it unchanged.
        /// </summary>
        private void txtDiscount_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtDiscount)  // disc on 
                {
                    if (float.Parse(txtDiscount.Text) == 0) txtDiscount.Text = "";
                }
                else if (sender == txtDiscountM)  // disc on 
                {
                    if (float.Parse(txtDiscountM.Text) == 0) txtDiscountM.Text = "";
                }
                else if (sender == txtSalesTax)
                {
                    if (float.Parse(txtSalesTax.Text) == 0) txtSalesTax.Text = "";
                }
                else if (sender == txtSalesTax2)
                {
                    if (float.Parse(txtSalesTax2.Text) == 0) txtSalesTax2.Text = "";
                }
                else if (sender == txtE2bRate4)
                {
                    if (float.Parse(txtE2bRate4.Text) == 0) txtE2bRate4.Text = "";
                }
                else if (sender == txtMin6)
                {
                    if (float.Parse(txtMin6.Text) == 0) txtMin6.Text = "";
                }
                else if (sender == txtFree6)
                {
                    if (float.Parse(txtFree6.Text) == 0) txtFree6.Text = "";
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Shows fixed usage steps for the category page in a message box.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string hlp = "I. How to Add new Category Name " + "\n\n1  Select Group, Schedule/Entry No " + "\n2  Type Category Name,   Code  "
                + "\n3  Finally Click OK"
                + "\n\nII. How to Change Category Name" + "\n\n1 Type Category Name " + "\n2  Make  Changes" + "\n3  Click Change"
                + "\n\nIII.  How to Remove Category Name" + "\n\n1  Type Category Name " + "\n2  Click Remove" + "\n\nsee [Help for Discount[%] & Less[%] Rate] given in Store Settings->Bill Design3 Page";
            MessageBox.Show(hlp, "Help?");
        }
        /// <summary>
        /// Writes the category list to ItemsGroup.pdf in the printingMedia folder and opens it. The
        /// page starts with a five-column heading table holding an optional logo, the company name,
        /// the second line, blank spacer cells and a title with the selected commodity, followed by
        /// a three-column table of serial number, code and name.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int row, rw, cl;
            string sql1, companyName = "", printingMedia = " ", secondLine = "", thirdLine = "";
            string bold = "0";
            int reportContentSize = 0;
            DataGridViewRow dgvRow;
            string driveMsg;
            int g1Cols = 3;
            DataSet dsPrint = new DataSet();
            CultureInfo enUS = new CultureInfo("en-us", false);
            TextInfo tinfo = enUS.TextInfo;
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font f16b = FontFactory.GetFont(DbModule.pdfFontName, 20f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font h1 = FontFactory.GetFont(DbModule.pdfFontName, 0f);
            iTextSharp.text.Font header1 = FontFactory.GetFont(DbModule.pdfFontName, 15f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font h2 = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font m14b = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font header2 = FontFactory.GetFont(DbModule.pdfFontName, 12f, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font h3 = FontFactory.GetFont(DbModule.pdfFontName, 9f, iTextSharp.text.Font.NORMAL);
            try
            {
                string showBorderInLogoPdf = "";
                sql1 = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION " +
                       "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = sql1;
                SqlDataReader reader = cmdT.ExecuteReader();
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName")) companyName = reader[1].ToString();
                    else if (reader[0].ToString().Equals("secondLine")) secondLine = reader[1].ToString();
                    else if (reader[0].ToString().Equals("thirdLine")) thirdLine = reader[1].ToString();
                    else if (reader[0].ToString().Equals("reportContentBold")) bold = reader[1].ToString();
                    else if (reader[0].ToString().Equals("reportContentSize")) reportContentSize = int.Parse(reader[1].ToString());
                    else if (reader[0].ToString().Equals("showBorderInLogoPdf")) showBorderInLogoPdf = reader[1].ToString();
                }
                reader.Close();
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                // h4 is the body font for the data rows. It is bold only when reportContentBold is
                // exactly "1".
                iTextSharp.text.Font h4 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, bold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                PdfWriter docWriter;
                TwoColumnHeaderFooter PageEventHandler;
                try
                {
                    // The file name is fixed, so each export replaces the previous PDF. A failure
                    // while creating the stream or opening the document, such as a folder that
                    // cannot be written, is handled here and the method returns before anything is
                    // drawn.
                    docWriter = PdfWriter.GetInstance(document, new System.IO.FileStream(printingMedia + @"ItemsGroup.pdf", System.IO.FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    // The page event handler is attached before document.Open() so it is in place
                    // from the first page.
                    docWriter.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception exp1)
                {
                    driveMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exp1.ToString().Contains("privilege") ? driveMsg : exp1.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                PdfPTable table8 = new PdfPTable(5);
                table8.WidthPercentage = 100;
                PdfPCell W = new PdfPCell();
                string imagePath;
                // The logo is read from Images\LOGO100x60.jpg under the startup folder only when
                // the showCustomerLogo setting is "1". A missing file throws into the outer catch.
                if ((DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1")))
                {
                    imagePath = (Application.StartupPath + "\\Images\\LOGO100x60.jpg");
                    System.Drawing.Image img = System.Drawing.Image.FromFile(imagePath);
                    iTextSharp.text.Image i3500 = iTextSharp.text.Image.GetInstance(img, System.Drawing.Imaging.ImageFormat.Jpeg);
                    i3500.ScaleAbsolute(100f, 61f);
                    // In iText, a Border value of 15 sets all four sides (1+2+4+8). Their width, 1
                    // or 0, depends on the showBorderInLogoPdf setting.
                    i3500.Border = 15;
                    i3500.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    i3500.BorderWidth = showBorderInLogoPdf.Equals("1") ? 1f : 0f;
                    W = new PdfPCell(i3500);
                    // The logo cell spans five rows in the first column, so the following cells,
                    // each spanning 5 columns, fill in around it.
                    W.Rowspan = 5;
                    table8.AddCell(W);
                }
                W = new PdfPCell(new Phrase(companyName, f16b));
                W.BorderWidth = 0;
                W.Colspan = 5;
                W.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table8.AddCell(W);
                W = new PdfPCell(new Phrase(secondLine, m14b));
                W.BorderWidth = 0;
                W.Colspan = 5;
                W.HorizontalAlignment = 1;
                table8.AddCell(W);

                // Empty cells with no border, each spanning two rows, used only as vertical
                // spacing before the title.
                for (rw = 0; rw < 3; rw++)
                {
                    W = new PdfPCell(new Phrase("", m14b));
                    W.BorderWidth = 0;
                    W.Colspan = 5;
                    W.Rowspan = 2;
                    W.HorizontalAlignment = 1;
                    table8.AddCell(W);
                }

                for (rw = 0; rw < 2; rw++)
                {
                    W = new PdfPCell(new Phrase("", m14b));
                    W.BorderWidth = 0;
                    W.Colspan = 5;
                    W.Rowspan = 2;
                    W.HorizontalAlignment = 1;
                    table8.AddCell(W);
                }
                W = new PdfPCell(new Phrase("Brand Names/Category List  (" + cmbCommodity.Text + ")", header1));
                W.BorderWidth = 0;
                W.Colspan = 5;
                W.HorizontalAlignment = 1;
                table8.AddCell(W);
                for (rw = 0; rw < 2; rw++)
                {
                    W = new PdfPCell(new Phrase("", m14b));
                    W.BorderWidth = 0;
                    W.Colspan = 3;
                    W.Rowspan = 2;
                    W.HorizontalAlignment = 1;
                    table8.AddCell(W);
                }

                PdfPTable table50 = new PdfPTable(g1Cols);
                table50.WidthPercentage = 100;
                // Relative widths give the name column about two thirds of the page, since 4.0 of
                // 5.95 is about 67%.
                table50.SetWidths(new float[] { 0.75f, 1.2f, 4.0f });
                table50.SpacingBefore = 4;
                string[] column111 = new string[] { "S#", "Code", "Category/Brand Name" };
                for (cl = 0; cl < g1Cols; cl++)
                {
                    W = new PdfPCell(new Phrase(column111[cl]));
                    W.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    W.HorizontalAlignment = 1; // 0 left,1 middle,2=right
                    table50.AddCell(W);
                }
                rw = 1;
                // The first row added (S#, Code, Category/Brand Name) is marked as a header, so
                // iText repeats it at the top of each page.
                table50.HeaderRows = 1;
                // The RowCount - 1 bound leaves out the final grid row. The loop also stops at the
                // first row whose column 1 is empty, so nothing after such a row is printed. A
                // null Value there throws into the outer catch.
                for (row = 0; row < g1.RowCount - 1; row++)
                {
                    dgvRow = g1.Rows[row];
                    if (dgvRow.Cells[1].Value.ToString().Equals("")) break;  // sometime row count >0 when null values..in datagrid 
                    // rw is a separate 1-based counter, so the serial numbers run 1, 2, 3 on the
                    // printed rows.
                    W = new PdfPCell(new Phrase(rw.ToString(), h4)); // SL#
                    W.HorizontalAlignment = 1;
                    table50.AddCell(W);
                    // Grid column 4 fills the Code column and column 3 fills the name column,
                    // matching the header order.
                    W = new PdfPCell(new Phrase(dgvRow.Cells[4].Value.ToString(), h4));
                    table50.AddCell(W);
                    W = new PdfPCell(new Phrase(dgvRow.Cells[3].Value.ToString(), h4));
                    table50.AddCell(W);
                    rw++;
                }// for (row = 0; row < g1.RowCount - 1; row++)
                document.Add(table8);
                document.Add(table50);
                // Closing the document flushes the PDF before it is opened with the shell's
                // default viewer.
                document.Close();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(printingMedia + @"ItemsGroup.pdf");
                process.StartInfo = processInfo;
                process.Start();
            }
            catch (Exception ex2)
            {
                // Sorts failures by the exception text: a file locked by another program, a denied
                // write, or anything else.
                if (ex2.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                }
                else if (ex2.ToString().Contains("required privilege") || ex2.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]",
                        "Drive Access Error!", MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex2.Message.ToString());
                }
            }
        }

        /// <summary>
        /// lblCode1 is shown when the pointer hovers over lblCode and is hidden only when it leaves
        /// lblCode1 itself.
        /// </summary>
        private void lblCode_MouseHover(object sender, EventArgs e)
        {
            lblCode1.Visible = true;
        }

        private void lblCode1_MouseLeave(object sender, EventArgs e)
        {
            lblCode1.Visible = false;
        }
        /// <summary>
        /// Runs a search only when at least one of the name or code boxes has text. The name takes
        /// precedence: when it is filled, the code box is cleared and the Tag records "name;n".
        /// Otherwise the Tag records "code;c". For example, the name "Soap" gives the Tag "Soap;n"
        /// and an empty code.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (!(txtItemGroup.Text.Trim().Equals("") && txtIgCode.Text.Trim().Equals("")))
            {
                try
                {// used by search procedure
                    if (!txtItemGroup.Text.Trim().Equals(""))
                    {
                        txtIgCode.Text = "";
                        btnRefresh.Tag = (txtItemGroup.Text.Trim() + ";n");
                    }
                    else
                    {
                        txtItemGroup.Text = "";
                        btnRefresh.Tag = txtIgCode.Text.Trim() + ";c";
                    }
                    // Keeps the searched name in the text box's Tag, then loads g1 through
                    // showItems and flags that a search is active.
                    txtItemGroup.Tag = txtItemGroup.Text;
                    showItems("", txtItemGroup.Text.Trim(), txtIgCode.Text.Trim(), false);
                    searchActive = true;

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The form's Tag is expected to look like "x;n", with an integer after the semicolon. The
        /// first slot in CModule.displayorder holding that integer is reset to 0 before the form
        /// closes. For example, with the Tag "a;7" the first slot equal to 7 becomes 0.
        /// </summary>
        private void btExit_Click(object sender, EventArgs e)
        {
            try
            {
                string[] sArr = this.Tag.ToString().Split(';');
                int dOrder = 0;
                // A Tag without a second part, or one that is not an integer, skips the reset. A
                // null Tag throws, and the empty catch still lets Close run.
                if (sArr.Length > 1 && int.TryParse(sArr[1], out dOrder))
                {
                    for (int i = 0; i < CModule.displayorder.Length; i++)
                    {
                        if (CModule.displayorder[i] == int.Parse(sArr[1]))
                        {
                            CModule.displayorder[i] = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            Close();
        }

        /// <summary>
        /// Shared by the add and change buttons for schedules; both call add_edit_schedules with
        /// clickedShId. Change is refused while no row has been clicked (id 0). A row click
        /// disables Add, and a successful save resets the id to 0.
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            if (sender == btnEdit2 && clickedShId == 0)
            {
                MessageBox.Show("No Items Selected to Change..");
                return;
            }
            // A blank tax rate, a blank tax group or the group "NA" stops the save.
            if (txtSalesTax2.Text.Equals("") || txtSchedule2.Text.Trim().Equals("") || txtSchedule2.Text.Equals("NA"))
            {
                MessageBox.Show("Check compulsory entries.. [NA not Editable/Removable]", "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                cmdW.CommandText = "add_edit_schedules";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pScheduleId", SqlDbType.SmallInt).Value = clickedShId;
                cmdW.Parameters.Add("@pScheduleWithEntryNo", SqlDbType.VarChar).Value = txtSchedule2.Text;
                // The rate text is passed to a Float parameter, and SqlClient converts it when the
                // command runs. Text that does not convert throws into the catch below.
                cmdW.Parameters.Add("@pSalesTax", SqlDbType.Float).Value = txtSalesTax2.Text.Equals("") ? "0" : txtSalesTax2.Text;
                cmdW.Parameters.Add("@pHsnCode", SqlDbType.VarChar).Value = txtHsnCode2.Text.Equals("") ? "NA" : txtHsnCode2.Text;
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100; mainPgbar.Visible = false;
                MessageBox.Show("OK..");
                showScheduleItems();
                // Clears the edit boxes and the selected id after the grid has been reloaded, so
                // the next click of OK adds a new row.
                txtSchedule2.Text = ""; txtSalesTax2.Text = "0.00"; txtHsnCode2.Text = ""; clickedShId = 0;
            }
            catch (Exception err)
            {
                // Any error whose text mentions "PK" is shown as a duplicate tax group.
                if (err.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry " + txtSchedule2.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(err.Message.ToString(), txtSchedule2.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        /// <summary>
        /// Deletes the clicked schedule after two confirmations, but never the "NA" row and never
        /// when no row is selected.
        /// </summary>
        private void btnRemove2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 100;
            string refr = "Y";
            string errMsg = "";
            if (!txtSchedule2.Text.Equals("NA") && clickedShId > 0)
            {
                if (MessageBox.Show("Delete Schedule?", txtSchedule2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show("Are you sure?", txtSchedule2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // check4Deletion returns "Y" when deletion is allowed. Any other value is
                        // the kind of entry still referring to this schedule and is placed in the
                        // message. For example, "Items" gives "One/more Items entries exist[s],
                        // Cannot be REMOVED....".
                        refr = DbModule.check4Deletion("Schedules", clickedShId.ToString());
                        if (refr == "Y" )
                        {
                            cmdW.CommandText = "delete_schedule_on_scheduleId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pScheduleId", SqlDbType.SmallInt).Value = clickedShId;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Visible = false;
                            MessageBox.Show(txtSchedule2.Text + " Removed..");
                            showScheduleItems();
                        }
                        else
                        {
                            errMsg = "One/more " + refr + " entries exist[s], Cannot be REMOVED....";
                            MessageBox.Show(errMsg, txtSchedule2.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
                }
            }
        }
        /// <summary>
        /// Shows a fixed worked example of adding a new tax rate.
        /// </summary>
        private void btnHelp2_Click(object sender, EventArgs e)
        {
            string hlp = "(Q) Govt introduces new tax Rate,  how to add this ( how to add a new tax Rate?)\n\n a.  Ex : Tax Rate 13.5"
                + "\n b. Type : S13.5 under Tax Group" +
                "\n c. Type 13.5 under Tax Rate" +
                "\n d. Type S13.5 under HSN Code" +
                "\n e. Finally Clicks OK";
            MessageBox.Show(hlp, this.Text + " [Help?]");
        }
        /// <summary>
        /// The bound excludes the last row of g2. Column 0 is the serial number, column 1 the
        /// hidden schedule id, and columns 2 to 4 the group, rate and HSN code.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {
                    txtSlNo.Text = g2.CurrentRow.Cells[0].Value.ToString();
                    txtSchedule2.Text = g2.CurrentRow.Cells[2].Value.ToString();
                    txtSalesTax2.Text = g2.CurrentRow.Cells[3].Value.ToString();
                    txtHsnCode2.Text = g2.CurrentRow.Cells[4].Value.ToString();
                    clickedShId = int.Parse(g2.CurrentRow.Cells[1].Value.ToString());
                    // Selecting a row switches the page to change/remove mode by disabling Add.
                    btnAdd2.Enabled = false; btnEdit2.Enabled = btnRemove2.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reloads g2 from select_schedules_all and rebuilds cmbSalesTax from the tax-group column.
        /// Any failure is ignored, which leaves the grid and combo as far as they got.
        /// </summary>
        private void showScheduleItems()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dr = null;
            try
            {
                cmdR.CommandText = "select_schedules_all";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g2.DataSource = ds.Tables[0];
                // Column 1 holds the schedule id, which g2_CellClick reads even though the column
                // is hidden.
                g2.Columns[1].Visible = false;
                cmbSalesTax.Items.Clear();  // used in commodity page
                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[0].Width = txtSlNo.Width; g2.Columns[2].Width = txtSchedule2.Width;
                g2.Columns[2].HeaderText = "Tax Group"; g2.Columns[3].Width = txtSalesTax2.Width;
                g2.Columns[3].HeaderText = "Sales Tax"; g2.Columns[4].Width = txtHsnCode2.Width;
                g2.Columns[4].HeaderText = "HSN Code";
                // Overwrites column 0 with 1-based serial numbers (row 0 shows "1"), formats the
                // rate with fmtStr, and adds each group to cmbSalesTax, leaving out the last grid
                // row.
                for (int i = 0; i < g2.RowCount - 1; i++)
                {
                    dr = g2.Rows[i];
                    dr.Cells[0].Value = (i + 1).ToString();
                    dr.Cells[3].Value = String.Format(fmtStr, float.Parse(dr.Cells[3].Value.ToString()));
                    cmbSalesTax.Items.Add(dr.Cells[2].Value.ToString());
                }
                // Restores the combo text from the value kept in cmbSchedule7's Tag, since
                // Items.Clear() above does not reset the text.
                cmbSalesTax.Text = cmbSchedule7.Tag.ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the clicked g3 row into the chemical edit boxes, using column indices held in
        /// fields, and stores the row's id in clickedChIgId. The bound excludes the last row.
        /// </summary>
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount - 1)
                {
                    txtItemGroup3.Text = g3.CurrentRow.Cells[br].Value.ToString();
                    txtChemicals.Text = g3.CurrentRow.Cells[ch].Value.ToString();
                    txtContents.Text = g3.CurrentRow.Cells[ct].Value.ToString();
                    txtRemarks.Text = g3.CurrentRow.Cells[rk].Value.ToString();
                    clickedChIgId = int.Parse(g3.CurrentRow.Cells[igH].Value.ToString());
                    btnOk.Enabled = true; btnRemove.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Saves the chemical, content and remarks for the clicked item group inside a transaction
        /// on DbModule.con. A row must be selected, and chemical and content cannot both be blank.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            if (clickedChIgId == 0 || (txtChemicals.Text.Trim().Equals("") && txtContents.Text.Trim().Equals("")))
            {
                MessageBox.Show("Check compulsory entries.. [NA not Editable/Removable]", "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            SqlTransaction tran;
            tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            // committed prevents a rollback after a successful commit when a later step, such as
            // the message box or the refresh search, throws.
            bool committed = false;
            try
            {
                cmdW.CommandText = "add_edit_chemical_names";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pIgid", SqlDbType.SmallInt).Value = clickedChIgId;
                cmdW.Parameters.Add("@pChemical", SqlDbType.VarChar).Value = txtChemicals.Text;
                cmdW.Parameters.Add("@pContent", SqlDbType.VarChar).Value = txtContents.Text;
                cmdW.Parameters.Add("@premarks", SqlDbType.VarChar).Value = txtRemarks.Text;
                cmdW.ExecuteNonQuery();
                tran.Commit();
                committed = true;
                mainPgbar.Value = 190;
                MessageBox.Show("OK..");
                // Puts back the searched name kept in txtItemGroup3's Tag, then reruns
                // btnSearch3_Click so g3 shows the saved values.
                txtItemGroup3.Text = txtItemGroup3.Tag.ToString();
                txtChemicals.Text = ""; txtContents.Text = ""; txtRemarks.Text = "";
                btnSearch3_Click(sender, e);  // to refresh last search boutd
            }
            catch (Exception)
            {
                // Failures are not reported; the transaction is only rolled back, and rollback
                // errors are ignored.
                if (!committed)
                {
                    try { tran.Rollback(); }
                    catch (Exception) { }
                }
            }
        }
        /// <summary>
        /// Deletes the chemical data for the clicked item group after two confirmations. Instead of
        /// reloading the grid, it blanks the chemical and content cells of the current g3 row.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (clickedChIgId == 0)
            {
                MessageBox.Show(" No Entry deteted to select"); return;
            }
            if (MessageBox.Show("Delete Chemical/content at S#:" + txtSl3.Text, "Chemical/Content Deletion",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes &&
                MessageBox.Show("Are you sure?", "Chemical/Content Deletion",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    cmdW.CommandText = "delete__chemical_names";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pIgid", SqlDbType.SmallInt).Value = clickedChIgId;
                    cmdW.ExecuteNonQuery();
                    MessageBox.Show(txtSl3.Text + " Deleted");
                    g3.CurrentRow.Cells[ch].Value = "";
                    g3.CurrentRow.Cells[ct].Value = "";
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message.ToString());
                }
            }
        }
    }
}
