/*
 * Runs the sales entry screen. An item code typed in txtIc is looked up by fillItemLine, or,
 * failing that, listed by name through fillItemList and pickListedItem, and a batch can be picked
 * from lvwBatchNos. Enter in the quantity box makes addLineToGrid copy the entry boxes into row
 * g1R of g1 and call findTotals. g1R is the shared cursor: g1_CellClick aims it at a filled row
 * for a change or at the first empty row, and cmdPlus_Click and clearControls move it back. The
 * form's Tag picks the document kind through getPageType, which also sets spgType.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// The document that the Tag names, as "page code;account;name": the page code goes to
        /// salesMaster.page, the account (0 estimate, 1 bill, 2 quotation, 3 order, 4 delivery
        /// note, as the bill loader reads salesMaster.account) to salesMaster.account, and the name
        /// leads the journal's entry number. Sets spgType (spgTypes of RetailSales2) on the way.
        /// </summary>
        private string getPageType()
        {
            string tag = this.Tag.ToString();
            // The prefix is "WS" when the Tag holds "Ws" or "WS" anywhere, else "RS". The tests
            // below run in order and the first match wins, so a Tag holding both "Returns" and
            // "Estimate" is a return. For example, "normalSalesWsodr" gives "WSO;3;Order" with
            // spgType 3, and "normalSalesdelivery" gives "RSD;4;Delivery".
            string w = tag.Contains("Ws") || tag.Contains("WS") ? "WS" : "RS";
            if (tag.Contains("E2RB") || tag.Contains("E2WB"))
            {
                spgType = 9;
                return w + "B;1;Bill";
            }
            if (tag.Contains("Returns"))
            {
                spgType = 1;
                return w + "R;1;Return";
            }
            if (tag.Contains("Estimate"))
            {
                spgType = 0;
                return w + "E;0;Estimate";
            }
            // Only the quotation test ignores case; "odr", "delivery", "Returns" and "Estimate"
            // must match exactly.
            if (tag.ToLower().Contains("qtn"))
            {
                spgType = 2;
                return w + "Q;2;Quotation";
            }
            if (tag.Contains("odr"))
            {
                spgType = 3;
                return w + "O;3;Order";
            }
            if (tag.Contains("delivery"))
            {
                spgType = 4;
                return w + "D;4;Delivery";
            }
            // A Tag that matches none of the tests, such as "normalSales", is a bill, with the
            // same spgType as a return.
            spgType = 1;
            return w + "B;1;Bill";
        }

        /// <summary>
        /// The locations row that numbers this document (the keys that Sales_Load reads).
        /// </summary>
        private string getEntryNoKey()
        {
            string tag = this.Tag.ToString();
            // Called only for its side effect on spgType; the text it returns is discarded here.
            getPageType();
            if (spgType == 0) return "EstimateNo";
            if (spgType == 2) return "quotnRefNo";
            if (spgType == 3) return "saleOrderNo";
            if (spgType == 4) return "deliveryNo";
            // Bills, returns and the spgType 9 bill come here. The wholesale row is used only when
            // seperateWRBillNo is on and the Tag holds "Ws" exactly; getPageType also accepts
            // "WS", but this test does not.
            return seperateWRBillNo && tag.Contains("Ws") ? "BillNoWs" : "billNo";
        }

        /// <summary>
        /// Lays g1's columns under the entry boxes of tabMiddle (the same widths, column for
        /// column), hides the value columns and the boxes that the settings leave out, and gives
        /// each cell an empty text.
        /// </summary>
        private void alignControls(string cylinder, string showDiscountRate, string showDamage, string showLCost, bool viewPurchaseRate)
        {
            // g1 column i takes the width of tabMiddle column i + 1. With 21 tabMiddle columns, g1
            // columns 0 to 19 (up to cn) can show, and every column past cn is hidden by this
            // loop.
            int[] widths = tabMiddle.GetColumnWidths();
            for (int i = 0; i < g1.ColumnCount; i++)
            {
                g1.Columns[i].Visible = i < cn + 1 && i + 1 < widths.Length;
                if (g1.Columns[i].Visible)
                {
                    // A tabMiddle column of width 0 still gives a grid column width of 2.
                    g1.Columns[i].Width = Math.Max(widths[i + 1], 2);
                }
                // g2 copies g1 column for column, so g2 must have at least g1's number of columns,
                // or the indexer throws.
                g2.Columns[i].Visible = g1.Columns[i].Visible;
                g2.Columns[i].Width = g1.Columns[i].Width;
            }
            // These settings run after the loop and override it. Lch and prh lie past cn, so the
            // loop hides them, and only showLCost and viewPurchaseRate can bring them back.
            g1.Columns[cn].Visible = cylinder.Equals("1");
            txtCyl.Visible = g1.Columns[cn].Visible;
            lblCyl.Visible = g1.Columns[cn].Visible;
            g1.Columns[dr].Visible = showDiscountRate.Equals("1");
            txtDr.Visible = g1.Columns[dr].Visible;
            lblDr.Visible = g1.Columns[dr].Visible;
            txtDmg.Visible = showDamage.Equals("1");
            lblDmg.Visible = txtDmg.Visible;
            g1.Columns[Lch].Visible = showLCost.Equals("1");
            g1.Columns[prh].Visible = viewPurchaseRate;
            // The grid's cells start empty rather than null: every reader of g1 takes Value.ToString().
            foreach (DataGridViewRow row in g1.Rows)
            {
                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    if (row.Cells[i].Value == null) row.Cells[i].Value = "";
                }
            }
            // The grid headings take the captions of the labels above the entry boxes, so changing
            // a label's text also changes the matching heading.
            g1.Columns[sl].HeaderText = lblSl.Text;
            g1.Columns[ic].HeaderText = lblIc.Text;
            g1.Columns[qy].HeaderText = lblQy.Text;
            g1.Columns[rt].HeaderText = lblRt.Text;
            g1.Columns[it].HeaderText = lblIt.Text;
            g1.Columns[am].HeaderText = lblAm.Text;
            g1.Columns[tx].HeaderText = lblTx.Text;
        }

        /// <summary>
        /// Takes the customer's address, phone and transport rows (2 to 4) out of tabTop, or
        /// keeps the address row when the address is shown or the customer is entered in full.
        /// </summary>
        private void removeTabTopRows(bool showAddress, bool customerFull)
        {
            // The loop stops early when tabTop has fewer rows. For example, with showAddress true
            // and customerFull false, rows 3 and 4 collapse to height 0 and row 2 stays.
            for (int row = 2; row < 5 && row < tabTop.RowStyles.Count; row++)
            {
                if ((row == 2 && showAddress) || customerFull)
                {
                    continue;
                }
                tabTop.RowStyles[row].SizeType = SizeType.Absolute;
                tabTop.RowStyles[row].Height = 0;
            }
        }

        /// <summary>
        /// Makes the screen ready for a new bill: the customer (clearParty), the totals
        /// (clearTotals), the grid (clearGrid), the next number (newEntryNo: Save enabled again, no
        /// source of the bill saved before, so that the next is a bill of its own; a bill being
        /// opened keeps the number typed) and the line being entered (clearLine), in the order of
        /// CheckUp's clearControls.
        /// </summary>
        private void clearControls(bool clearParty, bool clearTotals, bool clearGrid, bool newEntryNo, bool clearLine)
        {
            if (clearGrid)
            {
                // The grid keeps the rows that Load gave it (salesRowCount); only their texts go.
                foreach (DataGridViewRow row in g1.Rows)
                {
                    // The cells get "" rather than null, which keeps the ToString calls of the
                    // summing and printing methods from failing on a cleared row.
                    for (int i = 0; i < g1.ColumnCount; i++) row.Cells[i].Value = "";
                    row.DefaultCellStyle.ForeColor = g1.DefaultCellStyle.ForeColor;
                }
                for (int i = 0; i < g2.ColumnCount; i++) g2.Columns[i].HeaderText = "";
                // The next line entered goes into row 0 again.
                g1R = 0;
            }
            if (clearParty)
            {
                txtCustNo.Text = "";
                txtLetter.Text = "";
                txtMobile.Text = "";
                txtAddress.Text = "";
                txtTin.Text = "";
                txtDeliveryNo.Text = "";
                // The Tag of txtDeliveryNo goes back to "0" together with its text, so no earlier
                // delivery link remains.
                txtDeliveryNo.Tag = "0";
                txtVehicleNo.Text = "";
                txtRemarks.Text = "";
            }
            if (clearTotals)
            {
                txtExpense.Text = "0.00";
                txtExpense2.Text = "0.00";
                txtLessRs.Text = "0.00";
                txtLessRate.Text = "0.00";
                txtBankCharges.Text = "0.00";
                txtBankCharges2.Text = "0.00";
                txtCurrency.Text = "0.00";
                txtBalance.Text = "0.00";
                txtAst.Text = "0.00";
                lblAdv.Text = "0.00";
                lblGrandTotal.Text = "0.00";
                currentBillAmount = 0;
            }
            if (clearLine)
            {
                clearLineBoxes();
            }
            if (newEntryNo)
            {
                changes = false;
                btnAdd.Text = "Save";
                btnAdd.Enabled = true;
                txtEntryNo.Tag = "0";
                btnCancel.Enabled = false;
                btnRemove.Enabled = false;
                lblStamped.Text = "";
                txtEntryNo.ReadOnly = false;
                if (chkAuto.Checked)
                {
                    // cmdT is shared, so its command text and both parameters are set fresh here.
                    // getEntryNoKey picks the locations row from the form's Tag, and the login
                    // location narrows it to this branch.
                    cmdT.CommandText = "select entryValue+';'+convert(varchar,slNoStartAt) from locations where fentry=@pKey and locationId=@pLocationId";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pKey", SqlDbType.VarChar).Value = getEntryNoKey();
                    cmdT.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    // ExecuteScalar gives null when no locations row matches, and the number box
                    // is then left empty. Otherwise the "entryValue;slNoStartAt" text goes to
                    // DbModule.getEntryNoWithSlNoPosition.
                    object value = cmdT.ExecuteScalar();
                    txtEntryNo.Text = value == null ? "" : DbModule.getEntryNoWithSlNoPosition(value.ToString());
                }
                else
                {
                    txtEntryNo.Text = "";
                }
            }
        }

        /// <summary>
        /// Empties the entry line and resets its Tags to the values the other methods test.
        /// txtIc.Tag "0" means no item chosen: addLineToGrid refuses the line and txtBh_KeyPress
        /// ignores Enter. txtBh.Tag "0" means no batch, and an empty txtIt.Tag is padded by
        /// addLineToGrid into empty parts. The item and batch lists are hidden as well.
        /// </summary>
        private void clearLineBoxes()
        {
            txtIc.Text = "";
            txtIt.Text = "";
            txtQy.Text = "";
            txtRt.Text = "";
            txtMrp.Text = "";
            txtBh.Text = "";
            txtEy.Text = "";
            txtFr.Text = "";
            txtDc.Text = "";
            txtDr.Text = "";
            txtTx.Text = "";
            txtCs.Text = "";
            txtAm.Text = "";
            txtCc.Text = "";
            txtCr.Text = "";
            txtBag.Text = "";
            txtCyl.Text = "";
            txtIc.Tag = "0";
            txtBh.Tag = "0";
            txtIt.Tag = "";
            lvwDetails.Visible = false;
            lvwBatchNos.Visible = false;
        }

        /// <summary>
        /// Looks an item up by its code (group code and item number, as "AB12") and puts it on the
        /// entry line with its first batch; true when found.
        /// </summary>
        private bool fillItemLine(string code)
        {
            // The leading non-digits form the group code and the rest the item number; for
            // example, "AB12" gives "AB" and 12.
            int n = 0;
            while (n < code.Length && !char.IsDigit(code[n])) n++;
            // A code with no letters in front ("12") or no digits ("AB") is not looked up, and the
            // caller falls back to the name list.
            if (n == 0 || n == code.Length)
            {
                return false;
            }
            SqlDataReader res = null;
            try
            {
                cmdIc.Parameters["@pIgCode"].Value = code.Substring(0, n);
                // A tail that is not a whole number, as in "AB1X", makes int.Parse throw; the
                // catch below reports it and returns false.
                cmdIc.Parameters["@pItemId"].Value = int.Parse(code.Substring(n));
                cmdIc.Parameters["@pRtp"].Value = rateType();
                cmdIc.Parameters["@pDate"].Value = CModule.yyyymmdd(dtpSalesDate.Text);
                // No row means no such item for this rate type and date, and the entry boxes are
                // left untouched.
                res = cmdIc.ExecuteReader();
                if (!res.Read())
                {
                    return false;
                }
                txtIc.Text = res["itemCode"].ToString();
                txtIc.Tag = res["prodId"].ToString();
                txtIt.Text = res["item"].ToString();
                // Seven fields in a fixed order: igId, ruRatio, pUnit, hsnCode, makerCode, pr,
                // upn. addLineToGrid splits them by position into its hidden columns, and
                // g1_CellClick rebuilds the text in the same order, so all three must change
                // together.
                txtIt.Tag = res["igId"].ToString() + ";" + res["ruRatio"].ToString() + ";" + res["pUnit"].ToString() + ";" +
                    res["hsnCode"].ToString() + ";" + res["makerCode"].ToString() + ";" + res["pr"].ToString() + ";" + res["upn"].ToString();
                // A Tag holding "Ws" takes the wholesale rate column; any other Tag takes the
                // retail rate.
                txtRt.Text = Tag.ToString().Contains("Ws") ? res["wrate"].ToString() : res["rate"].ToString();
                txtMrp.Text = res["mrp"].ToString();
                txtTx.Tag = res["salesTax"].ToString();
                txtCs.Tag = res["cess"].ToString();
                txtCc.Text = res["partNo"].ToString();
                lblStock.Text = res["stock"].ToString();
                // The item reader is closed before cmdBhNos runs, because a connection without
                // multiple active result sets allows only one open reader at a time.
                res.Close();
                cmdBhNos.Parameters["@pProdId"].Value = int.Parse(txtIc.Tag.ToString());
                cmdBhNos.Parameters["@pCutOffDate"].Value = chkExpired.Checked ? "19000101" : CModule.yyyymmdd(dtpSalesDate.Text);
                cmdBhNos.Parameters["@pRtp"].Value = cmdIc.Parameters["@pRtp"].Value;
                res = cmdBhNos.ExecuteReader();
                // The batch id is reset before the read, so an item with no batch row keeps no
                // batch id from an earlier line. The batch and expiry boxes, though, keep whatever
                // text they held.
                txtBh.Tag = "0";
                // Only the first batch row is taken; txtBh_KeyPress lists all of them.
                if (res.Read())
                {
                    txtBh.Text = res["batchNo"].ToString();
                    txtBh.Tag = res["batchId"].ToString();
                    txtEy.Text = res["expiry"].ToString();
                }
                res.Close();
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "[Item Lookup Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Closes a reader left open when an exception is thrown between ExecuteReader and
                // Close.
                if (res != null && !res.IsClosed) res.Close();
            }
        }

        /// <summary>
        /// The rate type of the lookups: the selling rate 1 to 5 that cmbRate names, and 1 for
        /// its H (the customer's earlier rates, which the line keeps as typed).
        /// </summary>
        private int rateType()
        {
            int type;
            // For example, "3" gives 3, while "H" or an empty box gives 1.
            return int.TryParse(cmbRate.Text, out type) ? type : 1;
        }

        /// <summary>
        /// Puts the entry line into g1 at the current row (a new line, or the one picked for a
        /// change), works out its discount, tax, cess and amount, and moves to the next row.
        /// </summary>
        private void addLineToGrid()
        {
            float qty, rate, discount, discountRate, taxRate, cessRate, taxable;
            // The padding makes sure the split has at least seven parts: an empty Tag gives eight
            // empty strings, so parts[0] to parts[6] can always be read.
            string[] parts = (txtIt.Tag.ToString() + ";;;;;;;").Split(';');
            // A chosen item is required (Tag not "0"), and its name must be longer than two
            // characters after trimming.
            if (txtIc.Tag.ToString().Equals("0") || txtIt.Text.Trim().Length <= 2)
            {
                MessageBox.Show("Type a Valid Code/Product & Try again..", "[Incorrect Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIc.Focus();
                return;
            }
            // The quantity must be above 0, and the rate need only parse, so a rate of 0 is
            // accepted.
            if (!float.TryParse(txtQy.Text, out qty) || qty <= 0 || !float.TryParse(txtRt.Text, out rate))
            {
                MessageBox.Show("Type a Valid Quantity & Rate..", "[Incorrect Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtQy.Focus();
                return;
            }
            // A failed TryParse leaves its out value at 0, so an empty discount rate, tax rate or
            // cess rate counts as 0.
            float.TryParse(txtDr.Text, out discountRate);
            float.TryParse(txtTx.Tag == null ? "0" : txtTx.Tag.ToString(), out taxRate);
            float.TryParse(txtCs.Tag == null ? "0" : txtCs.Tag.ToString(), out cessRate);
            // A typed discount amount above 0 wins over the rate. For example, rate 50, quantity
            // 2, an empty discount box and a discount rate of 10 give a discount of 10.00 and a
            // taxable value of 90.
            discount = float.TryParse(txtDc.Text, out discount) && discount > 0 ? discount : rate * qty * discountRate / 100;
            taxable = rate * qty - discount;
            // Keeps one spare row after the line being written. With RowCount 5 and g1R 4,
            // RowCount becomes 6, and only the new row 5 is blanked; row g1R itself is blanked by
            // the loop below.
            if (g1R >= g1.RowCount - 1)
            {
                g1.RowCount = g1R + 2;
                for (int i = 0; i < g1.ColumnCount; i++) g1.Rows[g1R + 1].Cells[i].Value = "";
            }
            DataGridViewRow row = g1.Rows[g1R];
            for (int i = 0; i < g1.ColumnCount; i++)
            {
                if (row.Cells[i].Value == null) row.Cells[i].Value = "";
            }
            // The serial number is the row position plus one, and it is stored in both the visible
            // column and its hidden copy.
            row.Cells[sl].Value = (g1R + 1).ToString();
            row.Cells[slh].Value = (g1R + 1).ToString();
            row.Cells[ic].Value = txtIc.Text.Trim();
            row.Cells[ich].Value = txtIc.Text.Trim();
            row.Cells[it].Value = txtIt.Text.Trim();
            row.Cells[pih].Value = txtIc.Tag.ToString();
            row.Cells[igh].Value = parts[0];
            // A missing ratio is stored as "1".
            row.Cells[ruh].Value = parts[1].Equals("") ? "1" : parts[1];
            row.Cells[ut].Value = parts[2];
            row.Cells[pu].Value = parts[2];
            row.Cells[hs].Value = parts[3];
            row.Cells[mf].Value = parts[4];
            row.Cells[prh].Value = parts[5];
            row.Cells[uph].Value = parts[6];
            // A wholesale unit line (cmbUnit W/Unit) is kept in wholesale units.
            row.Cells[utt].Value = cmbUnit.SelectedIndex == 1 ? "W" : "R";
            row.Cells[qy].Value = string.Format(qtyFmtStr.Length == 7 ? "{0}" : qtyFmtStr, qty);
            row.Cells[rt].Value = string.Format(fmtStr, rate);
            row.Cells[rth].Value = row.Cells[rt].Value;
            // With no MRP typed, the rate stands in for it, which makes findSavedAmount count no
            // saving for this line.
            row.Cells[rmp].Value = txtMrp.Text.Equals("") ? string.Format(fmtStr, rate) : txtMrp.Text;
            row.Cells[bh].Value = txtBh.Text;
            row.Cells[bhp].Value = txtBh.Text;
            row.Cells[bih].Value = txtBh.Tag.ToString();
            row.Cells[ey].Value = txtEy.Text;
            // The free box shows "/" (packs/loose) until a free quantity is typed.
            row.Cells[fr].Value = txtFr.Text.Trim('/', ' ').Equals("") ? "0" : txtFr.Text;
            row.Cells[dr].Value = string.Format(fmtStr, discountRate);
            row.Cells[dc].Value = string.Format(fmtStr, discount);
            // Discount per unit: with a discount of 10 on quantity 2, the cell gets "5.00".
            row.Cells[dch].Value = string.Format(fmtStr, qty > 0 ? discount / qty : 0);
            row.Cells[txh].Value = string.Format(fmtStr, taxRate);
            row.Cells[cxh].Value = row.Cells[txh].Value;
            // Tax and cess are worked on the value after discount. With 90 taxable at a tax rate
            // of 12, the tax is 10.80.
            row.Cells[tx].Value = string.Format(fmtStr, taxable * taxRate / 100);
            row.Cells[csh].Value = string.Format(fmtStr, cessRate);
            row.Cells[cs].Value = string.Format(fmtStr, taxable * cessRate / 100);
            row.Cells[cc].Value = txtCc.Text;
            row.Cells[cch].Value = txtCc.Text;
            row.Cells[cn].Value = txtCyl.Text;
            row.Cells[bg].Value = txtBag.Text.Equals("") ? "0" : txtBag.Text;
            row.Cells[Lch].Value = "0";
            row.Cells[suh].Value = "0";
            row.Cells[btp].Value = "";
            row.Cells[bnh].Value = txtEntryNo.Text.Trim();
            row.Cells[skh].Value = lblStock.Text;
            // The amount is the taxable value plus tax and cess; 90 at 12 percent tax and no cess
            // gives 100.80.
            row.Cells[am].Value = string.Format(fmtStr, taxable + taxable * (taxRate + cessRate) / 100);
            // The cursor moves on, so the next line goes into the row after this one; after a
            // change picked in g1_CellClick, that is the row after the changed one.
            g1R++;
            findTotals(true, true, false, false, true);
            clearLineBoxes();
            txtIc.Focus();
        }

        /// <summary>
        /// Extra (second language) item names for the first n rows, in the particulars column
        /// when onlyXtra, else after the name.
        /// </summary>
        private void fillXtraItemNames(int n, bool onlyXtra)
        {
            // One command serves every row in the loop; its parameters are cleared and set again
            // for each row.
            SqlCommand cmd = new SqlCommand("get_XtraName_on_IgId_ItemId", DbModule.con);
            cmd.CommandType = CommandType.StoredProcedure;
            for (int i = 0; i < n && i < g1.RowCount; i++)
            {
                DataGridViewRow row = g1.Rows[i];
                // Rows with no item code are skipped, so gaps in the grid do not stop the loop.
                if (row.Cells[ic].Value == null || row.Cells[ic].Value.ToString().Equals("")) continue;
                // A failed lookup for one row is swallowed, so that row keeps its name and the
                // loop goes on to the next.
                try
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@pProdId", SqlDbType.Int).Value = row.Cells[pih].Value.ToString();
                    object xtra = cmd.ExecuteScalar();
                    // An empty answer or "NA" counts as no extra name.
                    if (xtra != null && !xtra.ToString().Equals("") && !xtra.ToString().Equals("NA"))
                    {
                        row.Cells[xnh].Value = xtra.ToString();
                        // For example, with onlyXtra false, a row named "Paracetamol" becomes
                        // "Paracetamol" followed by a space and the extra name.
                        row.Cells[it].Value = onlyXtra ? xtra.ToString() : row.Cells[it].Value.ToString() + " " + xtra.ToString();
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The state (sGST, sGSTshare percent of the tax column) or central share of the bill's
        /// tax.
        /// </summary>
        private float findSGSTandCGST(bool sGst)
        {
            float tax = 0, share;
            // Every filled tax cell is summed; a cell holding text that is not a number makes
            // float.Parse throw.
            foreach (DataGridViewRow row in g1.Rows)
            {
                if (row.Cells[tx].Value != null && !row.Cells[tx].Value.ToString().Equals(""))
                    tax += float.Parse(row.Cells[tx].Value.ToString());
            }
            // An unreadable share falls back to 50.
            share = float.TryParse(sGSTshare, out share) ? share : 50;
            // The two results always add up to the total tax. With a total tax of 18, a share of
            // 50 gives 9 and 9, and a share of 60 gives 10.80 state and 7.20 central.
            return sGst ? tax * share / 100 : tax - tax * share / 100;
        }

        /// <summary>
        /// The amount before tax of the taxed lines (taxable) or of the lines without tax.
        /// </summary>
        private float findTaxableNonTaxable(bool taxable)
        {
            float total = 0, amount, tax, cess;
            foreach (DataGridViewRow row in g1.Rows)
            {
                // A row counts only when its amount cell is filled; its tax and cess cells must
                // then be non-null, which the blanking in alignControls and addLineToGrid
                // provides.
                if (row.Cells[am].Value == null || row.Cells[am].Value.ToString().Equals("")) continue;
                amount = float.Parse(row.Cells[am].Value.ToString());
                tax = row.Cells[tx].Value.ToString().Equals("") ? 0 : float.Parse(row.Cells[tx].Value.ToString());
                cess = row.Cells[cs].Value.ToString().Equals("") ? 0 : float.Parse(row.Cells[cs].Value.ToString());
                // A line is taxed when its tax is above 0. A line with amount 100.80, tax 10.80
                // and no cess adds 90 to the taxable total; a line with no tax adds its full
                // amount to the other total.
                if ((tax > 0) == taxable) total += amount - tax - cess;
            }
            return total;
        }

        /// <summary>
        /// What the customer saves against the MRP (MRP × quantity less the line amounts), as
        /// text; with caption, led by the savedRs caption.
        /// </summary>
        private string findSavedAmount(bool caption)
        {
            float saved = 0, mrp, qty, amount;
            foreach (DataGridViewRow row in g1.Rows)
            {
                if (row.Cells[am].Value == null || row.Cells[am].Value.ToString().Equals("")) continue;
                // An MRP or quantity that cannot be read counts as 0, and that row then adds no
                // saving.
                float.TryParse(row.Cells[rmp].Value.ToString(), out mrp);
                float.TryParse(row.Cells[qy].Value.ToString(), out qty);
                amount = float.Parse(row.Cells[am].Value.ToString());
                // Only positive differences count, so a line sold above MRP does not lower the
                // saving. With MRP 60 and quantity 2 against an amount of 100.80, the saving is
                // 19.20.
                if (mrp * qty > amount) saved += mrp * qty - amount;
            }
            return (caption ? "You Saved " + DbModule.gCurrency + ":" : "") + string.Format(fmtStr, saved);
        }

        private void RetailSales_Shown(object sender, EventArgs e)
        {
            // In the main window the bill takes all its room (its bottom strip and side list need it),
            // once the window is up: set before that, the window keeps its own size.
            if (this.MdiParent != null) BeginInvoke(new MethodInvoker(delegate { this.WindowState = FormWindowState.Maximized; }));
            // The focus starts on the code box, ready for the first item.
            txtIc.Focus();
        }

        private void RetailSales_Click(object sender, EventArgs e)
        {
            // A click elsewhere on the form closes the item list and the batch list.
            lvwDetails.Visible = false;
            lvwBatchNos.Visible = false;
        }

        /// <summary>
        /// Esc closes the open list; F5 saves where the page shows its Save (not on a returns page); F2 clears for a new bill.
        /// </summary>
        private void RetailSales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                lvwDetails.Visible = false;
                lvwBatchNos.Visible = false;
            }
            else if (e.KeyCode == Keys.F5 && btnAdd.Enabled && btnAdd.Visible)
            {
                btnAdd_Click(btnAdd, e);
            }
            else if (e.KeyCode == Keys.F2)
            {
                btnClear_Click_1(btnClear, e);
            }
        }

        private void btnClear_Click_1(object sender, EventArgs e)
        {
            // All five parts are cleared: the customer, the totals, the grid, the entry number and
            // the line being entered.
            clearControls(true, true, true, true, true);
            txtIc.Focus();
        }

        /// <summary>Remove (btnRemove) and Cancel (btnCancel) of the opened bill, by DbModule.removeSale.</summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Clicking btnCancel asks for a cancel and any other sender for a removal. The saved
            // id (txtEntryNo.Tag), the typed number, the numbering key, the customer text and the
            // page code (the first field of getPageType) are passed. The screen is cleared only
            // when DbModule.removeSale returns true.
            if (DbModule.removeSale(sender == btnCancel, txtEntryNo.Tag.ToString(), txtEntryNo.Text.Trim(), getEntryNoKey(), cmbSaleTo.Text.Trim(), getPageType().Split(';')[0], Tag.ToString()))
                clearControls(true, true, true, true, true);
        }

        /// <summary>
        /// [STEP 2] Send Mail: mails the bill's PDF, which the PDF print wrote and named in the
        /// button's Tag (the bill's number in its text), to the address in the e-mail box.
        /// </summary>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            // The subject is "Bill " followed by the button text from its last "["; for example,
            // "Send Mail [B-105]" gives "Bill [B-105]". The text must contain "[", because
            // LastIndexOf returns -1 otherwise and Substring(-1) throws.
            DbModule.sendMail2(txtEmail.Text.Trim(), "Bill " + btnSendMail.Text.Substring(btnSendMail.Text.LastIndexOf('[')), btnSendMail.Tag.ToString(), "NA");
        }

        private void btnRepairPrinter7_Click(object sender, EventArgs e)
        {
            DbModule.repairPrinter();
        }

        private void btnEntryNo_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btnEntryNo, "Type a Bill/Ref No and Click here to Open it");
        }

        private void txtIc_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip((Control)sender, "Type Code or Name, Enter to find");
        }

        private void lvwDetails_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(lvwDetails, "Enter or Click to Select, Esc to Close");
        }

        /// <summary>
        /// Finds the patient by number (txtMrNo) and shows the name.
        /// </summary>
        private void btnPatientSearch_Click(object sender, EventArgs e)
        {
            if (txtMrNo.Text.Trim().Equals("")) return;
            // cmdT is shared, so its command text and parameter are set fresh before it runs.
            cmdT.CommandText = "select patientId,patient from patients where patientNo=@pPatientNo";
            cmdT.Parameters.Clear();
            cmdT.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtMrNo.Text.Trim();
            SqlDataReader res = cmdT.ExecuteReader();
            if (res.Read())
            {
                txtMrNo.Tag = res["patientId"].ToString();
                txtPatient.Text = res["patient"].ToString();
                cmbSaleTo.Text = txtPatient.Text;
            }
            else
            {
                // When no patient has this number, the Tag is set to "0", but the patient name and
                // cmbSaleTo keep their earlier text.
                txtMrNo.Tag = "0";
                MessageBox.Show("No Patient of this Number..", "[Patient No]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            res.Close();
            // A hotel bill's save reads its guest from cmbSaleTo.Tag.
            if (Tag.ToString().Contains("hotelSales")) cmbSaleTo.Tag = txtMrNo.Tag;
        }

        /// <summary>
        /// The cash counter: the patient's bills of the day (txtPatientNo8).
        /// </summary>
        private void btnSearchPtNo8_Click(object sender, EventArgs e)
        {
            if (txtPatientNo8.Text.Trim().Equals("")) return;
            // Lists the patient's bills on the chosen date, leaving out those with cancel set.
            cmdT.CommandText = "select sm.entryNo 'Bill No',sm.amount 'Amount',sm.received 'Received' from salesMaster sm join patients p on sm.patientId=p.patientId " +
                "where p.patientNo=@pPatientNo and sm.salesdate=@pDate and sm.cancel=0";
            cmdT.Parameters.Clear();
            cmdT.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo8.Text.Trim();
            cmdT.Parameters.Add("@pDate", SqlDbType.VarChar).Value = CModule.yyyymmdd(dtpDate8.Text);
            DataSet ds = new DataSet();
            new SqlDataAdapter(cmdT).Fill(ds);
            // The result table is bound to g8, replacing whatever it showed before.
            g8.DataSource = ds.Tables[0];
        }

        private void dtpDate8_ValueChanged(object sender, EventArgs e)
        {
            // A new date reruns the search, which returns at once when no patient number is typed.
            btnSearchPtNo8_Click(btnSearchPtNo8, e);
        }

        /// <summary>
        /// Opens the related document screen that the button's Tag names ("sales", "odr" or
        /// "delivery") beside this one.
        /// </summary>
        private void btnQuickSale_Click(object sender, EventArgs e)
        {
            // A button with no Tag opens a sales screen.
            string kind = ((Control)sender).Tag == null ? "sales" : ((Control)sender).Tag.ToString();
            string ws = Tag.ToString().Contains("Ws") ? "Ws" : "";
            RetailSales screen = new RetailSales();
            // A wholesale screen passes "Ws" on to orders and sales but not to deliveries. For
            // example, a button Tag of "odr" on a wholesale screen gives "normalSalesWsodr", which
            // getPageType reads as "WSO;3;Order". A Tag other than "odr" or "delivery" gives a
            // sales screen.
            screen.Tag = kind.Equals("odr") ? "normalSales" + ws + "odr" : kind.Equals("delivery") ? "normalSalesdelivery" : "normalSales" + ws;
            screen.Text = ((Control)sender).Text;
            // The new screen opens in the same MDI parent as this one.
            screen.MdiParent = this.MdiParent;
            screen.Show();
        }

        /// <summary>Sale Report opens the sales report as its menu row does.</summary>
        private void btnSaleReport_Click(object sender, EventArgs e)
        {
            ((MainForm)this.ParentForm).openForm("Sales Report;SalesReport;163;menuNormalSales");
        }

        private void chkClosePrescription_CheckedChanged(object sender, EventArgs e)
        {
            // The prescription list shows only when the box is unticked and the list has items.
            lvwPrescription.Visible = !chkClosePrescription.Checked && lvwPrescription.Items.Count > 0;
        }

        private void chkCols_CheckedChanged(object sender, EventArgs e)
        {
            // Column 0 is left as it is, and columns 1 and 2 stay visible; the rest follow the
            // check box.
            for (int i = 1; i < g3.ColumnCount; i++)
            {
                g3.Columns[i].Visible = chkCols.Checked || i < 3;
            }
        }

        private void chkShowPrn_CheckedChanged(object sender, EventArgs e)
        {
            lvwPrescription.Visible = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// A bank, its charges and the amount tendered only for a mode other than CASH.
        /// </summary>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The test is an exact, case-sensitive match on "CASH".
            bool cash = cmbMode.Text.Equals("CASH");
            cmbBank.Enabled = !cash;
            txtBankCharges.Enabled = !cash;
            txtBankCharges2.Enabled = !cash;
            if (cash)
            {
                // Going back to cash selects the first bank and sets both charges to zero.
                if (cmbBank.Items.Count > 0) cmbBank.SelectedIndex = 0;
                txtBankCharges.Text = "0.00";
                txtBankCharges2.Text = "0.00";
            }
            // formLoaded keeps the totals from being worked out while the form is still being set
            // up.
            if (formLoaded) findTotals(true, false, false, false, false);
        }

        private void cmbUt_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtQy.Focus();
        }

        /// <summary>
        /// Removes the current line from the bill.
        /// </summary>
        private void cmdPlus_Click(object sender, EventArgs e)
        {
            // The last grid row is the blank one that addLineToGrid keeps for new lines, so it
            // cannot be removed.
            if (g1.CurrentRow == null || g1.CurrentRow.Index >= g1.RowCount - 1) return;
            g1.Rows.RemoveAt(g1.CurrentRow.Index);
            // The cursor steps back one row, since the rows below the removed one move up; it
            // never goes below 0.
            g1R = Math.Max(0, g1R - 1);
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                // Only filled rows are renumbered. Removing row 2 of rows 1 to 4 turns the old 3
                // and 4 into 2 and 3. Each item cell must be non-null here.
                if (!g1.Rows[i].Cells[ic].Value.ToString().Equals("")) g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
            }
            findTotals(true, true, false, false, false);
        }

        /// <summary>
        /// Picking a filled line puts it on the entry line for a change; an empty one starts a
        /// new line there.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is entered already while Load gives it its rows, before its columns.
            if (e.RowIndex < 0 || e.RowIndex >= g1.RowCount || g1.ColumnCount <= uph) return;
            DataGridViewRow row = g1.Rows[e.RowIndex];
            if (row.Cells[ic].Value == null || row.Cells[ic].Value.ToString().Equals(""))
            {
                // The cursor goes to the first empty row, so new lines stay contiguous. With rows
                // 0 to 2 filled, a click on row 7 sets g1R to 3.
                int first = 0;
                while (first < g1.RowCount - 1 && g1.Rows[first].Cells[ic].Value != null && !g1.Rows[first].Cells[ic].Value.ToString().Equals("")) first++;
                g1R = first;
                return;
            }
            // Aiming the cursor at this row makes the next addLineToGrid overwrite it, so the line
            // is changed in place rather than added.
            g1R = e.RowIndex;
            txtIc.Text = row.Cells[ic].Value.ToString();
            txtIc.Tag = row.Cells[pih].Value.ToString();
            txtIt.Text = row.Cells[it].Value.ToString();
            // The Tag is rebuilt in fillItemLine's field order, so that addLineToGrid writes each
            // part back to the same hidden column.
            txtIt.Tag = row.Cells[igh].Value.ToString() + ";" + row.Cells[ruh].Value.ToString() + ";" + row.Cells[ut].Value.ToString() + ";" +
                row.Cells[hs].Value.ToString() + ";" + row.Cells[mf].Value.ToString() + ";" + row.Cells[prh].Value.ToString() + ";" + row.Cells[uph].Value.ToString();
            txtQy.Text = row.Cells[qy].Value.ToString();
            txtRt.Text = row.Cells[rt].Value.ToString();
            txtMrp.Text = row.Cells[rmp].Value.ToString();
            txtBh.Text = row.Cells[bh].Value.ToString();
            txtBh.Tag = row.Cells[bih].Value.ToString();
            txtEy.Text = row.Cells[ey].Value.ToString();
            txtFr.Text = row.Cells[fr].Value.ToString();
            txtDr.Text = row.Cells[dr].Value.ToString();
            // The tax and cess rates go back into the Tags, which is where addLineToGrid reads
            // them.
            txtTx.Tag = row.Cells[txh].Value.ToString();
            txtCs.Tag = row.Cells[csh].Value.ToString();
            txtCc.Text = row.Cells[cc].Value.ToString();
            lblStock.Text = row.Cells[skh].Value.ToString();
        }

        private void g1_Click(object sender, EventArgs e)
        {
            lvwDetails.Visible = false;
            lvwBatchNos.Visible = false;
        }

        private void g1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Delete removes the current row, just as the remove button does.
            if (e.KeyCode == Keys.Delete)
            {
                cmdPlus_Click(sender, e);
            }
        }

        /// <summary>
        /// With row editing, typed quantities and rates take numbers only.
        /// </summary>
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing controls, so the handler is removed before it is added
            // again; without that, every edit would stack one more subscription. The handler goes
            // on the editing control of any cell being edited, not just quantity and rate.
            e.Control.KeyPress -= txtFee_KeyPress;
            e.Control.KeyPress += txtFee_KeyPress;
        }

        /// <summary>
        /// A changed quantity or rate gives the line its new amount and the bill its totals.
        /// </summary>
        private void g1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || (e.ColumnIndex != qy && e.ColumnIndex != rt)) return;
            // EndEdit commits the typed text, so Value holds the new quantity or rate when the
            // cells are read below.
            g1.EndEdit();
            DataGridViewRow row = g1.Rows[e.RowIndex];
            float qty, rate, taxRate, cessRate, discount;
            // If the quantity or rate cannot be read, the row is left as it was.
            if (!float.TryParse(row.Cells[qy].Value.ToString(), out qty) || !float.TryParse(row.Cells[rt].Value.ToString(), out rate)) return;
            float.TryParse(row.Cells[txh].Value.ToString(), out taxRate);
            float.TryParse(row.Cells[csh].Value.ToString(), out cessRate);
            float.TryParse(row.Cells[dc].Value.ToString(), out discount);
            // The tax and cess are worked from the stored discount amount; the discount itself is
            // not worked out again. For example, quantity 3 at rate 50 with a discount of 10 and a
            // tax rate of 12 gives a tax of 16.80.
            row.Cells[tx].Value = string.Format(fmtStr, (rate * qty - discount) * taxRate / 100);
            row.Cells[cs].Value = string.Format(fmtStr, (rate * qty - discount) * cessRate / 100);
            findTotals(true, true, false, false, true);
        }

        /// <summary>
        /// The patient picked from the side list becomes this bill's patient: the number is column
        /// 3 of the lists that Load fills (prescriptions, guests), column 1 of timer1_Tick's.
        /// </summary>
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= g3.RowCount || g3.ColumnCount < 2) return;
            // Grids with more than three columns take the number from column 3. timer1_Tick's list
            // has three columns (S#, No, Patient), so its number is taken from column 1.
            int no = g3.ColumnCount > 3 ? 3 : 1;
            txtMrNo.Text = g3.Rows[e.RowIndex].Cells[no].Value == null ? "" : g3.Rows[e.RowIndex].Cells[no].Value.ToString();
            btnPatientSearch_Click(btnPatientSearch, e);
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tabControl1.SelectedTab = tabPage1;
        }

        private void lnkLblHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(lblHelp.Text, "[Help]", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1) txtIc.Focus();
        }

        /// <summary>
        /// Refreshes the hospital's patient list on the side every refreshPatientListMints.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Lists up to 100 patients who are not discharged; cmdT's earlier parameters are
            // cleared first.
            cmdT.CommandText = "select top 100 0 'S#',p.patientNo 'No',p.patient 'Patient' from ipRegister ip join patients p on ip.patientId=p.patientId where ip.discharged='N'";
            cmdT.Parameters.Clear();
            // A failed refresh is ignored, and g3 keeps its last list.
            try
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmdT).Fill(ds);
                g3.DataSource = ds.Tables[0];
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Code or name: Enter looks the code up (or lists the names that start so), Down goes
        /// into the list.
        /// </summary>
        private void txtIc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)13) return;
            // Handled keeps the Enter character out of the box.
            e.Handled = true;
            if (txtIc.Text.Trim().Equals("")) return;
            // The exact code lookup comes first; only when it fails is the text treated as the
            // start of a name.
            if (fillItemLine(txtIc.Text.Trim()))
            {
                txtQy.Focus();
                return;
            }
            fillItemList(txtIc.Text.Trim());
        }

        /// <summary>
        /// Lists the items whose name starts with the text (itemDetails_on_item).
        /// </summary>
        private void fillItemList(string name)
        {
            lvwDetails.Items.Clear();
            // Reuses cmdItem's parameters, with the same rate type and date as fillItemLine.
            cmdItem.Parameters["@pItem"].Value = name;
            cmdItem.Parameters["@pRtp"].Value = rateType();
            cmdItem.Parameters["@pDate"].Value = CModule.yyyymmdd(dtpSalesDate.Text);
            SqlDataReader res = cmdItem.ExecuteReader();
            while (res.Read())
            {
                // The item code is the item's Text, and pickListedItem passes it back into
                // fillItemLine. The sub items are, in order, cyCode, prodId, igId and the name.
                ListViewItem item = lvwDetails.Items.Add(res["itemCode"].ToString());
                item.SubItems.Add(res["cyCode"].ToString());
                item.SubItems.Add(res["prodId"].ToString());
                item.SubItems.Add(res["igId"].ToString());
                item.SubItems.Add(res["item"].ToString());
            }
            res.Close();
            lvwDetails.Visible = lvwDetails.Items.Count > 0;
            if (lvwDetails.Visible)
            {
                lvwDetails.BringToFront();
                // The first item is selected so that Enter in the list picks it at once.
                lvwDetails.Items[0].Selected = true;
            }
        }

        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && lvwDetails.Visible)
            {
                // The Down arrow moves focus into the item list when it is showing.
                lvwDetails.Focus();
            }
        }

        private void txtIc_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                lvwDetails.Visible = false;
            }
        }

        private void txtIc_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                pickListedItem();
            }
            else if (e.KeyChar == (char)27)
            {
                lvwDetails.Visible = false;
                txtIc.Focus();
            }
        }

        private void lvwDetails_MouseClick(object sender, MouseEventArgs e)
        {
            pickListedItem();
        }

        private void pickListedItem()
        {
            if (lvwDetails.SelectedItems.Count == 0) return;
            // The list is hidden before the lookup; if the lookup fails, focus stays where it was.
            lvwDetails.Visible = false;
            if (fillItemLine(lvwDetails.SelectedItems[0].Text))
            {
                txtQy.Focus();
            }
        }

        private void lvwDetails_Leave(object sender, EventArgs e)
        {
            lvwDetails.Visible = false;
        }

        private void lvwBatchNos_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                pickListedBatch();
            }
            else if (e.KeyChar == (char)27)
            {
                lvwBatchNos.Visible = false;
                txtBh.Focus();
            }
        }

        private void lvwBatchNos_MouseClick(object sender, MouseEventArgs e)
        {
            pickListedBatch();
        }

        private void pickListedBatch()
        {
            if (lvwBatchNos.SelectedItems.Count == 0) return;
            ListViewItem item = lvwBatchNos.SelectedItems[0];
            txtBh.Text = item.Text;
            // The sub item positions follow txtBh_KeyPress: 1 is the expiry, 2 the MRP and 5 the
            // batch id. Stock (3) and discount (4) are only shown in the list.
            txtEy.Text = item.SubItems[1].Text;
            txtMrp.Text = item.SubItems[2].Text;
            txtBh.Tag = item.SubItems[5].Text;
            lvwBatchNos.Visible = false;
            txtQy.Focus();
        }

        private void lvwBatchNos_Leave(object sender, EventArgs e)
        {
            lvwBatchNos.Visible = false;
        }

        /// <summary>
        /// Batch: Enter lists the item's batches with their expiry, MRP and stock.
        /// </summary>
        private void txtBh_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With no item chosen, Enter is not marked handled and reaches the box as usual.
            if (e.KeyChar != (char)13 || txtIc.Tag.ToString().Equals("0")) return;
            e.Handled = true;
            lvwBatchNos.Items.Clear();
            // The lookup mirrors fillItemLine's batch query, but lists every batch row rather than
            // taking only the first.
            cmdBhNos.Parameters["@pProdId"].Value = int.Parse(txtIc.Tag.ToString());
            cmdBhNos.Parameters["@pCutOffDate"].Value = chkExpired.Checked ? "19000101" : CModule.yyyymmdd(dtpSalesDate.Text);
            cmdBhNos.Parameters["@pRtp"].Value = rateType();
            SqlDataReader res = cmdBhNos.ExecuteReader();
            while (res.Read())
            {
                ListViewItem item = lvwBatchNos.Items.Add(res["batchNo"].ToString());
                item.SubItems.Add(res["expiry"].ToString());
                item.SubItems.Add(res["mrp"].ToString());
                item.SubItems.Add(res["stockA"].ToString());
                item.SubItems.Add(res["discountR"].ToString());
                item.SubItems.Add(res["batchId"].ToString());
            }
            res.Close();
            lvwBatchNos.Visible = lvwBatchNos.Items.Count > 0;
            if (lvwBatchNos.Visible)
            {
                lvwBatchNos.BringToFront();
                lvwBatchNos.Items[0].Selected = true;
                // Focus goes into the list, so Enter or Esc there picks a batch or closes the
                // list.
                lvwBatchNos.Focus();
            }
        }

        private void txtBh_Leave(object sender, EventArgs e)
        {
            // Batch numbers are stored trimmed and in upper case.
            txtBh.Text = txtBh.Text.Trim().ToUpper();
        }

        private void txtEy_Leave(object sender, EventArgs e)
        {
            txtEy.Text = txtEy.Text.Trim();
        }

        /// <summary>
        /// Quantity: Enter puts the line into the bill.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                // Enter puts the line into the grid; any other key goes through the number filter
                // of txtFee_KeyPress.
                addLineToGrid();
                return;
            }
            txtFee_KeyPress(sender, e);
        }

        private void txtQy_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
            // Records the grid cursor at the moment the quantity box is entered.
            qyEnterRow = g1R;
        }

        private void txtQy_Leave(object sender, EventArgs e)
        {
            float value;
            TextBox box = (TextBox)sender;
            // Text that cannot be read is left as typed; readable text is formatted the same way
            // as the grid's quantity cell.
            if (float.TryParse(box.Text, out value)) box.Text = string.Format(qtyFmtStr.Length == 7 ? "{0}" : qtyFmtStr, value);
        }

        private void txtUt_Leave(object sender, EventArgs e)
        {
            cmbUt.Text = cmbUt.Text.Trim();
        }

        private void txtMrp_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtMrp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                // Enter in the MRP box goes back to the quantity box.
                txtQy.Focus();
                return;
            }
            txtFee_KeyPress(sender, e);
        }

        private void txtMrp_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) lvwBatchNos.Visible = false;
        }

        private void txtMrp_Leave(object sender, EventArgs e)
        {
            // The MRP is formatted like an amount box, so unreadable text becomes "0.00", and the
            // totals are worked out again.
            txtCoverage_Leave(sender, e);
        }

        private void txtAm_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtFee_KeyPress(sender, e);
        }

        private void txtBag_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtBag_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtFee_KeyPress(sender, e);
        }

        private void txtCy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                txtQy.Focus();
            }
        }

        private void txtCyl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) txtQy.Focus();
        }

        /// <summary>
        /// Amount boxes take digits, one point and Backspace; Enter moves on.
        /// </summary>
        private void txtFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                // Enter moves to the next tab stop, looking into nested controls and wrapping
                // round at the end.
                SelectNextControl((Control)sender, true, true, true, true);
                return;
            }
            // Only digits, the point and Backspace are accepted, so a minus sign and control keys
            // such as Ctrl+V are dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            else if (e.KeyChar == '.' && ((Control)sender).Text.Contains("."))
            {
                e.Handled = true;
            }
        }

        private void txtFee_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtCoverage_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtFee_KeyPress(sender, e);
        }

        /// <summary>
        /// An amount box left empty or unreadable stands as 0; the bill's totals follow it.
        /// </summary>
        private void txtCoverage_Leave(object sender, EventArgs e)
        {
            float value;
            TextBox box = (TextBox)sender;
            // For example, "12.5" becomes "12.50", and "abc" or an empty box becomes "0.00".
            box.Text = string.Format(fmtStr, float.TryParse(box.Text, out value) ? value : 0);
            if (formLoaded) findTotals(true, false, false, false, false);
        }

        private void txtLessRate_TextChanged(object sender, EventArgs e)
        {
            // A read-only box does not start the totals.
            if (formLoaded && !txtLessRate.ReadOnly) findTotals(true, false, false, false, false);
        }

        private void txtCurrency_TextChanged(object sender, EventArgs e)
        {
            float tendered;
            if (formLoaded && float.TryParse(txtCurrency.Text, out tendered))
            {
                // The balance is the grand total less the amount tendered, so a grand total of
                // 100.80 with 150 tendered shows -49.20. lblGrandTotal must hold a number, or
                // float.Parse throws.
                txtBalance.Text = string.Format(fmtStr, float.Parse(lblGrandTotal.Text) - tendered);
            }
        }

        private void txtCurrency_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnAdd.Focus();
        }

        private void txtLoginPageOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, a minus sign and Backspace are allowed, so the offset may be negative.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != (char)8) e.Handled = true;
        }

        private void txtRemarks42_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.LightYellow;
        }

        private void txtRemarks42_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.White;
            ((TextBox)sender).Text = ((TextBox)sender).Text.Trim();
        }

        private void txtVehAdv4_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtVehAdv4_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtFee_KeyPress(sender, e);
        }

        private void txtVehAdv4_Leave(object sender, EventArgs e)
        {
            float value;
            TextBox box = (TextBox)sender;
            // The same formatting as txtCoverage_Leave, but without working out the totals again.
            box.Text = string.Format(fmtStr, float.TryParse(box.Text, out value) ? value : 0);
        }

        /// <summary>
        /// The bill on the Windows printer (winPrint_PrintPage), previewed first when asked; the
        /// print starts at row 0, pass 1, page 1 with no totals carried (the page state's ten fields).
        /// </summary>
        private void btnPrintWin_Click(object sender, EventArgs e)
        {
            // The print page handler reads its page state from this Tag, ten colon-separated
            // fields, so it is reset before every print or preview.
            btnWinPrint.Tag = "0:1:0:1:0:0:0:0:0:0";
            pageNumber = 0;
            // With no printer chosen, the document keeps the printer it already has.
            if (!cmbPrinter.Text.Equals("")) winPrint.PrinterSettings.PrinterName = cmbPrinter.Text;
            if (chkWinPreview.Checked)
            {
                printPreviewDialog.Document = winPrint;
                // The preview draws through the same print page handler, and printing from the
                // preview runs it once more.
                printPreviewDialog.ShowDialog();
            }
            else
            {
                winPrint.Print();
            }
        }

        /// <summary>
        /// The gate pass of the bill (winGatePass_PrintPage): the full one with quantities, or
        /// the loose one with the items only.
        /// </summary>
        private void btnGatePass_Click(object sender, EventArgs e)
        {
            // The document name carries the mode to winGatePass_PrintPage: "full" adds the
            // quantities, and any other name prints the items only.
            winGatePass.DocumentName = sender == btnGpFull ? "full" : "loose";
            if (!cmbPrinter3.Text.Equals("")) winGatePass.PrinterSettings.PrinterName = cmbPrinter3.Text;
            winGatePass.Print();
        }

        private void winGatePass_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Courier New", 9);
            float y = 20;
            e.Graphics.DrawString("GATE PASS  " + txtEntryNo.Text + "  " + dtpSalesDate.Text, font, Brushes.Black, 10, y);
            y += 20;
            e.Graphics.DrawString(cmbSaleTo.Text, font, Brushes.Black, 10, y);
            foreach (DataGridViewRow row in g1.Rows)
            {
                if (row.Cells[it].Value == null || row.Cells[it].Value.ToString().Equals("")) continue;
                y += 16;
                // Each item moves down 16 units; rows with no item name are skipped.
                e.Graphics.DrawString(row.Cells[it].Value.ToString() + (winGatePass.DocumentName.Equals("full") ? "  " + row.Cells[qy].Value.ToString() : ""), font, Brushes.Black, 10, y);
            }
            // Everything is drawn on one page; no second page is asked for.
            e.HasMorePages = false;
        }

        /// <summary>
        /// The second printer's copy (kitchen order): items and quantities.
        /// </summary>
        private void winPrnPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Courier New", 9);
            float y = 20;
            e.Graphics.DrawString("KOT  " + txtEntryNo.Text + "  " + dtpSalesDate.Text + "  " + lblDate.Text, font, Brushes.Black, 10, y);
            foreach (DataGridViewRow row in g1.Rows)
            {
                if (row.Cells[it].Value == null || row.Cells[it].Value.ToString().Equals("")) continue;
                y += 16;
                // The quantity is padded on the left to six characters, so "2" prints as five
                // spaces then "2", lining the item names up.
                e.Graphics.DrawString(row.Cells[qy].Value.ToString().PadLeft(6) + "  " + row.Cells[it].Value.ToString(), font, Brushes.Black, 10, y);
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// A token: number, product, price and date as the token page sets them.
        /// </summary>
        private void winTokenPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("Microsoft Sans Serif", 14, FontStyle.Bold);
            e.Graphics.DrawString("Token# " + txtTokenNo7.Text, font, Brushes.Black, 10, 10);
            e.Graphics.DrawString(txtTokenProdName.Text + "  " + txtTokenProdPrice.Text, font, Brushes.Black, 10, 40);
            // The ticked box prints the date as dd/MM/yyyy; otherwise the current culture's long
            // date is printed.
            e.Graphics.DrawString(chkTokenDateInDigit.Checked ? dtpDate7.Value.ToString("dd/MM/yyyy") : dtpDate7.Value.ToLongDateString(), font, Brushes.Black, 10, 70);
            e.HasMorePages = false;
        }
    }
}
