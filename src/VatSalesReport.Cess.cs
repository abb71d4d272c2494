/*
 * Builds two reports into grid views on a partial form: a cess collection report of sales, and a
 * purchase (or purchase return) tax report. It also exports the cess grid to an Excel file. Each
 * search handler first runs a counting query through the shared command cmdT to size its grid. It
 * then fills a DataSet from a detailed query, copies each row into the grid and sums totals into a
 * closing GRAND TOTAL row. The GST rate textbox handlers keep txtGstRate5 numeric, and the sales
 * search reads that box as the lower bound for tax rates. btnExcel5_Click reads back whatever g5
 * holds, so it depends on a sales search having filled the grid and enabled the export button.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Configuration;

using ExcelLibrary;

#region patrace classes

#endregion
namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
        /// <summary>
        /// Fills g5 with one row per invoice and tax rate above the entered GST rate, for
        /// non-cancelled account-1 sales in the chosen date range, then adds a totals row. The
        /// progress bar steps to 25, 75 and 175 out of 200 as each stage ends. It is hidden at the
        /// end even after an error, because the catch does not return.
        /// </summary>
        void btnSalesSearch5_Click(object sender, EventArgs e)
        {
            #region patrace
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            #endregion

            #region variableDeclaration
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataRow dr;
            DataGridViewRow r = null;
            SqlDataReader rs1 = null;

            string prString = "";
            string storeEntries = "";
            string strToStr = "";

            // An fmtStr of exactly {0:0.00} makes the SQL round to two decimals; any other format
            // string makes it round to three.
            string fDecString = fmtStr == "{0:0.00}" ? "2" : "3";
            int k = 0;
            int i = 0;
            int j = 0;
            string noOfRows = "0";
            decimal taxValueTotal = 0;
            decimal taxAmountTotal = 0;
            decimal cgstTotal = 0;
            decimal cessTotal = 0;
            // Dates are built as year-month-day without zero padding and spliced into the SQL as
            // string literals; BETWEEN includes both end dates.
            string fromDate = "" + dtpFrom5.Value.Year + "-" + dtpFrom5.Value.Month + "-" + dtpFrom5.Value.Day + "";
            string toDate = "" + dtpTo5.Value.Year + "-" + dtpTo5.Value.Month + "-" + dtpTo5.Value.Day + "";
            #endregion

            try
            {
                #region report type : Retail or Wholesale or Retail+Wholesale
                // When exactly one of the retail and wholesale boxes is checked, sm.wsale limits
                // the query to that kind. With both or neither checked, strToStr stays empty and
                // no wsale filter is added.
                if (chkRsale5.Checked && !chkWsale5.Checked)
                {
                    strToStr = "and sm.wsale='N'";
                }
                else if (!chkRsale5.Checked && chkWsale5.Checked)
                {
                    strToStr = "and sm.wsale='Y'";
                }
                #endregion

                #region limiting rates upto 7
                if (k > 6)
                {
                    prString = "System Prepares TAX REPORT for a Maximum of 7 Tax Rates including 0%.  You have made Sales in " + k.ToString() + " Tax Rates during the selected Period [" + storeEntries.Substring(0, storeEntries.Length - 1) + "]";
                    MessageBox.Show(prString, "[SALES BEYOND PERMISSIBLE RATES!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                #region clear cells
                // Blanks every cell of all rows but the last, so values from an earlier search do
                // not show through before the grid is resized.
                for (i = 0; i < g5.RowCount - 1; i++)
                {
                    r = g5.Rows[i];
                    for (j = 0; j < g5.ColumnCount; j++)
                    {
                        r.Cells[j].Value = "";
                    }
                }
                #endregion

                // The parameter is added once and shared by both queries below, so it is cleared
                // only after the second query has filled the DataSet. The invariant culture
                // expects a dot as the decimal separator, and empty text throws into the catch.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pGstRate", decimal.Parse(txtGstRate5.Text, System.Globalization.CultureInfo.InvariantCulture));

                prString = chkGoods5.Checked ? "1" : "0";
                // One batch stores the goods choice in registrytable under vatReportSvcAlso and
                // then counts the matching invoice-and-rate rows. Commodities are taken whose
                // inventory flag is in the pair @pInvry1, @pInvry2. Both boxes checked gives Y and
                // N, goods alone Y and Y, services alone N and N, and neither N and Y.
                cmdT.CommandText = "update registrytable set entryvalue='" + prString + "' where fentry='vatReportSvcAlso'" +
                    ";declare @pInvry1 char(1),@pInvry2 char(1);set @pInvry1=" + (chkGoods5.Checked ? "'Y'" : "'N'") + ";set @pInvry2=" +
                    (chkService5.Checked ? "'N'" : "'Y'") +

                    "; select count(*) 'entries' from salesMaster sm " +
                    "left join customers c on sm.accId=c.accId " +
                    "LEFT JOIN cashnames cn ON sm.srcId=cn.srcId " +
                    "left join patients p on sm.patientId=p.patientId " +
                    "JOIN (select sb.srcId,taxRate,sum(sb.quantity) 'qty',sum(sb.taxRs) 'taxRs',sum(sb.quantity*sb.rate-sb.discountRs) 'amount' " +
                    " from salessub sb JOIN itemsMaster im ON sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId where ig.cyId in" +
                    "(select cyId from commodities where inventory in(@pInvry1,@pInvry2)) and sb.taxRate>@pGstRate" +
                     " group by sb.srcId,sb.taxRate)sb on sb.srcId=sm.srcId " +
                    "where sm.account=1 " + strToStr +
                    " and sm.salesDate BETWEEN '" + fromDate + "' AND '" + toDate + "' and sm.cancel=0";
                // The reader's first result set is the count, because the update before it returns
                // no rows.
                rs1 = cmdT.ExecuteReader();
                #region patrace
                mainPgbar.Value = 75;
                #endregion
                if (rs1.Read())
                {
                    // count(*) always yields one row, so noOfRows holds that count as text for
                    // int.Parse below.
                    noOfRows = rs1[0] == null ? "0" : rs1[0].ToString();
                }
                rs1.Close();
                // Two rows beyond the count: one for the grand total and one spare. For example, a
                // count of 12 gives 14 rows, with data in rows 0 to 11 and the total in row 12.
                g5.RowCount = int.Parse(noOfRows) + 2;
                // With sortOnEntryNo set, entry numbers are ordered numerically. Slashes and
                // hyphens are removed, patindex cuts off everything before the first digit, and
                // the rest is converted to int, so AB-12/3 sorts as 123. Otherwise dpNo orders
                // rows within a date.
                storeEntries = sortOnEntryNo ? "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))" : "sm.dpNo";
                // Each result row is one invoice at one tax rate. The rate
                // is shown halved, and cgst and sgst are each half of taxRs. @pDc chooses two or
                // three decimals to match fmtStr.
                cmdT.CommandText = "declare @pDc tinyint,@pInvry1 char(1),@pInvry2 char(1);set @pDc=" + fDecString + ";set @pInvry1=" + (chkGoods5.Checked ? "'Y'" : "'N'") + ";set @pInvry2=" +
                    (chkService5.Checked ? "'N'" : "'Y'") +

                    "; select 0 'S#',sm.entryNo,convert(varchar,sm.salesdate,103) 'saledate', " +
                    "CASE WHEN sm.patientId>0 AND p.patient is not null then p.patient " +
                    "WHEN sm.accId>1 then c.customer    " +
                    "WHEN sm.accId=1 AND cn.srcId is null then 'Cash' " +
                    "ELSE cn.fname END 'saleTo', " +
                    "CASE WHEN sm.accId>1 then c.localStNo " +
                    "WHEN sm.accId=1 AND cn.srcId is null then 'NA' " +
                    "ELSE cn.tin END 'gstIn', " +
                    "case when @pDc=2 then convert(varchar,CAST(sb.amount+sb.taxRs+sm.rounded AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount+sb.taxRs+sm.rounded AS DECIMAL(12,3))) end 'invValue', convert(varchar,CAST(sb.taxRate/2 AS DECIMAL(5,2))) 'taxRate', " +
                    "convert(varchar,CAST(sb.qty AS DECIMAL(12,2))) 'qty', case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'taxValue', case when @pDc=2 then convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,3))) end 'cgst', case when @pDc=2 then convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs/2 AS DECIMAL(12,3))) end 'sgst', " +
                    "case when @pDc=2 then convert(varchar,CAST(sb.cessRs AS DECIMAL(12,2))) else " +
                    "convert(varchar,CAST(sb.cessRs AS DECIMAL(12,3))) end 'cessRs' " +
                    "from salesMaster sm left join customers c on sm.accId=c.accId " +
                    "LEFT JOIN cashnames cn ON sm.srcId=cn.srcId " +
                    "left join patients p on sm.patientId=p.patientId " +
                    "JOIN (select sb.srcId,taxRate, sum(sb.quantity/im.ruratio) 'qty', sum(sb.taxRs) 'taxRs',sum(sb.cessRs) 'cessRs'," +
                    "sum(case when sb.utt='W' then (sb.quantity/im.ruratio)*sb.rate-sb.discountRs else sb.quantity*sb.rate-sb.discountRs end) 'amount' " +
                    "from salessub sb join itemsMaster im on sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId where ig.cyId in" +
                    "(select cyId from commodities where inventory in(@pInvry1,@pInvry2)) " + vegChar +
                    " and sb.taxRate>@pGstRate" +
                    " group by sb.srcId,sb.taxRate)sb on sb.srcId=sm.srcId " +
                    "where sm.account=1 " + strToStr +
                    " and sm.salesDate BETWEEN '" + fromDate + "' AND '" + toDate + "' and sm.cancel=0 " +
                    "ORDER BY sm.salesDate," + storeEntries + ",sm.srcId,sb.taxRate";
                // The adapter reuses cmdT with @pGstRate still attached; Fill puts the single
                // result set into ds.Tables[0].
                da.SelectCommand = cmdT;
                da.Fill(ds);
                cmdT.Parameters.Clear();
                #region patrace
                mainPgbar.Value = 175;
                #endregion

                // j starts at -1 so the first increment points at grid row 0; i and j then advance
                // together through the loop.
                j = -1;
                k = 0;
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dr = ds.Tables[0].Rows[i];

                    j++;

                    r = g5.Rows[j];
                    // The serial number is the row's running position and replaces the constant 0
                    // that the query returns as S#.
                    r.Cells[sl3].Value = (i + 1).ToString();
                    r.Cells[en3].Value = dr["entryNo"].ToString();
                    r.Cells[dt3].Value = dr["saledate"].ToString();
                    r.Cells[cu3].Value = dr["saleto"].ToString();
                    r.Cells[tn3].Value = dr["gstIn"].ToString();
                    r.Cells[nv3].Value = dr["invValue"].ToString();
                    r.Cells[tx3].Value = dr["taxRate"].ToString();
                    r.Cells[qy3].Value = dr["qty"].ToString();
                    r.Cells[tv3].Value = dr["taxValue"].ToString();
                    // Column cg3 receives the sgst half of the tax and column sg3 receives the
                    // cess amount.
                    r.Cells[cg3].Value = dr["sgst"].ToString();
                    r.Cells[sg3].Value = dr["cessRs"].ToString();
                    // Totals are parsed back from the formatted strings the query returned.
                    // taxValueTotal accumulates invoice value and taxAmountTotal the taxable
                    // amount; they fill nv3 and tv3 in the total row. cgstTotal sums the cgst
                    // half, which equals the sgst shown in cg3 because both come from taxRs/2.
                    taxValueTotal += decimal.Parse(dr["invValue"].ToString());
                    taxAmountTotal += decimal.Parse(dr["taxValue"].ToString());
                    cgstTotal += decimal.Parse(dr["cgst"].ToString());
                    cessTotal += decimal.Parse(dr["cessRs"].ToString());
                    storeEntries = dr["entryNo"].ToString();
                }
                //Printing Total Amount
                j += 1;
                // After the loop j is the last data row, so the total goes in the next one. With
                // no data rows, j moves from -1 to 0 and the all-zero totals land in the first
                // row.
                r = g5.Rows[j];
                r.Cells[cu3].Value = "GRAND TOTAL";
                // Totals use fmtStr2, while the data rows keep the decimals the SQL chose through
                // @pDc.
                r.Cells[nv3].Value = taxValueTotal.ToString(fmtStr2);
                r.Cells[tv3].Value = taxAmountTotal.ToString(fmtStr2);
                r.Cells[cg3].Value = cgstTotal.ToString(fmtStr2);
                r.Cells[sg3].Value = cessTotal.ToString(fmtStr2);

                #region color total
                // Only the total row gets the taller height, red text and bold font; the data rows
                // keep the grid defaults.
                r.MinimumHeight = 30;
                r.DefaultCellStyle.ForeColor = Color.Red;
                r.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);
                #endregion
                // The caption takes its prefix from txtCaption's Tag and the range as the pickers
                // display it. The Excel export later uses this caption as its report heading.
                txtCaption5.Text = txtCaption.Tag.ToString() + " Cess Collection REPORT [" + dtpFrom5.Text + " - " + dtpTo5.Text + "]";
                // The export buttons are enabled only after the grid and total row are filled, so
                // an export reads a completed search.
                btnPdf5.Enabled = true;
                btnExcel5.Enabled = true;
            }
            catch (Exception ex)
            {
                // On any failure, such as a non-numeric GST rate or an unparsable value, only the
                // message is shown. The grid keeps whatever rows were already written.
                MessageBox.Show(ex.Message.ToString());
            }
            #region patrace
            mainPgbar.Visible = false;
            #endregion
        }

        /// <summary>
        /// Setting Handled drops the key. Only digits, backspace (char 8) and a dot get through,
        /// and a second dot is refused while the text already holds one.
        /// </summary>
        void txtGstRate5_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                {
                    e.Handled = true;
                }
                else if (txtGstRate5.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Clears a zero rate on focus so a new value can be typed over it. float.Parse uses the
        /// current culture; unparsable text throws and is shown as a message.
        /// </summary>
        void txtGstRate5_Enter(object sender, EventArgs e)
        {
            try
            {
                if (float.Parse(txtGstRate5.Text) == 0)
                {
                    txtGstRate5.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reformats the rate when focus leaves: empty text becomes zero in fmtStr, and other text
        /// is parsed and reformatted. With {0:0.00}, 5 becomes 5.00 and 12.5 becomes 12.50.
        /// </summary>
        void txtGstRate5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtGstRate5.Text.Equals(""))
                {
                    txtGstRate5.Text = string.Format(fmtStr, 0);
                }
                else
                {
                    txtGstRate5.Text = string.Format(fmtStr, float.Parse(txtGstRate5.Text));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        #region Export to Excel
        /// <summary>
        /// Writes the current contents of g5 to an .xls file through ExcelLibrary. The sheet has a
        /// five-line heading, column headers in row 7 and data from row 8. Numeric columns are
        /// converted to numbers, and the file is saved under the printingMedia folder and then
        /// opened.
        /// </summary>
        void btnExcel5_Click(object sender, EventArgs e)
        {
            #region usualDeclaration
            int i = 0, r = 0, j = 0, dtRowCnt = 0, datacol = 0;
            string prString = "", printMedia = "", companyName = "", secondLine = "", thirdLine = "", reportCaption = "";

            ExcelDocument x = new ExcelDocument();
            DataGridViewRow dr;

            Font mHeadFont = new Font("Verdana", 14, FontStyle.Bold);
            Font mCentreFont = new Font("Arial", 12, FontStyle.Bold);
            Font mFont = new Font("Arial", 10, FontStyle.Bold);
            #endregion
            try
            {
                reportCaption = txtCaption5.Text;
                companyName = DbModule.companyName;
                secondLine = DbModule.secondLine;
                thirdLine = DbModule.thirdLine;
                printMedia = ConfigurationManager.AppSettings["printingMedia"];
                // RowCount - 1 leaves out the last grid row, which after a search is the spare row
                // below the total.
                dtRowCnt = g5.RowCount - 1;
                datacol = g5.ColumnCount;

                // The user name comes from the first status strip item of the parent MainForm; if
                // the parent is not a MainForm, the cast throws into the outer catch.
                x.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                // The workbook's code page follows the ANSI code page of the current culture,
                // which decides how non-ASCII text is encoded.
                x.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                x.ColumnWidth(0, 60);
                x.ColumnWidth(1, 90);
                x.ColumnWidth(2, 90);
                x.ColumnWidth(3, 250);
                x.ColumnWidth(4, 110);
                x.ColumnWidth(5, 140);
                x.ColumnWidth(6, 90);
                x.ColumnWidth(7, 100);
                x.ColumnWidth(8, 100);
                x.ColumnWidth(9, 100);
                x.ColumnWidth(c31, 100);

                // Rows 1 to 5 form the heading band. Rows 1 and 5 get the larger heading font and
                // rows 2 to 4 the centre font, all dark red and top-centred across every column.
                for (r = 1; r <= 5; r++)
                {
                    for (i = 0; i < datacol; i++)
                    {
                        if (r == 1 || r == 5)
                        {
                            x[r, i].Font = mHeadFont;
                        }
                        else
                        {
                            x[r, i].Font = mCentreFont;
                        }
                        x[r, i].ForeColor = ExcelColor.DarkRed;
                        x[r, i].Alignment = ExcelLibrary.Alignment.TopCenter;

                    }
                }
                // Heading text sits in column 2: the company lines in rows 1 to 3, row 4 blank,
                // and the caption from the last search in row 5.
                x[1, 2].Value = companyName;
                x[2, 2].Value = secondLine;
                x[3, 2].Value = thirdLine;
                x.WriteCell(4, 2, "");
                x[5, 2].Font = mCentreFont;
                x.WriteCell(5, 2, reportCaption);


                // Column headers are copied from the grid into row 7, leaving row 6 empty between
                // heading and table.
                for (i = 0; i < datacol; i++)
                {
                    x[7, i].Font = mFont;
                    x[7, i].Value = g5.Columns[i].HeaderText;
                }

                //Printing Rows
                r = 0;
                // Grid row r goes to sheet row r + 8. Null cells become empty strings, so every
                // written cell holds a string that the next pass can call ToString on.
                j = 8;
                while (r < dtRowCnt)
                {
                    dr = g5.Rows[r];
                    for (i = 0; i < datacol; i++)
                    {
                        x[j, i].Value = dr.Cells[i].Value == null ? "" : dr.Cells[i].Value.ToString();
                    }
                    r++;
                    j++;
                }
                try
                {
                    // This second pass converts text to two-decimal numbers in columns 5 through
                    // c31. Data rows, from 8 to the second-last written row, are converted in
                    // every column of that range. The last row, the grand total, is converted only
                    // in columns 5, 8, 9 and c31, since its other cells are blank. The first cell
                    // that fails to parse stops the pass and shows its message, and the export
                    // then continues.
                    for (r = 0; r < j; r++)
                    {
                        for (i = 5; i <= c31; i++)
                        {
                            if (r >= 8 && r + 1 < j)
                            {

                                x[r, i].Value = float.Parse(x[r, i].Value.ToString());
                                x[r, i].Format = "0.00";

                            }
                            else if (r == j - 1)
                            {
                                if (i == 5 || i == 8 || i == 9 || i == c31)
                                {
                                    x[r, i].Value = float.Parse(x[r, i].Value.ToString());
                                    x[r, i].Format = "0.00";
                                }
                            }
                            // Every cell in columns 5 through c31 is right aligned, heading rows
                            // included, until the pass stops.
                            x[r, i].Alignment = ExcelLibrary.Alignment.TopRight;

                        }
                    }
                }
                catch (Exception x3)
                {
                    MessageBox.Show(x3.Message.ToString());
                }
                // After a complete pass r equals j, so r - 1 is the total row, restyled in the
                // centre font and dark red. The loop runs to datacol inclusive.
                for (i = 0; i <= datacol; i++)
                {
                    x[r - 1, i].Font = mCentreFont;
                    x[r - 1, i].ForeColor = ExcelColor.DarkRed;
                }
                #region save
                try
                {
                    // The file name depends on the form's Tag: "Sales Cess Report.xls" when it
                    // contains "sale", otherwise "Purchases Cess Report.xls". printMedia is joined
                    // as a plain prefix, so the setting must end with its own path separator. The
                    // name is kept on the mail button's Tag.
                    string saveFile = (this.Tag.ToString().Contains("sale") ? "Sales" : "Purchases") + " Cess Report.xls";
                    btnSendMail5.Tag = saveFile;
                    btnSendMail5.Enabled = true;
                    // FileMode.Create overwrites an earlier export of the same name.
                    FileStream gr = new FileStream(printMedia + saveFile, System.IO.FileMode.Create);
                    x.Save(gr);
                    gr.Close();
                    Process wordProcess = new Process();
                    lblFile5.Text = printMedia + saveFile;
                    // Starting a process from the file path opens the saved sheet in whatever
                    // program is registered for .xls files.
                    ProcessStartInfo info = new ProcessStartInfo(printMedia + saveFile);
                    wordProcess.StartInfo = info;
                    wordProcess.Start();
                }
                catch (Exception x2)
                {
                    // A failure whose full text mentions "privilege" gets the fixed drive advice.
                    // Any other failure shows its message with the folder in use.
                    prString = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(x2.ToString().Contains("privilege") ? prString : x2.Message.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // ex.Source names the assembly or object that raised the error, and it is shown
                // after the "Line:" label.
                string st = "Error: ";
                st += ex.Message;
                st += " Line: ";
                st += ex.Source;

                MessageBox.Show(st, "Error");
            }
        }
        #endregion

        /// <summary>
        /// Fills g3 with one row per bill and tax rate for account-1 bills in the date range and
        /// adds a totals row. Bills are purchase returns when the form's Tag contains "return",
        /// purchases otherwise. When both dates share a month number, the total is also stored in
        /// monthlyReportVsTradeAc.
        /// </summary>
        void btnPurchaseSearch3_Click(object sender, EventArgs e)
        {
            #region patrace
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 25;
            #endregion

            #region variableDeclaration
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataRow dr;
            DataGridViewRow r = null;
            SqlDataReader rs1 = null;

            decimal taxValueTotal = 0;
            decimal taxAmountTotal = 0;
            decimal cgstTotal = 0;
            decimal grandTotal = 0;
            decimal ast = 0;

            // "-All Purchases-" adds no filter. Any other choice compares sm.interstate with the
            // combo's selected index, so the item order must match the stored values.
            string wherestr = (cmbInterState3.Text.Equals("-All Purchases-")) ? "" : " and sm.interstate=" + cmbInterState3.SelectedIndex.ToString() + "";


            string prString = "";
            string storeEntries = "";

            string fDecString = fmtStr == "{0:0.00}" ? "2" : "3";
            int k = 0;
            int i = 0;
            int j = 0;
            string noOfRows = "0";
            string fromDate = "" + dtpFrom3.Value.Year + "-" + dtpFrom3.Value.Month + "-" + dtpFrom3.Value.Day + "";
            // The tcs, expenses, discount and rounded totals are floats, unlike the decimal totals
            // kept for the other columns.
            float ftcs = 0;
            float fexpenses = 0;
            float fdiscount = 0;
            string toDate = "" + dtpTo3.Value.Year + "-" + dtpTo3.Value.Month + "-" + dtpTo3.Value.Day + "";
            float frounded = 0;

            string spCaseVar = "", spCaseFldStr = "", salesReturnStr = "";
            #endregion

            try
            {

                #region limiting rates upto 7
                if (k > 6)
                {
                    prString = "System Prepares TAX REPORT for a Maximum of 7 Tax Rates including 0%.  You have made Purchases in " + k.ToString() + " Tax Rates during the selected Period [" + storeEntries.Substring(0, storeEntries.Length - 1) + "]";
                    MessageBox.Show(prString, "[PURCHASES BEYOND PERMISSIBLE RATES!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
                // Table and date-column names come from the form's Tag and are spliced into both
                // queries. Returns read purReturnMaster and purReturnSub by returndate; purchases
                // read purchasemaster and purchaseSub by purchasedate.
                if (this.Tag.ToString().Contains("return"))
                {
                    spCaseVar = "purReturnMaster";
                    spCaseFldStr = "purReturnSub";
                    salesReturnStr = "returndate";
                }
                else
                {
                    spCaseVar = "purchasemaster";
                    spCaseFldStr = "purchaseSub";
                    salesReturnStr = "purchasedate";
                }

                #region clear cells
                for (i = 0; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];
                    for (j = 0; j < g3.ColumnCount; j++)
                    {
                        r.Cells[j].Value = "";
                    }
                }
                #endregion

                prString = chkGoods3.Checked ? "1" : "0";
                // This uses the same registry update and goods/services pair as the sales search.
                // Rows are not limited by a GST rate here, and quantities are divided by
                // im.ruratio.
                cmdT.CommandText = "update registrytable set entryvalue='" + prString + "' where fentry='vatReportSvcAlso'" +
                    ";declare @pInvry1 char(1),@pInvry2 char(1);set @pInvry1=" + (chkGoods3.Checked ? "'Y'" : "'N'") + ";set @pInvry2=" +
                    (chkService3.Checked ? "'N'" : "'Y'") +

                    "; select count(*) 'entries' from " + spCaseVar + " sm " +
                    "left join customers c on sm.accId=c.accId " +
                    " JOIN (select sb.srcId,taxRate,sum(sb.quantity/im.ruratio) 'qty',sum(sb.taxRs) 'taxRs',sum(sb.quantity/im.ruratio*sb.rate-sb.discountRs) 'amount' " +
                    " from " + spCaseFldStr + " sb JOIN itemsMaster im ON sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId where ig.cyId in" +
                    "(select cyId from commodities where inventory in(@pInvry1,@pInvry2))" +
                     " group by sb.srcId,sb.taxRate)sb on sb.srcId=sm.srcId " +
                    "where sm.account=1 " + wherestr +
                    " and sm." + salesReturnStr + " BETWEEN '" + fromDate + "' AND '" + toDate + "'";


                rs1 = cmdT.ExecuteReader();
                #region patrace
                mainPgbar.Value = 75;
                #endregion
                if (rs1.Read())
                {
                    noOfRows = rs1[0] == null ? "0" : rs1[0].ToString();
                }
                rs1.Close();
                // Two extra rows again: one for the grand total and one spare.
                g3.RowCount = int.Parse(noOfRows) + 2;

                // The tax rate is shown in full here, not halved. cgst and sgst each take half of
                // the line tax plus half of the bill's taxesAsSum. Columns from sm repeat on every
                // rate row of a bill. For example, amount 1000, tcs 10, expenses 20, discount 30,
                // rounded 0.40 and ast 5 give a grandTotal of 1005.40.
                cmdT.CommandText = "declare @pDc tinyint,@pInvry1 char(1),@pInvry2 char(1);set @pDc=" + fDecString + ";set @pInvry1=" + (chkGoods3.Checked ? "'Y'" : "'N'") + ";set @pInvry2=" +
                    (chkService3.Checked ? "'N'" : "'Y'") +


                     "; select 0 'S#',sm.entryNo," +
                    "convert(varchar,sm." + salesReturnStr + ",103) 'fdate'," +
                    "CASE WHEN sm.accId>1 then c.customer " +
                    "WHEN sm.accId=1 then 'Cash' " +
                    "END 'prchaseFrom', " +
                                    "CASE WHEN sm.accId>1 then c.localStNo " +
                                    "WHEN sm.accId=1 then 'NA' " +
                                    "END 'gstIn'," +

                                    "case when @pDc=2 then convert(varchar,CAST(sb.amount+sb.taxRs+sm.taxesAsSum AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount+sb.taxRs+sm.taxesAsSum AS DECIMAL(12,3))) end 'invValue',convert(varchar,CAST(sb.taxRate AS DECIMAL(5,2))) 'taxRate'," +
                                    "convert(varchar,CAST(sb.qty AS DECIMAL(12,2))) 'qty', case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'taxValue', case when @pDc=2 then convert(varchar,CAST(sb.taxRs/2+sm.taxesAsSum/2 AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs/2+sm.taxesAsSum/2 AS DECIMAL(12,3))) end 'cgst', case when @pDc=2 then convert(varchar,CAST(sb.taxRs/2+sm.taxesAsSum/2 AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs/2+sm.taxesAsSum/2 AS DECIMAL(12,3))) end 'sgst'," +
                                    " case when @pDc=2 then convert(varchar,CAST(sm.amount+tcs+expenses-sm.discount+rounded+ast AS DECIMAL(12,2))) else convert(varchar,CAST(sm.amount+tcs+expenses-sm.discount+rounded+ast AS DECIMAL(12,3))) end 'grandTotal', case when @pDc=2 then convert(varchar,CAST(sm.tcs AS DECIMAL(12,2))) else convert(varchar,CAST(sm.tcs AS DECIMAL(12,3))) end 'tcs', case when @pDc=2 then convert(varchar,CAST(sm.ast AS DECIMAL(12,2))) else convert(varchar,CAST(sm.ast AS DECIMAL(12,3))) end 'ast', case when @pDc=2 then convert(varchar,CAST(expenses AS DECIMAL(12,2))) else convert(varchar,CAST(expenses AS DECIMAL(12,3))) end 'expenses', case when @pDc=2 then convert(varchar,CAST(sm.discount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.discount AS DECIMAL(12,3))) end 'discount', case when @pDc=2 then convert(varchar,CAST(rounded AS DECIMAL(12,2))) else convert(varchar,CAST(rounded AS DECIMAL(12,3))) end 'rounded'" +
                                    " from " + spCaseVar + " sm join customers c on sm.accId=c.accId " +
                    "JOIN (select sb.srcId,taxRate,sum(sb.quantity/im.ruratio) 'qty', sum(sb.taxRs) 'taxRs',sum(sb.quantity/im.ruratio*sb.rate-sb.discountRs) 'amount' " +
                    "from " + spCaseFldStr + " sb join itemsMaster im on sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId where ig.cyId in" +
                    "(select cyId from commodities where inventory in(@pInvry1,@pInvry2))" + vegChar + " group by sb.srcId,sb.taxRate)sb on sb.srcId=sm.srcId " +
                    "where sm.account=1" + wherestr + "" +
                    " and sm." + salesReturnStr + " BETWEEN '" + fromDate + "' AND '" + toDate + "' " +
                    "ORDER BY sm." + salesReturnStr + ",sm.srcId,sb.taxRate";

                // This query adds no parameters, so there is nothing to clear after Fill.
                da.SelectCommand = cmdT;

                da.Fill(ds);
                #region patrace
                mainPgbar.Value = 175;
                #endregion
                // j starts at -1 so the first increment targets grid row 0.
                j = -1;
                k = 0;
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dr = ds.Tables[0].Rows[i];
                    j++;
                    r = g3.Rows[j];
                    r.Cells[sl3].Value = (i + 1).ToString();
                    r.Cells[en3].Value = dr["entryNo"].ToString();
                    r.Cells[dt3].Value = dr["fdate"].ToString();
                    r.Cells[cu3].Value = dr["prchaseFrom"].ToString();
                    r.Cells[tn3].Value = dr["gstIn"].ToString();
                    r.Cells[nv3].Value = dr["invValue"].ToString();
                    r.Cells[tx3].Value = dr["taxRate"].ToString();
                    r.Cells[qy3].Value = dr["qty"].ToString();
                    r.Cells[tv3].Value = dr["taxValue"].ToString();
                    r.Cells[cg3].Value = dr["cgst"].ToString();
                    r.Cells[sg3].Value = dr["sgst"].ToString();
                    // As in the sales search, invValue goes into taxValueTotal and taxValue into
                    // taxAmountTotal.
                    taxValueTotal += decimal.Parse(dr["invValue"].ToString());
                    taxAmountTotal += decimal.Parse(dr["taxValue"].ToString());
                    cgstTotal += decimal.Parse(dr["cgst"].ToString());
                    // Invoice-level figures (grand total, ast, tcs, expenses, discount, rounded) are
                    // written and summed only on the first row of each entry number. An invoice
                    // split over three tax rates therefore adds its tcs once, not three times.
                    // This relies on the ORDER BY keeping all rows of one invoice next to each
                    // other.
                    if (!storeEntries.Equals(dr["entryNo"].ToString()))
                    {
                        r.Cells[gt3].Value = dr["grandTotal"].ToString();
                        grandTotal += decimal.Parse(dr["grandTotal"].ToString());
                        r.Cells[cs3].Value = dr["ast"].ToString();
                        ast += decimal.Parse(dr["ast"].ToString());
                        r.Cells[ts3].Value = dr["tcs"].ToString();
                        ftcs += float.Parse(dr["tcs"].ToString());
                        r.Cells[ex3].Value = dr["expenses"].ToString();
                        fexpenses += float.Parse(dr["expenses"].ToString());
                        r.Cells[cd3].Value = dr["discount"].ToString();
                        fdiscount += float.Parse(dr["discount"].ToString());
                        r.Cells[rd3].Value = dr["rounded"].ToString();
                        frounded += float.Parse(dr["rounded"].ToString());
                    }
                    // storeEntries starts empty, so the first row counts as a new bill unless its
                    // entry number is itself empty.
                    storeEntries = dr["entryNo"].ToString();
                }
                //Printing Total Amount
                j += 1;
                r = g3.Rows[j];
                r.Cells[cu3].Value = "GRAND TOTAL";
                r.Cells[nv3].Value = taxValueTotal.ToString(fmtStr2);
                r.Cells[tv3].Value = taxAmountTotal.ToString(fmtStr2);
                r.Cells[cg3].Value = cgstTotal.ToString(fmtStr2);
                // The sgst total reuses cgstTotal, because every row's cgst and sgst come from the
                // same expression.
                r.Cells[sg3].Value = cgstTotal.ToString(fmtStr2);
                r.Cells[gt3].Value = grandTotal.ToString(fmtStr2);
                r.Cells[ts3].Value = ftcs.ToString(fmtStr2);
                r.Cells[ex3].Value = fexpenses.ToString(fmtStr2);
                r.Cells[cd3].Value = fdiscount.ToString(fmtStr2);
                r.Cells[rd3].Value = frounded.ToString(fmtStr2);
                r.Cells[cs3].Value = ast.ToString(fmtStr2);

                #region color total
                r.MinimumHeight = 30;
                r.DefaultCellStyle.ForeColor = Color.Red;
                r.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);
                #endregion
                // Adds "RETURN" to the caption when the form's Tag contains "return", so the grid
                // heading matches the tables queried.
                txtCaption3.Text = txtCaption.Tag.ToString() + " PURCHASE " + (this.Tag.ToString().Contains("return") ? "RETURN " : "") + "REPORT [" + dtpFrom3.Text + " - " + dtpTo3.Text + "]";

                btnExcel3.Enabled = true;
                // Only month numbers are compared, so the year plays no part; a range within month
                // 4 updates monthId 4. The invoice-value total is written under ftype PR for
                // returns or PU for purchases.
                if (dtpFrom3.Value.Month == dtpTo3.Value.Month)
                {
                    string sfType = this.Tag.ToString().Contains("return") ? "PR" : "PU";
                    salesReturnStr = "update monthlyReportVsTradeAc set report=" + taxValueTotal + " where ftype='" + sfType + "' and monthId=" + dtpFrom3.Value.Month + "";
                    cmdT.CommandText = salesReturnStr;
                    cmdT.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // A failure, including one in the monthly update, shows only the message; grid
                // rows already written stay.
                MessageBox.Show(ex.Message.ToString());
            }
            #region patrace
            // Runs after success and after a caught error alike, since the catch does not return.
            mainPgbar.Visible = false;
            #endregion
        }
    }
}
