/*
 * Saves, opens and removes sales returns (credit notes) against the database connection in
 * DbModule. The save and remove handlers run their writes on cmdW inside one transaction, then
 * detach it in finally. The lookups go through cmdT and cmdR. Opening a return leaves its source
 * id in txtRetEntryNo.Tag and its stock flag in btnReturnRemove.Tag, and removal reads both, so a
 * return must be opened before it can be removed. Opening disables Add and enables Remove. A
 * successful remove reverses that. Both save and remove clear the page and fetch the next
 * credit-note number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Saves a return (a credit note) of the returns pages: a source numbered from the credit-note
        /// series, add_edit_salesReturnMaster, each listed line through
        /// add_salesReturnSub_itemsBatchStock__itemsStock_stock (which puts it back on the stock and
        /// the batch) and the journal line that debits the sales returns account (salesReturnAccId)
        /// and credits the customer, or CASH; then empties the page for the next return.
        /// </summary>
        private void btnReturnAdd_Click(object sender, EventArgs e)
        {
            string dateId = CModule.dateTimeId(), entryNo = txtRetEntryNo.Text.Trim(), srcId, accId = "1", qty;
            int rowNo = 0;
            // Counts leading rows until the first one with an empty ic cell or an it value of 2
            // characters or fewer. Count - 1 leaves out the last grid row. Example: rows 1 and 2
            // filled, row 3 blank and row 4 filled gives rowNo 2, so row 4 is not saved.
            for (; rowNo < g1.Rows.Count - 1 && !g1.Rows[rowNo].Cells[ic].Value.ToString().Equals("") && g1.Rows[rowNo].Cells[it].Value.ToString().Length > 2; rowNo++) ;
            if (rowNo == 0)
            {
                MessageBox.Show("Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows", "[Items Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Totals are recomputed before the amount is read from the g2 amount-column header
            // below.
            findTotals(true, true, false, false, false);
            // This lookup runs on cmdT before the transaction starts. When no customer matches or
            // accId is NULL, accId keeps its default "1".
            cmdT.CommandText = "select convert(varchar,accId) from customers where customer=@pCustomer";
            cmdT.Parameters.Clear();
            cmdT.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbSaleTo.Text.Trim();
            object o = cmdT.ExecuteScalar();
            accId = o == null || o == DBNull.Value ? accId : o.ToString();
            // cmdW is enlisted here. The finally block detaches it again on success and on
            // failure.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                // The source id returned here is used as @pSrcId by the master, every line and the
                // journal row, so this call must run first.
                cmdW.CommandText = "add_edit_sources";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Return#:" + entryNo;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pEntryNo2", SqlDbType.VarChar).Value = cmbSaleTo.Text.Trim();
                cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = "creditNoteNo";
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = entryNo;
                srcId = cmdW.ExecuteScalar().ToString();
                cmdW.CommandText = "add_edit_salesReturnMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = entryNo;
                // Several Float parameters here receive text. ADO.NET converts it when the command
                // executes, so a non-numeric box throws inside the try and the whole return is
                // rolled back.
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = g2.Columns[am].HeaderText;
                cmdW.Parameters.Add("@pReturnDate", SqlDbType.SmallDateTime).Value = dtpReturnDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pCustomerId", SqlDbType.SmallInt).Value = accId;
                cmdW.Parameters.Add("@pEmployee", SqlDbType.VarChar).Value = (cmbEmployee.Text.Equals("") ? "-Select One-" : cmbEmployee.Text);
                // The wholesale flag is "Y" when the form's Tag contains "Ws".
                cmdW.Parameters.Add("@pWSale", SqlDbType.Char).Value = (Tag.ToString().Contains("Ws") ? "Y" : "N");
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtLessRs.Text.Equals("") ? "0" : txtLessRs.Text);
                cmdW.Parameters.Add("@pExpenses", SqlDbType.Float).Value = (txtExpense.Text.Equals("") ? "0" : txtExpense.Text);
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbMode.Text;
                cmdW.Parameters.Add("@pCareOfId", SqlDbType.SmallInt).Value = 0;
                cmdW.Parameters.Add("@pAst", SqlDbType.Float).Value = (txtAst.Text.Equals("") ? "0" : txtAst.Text);
                // The time is stored as 24-hour text, for example "14:05".
                cmdW.Parameters.Add("@pSalesTime", SqlDbType.VarChar).Value = DateTime.Now.ToString("HH:mm");
                cmdW.Parameters.Add("@pFittings", SqlDbType.Float).Value = (txtExpense2.Text.Equals("") ? "0" : txtExpense2.Text);
                cmdW.Parameters.Add("@pEmailStatus", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pVehicleNo", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pEstimateNo", SqlDbType.VarChar).Value = "0";
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                // txtEntryNo.Tag holds the source id of the sale bill currently loaded, which
                // links this return to that sale.
                cmdW.Parameters.Add("@pSaleSrcId", SqlDbType.Int).Value = txtEntryNo.Tag.ToString();
                cmdW.Parameters.Add("@pSa", SqlDbType.Char, 1).Value = stockAffected;
                cmdW.Parameters.Add("@pDamageTotal", SqlDbType.Float).Value = 0;
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
                cmdW.ExecuteNonQuery();
                // The procedure name is set once. The parameter list is rebuilt for each row.
                cmdW.CommandText = "add_salesReturnSub_itemsBatchStock__itemsStock_stock";
                for (int i = 0; i < rowNo; i++)
                {
                    DataGridViewRow drow = g1.Rows[i];
                    qty = drow.Cells[qy].Value.ToString().Equals("") ? "0" : drow.Cells[qy].Value.ToString();
                    // A unit type of "R" keeps the quantity as typed. Any other type is multiplied
                    // by the ruh cell. Example: quantity 3 with ruh 10 is sent as 30.
                    qty = drow.Cells[utt].Value.ToString().Equals("R") ? qty : (float.Parse(qty) * float.Parse(drow.Cells[ruh].Value.ToString())).ToString();
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pProdId", SqlDbType.Int).Value = drow.Cells[pih].Value.ToString();
                    cmdW.Parameters.Add("@pQuantity", SqlDbType.Float).Value = qty;
                    cmdW.Parameters.Add("@pRate", SqlDbType.Float).Value = drow.Cells[rt].Value.ToString();
                    cmdW.Parameters.Add("@pStockA", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pDiscountRs", SqlDbType.Float).Value = (drow.Cells[dc].Value.ToString().Equals("") ? "0" : drow.Cells[dc].Value.ToString());
                    cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float).Value = (drow.Cells[tx].Value.ToString().Equals("") ? "0" : drow.Cells[tx].Value.ToString());
                    cmdW.Parameters.Add("@pGift", SqlDbType.Float).Value = 0;
                    // The serial is the 1-based row position, not the value in the serial column.
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = i + 1;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                    // An empty batch id cell is sent as 0.
                    cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = (drow.Cells[bih].Value.ToString().Equals("") ? "0" : drow.Cells[bih].Value.ToString());
                    cmdW.Parameters.Add("@pbag", SqlDbType.Int).Value = 0;
                    cmdW.Parameters.Add("@pUtt", SqlDbType.Char, 1).Value = drow.Cells[utt].Value.ToString();
                    cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float).Value = (drow.Cells[txh].Value.ToString().Equals("") ? "0" : drow.Cells[txh].Value.ToString());
                    cmdW.Parameters.Add("@pXtra", SqlDbType.VarChar).Value = "NA";
                    cmdW.Parameters.Add("@pDamage", SqlDbType.Float).Value = 0;
                    // The bill number falls back to "NA" when the bill box is empty.
                    cmdW.Parameters.Add("@pBillNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim().Equals("") ? "NA" : txtEntryNo.Text.Trim();
                    cmdW.Parameters.Add("@pSa", SqlDbType.Char, 1).Value = stockAffected;
                    cmdW.ExecuteNonQuery();
                }
                // The journal insert is plain SQL, so the command type is switched here. The
                // finally block restores StoredProcedure for the other handlers.
                cmdW.CommandType = CommandType.Text;
                // This is a single journal row with serial 1. It debits the account in g2.Tag and
                // credits accId, which is also written as otherAccId. The firm and sub-firm values
                // are fixed at 1 and 0.
                cmdW.CommandText = "insert into journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,account,lmyDateId,firmId,subFirmId) values(@pReturnAcId,@pAccId,@pSrcId,@pAmount,1,@pUserId,@pLocationId,@pAccId,1,@pDateId,1,0)";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pReturnAcId", SqlDbType.SmallInt).Value = g2.Tag.ToString();
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = g2.Columns[am].HeaderText;
                cmdW.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pDateId", SqlDbType.Int).Value = dateId;
                cmdW.ExecuteNonQuery();
                // The commit is reached only after the source, master, every line and the journal
                // row have all executed.
                trans.Commit();
            }
            catch (Exception ex)
            {
                // The rollback undoes all of the writes together. Returning here skips the
                // clearing, so the user can correct the page and save again.
                trans.Rollback();
                MessageBox.Show(ex.Message, "Not Saved!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.Transaction = null;
            }
            MessageBox.Show("Saved, Credit Note#: " + entryNo, "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The page is readied for the next return, under the next credit-note number.
            clearControls(true, true, true, false, true);
            txtRetEntryNo.Text = DbModule.getEntryNoWithSlNoPosition("creditNoteNo", DbModule.loginLocationId);
        }

        /// <summary>
        /// Opens the saved return (credit note) whose number is typed in txtRetEntryNo:
        /// select_salesReturnMasterDetails_on_entryNo for its customer and date,
        /// select_salesReturnSubDetails_on_SrcId_locationId for its lines into g1; then only Return
        /// Remove is offered for it.
        /// </summary>
        private void btnReturnRefNo_Click(object sender, EventArgs e)
        {
            string srcId;
            // The two arrays are parallel, each with 26 entries. The cell in cols[i] gets the
            // reader column named fields[i], so any addition must go into both at the same
            // position.
            int[] cols = { sl, ic, qy, rt, bh, ey, dc, tx, am, rmp, fr, it, ut, skh, igh, pih, mf, ruh, bih, utt, txh, hs, cs, csh, prh, cn };
            string[] fields = { "S#", "ProdCode", "Quantity", "Rate", "BatchNo", "Expiry", "DiscountRs", "TaxRs", "Amount", "mrp", "Gift", "Product", "Unit", "Stock", "igId", "prodId", "makerCode", "ruRatio", "batchId", "utt", "taxRate", "hsnCode", "CessRs", "cessRate", "pr", "xtra" };
            SqlDataReader dr = null;
            try
            {
                cmdR.CommandText = "select_salesReturnMasterDetails_on_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
                // The master is looked up by the typed entry number alone.
                dr = cmdR.ExecuteReader();
                // When there is no match, the page is left untouched.
                if (!dr.Read())
                {
                    dr.Close();
                    MessageBox.Show("Type a Valid Bill/Ref No & Try again..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The page is cleared only after the return is known to exist, just before its
                // values are loaded.
                clearControls(true, true, true, false, true);
                srcId = dr["srcId"].ToString();
                searchActive = true; cmbSaleTo.Text = dr["customer"].ToString(); searchActive = false;
                dtpReturnDate.Text = dr["returnDate"].ToString();
                // The sa flag is kept on the Remove button. Removal reverses stock only when it is
                // "1".
                btnReturnRemove.Tag = dr["sa"].ToString();
                // The reader must be closed before cmdR runs again, because a connection without
                // multiple active result sets allows only one open reader.
                dr.Close();
                cmdR.CommandText = "select_salesReturnSubDetails_on_SrcId_locationId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdR.Parameters.Add("@plocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // A two-decimal fmtStr sends 2 and any other format sends 3.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                dr = cmdR.ExecuteReader();
                // g1R counts the loaded records and fills grid rows from 0 in the order they are
                // read. After the loop it holds the number of lines loaded.
                for (g1R = 0; dr.Read(); g1R++)
                {
                    DataGridViewRow row = g1.Rows[g1R];
                    for (int i = 0; i < cols.Length; i++) row.Cells[cols[i]].Value = dr[fields[i]].ToString();
                    // The cells slh, ich, rth, bhp, pu and cxh are set equal to the values just
                    // loaded into sl, ic, rt, bh, ut and txh.
                    row.Cells[slh].Value = row.Cells[sl].Value; row.Cells[ich].Value = row.Cells[ic].Value; row.Cells[rth].Value = row.Cells[rt].Value;
                    row.Cells[bhp].Value = row.Cells[bh].Value; row.Cells[pu].Value = row.Cells[ut].Value; row.Cells[cxh].Value = row.Cells[txh].Value;
                }
                dr.Close();
                findTotals(true, true, false, false, false);
                // The source id is kept for btnReturnRemove_Click.
                txtRetEntryNo.Tag = srcId;
                // An opened return can only be removed, not saved again as a new one.
                btnReturnAdd.Enabled = false;
                btnReturnRemove.Enabled = true;
            }
            catch (Exception ex)
            {
                // An open reader is closed so that cmdR can be used again after the error.
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message, "[Not Opened!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the return opened by btnReturnRefNo: update_stock_on_sales_return_remove takes its
        /// lines off the stock again (as its save put them on, when it affected the stock) and
        /// delete_salesReturn_details_on_SrcId deletes it with its lines, journal and source.
        /// </summary>
        private void btnReturnRemove_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes cancels without touching the database.
            if (MessageBox.Show("Remove Credit Note#: " + txtRetEntryNo.Text.Trim() + "?", "[Remove!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                // One parameter set serves both procedures below, since both take the same source
                // and location.
                cmdW.Parameters.Clear();
                // This is the id stored when the return was opened.
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtRetEntryNo.Tag.ToString();
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // The stock update runs only when the return's sa flag is "1", so a return that
                // never changed stock is not taken off it again.
                if (btnReturnRemove.Tag.ToString().Equals("1"))
                {
                    cmdW.CommandText = "update_stock_on_sales_return_remove";
                    cmdW.ExecuteNonQuery();
                }
                // The deletion runs after the stock update in the same transaction, so a failure
                // in either leaves both undone.
                cmdW.CommandText = "delete_salesReturn_details_on_SrcId";
                cmdW.ExecuteNonQuery();
                trans.Commit();
            }
            catch (Exception ex)
            {
                // On failure the page keeps the opened return, so removal can be tried again.
                trans.Rollback();
                MessageBox.Show(ex.Message, "Not Removed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The command type is never changed in this handler, so it still holds whatever
                // type cmdW had when the handler began.
                cmdW.Transaction = null;
            }
            // The message is shown before the clearing, while the box still holds the removed
            // number.
            MessageBox.Show("Removed, Credit Note#: " + txtRetEntryNo.Text.Trim(), "[Removed]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            clearControls(true, true, true, false, true);
            // The buttons go back to the new-return state.
            btnReturnRemove.Enabled = false;
            btnReturnAdd.Enabled = true;
            // The next credit-note number for the login location is fetched for the following
            // return.
            txtRetEntryNo.Text = DbModule.getEntryNoWithSlNoPosition("creditNoteNo", DbModule.loginLocationId);
        }
    }
}
