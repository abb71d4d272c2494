/*
 * Saves, deletes, loads and closes stock transfer entries on this form, all through stored
 * procedures and queries on the shared DbModule connection. Saving validates the grid rows up to
 * the first blank row, fills in missing batch ids, then writes the master row and item lines in
 * one SqlTransaction, retrying up to three times. In repack mode it also writes a receipt master
 * and one receipt line for the newly packed product in the same transaction. Searching loads a
 * master row and its items and stores the transfer srcId in btnSearchTransfer.Tag and the receipt
 * srcId in lblNewQty.Tag. Save and delete read both tags, so they act on whatever the last search
 * loaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace Welsaren
{
    public partial class StockTransfer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serves both new and edited entries: the code compares sender with btnAddTransfer and
        /// btnEditTransfer to pick the path. All checks and the batch-id lookup run before any
        /// write, and the writes share one transaction per attempt.
        /// </summary>
        private void btnAddTransfer_Click(object sender, System.EventArgs e)
        {
            // The progress bar uses a 0–200 scale, and the steps below move it to fixed points on
            // that scale.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            int i = 0, noOfItems = 0;
            int prodId = 0, c = 0;
            String qty = "0", batchNo = "";
            SqlDataReader dr = null;
            DataGridViewRow r;
            // A value of "0" means the date id could not be built, and the check below stops the
            // save on it. Otherwise it is stored as @pLmyDateId on both master rows.
            String dt = CModule.dateTimeId();
            // Holds the srcId of the entry the last search loaded. It is replaced by the id the
            // master procedure returns, and reset from the tag after each failed attempt.
            String srcId = btnSearchTransfer.Tag.ToString();
            float stock = 0;
            String ru = "0";
            // getPageType returns a ';'-separated string whose second part is the two-character
            // transaction type sent as @pTt. That string must therefore have at least two parts.
            String ti = getPageType();
            String[] tis = ti.Split(';');
            String tt = tis[1];
            String tiName = "";
            // Holds the receipt srcId that the search stored for repack entries. Like srcId, it is
            // overwritten by a returned id and restored after a failed attempt.
            String receiptSrcId = lblNewQty.Tag.ToString();

            if (dt.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            //Repacking Start
            try
            {
                // Repack mode also needs a packed product name and a packet count other than "0"
                // or empty.
                if (Tag.ToString().Contains("repack"))
                {
                    if (cmbParty.Text.Trim().Length < 2
                      || txtNewQty.Text.Equals("0") || txtNewQty.Text.Equals(""))
                    {
                        MessageBox.Show("Packet Details/No of Packets Missing..]", "Invalid Data Entry!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                //Transfer Master
                if (cmbParty.Text.Trim().Length < 2
                || cmbParty.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Details of Recipient not Given... [Min Length 2 Chars]", lblParty.Text.Replace("*", "") + " Missing!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Accept only upto blank row item
                for (i = 0; i < g1.Rows.Count - 1; i++)
                {
                    r = g1.Rows[i];
                    if (r.Cells[ic].Value.ToString().Equals("")
                        || r.Cells[it].Value.ToString().Length <= 2
                        )
                        break;
                    else
                        noOfItems++;
                }
                for (i = 0; i < noOfItems; i++)
                {
                    r = g1.Rows[i];

                    if (!r.Cells[ic].Value.ToString().Equals(""))
                    {
                        // Quantity is turned into base units by multiplying by the ruh ratio,
                        // which defaults to 1. Example: 3 entered with ratio 12 gives 36.
                        qty = r.Cells[qy].Value.ToString().Equals("") ? "0" : r.Cells[qy].Value.ToString();
                        ru = r.Cells[ruh].Value.ToString().Equals("") ? "1" : r.Cells[ruh].Value.ToString();
                        qty = (float.Parse(qty) * float.Parse(ru)).ToString();

                        // The stock cell reads "packs/loose", so stock in base units is packs ×
                        // ratio + loose. Example: "2/5" with ratio 12 gives 29. Checked against a
                        // quantity of 36, that fails unless saleOnNoStock is set.
                        ti = r.Cells[skh].Value.ToString();
                        tis = ti.Split('/');
                        tis[0] = tis[0].Equals("") ? "0" : tis[0];
                        stock = float.Parse(tis[0]) * float.Parse(ru);
                        if (tis.Length > 1)
                        {
                            tis[1] = tis[1].Equals("") ? "0" : tis[1];
                            stock = stock + float.Parse(tis[1]);
                        }

                        // A zero quantity is always rejected. Stock shortage is rejected only when
                        // saleOnNoStock is false.
                        if (float.Parse(qty) == 0 ||
                            (stock < float.Parse(qty) && !(saleOnNoStock)))
                        {
                            tis[0] = " [Stock:" + r.Cells[skh].Value.ToString() + " " + r.Cells[ut].Value.ToString() + "]";

                            MessageBox.Show("Invalid Quantity/Stock at S#:" + (i + 1).ToString() + tis[0], "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // For rows whose ratio cell is not "1", the already-scaled quantity is
                        // multiplied by the ratio again. The row is rejected if the string of that
                        // product contains a ".". Example: ratio 12 and 0.05 entered give 0.6,
                        // then 7.2, so the row is refused.
                        if (!r.Cells[ruh].Value.ToString().Equals("1"))
                        {
                            ti = (float.Parse(qty) * float.Parse(ru)).ToString();
                            if (ti.Contains("."))
                            {
                                ti = "For Pack " + r.Cells[ruh].Value.ToString() + ", Qty " + qty + " is incorrect.. [ See Help in Purchases for Valid Qty entry]";
                                MessageBox.Show(ti, "Invalid Quantity at S#" + (i + 1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // An empty batch becomes "NA", and "NA" counts as missing when the item's
                        // bhm flag is "Y".
                        batchNo = r.Cells[bh].Value.ToString().Equals("") ? "NA" : r.Cells[bh].Value.ToString().Trim();
                        if (r.Cells[bhm].Value.ToString().Equals("Y") && batchNo.Equals("NA"))
                        {
                            MessageBox.Show("Batch# Compulsory for the Item at S#:" + (i + 1).ToString());
                            return;
                        }
                    }
                }
                // Also reached when the first row is blank, because counting stops there. The main
                // form's status strip item 4 is set to show the empty cart.
                if (noOfItems == 0)
                {
                    tis[0] = "Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows";
                    MessageBox.Show(tis[0], "[No Item in the Cart!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((MainForm)ParentForm).statusStrip.Items[4].Text = "[EMPTY Cart]";
                    return;
                }

                if (askB4SavingIm
              && (MessageBox.Show("Continue with Saving?", "[" + txtHeading.Text + "]",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
                {
                    return;
                }

                //Check whether the Invoice is already Consumed
                if (sender.Equals(btnAddTransfer)
                  && !btnInvNo.Tag.ToString().Equals("0") && purInvSingleOut)//Fresh Entry
                {
                    try
                    {
                        tiName = @"select entryNo,convert(varchar,fdate,103) 'dtd',case when tt='MI' then 'Material Issue' when tt='ST' then 'Stock Transfer' end 'tt' 
                                from transfermaster where viaSrcId=@pViaSrcId and (tt='ST' or tt='MI')";
                        cmdT.CommandText = tiName;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = btnInvNo.Tag.ToString();
                        dr = cmdT.ExecuteReader();
                        if (dr.Read())
                        {
                            tis[0] = "Inv# " + txtInvNo.Text + " already Consumed as per " + dr["tt"].ToString() + " No " + dr["entryNo"].ToString()
                                                + " dtd " + dr["dtd"].ToString();
                            MessageBox.Show(tis[0], "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            dr.Close();
                            return;
                        }
                        else
                            dr.Close();
                    }
                    catch (Exception) { }

                }

                //Update Missing batchIds..
                cmdR.CommandText = "get_batchId_on_batchNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;//param:2
                cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20);
                for (i = 0; i < noOfItems; i++)
                {
                    r = g1.Rows[i];
                    // With noOfItems of 5, this moves the bar through 2, 4 … 10 on its 200 scale.
                    mainPgbar.Value = i * 2 + 2;
                    if (r.Cells[bih].Value.ToString().Equals("") || r.Cells[bih].Value.ToString().Equals("0"))
                    {
                        cmdR.Parameters[0].Value = (r.Cells[pih].Value.ToString().Equals("") ? "0" : r.Cells[pih].Value.ToString());
                        cmdR.Parameters[2].Value = (r.Cells[bh].Value.ToString().Equals("") ? "NA" : r.Cells[bh].Value.ToString().Trim());
                        r.Cells[bih].Value = cmdR.ExecuteScalar().ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks or the batch lookup ends the handler here, before
                // a transaction is opened.
                MessageBox.Show(ex.Message, "Error Occured!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Attempt tracing: the first failure moves attempt to 2 and retries with no message.
            // The second failure moves it to 3 and shows the error. On a duplicate ref, answering
            // No sets attempt to 4 to stop. Yes allows a third try, whose failure ends the loop
            // without a message.
            int attempt = 1;
            bool bsaved = false;

            // Totals are refreshed once before any attempt, and lblTotal is read below as the
            // amount on both masters.
            findTotals();

            try
            {
                while (attempt <= 3 && bsaved == false)
                {
                    //Auto Entry No
                    if (sender == btnAddTransfer && chkAuto.Checked)
                    {
                        // With Auto ticked on a new entry, every attempt asks for a new entry
                        // number from the name in txtEntryNo.Tag and the login location. A retry
                        // therefore does not reuse a number that clashed. An empty result aborts
                        // with no retry.
                        txtEntryNo.Text = DbModule.getEntryNoWithYear(txtEntryNo.Tag.ToString(), DbModule.loginLocationId);

                        if (txtEntryNo.Text.Trim().Equals(""))
                        {
                            tis[0] = "Reference No not Correctly generated.. [Solution: Type a Ref No, then Remove Tick against Auto]";
                            MessageBox.Show(tis[0], "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    //Save Here for Edit/New

                    SqlTransaction st = DbModule.con.BeginTransaction();
                    cmdW.Transaction = st;

                    //Remove old data..
                    try
                    {

                        // On edit, the stock effect of the stored transfer is reversed first.
                        // Re-saving its lines would otherwise count them twice.
                        if (sender == btnEditTransfer)//remove Old Stock
                        {
                            cmdW.CommandText = "update_stock_on_transfer_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }

                        //Save Transfer Master
                        cmdW.CommandText = "add_edit_transferMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = lblTotal.Text.Equals("") ? "0" : lblTotal.Text;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dt;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.NVarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;//8
                        cmdW.Parameters.Add("@pToName", SqlDbType.VarChar).Value = cmbParty.Text;
                        cmdW.Parameters.Add("@pRateType", SqlDbType.Char).Value = cmbRateType.Text;
                        cmdW.Parameters.Add("@pTt", SqlDbType.Char, 2).Value = tt;
                        cmdW.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = btnInvNo.Tag.ToString();
                        cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = sender == btnAddTransfer && chkAuto.Checked ? txtEntryNo.Tag.ToString() : "NA";
                        cmdW.Parameters.Add("@pAddRs", SqlDbType.Float).Value = txtAddRs.Text.Equals("") ? "0" : txtAddRs.Text;//14
                        cmdW.Parameters.Add("@pLessRs", SqlDbType.Float).Value = txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text;//15
                        // From here srcId is the id returned by the procedure, and all item lines
                        // and the repack receipt link to it.
                        srcId = cmdW.ExecuteScalar().ToString();

                        mainPgbar.Value = 100;

                        c = 0;

                        //SaveDetails
                        cmdW.CommandText = "add_transferSub_edit_itemsBatchStock_edit_itemstock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pProdId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                        cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);
                        cmdW.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = !(purInvSingleOut) ? btnInvNo.Tag.ToString() : "0";

                        for (i = 0; i < noOfItems; i++)
                        {
                            r = g1.Rows[i];
                            // Serial numbers start at 1 and follow grid order.
                            c++;
                            prodId = int.Parse(r.Cells[pih].Value.ToString());
                            ru = r.Cells[ruh].Value.ToString().Equals("") ? "1" : r.Cells[ruh].Value.ToString();
                            // The grid quantity is scaled by the ratio again, because the
                            // validation loop did not write its scaled value back to the grid.
                            qty = (float.Parse(r.Cells[qy].Value.ToString()) * float.Parse(ru)).ToString();

                            cmdW.Parameters[1].Value = prodId;
                            cmdW.Parameters[2].Value = qty;
                            cmdW.Parameters[4].Value = c;
                            cmdW.Parameters[3].Value = r.Cells[rt].Value.ToString().Equals("") ? "0" : r.Cells[rt].Value.ToString();
                            cmdW.Parameters[6].Value = r.Cells[bih].Value.ToString().Equals("") ? "0" : r.Cells[bih].Value.ToString();
                            cmdW.Parameters[7].Value = r.Cells[txh].Value.ToString().Equals("") ? "0" : r.Cells[txh].Value.ToString();
                            cmdW.Parameters[8].Value = r.Cells[tx].Value.ToString().Equals("") ? "0" : r.Cells[tx].Value.ToString();
                            // The procedure returns a string, and "N" means the linked invoice is
                            // used up or the quantity exceeds what was bought. That case rolls
                            // back and leaves the handler at once, without another attempt.
                            batchNo = cmdW.ExecuteScalar().ToString();
                            if (batchNo.Equals("N"))
                            {
                                tis[0] = "Inv# " + txtInvNo.Text + " already Consumed, OR the Qty Consumed exceeds the Qty Purchased... at S#:" + c.ToString();
                                MessageBox.Show(tis[0], "[Invalid Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                st.Rollback();
                                return;
                            }
                        }

                        // In repack mode the packed product is booked as a receipt inside the same
                        // transaction, so the transfer out and the receipt in commit or roll back
                        // together.
                        if (Tag.ToString().Contains("repack"))
                        {
                            if (sender == btnEditTransfer)//remove Old Stock
                            {
                                cmdW.CommandText = "update_stock_on_receipt_remove";
                                cmdW.Parameters.Clear();
                                // receiptSrcId holds the receipt srcId loaded by the search. It is the
                                // receipt created by the earlier save of this transfer.
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = receiptSrcId;
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 50;
                            }
                            //Save Receipt Master
                            cmdW.CommandText = "add_edit_receiptMaster";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = receiptSrcId;
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = lblTotal.Text.Equals("") ? "0" : lblTotal.Text;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dt;
                            cmdW.Parameters.Add("@pRemarks", SqlDbType.NVarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;//8
                            cmdW.Parameters.Add("@pFromName", SqlDbType.VarChar).Value = cmbParty.Text;
                            cmdW.Parameters.Add("@pRateType", SqlDbType.Char).Value = cmbRateType.Text;
                            cmdW.Parameters.Add("@pTt", SqlDbType.Char, 2).Value = tt;
                            // The receipt is linked to the new transfer srcId, and the search
                            // handler finds it again through rm.viaSrcId.
                            cmdW.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = "NA";
                            // @pSa is 0 for transaction type "RQ" and 1 for any other type.
                            cmdW.Parameters.Add("@pSa", SqlDbType.TinyInt).Value = tt.Equals("RQ") ? 0 : 1;
                            // From here receiptSrcId is the receipt srcId returned by the procedure, which
                            // the item line needs.
                            receiptSrcId = cmdW.ExecuteScalar().ToString();

                            mainPgbar.Value = 100;

                            c = 0;

                            //SaveDetails
                            cmdW.CommandText = "add_receiptSub_add_edit_itemsBatchStock_add_edit_itemstock";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = receiptSrcId;
                            cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = txtNewQty.Tag.ToString();
                            cmdW.Parameters.Add("@pQuantity", SqlDbType.Float).Value = txtNewQty.Text.Equals("") ? "0" : txtNewQty.Text;
                            cmdW.Parameters.Add("@pRate", SqlDbType.Float).Value = 0;
                            cmdW.Parameters.Add("@pSlNo", SqlDbType.Int).Value = 1;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = 1;
                            cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar).Value = "NA";
                            cmdW.Parameters.Add("@pExpiryDate", SqlDbType.SmallDateTime).Value = "2031-12-31";
                            cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float).Value = 0;
                            cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float).Value = 0;//11

                            cmdW.Parameters.Add("@pOrigin", SqlDbType.Char).Value = "P";
                            cmdW.Parameters.Add("@pTt", SqlDbType.Char, 2).Value = tt;
                            cmdW.ExecuteNonQuery();

                            mainPgbar.Value = 175;
                        }

                        // The flag is set before Commit. If Commit throws, the catch sets it back
                        // to false and the loop tries again.
                        bsaved = true;

                        st.Commit();
                        mainPgbar.Visible = false;
                        MessageBox.Show("OK..");
                        // Clearing the form after a successful commit keeps a second click from
                        // saving the same grid again.
                        btnClear_Click(sender, e);
                    }
                    catch (System.Exception ex)
                    {
                        // Both ids are reset from the tags so the next attempt targets the same
                        // records as the first one, not ids returned by the rolled-back attempt.
                        bsaved = false;

                        st.Rollback();
                        srcId = btnSearchTransfer.Tag.ToString();
                        receiptSrcId = lblNewQty.Tag.ToString();
                        attempt = attempt + 1;
                        if (attempt == 3)
                        {
                            // An exception whose text contains "UQ" is reported as a duplicate
                            // reference number, and the user chooses whether to try once more.
                            if (ex.ToString().Contains("UQ"))
                            {
                                tis[0] = "Duplicate Ref#:" + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                                if (MessageBox.Show(tis[0] + "\nContinue to Save?", "[Duplicate Reference No!]",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    attempt = 4;
                            }
                            else
                                MessageBox.Show(ex.Message, "Error Occured!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }//while loop
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the entry loaded by the last search, after two confirmations. Reversing its
        /// stock and removing its rows happen in one transaction, so a failure undoes both.
        /// </summary>
        private void btnRemoveTransfer_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            if (MessageBox.Show("Delete Stock [out] Details under Ref No: " + txtEntryNo.Text, "[" + btnExcel.Tag.ToString() + "]", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if ((MessageBox.Show("Are you Absolutely Sure?", "Delete Ref No: " + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    SqlTransaction st = DbModule.con.BeginTransaction();
                    cmdW.Transaction = st;
                    try
                    {
                        cmdW.CommandText = "update_stock_on_transfer_remove";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = btnSearchTransfer.Tag.ToString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.ExecuteNonQuery();

                        mainPgbar.Value = 125;

                        //Remove Transfer Details
                        cmdW.CommandText = "delete_TransferDetails";
                        // Parameters are not cleared before these are added.
                        // delete_TransferDetails therefore also receives the @pSrcId and
                        // @pLocationId added for the stock reversal above.
                        cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = txtEntryNo.Tag.ToString();
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pDownEntryNo", SqlDbType.VarChar).Value = DbModule.downEntryNo(txtEntryNo.Text.Trim());
                        cmdW.ExecuteNonQuery();

                        mainPgbar.Value = 195;

                        // In repack mode the receipt from lblNewQty.Tag is reversed and removed
                        // too. delete_receiptDetails gets that @pSrcId and location along with
                        // "NA" entry values, since its parameters are also not cleared.
                        if (Tag.ToString().Contains("repack"))
                        {
                            //Remove Repacked Stock
                            cmdW.CommandText = "update_stock_on_receipt_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = lblNewQty.Tag.ToString();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();

                            mainPgbar.Value = 125;

                            //Remove Receipt Details
                            cmdW.CommandText = "delete_receiptDetails";
                            cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = "NA";
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "NA";
                            cmdW.Parameters.Add("@pDownEntryNo", SqlDbType.VarChar).Value = "NA";
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 195;
                        }

                        st.Commit();
                        MessageBox.Show("OK, Ref No: " + txtEntryNo.Text + " Deleted, Stock Adjusted..", "[" + btnExcel.Tag.ToString() + "]");
                        // The form is cleared only after a commit. After a failure the loaded
                        // entry stays on screen.
                        clearControls(true, true);
                    }
                    catch (Exception ex)
                    {
                        st.Rollback();
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            // Runs on every path, including when the user declines a confirmation.
            mainPgbar.Visible = false;

        }
        /// <summary>
        /// The second ';'-separated part of the form's Tag is an integer. The first
        /// CModule.displayorder slot holding that value is reset to 0. A Tag without two parts or
        /// with a non-numeric second part changes nothing, and the form closes either way.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                String[] ss = this.Tag.ToString().Split(';');

                for (int i = 0; i < CModule.displayorder.Length && ss.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(ss[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception) { }
            this.Close();
        }
        /// <summary>
        /// Loads the entry whose number is in txtEntryNo for the page's transaction type. It fills
        /// the master fields, the item grid and, in repack mode, the packed-product fields that
        /// save and delete later use.
        /// </summary>
        private void btnTransferSearch_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            String locationId = "0";
            String srcId = "0";
            String ti = "0";
            String pp = "";
            int i = -1;
            SqlDataReader dr = null;
            DataGridViewRow r = null;

            ti = getPageType();
            String[] tis = ti.Split(';');
            String tt = tis[1];

            // Runs when the entry number is non-empty and differs from the last one looked up, or
            // when btnSearchTransfer is the sender. Looking up the same number again therefore
            // needs that button.
            if ((!(txtEntryNo.Text.Trim().Equals("")) && !(oldEntryNo.Equals(txtEntryNo.Text.Trim()))) || sender.Equals(btnSearchTransfer))
            {
                try
                {
                    //Search Transfer Master On EntryNo
                    cmdR.CommandText = "select_transferMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdR.Parameters.Add("@pTt", SqlDbType.Char, 2).Value = tt;

                    // The controls are cleared after the reader opens but before any row is read,
                    // so the grid is empty when it is filled.
                    dr = cmdR.ExecuteReader();
                    clearControls(true, false);

                    if (dr.Read())
                    {
                        lblTotal.Text = string.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                        dtpDate.Text = dr["fdate"].ToString();
                        srcId = dr["srcId"].ToString();
                        locationId = dr["locationId"].ToString();
                        cmbParty.Tag = dr["location"].ToString();
                        cmbParty.Text = dr["toname"].ToString();
                        txtRemarks.Text = dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString();
                        cmbRateType.Text = dr["ratetype"].ToString();
                        // A non-null pmEntryNo means the transfer came from an invoice. The
                        // invoice number is locked read-only and its id goes into btnInvNo.Tag for
                        // the consumption checks in save.
                        if (dr["pmEntryNo"] != System.DBNull.Value)
                        {
                            txtInvNo.Text = dr["pmEntryNo"].ToString();
                            txtInvNo.ReadOnly = true;
                            btnInvNo.Tag = dr["viaSrcId"].ToString();
                        }

                        txtAddRs.Text = string.Format(fmtStr, float.Parse(dr["addRs"].ToString()));
                        txtLessRs.Text = string.Format(fmtStr, float.Parse(dr["lessRs"].ToString()));

                        // Save and delete read this tag to know which transfer to change.
                        btnSearchTransfer.Tag = srcId;

                    }
                    dr.Close();

                    mainPgbar.Value = 100;

                    // srcId stays "0" when no master row matched, and that is reported as an
                    // invalid ref.
                    if (!(srcId.Equals("0")))//Details Available
                    {

                        //Transfer Item Details
                        cmdR.CommandText = "select_transferSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // Asks for 2 decimal places when fmtStr is "{0:0.00}" and 3 otherwise.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                        dr = cmdR.ExecuteReader();
                        noOfOldItems = 0;
                        // Rows are filled from index 0 onward, so the grid must already hold at
                        // least as many rows as the entry has items. Several columns are read by
                        // position (0, 2, 5, 6) rather than by name.
                        while (dr.Read())
                        {
                            i++;
                            r = g1.Rows[i];
                            noOfOldItems++;
                            r.Cells[sl].Value = dr[0].ToString();
                            r.Cells[cy].Value = dr["Code"].ToString();
                            r.Cells[ic].Value = dr[2].ToString();
                            r.Cells[qy].Value = dr["quantity"].ToString();
                            r.Cells[rt].Value = dr["Rate"].ToString();
                            r.Cells[bh].Value = dr[5].ToString();
                            r.Cells[ey].Value = dr[6].ToString();
                            r.Cells[it].Value = dr["item"].ToString();
                            r.Cells[ut].Value = dr["unit"].ToString();
                            r.Cells[am].Value = dr["amount"].ToString();
                            r.Cells[skh].Value = dr["stock"].ToString();
                            r.Cells[tx].Value = dr["taxrs"].ToString();
                            r.Cells[txh].Value = dr["taxrate"].ToString();
                            r.Cells[igh].Value = dr["igId"].ToString();
                            r.Cells[bih].Value = dr["batchId"].ToString();
                            r.Cells[pih].Value = dr["prodId"].ToString();
                            r.Cells[ruh].Value = dr["ruRatio"].ToString();
                            r.Cells[upn].Value = dr["upn"].ToString();
                            r.Cells[cc].Value = dr["partNo"].ToString();
                            r.Cells[bhm].Value = dr["bhMust"].ToString();
                            r.Cells[cch].Value = dr["partNo"].ToString();
                            r.Cells[rth].Value = 1;
                            r.Cells[xth].Value = 1;
                        }
                        dr.Close();
                        findTotals();
                        // Only entries from the login location can be edited, removed or exported.
                        // Others show a message and return early, which skips the oldEntryNo
                        // update and leaves the progress bar visible.
                        if (int.Parse(locationId) == DbModule.loginLocationId)
                        {
                            btnAddTransfer.Enabled = false;
                            btnEditTransfer.Enabled = true;
                            btnRemoveTransfer.Enabled = true;
                            btnExcel.Enabled = true;
                        }
                        else
                        {
                            pp = "Ref No " + txtEntryNo.Text + " belongs to " + cmbParty.Tag.ToString();
                            MessageBox.Show(pp + " [Cannot be Modified/Printed here]", "[Invalid Entry]");
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Invalid Ref No " + txtEntryNo.Text, "[Invalid Entry]");
                        return;
                    }

                    // For repack entries, the receipt linked to this transfer fills the packed
                    // product id, the name (overwriting the recipient shown above), the part
                    // number, the receipt srcId in lblNewQty.Tag and the packet count. These are
                    // the values the save and delete handlers read back.
                    if (!(srcId.Equals("0")) && Tag.ToString().Contains("repack"))
                    {
                        pp = @"select im.prodId,im.item,ib.partNo,rm.srcId,sb.quantity from itemsMASTER im 
                                join itemsGroup ig on im.igId=ig.igId
                                join itemsSub ib on im.prodId=ib.prodId
                                join receiptSub sb on im.prodId=sb.prodId
                                join receiptMaster rm on sb.srcId=rm.srcId where rm.viaSrcId=@pViaSrcId";
                        cmdT.CommandText = pp;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = srcId;
                        dr = cmdT.ExecuteReader();
                        mainPgbar.Value = 195;
                        if (dr.Read())
                        {
                            txtNewQty.Tag = dr["prodId"].ToString();
                            cmbParty.Text = dr["item"].ToString();
                            txtInvNo.Text = dr["partNo"].ToString();
                            lblNewQty.Tag = dr["srcId"].ToString();
                            txtNewQty.Text = dr["quantity"].ToString();
                        }
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    // The reader is closed on error so later commands on the same connection can
                    // run.
                    if (dr != null && !dr.IsClosed) dr.Close();
                    MessageBox.Show(ex.Message, "Error Occured!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Recording the number looked up keeps the next trigger from reloading the same entry
            // unless the search button is used.
            oldEntryNo = txtEntryNo.Text.Trim();
            mainPgbar.Visible = false;
        }
    }
}
