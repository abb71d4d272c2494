/*
 * Records the return of rented items against an issue and reports on rentals. The return handler
 * first checks the cart in grid g2. It then builds a single multi-statement SQL batch that undoes
 * any earlier posting for the issue, restores stock, rewrites the return rows, posts payment and
 * discount journal lines and updates the issue master. That batch runs in one transaction. Three
 * search handlers fill grids g3, g4 and g5 with outstanding items, returned items and receipts,
 * and footer grids g42 and g52 show their totals. All database work shares the command cmdT, so
 * its parameters are cleared before and after each use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ExcelLibrary.SpreadSheet;
using ExcelLibrary.CompoundDocumentFormat;
using ExcelLibrary.BinaryDrawingFormat;
using ExcelLibrary.BinaryFileFormat;

namespace Welsaren
{
    public partial class RentIssueMaster : Form
    {
        /// <summary>
        /// Serves both Add and Edit, telling them apart by comparing sender with btnAdd2 and
        /// btnEdit2. It runs in three phases: validation, building the SQL text in acType with its
        /// parameter list, and one transactional execute. Any failed check shows a message and
        /// returns before the database is touched.
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            // The progress bar runs to 200 and is stepped to 25, 75, 125 and 195 as each stage
            // finishes.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // selDate comes from the payment date picker dtpDate23 and is the date written into
            // the sources row. dateId is checked below and also stored in each journal row.
            string selDate = CModule.yyyymmdd(dtpDate23.Text), dateId = CModule.dateTimeId(), errStr = "", rowStatus = "", entryStatus = "";
            DataGridViewRow dRow = null; int i = 0, sl = 0, rowCount = 0;
            // srcIdIm is the issue being returned, taken from btnSearch2.Tag, which btnClear2
            // resets to "0". custCod starts at "0" and is replaced from lblSaleTo2.Tag during
            // validation.
            string srcIdIm = btnSearch2.Tag.ToString(), regSlFollowYear = "", firmId = "1", acType = "", stockId = "0", custCod = "0";
            float payment = 0;
            DataGridViewRow nRow = null; int currTotRetQty = 0;
            SqlDataReader sRdr = null;
            List<SqlParameter> sqlParams = new List<SqlParameter>();
            //Date conversion check
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //validate data     
            try
            {
                // The loop stops one row short of the grid's end, so the last row is never
                // checked. This also guarantees that g2.Rows[i + 1] exists for the duplicate check
                // below.
                for (i = 0; i < g2.Rows.Count - 1; i++)
                {                   
                    dRow = g2.Rows[i];
                    // Only rows that have a code and are flagged "Y" are part of the cart.
                    // rowCount counts them so that an empty cart can be rejected after the loop.
                    if (!dRow.Cells[cd2].Value.ToString().Equals("") && dRow.Cells[yn2].Value.ToString().Equals("Y"))
                    {
                        //item row count to check for duplicate entries
                        rowCount++;
                        // Compares the calculated duration du02 with the rounded duration du2. For
                        // example, 3.6 against 2 differs by 1.6 and triggers the prompt. Answering
                        // Yes clears askB4SavingIm, so the general save confirmation further down
                        // is skipped.
                        if (Math.Abs(float.Parse(dRow.Cells[du02].Value.ToString()) -
                           float.Parse(dRow.Cells[du2].Value.ToString())) > 1)
                        {
                            askB4SavingIm = false;
                            errStr = "Diifference between Calculated Duration [" + dRow.Cells[du02].Value.ToString() +
                                "] and Rounded Value [" + dRow.Cells[du2].Value.ToString() + "] is more than 1 Day at S# " + (i + 1);
                            if (MessageBox.Show(errStr + "\nContinue with Saving?",
                                  "[Duration & Rounded Value]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                return;
                            }
                        }                     
                        //check salesman no
                        if (dRow.Cells[en2].Value.ToString().Equals("") ||
                            dRow.Cells[eih2].Value.ToString().Equals("") ||
                            dRow.Cells[eih2].Value.ToString().Equals("0"))
                        {
                            errStr = "Salesman Number not Selected at S# " + (i + 1) +
                                "\nType 1st Letter of Salesman Number, then Select Number using Mouse.\n" +
                                "Typing Full Number may not Work Properly";
                            MessageBox.Show(errStr, "[Salesman No Missing!]",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        //check return qty againt outstanding qty
                        if (float.Parse(dRow.Cells[qyh2].Value.ToString()) < float.Parse(dRow.Cells[qy2].Value.ToString()))
                        {
                            errStr = "Returning Qty [" + dRow.Cells[qy2].Value.ToString() +
                                "] Exceeds Issued/Pending Qty [" + dRow.Cells[qyh2].Value.ToString() + "] at S# " + (i + 1);
                            MessageBox.Show(errStr, "[Invalid Returning Qty!]",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        //check for duplicate entry of same item in next row
                        nRow = g2.Rows[i + 1];
                        if (dRow.Cells[skh2].Value.ToString().Equals(nRow.Cells[skh2].Value))
                        {
                            //check if the same item is returned in one goal
                            currTotRetQty = int.Parse(dRow.Cells[qy2].Value.ToString()) +
                                int.Parse(nRow.Cells[qy2].Value.ToString());
                            if (float.Parse(dRow.Cells[qyh2].Value.ToString()) > currTotRetQty)
                            {
                                errStr = "Total Returning Qty [" + currTotRetQty + "] must be Total Issued Qty [" +
                                    dRow.Cells[qyh2].Value.ToString() + "] for the Item " + dRow.Cells[it2].Value.ToString() +
                                    "\n[Max 2 Chances for an Item to Return]";
                                MessageBox.Show(errStr, "[Invalid Returning Qty!]",
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }                                                
                    }
                }
                //if there is no entry
                if (rowCount == 0)
                {
                    MessageBox.Show("No Item in the Return Cart..[Type Y against atleast one Item]", "[Empty Cart!]",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //ac name check
                if (txtAdvance.Tag.ToString().Equals("0"))
                {
                    MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct Main Income A/c Name..",
                        "Incorrect Main Income A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The discount account in txtLessRs2.Tag is required only when a discount above
                // zero is entered.
                if ((txtLessRs2.Tag.ToString().Equals("0") && float.Parse(txtLessRs2.Text) > 0))
                {
                    MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
                        "Incorrect Discount Allowed A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //customer no match check & payment no
                custCod = lblSaleTo2.Tag.ToString();
                custCod = custCod.Equals("1") && !txtSaleTo2.Text.Equals("CASH") ? "0" : custCod;
                //abs(grandtotal)!= payment && not a regd customer
                if (Math.Abs(float.Parse(lblGrandTotal2.Text)) != float.Parse(txtPayment2.Text) && int.Parse(custCod) < 2)
                {
                    errStr = txtSaleTo2.Text + " is not in the Regd Customer List" +
                        " [See Customers->New Cuatomer Page]\n";
                    MessageBox.Show(errStr + "So Type Exact Amount in " + lblPayment2.Text + " Box", "[Incorrect Data Entry!]",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "[Incorrect Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mainPgbar.Visible = false;
                return;
            }
            //ask for saving based on auto flag
            if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "[Return of Rented Items]",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            //load data into table
            try
            {
                //next serial no and entry no settings
                acType = "select 'sl' 'fentry',convert(varchar,case when max(slNo) is null then 1 else " +
                    "max(slNo)+1 end) 'entryValue' from journal j left join " +
                    "sources s on j.srcid=s.srcId  WHERE fdate='" + CModule.yyyymmdd(dtpDate.Text) +
                    "' UNION  select fentry,entryValue from registrytable where fentry in('slNoFollowsYear') " +
                    "UNION SELECT fentry,entryValue FROM locations WHERE fentry in('receiptNo'," +
                    "'voucherNo','rentIssueNo') AND locationId=" + DbModule.loginLocationId;
                cmdT.CommandText = acType;
                sRdr = cmdT.ExecuteReader();
                mainPgbar.Value = 75;
                // receiptEntryNo is a form field, so the value read here is also what btnClear2
                // later uses to propose the next receipt number.
                while (sRdr.Read())
                {
                    if (sRdr[0].ToString().Equals("slNoFollowsYear"))
                    {
                        regSlFollowYear = sRdr[1].ToString();
                    }
                    else
                        if (sRdr[0].ToString().Equals("receiptNo"))
                        {
                            receiptEntryNo = sRdr[1].ToString();
                        }
                        else
                            if (sRdr[0].ToString().Equals("sl"))
                            {
                                sl = Int32.Parse(sRdr[1].ToString());
                            }
                }
                sRdr.Close();
                // Receipt numbers are generated only for Add with Auto ticked. An Edit keeps the
                // number already in txtEntryNo2, and an empty generated number stops the save.
                if (sender == btnAdd2 && chkAuto2.Checked)
                {
                    txtEntryNo2.Text = DbModule.getEntryNoWithYear2(receiptEntryNo, regSlFollowYear);
                    if (txtEntryNo2.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("Receipt Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]",
                            "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                //SAVE AT TOP LEVEL BILL TABLE
                acType = "declare @pSrcId int;";
                acType += "set @pSrcId=0;";
                //update master sale in journal/sources table
                acType += "delete from journal where srcId=" + btnAdd2.Tag.ToString() + ";";
                acType += "delete from sources where srcId=" + btnAdd2.Tag.ToString() + ";";
                //update stock, rentitemsStock table stockId
                acType += "update s set s.curstock=s.curstock-sb.rtnQty from rentitemsStock s join " +
                    "rentReturnSub sb on s.stockId=sb.stockId where sb.srcId=" + srcIdIm + ";";
                //update master return in rentReturnSub
                acType += "delete from rentReturnSub where srcId=" + srcIdIm + ";";
                // @discount is always added because the issue master update at the end of the
                // batch uses it whether or not a discount journal row is written.
                sqlParams.Add(new SqlParameter("@discount", SqlDbType.Decimal) { Value = txtLessRs2.Text });
                //new return entry
                payment = float.Parse(g22.Columns[am2].HeaderText) - float.Parse(txtAdvance2.Text);
                // entryStatus goes into the sources note as @pymntNote: "Rent Charges" for a
                // registered account, otherwise the typed customer name.
                entryStatus = int.Parse(custCod) > 1 ? "Rent Charges" : txtSaleTo2.Text;
                //transaction type cash or indent type [Full Payment, Advance or Pending Balance]
                if (payment != 0 || float.Parse(txtLessRs2.Text) > 0 || 
                    (float.Parse(txtPayment2.Text) > 0 && int.Parse(custCod) > 1))
                {
                    //master srcid
                    acType += "set @pSrcId=(SELECT IDENT_CURRENT('sources'));";
                    // A sources row is added only when a net payment, a discount or a registered
                    // customer's final payment is posted. Its id is read after the insert from
                    // SCOPE_IDENTITY(), and the journal rows below use @pSrcId as
                    // their srcId.
                    acType += "set @pSrcId=@pSrcId+1;";
                    acType += "INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt,cb)" +
                               " values(@rcptNo,'" + selDate +
                               "'," + DbModule.loginLocationId + ",@pymntNote,'T','N');";
                    acType += "set @pSrcId=SCOPE_IDENTITY();";
                    // An unregistered named customer (custCod "0") is posted against account 1 in
                    // the journal rows that follow.
                    custCod = custCod.Equals("0") ? "1" : custCod;
                    if (payment > 0)
                    {
                        //journal
                        acType += "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId," +
                            "firmId,subFirmId) values(" + custCod + "," + txtAdvance.Tag.ToString() + ",@pSrcId," + payment + "," +
                            sl + "," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + dateId + "," + firmId + ",0);";
                    }
                    else if (payment < 0)
                    {
                        //journal
                        acType += "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId," +
                           "firmId,subFirmId) values(" + txtAdvance.Tag.ToString() + "," + custCod + ",@pSrcId," + Math.Abs(payment) + "," +
                           sl + "," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + dateId + "," + firmId + ",0);";
                    }
                    //discount
                    if (float.Parse(txtLessRs2.Text) > 0)
                    {
                        // The discount row debits the discount account from txtLessRs2.Tag and
                        // credits the customer, using the shared @discount value.
                        acType += "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId," +
                            "firmId,subFirmId) values(" + txtLessRs2.Tag.ToString() + "," + custCod + ",@pSrcId," +
                            "@discount," + sl + "," + DbModule.loginUserId + "," + DbModule.loginLocationId +
                            ",1," + dateId + "," + firmId + ",0);";
                    }
                    //final payment for credit account
                    if ((float.Parse(txtPayment2.Text) > 0 && int.Parse(custCod) > 1))
                    {
                        //journal
                        acType += "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId," +
                            "firmId,subFirmId) values(1," + custCod + ",@pSrcId,@finalPayment," +
                            sl + "," + DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," +
                            dateId + "," + firmId + ",0);";
                        // @finalPayment is added only in this branch, and only this INSERT refers
                        // to it.
                        sqlParams.Add(new SqlParameter("@finalPayment", SqlDbType.Decimal) { Value = txtPayment2.Text });
                    }                    
                }
                //items details
                for (i = 0; i < g2.Rows.Count - 1; i++)
                {
                    // The second loop writes a rentReturnSub row for each cart row and adds the
                    // returned quantity back to stock. Each row's parameters carry the row index
                    // as a suffix, for example @rtnQty0 and @rtnQty3, so they stay distinct within
                    // the one batch.
                    dRow = g2.Rows[i];
                    stockId = dRow.Cells[skh2].Value.ToString();
                    if (!dRow.Cells[cd2].Value.ToString().Equals("") && !dRow.Cells[yn2].Value.ToString().Equals("")
                        && dRow.Cells[yn2].Value.ToString().Equals("Y"))
                    {
                        acType += "insert into rentReturnSub(srcId,stockId,returnDate,returnTime,rent,duration,rtnqty,rtnEmpId) " +
                             "values(" + srcIdIm + ",@stockId" + i + ",@returnDate" + i + ",@returnTime" + i + ",@rent" + i +
                             ",@duration" + i + ",@rtnQty" + i + ",@rtnEmpId" + i + ");" +
                             "update rentitemsStock set curstock=curstock+@rtnQty" + i +
                             " where stockId=@stockIdH" + i + ";";
                        sqlParams.Add(new SqlParameter("@stockId" + i, SqlDbType.Int) { Value = stockId });
                        // This is the only return-row parameter created without an explicit
                        // SqlDbType, so its type is inferred from the formatted date string.
                        sqlParams.Add(new SqlParameter("@returnDate" + i, CModule.yyyymmdd(dRow.Cells[dt2].Value.ToString())));
                        sqlParams.Add(new SqlParameter("@returnTime" + i, SqlDbType.Decimal) { Value = dRow.Cells[tm2].Value.ToString() });
                        sqlParams.Add(new SqlParameter("@rent" + i, SqlDbType.Decimal) { Value = dRow.Cells[am2].Value.ToString() });
                        sqlParams.Add(new SqlParameter("@duration" + i, SqlDbType.Decimal) { Value = dRow.Cells[du2].Value.ToString() });
                        sqlParams.Add(new SqlParameter("@rtnQty" + i, SqlDbType.Int) { Value = dRow.Cells[qy2].Value.ToString() });
                        sqlParams.Add(new SqlParameter("@rtnEmpId" + i, SqlDbType.Int) { Value = dRow.Cells[eih2].Value.ToString() });
                        sqlParams.Add(new SqlParameter("@stockIdH" + i, SqlDbType.Int) { Value = dRow.Cells[skh0].Value.ToString() });
                    }
                }
                // rowStatus is reused as the remarks text and becomes "NA" when the box is empty.
                rowStatus = txtRemarks2.Text.Equals("") ? "NA" : txtRemarks2.Text;
                // The stored payment takes its sign from the grand total label. A label of
                // "-50.00" with a payment of 50 stores -50, which btnSearch5 then lists as a
                // Refund.
                payment = (lblGrandTotal2.Text.Contains("-") ? -1 : 1) * float.Parse(txtPayment2.Text);
                // rentIssueSub.rtnQty is recomputed as the sum of all return rows per stock for
                // this issue. Because it runs after the new rows are inserted, an edited return
                // replaces the old totals rather than adding to them.
                acType += "update sb set sb.rtnQty=sb2.rtnQty from rentIssueSub sb join(select srcId,stockId,sum(rtnQty) 'rtnQty' " +
                     "from rentReturnSub group by srcId,stockId)sb2 on sb.srcId=sb2.srcId and sb.stockId=sb2.stockId where sb.srcId=" +
                     srcIdIm + ";" +
                     "update rentIssueMaster set discount=@discount,remarks=@remarks,amount=" +
                     float.Parse(g22.Columns[am2].HeaderText) + ",payment=" + payment + ",paymentDate='" +
                     CModule.yyyymmdd(dtpDate23.Text) + "',pmtEntryNo=@pmtEntryNo,pmtSrcId=@pSrcId where srcId=" + srcIdIm;
                if (sender == btnAdd2 && chkAuto2.Checked)
                {
                    //update receipt no in locations table
                    acType += "update locations set entryvalue=@entryValue where fentry='receiptNo' and locationId=" + DbModule.loginLocationId + ";";
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "[Incorrect Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mainPgbar.Visible = false;
                return;
            }
            //insert to issue master and sub in the transaction
            SqlTransaction sTran = DbModule.con.BeginTransaction();
            cmdT.Transaction = sTran;
            try
            {
                // Parameters are cleared first so that names left over from an earlier command
                // cannot clash with those added here.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@rcptNo", "Rcpt No:" + txtEntryNo2.Text.Trim());
                cmdT.Parameters.AddWithValue("@pymntNote", "[Pymnt] " + entryStatus);
                cmdT.Parameters.AddWithValue("@remarks", rowStatus);
                cmdT.Parameters.AddWithValue("@pmtEntryNo", txtEntryNo2.Text.Trim());
                cmdT.Parameters.AddWithValue("@entryValue", txtEntryNo2.Text);
                cmdT.Parameters.AddRange(sqlParams.ToArray());
                cmdT.CommandText = acType;
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                mainPgbar.Value = 125;
                // After the commit, the stock autocomplete lists are rebuilt so that the returned
                // items become selectable again.
                sTran.Commit();
                //load account nos, item codes in authosuggest box after save
                acAcNoList.Clear();
                acAcNoList2.Clear();
                //stockid,itemid,code
                acType = "select convert(varchar,s.stockId)+';'+r.fitem+';'+s.code+';'+convert(varchar,case when s.rent>0 then s.rent else r.rent end)+';'+" +
                    "c.rentfor+';'+convert(varchar,s.curstock),s.code,'sk' 'ftype' from rentitemsStock s " +
                    "join rentitems r join rentcategory c on r.catId=c.catId on s.itemId=r.itemId " +
                    "where s.curstock>0 and s.locationId=" + DbModule.loginLocationId;
                cmdT.CommandText = acType;
                sRdr = cmdT.ExecuteReader();
                mainPgbar.Value = 195;
                while (sRdr.Read())
                {
                    if (sRdr[2].ToString().Equals("sk"))
                    {
                        acAcNoList.Add(sRdr[1].ToString());
                        //acCode,acId
                        acAcNoList2.Add(sRdr[0].ToString(), sRdr[1].ToString());
                    }
                }
                sRdr.Close();
                errStr = "OK..[" + rowCount.ToString() + " Entries Returned].\nIssue Status of Returned Items Set to [Ready for Issue].\n" +
                    "If not Ready and requires Repair, See Category Master->Repairs Page->Set Status as [Under Repair]";
                //clear TextBoxes
                MessageBox.Show((sender == btnEdit2 ? "OK, Edited" : errStr), "[Return of Items]",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Both save buttons are disabled, and the form is cleared with btnClear2 as
                // sender, so a new receipt number is proposed.
                btnAdd2.Enabled = false;
                btnEdit2.Enabled = false;
                btnClear2_Click(btnClear2, e);
             }
                catch (Exception err)
                {
                    // Error text containing "UQ" is reported as a duplicate receipt number, and
                    // text containing "check" as an over-return. Anything else shows the first 25
                    // characters of the exception text.
                    sTran.Rollback();
                    cmdT.Parameters.Clear();
                    if (err.Message.ToString().Contains("UQ"))
                    {
                        errStr = "Receipt/Bill No " + txtEntryNo2.Text + " exists..";
                        MessageBox.Show(errStr, "[Duplicate Entry!]",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        if (err.Message.ToString().ToLower().Contains("check"))
                        {
                            errStr = "Total Returning Qty Exceeds Issued Qty in One Item..";
                            MessageBox.Show(errStr, "[Invalid Return Qty!]",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(err.ToString().Substring(0, 25), err.Message.ToString(),
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }                    
                }
            // Reached after both a successful save and a failed transaction.
            mainPgbar.Visible = false;
        }
        private void btn24Hour_Click(object sender, EventArgs e)
        {
            // Shows the text from CModule.get24HourChart in a message box.
            MessageBox.Show(CModule.get24HourChart(), "[24 Hour]");
        }
        //search returns where not all items are returned
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            // Lists issued items that still have an outstanding quantity (isuqty greater than
            // rtnqty) at the login location. Customer and mobile come from customers for account
            // issues and from cashnames otherwise.
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g3.DataSource = null;
            try
            {
                DataGridViewRow dRow;
                string sTemp = "select 0 'S#',rm.entryNo 'Issue No',convert(varchar,rm.issuedate,103) + '-' + convert(varchar,rm.issuetime) 'Issue Date'," +
                    "s.Code,r.fitem 'Item Name',sb.isuqty-sb.rtnqty 'Qty',case when rm.accId>0 then c.customer + ' [C]' else n.fname end 'Customer'," +
                    "case when rm.accId>0 then c.phone else n.mobile end 'Mobile' from rentIssueSub sb join rentitemsStock s on sb.stockId=s.stockId join " +
                    "rentitems r on s.itemId=r.itemId join rentIssueMaster rm on sb.srcId=rm.srcId left join customers c on rm.accId=c.accId left join " +
                    "cashnames n on rm.srcId=n.srcId WHERE sb.isuqty>sb.rtnqty and rm.locationId=" + DbModule.loginLocationId;
                // @name is used twice in the filter but added once, matching either the customer
                // or the cash name with a contains match.
                cmdT.Parameters.Clear();
                if (!txtName3.Text.Trim().Equals(""))
                {
                    sTemp += " AND (c.customer like @name OR n.fname like @name)";
                    cmdT.Parameters.AddWithValue("@name", "%" + txtName3.Text.Trim() + "%");
                }
                if (!txtItemName3.Text.Trim().Equals(""))
                {
                    sTemp += " AND r.fitem like @itemName";
                    cmdT.Parameters.AddWithValue("@itemName", "%" + txtItemName3.Text.Trim() + "%");
                }
                // Sorts by issue date and then by the numeric tail of entryNo, starting at its
                // first digit. For example, "RI125" has its first digit at position 3, so right(…,
                // 5-2) gives "125", which sorts as 125. A tail that is not all digits makes the
                // convert fail, and the grid stays empty.
                cmdT.CommandText = sTemp + " order by rm.issueDate,convert(int,right(rm.entryNo,len(rm.entryNo)-(patindex('%[0-9]%',rm.entryNo)-1)))";
                da.SelectCommand = cmdT;
                da.Fill(ds);
                cmdT.Parameters.Clear();
                g3.DataSource = ds.Tables[0];
                g3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Column widths are percentages of tabMain3's width. At 1000 pixels that gives 50,
                // 100, 150, 100, 250, 70, 250 and 100.
                int wid = tabMain3.Width;
                g3.Columns[0].Width = (wid * 5) / 100;
                g3.Columns[1].Width = (wid * 10) / 100;
                g3.Columns[2].Width = (wid * 15) / 100;
                g3.Columns[3].Width = (wid * 10) / 100;
                g3.Columns[4].Width = (wid * 25) / 100;
                g3.Columns[5].Width = (wid * 7) / 100;
                g3.Columns[6].Width = (wid * 25) / 100;
                g3.Columns[7].Width = (wid * 10) / 100;                
                //search enable
                btnExcel3.Enabled = true;
                //assign s#
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    dRow = g3.Rows[i];
                    dRow.Cells[0].Value = (i + 1).ToString();
                }
            }
            catch (Exception)
            {
                cmdT.Parameters.Clear();
            }
        }
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g4.DataSource = null;
            DataGridViewRow dRow;
            // Dates are written as year-month-day without zero padding, so single-digit months and
            // days appear as one digit.
            string fDate = dtpFrom4.Value.Year + "-" + dtpFrom4.Value.Month + "-" + dtpFrom4.Value.Day,
                tDate = dtpTo4.Value.Year + "-" + dtpTo4.Value.Month + "-" + dtpTo4.Value.Day;
            float totalum = 0, netDays = 0, totalTime = 0;
            TimeSpan diff = DateTime.Now - DateTime.Now;
            string[] fullTime = null, retTime = null;
            try
            {
                // Joins each issue line to its return rows within the date range. 'Duration' comes
                // back blank and is filled per row below, and 'Rent for' feeds that calculation
                // but is hidden from view.
                string sTemp = "select 0 'S#',rm.entryNo 'Issue No',s.Code,convert(varchar,rm.issuedate,103) + '-' + convert(varchar,rm.issuetime) 'Issue Date'," +
                    "convert(varchar,sb2.returnDate,103) + '-' + convert(varchar,sb2.returntime) 'Return Date','' 'Duration',sb2.duration 'Rounded'," +
                    "sb2.rent 'Amount',r.fitem 'Item Name',cy.rentfor 'Rent for', case when rm.accId>0 then c.customer + ' [C]' else n.fname end 'Customer'," +
                    "case when rm.accId>0 then c.phone else n.mobile end 'Mobile' from rentIssueSub sb join rentReturnSub sb2 on sb.srcId=sb2.srcId " +
                    "and sb.stockId=sb2.stockId join rentitemsStock s on sb.stockId=s.stockId join rentitems r on s.itemId=r.itemId join " +
                    "rentcategory cy on r.catId=cy.catId join rentIssueMaster rm on sb.srcId=rm.srcId left join customers c on rm.accId=c.accId left join " +
                    "cashnames n on rm.srcId=n.srcId WHERE sb.rtnQty>0 and sb2.returnDate between '" + fDate +
                    "' and '" + tDate + "' and rm.locationId=" + DbModule.loginLocationId;
                cmdT.Parameters.Clear();
                if (!txtName4.Text.Trim().Equals(""))
                {
                    sTemp += " AND (c.customer like @name OR n.fname like @name)";
                    cmdT.Parameters.AddWithValue("@name", "%" + txtName4.Text.Trim() + "%");
                }
                if (!txtItemName4.Text.Trim().Equals(""))
                {
                    sTemp += " AND r.fitem like @itemName";
                    cmdT.Parameters.AddWithValue("@itemName", "%" + txtItemName4.Text.Trim() + "%");
                }                
                cmdT.CommandText = sTemp + " order by sb2.returnDate,convert(int,right(rm.entryNo,len(rm.entryNo)-(patindex('%[0-9]%',rm.entryNo)-1)))";
                da.SelectCommand = cmdT;
                da.Fill(ds);
                cmdT.Parameters.Clear();
                g4.DataSource = ds.Tables[0];
                g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                int wid = tabMain3.Width;
                g4.Columns[0].Width = (wid * 5) / 100;
                g4.Columns[1].Width = (wid * 9) / 100;
                g4.Columns[2].Width = (wid * 9) / 100;
                g4.Columns[3].Width = (wid * 15) / 100;
                g4.Columns[4].Width = (wid * 15) / 100;
                g4.Columns[5].Width = (wid * 9) / 100;
                g4.Columns[6].Width = (wid * 9) / 100;
                g4.Columns[7].Width = (wid * 9) / 100;
                g4.Columns[8].Width = (wid * 15) / 100;
                g4.Columns[9].Visible = false;
                g4.Columns[10].Width = (wid * 20) / 100;
                //total formatting
                g4.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //assign sl no
                for (int i = 0; i < g4.RowCount - 1; i++)
                {
                    dRow = g4.Rows[i];
                    dRow.Cells[sl4].Value = (i + 1).ToString();
                    //total calc
                    totalum += float.Parse(dRow.Cells[am4].Value.ToString());
                    //duration calc
                    if (!dRow.Cells[cd4].Value.ToString().Equals("") &&
                        !dRow.Cells[rf4].Value.ToString().Equals(""))
                    {
                        fullTime = dRow.Cells[id4].Value.ToString().Split(new char[] { '-' });
                        retTime = dRow.Cells[rd4].Value.ToString().Split(new char[] { '-' });
                        totalTime = float.Parse(retTime[1]) - float.Parse(fullTime[1]);
                        diff = DateTime.Parse(retTime[0]) - DateTime.Parse(fullTime[0]);
                        //hour rows
                        if (dRow.Cells[rf4].Value.ToString().Substring(0, 1).Equals("H"))
                        {
                            netDays = (diff.Days) * 24 + totalTime;
                        }
                        else
                        {
                            netDays = 
                                (totalTime > 0 ? diff.Days + 1 : diff.Days);
                        }
                        dRow.Cells[du4].Value = netDays.ToString();
                    }
                }
                // The footer grid g42 copies the column count and widths of g4 and shows the
                // amount total in column 7, formatted with fmtStr.
                g42.ColumnCount = g4.ColumnCount;
                g42.Columns[7].HeaderText = string.Format(fmtStr, totalum);
                btnExcel4.Enabled = true;
                for (int i = 0; i < g4.ColumnCount; i++)
                {
                    g42.Columns[i].Width = g4.Columns[i].Width;
                }
            }
            catch (Exception)
            {
                cmdT.Parameters.Clear();
            }
        }
        /// <summary>
        /// Lists receipts for the date range as a union of advances by issue date, final payments
        /// (payment above 0) and refunds (payment below 0) by payment date. Refund amounts stay
        /// negative, so they reduce the grand total.
        /// </summary>
        private void btnSearch5_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            g5.DataSource = null;
            DataGridViewRow dRow;
            string selqry, selqry2, wstr = " order by fdate,receipt",
                fDate = dtpFrom5.Value.Year + "-" + dtpFrom5.Value.Month + "-" + dtpFrom5.Value.Day,
                tDate = dtpTo5.Value.Year + "-" + dtpTo5.Value.Month + "-" + dtpTo5.Value.Day;
            float grandTot = 0;
            // The location and optional name filter are appended to all three queries, which share
            // the single @name parameter.
            string wstrIm = " and rm.locationId=" + DbModule.loginLocationId;
            try
            {
                cmdT.Parameters.Clear();
                if (!txtName5.Text.Trim().Equals(""))
                {
                    wstrIm += " AND (c.customer like @name OR n.fname like @name)";
                    cmdT.Parameters.AddWithValue("@name", "%" + txtName5.Text.Trim() + "%");
                }
                //advance details
                selqry = "select 0 'S#',rm.entryNo 'Ref No',convert(varchar,rm.issuedate,103)'Date'," +
                    "case when rm.accId>0 then c.customer else n.fname end 'Customer',advance 'Amount', 'Advance' 'Receipt'," +
                    "rm.issuedate 'fdate' from rentIssueMaster rm left join " +
                    "customers c on rm.accId=c.accId left join cashnames n on rm.srcId=n.srcId where advance>0 AND " +
                    "rm.issuedate between '" + fDate + "' and '" + tDate + "'" + wstrIm;
                //final payment details
                selqry2 = " union select 0 'S#',rm.pmtEntryNo 'Ref No',convert(varchar,rm.issuedate,103)'Date'," +
                    "case when rm.accId>0 then c.customer else n.fname end 'Customer',payment 'Amount', 'F/Payment' 'Receipt'," +
                    "rm.paymentdate 'fdate' from rentIssueMaster rm left join customers c on rm.accId=c.accId left join cashnames n on rm.srcId=n.srcId " +
                    "where payment>0 AND rm.paymentDate between '" + fDate + "' and '" + tDate + "'" + wstrIm;
                //refund given details
                selqry2 += " union select 0 'S#',rm.pmtEntryNo 'Ref No',convert(varchar,rm.issuedate,103)'Date'," +
                    "case when rm.accId>0 then c.customer else n.fname end 'Customer',payment 'Amount', 'Refund' 'Receipt'," +
                    "rm.paymentdate 'fdate' from rentIssueMaster rm left join customers c on rm.accId=c.accId left join cashnames n on rm.srcId=n.srcId " +
                    "where payment<0 AND rm.paymentDate between '" + fDate + "' and '" + tDate + "'" + wstrIm;
                // UNION drops rows that are identical in every column, and the hidden fdate column
                // exists only so that the combined rows can be ordered by it.
                cmdT.CommandText = selqry + selqry2 + wstr;
                da.SelectCommand = cmdT;
                da.Fill(ds);
                cmdT.Parameters.Clear();
                g5.DataSource = ds.Tables[0];                
                g5.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                int wid = tabMain3.Width;
                g5.Columns[0].Width = (wid * 5) / 100;
                g5.Columns[1].Width = (wid * 10) / 100;
                g5.Columns[2].Width = (wid * 10) / 100;
                g5.Columns[3].Width = (wid * 40) / 100;
                g5.Columns[4].Width = (wid * 15) / 100;
                g5.Columns[5].Width = (wid * 10) / 100;
                g5.Columns[6].Visible = false;
                //assign sl no and total
                for (int i = 0; i < g5.RowCount - 1; i++)
                {
                    dRow = g5.Rows[i];
                    dRow.Cells[0].Value = (i + 1).ToString();
                    // Sums column 4 over the listed rows, skipping the last row as the numbering
                    // loop does.
                    grandTot += float.Parse(dRow.Cells[4].Value.ToString());                    
                }
                g52.ColumnCount = g5.ColumnCount;
                g52.Columns[4].HeaderText = string.Format(fmtStr, grandTot);
                // The footer grid g52 mirrors g5's columns and widths and shows the grand total
                // under the Amount column.
                g52.Columns[3].HeaderText = "GRAND TOTAL";
                for (int i = 0; i < g5.ColumnCount; i++)
                {
                    g52.Columns[i].Width = g5.Columns[i].Width;
                }
            }
            catch (Exception)
            {
                cmdT.Parameters.Clear();
            }
        }
        /// <summary>
        /// Resets the return page. formLoaded is false while fields are reset and is set back to
        /// true at the end, even when an exception was swallowed.
        /// </summary>
        private void btnClear2_Click(object sender, EventArgs e)
        {
            DataGridViewRow dRow = null;
            formLoaded = false;
            try
            {
                for (int i = 0; i < g2.RowCount - 1; i++)
                {
                    dRow = g2.Rows[i];
                    for (int j = 0; j < g2.ColumnCount; j++)
                    {
                        // Cells are set to "" rather than null so that the Value.ToString() calls
                        // in btnAdd2_Click still work on these rows.
                        dRow.Cells[j].Value = "";
                    }
                }
                txtCustNo2.Text = "";
                txtSaleTo2.Text = "";
                // A customer tag of "0" and a search tag of "0" mean no customer and no issue are
                // selected.
                lblSaleTo2.Tag = "0";
                txtPhone2.Text = "";
                dtpDate2.Text = CModule.systemDate.ToLongDateString();
                btnSearch2.Tag = "0";
                // The time uses unpadded hour and minute, so 9:05 becomes "9.5".
                txtTime2.Text = DateTime.Now.Hour + "." + DateTime.Now.Minute;
                dtpDate22.Text = dtpDate2.Text;
                dtpDate23.Text = dtpDate2.Text;
                txtTime22.Text = txtTime2.Text;
                txtSL2.Text = "";
                txtCode2.Text = "";
                txtItemName2.Text = "";
                txtReturn2.Text = "";
                txtQty2.Text = "1";
                txtDur2.Text = "0.00";
                txtDur02.Text = "0.00";
                txtAdvance2.Text = "0.00";
                txtLessRs2.Text = "0.00";
                txtBalance2.Text = "0.00";
                lblGrandTotal2.Text = "0.00";
                txtPayment2.Text = "0.00";
                g22.Columns[am2].HeaderText = "0.00";
                txtEmpNo2.Text = "";
                lblPayment2.Text = "Final Payment";
                lblDate23.Text = "Payment Date";
                btnAdd2.Enabled = true;
                btnEdit2.Enabled = false;
                lblEmpName2.Text = "";
                // A new receipt number is proposed only when the sender is btnClear2, which
                // includes the call made after a successful save. The slNoFollowsYear flag is
                // passed as "0" here.
                if (sender == btnClear2)
                {
                    txtEntryNo2.Text = DbModule.getEntryNoWithYear2(receiptEntryNo, "0");
                }
                txtIssueNo2.Focus();
                lblOsBalance2.Text = "O/s Balance";
                // prevEmpNo2 is emptied so that the next salesman entry starts fresh.
                prevEmpNo2 = "";
            }
            catch (Exception) { }
            formLoaded = true;
        }                
    }                    
}
