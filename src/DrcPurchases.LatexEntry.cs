/*
 * Runs a Windows Forms screen that records daily latex purchases per customer in g0 and manages
 * settlement vouchers shown in g3. Typing in the entry boxes is mirrored into the current g0 row.
 * Leaving a numeric box reformats it and calls findTotals0, which recomputes each row's quantity
 * and amount and writes the column totals into the g02 header texts. btnAdd0_Click reads those
 * header totals back to validate, saves one run of filled rows (plus the day rate) in a single
 * transaction, and btnSearch0_Click reloads a date's saved rows and sets btnSearch0.Tag to "1" so
 * later saves go through btnAddPlus0. btnEntryNo3_Click looks up a settlement voucher and its
 * linked purchases, and btnRemove8_Click deletes that voucher using the srcId left in
 * txtEntryNo8.Tag. All handlers share the cmdR/cmdT commands, the g0R row index and the formLoaded
 * flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

using ExcelLibrary;

namespace Welsaren
{
    public partial class DrcPurchases : Form
    {
        /// <summary>
        /// Loads the settlement voucher whose number is in txtEntryNo8 for the account in
        /// cmbAcName8, in two reads. A stored procedure first returns the voucher's srcId, amount,
        /// date and narration. A second query then returns the customer's details and every
        /// purchase row whose jSrcId points to that voucher. The voucher's srcId is kept in
        /// txtEntryNo8.Tag, and the Edit, Remove and Print buttons are switched on only when at
        /// least one purchase row was loaded.
        /// </summary>
        private void btnEntryNo3_Click(object sender, EventArgs e)
        {
            // mainPgbar uses a 0–200 scale. The values set along the way (25, 150, 175) only mark
            // progress, and the bar is hidden at the end whatever the outcome.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            
            SqlDataReader dr = null;
            // j counts loaded purchase rows starting from -1. If it is still -1 after the reads,
            // no row was loaded, and the method shows the "not found" message instead of the
            // balance.
            int j = -1;
            DataGridViewRow dgRow = null;
            // srcId "0" means no voucher was found. custId stays "0" unless the customer row
            // arrives.
            string custId = "0", queryStr2 = "", srcId = "0", nar = "";

            // Nothing runs before the form has finished loading or while the account combo still
            // shows its placeholder.
            if (formLoaded == true && (!cmbAcName8.Text.Equals("-Select One-")))
            {
                try
                {
                    // Clearing first keeps rows and totals from an earlier voucher from surviving
                    // when this lookup finds less or nothing.
                    bnClear8_Click(btnEntryNo3, e);

                    cmdR.CommandText = "get_journal_details_on_entryNo_debit_credit_account";
                    cmdR.Parameters.Clear();
                    // Entry numbers are stored with a "Vr#:" prefix, so the typed number is
                    // trimmed and prefixed to match. For example, "45" becomes "Vr#:45".
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#:" + txtEntryNo8.Text.Trim();
                    cmdR.Parameters.Add("@pDebitAc", SqlDbType.VarChar).Value = cmbAcName8.Text;
                    // The credit side is fixed to the CASH account and the type code to "B". The
                    // selected account is passed as both the debit and the other account.
                    cmdR.Parameters.Add("@pCreditAc", SqlDbType.VarChar).Value = "CASH";
                    cmdR.Parameters.Add("@pOtherAc", SqlDbType.VarChar).Value = cmbAcName8.Text;
                    cmdR.Parameters.Add("@pTt", SqlDbType.Char).Value ="B";
                    dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 150;
                    // Only the first returned row is used.
                    if (dr.Read())
                    {
                        srcId = dr["srcId"].ToString();
                        txtPayment8.Text = dr["amount"].ToString();
                        dtpDate8.Text = dr["Date"].ToString();
                        nar = dr["entryNo2"].ToString();
                        // A narration of "NA", in any letter case, is shown as an empty
                        // particulars box.
                        txtParticulars8.Text = (nar.ToUpper().Equals("NA") == true) ? "" : nar;
                    }dr.Close();

                    // Purchase rows are loaded only when the procedure returned a voucher.
                    if (!srcId.Equals("0"))
                    {
                        // The UNION's first branch returns one row per customer with this name,
                        // with srcId forced to 0. It packs "custNo;phone;adress" into the fdate
                        // column and the accId into the latex column, so both branches share one
                        // column list. The second branch returns the purchases linked to the
                        // voucher through jSrcId, with the date as text in SQL Server style 103.
                        queryStr2 = "select 0 'srcId',custNo+';'+phone+';'+adress 'fdate',accId 'latex',0 'drc',0 'rate',0 'slNo' from customers WHERE customer=@customer " +
                            "UNION " +
                            "select srcId,convert(varchar,fdate,103) 'fdate',latex,drc,rate,slNo " +
                            "from drcPurchaseMaster pm join customers c on pm.accId=c.accId " +
                            " where pm.jSrcId=" + srcId + " " +
                            "and c.customer=@customer order by fdate,slNo";
                        cmdT.CommandText = queryStr2;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.Add("@customer", SqlDbType.VarChar).Value = cmbAcName8.Text;
                        dr = cmdT.ExecuteReader();

                        while (dr.Read())
                        {
                            // The customer row is recognised by its srcId of 0 rather than by its
                            // position, because ORDER BY fdate can place it among the purchase
                            // rows.
                            if (dr[0].ToString().Equals("0"))
                            {
                                // The packed text splits into custNo, phone and address, in that
                                // order. For example, "x;y;z" is shown as "No:x Address:z
                                // Ph/Mob:y".
                                string[] custDetails=dr[1].ToString().Split(';');
                                lblCustDetails0.Tag = dr[1].ToString();
                                lblCustDetails0.Text = "No:"+custDetails[0]+" Address:"+
                                    custDetails[2]+" Ph/Mob:"+custDetails[1];
                                // The accId taken from the latex column is kept in cmbAcName8.Tag
                                // and in custId, which the balance lookup below parses.
                                custId = dr[2].ToString();
                                cmbAcName8.Tag = custId;
                            }
                            else
                            {
                                j++;
                                // Purchase rows are written into existing g3 rows starting at
                                // index 0, and j+1 becomes the serial. If there are more results
                                // than g3 rows, the indexer throws and the catch ends the load.
                                dgRow = g3.Rows[j];
                                dgRow.Cells[sl3].Value = (j + 1).ToString();
                                dgRow.Cells[srh3].Value = dr["srcId"].ToString();
                                dgRow.Cells[dt3].Value = dr["fdate"].ToString();
                                // Latex and drc are shown with two decimals, while rate uses the
                                // form-wide fmtStr pattern.
                                dgRow.Cells[lx3].Value =
                                    string.Format("{0:0.00}", float.Parse(dr["latex"].ToString()));
                                dgRow.Cells[dr3].Value =
                                    string.Format("{0:0.00}", float.Parse(dr["drc"].ToString()));
                                dgRow.Cells[rt3].Value =
                                    string.Format(fmtStr, float.Parse(dr["rate"].ToString()));
                            }
                                                        

                        }dr.Close();
                        cmdT.Parameters.Clear();
                    }
                }
                catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); }
                decimal balance;
                if (j > -1)
                {
                    // The balance is asked for with the day after CModule.systemDate, passed as a
                    // long date string. custId must still hold a parseable number here, and it
                    // stays "0" if the customer row never arrived.
                    balance = DbModule.getOpeningBalance(int.Parse(custId),
                        CModule.systemDate.AddDays(1).ToLongDateString(), 1, 1, 0);
                    // A positive balance relabels the caption as excess paid. The amount is always
                    // shown without its sign, so -1500.5 displays as "1,500.50".
                    if (balance > 0)
                    {
                        lblOsBalance03.Text = "Outstanding Balance [Excess Paid]";
                    }
                    lblOsBalance3.Text = Math.Abs(balance).ToString("#,##0.00");
                    
                    mainPgbar.Value = 175;
                    // btnRemove8_Click reads this srcId to know which voucher to delete.
                    txtEntryNo8.Tag = srcId;
                    findTotals3(true, false);
                    btnPrintPymtVoucher8.Enabled = true;
                    btnAdd8.Enabled = false; btnEdit8.Enabled = true; btnRemove8.Enabled = true;
                }
                else
                {
                    // The message points the user to the supplier payment page, because only
                    // settled purchase rows are looked up here.
                    nar = "No Settled DRC Purchase Entries Found..[To See the Ledger of " +
                        cmbAcName8.Text + " Refer to Suppliers->Payment to Suppliers Page]";
                    MessageBox.Show(nar,
                       "[Purchase Settlement]",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                }                
            }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Deletes the voucher loaded by btnEntryNo3_Click after two Yes answers. A single batch
        /// first reopens the purchases tied to it (closed back to 'N', jSrcId back to 0) and then
        /// deletes its sources and journal rows.
        /// </summary>
        private void btnRemove8_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 50;

            try
            {
                // voucherRef is built once so that both confirmations and the final message name
                // the same entry number and amount.
                string voucherRef = "with Ref#: " + txtEntryNo8.Text + " & Amount:" + txtPayment8.Text;
                if (MessageBox.Show("Delete Payment Entry " + voucherRef, "[DRC Payment & Settlement]", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure to Remove Payment Entry " + voucherRef,
                        "[DRC Payment & Settlement]", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            cmdT.CommandText =
                                "update drcPurchaseMaster set closed='N',jSrcId=0 where jsrcId=" + txtEntryNo8.Tag.ToString() +";" 
                            + "delete from sources where srcId=" + txtEntryNo8.Tag.ToString() + ";"
                               + "delete from journal where srcId=" + txtEntryNo8.Tag.ToString() + ";";
                            cmdT.ExecuteNonQuery();
                            mainPgbar.Value = 150;
                            MessageBox.Show("Payment Entry " + voucherRef + ", Deleted Permenantly");
                            btnRemove8.Enabled = false;
                            // Resetting the Tag to "0" and disabling Remove stops the same voucher
                            // from being removed twice without a new lookup.
                            txtEntryNo8.Tag = "0";
                        }
                        catch (Exception ex)
                        {
                            // A database error is shown to the user, and the Tag keeps the srcId
                            // so the removal can be retried.
                            MessageBox.Show(ex.Message, "[DRC Payment & Settlement]",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// When the focus leaves the name box with a changed name, the name is looked up in
        /// acAcNoList2. The returned accId and customer number are copied into the current g0 row
        /// and the number box. If the key has no ';' part, the row is left as it was and the focus
        /// stays where it went.
        /// </summary>
        private void txtAcName0_Leave(object sender, EventArgs e)
        {
            // prevAcName holds the text from the previous leave, so the lookup runs only when the
            // name has actually changed.
            if (!prevAcName.Equals(txtAcName0.Text.Trim()))
            {
                try
                {
                    string key = acAcNoList2.getKeyat2(acAcNoList2, txtAcName0.Text.Trim());
                    string[] splits = key.Split(';');
                    if (splits.Length > 1)//splits[0]=accId & splits[1]=custNo
                    {
                        g0.CurrentRow.Cells[ach0].Value = splits[0];
                        txtAcNo0.Text = splits[1];
                        g0.CurrentRow.Cells[an0].Value = splits[1];
                        g0.CurrentRow.Cells[ac0].Value = txtAcName0.Text.Trim();
                        txtLatex0.Focus();
                    }
                }
                catch (Exception) { }
            }
            prevAcName = txtAcName0.Text;
        }
        /// <summary>
        /// Shared Enter-key handler. From the name box the focus moves to latex, and from the date
        /// picker it moves to the name box.
        /// </summary>
        private void txtAcName0_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (sender == txtAcName0)
                    {
                        txtLatex0.Focus();
                    }
                    else if (sender == dtpDate0)
                    {
                        txtAcName0.Focus();
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Prepares a fresh g0 row when the name box gains focus. A row whose am0 cell is empty
        /// gets a serial, zero latex, DRC, quantity and amount, and the current day rate. These
        /// values are written into both the boxes and the row cells. Rows that already have an
        /// amount keep their values.
        /// </summary>
        private void txtAcName0_Enter(object sender, EventArgs e)
        {
            try
            {
                if (g0.CurrentRow.Cells[am0].Value.ToString().Equals(""))
                {
                    // The serial comes from g0R, the index kept by g0_CellClick and the Enter-key
                    // navigation, not from the current row's own index.
                    g0.CurrentRow.Cells[sl0].Value = (g0R + 1).ToString();
                    txtLatex0.Text =
                        string.Format(fmtStr, 0);
                    txtDrcRate0.Text =
                        string.Format(fmtStr, 0);
                    txtQty0.Text =
                        string.Format(fmtStr, 0);
                    txtRate0.Text = txtDayRate0.Text;
                    txtAmount0.Text =
                        string.Format(fmtStr, 0);

                    g0.CurrentRow.Cells[lx0].Value = txtLatex0.Text;
                    g0.CurrentRow.Cells[dr0].Value = txtDrcRate0.Text;
                    g0.CurrentRow.Cells[qy0].Value = txtQty0.Text;
                    g0.CurrentRow.Cells[rt0].Value = txtRate0.Text;
                    g0.CurrentRow.Cells[am0].Value = txtAmount0.Text;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies the clicked row into the entry boxes and sets the buttons from the row's state.
        /// It reads g0.CurrentRow rather than the row at e.RowIndex, so code that calls it directly
        /// sets g0.CurrentCell to the same row first. Focus then moves to the box matching the
        /// clicked column.
        /// </summary>
        private void g0_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (formLoaded == true)
            {
                // The boxes are reset before the row is read, so a click on the last row, or a row
                // that fails to read, leaves blanks and zeros instead of the previous row's
                // values.
                txtSl0.Text = ""; txtAcNo0.Text = ""; txtAcName0.Text = ""; 
                txtLatex0.Text = "0.00";
                txtDrcRate0.Text = "0.00";
                txtQty0.Text = "0.00";
                txtRate0.Text = "0.00";
                txtAmount0.Text = "0.00";
                bool ok = false;
                try
                {
                    // The last row of g0 is never loaded, and g0R only changes for rows inside
                    // that range.
                    if (e.RowIndex >= 0 && e.RowIndex < g0.RowCount - 1)
                    {
                        g0R = e.RowIndex;
                        // The serial is rewritten from the row index, so the row's number is
                        // correct even after rows were removed.
                        g0.CurrentRow.Cells[sl0].Value = (e.RowIndex + 1).ToString();
                        if (g0.CurrentRow.Cells[sl0].Value.ToString() != "")
                        {
                            txtSl0.Text = g0.CurrentRow.Cells[sl0].Value.ToString();
                        }
                        if (g0.CurrentRow.Cells[an0].Value.ToString() != "")
                        {
                            txtAcNo0.Text = g0.CurrentRow.Cells[an0].Value.ToString();
                        }
                        if (g0.CurrentRow.Cells[ac0].Value.ToString() != "")
                        {
                            txtAcName0.Text = g0.CurrentRow.Cells[ac0].Value.ToString();
                        }
                        if (g0.CurrentRow.Cells[lx0].Value.ToString() != "")
                        {
                            txtLatex0.Text = g0.CurrentRow.Cells[lx0].Value.ToString();
                        }
                        if (g0.CurrentRow.Cells[dr0].Value.ToString() != "")
                        {
                            txtDrcRate0.Text = g0.CurrentRow.Cells[dr0].Value.ToString();
                        }
                        if (g0.CurrentRow.Cells[qy0].Value.ToString() != "")
                        {
                            txtQty0.Text = g0.CurrentRow.Cells[qy0].Value.ToString();
                        }
                        if (g0.CurrentRow.Cells[rt0].Value.ToString() != "")
                        {
                            txtRate0.Text = g0.CurrentRow.Cells[rt0].Value.ToString();
                        }
                        if (g0.CurrentRow.Cells[am0].Value.ToString() != "")
                        {
                            txtAmount0.Text = g0.CurrentRow.Cells[am0].Value.ToString();
                        }

                        // A non-empty srh0 means the row is saved. cl0 "N" allows Edit and Remove,
                        // while cl0 "Y" locks every button, matching the closed='N' check that
                        // btnRemove0_Click applies in SQL.
                        if ((!g0.CurrentRow.Cells[srh0].Value.ToString().Equals(""))
                            && g0.CurrentRow.Cells[cl0].Value.ToString().Equals("N"))
                        {
                            btnAdd0.Enabled = false; btnAddPlus0.Enabled = false;
                            btnEdit0.Enabled = true; btnRemove0.Enabled = true;
                        }
                        else if ((!g0.CurrentRow.Cells[srh0].Value.ToString().Equals(""))
                            && g0.CurrentRow.Cells[cl0].Value.ToString().Equals("Y"))
                        {
                            btnAdd0.Enabled = false; btnAddPlus0.Enabled = false;
                            btnEdit0.Enabled = false; btnRemove0.Enabled = false;
                        }
                        else if (btnSearch0.Tag.ToString().Equals("0"))
                        {
                            btnAdd0.Enabled = true; btnAddPlus0.Enabled = false;
                            btnEdit0.Enabled = false; btnRemove0.Enabled = false;
                        }
                        else if (btnSearch0.Tag.ToString().Equals("1"))
                        {
                            btnAdd0.Enabled = false; btnAddPlus0.Enabled = true;
                            btnEdit0.Enabled = false; btnRemove0.Enabled = false;
                        }

                        // btnX0 is enabled only for a row without a srcId whose cl0 is not "Y".
                        ok = (g0.CurrentRow.Cells[srh0].Value.ToString().Equals("")) ? true : false;
                        btnX0.Enabled = (g0.CurrentRow.Cells[cl0].Value.ToString().Equals("Y")) ? false : ok;
                    }
                }
                catch (Exception) { }
                try
                {
                    // Clicking the latex, DRC or quantity column focuses that box. Any other
                    // column focuses the name box.
                    if (e.ColumnIndex == lx0) 
                    {
                        txtLatex0.Focus();
                    }
                    else if (e.ColumnIndex == dr0) 
                    {
                        txtDrcRate0.Focus();
                    }
                    else if (e.ColumnIndex == qy0)
                    {
                        txtQty0.Focus();
                    }
                    else 
                    {
                        txtAcName0.Focus();
                    }
                }
                catch (Exception) { } 
            }
        }
        /// <summary>
        /// A box that shows zero is cleared when it gains focus, so typing replaces the zero. Text
        /// that is not a number throws in float.Parse, and the catch leaves it unchanged.
        /// </summary>
        private void txtReceipt0_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtLatex0)
                {
                    if (float.Parse(txtLatex0.Text) == 0)
                    {
                        txtLatex0.Text = "";
                    }
                }
                else if (sender == txtDrcRate0)
                {
                    if (float.Parse(txtDrcRate0.Text) == 0)
                    {
                        txtDrcRate0.Text = "";
                    }
                }
                else if (sender == txtRate0)
                {
                    if (float.Parse(txtRate0.Text) == 0)
                    {
                        txtRate0.Text = "";
                    }
                }
                else if (sender == txtDayRate0)
                {
                    if (float.Parse(txtDayRate0.Text) == 0)
                    {
                        txtDayRate0.Text = "";
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Handles Enter navigation and digit filtering for the numeric boxes. Enter walks latex,
        /// then DRC, then rate, and from rate it moves to the next g0 row's name. The other keys
        /// are limited to digits, backspace and at most one '.'.
        /// </summary>
        private void txtReceipt0_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (sender == txtDayRate0)
                    {

                        // After the day rate is entered, the focus returns to the row at g0R, so
                        // the rate is set before a row is filled. The row is reloaded only when
                        // g0R is above 0.
                        if (g0R > 0)
                        {
                            g0.CurrentCell = g0.Rows[g0R].Cells[ac0];
                            g0_CellClick(sender, new DataGridViewCellEventArgs(ac0, g0R));
                        }
                        if (dtpDate0.Enabled == true)
                        {
                            dtpDate0.Focus();
                        }
                        else
                        {
                            txtAcName0.Focus();
                        }
                    }
                    else if (sender == txtLatex0)
                    {
                        txtDrcRate0.Focus();
                    }
                    else if (sender == txtDrcRate0)
                    {
                        txtRate0.Focus();
                    }
                    else if (sender == txtRate0)
                    {
                        // g0R is advanced before the move. CurrentCell is set first because
                        // g0_CellClick reads g0.CurrentRow.
                        g0R = g0R + 1;
                        g0.CurrentCell = g0.Rows[g0R].Cells[ac0];
                        g0_CellClick(sender, new DataGridViewCellEventArgs(ac0, g0R));
                        txtAcName0.Focus();
                    }
                }
                else if (sender == txtLatex0)
                {
                    // Key 8 is backspace. Setting e.Handled drops the key, so "12.5" followed by
                    // '.' or 'a' stays "12.5". The same rule is repeated below for the DRC, day
                    // rate and rate boxes.
                    if ((!Char.IsDigit(e.KeyChar)) && e.KeyChar != 8
                        && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtLatex0.Text.Contains(".")
                        && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtDrcRate0)
                {
                    if ((!Char.IsDigit(e.KeyChar)) && e.KeyChar != 8
                        && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtDrcRate0.Text.Contains(".")
                        && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtDayRate0)
                {
                    if ((!Char.IsDigit(e.KeyChar)) && e.KeyChar != 8
                        && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtDayRate0.Text.Contains(".")
                        && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtRate0)
                {
                    if ((!Char.IsDigit(e.KeyChar)) && e.KeyChar != 8
                        && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtRate0.Text.Contains(".")
                        && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Normalises a numeric box when the focus leaves it. An empty box becomes zero and any
        /// other value is reformatted with fmtStr, then stored in its g0 cell. findTotals0 runs
        /// afterwards in every case, including after a parse failure, so totals follow the latest
        /// cell values.
        /// </summary>
        private void txtReceipt0_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtDrcRate0)
                {
                    if (txtDrcRate0.Text.Equals(""))
                    {
                        txtDrcRate0.Text = String.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtDrcRate0.Text = String.Format(fmtStr, float.Parse(txtDrcRate0.Text));
                    }
                    g0.CurrentRow.Cells[dr0].Value = txtDrcRate0.Text;
                }
                else if (sender == txtLatex0)
                {
                    if (txtLatex0.Text.Equals(""))
                    {
                        txtLatex0.Text = String.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtLatex0.Text = String.Format(fmtStr, float.Parse(txtLatex0.Text));
                    }
                    g0.CurrentRow.Cells[lx0].Value = txtLatex0.Text;
                }
                else if (sender == txtDayRate0)
                {
                    if (txtDayRate0.Text.Equals(""))
                    {
                        txtDayRate0.Text = String.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtDayRate0.Text = String.Format(fmtStr, float.Parse(txtDayRate0.Text));
                    }
                    // The day rate is not stored in any g0 cell. It is copied into the rate box,
                    // and txtAcName0_Enter later seeds new rows from it.
                    txtRate0.Text = txtDayRate0.Text;
                }
                else if (sender == txtRate0)
                {
                    if (txtRate0.Text.Equals(""))
                    {
                        txtRate0.Text = String.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtRate0.Text = String.Format(fmtStr, float.Parse(txtRate0.Text));
                    }
                    g0.CurrentRow.Cells[rt0].Value = txtRate0.Text;
                }
            }
            catch (Exception) { }
            findTotals0();
        }
        /// <summary>
        /// Copies each key release into the matching g0 cell, so findTotals0 and btnAdd0_Click see
        /// the current text before the box loses focus.
        /// </summary>
        private void txtAcName0_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtAcName0)
                {
                    g0.CurrentRow.Cells[ac0].Value = txtAcName0.Text;
                }
                else if (sender == txtLatex0)
                {
                    g0.CurrentRow.Cells[lx0].Value = txtLatex0.Text;
                }
                else if (sender == txtDrcRate0)
                {
                    g0.CurrentRow.Cells[dr0].Value = txtDrcRate0.Text;
                }
                else if (sender == txtQty0)
                {
                    g0.CurrentRow.Cells[qy0].Value = txtQty0.Text;
                }
                else if (sender == txtRate0)
                {
                    g0.CurrentRow.Cells[rt0].Value = txtRate0.Text;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// F1 saves through btnAdd0_Click with btnAdd0 as the sender. This takes the plain Add
        /// path, starting at row 0, even when a search has enabled AddPlus.
        /// </summary>
        private void ReceiptsPayments_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F1)
                {
                    btnAdd0_Click(btnAdd0, e);
                }
                else if (e.KeyCode == Keys.F11)
                {
                    btnHelp0_Click(sender, e);
                }
            }
            catch (Exception) { }
        }
        private void btnHelp0_Click(object sender, EventArgs e)
        { 
        }
        /// <summary>
        /// Recomputes every g0 row that has both a customer number and a name. The quantity is
        /// latex × drc / 100, and the amount is that quantity × rate. The column totals go into the
        /// g02 header texts, which btnAdd0_Click parses back.
        /// </summary>
        private void findTotals0()
        {
            float ttLx = 0, ttQty = 0, ttAmt = 0;
            int ri = 0;
            DataGridViewRow dgRow = null;
            try
            {
                for (ri = 0; ri < g0.Rows.Count - 1; ri++)
                {
                    dgRow = g0.Rows[ri];

                    if(!dgRow.Cells[an0].Value.ToString().Equals("") &&
                        !dgRow.Cells[ac0].Value.ToString().Equals(""))
                    {
                        if (!dgRow.Cells[lx0].Value.ToString().Equals("")
                        || !dgRow.Cells[dr0].Value.ToString().Equals(""))
                        {
                            // Example: latex 50.00 and drc 36.00 give a quantity of 50 × 36 / 100
                            // = 18.00. With a rate of 120, the amount below is 18 × 120 = 2160. If
                            // either cell is empty, the parse throws and the catch ends the whole
                            // method before the headers are written, so the totals keep their
                            // previous values.
                            dgRow.Cells[qy0].Value =
                                    string.Format("{0:0.00}",
                                        (float.Parse(dgRow.Cells[lx0].Value.ToString())
                                        * float.Parse(dgRow.Cells[dr0].Value.ToString()) / 100));
                        }

                        if (!dgRow.Cells[qy0].Value.ToString().Equals("")
                            || !dgRow.Cells[rt0].Value.ToString().Equals(""))
                        {
                            dgRow.Cells[am0].Value =
                                    string.Format(fmtStr,
                                        (float.Parse(dgRow.Cells[qy0].Value.ToString())
                                        * float.Parse(dgRow.Cells[rt0].Value.ToString())));
                        }

                        if (!dgRow.Cells[lx0].Value.ToString().Equals(""))
                        {
                            ttLx = ttLx + float.Parse(dgRow.Cells[lx0].Value.ToString());
                        }
                        if (!dgRow.Cells[qy0].Value.ToString().Equals(""))
                        {
                            ttQty = ttQty + float.Parse(dgRow.Cells[qy0].Value.ToString());
                        }
                        if (!dgRow.Cells[am0].Value.ToString().Equals(""))
                        {
                            ttAmt = ttAmt + float.Parse(dgRow.Cells[am0].Value.ToString());
                        }
                    }
                }
                // The "#,##0.00" pattern adds group separators such as "2,160.00". float.Parse
                // accepts thousands separators by default, which lets btnAdd0_Click read these
                // headers back.
                g02.Columns[lx0].HeaderText = ttLx.ToString("#,##0.00");
                g02.Columns[qy0].HeaderText = ttQty.ToString("#,##0.00");
                g02.Columns[am0].HeaderText = ttAmt.ToString("#,##0.00");
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Saves purchase rows for the chosen date. It checks the header totals, finds the block of
        /// rows to save, confirms amounts, and then runs one batch in a transaction. The batch
        /// updates the day rate and either inserts the block's rows or, for btnEdit0, updates the
        /// current row by its srcId.
        /// </summary>
        private void btnAdd0_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // fDate is the picker date as yyyymmdd text for the SQL. srcId comes from
            // CModule.dateTimeId, and here it is only checked against "0", which the message
            // treats as a wrong system clock.
            string fDate = CModule.yyyymmdd(dtpDate0.Text),
                srcId = CModule.dateTimeId(), queryStr3 = "", 
                errorMsg = "";
            DataGridViewRow dgRow = null;
            int ri = 0, rc = 0, slNo2 = 0;

            if (srcId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect",
                    "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                // Zero total latex or zero total amount in the g02 headers stops the save before
                // any row is checked.
                if (float.Parse(g02.Columns[lx0].HeaderText) == 0
                    || float.Parse(g02.Columns[am0].HeaderText) == 0)
                {
                    errorMsg = "Latex/Valid DRC Rate Missing [Atleast 1Kg must have Received as DRC]..";
                    MessageBox.Show(errorMsg, "[Invalid Data Entry]",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else
                {
                    // For AddPlus, slNo2 becomes the first row that has no srcId but has positive
                    // latex or drc, so saved rows loaded by a search are skipped. If no such row
                    // exists, slNo2 stays 0.
                    if (sender == btnAddPlus0)
                    {
                        for (ri = 0; ri < g0.Rows.Count-1; ri++)
                        {
                            dgRow = g0.Rows[ri];

                            if (!dgRow.Cells[an0].Value.ToString().Equals("")
                                && !dgRow.Cells[ac0].Value.ToString().Equals("")
                                && !dgRow.Cells[lx0].Value.ToString().Equals("")
                                && !dgRow.Cells[dr0].Value.ToString().Equals("")
                                && dgRow.Cells[srh0].Value.ToString().Equals(""))
                            {
                                if (float.Parse(dgRow.Cells[lx0].Value.ToString()) > 0
                                    || float.Parse(dgRow.Cells[dr0].Value.ToString()) > 0)
                                {
                                    slNo2 = ri;
                                    break;
                                }
                            }
                        }                        
                    }
                    ri = slNo2;
                    // rc counts the run of rows from slNo2 up to the first row missing a customer
                    // number or name. Example: with slNo2 = 3 and rows 3–5 filled but row 6 blank,
                    // rc ends as 3.
                    for(;ri<g0.Rows.Count - 1;ri++)
                    {
                        dgRow = g0.Rows[ri];
                        rc++;

                        if (dgRow.Cells[an0].Value.ToString().Equals("")
                        || dgRow.Cells[ac0].Value.ToString().Equals(""))
                        {
                            rc--;
                            break;
                        }
                    }
                    ri = slNo2;
                    // Within the block, a row that has latex and drc but a zero amount stops the
                    // save. The row is reported by its 1-based serial (ri + 1).
                    for (; ri < slNo2+rc; ri++)
                    {                        
                        dgRow = g0.Rows[ri];
                        
                        if (!dgRow.Cells[an0].Value.ToString().Equals("")
                            && !dgRow.Cells[ac0].Value.ToString().Equals("")
                            && !dgRow.Cells[lx0].Value.ToString().Equals("")
                            && !dgRow.Cells[dr0].Value.ToString().Equals("")
                            && float.Parse(dgRow.Cells[am0].Value.ToString()) == 0)
                        {
                            errorMsg = "Latex/DRC Rate/Qty/Rate missing at S#" + (ri + 1);
                            MessageBox.Show(errorMsg,
                                "Compulsory * Entries Missing!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            { }
            // askB4SavingIm turns on a final confirmation. Answering No leaves everything unsaved.
            if (askB4SavingIm == true && MessageBox.Show("Continue with Saving?",
                "[DRC Purchases]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            try
            {
                cmdT.Parameters.Clear();
                // Every save batch starts by storing txtDayRate0 as the registry's drcRateToday
                // value.
                queryStr3="update registrytable set entryvalue=@dayRate where fentry='drcRateToday';" ;
                cmdT.Parameters.AddWithValue("@dayRate", txtDayRate0.Text);

                if (sender == btnAdd0 || sender==btnAddPlus0)
                {
                    for (ri = slNo2; ri < slNo2 + rc; ri++)
                    {
                        dgRow = g0.Rows[ri];

                        if (!dgRow.Cells[an0].Value.ToString().Equals("")
                            && !dgRow.Cells[ac0].Value.ToString().Equals("")                            
                            && !dgRow.Cells[am0].Value.ToString().Equals("")
                            && float.Parse(dgRow.Cells[am0].Value.ToString()) > 0)
                        {
                            #region INSERT COMMANDS

                            // Parameter names carry the row index, for example @acc4, @lx4, @dr4
                            // and @rt4 for row 4, so all inserts can share one command. The date
                            // and slNo (ri + 1) are written as literals. Rows with no positive
                            // amount are left out.
                            queryStr3 = queryStr3 + "insert into drcPurchaseMaster(accId,fdate,latex,drc,rate,slNo)" +
                                " values(@acc" + ri + ",'" + fDate + "'," +
                                "@lx" + ri + ",@dr" + ri + "," +
                                "@rt" + ri + "," + (ri + 1) + ");";
                            cmdT.Parameters.AddWithValue("@acc" + ri, dgRow.Cells[ach0].Value.ToString());
                            cmdT.Parameters.AddWithValue("@lx" + ri, dgRow.Cells[lx0].Value.ToString());
                            cmdT.Parameters.AddWithValue("@dr" + ri, dgRow.Cells[dr0].Value.ToString());
                            cmdT.Parameters.AddWithValue("@rt" + ri, dgRow.Cells[rt0].Value.ToString());
                            #endregion
                        }
                    }
                }
                else if (sender == btnEdit0)
                {
                    #region UPDATE
                    // Edit changes only accId, latex, drc and rate of the current row, found by
                    // the srcId in its srh0 cell. The date and slNo stay as they are.
                    dgRow = g0.CurrentRow;
                    queryStr3 = queryStr3 + "update drcPurchaseMaster set accId=@acc" +
                                        ",latex=@lx" +
                                        ",drc=@dr" +
                                        ",rate=@rt" +
                                        " where srcId=@srcId"; 
                    cmdT.Parameters.AddWithValue("@acc", dgRow.Cells[ach0].Value.ToString());
                    cmdT.Parameters.AddWithValue("@lx", dgRow.Cells[lx0].Value.ToString());
                    cmdT.Parameters.AddWithValue("@dr", dgRow.Cells[dr0].Value.ToString());
                    cmdT.Parameters.AddWithValue("@rt", dgRow.Cells[rt0].Value.ToString());
                    cmdT.Parameters.AddWithValue("@srcId", dgRow.Cells[srh0].Value.ToString());
                    #endregion
                }
            }
            catch (Exception) 
            {
            }
            // The registry update and every insert or update run in one transaction on
            // DbModule.con, so they all commit together or none do.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {
                cmdT.CommandText = queryStr3; 
                cmdT.ExecuteNonQuery();
                mainPgbar.Value = 195;

                trans.Commit();

                MessageBox.Show((sender == btnEdit0) ? "OK, Edited" :
                    "OK.."+"["+rc.ToString()+" Entries]");
                btnAdd0.Enabled = false; btnAddPlus0.Enabled = false;
                btnEdit0.Enabled = false; btnRemove0.Enabled = false;
                // btnSearch0.Tag goes back to "0", so the next unsaved row clicked is offered
                // plain Add.
                btnSearch0.Tag = "0";
                btnPrintPymtVoucher8.Enabled = true;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                errorMsg = "One/More Duplicate Purchase Entry [Latex is Received only once in a Day]";
                // An error whose message contains "PK" is reported as a duplicate entry for the
                // day. Any other error shows the first 25 characters of the exception text, with
                // its message as the title.
                if (ex.Message.Contains("PK"))
                {
                    MessageBox.Show(errorMsg, "[Duplicate Entry!]",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex.ToString().Substring(0, 25),
                        ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            // Parameters are cleared on both success and failure, so the next command on cmdT
            // starts with none.
            cmdT.Parameters.Clear();
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Loads all purchases for the picked date into g0, in slNo order, starting at row 0. It
        /// then positions on the first free row, switches saving to AddPlus through btnSearch0.Tag
        /// = "1", and locks the date and Search until the grid is cleared.
        /// </summary>
        private void btnSearch0_Click(object sender, EventArgs e)
        {
            SqlDataAdapter cmdS = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int j=0;
            DataGridViewRow dgRow = null;
            DataRow dr = null;
            string fromDt = CModule.yyyymmdd(dtpDate0.Text), queryStr="";

            if (formLoaded == true)
            {
                try
                {
                    // fromDt is yyyymmdd text from the picker, compared with pm.fdate as a
                    // literal.
                    queryStr =
                        "select srcId,pm.accId,c.custNo,c.customer,latex,drc,rate,slNo,closed from drcPurchaseMaster pm join customers c on pm.accId=c.accId " +
                        "where pm.fdate='" + fromDt + "' " +
                        "order by pm.slNo";

                    cmdT.CommandText = queryStr;
                    cmdS.SelectCommand = cmdT;
                    cmdS.Fill(ds);
                    cmdS.Dispose();

                    for (j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        dr = ds.Tables[0].Rows[j];
                        // Results go into existing g0 rows by index. If there are more results
                        // than rows, the indexer throws, and the catch keeps the rows already
                        // filled.
                        dgRow = g0.Rows[j];
                        dgRow.Cells[sl0].Value = (j + 1).ToString();
                        dgRow.Cells[ach0].Value = dr["accId"].ToString();
                        dgRow.Cells[an0].Value = dr["custno"].ToString();
                        dgRow.Cells[ac0].Value = dr["customer"].ToString();
                        dgRow.Cells[srh0].Value = dr["srcId"].ToString();
                        dgRow.Cells[lx0].Value =
                            String.Format("{0:0.00}",float.Parse(dr["latex"].ToString()));
                        dgRow.Cells[dr0].Value =
                            String.Format("{0:0.00}",float.Parse(dr["drc"].ToString()));
                        dgRow.Cells[rt0].Value =
                            string.Format(fmtStr, float.Parse(dr["rate"].ToString()));
                        // The closed flag goes into cl0, where g0_CellClick uses it to lock
                        // settled rows.
                        dgRow.Cells[cl0].Value = dr["closed"].ToString();
                    }
                }
                catch (Exception) { }
                try
                {
                    if (j > 0)
                    {
                        // g0R is set to j, the row just after the loaded ones, so the next entry
                        // goes there. CurrentCell is set before calling g0_CellClick, which reads
                        // g0.CurrentRow.
                        g0R = j;
                        g0.CurrentCell = g0.Rows[g0R].Cells[ac0];
                        g0_CellClick(sender, new DataGridViewCellEventArgs(ac0, g0R));
                        txtAcName0.Focus();
                        btnAdd0.Enabled = false; btnAddPlus0.Enabled = true;
                        btnEdit0.Enabled = false; btnRemove0.Enabled = false;
                        btnSearch0.Tag = "1";
                        findTotals0();

                        btnSearch0.Enabled = false; dtpDate0.Enabled = false;
                    }
                    else
                    {
                        // The "no entries" message appears only for the Search button itself. When
                        // btnRemove0_Click reloads an emptied day, nothing is shown.
                        if (sender == btnSearch0)
                        {
                            MessageBox.Show("No Purchase Entrie[s] found on this Date..",
                                "[DRC Purchases!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
                catch (Exception) { } 
            }
        }
        /// <summary>
        /// Empties every cell of every g0 row except the last, re-enables Search and the date
        /// picker, and moves to row 0 with the name box focused.
        /// </summary>
        private void btnClear0_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgRow = null;
            try
            {
                for (int i = 0; i < g0.RowCount-1; i++)
                {
                    dgRow = g0.Rows[i];
                    for (int j = 0; j < g0.ColumnCount; j++)
                    {
                        dgRow.Cells[j].Value = "";
                    }
                }
                g02.Columns[lx3].HeaderText = "0.00";
                g02.Columns[qy3].HeaderText = "0.00";
                g02.Columns[am3].HeaderText = "0.00";

                btnSearch0.Enabled = true;
                dtpDate0.Enabled = true;

                // Row 0 is selected through CurrentCell before g0_CellClick so that the entry
                // boxes and buttons reflect the emptied row.
                g0R = 0;
                g0.CurrentCell = g0.Rows[g0R].Cells[ac0];
                g0_CellClick(sender, new DataGridViewCellEventArgs(ac0, g0R));
                txtAcName0.Focus();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Removes the saved, unsettled row that g0_CellClick offers Remove for (its drcPurchaseMaster
        /// row, by the srcId in srh0), then clears the grid and loads the day again.
        /// </summary>
        private void btnRemove0_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dgRow = g0.CurrentRow;
                // Only a saved line has a srcId; the layout leaves Remove enabled before a line is clicked.
                if (dgRow.Cells[srh0].Value.ToString().Equals("") || MessageBox.Show("Remove Purchase Entry of " + dgRow.Cells[ac0].Value.ToString() + ", Latex: " + dgRow.Cells[lx0].Value.ToString() + "?",
                    "[DRC Purchases]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The closed='N' condition means a settled purchase is never deleted, even if this
                // runs for one. In that case the command removes nothing and the same message
                // still appears.
                cmdT.CommandText = "delete from drcPurchaseMaster where srcId=@srcId and closed='N'";
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@srcId", dgRow.Cells[srh0].Value.ToString());
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                MessageBox.Show("OK, Removed");
                // Clearing before the search matters because btnSearch0_Click writes only as many
                // rows as the day has left. Without it, the removed line would stay visible at the
                // end.
                btnClear0_Click(sender, e);
                btnSearch0_Click(sender, e);
                findTotals0();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Drops the current unsaved row (btnX0 is offered only for it), clears the entry boxes and
        /// numbers the rows again, as the sub work screen's X does.
        /// </summary>
        private void btnX0_Click(object sender, EventArgs e)
        {
            // g0_CellClick and btnSearch0_Click do nothing while formLoaded is false, so the
            // removal runs without them. Because the catch below is empty, the flag is restored at
            // the end even if removal fails.
            formLoaded = false;
            DataGridViewRow dgr = null;
            try
            {
                g0.Rows.Remove(g0.CurrentRow);
                int k = 0;
                txtAcNo0.Text = "";
                txtAcName0.Text = "";
                txtLatex0.Text = "0.00"; txtDrcRate0.Text = "0.00"; txtQty0.Text = "0.00"; txtRate0.Text = "0.00";
                txtAmount0.Text = "0.00";
                // Every row except the last is renumbered in order. The next loop then blanks the
                // serial of any row missing a customer number or name, so only filled rows keep a
                // number.
                for (k = 0; k < g0.RowCount - 1; k++)
                {
                    g0.Rows[k].Cells[sl0].Value = (k + 1).ToString();
                }
                for (k = 0; k < g0.RowCount - 1; k++)
                {
                    dgr = g0.Rows[k];
                    if (dgr.Cells[an0].Value.ToString().Equals("") || dgr.Cells[ac0].Value.ToString().Equals(""))
                    {
                        g0.Rows[k].Cells[sl0].Value = "";
                    }
                }
                // Totals are recomputed so the g02 headers no longer include the removed row.
                findTotals0();
            }
            catch (Exception) { }
            formLoaded = true;
        }
    }
}
