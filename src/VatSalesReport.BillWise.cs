/*
 * Builds bill-wise VAT sales and purchase reports in g1 and closes the form. Each search button
 * runs three stored procedures in order on cmdR. The first returns the tax rates used in the date
 * range and maps each rate to a pair of amount and tax columns. The second returns one master row
 * per bill. The third runs once per bill and returns that bill's lines by rate and item group.
 * Cells are summed into per-bill totals, then into a red GRAND TOTAL row. The form's Tag picks the
 * return variants of the procedures and captions, and also carries the display-order key cleared
 * on exit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace Welsaren
{
    public partial class VatSalesReport : Form
    {
    #region buttonFunctions
        /// <summary>
        /// Fills g1 with one row per sale (or sale return) bill between the two picked dates, with
        /// amount and tax split by tax rate. The rate query must run first, because it fixes which
        /// column each rate uses and where the total columns start (tRsum). Any failure is shown in
        /// a message box and the rest of the report is skipped.
        /// </summary>
        private void btnSalesSearch_Click(object sender, EventArgs e)
        {
	    mainPgbar.Visible = true;
	    // The progress bar runs on a scale of 200 until the bill count is known; its Maximum is
	    // raised later to cover one step per row.
	    mainPgbar.Maximum = 200;
	    mainPgbar.Value = 25;
            SqlDataAdapter dscmd = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataRow dr; DataGridViewRow gr = null; SqlDataReader dr1 = null;
            decimal tddAmtSum = 0, tddTaxSum = 0;
            string st = "", stNames = "";
            string srcId = "0"; string pRwa = "A";
            int listItem = 0, pos = 0, col = 0, tRsum = 0; int trw5 = 0; int ctlCols = 0; int rateIdx = 0;
            // arr holds up to 40 rate slots: [i,0] is the rate text as returned by the database,
            // and [i,1] is the index of the amount column for that rate. The matching tax column
            // is the next index. total holds one running sum per visible rate column, and 7 rates
            // at 2 columns each fit in its 16 slots.
            string[,] arr = new string[40, 2]; decimal[] total = new decimal[16]; decimal amtTotal = 0, taxTotal = 0; bool parFlag = false; bool retFlag = false;
	    // Column 5 holds the item group and is shown only when particulars are requested. The same
	    // flag later decides whether each item group of a bill gets its own row.
	    g1.Columns[5].Visible = (chkShowParticulars.Checked) ? true : false;
            try
            {
                // Slots start as empty strings so the rate lookup can call Equals on every slot
                // without meeting null.
                for (listItem = 0; listItem < 40; listItem++) { arr[listItem, 0] = ""; arr[listItem, 1] = ""; }
                // pRwa is "N" when only retail is ticked and "Y" when only wholesale is ticked;
                // when both or neither are ticked it stays "A".
                if (chkRsale.Checked && (!chkWsale.Checked)) { pRwa = "N"; }
                else if ((!chkRsale.Checked) && chkWsale.Checked) { pRwa = "Y"; }

                // The Tag text decides between the plain and "_return" stored procedures. The same
                // test repeats before each later query and caption.
                st = (this.Tag.ToString().Contains("return")) ? "_return" : "";
                cmdR.CommandText = "get_dealing_sales" + st + "_taxRate_for_tax_report_between_dates";
                cmdR.Parameters.Clear();
                // Both dates go in as long date strings with no time part, for SmallDateTime
                // parameters.
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo.Value.ToLongDateString();
                cmdR.Parameters.Add("@pInventory1", SqlDbType.Char).Value = (chkGoods.Checked == true) ? "Y" : "N";
                // The service checkbox maps the opposite way to the goods checkbox: checked sends
                // "N" and unchecked sends "Y".
                cmdR.Parameters.Add("@pInventory2", SqlDbType.Char).Value = (chkService.Checked == true) ? "N" : "Y";

                dr1 = cmdR.ExecuteReader();
                // listItem starts at -1 so the first row read becomes slot 0. After the loop it
                // holds the count of rates minus one, or -1 if there were none.
                listItem = -1;
		mainPgbar.Value = 100;
                while (dr1.Read())
                {
                    listItem++;
                    arr[listItem, 0] = dr1["taxRate"].ToString();
		    // stNames collects the rates as "rate-rate-...-" and is used only in the
		    // too-many-rates message, after its trailing dash is cut off.
		    stNames = stNames + dr1["taxRate"].ToString() + "-";
                    // retFlag records that at least one rate came back; without one, the bill
                    // queries further down are skipped.
                    retFlag = true;
                    if (listItem == 0)
                    {
                        // The first two rates use fixed column pairs 6/7 and 8/9. Later rates use
                        // the indexes held in c31, c41, c51, c71 and their partner fields, and
                        // rate 6 uses 16 for its amount.
                        arr[listItem, 1] = "6";
                        g1.Columns[6].HeaderText = arr[listItem, 0] + "% Sale";
                        g1.Columns[7].HeaderText = "Taxes";
                    }
                    else if (listItem == 1)
                    {
                        arr[listItem, 1] = "8";
                        g1.Columns[8].HeaderText = arr[listItem, 0] + "% Sale";
                        g1.Columns[9].HeaderText = "Taxes";
                    }
                    else if (listItem == 2)
                    {
                        arr[listItem, 1] = c31.ToString();
                        g1.Columns[c31].HeaderText = arr[listItem, 0] + "% Sale";
                        g1.Columns[c32].HeaderText = "Taxes";
                    }
                    else if (listItem == 3)
                    {
                        arr[listItem, 1] = c41.ToString();
                        g1.Columns[c41].HeaderText = arr[listItem, 0] + "% Sale";
                        g1.Columns[c42].HeaderText = "Taxes";
                    }
                    else if (listItem == 4)
                    {
                        arr[listItem, 1] = c51.ToString();
                        g1.Columns[c51].HeaderText = arr[listItem, 0] + "% Sale";
                        g1.Columns[c52].HeaderText = "Taxes";
                    }
                    else if (listItem == 5)
                    {
                        arr[listItem, 1] = "16";
                        g1.Columns[16].HeaderText = arr[listItem, 0] + "% Sale";
                        g1.Columns[c62].HeaderText = "Taxes";
                    }
                    else if (listItem == 6)
                    {
                        arr[listItem, 1] = c71.ToString();
                        g1.Columns[c71].HeaderText = arr[listItem, 0] + "% Sale";
                        g1.Columns[c72].HeaderText = "Taxes";
                    }
                }
                dr1.Close();
                // The total columns start right after the rate columns. For example, 3 rates give
                // listItem 2, ctlCols (2+1)*2+1 = 7, and tRsum 5+7 = 12, so Total-Sale, Total-Tax
                // and Grand Total go in columns 12, 13 and 14.
                trw5 = 5; ctlCols = ((listItem + 1) * 2) + 1;
                tRsum = trw5 + ctlCols;
                // More than 7 distinct rates cannot be laid out in the fixed column pairs, so the
                // report stops with a message that lists every rate found.
                if (listItem > 6)
                {
                    st = "System Prepares TAX REPORT for a Maximum of 7 Tax Rates including 0%.  You have made Sales in " + (listItem + 1).ToString() + " Tax Rates during the selected Period [" + stNames.Substring(0, stNames.Length - 1) + "]";
                    MessageBox.Show(st, "[SALES BEYOND PERMISSIBLE RATES!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }

                g1.Columns[tRsum].HeaderText = "Total-Sale" + ((this.Tag.ToString().Contains("return")) ? "-Return" : "");  //Total SALE/Return Amount
                g1.Columns[tRsum + 1].HeaderText = "Total-Tax";       //Total Tax
                g1.Columns[tRsum + 2].HeaderText = "Grand Total";     //Grand Total
                // Rate and total columns from index 6 upward stay visible only below tRsum+3,
                // which hides the pairs of unused rates and anything past Grand Total.
                for (pos = 6; pos <= ia; pos++) { g1.Columns[pos].Visible = pos < tRsum + 3; }


                if (retFlag)
                {
                    st = (this.Tag.ToString().Contains("return")) ? "_return" : "";
                    cmdR.CommandText = "get_sales" + st + "_Master_for_tax_report_between_dates";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo.Value.ToLongDateString();
                    // The master query returns one row per bill, filtered by the retail/wholesale
                    // choice and sorted by entry number when sortOnEntryNo is set.
                    cmdR.Parameters.Add("@pRwa", SqlDbType.Char).Value = pRwa;
                    cmdR.Parameters.Add("@pSortOnEntryNo", SqlDbType.Char).Value = (sortOnEntryNo == true) ? "Y" : "N";
                    dscmd.SelectCommand = cmdR;
                    dscmd.Fill(ds);
                    dscmd.Dispose();

		    mainPgbar.Value = 175;
                    // Five spare rows are added beyond one per bill. RowCount is cut back to the
                    // rows actually used once filling is done.
                    g1.RowCount = ds.Tables[0].Rows.Count + 5;
		    mainPgbar.Maximum = g1.RowCount + 200;
                    //make the Grid Blank for a FreshStart to fillin
                    for (listItem = 0; listItem < g1.RowCount - 1; listItem++)
                    {
                        // Blanking every cell to "" lets the fill code use an empty string to mean
                        // no value yet, and makes the total checks below work on Value.ToString().
                        gr = g1.Rows[listItem];
                        for (pos = 0; pos < g1.ColumnCount; pos++) { gr.Cells[pos].Value = ""; }
                    }

                    st = (this.Tag.ToString().Contains("return")) ? "_return" : "";
                    cmdR.CommandText = "get_sales" + st + "_Sub_for_tax_report_on_srcId";
                    cmdR.Parameters.Clear();
                    // @pDc is 2 when fmtStr is the two-decimal format and 3 otherwise, so the
                    // database rounds to the same precision the grid shows.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                    // @pSrcId gets no value here; it is parameter index 1 and is set once per bill
                    // inside the loop, while the other parameters stay fixed for every bill.
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int);
                    listItem = -1;
                    cmdR.Parameters.Add("@pInventory1", SqlDbType.Char).Value = (chkGoods.Checked == true) ? "Y" : "N";
                    cmdR.Parameters.Add("@pInventory2", SqlDbType.Char).Value = (chkService.Checked == true) ? "N" : "Y";
                    cmdR.Parameters.Add("@pRt", SqlDbType.TinyInt).Value = (cmbRate7.Text.Equals("-Select One-") == true) ? 0 : 4;
                    // When vegChar is empty, "NA" is sent; otherwise "%" is followed by the
                    // second-to-last character of vegChar, which fits the two-character parameter.
                    cmdR.Parameters.Add("@pVegChar", SqlDbType.Char, 2).Value = (vegChar.Equals("") == true) ? "NA" : "%" + vegChar.Substring(vegChar.Length - 2, 1);
                    for (int bill = 0; bill < ds.Tables[0].Rows.Count; bill++)
                    {
                        dr = ds.Tables[0].Rows[bill];
                        srcId = dr["srcId"].ToString();
                        listItem++;
                        // The bill's serial number, entry number, date, party and tax number go
                        // only on the first row of that bill; any extra particulars rows keep
                        // these cells blank.
                        gr = g1.Rows[listItem]; gr.Cells[0].Value = (bill + 1).ToString();
                        gr.Cells[1].Value = dr["entryNo"].ToString();
                        gr.Cells[2].Value = dr["date"].ToString();
                        gr.Cells[3].Value = dr["saleTo"].ToString();
                        st = dr["taxNo"].ToString();
                        gr.Cells[4].Value = dr["taxNo"].ToString();
                        cmdR.Parameters[1].Value = srcId;
                        tddAmtSum = 0; tddTaxSum = 0;
                        // parFlag is true until the first line of the bill is read, so that line
                        // is written on the bill's own row. Each later line moves to a new row
                        // only when particulars are shown; otherwise every line adds into the same
                        // row.
                        parFlag = true;
                        dr1 = cmdR.ExecuteReader();
			mainPgbar.Value = 100 + listItem;
                        while (dr1.Read())
                        {
                            if (!parFlag && chkShowParticulars.Checked)
                            {
                                listItem++;
                                gr = g1.Rows[listItem];
                            }
                            gr.Cells[5].Value = dr1["itemGroup"].ToString();
                            // The rate text of the line is matched against arr to find its amount
                            // column. pos is not reset between lines, so a rate with no matching
                            // slot reuses the last column found.
                            for (col = 0; col < 40; col++)
                            {
                                if (arr[col, 0].Equals(dr1["taxRate"].ToString())) { pos = Int32.Parse(arr[col, 1]); break; }
                            }
                            // A blank cell takes the line's values as text. A filled cell is
                            // parsed and added to, so two item groups at 5% on one row become a
                            // single summed 5% amount and tax.
                            if (gr.Cells[pos].Value.ToString().Equals(""))
                            {
                                gr.Cells[pos].Value = dr1["amount"].ToString();
                                gr.Cells[pos + 1].Value = dr1["taxes"].ToString();
                            }
                            else
                            {
                                gr.Cells[pos].Value = Decimal.Parse(gr.Cells[pos].Value.ToString()) + Decimal.Parse(dr1["amount"].ToString());
                                gr.Cells[pos + 1].Value = Decimal.Parse(gr.Cells[pos + 1].Value.ToString()) + Decimal.Parse(dr1["taxes"].ToString());
                            }
                            tddAmtSum += Decimal.Parse(dr1["amount"].ToString());
                            tddTaxSum += Decimal.Parse(dr1["taxes"].ToString());
                            parFlag = false;
                        }
                        dr1.Close();
                        // The per-bill totals land on the current row, which is the bill's last
                        // row when particulars are shown. Earlier particulars rows keep "" in the
                        // total columns. For example, lines of 100+5 and 50+2.50 give 150.00, 7.50
                        // and 157.50.
                        gr.Cells[tRsum].Value = String.Format(fmtStr, tddAmtSum);
                        gr.Cells[tRsum + 1].Value = String.Format(fmtStr, tddTaxSum);
                        gr.Cells[tRsum + 2].Value = String.Format(fmtStr, (tddAmtSum + tddTaxSum));
                    }

                    // listItem is the last filled row index, so the row count becomes listItem+3:
                    // row listItem+1 becomes the GRAND TOTAL row and one row follows it.
                    rateIdx = 0; g1.RowCount = listItem + 3;

                    listItem = 0;
                    for (listItem = 0; listItem < g1.RowCount - 2; listItem++)
                    {
                        gr = g1.Rows[listItem]; rateIdx = -1;
                        // rateIdx counts columns from 6, so total[0] sums column 6 (first rate
                        // amount), total[1] sums column 7 (its tax), and so on up to column
                        // tRsum-1.
                        for (pos = 6; pos < tRsum; pos++)
                        {
                            rateIdx++;
                            if (gr.Cells[pos].Value != null && !gr.Cells[pos].Value.ToString().Equals(""))
                            {
                                total[rateIdx] = total[rateIdx] + Decimal.Parse(gr.Cells[pos].Value.ToString());
                            }
                        }
                    }

                    for (listItem = 0; listItem < g1.RowCount - 2; listItem++)
                    {
                        gr = g1.Rows[listItem];
                        // Only rows with a filled Total-Sale cell are counted, which are the last
                        // row of each bill, so particulars rows are not added twice.
                        if (!gr.Cells[tRsum].Value.ToString().Equals(""))
                        {
                            amtTotal += Decimal.Parse(gr.Cells[tRsum].Value.ToString());
                            taxTotal += Decimal.Parse(gr.Cells[tRsum + 1].Value.ToString());
                        }
                    }
		    mainPgbar.Value = 190;
                    // The GRAND TOTAL row is RowCount-2, the row just after the last bill row.
                    listItem = g1.RowCount - 2;
                    gr = g1.Rows[listItem]; rateIdx = -1;
                    gr.Cells[3].Value = "GRAND TOTAL";
                    for (pos = 6; pos < tRsum; pos++)
                    {
                        rateIdx++;
                        // Column totals use fmtStr2 through ToString, while per-bill cells above
                        // use fmtStr through String.Format.
                        gr.Cells[pos].Value = total[rateIdx].ToString(fmtStr2);
                    }
                    gr.Cells[tRsum].Value = amtTotal.ToString(fmtStr2);
                    gr.Cells[tRsum + 1].Value = taxTotal.ToString(fmtStr2);
                    gr.Cells[tRsum + 2].Value = (amtTotal + taxTotal).ToString(fmtStr2);

                    g1.Rows[listItem].MinimumHeight = 30;
                    g1.Rows[listItem].DefaultCellStyle.ForeColor = Color.Red;
                    g1.Rows[listItem].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);
                    btnPdf.Enabled = true;
                    st = (this.Tag.ToString().Contains("return")) ? "RETURN " : "";
                    btnExcel.Enabled = true;
                    // The caption is built from the caption box's Tag, SALES or SALES RETURN, and
                    // the two picked dates as shown in the pickers.
                    txtCaption.Text = txtCaption.Tag.ToString() + " SALES " + st + "REPORT [" + dtpFrom.Text + " - " + dtpTo.Text + "]";
                }

            }
            catch (Exception myerror) {MessageBox.Show(myerror.Message.ToString()); }

	    // Hides the progress bar after the report, whether it finished or an error was shown; the
	    // early return for too many rates leaves it visible.
	    mainPgbar.Visible = false;
        }

	/// <summary>
	/// Frees this form's slot in CModule.displayorder and then closes. Close runs even when
	/// clearing the slot fails.
	/// </summary>
	void btnExit_Click(object sender, EventArgs e)
	{
	    try {
		// The Tag is read as "text;number". The number after the first ';' is the display-order
		// value to clear; a Tag with no ';' skips the loop.
		string[] arr = this.Tag.ToString().Split(';');
		// Only the first entry equal to that number is set to 0. A number part that does not parse
		// throws and is reported before closing.
		for (int d = 0; d < CModule.displayorder.Length && arr.Length > 1; d++) if (CModule.displayorder[d] == Int32.Parse(arr[1])) { CModule.displayorder[d] = 0; break; }
	    } catch (Exception myerror) {MessageBox.Show(myerror.Message.ToString());}
	    Close();
	}

        /// <summary>
        /// Builds the purchase (or purchase return) report in the same layout as the sales report,
        /// using float sums. It adds a tcs value and an ast value per bill, and filters by the
        /// inter-state choice instead of retail/wholesale and inventory flags. pRwa is reused here
        /// to hold procedure names and the error text.
        /// </summary>
        void btnPurchaseSearch_Click(object sender, EventArgs e)
        {
	    mainPgbar.Maximum = 200;
	    mainPgbar.Visible = true;
	    mainPgbar.Value = 25;
            SqlDataAdapter dscmd = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataRow dr; DataGridViewRow gr = null; SqlDataReader dr1 = null;
            float tddAmtSum = 0, tddTaxSum = 0, itcValue = 0;
            string pRwa = "A"; string st = "";
            string srcId = "0";
            int listItem = 0, pos = 0, col = 0, tRsum = 0; int trw5 = 0; int ctlCols = 0; int rateIdx = 0;
            string[,] arr = new string[40, 2];
            float[] total = new float[16];
            // tcs and itcValue collect, across all bills, the master row's tcs and ast values for
            // the GRAND TOTAL row. ast holds the current bill's ast value.
            float amtTotal = 0, taxTotal = 0, tcs = 0, ast = 0; bool parFlag = false;

	    g1.Columns[5].Visible = (chkShowParticulars.Checked) ? true : false;
            try
            {
                for (listItem = 0; listItem < 40; listItem++) { arr[listItem, 0] = ""; arr[listItem, 1] = ""; }
                pRwa = this.Tag.ToString().Contains("return")?"get_dealing_purReturn_taxRate_for_tax_report_between_dates":
			"get_dealing_purchases_taxRate_for_tax_report_between_dates";
                cmdR.CommandText = pRwa;
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpTo.Value.ToLongDateString();
                // The selected index of the inter-state combo box is sent as the TinyInt filter.
                cmdR.Parameters.Add("@pInterState", SqlDbType.TinyInt).Value = cmbInterState.SelectedIndex.ToString();

                dr1 = cmdR.ExecuteReader();
                listItem = -1;
		mainPgbar.Value = 125;
                while (dr1.Read())
                {
                    listItem++;
                    arr[listItem, 0] = dr1["taxRate"].ToString();
		    st = st + dr1["taxRate"].ToString() + "-";
                    if (listItem == 0)
                    {
                        arr[listItem, 1] = "6";
                        g1.Columns[6].HeaderText = arr[listItem, 0] + "% Purch";
                        g1.Columns[7].HeaderText = "Taxes";
                    }
                    else if (listItem == 1)
                    {
                        arr[listItem, 1] = "8";
                        g1.Columns[8].HeaderText = arr[listItem, 0] + "% Purch";
                        g1.Columns[9].HeaderText = "Taxes";
                    }
                    else if (listItem == 2)
                    {
                        arr[listItem, 1] = c31.ToString();
                        g1.Columns[c31].HeaderText = arr[listItem, 0] + "% Purch";
                        g1.Columns[c32].HeaderText = "Taxes";
                    }
                    else if (listItem == 3)
                    {
                        arr[listItem, 1] = c41.ToString();
                        g1.Columns[c41].HeaderText = arr[listItem, 0] + "% Purch";
                        g1.Columns[c42].HeaderText = "Taxes";
                    }
                    else if (listItem == 4)
                    {
                        arr[listItem, 1] = c51.ToString();
                        g1.Columns[c51].HeaderText = arr[listItem, 0] + "% Purch";
                        g1.Columns[c52].HeaderText = "Taxes";
                    }
                    else if (listItem == 5)
                    {
                        arr[listItem, 1] = "16";
                        g1.Columns[16].HeaderText = arr[listItem, 0] + "% Purch";
                        g1.Columns[c62].HeaderText = "Taxes";
                    }
                    else if (listItem == 6)
                    {
                        arr[listItem, 1] = c71.ToString();
                        g1.Columns[c71].HeaderText = arr[listItem, 0] + "% Purch";
                        g1.Columns[c72].HeaderText = "Taxes";
                    }
                }
                dr1.Close();
                // Same layout rule as for sales: for n rates, the totals start at column 5 + 2n +
                // 1, so 2 rates put Total-Purchase at column 10.
                trw5 = 5; ctlCols = ((listItem + 1) * 2) + 1;
                tRsum = trw5 + ctlCols;
                if (listItem > 6)
                {
                    pRwa = "System Prepares TAX REPORT for a Maximum of 7 Tax Rates including 0%.  You have made Purchases in " + (listItem + 1).ToString() + " Tax Rates during the selected Period [" + st.Substring(0, st.Length - 1) + "]";
                    MessageBox.Show(pRwa, "[PURCHASES BEYOND PERMISSIBLE RATES!]", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }

                g1.Columns[tRsum].HeaderText = "Total-Purchase";  //Total PURCHASE Amount
                g1.Columns[tRsum + 1].HeaderText = "Total-Tax";       //Total Tax
                g1.Columns[tRsum + 2].HeaderText = "Grand Total";     //Grand Total
                // When btnPurchaseSearch.Tag is "1", one more column after Grand Total stays
                // visible and is headed Total-Cess.
                for (pos = 6; pos <= ia; pos++) { g1.Columns[pos].Visible = pos < tRsum + 3 + ((btnPurchaseSearch.Tag.ToString().Equals("1")) ? 1 : 0); }
                if (btnPurchaseSearch.Tag.ToString().Equals("1")) { g1.Columns[tRsum + 3].HeaderText = "Total-Cess"; }

                // The master procedure runs with the parameters still on cmdR from the rate query
                // (both dates and the inter-state index), because Parameters is not cleared before
                // Fill.
                pRwa = this.Tag.ToString().Contains("return")?"get_purReturn_Master_for_tax_report_between_dates":
			"get_purchases_Master_for_tax_report_between_dates";
                cmdR.CommandText = pRwa;
                dscmd.SelectCommand = cmdR;
                dscmd.Fill(ds);
                dscmd.Dispose();
		mainPgbar.Value = 175;
                g1.RowCount = ds.Tables[0].Rows.Count + 5;
		mainPgbar.Maximum = g1.RowCount + 200;
                //make the Grid Blank for a FreshStart to fillin
                for (listItem = 0; listItem < g1.RowCount - 1; listItem++)
                {
                    gr = g1.Rows[listItem];
                    for (pos = 0; pos < g1.ColumnCount; pos++) { gr.Cells[pos].Value = ""; }
                }

                pRwa = this.Tag.ToString().Contains("return")?"get_purReturn_Sub_for_tax_report_on_srcId":
			"get_purchase_Sub_for_tax_report_on_srcId";
                cmdR.CommandText = pRwa;
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int);
                // @pSrcId (index 1) and @pInterState (index 2) are set per bill from the master
                // row; @pDc and @pVegChar stay the same for every bill.
                cmdR.Parameters.Add("@pInterState", SqlDbType.TinyInt);
                listItem = -1;
                cmdR.Parameters.Add("@pVegChar", SqlDbType.Char, 2).Value = (vegChar.Equals("") == true) ? "NA" : "%" + vegChar.Substring(vegChar.Length - 2, 1);
                for (int bill = 0; bill < ds.Tables[0].Rows.Count; bill++)
                {
                    dr = ds.Tables[0].Rows[bill];
                    srcId = dr["srcId"].ToString();
                    listItem++;
                    gr = g1.Rows[listItem];
		    parFlag = true;
		    mainPgbar.Value = 100 + listItem;
                    gr.Cells[0].Value = (bill + 1).ToString();
                    gr.Cells[1].Value = dr["entryNo"].ToString();
                    gr.Cells[2].Value = dr["date"].ToString();
                    gr.Cells[3].Value = dr["Purchasefrom"].ToString();
		    // The bill's tcs value is written formatted on its first row and added into the
		    // running tcs total.
		    gr.Cells[ts].Value = String.Format(fmtStr, Single.Parse(dr["tcs"].ToString())); tcs += Single.Parse(dr["tcs"].ToString());
                    cmdR.Parameters[1].Value = srcId;
                    // The bill's tax total starts from the master row's taxesAsSum, and its amount
                    // total starts from taxesAsSum plus ast. For example, taxesAsSum 10, ast 2 and
                    // one line of 100 with tax 5 give 112 amount, 15 tax and 127 grand.
                    tddTaxSum = Single.Parse(dr["taxesAsSum"].ToString()); ast = Single.Parse(dr["ast"].ToString());
		    gr.Cells[cs].Value = String.Format(fmtStr, ast); itcValue += ast;
                    tddAmtSum = tddTaxSum + ast;
                    // The inter-state value comes from each bill's own master row, not from the
                    // combo box, so each bill's lines are fetched with that bill's setting.
                    cmdR.Parameters[2].Value = dr["interState"].ToString();
                    dr1 = cmdR.ExecuteReader();
                    while (dr1.Read())
                    {
                        // As in the sales report, a new row is taken for each line after the first
                        // only when particulars are shown; otherwise lines of the same rate add
                        // into one row.
                        if (!parFlag && chkShowParticulars.Checked)
                        {
                            listItem++;
                            gr = g1.Rows[listItem];
                        }
                        gr.Cells[5].Value = dr1["itemGroup"].ToString();
                        for (col = 0; col < 40; col++)
                        {
                            if (arr[col, 0].Equals(dr1["taxRate"].ToString())) { pos = Int32.Parse(arr[col, 1]); break; }
                        }
                        if (gr.Cells[pos].Value.ToString().Equals(""))
                        {
                            gr.Cells[pos].Value = dr1["amount"].ToString();
                            gr.Cells[pos + 1].Value = dr1["taxes"].ToString();
                        }
                        else
                        {
                            // Filled cells are parsed and added as float values, so the stored
                            // cell becomes a float, not a string.
                            gr.Cells[pos].Value = Single.Parse(gr.Cells[pos].Value.ToString()) + Single.Parse(dr1["amount"].ToString());
                            gr.Cells[pos + 1].Value = Single.Parse(gr.Cells[pos + 1].Value.ToString()) + Single.Parse(dr1["taxes"].ToString());
                        }
                        tddAmtSum += Single.Parse(dr1["amount"].ToString());
                        tddTaxSum += Single.Parse(dr1["taxes"].ToString());
                        parFlag = false;
                    }
                    dr1.Close();
                    // Per-bill totals go on the bill's last row; particulars rows above it keep ""
                    // in these columns, which the grand-total pass relies on.
                    gr.Cells[tRsum].Value = String.Format(fmtStr, tddAmtSum);
                    gr.Cells[tRsum + 1].Value = String.Format(fmtStr, tddTaxSum);
                    gr.Cells[tRsum + 2].Value = String.Format(fmtStr, (tddAmtSum + tddTaxSum));
                }

                // Trims g1 to the used rows plus the GRAND TOTAL row and one more row, as in the
                // sales report.
                rateIdx = 0; g1.RowCount = listItem + 3;

                listItem = 0;
                for (listItem = 0; listItem < g1.RowCount - 2; listItem++)
                {
                    gr = g1.Rows[listItem]; rateIdx = -1;
                    for (pos = 6; pos < tRsum; pos++)
                    {
                        rateIdx++;
                        // This pass has no null check, so it relies on every counted cell having
                        // been blanked earlier.
                        if (!gr.Cells[pos].Value.ToString().Equals(""))
                        {
                            total[rateIdx] = total[rateIdx] + Single.Parse(gr.Cells[pos].Value.ToString());
                        }
                    }
                }

                for (listItem = 0; listItem < g1.RowCount - 2; listItem++)
                {
                    gr = g1.Rows[listItem];
                    if (!gr.Cells[tRsum].Value.ToString().Equals(""))
                    {
                        amtTotal += Single.Parse(gr.Cells[tRsum].Value.ToString());
                        taxTotal += Single.Parse(gr.Cells[tRsum + 1].Value.ToString());
                    }
                }
                // The GRAND TOTAL row takes the summed rate columns, the three totals, and the
                // summed tcs and ast values, all formatted with fmtStr.
                listItem = g1.RowCount - 2;
                gr = g1.Rows[listItem]; rateIdx = -1;
                gr.Cells[3].Value = "GRAND TOTAL";
                for (pos = 6; pos < tRsum; pos++)
                {
                    rateIdx++;
                    gr.Cells[pos].Value = String.Format(fmtStr, total[rateIdx]);
                }
                gr.Cells[tRsum].Value = String.Format(fmtStr, amtTotal);
                gr.Cells[tRsum + 1].Value = String.Format(fmtStr, taxTotal);
                gr.Cells[tRsum + 2].Value = String.Format(fmtStr, (amtTotal + taxTotal));
		gr.Cells[ts].Value = String.Format(fmtStr, tcs);
		gr.Cells[cs].Value = String.Format(fmtStr, itcValue);

                g1.Rows[listItem].MinimumHeight = 30;
                g1.Rows[listItem].DefaultCellStyle.ForeColor = Color.Red;
                g1.Rows[listItem].DefaultCellStyle.Font = new Font("Arial", 9f, FontStyle.Bold);
                // Column 3 is widened and renamed after filling, because this report puts the
                // supplier name there.
                g1.Columns[3].Width = 200;
                g1.Columns[3].HeaderText = "Purchase From";
                btnPdf.Enabled = true;
                btnExcel.Enabled = true;
                // The caption reads PURCHASES REPORT or PURCHASES RETURN REPORT with the picked
                // date range.
                txtCaption.Text = txtCaption.Tag.ToString() + " PURCHASES " + ((this.Tag.ToString().Contains("return"))? "RETURN " : "") + "REPORT [" + dtpFrom.Text + " - " + dtpTo.Text + "]";
            }
            catch (Exception myerror) { MessageBox.Show(myerror.Message.ToString()); }

	    mainPgbar.Visible = false;
        }
    #endregion
    }
}
