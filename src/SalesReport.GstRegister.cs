/*
 * Builds a GST sales register for a date range into grid g5, exports that grid to an .xls file,
 * and supports a few other report tabs. The search handler runs one SQL query per invoice, sums
 * the amount columns in C#, and appends a totals row before binding. The export handler then reads
 * g5 back row by row, so it must run after a search has filled the grid. getPageType maps the
 * form's Tag text to a document code and account number. g6_CellClick fills two detail grids for
 * the clicked product. All the queries share the command object cmdT.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Configuration;
using ExcelLibrary;

namespace Welsaren
{
    public partial class SalesReport : Form
    {
        void btnSearch5_Click(object sender, EventArgs e)
        {
            string sl = "";
            // fmtStr chooses the precision: "{0:0.00}" sends 2 to the SQL as @pDc, and any other
            // format sends 3.
            string dc = fmtStr == "{0:0.00}" ? "2" : "3";
            decimal grsAmt = 0, totTax = 0, totTax2 = 0, rndOf = 0, expenses = 0, discount = 0, netAmt = 0;
            SqlDataAdapter dt56 = new SqlDataAdapter();
            DataSet ds56 = new DataSet();
            int i = 0;
            g5.DataSource = null;
            DataGridViewRow dr56 = null;
            DataRow drw56 = null;
            // Forms whose Tag mentions "estimate" list account 0 rows; every other form lists
            // account 1 (sales bills).
            int type = Tag.ToString().ToLower().Contains("estimate") ? 0 : 1;
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            // These dates are built as year-month-day with no zero padding. SQL Server reads that
            // form as a date literal in the BETWEEN clause below.
            string fromDate = dtpFromDate5.Value.Year + "-" + dtpFromDate5.Value.Month + "-" + dtpFromDate5.Value.Day;
            string toDate = dtpToDate5.Value.Year + "-" + dtpToDate5.Value.Month + "-" + dtpToDate5.Value.Day;
            txtHeading5.Text = "Sales Report [From " + dtpFromDate5.Text + " to " + dtpToDate5.Text + "]";
            try
            {
                // Each amount is cast to DECIMAL(12,2) or DECIMAL(12,3) and returned as varchar,
                // so the grid shows fixed decimals. The salesSub subquery totals each bill: Amount
                // is the sum of quantity*rate minus discountRs. CGST and SGST are each half of the
                // summed taxRs, and IGST is the full tax. 'Sale To' shows the patient first, then
                // the customer for accId > 1, then 'Cash' or the cashnames name.
                sl = "declare @pDc tinyint;set @pDc=" + dc + "; " +
                     "SELECT 0 'S#',convert(varchar,salesDate,3) 'Date',entryNo 'Bill#'," +
                     "CASE WHEN sm.patientId>0 AND p.patient is not null then p.patientNo + ', ' + p.patient " +
                     "WHEN sm.accId>1 then c.custNo + ', ' + c.customer " +
                     "WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'Sale To'," +
                     "case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'Gross Amount'," +
                     "case when @pDc=2 then convert(varchar,CAST(sb.cgst AS DECIMAL(12,2))) else convert(varchar,CAST(sb.cgst AS DECIMAL(12,3))) end 'CGST'," +
                     "case when @pDc=2 then convert(varchar,CAST(sb.sgst AS DECIMAL(12,2))) else convert(varchar,CAST(sb.sgst AS DECIMAL(12,3))) end 'SGST'," +
                     "case when @pDc=2 then convert(varchar,CAST(sb.igst AS DECIMAL(12,2))) else convert(varchar,CAST(sb.igst AS DECIMAL(12,3))) end 'IGST'," +
                     "case when @pDc=2 then convert(varchar,CAST(sm.expenses+sm.fittings AS DECIMAL(12,2))) else convert(varchar,CAST(sm.expenses+sm.fittings AS DECIMAL(12,3))) end 'Expenses'," +
                     "case when @pDc=2 then convert(varchar,CAST(sm.discount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.discount AS DECIMAL(12,3))) end 'Discount'," +
                     "case when @pDc=2 then convert(varchar,CAST(sm.rounded AS DECIMAL(12,2))) else convert(varchar,CAST(sm.rounded AS DECIMAL(12,3))) end 'Rounded'," +
                     "case when @pDc=2 then convert(varchar,CAST(sb.amount+sb.igst+sm.expenses+sm.fittings-sm.discount+sm.rounded AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount+sb.igst+sm.expenses+sm.fittings-sm.discount+sm.rounded AS DECIMAL(12,3))) end 'Net Amount'," +
                     "sm.wSale 'W/Sale'" +
                     " FROM salesMaster sm LEFT JOIN patients p ON sm.patientId=p.patientId " +
                     " join (select srcId,sum((quantity*rate)-discountRs) 'Amount',sum(taxRs)/2 'CGST',sum(taxRs)/2 'SGST',sum(taxRs) 'IGST' from salesSub group by srcId)sb on sm.srcId=sb.srcId " +
                     "LEFT JOIN customers  c ON sm.accId=c.accId " +
                     "LEFT JOIN cashnames cn ON sm.srcId=cn.srcId " +
                     " WHERE sm.srcId>0 and sm.account=" + type + " AND sm.cancel=0 AND salesDate BETWEEN '" + fromDate + "' AND '" + toDate + "'";
                // Bills sort by date, then by the numeric tail of entryNo. The tail is found by
                // removing '/' and '-' and starting at the first digit. For example, "INV-12"
                // becomes "INV12"; patindex gives 4 and the length is 5, so right(...,2) is "12"
                // and the sort key is 12. convert(int) needs everything from the first digit
                // onward to be numeric.
                cmdT.CommandText = sl + " ORDER BY sm.salesDate,convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))";
                dt56.SelectCommand = cmdT;
                dt56.Fill(ds56);
                mainPgbar.Visible = false;
                mainPgbar.Value = 195;
                // The amounts come back as strings, so each one is parsed back to decimal for the
                // totals. Index 4 is Gross, 5 is CGST, 7 is IGST, 8 is Expenses, 9 is Discount, 10
                // is Rounded and 11 is Net.
                for (i = 0; i < ds56.Tables[0].Rows.Count; i++)
                {
                    drw56 = ds56.Tables[0].Rows[i];
                    grsAmt += decimal.Parse(drw56[4].ToString());
                    totTax += decimal.Parse(drw56[5].ToString());
                    totTax2 += decimal.Parse(drw56[7].ToString());
                    expenses += decimal.Parse(drw56[8].ToString());
                    discount += decimal.Parse(drw56[9].ToString());
                    rndOf += decimal.Parse(drw56[10].ToString());
                    netAmt += decimal.Parse(drw56[11].ToString());
                }
                // The totals row is a string array as wide as the result. Its cells 0 to 2 and 12
                // stay null, and the label goes under 'Sale To'.
                string[] totRow = new string[ds56.Tables[0].Columns.Count];
                mainPgbar.Value = 195;
                // The SGST cell takes the CGST total, since the query sets both to half of the
                // same tax sum.
                totRow[3] = "T O T A L"; totRow[4] = grsAmt.ToString(fmtStr2); totRow[5] = totTax.ToString(fmtStr2); totRow[6] = totTax.ToString(fmtStr2); totRow[7] = totTax2.ToString(fmtStr2); totRow[8] = expenses.ToString(fmtStr2); totRow[9] = discount.ToString(fmtStr2); totRow[10] = rndOf.ToString(fmtStr2); totRow[11] = netAmt.ToString(fmtStr2);
                ds56.Tables[0].Rows.Add(totRow);
                g5.DataSource = ds56.Tables[0];
                // Serial numbers replace the 0 placeholders in column 0. The loop stops at
                // RowCount - 2, which keeps the totals row unnumbered when the grid also shows a
                // trailing new-row line.
                for (i = 0; i < g5.RowCount - 2; i++)
                {
                    dr56 = g5.Rows[i];
                    dr56.Cells[0].Value = (i + 1).ToString();
                }
                //Set Column Widths.
                float fGridWidth = g5.Width;
                // Each column width is a fixed percentage of the grid's width at search time.
                // Resizing the grid later does not recompute these widths.
                g5.Columns[0].Width = (int)Convert.ToInt16((fGridWidth * (float)(5.0 / 100.0)));
                g5.Columns[1].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //Date
                g5.Columns[2].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //Entry No
                g5.Columns[3].Width = (int)Convert.ToInt16((fGridWidth * (float)(25.0 / 100.0))); //Sales To
                g5.Columns[4].Width = (int)Convert.ToInt16((fGridWidth * (float)(9.0 / 100.0))); //Gross Amount
                g5.Columns[5].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //CGST
                g5.Columns[6].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //SGST
                g5.Columns[7].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //IGST
                g5.Columns[8].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //Expenses
                g5.Columns[9].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //Discount
                g5.Columns[10].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //Rounded Off
                g5.Columns[11].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //Net Amount
                g5.Columns[12].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0))); //W/Sale
                // Columns 4 to 11 are the amount columns and are right-aligned. W/Sale, column 12,
                // is centred.
                for (int c = 4; c <= 11; c++)
                {
                    g5.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                g5.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The loop above leaves i at g5.RowCount - 2, so these three lines style that row.
                // It is the totals row when the grid has a trailing new-row line.
                g5.Rows[i].MinimumHeight = 30;
                g5.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                g5.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9f, FontStyle.Bold);
            }
            catch (Exception ex)
            {
                // Any failure, including a bad decimal.Parse or a SQL error, hides the progress
                // bar and shows only the message. g5 keeps whatever state it reached.
                mainPgbar.Visible = false;
                MessageBox.Show("Error: " + ex.Message, "Error");
            }
        }
        void btnExel5_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0, ii = 0, jj = 0;
            string msg = "", pMedia = "", compName = "", cmpAdd1 = "", cmpAdd2 = "", hdrTxt = "";
            ExcelDocument xlDoc = new ExcelDocument();
            DataGridViewRow rowm = null;
            Font header15B = new Font("Verdana", 14, FontStyle.Bold);
            Font header1B = new Font("Arial", 12, FontStyle.Bold);
            Font header2B = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                hdrTxt = txtHeading5.Text;
                // The UNION also returns printing-media and report-style rows from registryTable.
                // Only the three company lines are picked out below.
                string sl = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";

                cmdT.CommandText = sl;
                SqlDataReader dr12 = cmdT.ExecuteReader();
                while (dr12.Read())
                {
                    if (dr12[0].ToString().Equals("companyName"))
                    {
                        compName = dr12[1].ToString();
                    }
                    else if (dr12[0].ToString().Equals("secondLine"))
                    {
                        cmpAdd1 = dr12[1].ToString();
                    }
                    else if (dr12[0].ToString().Equals("thirdLine"))
                    {
                        cmpAdd2 = dr12[1].ToString();
                    }
                }
                dr12.Close();
                // The output folder comes from app settings, not from the query above. It is
                // prefixed directly to the file name, so it needs its trailing path separator.
                pMedia = ConfigurationManager.AppSettings["printingMedia"];
                // ii leaves out the grid's last row from the copy. jj counts every column,
                // including the S# column that is skipped later.
                ii = g5.RowCount - 1; jj = g5.ColumnCount;
                // The workbook's user name is copied from the first status strip item of the
                // parent MainForm. This cast throws if the form is not hosted in a MainForm.
                xlDoc.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                xlDoc.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                xlDoc.ColumnWidth(0, 80);
                xlDoc.ColumnWidth(1, 80);
                xlDoc.ColumnWidth(2, 300);
                xlDoc.ColumnWidth(3, 130);
                xlDoc.ColumnWidth(4, 90);
                xlDoc.ColumnWidth(5, 90);
                xlDoc.ColumnWidth(6, 90);
                xlDoc.ColumnWidth(7, 90);
                xlDoc.ColumnWidth(8, 90);
                xlDoc.ColumnWidth(9, 90);
                xlDoc.ColumnWidth(10, 140);
                xlDoc.ColumnWidth(11, 80);

                //Header
                for (i = 1; i <= 5; i++)
                {
                    // Rows 1 to 5 get dark red, top-centred header styling across every column.
                    // Rows 1 and 5 use the larger Verdana font, but the caption cell is then reset
                    // to Arial below.
                    for (j = 0; j < jj; j++)
                    {
                        if (i == 1 || i == 5)
                        {
                            xlDoc[i, j].Font = header15B;
                        }
                        else
                        {
                            xlDoc[i, j].Font = header1B;
                        }
                        xlDoc[i, j].ForeColor = ExcelColor.DarkRed;
                        xlDoc[i, j].Alignment = Alignment.TopCenter;
                    }
                }
                // Company text goes in column 2, which is the widest column (300) in the sheet
                // layout.
                xlDoc[1, 2].Value = compName;
                xlDoc[2, 2].Value = cmpAdd1;
                xlDoc[3, 2].Value = cmpAdd2;
                xlDoc.WriteCell(4, 2, "");
                //Report Caption
                xlDoc[5, 2].Font = header1B;
                xlDoc.WriteCell(5, 2, hdrTxt);

                // Header row 7 starts at grid column 1, so the S# column is dropped and every grid
                // column shifts one place left in the sheet.
                for (i = 1; i < jj; i++)
                {
                    xlDoc[7, i - 1].Font = header2B;
                    xlDoc[7, i - 1].Value = g5.Columns[i].HeaderText;
                }
                //Values Start Here
                for (i = 0, k = 8; i < ii; i++)
                {
                    // Data starts at sheet row 8. Null cells, such as the blank totals-row cells,
                    // become empty strings. After the loop, k is one past the last written row.
                    rowm = g5.Rows[i];
                    for (j = 1; j < jj; j++)
                    {
                        xlDoc[k, j - 1].Value = (rowm.Cells[j].Value != null ? rowm.Cells[j].Value.ToString() : "");
                    }
                    k++;
                }
                //Format Numeric Cell & Align Cell Right
                //Align Right columns 3 to 10 of every row from 8 to k-1
                for (i = 0; i < k; i++)
                {
                    // Sheet columns 3 to 10 hold the grid's Gross to Net columns, because of the
                    // one-column shift. Their text is turned back into numbers so Excel can
                    // compute with them.
                    if (i >= 8 && i < k)
                    {
                        for (j = 3; j <= 10; j++)
                        {
                            xlDoc[i, j].Alignment = Alignment.TopRight;
                            // double.Parse needs every cell in these columns to hold numeric text,
                            // including the totals row. An empty value here throws and is reported
                            // by the outer catch.
                            xlDoc[i, j].Value = double.Parse(xlDoc[i, j].Value.ToString());
                            xlDoc[i, j].Format = fmtStr == "{0:0.00}" ? "0.00" : "0.000";
                        }
                    }
                }
                //Apply Bold & Color to Last Row
                for (j = 0; j <= jj; j++)
                {
                    // When the loop above finishes, i equals k, so i - 1 is the last written row:
                    // the totals row copied from the grid.
                    xlDoc[i - 1, j].Font = header1B;
                    xlDoc[i - 1, j].ForeColor = ExcelColor.DarkRed;
                }
                try
                {

                    // FileMode.Create overwrites any earlier Sales_Report.xls in the same folder.
                    FileStream fs = new FileStream(pMedia + "Sales_Report.xls", FileMode.Create);
                    xlDoc.Save(fs);
                    fs.Close();

                    Process myProcess = new Process();
                    // Starting the file path uses the shell to open the workbook in whatever
                    // program handles .xls.
                    ProcessStartInfo myProcessStartInfo = new ProcessStartInfo(pMedia + "Sales_Report.xls");
                    myProcess.StartInfo = myProcessStartInfo;
                    myProcess.Start();
                }
                catch (Exception d)
                {
                    msg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // When the error text contains "privilege", it is treated as a
                    // write-permission problem on the chosen drive, and the fixed hint is shown
                    // instead. Otherwise the message includes the folder that was tried.
                    MessageBox.Show(d.ToString().Contains("privilege") ? msg : d.Message.ToString() + " " + pMedia + " " + "[To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception f)
            {
                // Exception.Source is the name of the assembly that raised the error, not a line
                // number, despite the label.
                string strErrorMsg;
                strErrorMsg = "Error: ";
                strErrorMsg += f.Message;
                strErrorMsg += " Line: ";
                strErrorMsg += f.Source;

                MessageBox.Show(strErrorMsg, "Error");
            }
        }
        void cmbSaleTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is upper-cased before the combo box accepts it.
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }
        /// <summary>
        /// Returns "code;account", for example "WSE;0" for a Tag such as "WS Estimate". It also
        /// sets the tab and heading captions to match. Callers split on ';'.
        /// </summary>
        string getPageType()
        {
            string t = "";
            string atype = "1";
            string pcap = Tag.ToString().ToLower();
            try
            {
                // The Tag is lower-cased first, so "stimate" matches either capitalisation of
                // "Estimate". Estimate/order is tested before quotation/delivery, so a Tag
                // containing both kinds of word takes the first branch.
                if (pcap.Contains("stimate") || pcap.Contains("odr"))
                {
                    // The prefix is "WS" when the Tag contains "ws" and "RS" otherwise. The suffix
                    // is E for estimate and O for order, with account 0 or 3.
                    t = (pcap.Contains("ws") ? "WS" : "RS") + (pcap.Contains("stimate")?"E":"O");
                    atype = pcap.Contains("stimate") ? "0" : "3";
                    tabPage1.Text = pcap.Contains("stimate") ? "Estimate Report" : "Sales Orders";
                    txtHeading.Text = pcap.Contains("stimate") ? "Estimate Report" : "Sales Order Report";
                }
                else if (pcap.Contains("qtn") || pcap.Contains("delivery"))
                {
                    t = (pcap.Contains("ws") ? "WS" : "RS") + (pcap.Contains("qtn") ? "Q" : "D");
                    atype = pcap.Contains("qtn") ? "2" : "4";
                    tabPage1.Text = pcap.Contains("qtn") ? "Quotations" : "Delivery Note";
                    txtHeading.Text = pcap.Contains("qtn") ? "Quotations Report" : "Delivery Report";
                }
                else
                {
                    // Anything else is a plain bill with account 1. This branch leaves tabPage1's
                    // caption unchanged.
                    t = pcap.Contains("ws") ? "WSB" : "RSB";
                    atype = "1";
                    txtHeading.Text = "Sales Report";
                }
            }
            catch (Exception) { }
            // If Tag is null, the ToString call above throws before the try. Errors inside the try
            // are swallowed, returning whatever t and atype held at that point.
            return t + ";" + atype;
        }
        /// <summary>
        /// Shows two detail grids for the product clicked in g6. g62 lists sales and deliveries
        /// linked to the document selected in g1. g63 lists open purchase orders for that product.
        /// </summary>
        void g6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;mainPgbar.Value = 50;
            DataGridViewRow dr = null;
            string sql = "";
            int i = 0;
            float fGridWidth = tabMain6.Width;
            DataSet ds = new DataSet();
            SqlDataAdapter dt1 = new SqlDataAdapter();

            DataSet ds2 = new DataSet();
            SqlDataAdapter dt12 = new SqlDataAdapter();

            try
            {
                // Header clicks (row -1) and g6's last row are ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g6.RowCount - 1)
                {
                    // The source id comes from g1's current row, not from the clicked grid. A
                    // document must be selected in g1, or the null-reference error is silently
                    // swallowed.
                    sql = "select 0 'S#',sm.entryNo 'Ref No',convert(varchar,salesDate,103) + ':'+ salesTime 'Date',sb.quantity 'Qty',case when account=4 then 'Delivery' else 'Sale' end 'Delivery','' 'Remarks' from salesMaster sm join salesSub sb on sm.srcId=sb.srcId where viasrcId=@viaSrcId and sb.prodId=@prodId";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@viaSrcId", g1.CurrentRow.Cells[srh].Value.ToString());
                    cmdT.Parameters.AddWithValue("@prodId", g6.CurrentRow.Cells[pih6].Value.ToString());
                    cmdT.CommandText = sql;dt1.SelectCommand = cmdT;dt1.Fill(ds);g62.DataSource = ds.Tables[0];
                    mainPgbar.Value = 100;
                    // This query runs with the same parameters still attached; it uses only
                    // @prodId. It keeps purchase orders with grn 'N' where the quantity received,
                    // through later purchase orders plus purchases raised from them, is still
                    // below the ordered quantity. Missing sums count as 0, so an order of 10 with
                    // 4 received shows 4.
                    sql = "select 0 'S#',pm.entryNo 'Delivery/Inv No',convert(varchar,pm.fdate,103) 'Date',sb.quantity 'Order Qty',case when pm2.qty is null then 0 else pm2.qty end+case when pm3.qty is null then 0 else pm3.qty end 'Received Qty',c.custNo + ',' + c.customer 'Supplier Co',c.contactName  + ',' + c.phone + ',' + c.mobile 'Contact Details'  from porderMaster pm  join customers c on pm.accId=c.accId join porderSub sb on pm.srcId=sb.srcId left join(select prodId,sum(quantity) 'qty',viasrcId from porderMaster pm join porderSub sb on pm.srcId=sb.srcId group by viasrcId,prodId)pm2 on pm.srcId=pm2.viasrcId and pm2.prodId=sb.prodId left join(select prodId,sum(quantity) 'qty',viasrcId from purchaseMaster pm join purchaseSub sb on pm.srcId=sb.srcId group by viasrcId,prodId)pm3 on pm.srcId=pm3.viasrcId and pm3.prodId=sb.prodId where sb.prodId=@prodId and pm.grn='N' and (case when pm2.qty is null then 0 else pm2.qty end+case when pm3.qty is null then 0 else pm3.qty end)<sb.quantity";
                    cmdT.CommandText = sql;
                    dt12.SelectCommand = cmdT;
                    dt12.Fill(ds2);g63.DataSource = ds2.Tables[0];
                    // Clearing the parameters here keeps them from piling onto the next use of the
                    // shared cmdT.
                    cmdT.Parameters.Clear();
                    mainPgbar.Value = 190;
                    // Serial numbers skip the last row, which is treated like g6's trailing row.
                    for (i = 0; i < g62.RowCount - 1; i++)
                    {
                        dr = g62.Rows[i];
                        dr.Cells[sl6].Value = (i + 1).ToString();
                    }
                    //Set Column Widths.
                    
                    g62.Columns[0].Width = (int)Convert.ToInt16((fGridWidth * (float)(5.0 / 100.0)));
                    // Both detail grids are sized against tabMain6's width, not their own.
                    g62.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g62.Columns[1].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0)));//Ref No
                    g62.Columns[2].Width = (int)Convert.ToInt16(fGridWidth * (float)(15.0 / 100.0));//Date
                    g62.Columns[3].Width = (int)Convert.ToInt16(fGridWidth * (float)(10.0 / 100.0));//Qty
                    g62.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g62.Columns[4].Width = (int)Convert.ToInt16(fGridWidth * (float)(10.0 / 100.0));//Delivery
                    g62.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g62.Columns[5].Width = (int)Convert.ToInt16(fGridWidth * (float)(50.0 / 100.0));//Remarks

                    for (i = 0; i < g63.RowCount - 1; i++)
                    {
                        dr = g63.Rows[i];
                        dr.Cells[sl6].Value = (i + 1).ToString();
                    }
                    //Set Column Widths.

                    g63.Columns[0].Width = (int)Convert.ToInt16((fGridWidth * (float)(5.0 / 100.0)));
                    g63.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g63.Columns[1].Width = (int)Convert.ToInt16((fGridWidth * (float)(10.0 / 100.0)));//Delivery/Inv No
                    g63.Columns[2].Width = (int)Convert.ToInt16(fGridWidth * (float)(10.0 / 100.0));//Date
                    g63.Columns[3].Width = (int)Convert.ToInt16(fGridWidth * (float)(10.0 / 100.0));
                    g63.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//Order Qty
                    g63.Columns[4].Width = (int)Convert.ToInt16(fGridWidth * (float)(10.0 / 100.0));//Received Qty
                    g63.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g63.Columns[5].Width = (int)Convert.ToInt16(fGridWidth * (float)(25.0 / 100.0));//Supplier
                    g63.Columns[6].Width = (int)Convert.ToInt16(fGridWidth * (float)(25.0 / 100.0));//Contact Details
                }
            }
            catch (Exception)
            {
            }
            // The progress bar is hidden whether the queries succeeded, failed, or were skipped
            // for an ignored click.
            mainPgbar.Visible = false;
        }
    }
}
