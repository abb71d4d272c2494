/*
 * Runs a patient payment screen. Searching a patient number loads the patient's details, the
 * current room for an in-patient, and a ledger of charges and collections since a cutoff date into
 * grid g1, with totals shown in the headers of a second grid g12 and in text boxes. Saving a
 * payment checks dates and entries, then writes a source, a collection register row, journal rows
 * and, for non-cash modes, a non-cash source row inside one transaction, retrying up to three
 * times on duplicate receipt numbers. cmdR does the reads and cmdW the writes. Closing frees the
 * form's slot in CModule.displayorder.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class BillPreperation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the ledger for the typed patient number and does nothing when the box is empty.
        /// Clearing controls and reloading the cutoff date happen only when the search button
        /// itself is the sender, so other senders keep the current dtpFromDate. The whole body sits
        /// in a try with an empty catch, so any failed parse or query stops the load without a
        /// message. It ends by running btnSearchPatientNo1_Click with the same sender.
        /// </summary>
        private void btnSearchPatientNo_Click(object sender, System.EventArgs e)
        {
            if (!txtPatientNo.Text.Equals(""))
            {
                try
                {
                    int patientId = 0, ipId = 0;
                    SqlDataReader dr = null;
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    DataSet ds = new DataSet();
                    DataGridViewRow ro;
                    int i = 0;
                    // totalDr sums the amounts of rows whose particulars have no "*", and
                    // totalCreditAmout sums those that do. Both totals feed the balance figures
                    // further down.
                    float totalDr = 0; float totalDiscount = 0; float totalInsurance = 0; float totalCreditAmout = 0;
                    // dateS1 holds the previous row's date. It starts empty, so the first row
                    // always keeps its date.
                    string dateS, dateS1 = "";
                    if (sender == btnSearchPatientNo) clearControls(true, true, false, false);
                    // Single quotes are doubled to fit the SQL text literal. The lookup result is
                    // parsed as an int, so a non-numeric result throws to the outer catch.
                    patientId = int.Parse(DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'"));
                    if (patientId > 0)
                    {
                        fillPatientDetails(patientId, txtPatientNo.Text.Trim());
                    }
                    else
                    {
                        // Returns before any grid or room control is changed.
                        MessageBox.Show("Not a Registered Patient", "Incorrect Patient#!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // ipId stays 0 when the procedure returns no row. Only the first row is read.
                    cmdR.CommandText = "select_ipDetails_on_patientId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read()) ipId = int.Parse(dr["ipId"].ToString());
                    dr.Close();
                    // Same as testing ipId != 0. A nonzero ipId means an in-patient record exists,
                    // so the current room is shown.
                    if (!ipId.ToString().Equals("0"))
                    {
                        grpRoomDetails.Visible = true;
                        cmdR.CommandText = "select_current_RoomDetails_on_ipId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pIpId", SqlDbType.SmallInt).Value = ipId;
                        // The current date is passed as a long date string, and the current hour
                        // as an int from 0 to 23.
                        cmdR.Parameters.Add("@pCurrentDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                        cmdR.Parameters.Add("@pCurrentTime", SqlDbType.Int).Value = int.Parse(DateTime.Now.Hour.ToString());
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            txtRoomDetails.Text = dr["RoomDetails"].ToString();
                            txtFrom.Text = dr["From"].ToString();
                            txtTo.Text = dr["To"].ToString();
                            // The rent is parsed from the reader text and shown with the screen's
                            // number format fmtStr.
                            lblRent.Text = String.Format(fmtStr, float.Parse(dr["Rent"].ToString()));
                        }
                        dr.Close();
                    }
                    else
                    {
                        // With no in-patient record, the room group is hidden. Grid g1 moves up to
                        // its top and grows by 47 pixels to fill the space.
                        grpRoomDetails.Visible = false;
                        g1.Top = grpRoomDetails.Top;
                        g1.Height = g1.Height + 47;
                    }
                    if (sender == btnSearchPatientNo)
                    {
                        // Runs only on a direct search. The cutoff date read here is placed in
                        // dtpFromDate and becomes @pCutOffDate for the ledger query below.
                        cmdR.CommandText = "get_Collection_cutOffDate_op_balance_on_patientId_for_paymentPage";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            float.Parse(dr["opBalance"].ToString());
                            dtpFromDate.Text = dr["cutOffDate"].ToString();
                        }
                        dr.Close();
                    }
                    // The summary check box chooses between a detailed procedure and a summary
                    // procedure. Both results are read through the same column positions: 0
                    // serial, 1 date, 2 particulars, 3 amount, 4 discount, 5 insurance, 6 balance.
                    if (!chkSummary.Checked)
                    {
                        cmdR.CommandText = "get_demand_Collection_Details_on_after_givenDate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                        // Gets 2 when fmtStr is the two-decimal format, otherwise 3.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                        adapter.SelectCommand = cmdR;
                        adapter.Fill(ds);
                        g1.DataSource = ds.Tables[0];
                        // Stopping at RowCount - 1 leaves out the last grid row. In a DataGridView
                        // that allows adding rows, that row is the empty new row.
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            ro = g1.Rows[i];
                            // Column 0 is overwritten with a 1-based serial number.
                            ro.Cells[0].Value = (i + 1).ToString();
                            dateS = ro.Cells[1].Value.ToString();
                            // Repeated dates are blanked. The comparison uses the row's original
                            // date kept in dateS1, not the blanked cell. For dates D1, D1, D1, D2
                            // the grid shows D1, blank, blank, D2.
                            if (dateS1.Equals(dateS)) ro.Cells[1].Value = "";
                            // A "*" in the particulars marks a credit. For example, rows with
                            // amounts 1000 and 300*, where only the second has a star, give
                            // totalDr 1000 and totalCreditAmout 300. Discount and insurance are
                            // summed over every row either way.
                            if (!ro.Cells[2].Value.ToString().Contains("*"))
                                totalDr += float.Parse(ro.Cells[3].Value.ToString());
                            else
                                totalCreditAmout += float.Parse(ro.Cells[3].Value.ToString());
                            totalDiscount += float.Parse(ro.Cells[4].Value.ToString());
                            totalInsurance += float.Parse(ro.Cells[5].Value.ToString());
                            dateS1 = dateS;
                        }
                    }
                    else
                    {
                        // The summary branch runs the same totalling without blanking dates.
                        cmdR.CommandText = "get_demand_Collection_Summary_on_after_givenDate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                        adapter.SelectCommand = cmdR;
                        adapter.Fill(ds);
                        g1.DataSource = ds.Tables[0];
                        for (i = 0; i < g1.RowCount - 1; i++)
                        {
                            ro = g1.Rows[i];
                            ro.Cells[0].Value = (i + 1).ToString();
                            if (!ro.Cells[2].Value.ToString().Contains("*"))
                                totalDr += float.Parse(ro.Cells[3].Value.ToString());
                            else
                                totalCreditAmout += float.Parse(ro.Cells[3].Value.ToString());
                            totalDiscount += float.Parse(ro.Cells[4].Value.ToString());
                            totalInsurance += float.Parse(ro.Cells[5].Value.ToString());
                        }
                    }
                    //grid formatting
                    g1.Columns[0].HeaderText = "S#";
                    // Setting headers for columns 0 to 6 requires the result to have at least
                    // seven columns. The detailed branch also touches columns 7 and 8.
                    g1.Columns[1].HeaderText = "Date";
                    g1.Columns[2].HeaderText = "Particulars";
                    g1.Columns[3].HeaderText = "Amount";
                    g1.Columns[4].HeaderText = "Discount";
                    g1.Columns[5].HeaderText = "Insurance";
                    g1.Columns[6].HeaderText = "Balance";
                    if (!chkSummary.Checked)
                    {
                        // Detailed view hides columns 7 and 8 and shows the date column at 85
                        // wide.
                        g1.Columns[7].Visible = false; g1.Columns[8].Visible = false;
                        g1.Columns[1].Width = 85;
                        g1.Columns[2].Width = 270;
                    }
                    else
                    {
                        // Summary view hides the date and gives its width to particulars. The 85
                        // taken from the date plus 270 gives 355, so the grid keeps the same total
                        // width.
                        g1.Columns[1].Visible = false; //date visible=false then Width = 0;
                        g1.Columns[1].Width = 0;
                        g1.Columns[2].Width = 355;
                    }
                    g1.Columns[0].Width = 40;
                    g1.Columns[3].Width = 85;
                    g1.Columns[4].Width = 85;
                    g1.Columns[5].Width = 85;
                    g1.Columns[6].Width = 85;
                    g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Columns 3 to 6 are the numeric ones and are right-aligned.
                    for (int j = 3; j <= 6; j++) g1.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // g12 copies g1's column count and widths, so the totals written into its
                    // headers line up under the matching g1 columns.
                    g12.ColumnCount = g1.ColumnCount;
                    //for setting width of grid 2
                    for (int j = 0; j < g1.ColumnCount; j++) g12.Columns[j].Width = g1.Columns[j].Width;
                    try
                    {
                        g12.Columns[2].HeaderText = "GRAND TOTAL [Charges Only]..";
                        g12.Columns[3].HeaderText = String.Format(fmtStr, totalDr);
                        g12.Columns[4].HeaderText = String.Format(fmtStr, totalDiscount);
                        g12.Columns[5].HeaderText = String.Format(fmtStr, totalInsurance);
                        // Balance is amount less discount and insurance. For example, 1000 − (100
                        // + 200) = 700.
                        g12.Columns[6].HeaderText = String.Format(fmtStr, totalDr - (totalDiscount + totalInsurance));
                        txtDemandTotal.Text = g12.Columns[6].HeaderText;
                        txtCreditTotal.Text = String.Format(fmtStr, totalCreditAmout);
                        // The demand total is parsed back from its formatted text, and credits are
                        // subtracted from it. For example, 700 − 300 shows 400 in both balance
                        // labels.
                        lblBalanceTotal.Text = String.Format(fmtStr, float.Parse(txtDemandTotal.Text) - totalCreditAmout);
                        lblBalance.Text = lblBalanceTotal.Text;
                    }
                    catch (Exception ex)
                    {
                    }
                    // More than one row means at least one data row besides the last grid row, and
                    // only then are the print buttons enabled.
                    if (g1.RowCount > 1)
                    {
                        btnWinPrintReport.Enabled = true;
                        btnPritPdfReport.Enabled = true;
                    }
                    // The patient number is copied to the second search box, and that handler runs
                    // with the same sender.
                    txtPatientNo1.Text = txtPatientNo.Text.Trim();
                    btnSearchPatientNo1_Click(sender, e);
                }
                catch (Exception ex)
                {
                }

            }
        }

        /// <summary>
        /// Handles both adding and editing a receipt; sender btnEdit selects edit. Checks run in
        /// order: system date, bill date against system date, bank choice, required entries, then
        /// an optional confirmation. Lookups follow, and then the transactional write loop.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            string patientId = "0"; string accId = "0"; string otherAccId = "0", bankChgsAccId = "0", crId = "0";
            // A date id of "0" is treated as an incorrect system date, and nothing is saved.
            string lmyDateId = CModule.dateTimeId();
            int slNo = 0;
            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            bool saveOk = true; string str; float payAmt;
            // Days counts whole days, so a gap of less than 24 hours counts as 0. Any other gap
            // needs two Yes answers. When both are given, askB4SavingHr is cleared so the later
            // confirmation prompt is skipped.
            if ((dtpDate.Value-CModule.systemDate).Days!=0)
            {
               str ="Your Computer Date ["+CModule.systemDate.ToShortDateString() + "] and Bill Date ["+ dtpDate.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April]."; 
                saveOk = false;
               if ( MessageBox.Show(str+"\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  if (MessageBox.Show(str + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                      saveOk = true;
                      askB4SavingHr = false;
                  }
            }
            if (!saveOk)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Any mode other than CASH requires a company bank account to be chosen.
            if (!cmbPaymentMode.Text.Equals("CASH")
                && (cmbBank.Text.Equals("-Select One-"))
                )
            {
                MessageBox.Show("Company Bank A/c not given..", "Company Bank A/c?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Rejects an empty patient number or name, a missing receipt number when automatic
            // numbering is on, and a payment that is non-numeric or exactly zero.
            if (txtPatientNo.Text.Equals("")
                || lblPatient.Text.Equals("")
                || (chkAuto.Checked && txtEntryNo.Text.Trim().Equals(""))
                || !float.TryParse(txtPayment.Text, out payAmt) || payAmt == 0
                )
            {
                MessageBox.Show("Invalid Patient/Receipt No/Payment Amount..", "Check *Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (askB4SavingHr)
                if (MessageBox.Show("Continue with Saving?", "Payment!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            try
            {
                // The income account id is read from the registry key mainIncAccId. The bank
                // account and bank-charges account are looked up only for non-cash modes and
                // otherwise stay "0".
                patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'");
                accId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='mainIncAccId'");
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    bankChgsAccId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='bankChargesCollectedId'");
                    otherAccId = DbModule.getSingleFieldT("accounts", "accId", "account='" + cmbBank.Text.Replace("'", "''") + "'");
                }
                // slNo starts at the current highest serial for the bill date. Each journal row
                // increments it before use. For example, with a highest serial of 12, a cash
                // payment writes serial 13, and a non-cash payment without charges writes 13 and
                // 14.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                slNo = int.Parse(cmdR.ExecuteScalar().ToString());
                // In edit mode, the existing collection is found by its particulars text "Paid#:"
                // plus the receipt number. A result of "0" is treated as not found. In add mode
                // crId stays "0".
                if (sender.Equals(btnEdit))
                {
                    crId = DbModule.getSingleFieldT("collectionRegister", "crId", "particulars='Paid#:" + txtEntryNo.Text.Replace("'", "''") + "'");
                    if (crId.Equals("0"))
                    {
                        MessageBox.Show("Invalid Reciept#:" + txtEntryNo.Text, "Receipt No!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any lookup failure shows its message and returns before a transaction is
                // started.
                MessageBox.Show(ex.Message.ToString());
                return;
            }
            // Up to three save attempts. The loop ends early when okay is set and the method
            // returns after committing.
            int tryCount = 1;
            SqlTransaction sqlTran;
            bool okay = false;
            string ch;
            while ((tryCount <= 3) && !okay)
            {
                // When adding with automatic numbering, each attempt fetches a fresh receipt
                // number, so a retry after a duplicate uses a new number.
                if ((sender == btnAdd) && chkAuto.Checked) txtEntryNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                // Each attempt gets its own transaction on DbModule.con, and cmdW must be bound to
                // it before any write.
                sqlTran = DbModule.con.BeginTransaction();
                cmdW.Transaction = sqlTran;
                try
                {
                    // Writes happen only when the payment or the discount is positive. Otherwise
                    // the attempt goes straight to the receipt number update and the commit.
                    if (float.Parse(txtPayment.Text) > 0 || float.Parse(txtDiscount.Text) > 0)//note discount amount should be considered
                    {
                        // A source row is written only for a positive payment. The id it returns
                        // becomes crId, which links the collection row, the journal rows and the
                        // non-cash row. A discount-only save keeps the earlier crId.
                        if (float.Parse(txtPayment.Text) > 0)
                        {
                            cmdW.CommandText = "add_edit_sources";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = crId;
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Patient#:" + txtPatientNo.Text.Trim() + ", Bill#:" + txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            crId = cmdW.ExecuteScalar().ToString();
                        }
                        cmdW.CommandText = "add_edit_collectionRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = crId;
                        cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        // Empty amount boxes are sent as "0".
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtPayment.Text.Equals("") ? "0" : txtPayment.Text;
                        cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Paid#:" + txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pModeId", SqlDbType.SmallInt).Value = "1";
                        cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = txtDiscount.Text.Equals("") ? "0" : txtDiscount.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                        cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.billPage;
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd ? "Y" : "N";
                        // The procedure returns "Y" when the receipt number is already used.
                        ch = cmdW.ExecuteScalar().ToString();
                        // On a duplicate, the transaction is rolled back and the user is asked
                        // whether to retry. No sets tryCount to 3, and the increment then makes it
                        // 4, which ends the loop. continue skips the rollback and okay handling
                        // below, since the rollback has already happened here.
                        if (ch.Equals("Y"))
                        {
                            okay = false;
                            sqlTran.Rollback();
                            str = "Duplicate Ref#:" + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                            if (MessageBox.Show(str+"\nContinue to Save?", "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                tryCount = 3; //to jump the loop. 
                            tryCount++;
                            printWithSave = false;
                            continue;
                        }
                        if (float.Parse(txtPayment.Text) > 0)
                        {
                            // Journal parameters are added in a fixed order and then set by index:
                            // 1 debit account, 2 credit account, 4 amount, 5 serial, 8 other
                            // account. Reordering these Add calls would shift every indexed
                            // assignment below.
                            cmdW.CommandText = "add_edit_journal";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                            cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = crId;
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                            cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                            cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;

                            // Cash writes a single journal row, debiting account id 1 and
                            // crediting the income account.
                            if (cmbPaymentMode.Text.Equals("CASH"))
                            {
                                cmdW.Parameters[1].Value = 1; //DR CASH
                                cmdW.Parameters[2].Value = accId; //PartyA/c
                                cmdW.Parameters[4].Value = txtPayment.Text;
                                slNo++; cmdW.Parameters[5].Value = slNo; //need to +1
                                cmdW.Parameters[8].Value = accId;
                                cmdW.ExecuteNonQuery();
                            }
                            else
                            {
                                // Non-cash writes a pair of rows: the bank against account id 1,
                                // then account id 1 against the income account. Parameter 8 marks
                                // the related account in each row.
                                cmdW.Parameters[1].Value = otherAccId; //Dr i.e DR CashAc
                                cmdW.Parameters[2].Value = 1; //PartyAc
                                cmdW.Parameters[4].Value = txtPayment.Text;
                                slNo++; cmdW.Parameters[5].Value = slNo; //need to +1
                                cmdW.Parameters[8].Value = accId;
                                cmdW.ExecuteNonQuery();

                                cmdW.Parameters[1].Value = 1;
                                cmdW.Parameters[2].Value = accId;
                                slNo++; cmdW.Parameters[5].Value = slNo; //need to +1
                                cmdW.Parameters[8].Value = otherAccId; //inc chgs SPECIAL
                                cmdW.ExecuteNonQuery();
                                // Own charges add two more rows between the bank and the
                                // bank-charges account. txtOwnCharges must hold a number here; an
                                // empty box throws, which goes to the catch, rolls back and counts
                                // as a failed attempt.
                                if (float.Parse(txtOwnCharges.Text) > 0)//extra journal only when bank own charges exist
                                {
                                    cmdW.Parameters[1].Value = otherAccId;
                                    cmdW.Parameters[2].Value = 1; //cash
                                    cmdW.Parameters[4].Value = txtOwnCharges.Text; //chgs
                                    slNo++; cmdW.Parameters[5].Value = slNo;
                                    cmdW.Parameters[8].Value = bankChgsAccId; //BanK Chgs acc
                                    cmdW.ExecuteNonQuery();

                                    cmdW.Parameters[1].Value = 1; //cashAcc
                                    cmdW.Parameters[2].Value = bankChgsAccId;
                                    slNo++; cmdW.Parameters[5].Value = slNo;
                                    cmdW.Parameters[8].Value = otherAccId;
                                    cmdW.ExecuteNonQuery();
                                }
                                // When the instrument is marked cashed, an own-charges row is
                                // written first if charges exist. A further row then moves the
                                // payment amount from the bank against account id 1.
                                if (chkCashed.Checked)//Adds either Own Own Chgrs +Cashed amount or
                                {//        OR Only cashed amount 
                                    if (float.Parse(txtOwnCharges.Text) > 0)// first of above pair
                                    {
                                        cmdW.Parameters[1].Value = 1; //cashAcc
                                        cmdW.Parameters[2].Value = bankChgsAccId;
                                        cmdW.Parameters[4].Value = txtOwnCharges.Text;
                                        slNo++; cmdW.Parameters[5].Value = slNo;
                                        cmdW.Parameters[8].Value = otherAccId;
                                        cmdW.ExecuteNonQuery();
                                    }
                                    cmdW.Parameters[1].Value = otherAccId; //Dr i.e DR CashAc
                                    cmdW.Parameters[2].Value = 1; //PartyAc
                                    cmdW.Parameters[4].Value = txtPayment.Text;
                                    slNo++; cmdW.Parameters[5].Value = slNo; //need to +1
                                    cmdW.Parameters[8].Value = 1;
                                    cmdW.ExecuteNonQuery();
                                }
                                //Next entry for nonCashSources
                                cmdW.CommandText = "add_edit_nonCashSources";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtTransactionNo.Text.Trim();
                                cmdW.Parameters.Add("@pPaymentMode", SqlDbType.VarChar).Value = cmbPaymentMode.Text;
                                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pParentSrcId", SqlDbType.Int).Value = crId;
                                cmdW.Parameters.Add("@pType", SqlDbType.Char).Value = "V";
                                cmdW.Parameters.Add("@pCheckOrDdDate", SqlDbType.SmallDateTime).Value = dtpChequeDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pBank", SqlDbType.VarChar).Value = cmbBank.Text;
                                cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = txtAmount.Text.Equals("") ? "0" : txtAmount.Text;
                                cmdW.Parameters.Add("@pOwnCharges", SqlDbType.Float).Value = txtOwnCharges.Text.Equals("") ? "0" : txtOwnCharges.Text;
                                cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = patientId;
                                cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                                cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = chkCashed.Checked ? "C" : "P";
                                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.Parameters.Add("@pPartyCharges", SqlDbType.Float).Value = txtPartyCharges.Text.Equals("") ? "0" : txtPartyCharges.Text;
                                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd ? "Y" : "N"; //for distinquishing add/edit
                                cmdW.ExecuteNonQuery();
                            }
                        }
                    }
                    // Only when adding, the receipt number just used is stored under key receiptNo
                    // for the login location, inside the same transaction.
                    if (sender == btnAdd)
                    {
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "receiptNo";
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.ExecuteNonQuery();
                    }
                    // okay becomes true only after every write in this attempt has succeeded.
                    okay = true;

                }
                catch (Exception ex)
                {
                    okay = false;
                    // An exception whose text contains "UQ" is handled as a duplicate receipt
                    // number. Answering No sets tryCount to 3, and the increment below makes it 4,
                    // ending the loop.
                    if (ex.ToString().Contains("UQ"))
                    {
                        str = "Duplicate Ref#:" + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        if (MessageBox.Show(str + "\nContinue to Save?", "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            tryCount = 3; //to jump the loop. 
                    }
                   else  MessageBox.Show(ex.Message.ToString());
                }
                if (okay)
                {
                    // Commit happens only on success. Printing follows only when adding with
                    // chkPrint checked, and printWithSave is set before the print handler runs.
                    sqlTran.Commit();
                    MessageBox.Show("OK..");
                    if (chkPrint.Checked && sender == btnAdd)
                    {
                        printWithSave = true;
                        if (btnDosPrintBill.Visible) btnPrintBillDos_Click(sender, e);
                        else btnPrintBillWin_Click(sender, e);
                    }
                    // Clears the form and returns, leaving the retry loop.
                    clearControls(true, true, true, false);
                    return;
                }
                else
                {
                    // After a commit or rollback, a transaction's Connection is null. The check
                    // keeps a second rollback from being attempted on a finished transaction.
                    if (sqlTran.Connection != null) sqlTran.Rollback();
                    tryCount++;
                }
                // Reset after every failed attempt. After three failures the method ends with
                // nothing saved and no further message.
                printWithSave = false;
            }
        }
        /// <summary>
        /// Reads the form's Tag as text split on ';' and parses its second part as an int. The
        /// first CModule.displayorder slot equal to that number is reset to 0. A Tag without a
        /// second part leaves the array unchanged. Errors in this step are ignored, and the form
        /// still closes.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                String[] t = this.Tag.ToString().Split(';');
                for (int i = 0; i < CModule.displayorder.Length; i++)
                {
                    if (t.Length > 1)
                        if (CModule.displayorder[i] == int.Parse(t[1]))
                        {
                            CModule.displayorder[i] = 0;
                            break;
                        }
                }
            }
            catch (Exception ex)
            { }
            try
            {
                // Any exception raised while closing is caught and ignored.
                this.Close();
            }
            catch (Exception ex) //it throws an exception while closing control in master type forms
            {
            }
        }
    }
}
