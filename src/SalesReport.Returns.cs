/*
 * Handles the sales-return side of the SalesReport form: searching returns, exporting them to PDF
 * and Excel, running a doctor-wise item query and opening a purchase-order dialog. The search
 * handler builds SQL over salesReturnMaster on the shared command cmdT, binds the result to g1 and
 * appends a totals row. The PDF export then reads g1's rows, and the Excel export writes g13's
 * visible columns under a heading taken from g1's current row. So the search has to run before
 * either export has data to write. cmdT and cmdR are reused across handlers, which is why their
 * Parameters collections are cleared around each use, and mainPgbar is stepped out of a maximum of
 * 200 as each handler progresses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Globalization;
using ExcelLibrary;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;


namespace Welsaren
{
    public partial class SalesReport : Form
    {
        void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits, letters, backspace (char 8) and '/'; any other key is
            // swallowed by setting Handled, so it never reaches the textbox.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsLetter(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '/') e.Handled = true;
        }

        private void btnPdfMain_Click(object sender, System.EventArgs e)
        {
            // The progress bar runs on a 0–200 scale: 25 at start, 125 once the heading query has
            // run, then hidden after the file opens.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int i = 0, j = 0;// i for rows,j for columns
            DataGridViewRow row;
            SqlDataReader dr = null;
            string strPrintFolder = "", strMessage = "", strFileName = "";
            string strCompName = "", strAddress = "", strPhone = "";
            string subHeading = "";
            string eBold = "0";
            int eSize = 0;

            System.IO.FileStream fs4;
            // A4 page with margins of 50 on the left, right and top and 35 at the bottom, in
            // points.
            Document doc1 = new Document(PageSize.A4, 50, 50, 50, 35);
            Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font fontC = FontFactory.GetFont(DbModule.pdfFontName, 0);
            Font fontH3NoBold = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font fontSubHeading = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            Font fontH3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            Font fontHBold = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            Font fontHColHeading = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.BOLD);

            // Any exception from reading the parent's status strip, such as a failed cast when the
            // parent isn't a MainForm, is ignored, so building the PDF carries on.
            try
            {
                string fntNameS = ((MainForm)this.ParentForm).statusStrip.Items[2].Text;
            }
            catch (Exception) { }

            try
            {
                // One reader returns name/value pairs from both tables, so the loop below sorts
                // them by the key in column 0. Keys that are missing leave their defaults: empty
                // strings, eBold "0" and eSize 0.
                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                "UNION select * from registryTable where fentry in('reportContentBold','reportContentSize')";
                cmdT.CommandText = sql; dr = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName")) strCompName = dr[1].ToString();
                    else if (dr[0].ToString().Equals("secondLine")) strAddress = dr[1].ToString();
                    else if (dr[0].ToString().Equals("thirdLine")) strPhone = dr[1].ToString();
                    else if (dr[0].ToString().Equals("reportContentBold")) eBold = dr[1].ToString();
                    else if (dr[0].ToString().Equals("reportContentSize")) eSize = int.Parse(dr[1].ToString());
                }
                dr.Close();
                strPrintFolder = ConfigurationManager.AppSettings["printingMedia"];
                // The body font uses the stored size and is bold only when reportContentBold is
                // exactly "1". Example: "1" and 9 give a bold 9-point font.
                Font fontsRCL = FontFactory.GetFont(DbModule.pdfFontName, eSize, eBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                PdfWriter wri1;
                TwoColumnHeaderFooter tchF;
                try
                {
                    // The folder setting is concatenated directly with the file name, so it must
                    // already end in a path separator. FileMode.Create overwrites any earlier
                    // SalesReport.pdf.
                    strFileName = strPrintFolder + "SalesReport.pdf";
                    fs4 = new FileStream(strFileName, FileMode.Create);

                    wri1 = PdfWriter.GetInstance(doc1, fs4);
                    tchF = new TwoColumnHeaderFooter();
                    // The header/footer object is attached as the page event before Open, so the
                    // first page receives it too.
                    wri1.PageEvent = tchF;
                    doc1.Open();


                }
                catch (Exception eDrv)
                {
                    strMessage = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An error text mentioning "privilege" gets the fixed drive advice. Any other
                    // error shows its own message plus the configured folder. The handler then
                    // returns without writing anything.
                    MessageBox.Show(eDrv.ToString().Contains("privilege") ? strMessage : eDrv.Message.ToString() + " " +
                    strPrintFolder + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                subHeading = txtHeading.Text;

                // The placeholder text or an empty box means no custom heading, so a default is
                // picked from the form's Tag. A Tag containing "returns" gives the returns title.
                if (txtHeading.Text.Equals("-Heading in Print-") || txtHeading.Text.Equals(""))
                {
                    subHeading = this.Tag.ToString().Contains("returns") ? "SALES RETURNS REPORTS" : "SALES REPORTS";
                    if (chkRetail.Checked && !chkWholeSale.Checked) strMessage = "[RETAIL SALES]";
                    else if (!chkRetail.Checked && chkWholeSale.Checked) strMessage = "[WHOLE SALES]";
                }

                PdfPTable tbH;
                PdfPCell cellH; //****************heading & company adress etc.., how those to be printed

                // Six columns, with every cell spanning all six, so each heading line sits on its
                // own full-width row.
                tbH = new PdfPTable(6);  //For Heading
                tbH.WidthPercentage = 100f;//*****************

                cellH = new PdfPCell();
                cellH = new PdfPCell(new Phrase(strCompName, fontH1));
                cellH.BorderWidth = 0;
                cellH.Colspan = 6;
                cellH.HorizontalAlignment = 1; //0=Left,1=Centre,2=Right
                tbH.AddCell(cellH);

                cellH = new PdfPCell(new Phrase(strAddress, fontH3));
                cellH.BorderWidth = 0;
                cellH.Colspan = 6;
                cellH.HorizontalAlignment = 1; //0=Left,1=Centre,2=Right
                tbH.AddCell(cellH);

                // A borderless cell holding a newline gives a blank spacer line between the
                // address and the title.
                cellH = new PdfPCell(new Phrase("\n", fontH3));
                cellH.BorderWidth = 0;
                cellH.Colspan = 6;
                tbH.AddCell(cellH);

                cellH = new PdfPCell(new Phrase(subHeading, fontH3NoBold));
                cellH.BorderWidth = 0;
                cellH.Colspan = 6;
                cellH.HorizontalAlignment = 1; //0=Left,1=Centre,2=Right
                tbH.AddCell(cellH);

                cellH = new PdfPCell(new Phrase("From:" + dtpFromDate.Text + " To:" + dtpToDate.Text, fontsRCL));
                cellH.BorderWidth = 0;
                cellH.Colspan = 6;
                tbH.AddCell(cellH);

                TextInfo txt;
                txt = new CultureInfo("en-us", false).TextInfo;
                strMessage = txt.ToTitleCase(txt.ToLower(""));

                float amtTotal = 0;
                int cols = 4;

                PdfPTable tb;
                PdfPCell cell; //***********data building how to be printed
                tb = new PdfPTable(cols);
                tb.WidthPercentage = 100f;//*****************
                // Relative widths summing to 10.25. "Sales To" gets 5/10.25, about 49% of the
                // page, and S# about 7%.
                tb.SetWidths(new float[] { 0.75f, 3f, 5f, 1.5f });
                tb.SpacingBefore = 4;
                string[] hArr = { "S#", "Ref#, Date", "Sales To", "Amount" };
                //headers in position
                for (j = 0; j < cols; j++)
                {
                    cell = new PdfPCell(new Phrase(hArr[j]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    switch (j)
                    {
                        // The S# and Amount headers are centred (1); the two text columns are
                        // left-aligned (0).
                        case 0:
                        case 3:
                            cell.HorizontalAlignment = 1;
                            break;
                        default:
                            cell.HorizontalAlignment = 0;
                            break;
                    }
                    tb.AddCell(cell);
                }
                // Marks the first row as a header, so iText repeats it at the top of every page
                // the table spans.
                tb.HeaderRows = 1;//includes headers also

                // Stops one short of RowCount, so the grid's last row is never read.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    // The totals row that btnSearchReturn_Click appends leaves this cell unset, so
                    // it reads as empty and is skipped. Only real return rows are printed and
                    // summed.
                    if (row.Cells[dt].Value.ToString().Equals("")) continue;
                    cell = new PdfPCell(new Phrase(row.Cells[sl].Value.ToString(), fontsRCL));
                    cell.HorizontalAlignment = 1;
                    tb.AddCell(cell);
                    // The reference number and the date are joined into the single "Ref#, Date"
                    // column.
                    cell = new PdfPCell(new Phrase(row.Cells[en].Value.ToString() + ", " + row.Cells[dt].Value.ToString(), fontsRCL));
                    tb.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[cu].Value.ToString(), fontsRCL));
                    tb.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[am].Value.ToString(), fontsRCL));
                    cell.HorizontalAlignment = 2;
                    tb.AddCell(cell);
                    // The PDF total is summed again from the printed Amount cells rather than read
                    // from the grid's totals row. A non-numeric cell throws into the outer catch.
                    amtTotal += float.Parse(row.Cells[am].Value.ToString());
                }//for end
                // "TOTAL" spans the first three columns, so the total amount lines up under the
                // right-aligned Amount column.
                cell = new PdfPCell(new Phrase("TOTAL", fontH3));
                cell.Colspan = 3;
                cell.HorizontalAlignment = 1;
                tb.AddCell(cell);
                cell = new PdfPCell(new Phrase(amtTotal.ToString(fmtStr2), fontH3));
                cell.HorizontalAlignment = 2;
                tb.AddCell(cell);

                // The heading table is added before the data table. Close finishes writing the
                // file, which must happen before it is opened below.
                doc1.Add(tbH); doc1.Add(tb);
                doc1.Close();
                Process p = new Process();
                // Starts a process on the saved file path so the finished PDF opens for viewing.
                ProcessStartInfo psi = new ProcessStartInfo(strFileName);
                p.StartInfo = psi;
                p.Start();
                mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                // Errors are classified by text. A file lock, typically a SalesReport.pdf still
                // open from an earlier export, gets its own message, and so do access-rights
                // failures.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else { MessageBox.Show(ex.Message.ToString()); }
            }
        }

        private void btnSearchReturn_Click(object sender, System.EventArgs e)
        {
            // An "estimate" form Tag searches account 0, otherwise account 1. The checkbox then
            // widens the IN list. Example: Tag without "estimate" and box checked gives account
            // in(1,0); box unchecked gives in(1,1).
            string searchStr = "", searchStrs = this.Tag.ToString().ToLower().Contains("estimate") ? "0" : "1";
            // The decimal scale follows the display format: "{0:0.00}" gives 2, anything else
            // gives 3. That scale is spliced into each DECIMAL(12,n) cast below.
            string memberChange = fmtStr == "{0:0.00}" ? "2" : "3", sNo = chkEstimateAlso.Checked ? "0" : searchStrs;//sno for estimate print search
            float amtTotal = 0, dcTotal = 0, exTotal = 0, rdTotal = 0;
            SqlDataAdapter adpt = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Unbinds g13, so details from an earlier selection are cleared before new results
            // arrive.
            g13.DataSource = null;
            DataGridViewRow row = null;
            string qry = "";
            float totalAmt = 0;
            int i = 0;

            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 50;

            // Dates are built as year-month-day with no zero padding and passed as text in the
            // BETWEEN clause.
            String dts = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day,
            dte = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;

            try
            {
                // cmdT is shared with the other handlers, so stale parameters are dropped before
                // this query adds its own.
                cmdT.Parameters.Clear();
                // 'S#' is selected as a constant 0 and renumbered in the grid later. 'Sale To'
                // takes the first matching case: a patient that exists when patientId>0, then a
                // customer when accId>1, then 'Cash' for accId 1 with no cash name, else the cash
                // name. Net Amount is amount − discount + expenses + rounded; e.g. 100 − 5 + 2 +
                // 0.5 = 97.5.
                qry = "declare @pDc tinyint;set @pDc=" + memberChange + "; SELECT sm.srcId,0 'S#',entryNo 'Bill#',convert(varchar,returnDate,3) 'Date'," +
                    "CASE WHEN sm.patientId>0 AND p.patient is not null then p.patientNo + ', ' + p.patient WHEN sm.accId>1 then " +
                    "c.custNo + ', ' + c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'Sale To'," +
                    "sm.wSale 'E-Invc',convert(varchar,CAST(sm.amount AS DECIMAL(12," + memberChange + "))) 'Amount',convert(varchar,CAST(sm.discount " +
                    "AS DECIMAL(12," + memberChange + "))) 'Less Rs',convert(varchar,CAST(sm.expenses AS DECIMAL(12," + memberChange + "))) 'Exp Colld'," +
                    "convert(varchar,CAST(sm.rounded AS DECIMAL(12," + memberChange + "))) 'Rounded'," +
                    "convert(varchar,CAST(sm.amount-sm.discount+sm.expenses+sm.rounded AS DECIMAL(12," + memberChange + "))) 'Net Amount'," +
                    "e.employee,co.careOf,usar 'User/Login',sm.locationId FROM salesReturnMaster sm " +
                    " LEFT JOIN employees e ON sm.employeeId=e.employeeId " +
                    " LEFT JOIN careOfs co ON sm.careOfId=co.careOfId " +
                    " LEFT JOIN users ur ON sm.lmyuserId=ur.userId " +
                    " LEFT JOIN patients p ON sm.patientId=p.patientId " +
                    " LEFT JOIN customers  c ON sm.accId=c.accId " +
                    " LEFT JOIN cashnames cn ON sm.srcId=cn.srcId " +
                    "WHERE sm.srcId>0 and sm.account in(" + searchStrs + "," + sNo + ")";

                // A patient number, when entered, is the only filter; the date range, combos and
                // checkboxes are ignored in that case.
                if (!txtPatientNo.Text.Equals(""))
                {
                    qry = qry + " AND p.patientNo=@srPatientNo";
                    cmdT.Parameters.Add("@srPatientNo", SqlDbType.VarChar).Value = txtPatientNo.Text.Trim();
                }
                else
                {
                    qry = qry + " AND returnDate BETWEEN '" + dts + "' AND '" + dte + "'";
                    if (!cmbEmployee.Text.Equals("-Select One-")) { qry = qry + " AND e.employee=@srEmployee"; cmdT.Parameters.Add("@srEmployee", SqlDbType.VarChar).Value = cmbEmployee.Text; }
                    // The entered name matches a customer exactly, or any cash name that starts
                    // with it.
                    if (!cmbSaleTo.Text.Trim().Equals("")) { qry += " AND (c.customer=@srSaleTo OR cn.fname LIKE @srSaleTo + '%')"; cmdT.Parameters.Add("@srSaleTo", SqlDbType.VarChar).Value = cmbSaleTo.Text.Trim(); }
                    if (!cmbCareOf.Text.Equals("-Select One-")) { qry = qry + " AND co.careOf=@srCareOf"; cmdT.Parameters.Add("@srCareOf", SqlDbType.VarChar).Value = cmbCareOf.Text; }
                    if (!cmbUser.Text.Equals("-Select One-")) { qry += " AND ur.usar=@srUser"; cmdT.Parameters.Add("@srUser", SqlDbType.VarChar).Value = cmbUser.Text; }

                    if (chkOp.Checked || chkIp.Checked || chkExternal.Checked)
                    {
                        // Each checked type adds a quoted code and a comma, and Substring drops
                        // the final comma before ")" closes the list. Example: OP and IP checked
                        // give " AND p.patientType IN('O','I')".
                        searchStr = " AND p.patientType IN(";
                        if (chkExternal.Checked) searchStr += "'E',";
                        if (chkOp.Checked) searchStr += "'O',";
                        if (chkIp.Checked) searchStr += "'I',";
                        qry = qry + searchStr.Substring(0, searchStr.Length - 1) + ")";
                    }

                    // The wSale filter is added only when exactly one of Retail or Wholesale is
                    // checked; both or neither adds no filter.
                    if (chkRetail.Checked && !chkWholeSale.Checked) qry += " AND sm.wSale='N'";
                    else if (!chkRetail.Checked && chkWholeSale.Checked) qry += " AND sm.wSale='Y'";
                }
                cmdT.CommandText = qry + " ORDER BY sm.returnDate";
                adpt.SelectCommand = cmdT;
                adpt.Fill(ds);
                // Parameters are cleared again after Fill, so the next handler that reuses cmdT
                // starts empty.
                cmdT.Parameters.Clear();
                mainPgbar.Value = 150;
                // Column totals are summed as floats from the text the query returns. After the
                // loop, i equals the number of data rows, which is the index the totals row gets
                // once it is added.
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    amtTotal += float.Parse(dr[am].ToString());
                    dcTotal += float.Parse(dr[dc].ToString()); exTotal += float.Parse(dr[ex].ToString());
                    rdTotal += float.Parse(dr[rd].ToString());
                }
                // Sized to the table's column count. Only the label and the five amount columns
                // are set; every other cell of the totals row stays empty.
                string[] items = new string[ds.Tables[0].Columns.Count];
                items[cu] = "T O T A L";
                items[am] = amtTotal.ToString(fmtStr2);
                items[dc] = dcTotal.ToString(fmtStr2);
                items[ex] = exTotal.ToString(fmtStr2);
                items[rd] = rdTotal.ToString(fmtStr2);
                // The net total uses the same formula as the per-row Net Amount column, applied to
                // the column totals.
                items[na] = (amtTotal - dcTotal + exTotal + rdTotal).ToString(fmtStr2);
                ds.Tables[0].Rows.Add(items);
                g1.DataSource = ds.Tables[0];
                g1.Columns[srh].Visible = false;

                // totalAmt is reused here to hold the grid's pixel width, which the width
                // percentages below scale from.
                totalAmt = g1.Width;
                g1.Columns[lch].Visible = false;
                g1.Columns[emp].Visible = false;
                g1.Columns[co].Visible = false;
                if (DbModule.loginUserId > 1)
                {
                    // For any login id above 1, every column after index cd is hidden.
                    for (int k = cd + 1; k < g1.ColumnCount; k++) g1.Columns[k].Visible = false;
                }

                // Widths are fixed percentages of the grid width, 84% in total. Example: a
                // 1000-pixel grid gives 50, 80, 80, 200, 90, 80, 90, 70 and 100 pixels.
                g1.Columns[sl].Width = (int)(Convert.ToInt16(totalAmt * 5 / 100));
                g1.Columns[en].Width = (int)(Convert.ToInt16(totalAmt * 8 / 100));
                g1.Columns[dt].Width = (int)(Convert.ToInt16(totalAmt * 8 / 100));
                g1.Columns[cu].Width = (int)(Convert.ToInt16(totalAmt * 20 / 100));
                g1.Columns[am].Width = (int)(Convert.ToInt16(totalAmt * 9 / 100));
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dc].Width = (int)(Convert.ToInt16(totalAmt * 8 / 100));
                g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[ex].Width = (int)(Convert.ToInt16(totalAmt * 9 / 100));
                g1.Columns[ex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[rd].Width = (int)(Convert.ToInt16(totalAmt * 7 / 100));
                g1.Columns[rd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[na].Width = (int)(Convert.ToInt16(totalAmt * 10 / 100));
                g1.Columns[na].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // i still holds the data-row count from the totals loop, so this styles the
                // appended totals row: taller, red and bold.
                g1.Rows[i].MinimumHeight = 30;
                g1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                g1.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9, FontStyle.Bold);

                // Numbering stops two rows short of RowCount, so the totals row and the row after
                // it get no serial number.
                for (i = 0; i < g1.RowCount - 2; i++)
                {
                    row = g1.Rows[i];
                    row.Cells[sl].Value = (i + 1).ToString();
                }

                // When at least one data row exists, the first row is selected and the cell-click
                // handler is called for row 0, column 0, as if the user had clicked it.
                if (g1.RowCount > 2)
                {
                    g1.CurrentCell = g1.Rows[0].Cells[sl];
                    this.g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
                mainPgbar.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void cmbSalesTo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            // The lookup runs only when formLoaded is true and searchActive is false, and only
            // when the event came from cmbSaleTo.
            if (formLoaded && !searchActive)
            {
                if (sender == cmbSaleTo)
                {
                    try
                    {
                        // Calls the stored procedure by name on cmdR with the combo's text. Only
                        // the first returned row is read.
                        cmdR.CommandText = "select_customer_details_on_customer";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbSaleTo.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            string supId = dr["accId"].ToString();
                        }
                        dr.Close();

                    }
                    catch (Exception) { }
                }
            }
        }//cust selected

        /// <summary>
        /// Passes its own sender through; the handler's lookup runs only when that sender is
        /// cmbSaleTo.
        /// </summary>
        private void txtCustNo_Leave(object sender, EventArgs e)
        { cmbSalesTo_SelectedIndexChanged(sender, e); }

        //*************Export as Excel

        private void btnExcelSub_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;

            mainPgbar.Maximum = 200;
            mainPgbar.Value = 50;
            // k counts visible columns, which gives the compacted Excel column index; rs is the
            // worksheet row being written.
            int i = 0, j = 0, k = -1, rs = 0;//i for rows,j for columns;k for rowsList; rs for excel rowindex
            int rowCount, colCount;
            string strMessage = "", printingMedia = "";
            string cname = "", secondLine = "", thirdLine = "";
            ExcelDocument workBook = new ExcelDocument();
            DataGridViewRow row;
            System.Drawing.Font fontH1 = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font fontH3 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font fontC = new System.Drawing.Font("Arial", 10, FontStyle.Bold);

            try
            {

                // The loop below keeps only the three company lines; the other keys this query
                // returns are not read.
                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = sql; SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName")) cname = dr[1].ToString();
                    else if (dr[0].ToString().Equals("secondLine")) secondLine = dr[1].ToString();
                    else if (dr[0].ToString().Equals("thirdLine")) thirdLine = dr[1].ToString();
                }
                dr.Close();

                // Like the PDF path, the output name is appended directly to this folder value.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];

                mainPgbar.Value = 150;

                // One is subtracted from RowCount, so g13's last row is not exported.
                rowCount = g13.RowCount - 1; colCount = g13.ColumnCount;
                workBook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                // Sets the workbook code page to the current culture's ANSI code page, so
                // non-Latin text is written in that encoding.
                workBook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;//for unicode fonts printing
                workBook.ColumnWidth(0, 50);
                workBook.ColumnWidth(1, 350);
                workBook.ColumnWidth(2, 80);
                workBook.ColumnWidth(3, 100);
                workBook.ColumnWidth(4, 100);
                workBook.ColumnWidth(5, 100);
                workBook.ColumnWidth(6, 100);
                workBook.ColumnWidth(7, 100); workBook.ColumnWidth(8, 100);
                workBook.ColumnWidth(9, 100); workBook.ColumnWidth(10, 90);
                workBook.ColumnWidth(11, 90); workBook.ColumnWidth(12, 90);
                workBook.ColumnWidth(13, 90);
                // Rows 1 to 5 across every grid column are styled as heading: rows 1 and 5 in the
                // larger Verdana font, rows 2 to 4 in Arial 12, all dark red and centred.
                for (i = 1; i <= 5; i++)//rows for heading of the report
                {
                    for (j = 0; j < colCount; j++)
                    {
                        workBook[i, j].Font = i == 1 || i == 5 ? fontH1 : fontH3;
                        workBook[i, j].ForeColor = ExcelColor.DarkRed;
                        workBook[i, j].Alignment = Alignment.CenterAligned;
                    }
                }

                workBook[1, 2].Value = cname;
                workBook[2, 2].Value = secondLine;
                workBook[3, 2].Value = thirdLine;
                workBook.WriteCell(4, 2, "");
                // Row 5 is first styled with the larger font in the loop above; this cell is reset
                // to the smaller font before the title is written.
                workBook[5, 2].Font = fontH3;

                // The title reads the reference and date from g1's current row. With no current
                // row this throws, and the outer catch reports the error.
                workBook.WriteCell(5, 2, tabPage1.Text + "[Reference No: " + g1.CurrentRow.Cells[en].Value.ToString() + " Date: " + g1.CurrentRow.Cells[dt].Value.ToString() + "]");
                // Hidden grid columns are skipped and visible ones are packed left. Example: with
                // columns 1 and 2 hidden, grid column 3 lands in Excel column 1.
                for (j = 0; j < colCount; j++)
                {
                    if (g13.Columns[j].Visible)
                    {
                        k += 1;
                        workBook[7, k].Font = fontC;
                        workBook[7, k].Value = g13.Columns[j].HeaderText;
                        workBook[7, k].Alignment = Alignment.CenterAligned;
                    }
                }
                // Data starts at row 8 under the column titles in row 7, leaving row 6 blank.
                i = 0; rs = 8;//report starting rows
                while (i < rowCount)
                {
                    row = g13.Rows[i];
                    k = -1;
                    for (j = 0; j < colCount; j++)
                    {
                        if (g13.Columns[j].Visible)
                        {

                            k += 1;
                            workBook[rs, k].Value = row.Cells[j].Value != null ? row.Cells[j].Value.ToString() : "";
                            if (!workBook[rs, k].Value.ToString().Equals(""))
                            {
                                // Non-empty cells are typed by position: column 0 becomes the
                                // 1-based row number, column 1 stays text, and later columns are
                                // parsed as numbers with 2 or 3 decimals following fmtStr. Text
                                // that can't be parsed throws into the outer catch.
                                if (k == 0) { workBook[rs, k].Value = (i + 1); workBook[rs, k].Format = "0"; workBook[rs, k].Alignment = Alignment.CenterAligned; }
                                else if (k > 1) { workBook[rs, k].Value = double.Parse(workBook[rs, k].Value.ToString()); workBook[rs, k].Format = fmtStr == "{0:0.00}" ? "0.00" : "0.000"; workBook[rs, k].Alignment = Alignment.CenterRight; }
                            }
                        }
                    }
                    i++; rs++;
                }//while end

                try
                {
                    // FileMode.Create overwrites the previous Sales_Report.xls. The stream is
                    // closed before the file is opened for viewing.
                    FileStream wfs = new FileStream(printingMedia + "Sales_Report.xls", FileMode.Create);
                    workBook.Save(wfs);
                    wfs.Close();

                    Process p = new Process();
                    ProcessStartInfo psi = new ProcessStartInfo(printingMedia + "Sales_Report.xls");
                    p.StartInfo = psi;
                    p.Start();
                }
                catch (Exception eDrv)
                {
                    // The same drive advice as the PDF path. Returning here skips the progress-bar
                    // reset at the end of the method.
                    strMessage = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(eDrv.ToString().Contains("privilege") ? strMessage : eDrv.Message.ToString() + " " +
                    printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception ex)
            {
                strMessage = "Error: ";
                strMessage += ex.Message;
                strMessage += " Line: ";
                strMessage += ex.Source;
                MessageBox.Show(strMessage, "Error");
            }
            mainPgbar.Visible = false;
        }//console end       

        private void btnSearchCareOf_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataAdapter adpt = new SqlDataAdapter();
            DataSet ds = new DataSet();

            try
            {
                // The selected combo item is cast to DataItem, and its id becomes the employee id
                // argument. A missing selection throws and lands in the empty catch.
                DataItem di = (DataItem)cmbDoctor2.SelectedItem;
                string pDoctor = di.idField.ToString();
                cmdR.CommandText = "get_itemsVsPurchase_sales_OnDoctor";
                cmdR.Parameters.Clear();
                // Both dates are passed as long date strings into SmallDateTime parameters, so
                // their conversion depends on the culture's long date format.
                cmdR.Parameters.Add("@pDateFrom", SqlDbType.SmallDateTime).Value = this.dtpDateFrom2.Value.ToLongDateString();
                cmdR.Parameters.Add("@pDateTo", SqlDbType.SmallDateTime).Value = this.dtpDateTo2.Value.ToLongDateString();
                cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = pDoctor;
                adpt.SelectCommand = cmdR;
                adpt.Fill(ds);
                g2.DataSource = ds.Tables[0];

                mainPgbar.Value = 125;
                // Column 0 of the result is overwritten with 1-based serial numbers; the grid's
                // last row is left unnumbered.
                for (int i = 0; i < g2.RowCount - 1; i++)
                {
                    g2.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Column indexes up to 10 are hidden or sized directly, so the procedure must
                // return at least 11 columns. Fewer would throw into the empty catch.
                g2.Columns[0].Width = 45; g2.Columns[1].Visible = false;
                g2.Columns[2].Visible = false; g2.Columns[9].Visible = false;
                g2.Columns[10].Visible = false;
                g2.Columns[3].Width = 150;
                g2.Columns[4].Width = 220;
                g2.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception) { }

            {
                // This plain block follows the try/catch, and the catch swallows every exception,
                // so the progress bar is hidden whether or not the query succeeded.
                mainPgbar.Visible = false;
            }
        }

        private void btnOrderStatus_Click(object sender, System.EventArgs e)
        {
            // Runs only when a doctor has been chosen, i.e. the combo no longer shows its
            // placeholder text.
            if (!cmbDoctor2.Text.Equals("-Select One-"))
            {
                try
                {
                    PurchasesOrder dataForm = new PurchasesOrder();
                    // The dialog receives context through its Tag as "salesReport;" followed by
                    // the doctor's name, separated by a semicolon. It is shown modally, so this
                    // handler waits until it closes.
                    dataForm.Tag = "salesReport;" + cmbDoctor2.Text;

                    dataForm.ShowDialog();
                }
                catch (Exception) { }
            }//doc end
        }
    }
}
