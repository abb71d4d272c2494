/*
 * Turns the VAT sales data into report grids and exports them as .xls workbooks. The search
 * handler reads the distinct tax rates for the chosen dates and gives each rate a pair of g2
 * columns for sale and tax. It then reads the master entries and, for each entry, its per-rate
 * line totals, and adds them up into one g2 row per run of entries with the same date. A
 * grand-total row comes last. The two export handlers copy g1 or g2 into an ExcelLibrary workbook
 * under a company heading, save it in the configured printingMedia folder and hand the file to
 * Process.Start. The g2 export relies on the row layout the search leaves behind, with the grand
 * total in the second-last row.
 */
using ExcelLibrary;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
        /// <summary>
        /// Builds a workbook from g1 with the company heading in sheet rows 1–5, column headers in
        /// row 7 and data from row 8, then saves the file and opens it. Any failure before saving
        /// is caught by the outer handler and shown as a message.
        /// </summary>
        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, rw = 0, nRec = 0, cols = 0, rNo = 0;
            string strErr = "";
            string prm = "", caption = "", comnam = "", compAdd1 = "", compAdd2 = "";

            ExcelDocument workbook1 = new ExcelDocument();

            DataGridViewRow r;
            Font ft16Bold = new Font("Verdana", 14f, FontStyle.Bold);
            Font ft13Bold = new Font("Arial", 12f, FontStyle.Bold);
            Font ft11Bold = new Font("Arial", 10f, FontStyle.Bold);

            try
            {
                caption = txtCaption.Text;
                comnam = DbModule.companyName;
                compAdd1 = DbModule.secondLine;
                compAdd2 = DbModule.thirdLine;

                // The output path is built as this setting followed directly by the file name,
                // with no separator added, so the setting must already end with one.
                prm = ConfigurationManager.AppSettings["printingMedia"];

                // The last grid row is left out of the export.
                nRec = g1.RowCount - 1;
                cols = g1.ColumnCount;

                // The cast throws if the form's parent is not a MainForm, and the outer catch then
                // reports the error.
                workbook1.UserName = ((MainForm)(this.ParentForm)).statusStrip.Items[0].Text;

                workbook1.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook1.ColumnWidth(0, 50);
                workbook1.ColumnWidth(1, 100);
                workbook1.ColumnWidth(2, 90);
                workbook1.ColumnWidth(3, 300);
                workbook1.ColumnWidth(4, 100);
                workbook1.ColumnWidth(5, 100);
                workbook1.ColumnWidth(6, 100);
                workbook1.ColumnWidth(7, 100);
                workbook1.ColumnWidth(8, 100);
                workbook1.ColumnWidth(9, 100);
                workbook1.ColumnWidth(c31, 100);
                workbook1.ColumnWidth(c32, 120);
                workbook1.ColumnWidth(c41, 120);
                workbook1.ColumnWidth(c42, 120);

                // Every grid column in sheet rows 1–5 gets dark red centred text. Rows 1 and 5 use
                // the 14pt Verdana font and rows 2–4 use the 12pt Arial font.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < cols; j++)
                    {
                        workbook1[i, j].Font = ((i == 1) || (i == 5)) ? ft16Bold : ft13Bold;
                        workbook1[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook1[i, j].Alignment = Alignment.MiddleCenter;
                    }
                }
                workbook1[1, 2].Value = comnam;
                workbook1[2, 2].Value = compAdd1;
                workbook1[3, 2].Value = compAdd2;
                workbook1.WriteCell(4, 2, "");
                workbook1[5, 2].Font = ft13Bold;
                workbook1.WriteCell(5, 2, caption);

                // Only visible grid columns are exported, packed into consecutive sheet columns.
                // For example, if grid columns 0, 2 and 5 are visible, they land in sheet columns
                // 0, 1 and 2.
                rNo = -1;
                for (j = 0; j < cols; j++)
                {
                    if (g1.Columns[j].Visible)
                    {
                        rNo++;
                        workbook1[7, rNo].Font = ft11Bold;
                        workbook1[7, rNo].Value = g1.Columns[j].HeaderText;
                        workbook1[7, rNo].Alignment = Alignment.MiddleCenter;
                    }
                }

                i = 0; rw = 8;
                while (i < nRec)
                {
                    r = g1.Rows[i];

                    rNo = -1;
                    for (j = 0; j < cols; j++)
                    {
                        if (g1.Columns[j].Visible)
                        {
                            rNo++;

                            workbook1[rw, rNo].Value = r.Cells[j].Value != null ? r.Cells[j].Value.ToString() : "";
                            // The first exported column is stored as a whole number. For example,
                            // "12" becomes 12 with format "0". Text that is not an integer makes
                            // int.Parse throw, which ends the whole export in the outer catch.
                            if (rNo == 0)
                            {
                                if (!workbook1[rw, rNo].Value.ToString().Equals(""))
                                {
                                    workbook1[rw, rNo].Value = int.Parse(workbook1[rw, rNo].Value.ToString());
                                    workbook1[rw, rNo].Format = "0";
                                    workbook1[rw, rNo].Alignment = Alignment.MiddleCenter;
                                }
                            }
                            else if (rNo > 4)
                            {
                                // Sheet columns 5 onward become numbers with two decimals, parsed
                                // with the current culture. Empty cells stay as text.
                                if (!workbook1[rw, rNo].Value.ToString().Equals(""))
                                {
                                    workbook1[rw, rNo].Value = float.Parse(workbook1[rw, rNo].Value.ToString());
                                    workbook1[rw, rNo].Format = "0.00";
                                    workbook1[rw, rNo].Alignment = Alignment.MiddleRight;
                                }
                            }
                        }
                    }
                    i++; rw++;
                }

                // The last written row is restyled as a bold dark red total line. rNo still holds
                // the index of the last visible column. If there are no data rows, rw is still 8,
                // so the header row 7 is the one restyled.
                for (j = 0; j <= rNo; j++)
                {
                    workbook1[rw - 1, j].Font = ft13Bold;
                    workbook1[rw - 1, j].ForeColor = ExcelColor.DarkRed;
                }

                try
                {
                    // A form Tag containing "sale" gives "Sales Tax Report.xls". Any other Tag
                    // gives "Purchases Tax Report.xls".
                    string fn = ((this.Tag.ToString().Contains("sale")) ? "Sales" : "Purchases") + " Tax Report.xls";
                    // The send-mail button keeps only the bare file name, while the label shows
                    // the full path.
                    btnSendMail.Tag = fn;
                    btnSendMail.Enabled = true;

                    // FileMode.Create overwrites a report of the same name that is already there.
                    FileStream fx = new FileStream(prm + fn, FileMode.Create);
                    workbook1.Save(fx);
                    fx.Close();

                    Process prcs = new Process();
                    lblFile.Text = prm + fn;

                    // The saved path is passed to Process.Start so the workbook is opened for the
                    // user.
                    ProcessStartInfo inf = new ProcessStartInfo(prm + fn);
                    prcs.StartInfo = inf;
                    prcs.Start();
                }
                catch (Exception ecx1)
                {
                    // Exception text mentioning "privilege" gets the advice to avoid drive C. Any
                    // other error shows its message together with the configured folder. The
                    // method returns either way.
                    strErr = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ecx1.ToString().Contains("privilege") ? strErr : ecx1.Message.ToString() + " " + prm + " " + "[To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                // ex.Source holds the name of the application or object that raised the error. It
                // is shown after the "Line:" label.
                string str;
                str = "Error: ";
                str += ex.Message; str += " ";
                str += "Line: ";
                str += ex.Source;
                MessageBox.Show(str, "Error");
            }
        }

        /// <summary>
        /// Fills g2 with one row per date group, plus a grand-total row. Runs one command to get
        /// the tax rates in the period, one to get the master entries, and one per entry to get its
        /// per-rate amounts and taxes. It then enables the Excel and PDF buttons. Any exception is
        /// shown as a message box.
        /// </summary>
        private void btnSalesSearch2_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 50;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds;
            DataRow dr;
            DataGridViewRow r = null;
            SqlDataReader recordset = null;

            decimal sAmt = 0, sTax = 0;
            string r1 = "A", rateList = "", srcId = "0", rwa = "A";
            int i = 0, j = 0, ind = 0, z = 0, k = 0, m = 0;
            int rss = 0;
            // Each row pairs a tax-rate text from the database with its first grid column as text,
            // for example "5" with "8". Unused rows stay "" so the lookup below can call Equals on
            // every row.
            string[,] txRt = new string[40, 2];
            // Column totals for the grand-total row, one slot per grid column from 6 up to rss-1.
            decimal[] subTot = new decimal[16];

            decimal grnd = 0, grtl = 0;

            // A single accumulator row indexed directly by grid column number. The sale amount for
            // a rate goes at its slot k and the tax at k+1.
            decimal[,] txt = new decimal[1, g2.ColumnCount];
            // "NA" marks that no master row has been read yet.
            string prvEntryDt = "NA", firstEntry = "NA", lastEntry = "NA";

            try
            {
                i = 0;
                while (i<40)
                {
                    txRt[i, 0] = ""; txRt[i, 1] = "";
                    i++;
                }

               // rwa is "N" when only chkRsale2 is ticked, "Y" when only chkWsale2 is ticked, and
               // "A" when both or neither are ticked.
               if (chkRsale2.Checked && (!chkWsale2.Checked)) rwa = "N";
                else if ((!chkRsale2.Checked) && chkWsale2.Checked) rwa = "Y";

                // The "_return" suffix switches every command name below to its return variant.
                r1 = (this.Tag.ToString().Contains("return")) ? "_return" : "";

                cmdR.CommandText = "get_dealing_sales" + r1 + "_taxRate_for_tax_report_between_dates";
                cmdR.Parameters.Clear();

                // Dates are passed as long-date text, so the time of day is dropped.
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom2.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo2.Value.ToLongDateString();
                // @pInventory1 is "Y" when chkGoods2 is ticked. @pInventory2 works the other way
                // round: it is "N" when chkService2 is ticked.
                cmdR.Parameters.Add("@pInventory1", SqlDbType.Char).Value = (chkGoods2.Checked) ? "Y" : "N";
                cmdR.Parameters.Add("@pInventory2", SqlDbType.Char).Value = (chkService2.Checked) ? "N" : "Y";

                recordset = cmdR.ExecuteReader();
                ind = -1; mainPgbar.Value = c31;
                // Rates get column pairs in reading order. The first rate gets 6/7, the second
                // 8/9, the third c31/c32, and so on up to the seventh at c71/c72. Rates beyond the
                // seventh are still recorded in txRt but get no column.
                while (recordset.Read())
                {
                    ind++;
                    txRt[ind, 0] = recordset["taxRate"].ToString();
                    rateList = rateList + recordset["taxRate"].ToString() + "-";
                    if (ind == 0)
                    {
                        txRt[ind, 1] = "6";
                        g2.Columns[6].HeaderText = txRt[ind, 0] + "% Sale";
                        g2.Columns[7].HeaderText = "Taxes";
                    }
                    else if (ind == 1)
                    {
                        txRt[ind, 1] = "8";
                        g2.Columns[8].HeaderText = txRt[ind, 0] + "% Sale";
                        g2.Columns[9].HeaderText = "Taxes";
                    }
                    else if (ind == 2)
                    {
                        txRt[ind, 1] = "10";
                        g2.Columns[c31].HeaderText = txRt[ind, 0] + "% Sale";
                        g2.Columns[c32].HeaderText = "Taxes";
                    }
                    else if (ind == 3)
                    {
                        txRt[ind, 1] = "12";
                        g2.Columns[c41].HeaderText = txRt[ind, 0] + "% Sale";
                        g2.Columns[c42].HeaderText = "Taxes";
                    }
                    else if (ind == 4)
                    {
                        txRt[ind, 1] = "14";
                        g2.Columns[c51].HeaderText = txRt[ind, 0] + "% Sale";
                        g2.Columns[c52].HeaderText = "Taxes";
                    }
                    else if (ind == 5)
                    {
                        txRt[ind, 1] = "16";
                        g2.Columns[16].HeaderText = txRt[ind, 0] + "% Sale";
                        g2.Columns[c62].HeaderText = "Taxes";
                    }
                    else if (ind == 6)
                    {
                        txRt[ind, 1] = "18";
                        g2.Columns[c71].HeaderText = txRt[ind, 0] + "% Sale";
                        g2.Columns[c72].HeaderText = "Taxes";
                    }
                    mainPgbar.Value = ind+50;
                }
                recordset.Close();
                
                // Total columns come straight after the last rate pair. With three rates, ind is
                // 2, so rss is 5+6+1=12: rates use columns 6–11 and the totals use 12–14. With no
                // rates, rss is 6.
                rss = 5 + (ind + 1) * 2 + 1;
                // More than seven rates stops the report before any grid rows are written.
                if (ind > 6)
                {
                    r1 = "System Prepares TAX REPORT for a Maximum of 7 Tax Rates including 0%.  You have made Sales in " + ind.ToString() + " Tax Rates during the selected Period [" + rateList.Substring(0, rateList.Length - 1) + "]";
                    MessageBox.Show(r1, "[SALES BEYOND PERMISSIBLE RATES!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                g2.Columns[rss].HeaderText = "Total-Sale";
                g2.Columns[rss + 1].HeaderText = "Total-Tax";
                g2.Columns[rss + 2].HeaderText = "Grand Total";
                // Columns from 6 up to tx are shown only up to the Grand Total column at rss+2.
                // Unused rate columns are hidden.
                for (z = 6; z <= tx; z++) g2.Columns[z].Visible = z < rss + 3;

                r1 = (this.Tag.ToString().Contains("return")) ? "_return" : "";
                cmdR.CommandText = "get_sales" + r1 + "_Master_for_tax_report_between_dates";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom2.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo2.Value.ToLongDateString();
                cmdR.Parameters.Add("@pRwa", SqlDbType.Char).Value = rwa;
                cmdR.Parameters.Add("@pSortOnEntryNo", SqlDbType.Char).Value = (sortOnEntryNo) ? "Y" : "N";

                da.SelectCommand = cmdR;
                da.Fill(ds = new DataSet());
                da.Dispose();

                // Five spare rows over the master count leave room for the grand-total rows.
                // RowCount is cut down to size later.
                g2.RowCount = ds.Tables[0].Rows.Count + 5;
                mainPgbar.Maximum = g2.RowCount + 50;

                cmdR.CommandText = "get_sales" + r1 + "_Sub_for_tax_report_on_srcId";
                cmdR.Parameters.Clear();
                // @pDc is 2 when fmtStr is the two-decimal pattern and 3 otherwise.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                // @pSrcId is added second, so Parameters[1] below refers to it. Adding a parameter
                // ahead of it would break that update.
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int);

                ind = -1;

                cmdR.Parameters.Add("@pInventory1", SqlDbType.Char).Value = (chkGoods2.Checked) ? "Y" : "N";
                cmdR.Parameters.Add("@pInventory2", SqlDbType.Char).Value = (chkService2.Checked) ? "N" : "Y";
                // An empty vegChar gives "NA". Otherwise the value is "%" followed by the
                // second-last character of vegChar, so vegChar must then have at least two
                // characters.
                cmdR.Parameters.Add("@pVegChar", SqlDbType.Char, 2).Value = (vegChar.Equals("")) ? "NA" : "%" + vegChar.Substring(vegChar.Length - 2, 1);
                // @pRt is 0 while cmbRate7 still shows "-Select One-" and 4 otherwise.
                cmdR.Parameters.Add("@pRt", SqlDbType.TinyInt).Value = (cmbRate7.Text.Equals("-Select One-")) ? 0 : 4;

                i = 0;
                while (i < ds.Tables[0].Rows.Count)
                {
                    dr = ds.Tables[0].Rows[i];

                    srcId = dr["srcId"].ToString();

                    if (firstEntry.Equals("NA")) firstEntry = dr["entryNo"].ToString();
                    // A group is a run of consecutive master rows with the same date text. When
                    // the date changes, the group built so far is written out before the current
                    // row is added. The current row then starts the next group. Dates that are not
                    // consecutive in the master order produce separate rows.
                    if ((!prvEntryDt.Equals("NA")) && (!prvEntryDt.Equals(dr["date"].ToString())))
                    {
                        ind++;
                        r = g2.Rows[ind];
                        r.Cells[0].Value = (ind + 1).ToString();
                        r.Cells[en2].Value = (firstEntry + " - " + lastEntry);
                        r.Cells[dt2].Value = prvEntryDt;
                        // Each rate pair is shown only when its summed sale amount is positive.
                        // Otherwise both the sale and the tax cell are blank.
                        for (m = 6; m <= c71; m += 2)
                        {
                            if (txt[0, m] > 0)
                            {
                                r.Cells[m].Value = txt[0, m].ToString(fmtStr2);
                                r.Cells[m + 1].Value = txt[0, m + 1].ToString(fmtStr2);
                            }
                            else
                            {
                                r.Cells[m].Value = "";
                                r.Cells[m + 1].Value = "";
                            }
                        }
                        r.Cells[rss].Value = sAmt.ToString(fmtStr2); r.Cells[rss + 1].Value = sTax.ToString(fmtStr2); r.Cells[rss + 2].Value = (sAmt + sTax).ToString(fmtStr2);

                        // The whole accumulator range 6..c72, both sale and tax columns, is
                        // cleared so the next date group starts from zero.
                        for (m = 6; m <= c72; m++) txt[0, m] = 0;
                        sAmt = 0; sTax = 0;

                        firstEntry = dr["entryNo"].ToString();
                    }

                    // Each master row reuses the same command, and only the srcId value changes.
                    cmdR.Parameters[1].Value = srcId;
                    recordset = cmdR.ExecuteReader();
                    while (recordset.Read())
                    {
                        m = 0;
                        while (m < 40)
                        {
                            // The rate text is matched against the texts read earlier to find the
                            // column slot k. For example, a line at "12.5" whose entry in txRt
                            // holds "10" adds to columns 10 and 11.
                            if (txRt[m, 0].Equals(recordset["taxRate"].ToString()))
                            {
                                k = int.Parse(txRt[m, 1]);
                                break;
                            }
                            m++;
                        }

                        // Amounts go both into the per-rate columns and into the group's overall
                        // sale and tax totals.
                        txt[0, k] += decimal.Parse(recordset["amount"].ToString());
                        txt[0, k + 1] += decimal.Parse(recordset["taxes"].ToString());
                        sAmt += decimal.Parse(recordset["amount"].ToString());
                        sTax += decimal.Parse(recordset["taxes"].ToString());
                    }
                    recordset.Close();
                    
                    lastEntry = dr["entryNo"].ToString();
                    prvEntryDt = dr["date"].ToString();
                    mainPgbar.Value = i;
                    i++;
                }
                // The last group is never closed by a date change inside the loop, so it is
                // written here, provided at least one master row was read.
                if (!prvEntryDt.Equals("NA"))
                {
                    ind++;
                    r = g2.Rows[ind];
                    r.Cells[0].Value = (ind + 1).ToString();
                    r.Cells[en2].Value = (firstEntry + " - " + lastEntry);
                    r.Cells[dt2].Value = prvEntryDt;
                    for (m = 6; m <= c71; m += 2)
                    {
                        if (txt[0, m] > 0)
                        {
                            r.Cells[m].Value = txt[0, m].ToString(fmtStr2);
                            r.Cells[m + 1].Value = txt[0, m + 1].ToString(fmtStr2);
                        }
                        else
                        {
                            r.Cells[m].Value = "";
                            r.Cells[m + 1].Value = "";
                        }
                    }
                    r.Cells[rss].Value = sAmt.ToString(fmtStr2); r.Cells[rss + 1].Value = sTax.ToString(fmtStr2); r.Cells[rss + 2].Value = (sAmt + sTax).ToString(fmtStr2);
                }
                //write grand totals
                k = 0;

                // ind+1 data rows are kept, plus two more. The grand total goes in row ind+1,
                // which is RowCount-2.
                g2.RowCount = ind + 3;
                ind = 0;
                // Column totals are added from the formatted cell text. Blank cells, where a rate
                // had no sale for that date, are skipped.
                while (ind < (g2.RowCount - 2))
                {
                    r = g2.Rows[ind];
                    k = -1;
                    for (j = 6; j < rss; j++)
                    {
                        k++;
                        if (r.Cells[j].Value != null && !r.Cells[j].Value.ToString().Equals(""))  subTot[k] += decimal.Parse(r.Cells[j].Value.ToString());
                    }
                    
                    ind++;
                }

                // Totals of the Total-Sale and Total-Tax columns over all data rows. The grand
                // total is their sum.
                ind = 0;
                while (ind < (g2.RowCount - 2))
                {
                    r = g2.Rows[ind];
                    if (!r.Cells[rss].Value.ToString().Equals(""))
                    {
                        grnd += decimal.Parse(r.Cells[rss].Value.ToString());
                        grtl += decimal.Parse(r.Cells[rss + 1].Value.ToString());
                    }
                    ind++;
                }
                mainPgbar.Value = mainPgbar.Maximum - 10;
                // With no master rows, ind is -1 and RowCount becomes 2, so the grand-total row is
                // row 0 and shows zeros.
                ind = g2.RowCount - 2;
                r = g2.Rows[ind];
                k = -1;
                r.Cells[en2].Value = "GRAND TOTAL";
                for (j = 6; j < rss; j++)
                {
                    k++;
                    r.Cells[j].Value = subTot[k].ToString(fmtStr2);
                }
                r.Cells[rss].Value = grnd.ToString(fmtStr2); r.Cells[rss + 1].Value = grtl.ToString(fmtStr2); r.Cells[rss + 2].Value = (grnd + grtl).ToString(fmtStr2);
                g2.Rows[ind].MinimumHeight = 30;
                g2.Rows[ind].DefaultCellStyle.ForeColor = Color.Red;
                g2.Rows[ind].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Bold);

                // The caption begins with the text held in txtCaption's Tag and ends with the
                // selected date range.
                r1 = (this.Tag.ToString().Contains("return")) ? "RETUN " : "";
                txtCaption2.Text = txtCaption.Tag.ToString() + " DATEWISE SALES " + r1 + " REPORT [" + dtpFrom2.Text + " - " + dtpTo2.Text + "]";
                btnExcel2.Enabled = true;
                btnPdf2.Enabled = true;
                mainPgbar.Visible = false;
            }
            catch (Exception ecx)
            {
                MessageBox.Show(ecx.Message.ToString());

            }
        }

        /// <summary>
        /// Exports g2 in the same layout as the g1 export, but it skips grid column 0 and does not
        /// check whether columns are visible. Every later column, hidden ones included, moves one
        /// sheet column to the left.
        /// </summary>
        private void btnExporttoExcel2_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, rw = 0, nRec = 0, cols = 0;

            string strErr = "";

            string prm = "", caption = "", comnam = "", compAdd1 = "", compAdd2 = "";

            ExcelDocument workbook1 = new ExcelDocument();

            DataGridViewRow r;
            Font ft16Bold = new Font("Verdana", 14f, FontStyle.Bold);
            Font ft13Bold = new Font("Arial", 12f, FontStyle.Bold);
            Font ft11Bold = new Font("Arial", 10f, FontStyle.Bold);

            try
            {
                caption = txtCaption2.Text;
                comnam = DbModule.companyName;
                compAdd1 = DbModule.secondLine;
                compAdd2 = DbModule.thirdLine;

                prm = ConfigurationManager.AppSettings["printingMedia"];

                // After a search, g2 has one row after the grand total. Leaving out the last row
                // therefore makes the grand total the last exported row.
                nRec = g2.RowCount - 1;
                cols = g2.ColumnCount;

                workbook1.UserName = ((MainForm)(this.ParentForm)).statusStrip.Items[0].Text;

                workbook1.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook1.ColumnWidth(0, 90);
                workbook1.ColumnWidth(1, 90);
                workbook1.ColumnWidth(2, 200);
                workbook1.ColumnWidth(3, 150);
                workbook1.ColumnWidth(4, 100);
                workbook1.ColumnWidth(5, 100);
                workbook1.ColumnWidth(6, 100);
                workbook1.ColumnWidth(7, 100);
                workbook1.ColumnWidth(8, 100);
                workbook1.ColumnWidth(9, 100);
                workbook1.ColumnWidth(c31, 100);
                workbook1.ColumnWidth(c32, 100);
                workbook1.ColumnWidth(c41, 100);
                workbook1.ColumnWidth(c42, 120);
                workbook1.ColumnWidth(c51, 120);
                workbook1.ColumnWidth(c52, 120);

                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < cols; j++)
                    {
                        workbook1[i, j].Font = ((i == 1) || (i == 5)) ? ft16Bold : ft13Bold;
                        workbook1[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook1[i, j].Alignment = Alignment.MiddleCenter;
                    }
                }
                workbook1[1, 2].Value = comnam;
                workbook1[2, 2].Value = compAdd1;
                workbook1[3, 2].Value = compAdd2;
                workbook1.WriteCell(4, 2, "");
                workbook1[5, 2].Font = ft13Bold;
                workbook1.WriteCell(5, 2, caption);

                // Grid column j goes to sheet column j-1. For example, grid column 6, the first
                // rate's sale, lands in sheet column 5.
                for (j = 1; j < cols; j++)
                {
                    workbook1[7, j - 1].Font = ft11Bold;
                    workbook1[7, j - 1].Value = g2.Columns[j].HeaderText;
                }

                i = 0; rw = 8;
                while (i < nRec)
                {
                    r = g2.Rows[i];

                    for (j = 1; j < cols; j++)
                    {
                        workbook1[rw, j - 1].Value = r.Cells[j].Value != null ? r.Cells[j].Value.ToString() : "";
                        // Sheet columns 4 onward, which are grid columns 5 onward, become
                        // two-decimal numbers when not blank.
                        if (j - 1 > 3)
                        {
                            if (!workbook1[rw, j - 1].Value.ToString().Equals(""))
                            {
                                workbook1[rw, j - 1].Value = float.Parse(workbook1[rw, j - 1].Value.ToString());
                                workbook1[rw, j - 1].Format = "0.00";
                                workbook1[rw, j - 1].Alignment = Alignment.MiddleRight;
                            }
                        }
                    }
                    i++; rw++;
                }

                // The final exported row, normally the grand total, is styled bold dark red across
                // sheet columns 0 to cols.
                for (j = 0; j <= cols; j++)
                {
                    workbook1[rw - 1, j].Font = ft13Bold;
                    workbook1[rw - 1, j].ForeColor = ExcelColor.DarkRed;
                }

                try
                {
                    // The file name depends on the form Tag, as in the g1 export, but with
                    // "Datewise" in it. The second send-mail button and label get the bare name
                    // and the full path.
                    string fn = ((this.Tag.ToString().Contains("sale")) ? "Sales" : "Purchases") + " Tax Datewise Report.xls";

                    btnSendMail2.Tag = fn;
                    btnSendMail2.Enabled = true;
                    lblFile2.Text = prm + fn;

                    FileStream fx = new FileStream(prm + fn, FileMode.Create);
                    workbook1.Save(fx);
                    fx.Close();

                    Process prcs = new Process();

                    ProcessStartInfo inf = new ProcessStartInfo(prm + fn);
                    prcs.StartInfo = inf;
                    prcs.Start();
                }
                catch (Exception ecx1)
                {
                    // Errors saving or opening the file are reported in the same way as in the g1
                    // export, and the method returns.
                    strErr = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ecx1.ToString().Contains("privilege") ? strErr : ecx1.Message.ToString() + " " + prm + " " + "[To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                string str;
                str = "Error: ";
                str += ex.Message; str += " ";
                str += "Line: ";
                str += ex.Source;
                MessageBox.Show(str, "Error");
            }
        }
    }
}
