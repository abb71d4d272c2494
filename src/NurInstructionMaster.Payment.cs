/*
 * Runs the patient payment tab of the nursing form and saves its settings. The search handler
 * loads a patient by number, reads the stored outstanding balance, and fills the grid g8 with
 * demand and collection lines from a recent window. It then adds a totals row and works out the
 * payable amount. The add handler serves both new and edited payments: it writes the outstanding
 * balance, the source, the collection, the journal line and the next receipt number in one
 * transaction, and retries up to three times on a duplicate receipt number. cmdR does the reads;
 * cmdW does the writes on DbModule.con. The search must run first, because it sets the patient
 * label and the balance row id in txtOsBalance.Tag, and saving depends on both.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Welsaren
{
    public partial class NurInstructionMaster : System.Windows.Forms.Form
    {
        #region TAB-8 REP EDITОR CODE
        /// <summary>
        /// Looks up the patient, then loads the balance and ledger lines into g8. Any exception
        /// ends the handler silently, which can leave the grid and labels half updated. Other
        /// callers may pass a different sender; only a click on btnSearchPtNo8 also loads the
        /// opening balance and the last visit date.
        /// </summary>
        private void btnSearchPtNo8_Click(object sender, EventArgs e)
        {
            // "0" means no patient was found; everything inside the if below is skipped in that
            // case, and g8 keeps whatever it showed before.
            string patientId = "0";
            string pPatientNoS = "";
            string lastPatientNoS = "";
            DataRow rowDG;

            SqlDataAdapter sqlDA = new SqlDataAdapter();
            DataSet dtsGrid = new DataSet();

            DataGridViewRow rowNtDG = null;

            // Running totals from the ledger rows. TtotalB sums column 3 for rows without "*" in
            // their particulars, IntotalB sums column 3 for rows with it, DtotalB sums column 4
            // and RtotalB sums column 5.
            float TtotalB = 0, DtotalB = 0, RtotalB = 0, IntotalB = 0;
            try
            {
                cmdR.CommandText = "select_patientDetails_on_patientNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo8.Text;

                SqlDataReader sqlDR = cmdR.ExecuteReader();
                if (sqlDR.Read())
                {
                    patientId = sqlDR["patientId"].ToString();
                    lblPatient8.Text = sqlDR["patient"].ToString() + " [" + sqlDR["sex"].ToString() + " " + sqlDR["age"] + "] " + sqlDR["fstatus"];
                    dtpRegDate.Text = sqlDR["regDate"].ToString();
                }
                else
                {
                    // An empty patient label makes btnAdd8_Click reject the save, so a failed
                    // lookup blocks saving.
                    lblPatient8.Text = "";
                }
                sqlDR.Close();

                if (!patientId.Equals("0"))//single patient billdet
                {
                    // Reads the outstanding-balance demand row for this patient. Its drId goes
                    // into txtOsBalance.Tag so that saving updates the same row; "0" is stored
                    // when no row exists.
                    cmdR.CommandText = "demandRegister_Amount_isPaid";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = patientId;
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = demandTypes.osBalance;
                    sqlDR = cmdR.ExecuteReader();
                    if (sqlDR.Read())
                    {
                        txtOsBalance.Text = String.Format(fmtStr, float.Parse(sqlDR["amount"].ToString()));
                        txtOsBalance.Tag = sqlDR["drId"].ToString();
                    }
                    else
                    {
                        txtOsBalance.Text = String.Format(fmtStr, 0f);
                        txtOsBalance.Tag = "0";
                    }
                    sqlDR.Close();

                    // The registry value is read as a number of days. For example, "30" sets the
                    // cutoff to 30 days before CModule.systemDate. A non-numeric value throws
                    // inside Int32.Parse, and the empty handler then ends the search.
                    string pCutOffDate = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='cashCounterEntriesFrom'");

                    cmdR.CommandText = "get_demand_Collection_Details_on_after_givenDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(-1 * Int32.Parse(pCutOffDate)).ToLongDateString();
                    // Sends 2 when fmtStr is the two-decimal format "{0:0.00}" and 3 for any other
                    // format.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);

                    sqlDA.SelectCommand = cmdR;
                    sqlDA.Fill(dtsGrid);

                    // Worked example: a 500 row, a 200 row marked with "*", a discount of 50 and
                    // an insurance of 100 give TtotalB=500, IntotalB=200, DtotalB=50 and
                    // RtotalB=100. The payable is then 500-(200+50+100)=150.
                    for (int i = 0; i < dtsGrid.Tables[0].Rows.Count; i++)
                    {
                        rowDG = dtsGrid.Tables[0].Rows[i];

                        if (!rowDG[2].ToString().Contains("*"))//Demand-NET-AMT & DEMAND-AMT
                            TtotalB += float.Parse(rowDG[3].ToString());
                        else IntotalB += float.Parse(rowDG[3].ToString());

                        DtotalB += float.Parse(rowDG[4].ToString());
                        RtotalB += float.Parse(rowDG[5].ToString());
                    }
                    // Only columns 2 to 5 of the totals row are filled. Starred amounts appear
                    // nowhere in it, and the balance column 6 is not totalled.
                    string[] values = new string[dtsGrid.Tables[0].Columns.Count];

                    values[2] = "T O T A L";
                    values[3] = String.Format(fmtStr, TtotalB);
                    values[4] = String.Format(fmtStr, DtotalB);
                    values[5] = String.Format(fmtStr, RtotalB);

                    // The totals row is added to the bound table itself, so it shows in g8 like a
                    // data row.
                    dtsGrid.Tables[0].Rows.Add(values);

                    g8.DataSource = dtsGrid.Tables[0];
                    // Puts a serial number in column 0 and blanks column 1 when it repeats the row
                    // above, so each date shows once per group. The loop stops one short of
                    // RowCount.
                    for (int i = 0; i < g8.RowCount - 1; i++)
                    {
                        rowNtDG = g8.Rows[i];

                        rowNtDG.Cells[0].Value = (i + 1).ToString();

                        pPatientNoS = rowNtDG.Cells[1].Value.ToString();
                        if (lastPatientNoS.Equals(pPatientNoS))
                        {
                            rowNtDG.Cells[1].Value = "";
                        }
                        lastPatientNoS = pPatientNoS;
                    }

                    // Payable equals the non-starred amounts minus the starred amounts, the
                    // discounts and the insurance, matching the totals worked out above.
                    lblPayable8.Text = String.Format(fmtStr, TtotalB - (IntotalB + DtotalB + RtotalB));

                    //datagrid properties
                    g8.Columns[0].HeaderText = "S#";
                    // These indexes assume the procedure returns at least nine columns in this
                    // order. With fewer columns, the indexer throws and the search ends silently.
                    g8.Columns[1].HeaderText = "Date";
                    g8.Columns[2].HeaderText = "Particulars";
                    g8.Columns[3].HeaderText = "Amount";
                    g8.Columns[4].HeaderText = "Discount";
                    g8.Columns[5].HeaderText = "Insurance";
                    g8.Columns[6].HeaderText = "Balance";
                    // Columns 7 and 8 stay in the table but are hidden from the user.
                    g8.Columns[7].Visible = false;
                    g8.Columns[8].Visible = false;

                    g8.Columns[1].Width = 85;
                    g8.Columns[2].Width = 270;
                    g8.Columns[0].Width = 40;
                    g8.Columns[3].Width = 85;
                    g8.Columns[4].Width = 85;
                    g8.Columns[5].Width = 85;
                    g8.Columns[6].Width = 85;


                    g8.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g8.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    for (int i = 3; i <= 6; i++)
                    {
                        g8.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    // Users cannot type into cells; only code can change them.
                    g8.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g8.BackgroundColor = this.BackColor;
                    g8.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g8.RowsDefaultCellStyle.ForeColor = Color.Green;
                    g8.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g8.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g8.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                    g8.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
                    g8.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                    // After a search, only Add is available. Edit and Remove stay off until
                    // something else turns them on.
                    btnAdd8.Enabled = true;
                    btnEdit8.Enabled = false;
                    btnRemove8.Enabled = false;

                    if (sender == btnSearchPtNo8)
                    {
                        // Reads the balance up to the day after systemDate, so today's entries
                        // count. float.Parse of the scalar throws if the procedure returns no row.
                        cmdR.CommandText = "get_demand_Collection_balane_on_givenDate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(1).ToLongDateString();
                        // pPatientNoS is reused here to hold the formatted balance instead of a
                        // patient number.
                        pPatientNoS = String.Format(fmtStr, float.Parse(cmdR.ExecuteScalar().ToString()));

                        cmdR.CommandText = "get_last_visit_date_before_today";
                        // Keeps the parameter list from the balance call and changes only index 1
                        // (@pCutOffDate) to today. Both procedures therefore receive the same
                        // parameter names.
                        cmdR.Parameters[1].Value = CModule.systemDate.ToLongDateString();
                        lblOsBalance.Text = "[O/b:" + pPatientNoS + "/- L/v:" + cmdR.ExecuteScalar().ToString() + "]";
                    }



                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Saves a payment against the patient. When sender is btnEdit8, it updates the collection
        /// row that matches the receipt number. The steps run in order: check the date, validate
        /// the inputs, confirm, look up ids, then save in a transaction with up to three attempts.
        /// </summary>
        private void btnAdd8_Click(object sender, EventArgs e)
        {
            string patientId = "0";
            string pRoleId = "0";
            string fAcId = "0";
            // CModule.dateTimeId returns "0" when the system date is unusable; nothing is saved in
            // that case.
            string dateTimeId = CModule.dateTimeId();
            int SlNo = 0;
            float pPay = 0, pOsb = 0;
            if (dateTimeId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool samcClr = true;
            string pDtOkText = "";
            // Compares whole days between the bill date and the system date. A mismatch needs two
            // Yes answers. Confirming also clears askB4SavingIm, which skips the "Continue with
            // Saving?" prompt below.
            if ((dtpDate8.Value - CModule.systemDate).Days != 0)
            {
                pDtOkText = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate8.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                samcClr = false;

                if (MessageBox.Show(pDtOkText + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    if (MessageBox.Show(pDtOkText + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes) { samcClr = true; askB4SavingIm = false; }
            }
            if (!samcClr)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }//if not saving



            // Rejects the save when any of these holds: no patient number; no patient found; auto
            // numbering is on with an empty receipt number; payment or outstanding balance is not
            // a number; or both are zero. A zero payment with a nonzero balance is accepted and
            // saves only the balance.
            if (txtPatientNo8.Text.Equals("") || lblPatient8.Text.Equals("") ||
            (((chkAuto8.Checked) && (txtEntryNo8.Text.Equals(""))) ||
            (!float.TryParse(txtPayment8.Text, out pPay)) || (!float.TryParse(txtOsBalance.Text, out pOsb)) || ((pPay==0)&&(pOsb==0))))
            {
                MessageBox.Show("Invalid Patient/Receipt No/Payment Amount..", "Check *Compulsory  Entries!",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }//if not valid patientno

            if (askB4SavingIm)
            {
                if (MessageBox.Show("Continue with Saving?", "Payment!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            try
            {
                // Single quotes are doubled because the value is placed inside the filter text.
                patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo8.Text.Replace("'", "''") + "'");
                fAcId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='mainIncAccId'");

                // Finds the highest serial number on the bill date; a null or DBNull result counts
                // as 0. Each journal line written below takes the next number.
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();

                object pMaxSl = cmdR.ExecuteScalar();
                SlNo = (pMaxSl == null || pMaxSl == DBNull.Value) ? 0 : int.Parse(pMaxSl.ToString());
                if (sender == btnEdit8)
                {                    
                    // Finds the row to edit by the exact particulars text "Paid#: <receipt>", the
                    // same text written to @pParticulars below. "0" means no match, and the edit
                    // stops. For a new payment, pRoleId stays "0".
                    pRoleId = DbModule.getSingleFieldT("collectionRegister", "crId", "particulars='Paid#: " + txtEntryNo8.Text.Trim().Replace("'", "''") + "'");
                    if (pRoleId.Equals("0"))
                    {
                        MessageBox.Show("Invalid Reciept#: " + txtEntryNo8.Text, "Receipt No!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }



            //Save/Edit Bill Amount
            for (int rtc = 1; rtc <= 3; rtc++)//Repeat Generating Receipt No, If already Exists
            {
                // With auto numbering, each attempt takes a fresh receipt number, so a retry after
                // a duplicate uses a new one.
                if (sender == btnAdd8 && chkAuto8.Checked)
                {
                    txtEntryNo8.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                }
                // Only cmdW is enlisted in this transaction; every write below must go through
                // cmdW to be committed or rolled back with it.
                SqlTransaction CrTrans = DbModule.con.BeginTransaction();
                cmdW.Transaction = CrTrans;
                try
                {
                    // Writes the outstanding balance on every attempt, even when there is no
                    // payment or discount. drId from txtOsBalance.Tag picks the row to update, so
                    // the search handler must have run first.
                    cmdW.CommandText = "add_edit_delete_demandRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpRegDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtOsBalance.Text.Equals("") ? "0" : txtOsBalance.Text);
                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Outstanding Balance";
                    cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.osBalance;
                    cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                    //same are when editing
                    cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = txtOsBalance.Tag.ToString();

                    cmdW.ExecuteNonQuery();


                    // A collection entry is written only when the payment or the discount is
                    // positive. An empty txtDiscount8 makes float.Parse throw, and the catch below
                    // shows the error.
                    if ((float.Parse(txtPayment8.Text) > 0) || (float.Parse(txtDiscount8.Text) > 0))
                    {
                        if (float.Parse(txtPayment8.Text) > 0)
                        {
                            // The procedure returns the source id, which replaces pRoleId and
                            // becomes the collection id and the journal source. For a
                            // discount-only entry this step is skipped, and pRoleId keeps its
                            // earlier value.
                            cmdW.CommandText = "add_edit_sources";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = pRoleId;
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Patient#: " + txtPatientNo8.Text.Trim() + ", Bill#: " + txtEntryNo8.Text.Trim();
                            cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            pRoleId = cmdW.ExecuteScalar().ToString();
                        }

                        //SAVE IN Account Title with Debit
                        cmdW.CommandText = "add_edit_collectionRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = pRoleId;
                        cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtPayment8.Text.Equals("") ? "0" : txtPayment8.Text);
                        cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Paid#: " + txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pModeId", SqlDbType.SmallInt).Value = "1";//Rcash
                        cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtDiscount8.Text.Equals("") ? "0" : txtDiscount8.Text);
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateTimeId;
                        cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.billPage;
                        // "Y" asks the procedure to add and "N" to edit. Its scalar result "Y"
                        // reports a duplicate receipt number.
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd8 ? "Y" : "N");
                        String pBled = cmdW.ExecuteScalar().ToString();
                        // The transaction is rolled back here, so continue skips the commit and
                        // rollback at the loop's end. Answering No sets rtc to 3 and ends the
                        // retries.
                        if (pBled.Equals("Y"))//duplicate
                        {
                            samcClr = false;
                            CrTrans.Rollback();
                            pDtOkText = "Duplicate Ref#: " + txtEntryNo8.Text.Trim() + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                            if (MessageBox.Show(pDtOkText + "\nContinue to Save?", "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                rtc = 3;//no rectry
                            }
                            continue;
                        }//dupllicate


                        //Save in Journal are Credit
                        if (float.Parse(txtPayment8.Text) > 0)
                        {
                            // Parameters are set by position after being added: 1 is the debit
                            // account, 2 the credit account, 4 the amount, 5 the serial number and
                            // 8 the other account. Adding or reordering an Add call above shifts
                            // these indexes.
                            cmdW.CommandText = "add_edit_journal";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                            cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = pRoleId;
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                            cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                            cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateTimeId;
                            cmdW.Parameters[1].Value = 1;
                            cmdW.Parameters[2].Value = fAcId;//MainRevAccId
                            cmdW.Parameters[4].Value = txtPayment8.Text;
                            // SlNo is not reset between attempts. If the maximum was 7, the first
                            // attempt writes 8 and a retry writes 9.
                            SlNo++;
                            cmdW.Parameters[5].Value = SlNo;
                            cmdW.Parameters[8].Value = fAcId;
                            cmdW.ExecuteNonQuery();
                        }//Not ZERO
                    }//none/ControlReceipt
                    // The used receipt number is stored inside the same transaction, so it rolls
                    // back along with a failed save.
                    if (sender == btnAdd8 && chkAuto8.Checked)
                    {
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "receiptNo";
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.ExecuteNonQuery();
                    }
                    samcClr = true;
                }
                catch (Exception ex)
                {
                    samcClr = false;
                    // A unique-key error is recognised by "UQ" in the exception text and handled
                    // like a reported duplicate. Other errors only show a message; rtc is left
                    // unchanged, so the loop still tries again until it has made three attempts.
                    if (ex.ToString().Contains("UQ"))
                    {
                        pDtOkText = "Duplicate Ref#: " + txtEntryNo8.Text.Trim() + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        if (MessageBox.Show(pDtOkText + "\nContinue to Save?", "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            rtc = 3;//no rectry
                        }
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }

                if (samcClr)
                {
                    // On success the transaction is committed, the inputs are cleared, and return
                    // leaves the retry loop.
                    CrTrans.Commit();//end of transaction

                    MessageBox.Show("OK..");

                    txtPayment8.Text = "0.00";
                    txtDiscount8.Text = "0.00";
                    lblPayable8.Text = "0.00";
                    txtPayment8.Text = "0.00";
                    lblPatient8.Text = "";
                    btnAdd8.Enabled = false;
                    btnEdit8.Enabled = false;

                    chkAuto8.Checked = true;
                    // Auto numbering is switched back on and the next receipt number is shown
                    // ready for the following payment.
                    txtEntryNo8.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);

                    return;
                }
                else//if(entry sucess)
                {
                    // A failed attempt is rolled back, and the loop starts the next one if any
                    // remain.
                    CrTrans.Rollback();
                }
            }//try thrice on duplicate
        }

        /// <summary>
        /// Keeps the bill date within limits. A date before CModule.cutoffdate is raised to it;
        /// otherwise a date before beginFinYear is raised to that; a date after the last day
        /// (beginFinYear plus one year minus one day) is lowered to it. Setting Text raises this
        /// event again, and that second pass finds the date in range.
        /// </summary>
        private void dtpDate8_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CModule.cutoffdate.CompareTo(dtpDate8.Value) > 0)
                    dtpDate8.Text = CModule.cutoffdate.ToShortDateString();
                else if (CModule.beginFinYear.CompareTo(dtpDate8.Value) > 0)
                    dtpDate8.Text = CModule.beginFinYear.ToShortDateString();
                else
                {
                    DateTime t1 = CModule.beginFinYear.AddYears(1);
                    DateTime t = t1.AddDays(-1);
                    if (t.CompareTo(dtpDate8.Value) < 0)
                        dtpDate8.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
      

        /// <summary>
        /// Stores the three checkbox options as "1" or "0", plus the trimmed particulars text. The
        /// progress bar is shown at 25 of 200 while saving. Errors are swallowed, and the bar is
        /// hidden either way.
        /// </summary>
        private void btnOK6_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                if (chkMedcineColsInNursing6.Checked) DbModule.UpdateAppSettings("medcineColsInNursing", "1"); else DbModule.UpdateAppSettings("medcineColsInNursing", "0");
                if (chkAddressInNursingPrint6.Checked) DbModule.UpdateAppSettings("addressInNursingPrint", "1"); else DbModule.UpdateAppSettings("addressInNursingPrint", "0");
                if (chkPrintOnInNursing6.Checked) DbModule.UpdateAppSettings("printOnInNursing", "1"); else DbModule.UpdateAppSettings("printOnInNursing", "0"); 
                DbModule.UpdateAppSettings("nurRoomPymntParticulars", txtParticulars6.Text.Trim());
                
                MessageBox.Show("OK..");
            }
            catch (Exception)
            {
            }

            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Shows the worker's reported value on mainPgbar, whose maximum is set to 200 in
        /// btnOK6_Click.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            mainPgbar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Moves the value stored in timer2.Tag forward by 25 and wraps past 200 back to 25. For
        /// example, 175 becomes 200, and 200 becomes 225, which wraps to 25. A Tag that is not an
        /// integer, or a failed report, is ignored.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                int i = int.Parse(timer2.Tag.ToString()) + 25;
                i = (i > 200 ? 25 : i);
                timer2.Tag = i;

                bgWorker.ReportProgress(i);
            }
            catch (Exception)
            {
            }
        }
        #region METHODS
        private void btnSearch44_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}//Namespace 
