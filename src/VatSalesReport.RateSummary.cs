/*
 * Builds a per-tax-rate summary of sales, or of sales returns when the form's Tag contains
 * "return", in grid g7, then exports that grid to an .xls file and drives mainPgbar from two
 * timers. The search click reads the distinct tax rates for the period and writes one row per
 * rate. It then walks every master entry, sums each entry's detail lines into the row with the
 * matching rate, and finishes with split-tax columns and a grand total row. The Excel click copies
 * g7 row by row, so it depends on the layout the search leaves behind; both export buttons are
 * enabled only once a search has finished. Both queries reuse the shared command cmdR, clearing
 * and rebuilding its parameters before each use.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using ExcelLibrary;

namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
        private void btnSaleSearch7_Click(object sender, EventArgs e)
        {
            // The bar starts at 50 out of 200 so that the value i + 50, set while rates are read,
            // stays within range for up to seven rates.
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 100 * 2;
            mainPgbar.Value = 0 + 50;

            SqlDataAdapter da = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            DataRow dataRow;
            decimal tAmt = 0;
            DataGridViewRow g1Row = null;

            SqlDataReader dr = null;


            string xtag = "A";
            string xtaxrate = "";
            string xSrcId = "0";
            string Rwa = "A";

            int i = 0; int j = 0; int m = 1; int p = 0; int n = 0;
            // Column 0 holds the rate text as read from the database. Column 1 holds a number tied
            // to its position (6, 8, 10 … 16, then c71). Nothing later in this method reads column
            // 1.
            string[,] taxRates = new string[40, 2];

            decimal gTamt = 0, gTtax = 0;

            g7RowCount = 2;
            // The grid is sized before any rows are written, because the rows are filled by index
            // through g7.Rows[p] rather than added.
            g7.RowCount = c31;
            int gc = g7.ColumnCount;

            try
            {

                // Every slot starts as an empty string, not null, including the slots past the
                // rates that are actually returned.
                for (i = 0; i < 40; i++) { taxRates[i, 0] = ""; taxRates[i, 1] = ""; }

                xtag = this.Tag.ToString().Contains("return") ? "_return" : "";

                // The procedure name gets "_return" inserted when the form is in return mode, for
                // example get_dealing_sales_return_taxRate_for_tax_report_between_dates.
                cmdR.CommandText = "get_dealing_sales" + xtag + "_taxRate_for_tax_report_between_dates";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom7.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo7.Value.ToLongDateString();
                // @pInventory1 is "Y" when Goods is ticked. @pInventory2 is the reverse of the
                // Service box: "N" when it is ticked, "Y" when it is not.
                cmdR.Parameters.Add("@pInventory1", SqlDbType.Char).Value = chkGoods7.Checked ? "Y" : "N";
                cmdR.Parameters.Add("@pInventory2", SqlDbType.Char).Value = chkService7.Checked ? "N" : "Y";

                dr = cmdR.ExecuteReader();

                // i starts at -1 so that the first Read makes it 0. After the loop, i + 1 is the
                // number of rates returned.
                i = -1;


                mainPgbar.Value = 0 + c31;
                p = 0;
                // Each branch for i from 0 to 6 fills the next grid row p, starting at row 1
                // because row 0 later holds the line count. It writes a serial number of p + 1,
                // the rate in column 2 and zeros in columns 3 to 7, and sets m to the last rate
                // row. With three rates, rows 1 to 3 are filled and m = 3.
                while (dr.Read())
                {
                    i++;
                    taxRates[i, 0] = dr["taxRate"].ToString();
                    // Every rate is appended with a trailing dash, for example "0-5-12-", and the
                    // last dash is cut off when the text is shown in the warning.
                    xtaxrate = xtaxrate + dr["taxRate"].ToString() + "-";
                    if (i == 0)
                    {
                        taxRates[i, 1] = (6).ToString();
                        g7RowCount++;
                        p = p + 1;
                        g1Row = g7.Rows[p];
                        g1Row.Cells[0].Value = (p + 1).ToString();
                        g1Row.Cells[1].Value = "Tax % of Sale";
                        // Only the first rate is parsed to a float before formatting; the later
                        // branches pass the raw string to string.Format.
                        g1Row.Cells[2].Value = string.Format(fmtStr, float.Parse(taxRates[i, 0]));

                        m = p;
                        for (j = 3; j <= 7; j++)
                        {
                            g1Row.Cells[j].Value = string.Format(fmtStr, 0);
                        }
                    }

                    else if (i == 1)
                    {
                        taxRates[i, 1] = (8).ToString();
                        g7RowCount++;

                        p = p + 1;
                        g1Row = g7.Rows[p];
                        g1Row.Cells[0].Value = (p + 1).ToString();
                        g1Row.Cells[1].Value = "Tax % of Sale";
                        g1Row.Cells[2].Value = string.Format(fmtStr, taxRates[i, 0]);
                        m = p;
                        for (j = 3; j <= 7; j++)
                        {
                            g1Row.Cells[j].Value = string.Format(fmtStr, 0);
                        }
                    }

                    else if (i == 2)
                    {
                        taxRates[i, 1] = (10).ToString();
                        g7RowCount++;

                        p = p + 1;
                        g1Row = g7.Rows[p];
                        g1Row.Cells[0].Value = (p + 1).ToString();
                        g1Row.Cells[1].Value = "Tax % of Sale";
                        g1Row.Cells[2].Value = string.Format(fmtStr, taxRates[i, 0]);
                        m = p;
                        for (j = 3; j <= 7; j++)
                        {
                            g1Row.Cells[j].Value = string.Format(fmtStr, 0);
                        }
                    }


                    else if (i == 3)
                    {
                        taxRates[i, 1] = (12).ToString();
                        g7RowCount++;

                        p = p + 1;
                        g1Row = g7.Rows[p];
                        g1Row.Cells[0].Value = (p + 1).ToString();
                        g1Row.Cells[1].Value = "Tax % of Sale";
                        g1Row.Cells[2].Value = string.Format(fmtStr, taxRates[i, 0]);
                        m = p;
                        for (j = 3; j <= 7; j++)
                        {
                            g1Row.Cells[j].Value = string.Format(fmtStr, 0);
                        }
                    }

                    else if (i == 4)
                    {
                        taxRates[i, 1] = (14).ToString();
                        g7RowCount++;


                        p = p + 1;
                        g1Row = g7.Rows[p];
                        g1Row.Cells[0].Value = (p + 1).ToString();
                        g1Row.Cells[1].Value = "Tax % of Sale";
                        g1Row.Cells[2].Value = string.Format(fmtStr, taxRates[i, 0]);
                        m = p;
                        for (j = 3; j <= 7; j++)
                        {
                            g1Row.Cells[j].Value = string.Format(fmtStr, 0);
                        }
                    }

                    else if (i == 5)
                    {
                        taxRates[i, 1] = (16).ToString();
                        g7RowCount++;

                        p = p + 1;
                        g1Row = g7.Rows[p];
                        g1Row.Cells[0].Value = (p + 1).ToString();
                        g1Row.Cells[1].Value = "Tax % of Sale";
                        g1Row.Cells[2].Value = string.Format(fmtStr, taxRates[i, 0]);
                        m = p;
                        for (j = 3; j <= 7; j++)
                        {
                            g1Row.Cells[j].Value = string.Format(fmtStr, 0);
                        }
                    }


                    else if (i == 6)
                    {
                        taxRates[i, 1] = c71.ToString();
                        g7RowCount++;

                        p = p + 1;
                        g1Row = g7.Rows[p];
                        g1Row.Cells[0].Value = (p + 1).ToString();
                        g1Row.Cells[1].Value = "Tax % of Sale";
                        g1Row.Cells[2].Value = string.Format(fmtStr, taxRates[i, 0]);
                        m = p;
                        for (j = 3; j <= 7; j++)
                        {
                            g1Row.Cells[j].Value = string.Format(fmtStr, 0);
                        }
                    }


                    mainPgbar.Value = i + 50;



                }

                dr.Close();

                // More than seven rates stops the report before any amounts are gathered. The rows
                // already written stay in the grid, and the export buttons keep their earlier
                // state.
                if (i > 6)
                {
                    xtag = "System Prepares TAX REPORT for a Maximum of 7 Tax Rates including 0%.  You have made Sales in " + (i + 1).ToString() +
                        " Tax Rates during the selected Period [" + xtaxrate.Substring(0, xtaxrate.Length - 1) + "]";
                    MessageBox.Show(xtag, "[SALES BEYOND PERMISSIBLE RATES!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }



                xtag = this.Tag.ToString().Contains("return") ? "_return" : "";

                cmdR.CommandText = "get_sales" + xtag + "_Master_for_tax_report_between_dates";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom7.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo7.Value.ToLongDateString();
                cmdR.Parameters.Add("@pRwa", SqlDbType.Char).Value = Rwa;
                cmdR.Parameters.Add("@pSortOnEntryNo", SqlDbType.Char).Value = sortOnEntryNo ? "Y" : "N";
                // The master list fills the first table of dataSet. The grid grows to at least
                // that many rows plus five, which also keeps mainPgbar.Maximum above the largest i
                // written at the end of each master pass.
                da.SelectCommand = cmdR; da.Fill(dataSet); da.Dispose();
                g7.RowCount = Math.Max(g7.RowCount, dataSet.Tables[0].Rows.Count + 5);
                mainPgbar.Maximum = g7.RowCount + 50;

                cmdR.CommandText = "get_sales" + xtag + "_Sub_for_tax_report_on_srcId";
                cmdR.Parameters.Clear();

                // @pDc is 2 when fmtStr is exactly "{0:0.00}" and 3 for any other format.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                // @pSrcId is added second, which is why the loop below sets it through
                // Parameters[1]. Reordering these Add calls would send the srcId to the wrong
                // parameter.
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int);
                i = -1;

                cmdR.Parameters.Add("@pInventory1", SqlDbType.Char).Value = chkGoods7.Checked ? "Y" : "N";
                cmdR.Parameters.Add("@pInventory2", SqlDbType.Char).Value = chkService7.Checked ? "N" : "Y";
                // An empty vegChar sends "NA". Otherwise the value is "%" followed by the
                // second-to-last character, so vegChar "XY" sends "%X". The parameter is fixed at
                // two characters.
                cmdR.Parameters.Add("@pVegChar", SqlDbType.Char, 2).Value = vegChar.Equals("") ? "NA" : "%" + vegChar.Substring(vegChar.Length - 2, 1);

                j = 0;
                for (i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    dataRow = dataSet.Tables[0].Rows[i];
                    xSrcId = dataRow["srcId"].ToString();
                    cmdR.Parameters[1].Value = xSrcId;
                    dr = cmdR.ExecuteReader();

                    // For each detail line, rows 1 to m are scanned for a rate equal to the line's
                    // taxRate, compared as floats. A match leaves p on that row; no match runs p
                    // to m + 1, and the line is not added. Either way, n counts the line.
                    while (dr.Read())
                    {
                        for (p = 1; p <= m; p++)
                        {
                            g1Row = g7.Rows[p];

                            if (float.Parse(g1Row.Cells[2].Value.ToString()) == float.Parse(dr["taxRate"].ToString()))
                                break;
                        }
                        if (p > 0 && p <= m)
                        {
                            // Amounts and taxes are kept as decimal text in columns 3 and 6 and
                            // re-parsed on every add. A row at 100 that receives a line of 50
                            // becomes "150".
                            tAmt = decimal.Parse(g1Row.Cells[3].Value.ToString());
                            tAmt = tAmt + decimal.Parse(dr["amount"].ToString());
                            g1Row.Cells[3].Value = tAmt.ToString();

                            tAmt = decimal.Parse(g1Row.Cells[6].Value.ToString());
                            tAmt = tAmt + decimal.Parse(dr["taxes"].ToString());
                            g1Row.Cells[6].Value = tAmt.ToString();
                        }
                        n++;
                    }

                    dr.Close();
                    mainPgbar.Value = i;
                }
                p = 1;
                for (p = 1; p <= m; p++)
                {
                    g1Row = g7.Rows[p];
                    // Columns 4 and 5 each get half of the row's tax, so a tax of 18.50 gives 9.25
                    // in each. Column 7 is the amount plus the tax.
                    g1Row.Cells[4].Value = (decimal.Parse(g1Row.Cells[6].Value.ToString()) / 2).ToString(fmtStr2);
                    g1Row.Cells[5].Value = g1Row.Cells[4].Value.ToString();


                    g1Row.Cells[7].Value = (decimal.Parse(g1Row.Cells[3].Value.ToString()) + decimal.Parse(g1Row.Cells[6].Value.ToString())).ToString(fmtStr2);

                    gTamt = gTamt + decimal.Parse(g1Row.Cells[3].Value.ToString());
                    gTtax = gTtax + decimal.Parse(g1Row.Cells[6].Value.ToString());
                }

                // After the loop p equals m + 1, so the grand total is written directly below the
                // last rate row, with the same half-split of the total tax.
                g1Row = g7.Rows[p];
                g1Row.Cells[1].Value = "GRAND TOTAL";
                g1Row.Cells[3].Value = (gTamt).ToString(fmtStr2);
                g1Row.Cells[4].Value = (gTtax / 2).ToString(fmtStr2);
                g1Row.Cells[5].Value = g1Row.Cells[4].Value.ToString();
                g1Row.Cells[6].Value = (gTtax).ToString(fmtStr2);
                g1Row.Cells[7].Value = (gTamt + gTtax).ToString(fmtStr2);



                g1Row.DefaultCellStyle.ForeColor = Color.Red;
                g1Row.DefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);

                // Row 0 column 2 shows n, the number of detail lines read across all masters,
                // counting lines whose rate matched no row.
                g7.Rows[0].Cells[2].Value = n.ToString();
                // Trimming to p + 2 keeps exactly one row after the grand total. The export leaves
                // out the last grid row and ends on the total.
                g7.RowCount = p + 2;

                xtag = this.Tag.ToString().Contains("return") ? "RETUN " : "";
                // The caption is reused by the Excel export as the report title and shows the
                // selected date range as displayed by the pickers.
                txtCaption7.Text = txtCaption.Tag.ToString() + " SUMMARY SALES " + xtag + " REPORT [" + dtpFrom7.Text + " - " + dtpTo7.Text + "]";
                btnExcel7.Enabled = true;
                btnPdf7.Enabled = true;
                mainPgbar.Visible = false;

            }
            catch (Exception ex)
            {
                // Any failure shows only the exception message. The progress bar stays visible and
                // the export buttons keep their earlier state.
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Writes the current contents of g7 to a workbook and saves it in the folder named by the
        /// printingMedia app setting. It then opens the file with the program the shell associates
        /// with it. Company lines fill rows 1 to 3, the caption row 5, column headers row 7, and
        /// grid rows from row 8.
        /// </summary>
        private void btnExcel7_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int n = 0;

            int gr = 0;
            int gc = 0;
            int col1 = 0;

            string printingMedia, cName, cName2, cName3;
            String exFile = "";

            ExcelLibrary.ExcelDocument xls = new ExcelLibrary.ExcelDocument();
            DataGridViewRow hRow;
            Font fn1, fn2, fn3;
            fn1 = new Font("Verdana", 14, FontStyle.Bold);
            fn2 = new Font("Arial", 12, FontStyle.Bold);
            fn3 = new Font("Arial", 10, FontStyle.Bold);

            try
            {
                exFile = txtCaption7.Text;
                cName = DbModule.companyName; cName2 = DbModule.secondLine; cName3 = DbModule.thirdLine;

                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                gr = g7.RowCount - 1;
                gc = g7.ColumnCount;

                // The workbook author is taken from the first status strip item of the parent
                // MainForm, so the form must be hosted in a MainForm.
                xls.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                xls.CodePage = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage;

                // Widths are set for fourteen columns whether or not g7 has that many.
                xls.ColumnWidth(0, 50);
                xls.ColumnWidth(1, 130);
                xls.ColumnWidth(2, 90);
                xls.ColumnWidth(3, 110);
                xls.ColumnWidth(4, 100);
                xls.ColumnWidth(5, 100);
                xls.ColumnWidth(6, 100);
                xls.ColumnWidth(7, 100);

                xls.ColumnWidth(8, 100);
                xls.ColumnWidth(9, 100);
                xls.ColumnWidth(10, 100);
                xls.ColumnWidth(11, 120);
                xls.ColumnWidth(12, 120);
                xls.ColumnWidth(13, 120);


                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < gc; j++)
                    {
                        // Rows 1 and 5 get the large font and rows 2 to 4 the smaller one. Row 5,
                        // column 2 is then reset to the smaller font before the caption is written
                        // there.
                        xls[i, j].Font = i == 1 || i == 5 ? fn1 : fn2;

                        xls[i, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        xls[i, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }

                xls[1, 2].Value = cName;
                xls[2, 2].Value = cName2;
                xls[3, 2].Value = cName3;
                xls.WriteCell(4, 2, "");
                xls[5, 2].Font = fn2;
                xls.WriteCell(5, 2, exFile);

                col1 = -1;

                for (j = 0; j < gc; j++)
                {
                    col1 = col1 + 1;

                    xls[7, col1].Font = fn3;
                    xls[7, col1].Value = g7.Columns[j].HeaderText;
                    xls[7, col1].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                }
                i = 0;
                n = 8;
                // gr is RowCount - 1, so the last grid row, which the search leaves after the
                // grand total, is not exported. Cells with a null value are written as empty text.
                while (i < gr)
                {
                    hRow = g7.Rows[i];

                    col1 = -1;
                    for (j = 0; j < gc; j++)
                    {
                        col1 = col1 + 1;

                        xls[n, col1].Value =
                            hRow.Cells[j].Value != null ? hRow.Cells[j].Value.ToString() : "";


                        // Column 0, the serial number, and the count in row 0 column 2 are stored
                        // as whole numbers. The rate in column 2 and the amounts past it become
                        // floats with two decimals. Empty cells stay as text and keep the default
                        // alignment.
                        if (col1 == 0 || (i == 0 && col1 == 2))
                        {
                            if (!xls[n, col1].Value.ToString().Equals(""))
                            {
                                xls[n, col1].Value = int.Parse(xls[n, col1].Value.ToString());
                                xls[n, col1].Format = "0";
                                xls[n, col1].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                            }

                        }
                        else if (col1 == 2)
                        {
                            if (!xls[n, col1].Value.ToString().Equals(""))
                            {
                                xls[n, col1].Value = float.Parse(xls[n, col1].Value.ToString());
                                xls[n, col1].Format = "0.00";
                                xls[n, col1].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                            }

                        }
                        else if (col1 > 2)
                        {
                            if (!xls[n, col1].Value.ToString().Equals(""))
                            {
                                xls[n, col1].Value = float.Parse(xls[n, col1].Value.ToString());
                                xls[n, col1].Format = "0.00";
                                xls[n, col1].Alignment = ExcelLibrary.Alignment.MiddleRight;
                            }
                        }

                    }

                    i = i + 1;
                    n = n + 1;
                }
                // n - 1 is the last sheet row written, the grand total, and it is restyled across
                // every exported column.
                for (j = 0; j <= col1; j++)
                {
                    xls[n - 1, j].Font = fn2;
                    xls[n - 1, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed; ;
                }

                try
                {
                    // The name depends on whether the form's Tag contains "sale". The folder
                    // setting is joined to it without a separator, so it must end with one for the
                    // file to land inside that folder.
                    String excelfile =
                        (this.Tag.ToString().Contains("sale") ? "Sales" : "Purchases") +
                        " Tax Report.xls";

                    // The mail button receives the bare file name and is enabled before the save
                    // is attempted, so it stays enabled even if the save then fails.
                    btnSendMail.Tag = excelfile; btnSendMail.Enabled = true;

                    FileStream xFstream = new FileStream(printingMedia + excelfile, FileMode.Create);

                    xls.Save(xFstream);

                    xFstream.Close();

                    System.Diagnostics.Process pp = new System.Diagnostics.Process();
                    lblFile.Text = printingMedia + excelfile;
                    // The file path is started as a process, which opens it in the associated
                    // application rather than running it.
                    System.Diagnostics.ProcessStartInfo pf = new System.Diagnostics.ProcessStartInfo(printingMedia + excelfile);
                    pp.StartInfo = pf;
                    pp.Start();
                }
                catch (Exception xPace)
                {
                    string xStr = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // A failure whose text mentions "privilege" gets advice about the drive. Any
                    // other error shows its message with the folder in use.
                    MessageBox.Show(xPace.ToString().Contains("privilege") ? xStr :
                        xPace.Message.ToString() +
                        " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ex)
            {
                string mBox = "Error: ";
                mBox += ex.Message;
                mBox += " Line: ";
                // The text labelled "Line" is ex.Source, the exception's source name, not a line
                // number.
                mBox += ex.Source;
                MessageBox.Show(mBox, "Error");
            }
        }


        private void bgWorker3XL_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The percentage is copied straight into the bar, so it must lie between the bar's
            // Minimum and Maximum.
            mainPgbar.Value = e.ProgressPercentage;
        }
        private void timer3XL_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer's Tag holds the last step. It rises by 25 each tick and wraps back to
                // 25 once it would pass 1000, so the values run 25, 50 … 1000, 25. The Tag must
                // already hold an integer, or the parse fails and the message box shows.
                int xi = int.Parse(timer3XL.Tag.ToString()) + 25; xi = xi > 1000 ? 25 : xi; timer3XL.Tag = xi;
                bgWorker3XL.ReportProgress(xi);
            }
            catch (Exception xp) { MessageBox.Show(xp.Message.ToString()); }
        }


        private void bgWorker4XL_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            mainPgbar.Value = e.ProgressPercentage;
        }
        private void timer4XL_Tick(object sender, EventArgs e)
        {
            try
            {
                // Same stepping as timer3XL, kept in timer4XL's own Tag and reported through
                // bgWorker4XL. ReportProgress throws unless the worker allows progress reports,
                // and the catch below then shows that error.
                int xi = int.Parse(timer4XL.Tag.ToString()) + 25; xi = xi > 1000 ? 25 : xi; timer4XL.Tag = xi;
                bgWorker4XL.ReportProgress(xi);
            }
            catch (Exception xp) { MessageBox.Show(xp.Message.ToString()); }
        }
    }

}
