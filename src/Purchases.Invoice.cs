/*
 * Runs the purchase screen's invoice work: products are looked up by code into the current grid
 * row, edited through the entry boxes, and priced into line amounts and bill totals. Invoices and
 * debit-note returns are saved through SQL transactions. A saved invoice can be searched back by
 * number and removed. g1R names the row the boxes edit; findTotals keeps currentBillAmount, which
 * both saves read as the bill amount. Remove works only after Search has put a source id in
 * btnRemove.Tag. cmdT reads, cmdW writes under the open transaction, and cmdR joins that
 * transaction for batch lookups.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;

namespace Welsaren
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// The line columns: the visible ones captioned, the hidden ones (ids, ratios, the codes
        /// kept for the save) out of sight. Unit and product follow the two settings read in Load;
        /// the discount columns show when showPurchaseDiscount is "1".
        /// </summary>
        private void alignControls(bool showUnit, bool showProduct, string showDiscount)
        {
            // Captions go by position, so this array's order must match the grid's column order;
            // columns past the array get an empty caption.
            string[] caps = { "S#", "Category", "Code", "Pack", "Mfr", "Qty", "Batch", "Expiry", "Rate", "MWP", "MRP", "Rate[W]", "Rate[R]", "Dis[P%]", "Disc", "Dis[W]", "Dis Rs", "Tax%", "Cess", "Dis[R%]", "Dis[W%]", "Amount", "Free", "Damage", "Cyl", "CC", "Product", "Unit" };
            // The loop first shows every column before index igh and hides the rest; the
            // per-column settings after it then override that default, so their order after the
            // loop matters.
            for (int i = 0; i < g1.ColumnCount; i++)
            {
                g1.Columns[i].HeaderText = i < caps.Length ? caps[i] : "";
                g1.Columns[i].Visible = i < igh;
                // Sorting is turned off so a row's position stays its serial number; g1R and the
                // "S#" cell both assume row i holds line i+1.
                g1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            g1.Columns[cy].Visible = false;
            g1.Columns[pk].Visible = false;
            g1.Columns[mf].Visible = false;
            g1.Columns[wr].Visible = false;
            g1.Columns[rr].Visible = false;
            g1.Columns[dmr].Visible = false;
            g1.Columns[dmw].Visible = false;
            // This column shows unless the Tag on txtDm holds "0".
            g1.Columns[dm].Visible = !txtDm.Tag.ToString().Equals("0");
            g1.Columns[cn].Visible = false;
            g1.Columns[cc].Visible = false;
            g1.Columns[mw].Visible = false;
            g1.Columns[cs].Visible = collectCess;
            g1.Columns[fr].Visible = showFreeInPurchase;
            g1.Columns[ut].Visible = showUnit;
            g1.Columns[it].Visible = true;
            // The product column is widened from 160 to 220 pixels when the product setting is on.
            g1.Columns[it].Width = showProduct ? 220 : 160;
            g1.Columns[skh].Visible = true;
            // The two discount columns switch together on the same setting, so a bill never shows
            // one without the other.
            g1.Columns[dp].Visible = showDiscount.Equals("1");
            g1.Columns[dc].Visible = false;
            g1.Columns[dw].Visible = false;
            g1.Columns[dr].Visible = showDiscount.Equals("1");
        }

        /// <summary>The auction page's grid (g6): its columns captioned, the ids hidden.</summary>
        private void aligncontrols6()
        {
            string[] caps = { "S#", "Code", "Product", "Qty[Gross]", "Qty[Less]", "Qty", "Rate", "Amount", "Customer", "Customer#", "prodId", "xn", "accId" };
            // The grid gets ach6+1 columns, so the last column index is ach6, the one hidden
            // below.
            g6.ColumnCount = ach6 + 1;
            for (int i = 0; i < g6.ColumnCount; i++)
            {
                g6.Columns[i].HeaderText = caps[i];
            }
            g6.Columns[pih6].Visible = false;
            g6.Columns[xnh6].Visible = false;
            g6.Columns[ach6].Visible = false;
        }

        /// <summary>The makers' codes, offered as the maker box's suggestions.</summary>
        private void fillMakerList()
        {
            // The list is emptied first so calling this again does not repeat the codes.
            makerList.Clear();
            cmdT.CommandText = "select code from makers order by code";
            cmdT.Parameters.Clear();
            SqlDataReader r = cmdT.ExecuteReader();
            while (r.Read())
            {
                makerList.Add(r[0].ToString());
            }
            // The reader is closed before anything else uses the connection, since an open reader
            // blocks further commands on it.
            r.Close();
            txtMfg.AutoCompleteCustomSource = makerList;
            txtMfg.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtMfg.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        /// <summary>
        /// A row clicked: it becomes the row the entry boxes edit, and its values go into them;
        /// the code box takes the keys.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header gives row index -1, which is ignored here.
            if (e.RowIndex < 0 || e.RowIndex >= g1.RowCount)
            {
                return;
            }
            g1R = e.RowIndex;
            DataGridViewRow r = g1.Rows[g1R];
            // The serial box shows the 1-based position, so row 0 shows "1".
            txtSl.Text = (g1R + 1).ToString();
            txtIc.Text = cell(r, ic);
            txtIt.Text = cell(r, it);
            txtUt.Text = cell(r, ut);
            txtBh.Text = cell(r, bh);
            txtEy.Text = cell(r, ey);
            txtQy.Text = cell(r, qy);
            txtRt.Text = cell(r, rt);
            txtMrp.Text = cell(r, mp);
            txtTx.Text = cell(r, tx);
            txtFr.Text = cell(r, fr);
            txtDr.Text = cell(r, dr);
            txtAm.Text = cell(r, am);
            // Focus returns to the code box so Enter there can look the product up again for this
            // row.
            txtIc.Focus();
        }

        /// <summary>
        /// Returns the cell's text, or "" for an empty cell, so callers can compare with "" without
        /// null checks.
        /// </summary>
        private static string cell(DataGridViewRow r, int c)
        {
            return r.Cells[c].Value == null ? "" : r.Cells[c].Value.ToString();
        }

        /// <summary>
        /// Text that does not parse, including "", becomes 0, so a blank quantity or rate counts as
        /// zero in every sum; parsing follows the current culture.
        /// </summary>
        private static float number(string s)
        {
            float f;
            return float.TryParse(s, out f) ? f : 0;
        }

        /// <summary>
        /// Enter in the code box looks the product up by its code (group code then item number,
        /// as "AB12") and fills the row; in the batch-number box it moves on.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // The same handler serves other boxes; for them Enter only moves focus to the next
            // control in tab order.
            if (sender != txtIc)
            {
                SelectNextControl((Control)sender, true, true, true, true);
                return;
            }
            string code = txtIc.Text.Trim().ToUpper(), igCode = "", itemNo = "";
            // Letters up to the first digit form the group code and the rest is the number: "AB12"
            // gives "AB" and 12. "12" leaves the group code empty and "AB" or "AB1C" leave a
            // number that does not parse, and both are refused below.
            for (int i = 0; i < code.Length; i++)
            {
                if (char.IsDigit(code[i]))
                {
                    itemNo = code.Substring(i);
                    break;
                }
                igCode = code.Substring(0, i + 1);
            }
            int n;
            if (igCode.Equals("") || !int.TryParse(itemNo, out n))
            {
                MessageBox.Show("Type Product Code as Group Code and Number..", "Product Code!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The lookup command takes the group code, the number and, in slot 7, the bill date.
            cmdIc.Parameters[0].Value = igCode;
            cmdIc.Parameters[1].Value = n;
            cmdIc.Parameters[7].Value = dtpDate.Value.ToLongDateString();
            SqlDataReader r = cmdIc.ExecuteReader();
            bool found = r.Read();
            if (found)
            {
                // The product goes into the row g1R points at, whatever that row held before.
                DataGridViewRow dr = g1.Rows[g1R];
                dr.Cells[sl].Value = (g1R + 1).ToString();
                dr.Cells[ic].Value = r["itemCode"].ToString();
                dr.Cells[it].Value = r["item"].ToString();
                dr.Cells[ut].Value = r["pUnit"].ToString();
                dr.Cells[pih].Value = r["prodId"].ToString();
                dr.Cells[igh].Value = r["igId"].ToString();
                // The ratio kept here later multiplies the quantity at save time.
                dr.Cells[ruh].Value = r["ruRatio"].ToString();
                dr.Cells[skh].Value = r["stock"].ToString();
                dr.Cells[tx].Value = r["salesTax"].ToString();
                // The tax rate is put in the tax-amount column too; putLine overwrites it with the
                // rupee amount once the line is priced.
                dr.Cells[txh].Value = r["salesTax"].ToString();
                dr.Cells[mp].Value = r["mrp"].ToString();
                dr.Cells[rt].Value = r["pr"].ToString();
                // The row's hidden batch cell is reset to 0 for the newly chosen product.
                dr.Cells[bih].Value = "0";
                txtIt.Text = r["item"].ToString();
                txtUt.Text = r["pUnit"].ToString();
                txtRt.Text = r["pr"].ToString();
                txtMrp.Text = r["mrp"].ToString();
                txtTx.Text = r["salesTax"].ToString();
            }
            // The reader is closed before the message box or any other command, so the connection
            // is free again.
            r.Close();
            if (!found)
            {
                MessageBox.Show("Product Code " + code + " Not Found..", "Product Code!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // After a product is found, entry moves on to the quantity.
            txtQy.Focus();
        }

        /// <summary>
        /// A line's boxes changed: the line is written into its row and the totals found again.
        /// Enter in the rate box closes the line and moves to the next row's code.
        /// </summary>
        private void txtCs_KeyUp(object sender, KeyEventArgs e)
        {
            // The line is priced on every key-up, so the amount and totals follow each keystroke
            // and not only Enter.
            putLine();
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the rate box moves to the next row only while g1R is below RowCount -
                // 2, so the grid's last row is never reached this way; otherwise Enter just moves
                // focus.
                if (sender == txtRt && g1R < g1.RowCount - 2)
                {
                    g1R++;
                    // A synthetic click loads the next row into the boxes (empty if the row is
                    // blank), the same path a mouse click takes.
                    g1_CellClick(sender, new DataGridViewCellEventArgs(sl, g1R));
                    txtIc.Focus();
                }
                else
                {
                    SelectNextControl((Control)sender, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// The entry boxes into the current row: amount = quantity x rate less the discount,
        /// plus the tax at the row's rate on that.
        /// </summary>
        private void putLine()
        {
            DataGridViewRow r = g1.Rows[g1R];
            // A row with no product id ("" or "0") is left alone, so typing in the boxes before a
            // code is looked up changes nothing.
            if (cell(r, pih).Equals("") || cell(r, pih).Equals("0"))
            {
                return;
            }
            float q = number(txtQy.Text), rate = number(txtRt.Text), disc = number(txtDr.Text), tax = number(txtTx.Text);
            // Worked example: quantity 10, rate 5, discount 2 and tax 5% give net 48, tax 2.4 and
            // an amount of 50.4.
            float net = q * rate - disc;
            float taxRs = net * tax / 100;
            r.Cells[qy].Value = txtQy.Text.Trim();
            r.Cells[rt].Value = txtRt.Text.Trim();
            // An empty batch is stored as "NA", the same value batchOf and the save use for a line
            // with no batch.
            r.Cells[bh].Value = txtBh.Text.Trim().Equals("") ? "NA" : txtBh.Text.Trim().ToUpper();
            r.Cells[ey].Value = txtEy.Text.Trim();
            r.Cells[mp].Value = txtMrp.Text.Trim();
            r.Cells[tx].Value = string.Format(fmtStr, tax);
            r.Cells[fr].Value = txtFr.Text.Trim().Equals("") ? "0" : txtFr.Text.Trim();
            r.Cells[dr].Value = string.Format(fmtStr, disc);
            // The rupee tax goes in the hidden tax column; findTotals adds these for the tax total
            // and the save sends them as each line's tax.
            r.Cells[txh].Value = string.Format(fmtStr, taxRs);
            r.Cells[am].Value = string.Format(fmtStr, net + taxRs);
            txtAm.Text = r.Cells[am].Value.ToString();
            // Totals are recomputed from all rows each time, not adjusted by this row's change.
            findTotals();
        }

        /// <summary>The lines' sum, their tax and the grand total (lines + freight - discount).</summary>
        private void findTotals()
        {
            float total = 0, tax = 0;
            for (int i = 0; i < g1.RowCount; i++)
            {
                DataGridViewRow r = g1.Rows[i];
                // Only rows with a product id count, the same test putLine uses.
                if (!cell(r, pih).Equals("") && !cell(r, pih).Equals("0"))
                {
                    // Line amounts already include their tax, so the tax sum is shown separately
                    // and not added again to the total.
                    total += number(cell(r, am));
                    tax += number(cell(r, txh));
                }
            }
            // This field is the bill amount both save methods send, so findTotals must run before
            // a save reads it.
            currentBillAmount = total;
            txtTaxRs.Text = string.Format(fmtStr, tax);
            // Example: lines of 100 and 50.4 with freight 10 and less 5 give a grand total of
            // 155.4.
            lblGrandTotal.Text = string.Format(fmtStr, total + number(txtExp2Party.Text) - number(txtLessRs.Text));
        }

        /// <summary>The supplier's account id (customers with csb S or B), or "" when the name is no supplier.</summary>
        private string supplierAccId()
        {
            cmdT.CommandText = "select accId from customers where customer=@pCustomer and csb in('S','B')";
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pCustomer", cmbCustomer.Text.Trim());
            // ExecuteScalar gives null when no matching customer exists, so a name that is not a
            // supplier yields "".
            object o = cmdT.ExecuteScalar();
            return o == null ? "" : o.ToString();
        }

        /// <summary>The rows holding a product with a quantity.</summary>
        private List<DataGridViewRow> lines()
        {
            List<DataGridViewRow> l = new List<DataGridViewRow>();
            for (int i = 0; i < g1.RowCount; i++)
            {
                DataGridViewRow r = g1.Rows[i];
                // A row counts only with a product id and a quantity above 0; a quantity that is
                // blank or does not parse reads as 0 and drops the row.
                if (!cell(r, pih).Equals("") && !cell(r, pih).Equals("0") && number(cell(r, qy)) > 0)
                {
                    l.Add(r);
                }
            }
            return l;
        }

        /// <summary>
        /// Saves the invoice: a source, the master (add_edit_purchaseMaster, which journals the
        /// purchase to the supplier, the freight, the discount and the amount paid) and each line
        /// (add_purchasesub_add_edit_itemsBatchStock_edit_itemstock, which adds the quantity and
        /// the free to the batch and the stock), in one transaction. A supplier who is none, an
        /// empty invoice number or no lines are refused.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The supplier lookup and the line list run before any check, and the checks go
            // supplier, lines, then invoice number, each stopping at the first failure.
            string accId = supplierAccId(), entryNo = txtEntryNo.Text.Trim(), dt = CModule.dateTimeId(), srcId;
            List<DataGridViewRow> l = lines();
            if (accId.Equals(""))
            {
                MessageBox.Show("Select Supplier..", "Supplier!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbCustomer.Focus();
                return;
            }
            if (l.Count == 0)
            {
                MessageBox.Show("No Items to Save..", "Items!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIc.Focus();
                return;
            }
            if (entryNo.Equals(""))
            {
                MessageBox.Show("Type Invoice No..", "Invoice No!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtEntryNo.Focus();
                return;
            }
            // Totals are refreshed so currentBillAmount and the tax box match the grid at the
            // moment of saving.
            findTotals();
            SqlTransaction st = DbModule.con.BeginTransaction();
            // The write command joins the transaction; every step below must go through cmdW (or a
            // command given the same transaction) to be undone together.
            cmdW.Transaction = st;
            try
            {
                cmdW.CommandType = CommandType.Text;
                // The source row is stored under the invoice number with an "Inv#: " prefix, and
                // SCOPE_IDENTITY returns its new id in the same batch.
                cmdW.CommandText = "insert into sources(entryNo,fdate,locationId,entryNo2) values('Inv#: '+@pEntryNo,@pDate,@pLocationId,'NA');select SCOPE_IDENTITY()";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNo;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // SCOPE_IDENTITY returns a decimal, which is turned into an int and then into the
                // text passed to the master and each line.
                srcId = Convert.ToInt32(cmdW.ExecuteScalar()).ToString();
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "add_edit_purchaseMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNo;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = currentBillAmount;
                cmdW.Parameters.Add("@pPurchaseDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdW.Parameters.Add("@pInterState", SqlDbType.Char).Value = cmbInterState.SelectedIndex.ToString();
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = number(txtLessRs.Text);
                cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = number(txtExp2Party.Text);
                cmdW.Parameters.Add("@pPaid", SqlDbType.Float).Value = number(txtPaid.Text);
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@plmyuserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmyDateId", SqlDbType.Int).Value = dt;
                // When the tax box is read-only its value is not sent; 0 goes instead, otherwise
                // the typed sum.
                cmdW.Parameters.Add("@pTaxesAsSum", SqlDbType.Float).Value = txtTaxRs.ReadOnly ? 0 : number(txtTaxRs.Text);
                // An empty employee box is sent as "-Select One-".
                cmdW.Parameters.Add("@pReceivedByEmpNo", SqlDbType.VarChar).Value = cmbEmpNo.Text.Equals("") ? "-Select One-" : cmbEmpNo.Text;
                // The purchase, freight and discount account ids are read from the Tags of the
                // grid and the two boxes.
                cmdW.Parameters.Add("@pPurchaseAcId", SqlDbType.SmallInt).Value = g1.Tag.ToString();
                cmdW.Parameters.Add("@pFreightPaidAcId", SqlDbType.SmallInt).Value = txtExp2Party.Tag.ToString();
                cmdW.Parameters.Add("@pDiscountRcvdId", SqlDbType.SmallInt).Value = txtLessRs.Tag.ToString();
                cmdW.Parameters.Add("@pCreditDays", SqlDbType.SmallInt).Value = (int)number(txtCreditDays.Text);
                cmdW.Parameters.Add("@pPage", SqlDbType.Char).Value = "PUR";
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Trim().Equals("") ? "NA" : txtRemarks.Text.Trim();
                // The currency label's Tag holds two parts split by ';': the currency id first and
                // the exchange rate second.
                cmdW.Parameters.Add("@pCurrencyId", SqlDbType.SmallInt).Value = lblCurrency.Tag.ToString().Split(';')[0];
                cmdW.Parameters.Add("@pExgRate", SqlDbType.Float).Value = lblCurrency.Tag.ToString().Split(';')[1];
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
                cmdW.ExecuteNonQuery();
                cmdW.CommandText = "add_purchasesub_add_edit_itemsBatchStock_edit_itemstock";
                // Serial numbers are given only to saved lines, so blank rows in the grid leave no
                // gaps: rows 1, 3 and 4 are saved as 1, 2 and 3.
                int slNo = 0;
                foreach (DataGridViewRow r in l)
                {
                    slNo++;
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = cell(r, pih);
                    cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = cell(r, igh);
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    // The quantity is scaled by the row's ratio, with 1 as the least: quantity 3
                    // with ratio 12 sends 36, and an empty or zero ratio sends 3.
                    cmdW.Parameters.Add("@pQty", SqlDbType.Float).Value = number(cell(r, qy)) * Math.Max(number(cell(r, ruh)), 1);
                    // Batch id 0 is sent with the batch number, and the procedure receives the
                    // number to work with.
                    cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar).Value = cell(r, bh).Equals("") ? "NA" : cell(r, bh);
                    DateTime expiry;
                    // An expiry that does not parse as a date is replaced by a fixed fallback
                    // date.
                    cmdW.Parameters.Add("@pExpiry", SqlDbType.SmallDateTime).Value = DateTime.TryParse(cell(r, ey), out expiry) ? expiry : new DateTime(2031, 12, 31);
                    cmdW.Parameters.Add("@pMrp", SqlDbType.Float).Value = number(cell(r, mp));
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pRate", SqlDbType.Float).Value = number(cell(r, rt));
                    cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float).Value = number(cell(r, dr));
                    cmdW.Parameters.Add("@pGift", SqlDbType.Float).Value = number(cell(r, fr));
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = slNo;
                    cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float).Value = number(cell(r, txh));
                    cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float).Value = number(cell(r, tx));
                    cmdW.Parameters.Add("@pRuRatio", SqlDbType.Float).Value = Math.Max(number(cell(r, ruh)), 1);
                    cmdW.Parameters.Add("@pRuRatioOld", SqlDbType.Float).Value = Math.Max(number(cell(r, ruh)), 1);
                    cmdW.ExecuteNonQuery();
                }
                // Commit comes only after the master and every line succeed; any exception rolls
                // all of it back, source row included.
                st.Commit();
            }
            catch (Exception ex)
            {
                st.Rollback();
                // The command's transaction is cleared on both paths so later commands on cmdW do
                // not carry a finished transaction.
                cmdW.Transaction = null;
                MessageBox.Show(ex.Message, "Not Saved!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            cmdW.Transaction = null;
            saved = true;
            MessageBox.Show("OK..", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // A successful save clears the form for the next invoice; a failed one keeps the
            // entries for another try.
            btnClear_Click(sender, e);
        }

        /// <summary>
        /// Saves a return (a debit note): a source, add_edit_purReturnMaster, each line through
        /// add_purReturnSub_edit_itemsBatchStock_edit_itemstock (which takes it off the stock and
        /// the batch) and the journal line that debits the supplier and credits the purchase
        /// returns account; the debit-note counter moves on.
        /// </summary>
        private void btnReturnAdd_Click(object sender, EventArgs e)
        {
            // Unlike the invoice save, there is no check for an empty return number here.
            string accId = supplierAccId(), entryNo = txtRetEntryNo.Text.Trim(), dt = CModule.dateTimeId(), srcId;
            List<DataGridViewRow> l = lines();
            if (accId.Equals(""))
            {
                MessageBox.Show("Select Supplier..", "Supplier!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbCustomer.Focus();
                return;
            }
            if (l.Count == 0)
            {
                MessageBox.Show("No Items to Save..", "Items!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIc.Focus();
                return;
            }
            findTotals();
            SqlTransaction st = DbModule.con.BeginTransaction();
            cmdW.Transaction = st;
            try
            {
                cmdW.CommandType = CommandType.Text;
                // The return's source row carries a "DrN#: " prefix so it stays apart from
                // invoices.
                cmdW.CommandText = "insert into sources(entryNo,fdate,locationId,entryNo2) values('DrN#: '+@pEntryNo,@pDate,@pLocationId,'NA');select SCOPE_IDENTITY()";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNo;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                srcId = Convert.ToInt32(cmdW.ExecuteScalar()).ToString();
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "add_edit_purReturnMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNo;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = currentBillAmount;
                cmdW.Parameters.Add("@pReturnDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdW.Parameters.Add("@pUsarId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pInterState", SqlDbType.Char).Value = cmbInterState.SelectedIndex.ToString();
                // A return sends no expenses, and the paid box is sent as the amount received.
                cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pReceived", SqlDbType.Float).Value = number(txtPaid.Text);
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@plmyuserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmyDateId", SqlDbType.Int).Value = dt;
                cmdW.Parameters.Add("@pReturnedByEmpNo", SqlDbType.VarChar).Value = cmbEmpNo.Text.Equals("") ? "-Select One-" : cmbEmpNo.Text;
                cmdW.Parameters.Add("@pAccount", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pTaxesAsSum", SqlDbType.Float).Value = txtTaxRs.ReadOnly ? 0 : number(txtTaxRs.Text);
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
                cmdW.ExecuteNonQuery();
                cmdW.CommandText = "add_purReturnSub_edit_itemsBatchStock_edit_itemstock";
                int slNo = 0;
                foreach (DataGridViewRow r in l)
                {
                    slNo++;
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = cell(r, pih);
                    // The same ratio scaling as the invoice applies: quantity 2 with ratio 6 takes
                    // 12 off the stock.
                    cmdW.Parameters.Add("@pQuantity", SqlDbType.Float).Value = number(cell(r, qy)) * Math.Max(number(cell(r, ruh)), 1);
                    cmdW.Parameters.Add("@pRate", SqlDbType.Float).Value = number(cell(r, rt));
                    cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float).Value = number(cell(r, dr));
                    cmdW.Parameters.Add("@pGift", SqlDbType.Float).Value = number(cell(r, fr));
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = slNo;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pDamage", SqlDbType.Float).Value = 0;
                    cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float).Value = number(cell(r, txh));
                    // The batch is found by product and batch number inside the open transaction;
                    // 0 goes when none matches.
                    cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = batchOf(cell(r, pih), cell(r, bh));
                    cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float).Value = number(cell(r, tx));
                    cmdW.ExecuteNonQuery();
                }
                cmdW.CommandType = CommandType.Text;
                // One statement debits the supplier and credits the returns account for the bill
                // amount, and moves the location's debit-note counter to this return's number.
                cmdW.CommandText = "insert into journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,account,lmyDateId,firmId,subFirmId) values(@pAccId,@pReturnAcId,@pSrcId,@pAmount,1,@pUserId,@pLocationId,@pAccId,1,@pDateId,1,0);" +
                    "update locations set entryValue=@pEntryNo where fentry='debitNoteNo' and locationId=@pLocationId";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                // The returns account id comes from g2's Tag.
                cmdW.Parameters.Add("@pReturnAcId", SqlDbType.SmallInt).Value = g2.Tag.ToString();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = currentBillAmount;
                cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pDateId", SqlDbType.Int).Value = dt;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNo;
                cmdW.ExecuteNonQuery();
                st.Commit();
            }
            catch (Exception ex)
            {
                st.Rollback();
                cmdW.Transaction = null;
                MessageBox.Show(ex.Message, "Not Saved!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            cmdW.Transaction = null;
            saved = true;
            // The new source id is kept in the PDF print button's Tag for printing this return;
            // the form is not cleared.
            btnPdfPrintR.Tag = srcId;
            // the return saved can be printed (the designer starts the print buttons disabled)
            btnPdfPrintR.Enabled = true;
            btnDosPrintR.Enabled = true;
            MessageBox.Show("OK..", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The batch of the product with that number at this location (0 when none).</summary>
        private int batchOf(string prodId, string batchNo)
        {
            cmdR.CommandType = CommandType.Text;
            // cmdR borrows cmdW's transaction so the lookup runs inside the open save, and the
            // Transaction is cleared again right after.
            cmdR.Transaction = cmdW.Transaction;
            // max() returns one row even when nothing matches, with NULL in it, which becomes 0
            // below.
            cmdR.CommandText = "select max(batchId) from itemsBatchStock where prodId=@pProdId and locationId=@pLocationId and batchNo=@pBatchNo";
            cmdR.Parameters.Clear();
            cmdR.Parameters.AddWithValue("@pProdId", int.Parse(prodId));
            cmdR.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
            // An empty batch number is searched as "NA", matching how lines are saved.
            cmdR.Parameters.AddWithValue("@pBatchNo", batchNo.Equals("") ? "NA" : batchNo);
            object o = cmdR.ExecuteScalar();
            cmdR.Transaction = null;
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        /// <summary>The lines, the boxes and the totals emptied for the next invoice.</summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The loop stops before the grid's last row.
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                DataGridViewRow r = g1.Rows[i];
                for (int c = 0; c < g1.ColumnCount; c++)
                {
                    // Cells before index igh, the columns shown by default, are blanked, and the
                    // hidden ones from igh on are set to "0", so putLine and lines() read the row
                    // as having no product.
                    r.Cells[c].Value = c < igh ? "" : "0";
                }
            }
            foreach (TextBox t in new TextBox[] { txtIc, txtIt, txtUt, txtBh, txtEy, txtQy, txtRt, txtMrp, txtTx, txtFr, txtDr, txtAm, txtEntryNo, txtRemarks })
            {
                t.Text = "";
            }
            txtPaid.Text = "";
            txtLessRs.Text = "";
            // Clearing this Tag means Remove refuses until an invoice is searched again.
            btnRemove.Tag = "";
            g1R = 0;
            g1.Rows[0].Cells[sl].Value = "1";
            findTotals();
            // In return mode the next debit-note number is fetched again, since a save has moved
            // the counter.
            if (returnz)
            {
                txtRetEntryNo.Text = DbModule.getEntryNo("debitNoteNo", DbModule.loginLocationId);
            }
        }

        /// <summary>
        /// The invoice loaded by Search removed, in one transaction: its stock taken back
        /// (update_stock_on_purchase_remove), then remove_purchaseMaster_on_srcId logs it, deletes
        /// its journal, source and payments and marks the master removed.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The Tag holds the source id Search found; empty means no invoice is loaded.
            if (btnRemove.Tag == null || btnRemove.Tag.ToString().Equals(""))
            {
                MessageBox.Show("Search the Invoice First..", "Invoice No!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Remove this Invoice?", "Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            SqlTransaction st = DbModule.con.BeginTransaction();
            cmdW.Transaction = st;
            try
            {
                cmdW.CommandType = CommandType.StoredProcedure;
                // The stock is taken back first, while the lines and master still exist for the
                // procedure to read.
                cmdW.CommandText = "update_stock_on_purchase_remove";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = btnRemove.Tag.ToString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.ExecuteNonQuery();
                // The parameters are not cleared: the second procedure reuses @pSrcId and
                // @pLocationId and gets three more.
                cmdW.CommandText = "remove_purchaseMaster_on_srcId";
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pPage", SqlDbType.Char).Value = "PUR";
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = CModule.dateTimeId();
                cmdW.ExecuteNonQuery();
                // Both procedures commit together; a failure in either rolls back the stock change
                // as well.
                st.Commit();
            }
            catch (Exception ex)
            {
                st.Rollback();
                cmdW.Transaction = null;
                MessageBox.Show(ex.Message, "Not Removed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            cmdW.Transaction = null;
            MessageBox.Show("OK..", "Removed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            btnClear_Click(sender, e);
        }

        /// <summary>The invoice whose number is typed loaded back: its supplier, date and lines.</summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string srcId = "";
            cmdT.CommandType = CommandType.StoredProcedure;
            cmdT.CommandText = "select_purchaseMasterDetails_on_entryNo";
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
            // The search always passes 1 as @pCtId.
            cmdT.Parameters.AddWithValue("@pCtId", 1);
            SqlDataReader r = cmdT.ExecuteReader();
            if (r.Read())
            {
                srcId = r["srcId"].ToString();
                cmbCustomer.Text = r["customer"].ToString();
                // The stored date is expected as text in dd/MM/yyyy form and is turned into the
                // long date the picker takes.
                dtpDate.Text = DateTime.ParseExact(r["purchaseDate"].ToString(), "dd/MM/yyyy", null).ToLongDateString();
            }
            r.Close();
            // The Tag is set even when nothing is found, so a failed search leaves Remove
            // disabled.
            btnRemove.Tag = srcId;
            cmdT.CommandType = CommandType.Text;
            if (srcId.Equals(""))
            {
                MessageBox.Show("Invoice No. " + txtEntryNo.Text.Trim() + " Not Found..", "Invoice No!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The code is rebuilt as group code plus item number, the form the code box parses;
            // the left join keeps lines whose batch is missing.
            cmdT.CommandText = "select igCode+convert(varchar,im.itemId) 'itemCode',im.item,ps.quantity,ps.rate,ps.taxRate,ps.taxRs,ps.discountRs,ps.gift,ps.prodId,im.igId,ib.batchNo from purchaseSub ps join itemsMaster im on ps.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId left join itemsBatchStock ib on ps.batchId=ib.batchId where ps.srcId=@pSrcId order by ps.slNo";
            cmdT.Parameters.Clear();
            cmdT.Parameters.AddWithValue("@pSrcId", int.Parse(srcId));
            r = cmdT.ExecuteReader();
            int i = 0;
            // Rows are filled from the top in serial order, stopping before the grid's last row
            // even if more lines remain.
            while (r.Read() && i < g1.RowCount - 1)
            {
                DataGridViewRow row = g1.Rows[i];
                row.Cells[sl].Value = (i + 1).ToString();
                row.Cells[ic].Value = r["itemCode"].ToString();
                row.Cells[it].Value = r["item"].ToString();
                row.Cells[qy].Value = r["quantity"].ToString();
                row.Cells[rt].Value = string.Format(fmtStr, r["rate"]);
                row.Cells[tx].Value = string.Format(fmtStr, r["taxRate"]);
                row.Cells[txh].Value = string.Format(fmtStr, r["taxRs"]);
                row.Cells[dr].Value = string.Format(fmtStr, r["discountRs"]);
                row.Cells[fr].Value = r["gift"].ToString();
                row.Cells[pih].Value = r["prodId"].ToString();
                row.Cells[igh].Value = r["igId"].ToString();
                row.Cells[bh].Value = r["batchNo"].ToString();
                // The amount is rebuilt as quantity × rate − discount + tax, the same formula
                // putLine uses: 10 × 5 − 2 + 2.4 gives 50.4.
                row.Cells[am].Value = string.Format(fmtStr, Convert.ToSingle(r["quantity"]) * Convert.ToSingle(r["rate"]) - Convert.ToSingle(r["discountRs"]) + Convert.ToSingle(r["taxRs"]));
                i++;
            }
            r.Close();
            // Totals are computed from the loaded rows, so the bill amount and tax box match the
            // loaded invoice.
            findTotals();
        }
    }
}
