/*
 * Handlers for a sales report form that export a PDF listing, load bills for editing, save edited
 * bill and order numbers, and bulk-remove bills. btnSearchDate_Click fills g3 from salesMaster for
 * one account and date range, and in the same batch refills tempSrcIds with every matching srcId.
 * btnChangeBillNo_Click and btnRemove_Click then work from g3's rows or from tempSrcIds, so a
 * search has to run before them. Saving changes empties tempSrcIds, which leaves the batched
 * removal path nothing to delete until the next search. Database work goes through the shared
 * commands cmdT and cmdW, with transactions begun on DbModule.con.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Management;
using System.Configuration;
using System.Diagnostics;

namespace Welsaren
{
    public partial class SalesReport : Form
    {
        /// <summary>
        /// Builds a two-table PDF: a heading table with optional logo, company lines, title and the
        /// doctor and date range, then a seven-column list made from g2's rows. It writes the file
        /// to the configured printing-media folder and then starts a process on it. File errors are
        /// matched by message text so the user sees a hint about the folder setting instead of the
        /// raw exception.
        /// </summary>
        private void btnPdfCareOf_Click(object sender, EventArgs e)
        {
            int r = 0, i = 0, j = 0;
            DataGridViewRow row;
            string imgFile = "", companyName = "", secondLine = "", thirdLine = "", errMessage = "", bold = "";
            // Must match the number of entries in pHead and headerwidths2, since tbl2 is built
            // with this many columns.
            int cols = 7;
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            string wFileName = "From" + dtpDateFrom2.Text + "To" + dtpDateTo2.Text;
            bold = "0"; int fsize = 0;
            // The page size is A4, with margins of 50 left, 50 right, 50 top and 35 bottom.
            Document docA5 = new Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            Font TitleFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font mainHead = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font sFonts = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font bFonts = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font subTitle = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);

            try
            {
                companyName = DbModule.companyName;
                secondLine = DbModule.secondLine;
                thirdLine = DbModule.thirdLine;
                // Used as a bare path prefix: the report path is this value plus
                // "SurgeryReport.pdf", so the setting needs a trailing separator to land inside
                // the folder.
                imgFile = ConfigurationManager.AppSettings["printingMedia"];
                bold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // int.Parse throws if the registry entry is missing or not numeric, which ends in
                // the outer catch and shows that message.
                fsize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                // Body font for the data rows, bold only when reportContentBold is exactly "1".
                Font bFonts1 = FontFactory.GetFont(DbModule.pdfFontName, fsize, bold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                PdfWriter writer;
                TwoColumnHeaderFooter PageEventHandler;

                try
                {
                    // FileMode.Create overwrites an earlier report, and fails if the file is still
                    // open elsewhere, which the catch below turns into a message before returning.
                    writer = PdfWriter.GetInstance(docA5, new FileStream(imgFile + "SurgeryReport.pdf", FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();

                    // The page event handler is attached before docA5.Open() so it is in place
                    // when page content starts.
                    writer.PageEvent = PageEventHandler;
                    docA5.Open();
                }
                catch (Exception e1)
                {
                    // Text containing "privilege" gives the drive hint; any other error shows its
                    // message together with the configured folder.
                    errMessage = (e1.ToString().Contains("privilege")) ? "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]" : e1.Message.ToString() + " " + imgFile + " [To Change this, See Printer Settings->Printing Media]";
                    MessageBox.Show(errMessage, "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Create Table & Define Column Proportion
                PdfPTable tbl = new PdfPTable(5);
                tbl.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();

                // The logo is added only when showCustomerLogo is "1"; a missing image file makes
                // FromFile throw into the outer catch.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    string imCust = Application.StartupPath + @"\Images\LOGO100x60.jpg";
                    System.Drawing.Image bmpCust = System.Drawing.Image.FromFile(imCust);
                    Image imCustjpg = Image.GetInstance(bmpCust, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // Fixed size of 100 by 61 points with a one-point black box border.
                    imCustjpg.ScaleAbsolute(100f, 61f);
                    imCustjpg.Border = Rectangle.BOX;
                    imCustjpg.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    imCustjpg.BorderWidth = 1f;
                    cell = new PdfPCell(imCustjpg);

                    cell.Rowspan = 5;
                    tbl.AddCell(cell);
                }

                // Add Heading

                string cmbd = cmbDoctor2.Text;
                cell = new PdfPCell(new Phrase(companyName, TitleFont));
                cell.BorderWidth = 0f;
                cell.Colspan = 5; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tbl.AddCell(cell);

                cell = new PdfPCell(new Phrase(secondLine, mainHead));
                cell.BorderWidth = 0f;
                cell.Colspan = 5; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tbl.AddCell(cell);

                // Two empty, borderless cells used only as vertical spacing under the company
                // lines.
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", bFonts));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl.AddCell(cell);
                }
                // Spans four of the five columns and is right-aligned.
                cell = new PdfPCell(new Phrase("Pharmacy Sales Vs C/o Doctor", subTitle));
                cell.BorderWidth = 0f;
                cell.Colspan = 4; cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                tbl.AddCell(cell);

                for (i = 0; i < 1; i++)
                {
                    cell = new PdfPCell(new Phrase("", bFonts));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("Doctor :" + cmbd + "[From:" + dtpDateFrom2.Text + " To:" + dtpDateTo2.Text + "]", sFonts));
                cell.BorderWidth = 0f;
                cell.Colspan = 4; cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                tbl.AddCell(cell);

                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", bFonts));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 7; cell.Rowspan = 2; cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl.AddCell(cell);
                }

                PdfPTable tbl2 = new PdfPTable(cols);
                tbl2.WidthPercentage = 100;

                // Relative widths add up to 15.75, so Product Name gets 5/15.75, about 32% of the
                // page width, and S# under 5%.
                float[] headerwidths2 = { 0.75f, 2.00f, 5.00f, 2.00f, 2.00f, 2.00f, 2.00f };
                tbl2.SetWidths(headerwidths2);
                tbl2.SpacingBefore = 4f;
                string[] pHead = { "S#", "Code", "Product Name", "Purchase", "Sale", "Balance", "Catalogue" };

                for (j = 0; j < cols; j++)
                {
                    cell = new PdfPCell(new Phrase(pHead[j]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl2.AddCell(cell);
                }

                int n = 1;
                // Repeats the gray heading row at the top of every page the list spills onto.
                tbl2.HeaderRows = 1;

                // Stops before g2's last row. Rows whose first cell is empty are skipped without
                // advancing n, so S# stays consecutive; for example if the second of three rows is
                // empty, the printed numbers are 1 and 2.
                for (r = 0; r < g2.RowCount-1; r++)
                {
                    row = g2.Rows[r];
                    if (row.Cells[0].Value.ToString().Equals(""))
                    {
                       continue;
                    }
                    // Columns map as S# from n, then Code, Product Name, Purchase, Sale, Balance
                    // and Catalogue from cells 3 to 8 of the row.
                    cell = new PdfPCell(new Phrase(n.ToString(), bFonts1));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl2.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), bFonts1));
                    cell.VerticalAlignment = 2;
                    tbl2.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), bFonts1));
                    cell.VerticalAlignment = 2;
                    tbl2.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), bFonts1));
                    cell.VerticalAlignment = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl2.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[6].Value.ToString(), bFonts1));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl2.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[7].Value.ToString(), bFonts1));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl2.AddCell(cell);

                    cell = new PdfPCell(new Phrase(row.Cells[8].Value.ToString(), bFonts1));
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tbl2.AddCell(cell);

                    n++;

                }

                // The heading table is added first so it prints above the list; Close flushes and
                // closes the file, which has to finish before it is started below.
                docA5.Add(tbl);
                docA5.Add(tbl2);

                docA5.Close();

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                ProcessStartInfo psi = new ProcessStartInfo(imgFile + "SurgeryReport.pdf");
                p.StartInfo = psi;
                p.Start();
            }
            catch (Exception e1)
            {
                // "used by another process" usually means the earlier PDF is still open in a
                // viewer, so the user is asked to close it.
                if (e1.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Access-denied errors get the same advice as the drive error above; anything
                    // else shows the plain message.
                    if (e1.ToString().Contains("required privilege") || e1.ToString().Contains("UnauthorizedAccess"))  // Access is Denied
                        MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBox.Show(e1.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Resets both date pairs to CModule.systemDate on every change of the box, whether it is
        /// being checked or unchecked; errors are ignored.
        /// </summary>
        private void chkShowToday_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.dtpFromDate.Text = CModule.systemDate.ToLongDateString();
                this.dtpToDate.Text = CModule.systemDate.ToLongDateString();

                this.dtpDateFrom2.Text = CModule.systemDate.ToLongDateString();
                this.dtpDateTo2.Text = CModule.systemDate.ToLongDateString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On an Up or Down key the current cell jumps back to row 0, column sl, and the cell-click
        /// handler runs as if that first cell were clicked. An empty g1 throws here and is ignored.
        /// </summary>
        private void g1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    g1.CurrentCell = g1.Rows[0].Cells[sl];
                    g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnSearchDate_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            string sql = "";
            // Chooses two decimals when fmtStr is "{0:0.00}" and three otherwise; the value
            // becomes @pDc in the SQL and picks the DECIMAL scale of Amount.
            string draft = fmtStr == "{0:0.00}" ? "2" : "3";
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g13.DataSource = null;
            DataGridViewRow dr = null;
            // getPageType returns semicolon-separated fields; the second one is the account used
            // as @pAcc.
            string pg = getPageType();
            string[] sp = pg.Split(';');
            string acc = sp[1];
            // Dates are sent as unpadded year-month-day strings, so month 3 and day 7 give
            // "...-3-7", and SQL Server converts them for the BETWEEN test.
            string yy = dtpFromDate2.Value.Year + "-" + dtpFromDate2.Value.Month + "-" + dtpFromDate2.Value.Day;
            string ty = dtpToDate2.Value.Year + "-" + dtpToDate2.Value.Month + "-" + dtpToDate2.Value.Day;

            try
            {
                // Clears tempSrcIds before the select. Bill# and New No#, Order# and New#, and
                // both wSale columns start with equal values, so the change handler can spot edits
                // by comparing each pair. Sale To prefers the patient, then the customer when
                // accId is above 1, then "Cash" for accId 1 with no cashnames row, otherwise the
                // cashnames name.
                sql = "delete from tempSrcIds;"+
                    "declare @pDc tinyint;set @pDc=" + draft + ";" +
                    "SELECT sm.srcId,0 'S#',convert(varchar,salesDate,3) 'Date',sm.entryNo 'Bill#',sm.entryNo 'New No#'," +
                    "CASE WHEN sm.patientId>0 AND p.patient is not null then p.patientNo + ', ' + p.patient WHEN sm.accId>1 then c.custNo + ', ' + c.customer " +
                    "WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'Sale To'," +
                    "case when @pDc=2 then convert(varchar,CAST(sm.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.amount AS DECIMAL(12,3))) end 'Amount'," +
                    "sm.dpNo 'Order#',sm.dpNo 'New#'," +
                    "sm.wSale 'W/Sale',sm.wSale,sm.sa,case when s.srcId is null then 0 else s.srcId end 'S.SrcId'," +
                    "case when j.srcId is null then 0 else j.srcId end 'J.SrcId',sm.ja,sm.account FROM salesMaster sm " +
                    "LEFT JOIN patients p ON sm.patientId=p.patientId LEFT JOIN customers  c ON sm.accId=c.accId " +
                    "LEFT JOIN cashnames cn ON sm.srcId=cn.srcId LEFT JOIN sources s ON sm.srcId=s.srcId " +
                    "LEFT JOIN journal j ON sm.srcId=j.srcId WHERE sm.srcId>0 and sm.account=@pAcc AND sm.cancel=0 AND salesDate BETWEEN @pFrom AND @pTo";

                // Sorts by the numeric tail of the bill number: '/' and '-' are removed, then
                // everything from the first digit on is converted to int. For example "SB/12-5"
                // becomes "SB125"; its first digit is at position 3, so the right 5-2=3 characters
                // "125" give 125. A bill number with no digit, or with a letter after its first
                // digit, fails the conversion, and the catch below clears the grid and shows the
                // error.
                string orderby = (chkSortEntryNo2.Checked) ? "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))" :
                "sm.dpNo";
                // The insert uses the same account, cancel and date filter as the select, so
                // tempSrcIds holds the same set of bills the grid shows at search time. Rows sort
                // by sales date first, then by the chosen key.
                cmdT.CommandText = sql + " ORDER BY sm.salesDate," + orderby
                    + ";insert into tempSrcIds SELECT srcId FROM salesMaster WHERE srcId>0 and account=@pAcc AND cancel=0 AND salesDate BETWEEN @pFrom AND @pTo";
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pAcc", acc);
                cmdT.Parameters.AddWithValue("@pFrom", yy);
                cmdT.Parameters.AddWithValue("@pTo", ty);

                da.SelectCommand = cmdT;
                // Only the select returns rows, so the grid's data is ds.Tables[0]; the insert
                // adds no result set.
                da.Fill(ds);
                g3.DataSource = ds.Tables[0];
                mainPgbar.Value = 195;
                // Replaces the placeholder 0 in S# with 1, 2, 3 and so on, leaving g3's last row
                // out.
                for (int r = 0; r < g3.RowCount - 1; r++)
                {
                    dr = g3.Rows[r];
                    dr.Cells[sl5].Value = (r + 1).ToString();
                }
                // Arrangethe DataGridView

                g3.Columns[srh5].Visible = false;
                // Column widths are percentages of g3's width; for a width of 800, sl5 gets 40 and
                // cu5 gets 200.
                float W = g3.Width;

                g3.Columns[sl5].Width = (int)Convert.ToInt16((W * 5) / 100);
                g3.Columns[en5].Width = (int)Convert.ToInt16((W * 12) / 100);
                g3.Columns[dt5].Width = (int)Convert.ToInt16((W * 10) / 100);
                g3.Columns[cu5].Width = (int)Convert.ToInt16((W * 25) / 100);
                g3.Columns[en52].Width = (int)Convert.ToInt16((W * 12) / 100);
                g3.Columns[ws52].Visible = false; g3.Columns[sa52].Visible = false; g3.Columns[ja52].Visible = false; g3.Columns[ak52].Visible = false;
                g3.Columns[am5].Width = (int)Convert.ToInt16((W * 9) / 100);
                g3.Columns[am5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g3.Columns[dp5].Width = (int)Convert.ToInt16((W * 10) / 100);
                g3.Columns[dp5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[dp52].Width = (int)Convert.ToInt16((W * 10) / 100);
                g3.Columns[dp52].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g3.Columns[ws5].Width = (int)Convert.ToInt16((W * 10) / 100);
                g3.Columns[ws5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                btnRemoveAll.Enabled = false;
                btnRecovery.Enabled = false;
                mainPgbar.Visible = false;
                // Removal is offered only when g3 has more than two rows, a login location is set
                // and the button's Tag is "1".
                if (g3.RowCount > 2 && DbModule.loginLocationId > 0 && btnRemoveAll.Tag.Equals("1")) //removeSales
                {
                    btnRemoveAll.Enabled = true;
                    btnRecovery.Enabled = true;
                }

            }
            catch (Exception e1)
            {
                // A failed search clears g3 and keeps both removal buttons off.
                g3.DataSource = null;
                btnRemoveAll.Enabled = false;
                btnRecovery.Enabled = false;
                MessageBox.Show(e1.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Sends keystrokes typed into the cell editor to g5_KeyPress.
        /// </summary>
        private void g5_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Handles key pressed events and send them to g5_KeyPress.
                e.Control.KeyPress += new KeyPressEventHandler(g5_KeyPress);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Uppercases each typed character and blocks typing outside en52, dp52 and ws5 of g3. en52
        /// takes any character, dp52 only digits and ws5 only N or Y; other keys such as Backspace
        /// are blocked in those last two. Errors are ignored.
        /// </summary>
        private void g5_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if (g3.CurrentCell.ColumnIndex == en52 || g3.CurrentCell.ColumnIndex == dp52 || g3.CurrentCell.ColumnIndex == ws5)
                {
                    if (g3.CurrentCell.ColumnIndex == dp52 && !char.IsDigit(e.KeyChar))
                    { e.Handled = true; return; }

                    if (g3.CurrentCell.ColumnIndex == ws5)
                    {
                        string allowCharW = "NY";
                        if (!allowCharW.Contains(e.KeyChar.ToString()))
                        { e.Handled = true; return; }
                    }
                }
                else
                    e.Handled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends each edited row in g3 to update_sales_refNo and reports how many rows were sent. A
        /// duplicate-number error stops the loop, leaving earlier rows already saved.
        /// </summary>
        private void btnChangeBillNo_Click(object sender, EventArgs e)
        {
            DataGridViewRow dr = null;
            int m = 0;
            string errMessage = "";
            // The bar's maximum leaves room for the i + 10 values set in the loop.
            mainPgbar.Maximum = g3.RowCount + 100;
            mainPgbar.Visible = true;

            try
            {
                cmdW.CommandText = "update_sales_refNo";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int);
                cmdW.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar);
                cmdW.Parameters.Add("@pSrcEntryNo", System.Data.SqlDbType.VarChar);
                cmdW.Parameters.Add("@pWSale", System.Data.SqlDbType.Char);
                // Rows with a blank new number or blank New# are skipped. A row counts as changed
                // when the trimmed, uppercased new bill number differs from Bill#, New# differs
                // from Order#, or the ws5 and ws52 values differ.
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    dr = g3.Rows[i];
                    if (!dr.Cells[en52].Value.ToString().Trim().Equals("") &&
                        !dr.Cells[dp52].Value.ToString().Trim().Equals(""))
                    {
                        if (!dr.Cells[en5].Value.ToString().Equals(dr.Cells[en52].Value.ToString().ToUpper().Trim()) ||
                            !dr.Cells[dp5].Value.ToString().Equals(dr.Cells[dp52].Value.ToString()) || !dr.Cells[ws5].Value.ToString().Equals(dr.Cells[ws52].Value.ToString()))
                        {
                            cmdW.Parameters[0].Value = dr.Cells[srh5].Value.ToString();
                            cmdW.Parameters[1].Value = dr.Cells[en52].Value.ToString().Trim();
                            // The third parameter is the new number with the prefix "Bill#:".
                            cmdW.Parameters[2].Value = "Bill#:" + dr.Cells[en52].Value.ToString().Trim();
                            // Only the first character of the ws5 value counts: "Y" sends Y and
                            // anything else sends N. An empty value makes Substring throw into the
                            // catch.
                            cmdW.Parameters[3].Value = (dr.Cells[ws5].Value.ToString().Substring(0, 1).Equals("Y")) ? "Y" : "N";
                            cmdW.ExecuteNonQuery();
                            m++; mainPgbar.Value = i + 10;
                        }
                    }
                }
                // Emptying tempSrcIds here means a batched removal after a save finds no bills
                // until the next search.
                cmdT.CommandText = "delete from tempSrcIds;"; cmdT.ExecuteNonQuery();
                MessageBox.Show("OK, [" + m.ToString() + " Entrie[s]..]");
                mainPgbar.Visible = false;
            }
            catch (Exception e1)
            {
                // The message text is searched for "duplicate", and the failing row's new number
                // is shown in the caption.
                errMessage = (e1.ToString().Contains("duplicate")) ? "Change will Cause Duplicate Entry.." : e1.Message.ToString();
                MessageBox.Show(errMessage, "{New Number: " + dr.Cells[en52].Value.ToString().Trim() + "]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the placeholder text on entry so the user starts typing into an empty box.
        /// </summary>
        private void txtHeading_Enter(object sender, EventArgs e)
        {
            if (this.txtHeading.Text.Equals("-Heading in Print-"))
            {
                this.txtHeading.Text = "";
            }
        }

        /// <summary>
        /// Removes the searched bills after two confirmations, by one of two paths. The batched
        /// path deletes from the tables directly by srcId in tempSrcIds; the per-row path calls
        /// stored procedures for each g3 row inside one transaction.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
             mainPgbar.Maximum = 210; mainPgbar.Visible = true; mainPgbar.Value = 5;
            string sql = "";
            string fType = "S";
            DataGridViewRow dr = null;
            // removed starts as g3's row count less one; the batched path overwrites it with
            // counts from tempSrcIds.
            int os = 0, file = 0, removed = g3.RowCount - 1;
            SqlTransaction trW = null;

            if (MessageBox.Show("Delete Selected Sales Details?", "[BULK SALES REMOVAL!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("When Bill Removed, Bill Details fully removed from Sales Register & Cash Book, so Bill# is Free and Reusable, and Stock Increases & Cash Balance Decreases.   Are you sure to Remove?", "[BULK SALES REMOVAL!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The batched path runs only when stock is not being adjusted and neither
                        // hospital nor DbModule.gasAgency is set; it has no stock,
                        // demand-collection or cylinder steps.
                        if (!chkAdjustStock2.Checked && !hospital && !DbModule.gasAgency)
                        {
                            // Four passes run (4000, 8000, 12000, 16000), each in its own
                            // transaction that is committed. Every pass ends by removing its bills
                            // from tempSrcIds. A failure in
                            // a later pass rolls back only that pass, not an earlier commit.
                            cmdT.CommandText = "select count(*) from tempSrcIds"; removed = Convert.ToInt32(cmdT.ExecuteScalar());
                            // file is the TOP size of each pass, so successive passes can remove
                            // up to 4000, 8000, 12000 and 16000 bills, 40000 in total. With 10000
                            // ids, the first pass removes 4000, the second the remaining 6000, and
                            // the last two find nothing.
                            for (file = 4000; file < 20000; file = file + 4000)
                            {

                                trW = DbModule.con.BeginTransaction();
                                cmdT.Transaction = trW;
                                mainPgbar.Value = 50;
                                // Every statement reselects the same lowest srcIds because
                                // tempSrcIds is not changed until the final delete, so all six
                                // tables lose the same bills, salesMaster last.
                                sql = "DELETE FROM salesSub WHERE srcId in(select top " + file + " srcId from tempSrcIds order by srcId);" +
                                    "DELETE FROM sources WHERE srcId in(select top " + file + " srcId from tempSrcIds order by srcId);" +
                                    "DELETE FROM cashNames WHERE srcId in(select top " + file + " srcId from tempSrcIds order by srcId);" +
                                    "DELETE FROM journal WHERE srcId in(select top " + file + " srcId from tempSrcIds order by srcId);" +
                                    "DELETE FROM transeditHistory WHERE srcId in(select top " + file + " srcId from tempSrcIds order by srcId);" +
                                    "DELETE FROM salesMaster WHERE srcId in(select top " + file + " srcId from tempSrcIds order by srcId);";
                                cmdT.CommandText = sql + "delete from tempSrcIds where srcId in(select top " + file + " srcId from tempSrcIds order by srcId);"; cmdT.ExecuteNonQuery();
                                trW.Commit();
                                mainPgbar.Value = 200;
                            }
                            // The number reported is the count before the passes less whatever is
                            // still left in tempSrcIds.
                            cmdT.CommandText = "select count(*) from tempSrcIds"; removed -= Convert.ToInt32(cmdT.ExecuteScalar());
                        }

                        else
                        {
                            // One transaction covers every row, so a failure on any bill rolls
                            // back all the bills before it as well.
                            trW = DbModule.con.BeginTransaction();
                            cmdW.Transaction = trW;
                            for (int r = 0; r < g3.RowCount - 1; r++)
                            {
                                dr = g3.Rows[r];
                                // os cycles from 1 to 200 and back, which keeps the bar value
                                // under its maximum of 210 however many rows there are.
                                mainPgbar.Value = os + 1;
                                os = (os < 200) ? os + 1 : 1;
                                // Rows with no srcId are skipped.
                                if (dr.Cells[srh5].Value == null || dr.Cells[srh5].Value.ToString().Equals(""))
                                    continue;

                                // Stock is restored only when chkAdjustStock2 is checked and the
                                // row's sa52 value is "1".
                                if (chkAdjustStock2.Checked && dr.Cells[sa52].Value.ToString().Equals("1"))
                                {
                                    // Update Stock
                                    cmdW.CommandText = "update_stock_on_sales_remove";
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dr.Cells[srh5].Value.ToString();
                                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                    cmdW.ExecuteNonQuery();
                                }
                                if (hospital)
                                {
                                    cmdW.CommandText = "delete_demand_collection_on_sales_remove";
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dr.Cells[srh5].Value.ToString();
                                    cmdW.Parameters.Add("@pTypeId", SqlDbType.Char).Value = "8";
                                    cmdW.ExecuteNonQuery();
                                }

                                // Runs for every row with a srcId, with file type "S", after the
                                // optional stock and hospital steps.
                                cmdW.CommandText = "delete_sales_details_on_SrcId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dr.Cells[srh5].Value.ToString();
                                cmdW.Parameters.Add("@pFtype", SqlDbType.Char).Value = fType;
                                cmdW.ExecuteNonQuery();
                                // Gas-agency installs also clear the bill's cylinder lines,
                                // passing status 2.
                                if (DbModule.gasAgency)
                                {
                                    cmdW.CommandText = "delete_saleCylinderSub";
                                    cmdW.Parameters.Clear();
                                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = dr.Cells[srh5].Value.ToString();
                                    cmdW.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 2;
                                    cmdW.ExecuteNonQuery();
                                }
                            }
                            trW.Commit();
                        }
                        // On the per-row path the count is the grid row count less the last row, so
                        // it includes any rows skipped above.
                        MessageBox.Show("OK, Deleted [" + removed.ToString() + " Entries..]", "[REMOVAL!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // g3 is cleared after a successful removal, so another search is needed
                        // before the next action.
                        g3.DataSource = null;
                    }
                    catch (Exception e1)
                    {
                        // In the batched path this undoes only the pass that failed; passes
                        // already committed stay deleted.
                        trW.Rollback();
                        MessageBox.Show(e1.Message.ToString());
                    }
                    mainPgbar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Keeps each To date no earlier than its From date by moving To forward to match; moving
        /// From back never changes To.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender == dtpFromDate)
                {
                    DateTime frmDate = dtpFromDate.Value;
                    if (frmDate.CompareTo(dtpToDate.Value) > 0)
                    {
                        dtpToDate.Value = dtpFromDate.Value;
                    }
                }
                else if (sender == dtpFromDate2)
                {
                    if (dtpFromDate2.Value.CompareTo(dtpToDate2.Value) > 0)
                    {
                        dtpToDate2.Value = dtpFromDate2.Value;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows usage steps for changing bill numbers and S# ordering, plus notes on bill dates
        /// and the removal permission.
        /// </summary>
        private void btnHelp2_Click(object sender, EventArgs e)
        {
            string hp = "[I] How to Change Bill No?\n" +
                "a. Search your Bills [after selecting From-Date, Click Search].\n" +
                "b. Type New Bill under New No# [type against each changing Bill No]\n" +
                "c. Finally Click Change\n\n" +
                "[II] How to Change Bill Display Serial Ordering No [S#]?\n" +
                "a. Search your Bills [after selecting From-Date, Click Search].\n" +
                "b. Type New Serial No under New# [type against each changing Serial No]\n" +
                "c. Finally Click Change\n\n" +
                "[NOTE: 1. TO CHANGE BILL DATE, go to Sale Bill Page, follow the procedure for Changing Bill.\n" +
                "2. REMOVE SALES Permission will not Work for Admin/Staff.  For this Create a User seperately, and give Permission]";

            MessageBox.Show(hp, "[Help?]");
        }
    }
}
