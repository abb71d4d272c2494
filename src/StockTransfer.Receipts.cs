/*
 * Handles the receipt side of the stock transfer form: it loads a saved receipt by entry number
 * into grid g1, validates and saves the grid as a receipt master plus item rows, deletes a
 * receipt, and provides small grid and editor helpers. The saved receipt's source id passes
 * between handlers through btnSearchReceipt.Tag. Search sets it, add/edit and remove read it, and
 * clear resets it to "0", which the save path then sends as the source id of a new receipt. Reads
 * run on cmdR outside any transaction. Writes run on cmdW inside a transaction begun on
 * DbModule.con. Request-type receipts skip the stock-reversal step that edits and removals of
 * other types run first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using ExcelLibrary.SpreadSheet;
using System.Drawing.Imaging;
using CDO;
using ADODB;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace Welsaren
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Loads the receipt master for the typed entry number, then its item lines into g1. It
        /// enables edit, remove and export only when the load succeeds.
        /// </summary>
        private void btnReceiptSearch_Click(object sender, EventArgs e)
        {
            // The progress bar max is 200, with checkpoints at 25 and 100 for the two queries.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            SqlDataReader dr = null;
            DataGridViewRow row = null;
            // "0" is the not-found marker. It stays "0" unless the master query returns a row, and
            // that decides between loading items and showing the invalid-ref message.
            string srcId = "0";
            // The type code comes from the form Tag. A Tag containing "receipt" gives SR, one
            // containing "return" gives MR, and anything else gives RQ. The same code filters the
            // master lookup.
            string tt = this.Tag.ToString().Contains("receipt") ? "SR" : this.Tag.ToString().Contains("return") ? "MR" : "RQ"; 
            int i = -1;
            try
            {
                   cmdR.CommandText = "select_receiptMasterDetails_on_entryNo";
                  cmdR.Parameters.Clear();
                  cmdR.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=txtEntryNo.Text.Trim();
                  cmdR.Parameters.Add("@pTt", SqlDbType.Char, 2).Value = tt;
                
                   // Clearing the controls right after the query runs means a failed lookup still
                   // leaves the form emptied.
                   dr = cmdR.ExecuteReader(); clearControls(true, false);
                
                if (dr.Read())
                {

                    // fmtStr formats the stored amount to the form's decimal precision.
                    lblTotal.Text = String.Format(fmtStr, dr["amount"]);
                    dtpDate.Text = dr["fdate"].ToString();
                    srcId = dr["srcId"].ToString();
                    // The source id is kept on the search button's Tag so that the save handler
                    // (as the edit source) and the remove handler can target this receipt later.
                    btnSearchReceipt.Tag = srcId;

                    // The party combo's Tag holds the location id, and its text shows the sender
                    // name.
                    cmbParty.Tag = dr["location"].ToString();
                    cmbParty.Text = dr["fromName"].ToString();
                        // "NA" is the stored placeholder for no remarks. It is shown as an empty
                        // box, and the save path writes "NA" back when the box is empty.
                        txtRemarks.Text = dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString();
                }
                dr.Close(); mainPgbar.Value =100;

                // Item lines are fetched only when the master lookup produced a source id.
                if (!srcId.Equals("0"))
                {
                    cmdR.CommandText = "select_receiptSubDetails_on_srcId_locationId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    // @pDc is 2 when fmtStr is the two-decimal format and 3 otherwise, so the item
                    // amounts come back at the form's precision.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                      dr = cmdR.ExecuteReader();
                      // noOfOldItems counts the lines loaded from the database, one per reader
                      // row.
                      noOfOldItems = 0;
                    while (dr.Read())
                    {i++;
                        row = g1.Rows[i];
                        
                        noOfOldItems++;
                        row.Cells[rth].Value = 1;
                        row.Cells[xth].Value = 1;
                        row.Cells[sl].Value = dr[0].ToString();
                        row.Cells[cy].Value = dr["Code"].ToString();
                        row.Cells[ic].Value = dr[2].ToString();
                        row.Cells[qy].Value = dr["quantity"].ToString();
                        row.Cells[rt].Value = dr["Rate"].ToString();
                        row.Cells[bh].Value = dr[5].ToString();
                        row.Cells[ey].Value = dr[6].ToString();
                        row.Cells[it].Value = dr["item"].ToString();
                        row.Cells[ut].Value = dr["unit"].ToString();
                        row.Cells[am].Value = dr["amount"].ToString();
                        row.Cells[skh].Value = dr["stock"].ToString();
                        row.Cells[igh].Value = dr["igId"].ToString();
                        row.Cells[bih].Value = dr["batchId"].ToString();
                        row.Cells[tx].Value = dr["taxrs"].ToString();
                        
                        row.Cells[txh].Value = dr["taxrate"].ToString();
                        row.Cells[pih].Value = dr["prodId"].ToString();
                        row.Cells[ruh].Value = dr["ruRatio"].ToString();
                        row.Cells[upn].Value = dr["upn"].ToString();
                        row.Cells[cc].Value = dr["partNo"].ToString();
                        row.Cells[bhm].Value = dr["bhMust"].ToString();
          // The part number fills both the cc and cch columns.
          row.Cells[cch].Value = dr["partNo"].ToString();
                        row.Cells[rth].Value = 1;
                        row.Cells[xth].Value = 1;
                    }
                    dr.Close();
                    // Totals are recomputed from the loaded rows rather than taken from the master
                    // amount.
                    findTotals();
                    mainPgbar.Visible = false;
                    
                }
                else
                {

                    ///////Ref No Not Found
                    MessageBox.Show("Invalid Ref No " + this.txtEntryNo.Text
                        , "[Invalid Entry]");
                    return;
                }

            }
            catch (Exception ex)
            {
                // Any failure in either query shows the message and leaves the buttons unchanged.
                // The finally block still closes the reader.
                MessageBox.Show(ex.Message, "[Error Occured]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {

                if (dr != null)
                    dr.Close();

            }
            // After a successful load, the add button is disabled so the loaded receipt can only
            // be edited, removed or exported.
            btnAddReceipt.Enabled = false;
            btnEditReceipt.Enabled = true;
            btnRemoveReceipt.Enabled = true;
            btnExcel.Enabled = true;

                    
        }
        private void btnAddReceipt_Click(object sender, EventArgs e)
        {
            // The progress maximum grows with the row count because the item loop advances the bar
            // once per row.
            mainPgbar.Maximum = 100 + g1.RowCount ; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int i = 0, noOfRowsWithSomeData = 0,slid=0;
            string prodId = "0",batchId="0";
            string expiryDate = "0", batchNo = "0", ruRatio = "0", quantity = "0";
            float rate = 0;
           DateTime dt = DateTime.Now;

            DataGridViewRow row = null;
            // The source id is "0" for a new receipt (after clear) or the loaded receipt's id
            // (after search). It goes to add_edit_receiptMaster as @pSrcId.
            string srcId = btnSearchReceipt.Tag.ToString();
            string tagStr = getPageType();
            // getPageType returns a ';'-separated string. Field 1 is the type code and field 2 is
            // the origin code sent with each item row.
            string[] tagArr = tagStr.Split(';');
            string tt = tagArr[1];
            string orig = tagArr[2];

            // cdt, five years ahead, is the default expiry for batch-mandatory rows that have
            // none.
            DateTime cdt = DateTime.Now.AddYears(5); string st = "0";
            // CModule.dateTimeId returns "0" when the system date is unusable, and saving stops
            // before anything is written.
            string dateId = CModule.dateTimeId(); if (dateId.Equals("0")) { MessageBox.Show("ERROR!! System Date is Incorrect","Check Your Computer Date",MessageBoxButtons.OK,MessageBoxIcon.Error); return; }
            // The party must have at least 2 characters and must not be the "-Select One-"
            // placeholder.
            if (cmbParty.Text.Trim().Length<2 || cmbParty.Text.Equals("-Select One-")) { MessageBox.Show("Details of Source/Origin not Given... [Min Length 2 Chars]", lblParty.Text.Replace("*","")+" Missing!!", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            try
            {
                // Counts rows where both the ic and it cells are non-empty, leaving out the grid's
                // last row. Later loops only walk rows 0 to count-1, so items are expected to sit
                // contiguously from the top, as the blank-row message below states.
                for (i = 0; i < g1.Rows.Count - 1; i++)
                {
                    row = g1.Rows[i];
                    if (!row.Cells[ic].Value.ToString().Equals("") && !row.Cells[it].Value.ToString().Equals(""))
                    {
                        noOfRowsWithSomeData++;
                    }


                }
                for (i = 0; i < noOfRowsWithSomeData; i++)
                {
                    row = g1.Rows[i];
                    if (!row.Cells[ic].Value.ToString().Equals(""))
                    {
                        // An empty quantity is treated as "0" so the zero check rejects it.
                        st = row.Cells[qy].Value.ToString().Equals("") ? "0" : row.Cells[qy].Value.ToString();

                            if (float.Parse(st) == 0) { MessageBox.Show("Invalid Code/Quantity at S#" + (i + 1)); return; }
                    }
                        // For a pack ratio other than 1, quantity × ratio must be whole. For
                        // example, ratio 12 with quantity 0.25 gives 3 and passes, while quantity
                        // 0.3 gives 3.6, whose text contains '.', and is rejected. Here st is the
                        // quantity read for this row.
                        if (!row.Cells[ruh].Value.ToString().Equals("1"))
                        {
                            rate = float.Parse(st) * float.Parse(row.Cells[ruh].Value.ToString());
                            tagStr = rate.ToString();
                            if (tagStr.Contains("."))
                            {
                                tagStr = "For Pack " + row.Cells[ruh].Value.ToString() + ", Qty " + st + " is incorrect..[See Help in Purchases for Valid Qty entry]";
                                MessageBox.Show(tagStr, "Invalid Quantity at S#" + (i + 1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // When lblBh.Tag is "1", batch checks apply to every row flagged bhMust
                        // "Y". The inner loop rechecks all rows on each outer pass.
                        if (lblBh.Tag.ToString().Equals("1"))
                        {
                            for (int j = 0; j < noOfRowsWithSomeData; j++)
                            {
                                row = g1.Rows[j];
                                if (row.Cells[bhm].Value.ToString().Equals("Y"))
                                {
                                    if (row.Cells[bh].Value.ToString().Equals("") || row.Cells[bh].Value.ToString().Equals("NA"))
                                    {
                                        // A mandatory-batch row with no batch needs a non-zero
                                        // rate, because the batch name is built from the rate.
                                        if (float.Parse(row.Cells[rt].Value.ToString()) == 0)
                                        {
                                            tagStr = "\n[Batch Enabled for this Product in Category Page.  If Batch not given MRP must be Given, to make Batch like MRP100]";
                                            MessageBox.Show("Invalid Batch/MRP at S#" + (j + 1) + tagStr, "[Incorrect Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                        tagArr = row.Cells[rt].Value.ToString().Split('.');
                                        // The batch name is built from the rate. "100.00" splits
                                        // to ["100","00"], and since 00 parses to 0 the result is
                                        // "MRP100". "125.50" gives "MRP125.50".
                                        row.Cells[bh].Value = "MRP" + tagArr[0] + (tagArr.Length > 1 && int.Parse(tagArr[1])>0 ? "." + int.Parse(tagArr[1]):"");
                                    }
                                        // A missing or "00/00" expiry becomes cdt in mm/yy form.
                                        // Month 3 gives "03/" followed by the last two digits of
                                        // the year.
                                        if (row.Cells[ey].Value.ToString().Equals("")||row.Cells[ey].Value.ToString().Equals("00/00"))
                                            row.Cells[ey].Value = (cdt.Month < 10 ? "0" : "") + cdt.Month.ToString() + "/" + cdt.Year.ToString().Substring(2, 2);
                                }
                            }
                        }
                }
                // Zero counted rows means an empty cart. The status strip's fifth item is set to
                // show it.
                if (noOfRowsWithSomeData == 0)
                {
                    tagStr = "Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows";
                    MessageBox.Show(tagStr, "[No Item in the Cart!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((MainForm)ParentForm).statusStrip.Items[4].Text = "[EMPTY Cart]";
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "[Error Occured]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirmation prompt appears only when askB4SavingIm is set.
            if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "[" + txtHeading.Text + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            //2 Find Batch Ids if any

            try
            {
                  // Resolves batch ids for rows that have none ("" or "0") by product, location
                  // and batch name. A missing batch name is sent as "NA". Parameter positions 0
                  // and 2 are filled per row, and position 1 holds the location.
                  cmdR.CommandText ="get_batchId_on_batchNo";
                  cmdR.Parameters.Clear();
                  cmdR.Parameters.Add("@pProdId", SqlDbType.Int);
                  cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value=DbModule.loginLocationId;
                  cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20);
                  for (i = 0; i < noOfRowsWithSomeData; i++)
                    {
                        row = g1.Rows[i];
                        mainPgbar.Value =50+ i;
                        if (row.Cells[bih].Value.ToString().Equals("")||row.Cells[bih].Value.ToString().Equals("0"))
                        {
                        cmdR.Parameters[0].Value=row.Cells[pih].Value.ToString().Equals("") ? "0" : row.Cells[pih].Value.ToString();
                        cmdR.Parameters[2].Value=row.Cells[bh].Value.ToString().Equals("") ? "NA" : row.Cells[bh].Value.ToString().Trim();
                            // The scalar result is written back into the row's batch-id cell, and
                            // the item insert later sends it as @pBatchId.
                            row.Cells[bih].Value = cmdR.ExecuteScalar().ToString();
                        }
                    }
            }
            catch (Exception ex) { ex.ToString();
            }
            try
            {
                // Retry loop. looping turns true only after a commit, and attempt counts failures,
                // so at most three saves are tried.
                int attempt = 1; bool looping = false;
                slid = 0;
                // Totals are recomputed before the master insert because @pAmount is read from
                // lblTotal.
                findTotals();
                while (attempt <= 3 && !looping)
                {
                    if (sender == btnAddReceipt)
                    {
                            if (chkAuto.Checked)
                            {
                                // For a new auto-numbered receipt, the entry number is fetched
                                // again on every attempt. An empty result stops the save and tells
                                // the user to type a number and untick Auto.
                                txtEntryNo.Text = DbModule.getEntryNoWithYear(txtEntryNo.Tag.ToString(), DbModule.loginLocationId);
                                if (txtEntryNo.Text.Trim().Equals("")) { MessageBox.Show("Reference No not generated.. [Solution: Type a Ref No, then Remove Tick against Auto]","Auto Generation Error!",MessageBoxButtons.OK,MessageBoxIcon.Error); return; }
                            }
                    }

                    // The transaction is begun on the shared connection, and only cmdW is
                    // enlisted. The master and all item rows commit or roll back together.
                    SqlTransaction mtr = DbModule.con.BeginTransaction();
                    cmdW.Transaction = mtr;
                    try
                    {
                        // Editing a non-request receipt first reverses the stock effect of its
                        // existing lines through the stored procedure. The lines are then written
                        // again below.
                        if (sender == btnEditReceipt && !tt.Equals("RQ"))
                        {
                                cmdW.CommandText = "update_stock_on_receipt_remove";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 50;
                        }
                        ////  Inserting RECEIPT Master ////
                        
                        cmdW.CommandText = "add_edit_receiptMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        // The date is passed as a long date string, and the provider converts it
                        // to SmallDateTime.
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        // The amount comes from lblTotal, and an empty label is sent as "0".
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value=lblTotal.Text.Equals("")?"0":lblTotal.Text; 
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.NVarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                        cmdW.Parameters.Add("@pFromName", SqlDbType.VarChar).Value = cmbParty.Text;
                        cmdW.Parameters.Add("@pRateType", SqlDbType.Char).Value = cmbRateType.Text;
                        cmdW.Parameters.Add("@pTt", SqlDbType.Char, 2).Value = tt;
                        // btnInvNo.Tag supplies the linked source id, which clear resets to "0".
                        cmdW.Parameters.Add("@pViaSrcId", SqlDbType.Int).Value = btnInvNo.Tag.ToString();
                        // The series name is sent only for auto-numbered new receipts. Edits and
                        // manual numbers send "NA".
                        cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = chkAuto.Checked && sender == btnAddReceipt ? txtEntryNo.Tag.ToString() : "NA";
                        // @pSa is 0 for requests and 1 for the other receipt types.
                        cmdW.Parameters.Add("@pSa", SqlDbType.TinyInt).Value = tt.Equals("RQ")?0:1;

                        // The procedure returns the master's source id, new or existing, and every
                        // item row below is written against it.
                        srcId = cmdW.ExecuteScalar().ToString();
                        mainPgbar.Value = 100;

//Inserting RECEIPT ITEMS//
                            slid = 0;
                            cmdW.Parameters.Clear();
                            
                                //BEGIN  MAIN INSERT
                              cmdW.CommandText = "add_receiptSub_add_edit_itemsBatchStock_add_edit_itemstock";
                              cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                              cmdW.Parameters.Add("@pProdId", SqlDbType.Int);
                              cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                              cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                              cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                              cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value=DbModule.loginLocationId;
                              cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                              cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                              cmdW.Parameters.Add("@pExpiryDate", SqlDbType.SmallDateTime);
                              cmdW.Parameters.Add("@pTaxRate", SqlDbType.Float);
                              cmdW.Parameters.Add("@pTaxRs", SqlDbType.Float);
                              cmdW.Parameters.Add("@pOrigin", SqlDbType.Char).Value=orig;
                              cmdW.Parameters.Add("@pTt", SqlDbType.Char, 2).Value=tt;
                              for (i = 0; i < noOfRowsWithSomeData; i++)
                              {
                                  row = g1.Rows[i];
                                  slid++;
                                  // Parsing to int and back turns the product id text into plain
                                  // integer form.
                                  prodId = int.Parse(row.Cells[pih].Value.ToString()).ToString();
                                  rate = float.Parse(row.Cells[rt].Value.ToString().Equals("") ? "0" : row.Cells[rt].Value.ToString());
                                  ruRatio = row.Cells[ruh].Value.ToString().Equals("") ? "1" : row.Cells[ruh].Value.ToString();
                                  // The quantity is stored in base units: 2 packs at ratio 12 are
                                  // sent as 24. An empty ratio counts as 1.
                                  quantity = (float.Parse(row.Cells[qy].Value.ToString()) * float.Parse(ruRatio)).ToString();
                                        batchId = row.Cells[bih].Value.ToString().Equals("") ? "0" : row.Cells[bih].Value.ToString();
                                        batchNo = row.Cells[bh].Value.ToString().Equals("") ? "NA" : row.Cells[bh].Value.ToString().Trim();
                                        // Expiry is mm/yy. A "00/00" expiry, or a row without a
                                        // batch (NA), defaults to "01/31".
                                        expiryDate = row.Cells[ey].Value.ToString().Equals("00/00") || batchNo.Equals("NA") ? "01/31" : row.Cells[ey].Value.ToString();
                                        ////ExpiryDate mm/yy
                                        string[] arr = expiryDate.Split('/');
                                        // Builds a day/month/year string on the 28th. For example,
                                        // "03/27" becomes "28/03/2027".
                                        expiryDate = "28/" + arr[0] + "/20" + arr[1];
                                        dt = DateTime.Parse(expiryDate);
                                        // Moves the date to the month's last day. Months with 31
                                        // days add 3 (28 to 31), months with 30 add 2, and
                                        // February adds 1 when the year divides by 4, giving the
                                        // 29th.
                                        switch (dt.Month)
                                        {
                                            case 1:
                                            case 3:
                                            case 5:
                                            case 7:
                                            case 8:
                                            case 10:
                                            case 12:
                                                dt = dt.AddDays(3);
                                                break;
                                            case 2:
                                                dt = dt.AddDays(dt.Year % 4 == 0 ? 1 : 0);
                                                break;
                                            case 4:
                                            case 6:
                                            case 9:
                                            case 11:
                                                dt = dt.AddDays(2);
                                                break;

                                        }
                              cmdW.Parameters[1].Value=prodId;
                              cmdW.Parameters[2].Value=quantity;
                              cmdW.Parameters[3].Value=rate;
                              cmdW.Parameters[4].Value=slid;
                              cmdW.Parameters[6].Value=batchId;
                              cmdW.Parameters[7].Value=batchNo;
                              // The computed month-end date is sent as a long date string.
                              cmdW.Parameters[8].Value=dt.ToLongDateString();
                              cmdW.Parameters[9].Value=row.Cells[txh].Value.ToString().Equals("") ? "0" : row.Cells[txh].Value.ToString();
                              cmdW.Parameters[10].Value=row.Cells[tx].Value.ToString().Equals("") ? "0" : row.Cells[tx].Value.ToString();
                              cmdW.ExecuteNonQuery();

                                // Advances the progress bar once per item row.
                                mainPgbar.Value = 10 + i;
                            }
                              //END OF MAIN INSERT
                        
                        looping = true;
                        mainPgbar.Visible = false;
                        // Commit happens only after the master and every item row succeed. The
                        // form is then cleared for the next entry.
                        mtr.Commit();
                        
                        MessageBox.Show("OK..");
                        btnClear_Click(sender,e);
                    }
                    catch (Exception ex)
                    {
                        // On any failure, the whole attempt is rolled back, and srcId is restored
                        // to the search tag so a retry targets the same master.
                        looping = false; ////try again
                        mtr.Rollback(); ///CANCEL OPERATION!
                        srcId = btnSearchReceipt.Tag.ToString();
                        attempt++; ////try again
                        // The failure count is checked only when it reaches 3. If the error text
                        // contains "UQ", the user is asked about the duplicate reference, and
                        // answering No sets attempt to 4 to end the loop. Any other error shows
                        // its message.
                        if (attempt == 3)
                            if (ex.ToString().Contains("UQ"))
                            {
                                tagStr = "Duplicate Ref#:" + txtEntryNo.Text+ "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
                                if (MessageBox.Show(tagStr + "\nContinue to Save?", "[Duplicate Reference No!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    attempt = 4;
                            }
                            else
                                MessageBox.Show(ex.Message, "[Error Occured]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }
        /// <summary>
        /// Deletes the loaded receipt after two confirmations. Both steps run in one transaction on
        /// cmdW.
        /// </summary>
        private void btnRemoveR_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            if (MessageBox.Show("Delete " + btnExcel.Tag.ToString() + " Details under Ref No: " + txtEntryNo.Text, "[" + btnExcel.Tag.ToString() + "]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (MessageBox.Show("Are you Absolutely Sure?", "Delete Ref No: " + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SqlTransaction mtr = DbModule.con.BeginTransaction();
                    cmdW.Transaction = mtr;
                    try
                    {
                        // Forms whose Tag contains "request" skip the stock reversal. Other types
                        // reverse their stock effect before deletion.
                        if(!this.Tag.ToString().Contains("request"))
                                {
                                    cmdW.CommandText = "update_stock_on_receipt_remove";
                                    cmdW.Parameters.Clear();
                                                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = btnSearchReceipt.Tag.ToString();
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                    cmdW.ExecuteNonQuery();

                                    mainPgbar.Value = 125;
                                }
                            cmdW.CommandText = "delete_receiptDetails";
                            cmdW.Parameters.Add("@pEntryNoName", SqlDbType.VarChar).Value = txtEntryNo.Tag.ToString();
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                  // The delete call also passes the value DbModule.downEntryNo derives from the
                  // entry number.
                  cmdW.Parameters.Add("@pDownEntryNo", SqlDbType.VarChar).Value =DbModule.downEntryNo(txtEntryNo.Text.Trim());
                            cmdW.ExecuteNonQuery();
                            // The deletion is committed only after both steps succeed. Any
                            // exception rolls back and shows its message.
                            mtr.Commit();

                            mainPgbar.Value = 195;
                            MessageBox.Show("Ref No: " + txtEntryNo.Text + " Deleted...", "[" + btnExcel.Tag.ToString() + "]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            clearControls(true, true);
                        }
                    catch (Exception ex) { mtr.Rollback(); MessageBox.Show(ex.Message); }
                }
            mainPgbar.Visible = false;

        }
        /// <summary>
        /// A right click opens the grid's context menu at the click point, with coordinates
        /// relative to g1.
        /// </summary>
        private void g1_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
                contextMenuStrip1.Show(g1, new Point(e.X, e.Y));

        }

        /// <summary>
        /// Inserts a blank line at the current row. It shifts each filled row from there down by
        /// one and renumbers the serials.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int j = 0,k=0,l=0;
            // l is the zero-based index of the current row, taken from its serial cell.
            l = int.Parse(g1.CurrentRow.Cells[sl].Value.ToString()) - 1;
            try
            {
                // Walks from the bottom up so each row is copied into the row below before that
                // row is itself overwritten. For example, with serials 1 to 3 filled and current
                // serial 2, rows 2 and 1 move to 3 and 2 as serials 4 and 3.
                for (j = (g1.RowCount - 2); j >= l; j--)
                    {
                        DataGridViewRow row = g1.Rows[j];
                        if (!row.Cells[ic].Value.ToString().Equals(""))
                        {
                            row.Cells[sl].Value = (j + 1).ToString();
                            for (k = 0; k < g1.ColumnCount; k++)
                            {
                                g1.Rows[j + 1].Cells[k].Value = row.Cells[k].Value.ToString();
                                g1.Rows[j+1].Cells[sl].Value = (j + 2).ToString();
                            }
                        }
                    }
                    // Empties every cell of row l and then restores its serial, l+1.
                    for (k = 0; k < g1.ColumnCount; k++)
                    {
                        g1.Rows[l].Cells[k].Value = "";
                        g1.Rows[l].Cells[sl].Value = (l + 1).ToString();
                    }
                    // Resets the line editor boxes to match the new empty row.
                    txtSl.Text = (l + 1).ToString();
                    txtCy.Text = "";
                    txtIc.Text = "";
                    txtQy.Text = "0.00";
                    txtRt.Text = "0.00";
                    txtBh.Text = "";
                    txtUt.Text = "";
 
                    txtAm.Text = "0.00";
                    txtIt.Text = "";
                    
            }
            catch (Exception ex)
            { ex.ToString(); }
        }

        /// <summary>
        /// Returns the form to new-entry state. It re-enables add and disables edit and remove. It
        /// resets the source-id tags to "0", which the save path treats as a new receipt, and
        /// fetches a fresh entry number.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
                int i = 0, j = 0;
                DataGridViewRow row = null;
                    btnAddReceipt.Enabled = true;
                    btnEditReceipt.Enabled = false;
                    btnRemoveReceipt.Enabled = false;
                txtInvNo.ReadOnly = false;
                    btnExcel.Enabled = false;
                        btnAddTransfer.Enabled = true;
                        btnEditTransfer.Enabled = false;
                        btnRemoveTransfer.Enabled = false;
                btnSearchReceipt.Tag = "0";
                btnSearchTransfer.Tag = "0";
                btnInvNo.Tag = "0";
                    txtInvNo.Text = "";
                chkAuto.Checked = true;
                // The party combo resets to its first item when it has only one entry, or on issue
                // or return forms.
                if(cmbParty.Items.Count==1 || this.Tag.ToString().Contains("issue")|| this.Tag.ToString().Contains("return"))
                        cmbParty.SelectedIndex = 0;

                txtRemarks.Text = "";
                    txtSl.Text = "1";
                    txtCy.Text = "";
                    txtIc.Text = "";
                    txtDmg.Text = "0";
                    txtQy.Text = "0";
                    txtRt.Text = "0.00";
                    txtBh.Text = "";
                    txtIt.Text = "";
                    txtCc.Text = "";
                    txtTx.Text = "0.00";
                    txtUt.Text = "";

                chkExpired.Checked = false;
                lblTotal.Text = "0.00";
                txtAddRs.Text = "0.00";
                txtLessRs.Text = "0.00";
                // Both quantity tags go back to "0".
                txtNewQty.Tag = "0";
                lblNewQty.Tag = "0";
                try
                {
                    txtEntryNo.Text = DbModule.getEntryNoWithYear(txtEntryNo.Tag.ToString(), DbModule.loginLocationId);
                    // Every row except the last is blanked. Columns from index igh onward hold "0"
                    // rather than an empty string.
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        row = g1.Rows[i];
                        for (j = 0; j < g1.ColumnCount; j++)
                            row.Cells[j].Value = "";
                        for (j = igh; j < g1.ColumnCount; j++)
                            row.Cells[j].Value = "0";
                    }
                    g1R = 0;
                    // The starting cell is ic when lblCc.Tag is "0", and cc otherwise.
                    g1.CurrentCell = g1.Rows[g1R].Cells[lblCc.Tag.ToString().Equals("0") ? ic : cc];
                    // formLoaded is set before the simulated cell click so the click handler runs
                    // as on a loaded form.
                    formLoaded = true;
                    g1_CellClick(sender, new DataGridViewCellEventArgs(lblCc.Tag.ToString().Equals("0") ? ic : cc, g1R));
                    txtIc.Focus();
                    // Transfer and receipt forms default the party text to lblParty.Tag.
                    if (this.Tag.ToString().Contains("transfer") || this.Tag.ToString().Contains("receipt"))
                        cmbParty.Text = lblParty.Tag.ToString();
                }
                catch (Exception ex)
                { ex.ToString(); }
        }
        /// <summary>
        /// Shared Enter handler for the quantity, damage, rate and expiry boxes. It clears a zero
        /// value so typing replaces it. A parse failure on non-numeric text is caught.
        /// </summary>
        private void txtQy_Enter(object sender, EventArgs e)
        {
            try
            {
                // When the current row's bhMust is "N", entering quantity disables the batch and
                // expiry boxes.
                if (sender == txtQy && g1.CurrentRow.Cells[bhm].Value.ToString().Equals("N"))
                {
                    txtBh.Enabled = false;
                    txtEy.Enabled = false;
                }
                if (sender == txtQy)
                {
                    if (float.Parse(txtQy.Text) == 0)
                        txtQy.Text = "";
                }
                else if (sender == txtDmg)
                {
                    if (float.Parse(txtDmg.Text) == 0)
                        txtDmg.Text = "";
                }
                else if (sender == txtRt)
                {
                    if (float.Parse(txtRt.Text) == 0)
                        txtRt.Text = "";
                }
                else if (sender == txtEy)
                {
                    // A "00/00" expiry becomes "/" with the caret at the start, so the month is
                    // typed before the slash.
                    if (txtEy.Text.Equals("00/00"))
                    {
                        txtEy.Text = "/";
                        txtEy.Select(0, 0);
                    }
                }
            }
            catch (Exception ex)
            { ex.ToString(); }
        }
    }
}
