/*
 * Builds a salary-slip PDF heading and runs the approval and payment stages of salary slips on a
 * Windows form. The PDF handler reads the company name and report settings from the database,
 * writes an A3 document into the folder named by the printingMedia app setting, and opens it. The
 * two search handlers fill the master grids g5 and g6 through one stored procedure and pick the
 * first row by calling the matching CellClick handler directly. The CellClick handlers load that
 * row's employee lines into g51 or g61 and size them. btnOk5_Click then records the decision for
 * the current g5 row inside a transaction. All database calls share the form's command objects
 * cmdT, cmdR and cmdW, and the progress bar mainPgbar.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

using System.IO;

using System.Management;

using iTextSharp.text.pdf;
using iTextSharp.text;

namespace Welsaren
{
    public partial class SalarySlip : Form
    {
        /// <summary>
        /// Writes SalarySlip.pdf with a centred header block and one grey row of 19 column
        /// headings, then opens the file. Company text comes from companyTable and registryTable
        /// through cmdT, but the output folder comes from the app config. No employee rows are
        /// written here.
        /// </summary>
        private void btnPrintPdf_Click(object sender, EventArgs e)
        {
            // xStr1 will hold the output folder and is joined straight onto the file name, so the
            // configured value must end with a path separator.
            int i = 0, j = 0; string xStrCompanyName = "", xStrCompanySlogan = "", xStrThirdLine = "", xStr1 = "", xStrReportTitle = "Salary Slip";
            string xShowBorderInLogoPdf = "0";
            //print as pdf
            Document doc = new Document(PageSize.A3, 50f, 50f, 50f, 35f);
            // Of these fonts, the header cells below use freesans (20pt bold) and freesans5 (10pt
            // bold); the heading row uses the default Phrase font.
            iTextSharp.text.Font freesans = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font freesans2 = FontFactory.GetFont("Courier-Bold", 0);
            iTextSharp.text.Font freesans3 = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font freesans4 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font freesans5 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font freesans6 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font freesans7 = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.NORMAL);
            // These defaults stay in force when the matching registry rows are missing: not bold,
            // size 0.
            string xStrReportContentBold = "0"; int xIntReportContentSize = 0;

            try
            {
                // The second UNION branch uses select *, so registryTable must return exactly two
                // columns that are type-compatible with fentry and entryvalue, or the whole query
                // fails.
                string xStr = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                            "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize'," +
                            "'showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = xStr; SqlDataReader cmdTReader = cmdT.ExecuteReader();
                // Each row is matched on its key in column 0 and stores column 1. A key that
                // appears in both tables is read twice, and the later row wins.
                while (cmdTReader.Read())
                {
                    if (cmdTReader[0].ToString().Equals("companyName"))
                        xStrCompanyName = cmdTReader[1].ToString();
                    else if (cmdTReader[0].ToString().Equals("secondLine"))
                        xStrCompanySlogan = cmdTReader[1].ToString();
                    else if (cmdTReader[0].ToString().Equals("reportContentBold"))
                        xStrReportContentBold = cmdTReader[1].ToString();
                    else if (cmdTReader[0].ToString().Equals("reportContentSize"))
                        xIntReportContentSize = int.Parse(cmdTReader[1].ToString());
                    else if (cmdTReader[0].ToString().Equals("showBorderInLogoPdf"))
                        xShowBorderInLogoPdf = cmdTReader[1].ToString();
                }
                // The reader must be closed before cmdT or its connection can run another command.
                cmdTReader.Close();

                // The folder is taken from the application config here, not from the printingMedia
                // row returned by the query.
                xStr1 = ConfigurationManager.AppSettings["printingMedia"];

                iTextSharp.text.FontFactory.GetFont("Courier-Bold", xIntReportContentSize, xStrReportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                PdfWriter writer;
                // This inner try catches only the failure to create the file, so its message can
                // point the user to the Printing Media setting.
                try
                {
                    // FileMode.Create overwrites any earlier SalarySlip.pdf in the folder. If the
                    // file is locked by a viewer, the error lands in the catch just below.
                    writer = PdfWriter.GetInstance(doc, new System.IO.FileStream(xStr1 + "SalarySlip.pdf", System.IO.FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    // The page-event handler is attached before doc.Open, so it also receives the
                    // events raised when the document opens.
                    writer.PageEvent = PageEventHandler; doc.Open();
                }
                catch (Exception ex)
                {
                    string temp = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // If the full exception text mentions "privilege", the user gets the fixed
                    // drive hint. Otherwise they see the error message, the folder and where to
                    // change it.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? temp : ex.Message.ToString() + " " + xStr1 + 
                                    " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Report Header
                PdfPTable head = new PdfPTable(3); head.WidthPercentage = 100;
                // Each header line is one borderless, centred cell. Cells are added in this order:
                // company name, slogan, third line, two blank spacers, title, one blank spacer.
                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(xStrCompanyName, freesans)); cell.BorderWidth = 0;
                cell.Colspan = 11; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                head.AddCell(cell);
                cell = new PdfPCell(new Phrase(xStrCompanySlogan, freesans5)); cell.BorderWidth = 0;
                cell.Colspan = 11; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                head.AddCell(cell);
                cell = new PdfPCell(new Phrase(xStrThirdLine, freesans)); cell.BorderWidth = 0;
                cell.Colspan = 11; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                head.AddCell(cell);
                // Two empty cells, each spanning two rows, leave vertical space between the
                // company lines and the title.
                for (j = 0; j < 2; j++)
                {
                    cell = new PdfPCell(new Phrase("", freesans5)); cell.BorderWidth = 0;
                    cell.Colspan = 11; cell.Rowspan = 2; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    head.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(xStrReportTitle, freesans)); cell.BorderWidth = 0;
                cell.Colspan = 11; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                head.AddCell(cell);
                for (j = 0; j < 1; j++)
                {
                    cell = new PdfPCell(new Phrase("", freesans5)); cell.BorderWidth = 0;
                    cell.Colspan = 11; cell.Rowspan = 2; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    head.AddCell(cell);
                }
                //Report Table
                PdfPTable table = new PdfPTable(19); table.WidthPercentage = 100;
                // These are relative widths whose count must equal the 19 columns, or SetWidths
                // throws. They sum to 31, so the S# column gets 1/31 of the page width, about
                // 3.2%.
                table.SetWidths(new float[] { 1, 1.5f, 2, 2, 2, 1.5f, 1.5f, 1.5f, 2, 1.5f, 1.5f, 1.5f, 
                    1.5f, 2, 1.5f, 1.5f, 1.5f, 1.5f, 2 });
                table.SpacingBefore = 11;
                // The first "Total" closes the earnings group (Basic to Food/Meal Allowance). The
                // second closes the deduction group (Charges to Housing/Rental).
                string[] printedHeaders = { "S#", "Emp#", "Name", "DoJ", "Department", "Basic", "TA", "HRA", "Mob Allowance", "Food/Meal Allowance", 
                    "Total", "Charges", "Other Penalties","Other Deductions", "GOSI", "Absences", "Housing/Rental", "Total", "Net Salary" };
                // The bound of 19 must match both printedHeaders and the table's column count, or
                // indexing fails or the row is left incomplete.
                for (i = 0; i < 19; i++)
                { cell = new PdfPCell(new Phrase(printedHeaders[i])); cell.BackgroundColor = new BaseColor(204, 204, 204); cell.HorizontalAlignment = 1; table.AddCell(cell); }

                // The header goes in first, then the heading table. Close writes the PDF and
                // releases the file so the viewer can open it next.
                doc.Add(head); doc.Add(table);
                doc.Close();

                Process process = new Process();
                // Starting a process with a PDF path depends on shell execution to open the file
                // in its associated program.
                ProcessStartInfo startInfo = new ProcessStartInfo(xStr1 + "SalarySlip.pdf");

                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception ex)
            {
                // Errors are told apart by searching the exception text. For example, a file still
                // open in a viewer produces "used by another process".
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else { MessageBox.Show(ex.Message.ToString()); }
            }
        }

        /// <summary>
        /// Applies only after the form has loaded, on forms whose Tag contains "lab", when
        /// labSalaryDwm is "W". It compares the weekday name of dtpSalaryUpto with the name stored
        /// in its Tag. If the Tag is "Friday" and a Thursday is picked, the message appears. The
        /// date is not reset.
        /// </summary>
        private void dtpEow_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded && this.Tag.ToString().Contains("lab") && labSalaryDwm.Equals("W"))
            {
                if (!dtpSalaryUpto.Value.DayOfWeek.ToString().Equals(dtpSalaryUpto.Tag.ToString()))
                {
                    MessageBox.Show("Select Weekend Day [" + dtpSalaryUpto.Tag.ToString() + "]..", "[Invalid Weekend Day Selection!]",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Shared by btnSearch5 and btnEntryNoSearch5, with sender choosing the filter. Result rows
        /// go into g5, and the first row's details are loaded at once.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            // The progress bar runs to 200. The fixed values 25, 125, 135 and 195 mark stages, not
            // real progress.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(); DataSet ds5 = new DataSet();
            DataGridViewRow mygridrow; TextInfo txtInfo = new CultureInfo("en-us", false).TextInfo;
            try
            {
                cmdR.CommandText = "select_salarySlipMaster_on_statusId_range_or_entryNo"; cmdR.Parameters.Clear();
                // The main search passes only status 4. The reference search passes statuses 5 to
                // 6 together with the trimmed entry number.
                if (sender == btnSearch5)
                    cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 4;
                else
                {
                    cmdR.Parameters.Add("@pStatusId1", SqlDbType.SmallInt).Value = 5;
                    cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 6;
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo5.Text.Trim();
                }
                // @pDc is the number of decimals: 2 when fmtStr is "{0:0.00}", otherwise 3.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                da5.SelectCommand = cmdR; da5.Fill(ds5); g5.DataSource = ds5.Tables[0]; mainPgbar.Value = 125;
                // Widths are whole-number percentages of the tab width. With tw = 1000, sl3
                // becomes 40 and en3 becomes 150.
                int tw = tabMain5.Width; g5.RowHeadersWidth = g1.RowHeadersWidth;
                g5.Columns[sl3].Width = tw * 4 / 100;
                g5.Columns[ee3].Visible = false;
                g5.Columns[en3].Width = tw * 15 / 100;
                g5.Columns[ee3].Visible = false;
                g5.Columns[gs3].Width = tw * 12 / 100;
                g5.Columns[em3].Visible = false;
                g5.Columns[pu3].Width = tw * 10 / 100;
                g5.Columns[eih3].Visible = false;
                g5.Columns[pi3].Width = tw * 10 / 100;
                g5.Columns[srh3].Visible = false;
                g5.Columns[st3].Width = tw * 15 / 100;
                g5.Columns[rk3].Visible = false;

                g5.Columns[td3].Width = tw * 12 / 100;
                g5.Columns[ns3].Width = tw * 12 / 100;
                g5.Columns[cb3].Width = tw * 35 / 100;
                
                g5.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[gs3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g5.Columns[td3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g5.Columns[ns3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // The last grid row is skipped, which matches the new-record row a grid shows when
                // adding is allowed. By the same rule, RowCount > 1 below means at least one data
                // row.
                for (int myRow = 0; myRow < g5.RowCount - 1; myRow++)
                {
                    mygridrow = g5.Rows[myRow];
                    mygridrow.Cells[sl].Value = (myRow + 1).ToString();
                    mainPgbar.Value = 135;
                    // The text is lowercased first because ToTitleCase leaves all-uppercase words
                    // unchanged. "ADMIN USER" becomes "Admin User on " followed by the text
                    // CModule.reverseDateTimeId returns for the yd3 value.
                    mygridrow.Cells[cb3].Value = txtInfo.ToTitleCase(txtInfo.ToLower(mygridrow.Cells[cb3].Value.ToString())) + " on " +
                                                    CModule.reverseDateTimeId(mygridrow.Cells[yd3].Value.ToString());
                    mainPgbar.Value = 195;
                }
                if (g5.RowCount > 1)
                {
                    // Calls g5_CellClick with row 0 so the details load without a user click. The
                    // main search then enables OK, while the reference search enables Edit
                    // instead.
                    g5.CurrentCell = g5.Rows[sl3].Cells[sl]; txtEntryNo5.ReadOnly = true; g5_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                    if (sender == btnSearch5)
                    {
                        btnEntryNoSearch5.Enabled = false;
                        btnOk5.Enabled = true;
                        btnEdit5.Enabled = false;
                    }
                    else
                    {
                        btnSearch5.Enabled = false;
                        btnOk5.Enabled = false;
                        btnEdit5.Enabled = true;
                    }
                }
                else
                {
                    // An empty result is reported only for the reference search. The main search
                    // just leaves the grid empty.
                    if (sender == btnEntryNoSearch5)
                    {
                        MessageBox.Show("Reference Not Found as [Passed]. See [Print Voucher & Payment], Check this Ref No shown there..",
                            "[Invalid Employee No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex) { }
            // Runs on both success and failure, because the empty catch above returns no error.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Loads the employee lines of a g5 slip into g51, sizes the columns, copies the widths to
        /// g52, numbers the rows and calls findTotals5. The slip id comes from g5.CurrentRow;
        /// e.RowIndex is used only for the range check, so the current row must already be the one
        /// wanted.
        /// </summary>
        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter da1 = new System.Data.SqlClient.SqlDataAdapter(); DataSet ds1 = new DataSet();
            DataGridViewRow mygridrow;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1)
                {
                    //Get and Show Data in Details Grid
                    cmdR.CommandText = "select_salarySlipEmployee_List_on_srcId"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g5.CurrentRow.Cells[srh3].Value.ToString();
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                    // The adapter is disposed after Fill. The filled DataSet table stays bound to
                    // g51.
                    da1.SelectCommand = cmdR; da1.Fill(ds1); da1.Dispose(); g51.DataSource = ds1.Tables[0];
                    int tw = tabMain5.Width; g51.Columns[smh].Visible = false;
                    mainPgbar.Value = 125;
                    g51.Columns[eih].Visible = false;
                    g51.Columns[tph].Visible = false;
                    g51.Columns[yn].Visible = false;
                    g51.Columns[sl].Width = 5 * tw / 100;
                    g51.Columns[en].Width = 8 * tw / 100;
                    g51.Columns[ee].Width = 25 * tw / 100;
                    g51.Columns[gs].Width = 12 * tw / 100;
                    g51.Columns[td].Width = 12 * tw / 100;
                    g51.Columns[ns].Width = 12 * tw / 100;

                    // Copies g51's widths onto g52 for every column except the last, so g52 needs
                    // at least that many columns.
                    for (int myCol = 0; myCol < g51.ColumnCount - 1; myCol++)
                        g52.Columns[myCol].Width = g51.Columns[myCol].Width;

                    for (int myRow = 0; myRow < g51.RowCount - 1; myRow++)
                    {
                        mygridrow = g51.Rows[myRow];
                        mygridrow.Cells[sl].Value = (myRow + 1).ToString();
                    }

                    // Totals are computed only after the rows are loaded and numbered.
                    findTotals5();
                    txtRemarks5.Text = g5.CurrentRow.Cells[rk3].Value.ToString();
                }
            }
            catch (Exception ex) { }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Saves one decision for the current g5 row through add_edit_PrCheckingSub2 as stage 5,
        /// type "SB", inside a transaction.
        /// </summary>
        private void btnOk5_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string xStrApproved = "Y";
            
            // CModule.dateTimeId returns "0" when it rejects the system date, and nothing is saved
            // then.
            string xIdOfDateToday = CModule.dateTimeId();
            if (xIdOfDateToday.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // An approver must be chosen; the placeholder text counts as no choice.
            if (cmbEmpNo5.Text.Equals("-Select One-"))
            { MessageBox.Show("Approved by [Emp No] is Compulsory..", cmbEmpNo5.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // The transaction starts before the try, on the shared DbModule.con, with cmdW
            // enlisted in it. The write therefore commits or rolls back as one unit.
            SqlTransaction mytrans; mytrans = DbModule.con.BeginTransaction(); cmdW.Transaction = mytrans;
            try
            {
                // The flag is Y when Approved is checked, N when Rejected is checked, and P when
                // neither is.
                if (optApproved5.Checked == false)
                    xStrApproved = optRejected5.Checked ? "N" : "P";

                cmdW.CommandText = "add_edit_PrCheckingSub2"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g5.CurrentRow.Cells[srh3].Value.ToString();
                cmdW.Parameters.Add("@pType", SqlDbType.Char).Value = "SB";
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = cmbEmpNo5.Text;
                // The date is sent as a long date string, and SQL Server converts it to
                // smalldatetime.
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate5.Value.ToLongDateString();
                cmdW.Parameters.Add("@pTime", SqlDbType.VarChar).Value = txtTime5.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = xIdOfDateToday;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = xStrApproved;
                cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 5;
                // The status text depends only on the Approved option, so both the N and the P
                // cases send "Rejected".
                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = optApproved5.Checked ? "Passed" : "Rejected";
                // "Y" is sent only when btnOk5 raised the event; any other caller sends "N".
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnOk5 ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 175;
                
                // OK is disabled after the commit so the same row cannot be submitted again from
                // this screen.
                mytrans.Commit(); MessageBox.Show("OK.."); btnOk5.Enabled = false;
            }
            catch (Exception ex)
            {
                mytrans.Rollback();
                // An exception text containing "PK" is treated as a primary-key clash, meaning a
                // decision already stored for this slip and stage.
                if (ex.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Request Passing/Approval for Ref# " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else { MessageBox.Show(ex.Message.ToString()); }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Same flow as btnSearch5_Click, but for g6. The main search lists status 5 only; the
        /// reference search lists status 8 for the typed entry number and enables the print
        /// buttons.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter da5 = new System.Data.SqlClient.SqlDataAdapter(); DataSet ds5 = new DataSet();
            DataGridViewRow mygridrow; TextInfo txtInfo = new CultureInfo("en-us", false).TextInfo;
            try
            {
                cmdR.CommandText = "select_salarySlipMaster_on_statusId_range_or_entryNo"; cmdR.Parameters.Clear();
                if (sender == btnSearch6)
                {
                    cmdR.Parameters.Add("@pStatusId1", SqlDbType.SmallInt).Value = 5;
                    cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 5;
                }
                else
                {
                    cmdR.Parameters.Add("@pStatusId1", SqlDbType.SmallInt).Value = 8;
                    cmdR.Parameters.Add("@pStatusId2", SqlDbType.SmallInt).Value = 8;
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo6.Text.Trim();
                }
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                da5.SelectCommand = cmdR; da5.Fill(ds5); g6.DataSource = ds5.Tables[0]; mainPgbar.Value = 125;

                // Column widths here are based on tabMain5's width, not tabMain6's.
                int tw = tabMain5.Width; g6.RowHeadersWidth = g1.RowHeadersWidth;
                g6.Columns[sl3].Width = tw * 4 / 100;
                g6.Columns[en3].Width = tw * 15 / 100;
                g6.Columns[ee3].Visible = false;
                g6.Columns[gs3].Width = tw * 12 / 100;
                g6.Columns[em3].Visible = false;
                g6.Columns[pu3].Width = tw * 10 / 100;
                g6.Columns[eih3].Visible = false;
                g6.Columns[pi3].Width = tw * 10 / 100;
                g6.Columns[srh3].Visible = false;
                g6.Columns[st3].Width = tw * 15 / 100;
                g6.Columns[rk3].Visible = false;

                g6.Columns[td3].Width = tw * 12 / 100;
                g6.Columns[ns3].Width = tw * 12 / 100;
                g6.Columns[cb3].Width = tw * 35 / 100;
                
                g6.Columns[sl3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g6.Columns[gs3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g6.Columns[td3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g6.Columns[ns3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int myRow = 0; myRow < g6.RowCount - 1; myRow++)
                {
                    mygridrow = g6.Rows[myRow];
                    mygridrow.Cells[sl].Value = (myRow + 1).ToString();
                    mainPgbar.Value = 135;
                    mygridrow.Cells[cb3].Value = txtInfo.ToTitleCase(txtInfo.ToLower(mygridrow.Cells[cb3].Value.ToString())) + " on " +
                                                    CModule.reverseDateTimeId(mygridrow.Cells[yd3].Value.ToString());
                    mainPgbar.Value = 195;
                }
                if (g6.RowCount > 1)
                {
                    // Selects the first row and calls g6_CellClick directly, so the details appear
                    // as soon as the search ends.
                    g6.CurrentCell = g6.Rows[sl3].Cells[sl]; txtEntryNo6.ReadOnly = true; g6_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                    if (sender == btnSearch6)
                    {
                        btnEntryNoSearch6.Enabled = false;
                        btnOK6.Enabled = true;
                    }
                    else
                    {
                        btnSearch6.Enabled = false; btnOK6.Enabled = false;
                        btnPrint6.Enabled = true;

                        btnPrintPayslip6.Enabled = true;
                    }
                }
                else
                {
                    if (sender == btnEntryNoSearch6)
                    {
                        MessageBox.Show("Reference Not Found as [Paid]. See [Transaction Summary], Check this Ref No shown there..",
                            "[Invalid Employee No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex) { }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Fills g61 and g62 like g5_CellClick does for g51, and additionally copies column
        /// visibility to g62. It puts the entry number into txtEntryNo6, right-aligns the amount
        /// columns, centres the columns after them, and enables the OK, print and Excel buttons.
        /// </summary>
        void g6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataAdapter da1 = new System.Data.SqlClient.SqlDataAdapter(); DataSet ds1 = new DataSet();
            DataGridViewRow mygridrow;
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g6.RowCount - 1)
                {
                    //Get and Show Data in Details Grid
                    cmdR.CommandText = "select_salarySlipEmployee_List_on_srcId"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = g6.CurrentRow.Cells[srh3].Value.ToString();
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                    da1.SelectCommand = cmdR; da1.Fill(ds1); da1.Dispose(); g61.DataSource = ds1.Tables[0];
                    // Widths here come from tabMain6's width.
                    int tw = tabMain6.Width; g61.Columns[smh6].Visible = false;
                    mainPgbar.Value = 125;
                    g61.Columns[eih6].Visible = false;
                    g61.Columns[tph6].Visible = false;
                    g61.Columns[yn6].Visible = false;
                    g61.Columns[sL6].Width = 5 * tw / 100;
                    g61.Columns[en6].Width = 8 * tw / 100;
                    g61.Columns[ee6].Width = 25 * tw / 100;
                    g61.Columns[gs6].Width = 12 * tw / 100;
                    g61.Columns[td6].Width = 12 * tw / 100;
                    g61.Columns[ns6].Width = 12 * tw / 100;
                    
                    for (int myCol = 0; myCol < g61.ColumnCount - 1; myCol++)
                    {
                        g62.Columns[myCol].Width = g61.Columns[myCol].Width;
                        // g62 shows exactly the columns g51's counterpart g61 shows, so the two
                        // grids keep the same layout.
                        g62.Columns[myCol].Visible = g61.Columns[myCol].Visible == true ? true : false;
                    }

                    for (int myRow = 0; myRow < g61.RowCount - 1; myRow++)
                    {
                        mygridrow = g61.Rows[myRow];
                        mygridrow.Cells[sL6].Value = (myRow + 1).ToString();
                    }

                    findTotals6();
                    txtRemarks6.Text = g6.CurrentRow.Cells[rk3].Value.ToString();

                    // Only the text before the first '-' is kept: "1234-A" becomes "1234". A value
                    // without '-' is used whole.
                    string[] xStrArr1 = g6.CurrentRow.Cells[en3].Value.ToString().Split('-'); txtEntryNo6.Text = xStrArr1[0];

                    g61.Columns[sL6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Treats the column indexes from gs6 to ns6 as one contiguous block of
                    // amounts. These are right-aligned in g61 and made unsortable in g62.
                    for (int i = gs6; i <= ns6; i++)
                    {
                        g61.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        g62.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // The columns after ns6 are centred, except the last one, which the bound
                    // leaves out.
                    for (int i = ns6 + 1; i < g61.ColumnCount - 1; i++)
                        g61.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    btnOK6.Enabled = true; btnPrint6.Enabled = true; btnExcel6.Enabled = true; btnExcel62.Enabled = true;
                }
            }
            catch (Exception ex) { }
            mainPgbar.Visible = false;
        }
    }
}
