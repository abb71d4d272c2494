/*
 * Handles payment receipts for a patient looked up by number, plus a list of lab entries for a
 * chosen sample date. Searching a patient loads the outstanding-balance demand into txtOsBalance,
 * with its row id in the Tag, and fills grid g8 with recent demand and collection rows, a totals
 * row and a payable figure. btnAdd8 serves both Add and Edit. It reads those fields and writes
 * demand, source, collection, journal and receipt-number rows inside one transaction per attempt.
 * Reads go through the shared cmdR and writes through cmdW, so every handler clears the parameters
 * before reusing a command. Searching by receipt number switches the buttons from Add to Edit and
 * Remove.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class LabMaster : Form
    {
        /// <summary>
        /// Opens LabTestManagement as a modal dialog, so this form waits until it closes. Any
        /// exception from creating or showing it is caught and ignored.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                LabTestManagement frm = new LabTestManagement();
                frm.ShowDialog();
            }
            catch (Exception)
            {
            }

        }
       
        /// <summary>
        /// Runs three queries in order: patient details, the outstanding-balance demand, then
        /// demand and collection rows after a cutoff date into g8. patientId stays "0" when the
        /// first query returns no row, and then nothing after the label updates runs. Any exception
        /// ends the method with whatever UI changes were already made.
        /// </summary>
        private void btnSearchPtNo8_Click(object sender, EventArgs e)
        {

            string patientId = "0", s = "", preS ="";
            DataRow dr=null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow dgvr = null;
            int i = 0;
            // amount totals the rows whose particulars lack a '*' and pendingAmt totals those that
            // have one. discount and insurance total every row.
            float amount = 0f, discount = 0f, insurance = 0f, pendingAmt = 0f;
            try
            {
                cmdR.CommandText = "select_patientDetails_on_patientNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo8.Text;
                // Only the first row is used. The reader must be closed before cmdR runs another
                // command on the connection, which the Close below does.
                SqlDataReader dr1 = cmdR.ExecuteReader();
                if (dr1.Read())
                {
                    patientId = dr1["patientId"].ToString();
                    lblPatient8.Text = dr1["patient"].ToString() + " [" + dr1["sex"].ToString() + " " + dr1["age"].ToString() + "] " + dr1["fstatus"].ToString();
                    dtpRegDate.Text = dr1["regDate"].ToString();

                }
                dr1.Close();
                if (!patientId.Equals("0"))
                {

                    // A Tag of "0" is what btnAdd8 later sends as @pDrId when this patient has no
                    // outstanding-balance demand row.
                    txtOsBalance.Tag = "0"; txtOsBalance.Text = string.Format(fmtStr, 0);  // none unless the patient has one
                    cmdR.CommandText = "demandRegister_Amount_isPaid";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pRefId", SqlDbType.Int).Value = patientId;
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = demandTypes.osBalance;
                    dr1 = cmdR.ExecuteReader();
                    // The finally closes the reader even if float.Parse throws on the amount, so
                    // the next cmdR command can still run.
                    try
                    {
                        if (dr1.Read())
                        {
                            txtOsBalance.Text = string.Format(fmtStr, float.Parse(dr1["amount"].ToString()));
                            txtOsBalance.Tag = dr1["drId"].ToString();
                        }
                    }
                    finally
                    {
                        dr1.Close();
                    }
                    // The registry value is a day count. If it held 30, the cutoff passed below
                    // would be 30 days before CModule.systemDate. A non-numeric value makes
                    // int.Parse throw into the outer catch.
                    string today = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='cashCounterEntriesFrom'");

                    cmdR.CommandText = "get_demand_Collection_Details_on_after_givenDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(-1 * int.Parse(today)).ToLongDateString();
                    // Sends 2 when fmtStr is the two-decimal format "{0:0.00}" and 3 for any other
                    // fmtStr.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    // Relies on result-set column positions: 2 is particulars, 3 amount, 4
                    // discount and 5 insurance. For example, a 500 row and a '*'-marked 200 row,
                    // with discount 50, give amount 500 and pendingAmt 200.
                    for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {

                        dr = ds.Tables[0].Rows[i];
                        if (!dr[2].ToString().Contains("*"))
                            amount += float.Parse(dr[3].ToString());
                        else
                            pendingAmt += float.Parse(dr[3].ToString());

                        discount += float.Parse(dr[4].ToString());
                        insurance += float.Parse(dr[5].ToString());
                    }
                    // The totals row is added to the DataTable itself, so it shows as the last
                    // data row in g8. The seven values fill columns 0 to 6, and its Amount is the
                    // unstarred total only.
                    string[] values ={ null, null, "T O T A L", string.Format(fmtStr, amount), string.Format(fmtStr, discount), string.Format(fmtStr, insurance), null };
                    ds.Tables[0].Rows.Add(values);
                    g8.DataSource = ds.Tables[0];

                    // Stops before the last grid row. It overwrites column 0 with a 1-based serial
                    // and blanks a date equal to the previous row's date, so each date shows once.
                    // preS keeps the original value, so dates A, A, A display as A, "", "".
                    for (i = 0; i < g8.RowCount - 1; i++)
                    {
                        dgvr = g8.Rows[i];
                        dgvr.Cells[0].Value = (i + 1).ToString();
                        s = dgvr.Cells[1].Value.ToString();
                        if (preS.Equals(s))
                            dgvr.Cells[1].Value = "";
                        preS = s;
                    }
                    // Payable is amount minus pending, discount and insurance. With the figures
                    // above (500, 200, 50, 0) it shows 250.
                    lblPayable8.Text = string.Format(fmtStr, amount - (pendingAmt + discount + insurance));
                    // These settings assume the result has at least nine columns. Columns 7 and 8
                    // are hidden, and a shorter result would throw into the outer catch.
                    g8.Columns[0].HeaderText = "S#";
                    g8.Columns[1].HeaderText = "Date";
                    g8.Columns[2].HeaderText = "Particulars";
                    g8.Columns[3].HeaderText = "Amount";
                    g8.Columns[4].HeaderText = "Discount";
                    g8.Columns[5].HeaderText = "Insurance";
                    g8.Columns[6].HeaderText = "Balance";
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
                    for (i = 3; i <= 6; i++)
                        g8.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // Users cannot edit cells directly, but the numbering loop above can still set
                    // values in code.
                    g8.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g8.BackgroundColor = this.BackColor;
                    g8.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g8.RowsDefaultCellStyle.ForeColor = Color.Green;
                    g8.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g8.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g8.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g8.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g8.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                    // A fresh patient search allows only Add. Edit and Remove become available
                    // through btnSearchEntryNo8 once a receipt is found.
                    btnAdd8.Enabled = true;
                    btnEdit8.Enabled = false;
                    btnRemove8.Enabled = false;
                    // Only a click on this button itself refreshes lblOb. With any other sender
                    // the label keeps its previous text.
                    if (sender == btnSearchPtNo8)
                    {
                        cmdR.CommandText = "get_demand_Collection_balane_on_givenDate";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        // The balance query uses a cutoff of the day after the system date.
                        // float.Parse throws if the scalar is null or not numeric.
                        cmdR.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(1).ToLongDateString();
                        s = string.Format(fmtStr, float.Parse(cmdR.ExecuteScalar().ToString()));
                        cmdR.CommandText = "get_last_visit_date_before_today";
                        // Keeps both existing parameters: the patient id stays at index 0, and
                        // index 1 is changed to the system date for the last-visit query.
                        cmdR.Parameters[1].Value = CModule.systemDate.ToLongDateString();
                        lblOb.Text = "Payment Details [Outstanding Balance [o/b]:" + s + "/-\nLast Visit [L/v]:" + cmdR.ExecuteScalar().ToString() + "]";
                    }
                }
            }//closing of try
            catch (System.Exception ex)
            {
            }
        }

        private void btnAdd8_Click(object sender, EventArgs e)
        {
            string patientId = "0", mainIncAccId = "0", s = "", srcId = "0", result;
            // A result of "0" from CModule.dateTimeId is treated as a bad system date, and nothing
            // is saved.
            string dateId = CModule.dateTimeId();
            SqlTransaction tn;
            int slNo = 0, n = 1;
            bool saved, dateOk = true;
            float pay, os;

            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // TimeSpan.Days truncates, so only a whole-day gap triggers this check. A bill date
            // one day after the system date gives 1 and needs two "Yes" answers to proceed.
            if ((dtpDate8.Value - CModule.systemDate).Days != 0)
            {
                s = "Your Computer Date [" + CModule.systemDate.ToShortDateString() + "] and Bill Date [" + dtpDate8.Text.Replace("-", "/") + "] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
                dateOk = false;
                if (MessageBox.Show(s + "\nAre You Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show(s + "\nAre you Absolutely Sure to Save?", "[Different Computer Date & Bill Date!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dateOk = true;
                    // Clearing this field also skips the later "Continue with Saving?" prompt,
                    // here and on later saves until something sets it again.
                    askB4SavingHp = false;
                }
            }
            if (!dateOk)
            {
                MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3", "[Different Computer Date & Bill Date!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A box that does not hold a number is rejected here. The Leave handler turns an emptied box back into
            // a formatted zero.
            if (txtPatientNo8.Text.Equals("") || lblPatient8.Text.Equals("") || (chkAuto8.Checked && txtEntryNo8.Text.Equals("")) || !float.TryParse(txtPayment8.Text, out pay) || ((pay == 0) && (!float.TryParse(txtOsBalance.Text, out os) || os == 0)))
            {
                MessageBox.Show("Invalid Patient/Receipt No/Payment Amount..", "Check *Compulsory  Entries!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // When the flag is set, one extra confirmation is asked, and "No" ends the method
            // before any database work.
            if (askB4SavingHp)
            {//saving without warning so confirm
                if (MessageBox.Show("Continue with Saving?", "Payment!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            try
            {
                // The patient id is looked up again from the text box, with quotes doubled, rather
                // than taken from the earlier search. mainIncAccId is read from the registry for
                // the journal entry.
                patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo8.Text.Replace("'", "''") + "'");
                mainIncAccId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='mainIncAccId'");
                cmdR.CommandText = "max_slNo_on_tranDate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();
                // slNo starts at the highest serial for the bill date and is incremented just
                // before each journal insert.
                slNo = int.Parse(cmdR.ExecuteScalar().ToString());
                // Edit finds the existing collection row by its "Paid#:<entry>" particulars. "0"
                // means no such receipt, and the method returns.
                if (sender == btnEdit8)
                {
                    srcId = DbModule.getSingleFieldT("collectionRegister", "crId", "particulars='Paid#:" + txtEntryNo8.Text.Trim().Replace("'", "''") + "'");
                    if (srcId.Equals("0"))
                    {
                        MessageBox.Show("Invalid Reciept#:" + txtEntryNo8.Text, "Receipt No!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Up to three attempts. An attempt ends the loop by setting saved, and setting n to 3
            // makes the n++ push it past 3, so the user's "No" on a duplicate stops further tries.
            for (saved = false; n <= 3 && !saved; n++)
            {
                // An Add attempt always starts with srcId "0", so a rolled-back attempt's id is
                // not reused.
                if (sender == btnAdd8) srcId = "0";
                if (sender == btnAdd8 && chkAuto8.Checked)
                {
                    // With automatic numbering, a receipt number is requested again on every
                    // attempt, including retries after a duplicate.
                    txtEntryNo8.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                }
                // Each attempt opens its own transaction on the shared connection. Every branch
                // below commits or rolls it back before the next iteration.
                tn = DbModule.con.BeginTransaction();
                cmdW.Transaction = tn;
                try
                {
                    cmdW.CommandText = "add_edit_delete_demandRegister";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value = dtpRegDate.Value.ToLongDateString();
                    // The outstanding-balance demand row is written on every attempt, even with a
                    // zero payment. Its amount comes from txtOsBalance, and the row id comes from
                    // the Tag set by the patient search.
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtOsBalance.Text.Equals("")) ? "0" : txtOsBalance.Text;
                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Outstanding Balance";
                    cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = (int)demandTypes.osBalance;
                    cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value = CModule.getNow();
                    cmdW.Parameters.Add("@pRefId", SqlDbType.Int).Value = patientId;
                    cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value = txtOsBalance.Tag.ToString();
                    cmdW.ExecuteNonQuery();

                    // Source and collection rows are written only for a positive payment or
                    // discount. A discount-only receipt skips the source row, so @pCrId gets srcId
                    // as it stood: "0" for Add, or the found crId for Edit.
                    if (float.Parse(txtPayment8.Text) > 0f || float.Parse(txtDiscount8.Text) > 0f)
                    {
                        if (float.Parse(txtPayment8.Text) > 0f)
                        {
                            cmdW.CommandText = "add_edit_sources";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Patient#:" + txtPatientNo8.Text.Trim() + ", Bill#:" + txtEntryNo8.Text.Trim();
                            cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            // The returned source id becomes @pCrId of the collection row and
                            // @pSrcId of the journal entry.
                            srcId = cmdW.ExecuteScalar().ToString();
                        }
                        cmdW.CommandText = "add_edit_collectionRegister";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pCrId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtPayment8.Text.Equals("")) ? "0" : txtPayment8.Text;
                        cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Paid#:" + txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pModeId", SqlDbType.SmallInt).Value = 1;
                        cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtDiscount8.Text.Equals(""))?"0":txtDiscount8.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                        cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = "NA";
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.billPage;
                        // "Y" marks an Add and "N" an Edit. A result of "Y" from the procedure is
                        // handled as a duplicate receipt number.
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAdd8) ? "Y" : "N";
                        result = cmdW.ExecuteScalar().ToString();
                        if (result.Equals("Y"))
                        {
                            saved = false;
                            // The rollback is needed here because the continue below skips the
                            // rollback at the end of the loop body.
                            tn.Rollback();
                            s = "Duplicate Ref#:" + txtEntryNo8.Text.Trim() + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                            if (MessageBox.Show(s + "\nContinue to Save?", "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                n = 3;
                            continue;
                        }
                        // The journal entry is written only for a positive payment: debit account
                        // 1, credit and other account mainIncAccId, amount as typed. Because slNo
                        // grows on every attempt, a max of 41 gives serial 42, and a retry after
                        // rollback uses 43.
                        if (float.Parse(txtPayment8.Text) > 0f)
                        {
                            cmdW.CommandText = "add_edit_journal";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                            cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pAmount", SqlDbType.Float);
                            cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                            cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int);
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                            cmdW.Parameters[1].Value = 1;
                            cmdW.Parameters[2].Value = mainIncAccId;
                            cmdW.Parameters[4].Value = txtPayment8.Text;
                            slNo++;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[8].Value = mainIncAccId;
                            cmdW.ExecuteNonQuery();
                        }
                    }
                    // Only an Add with automatic numbering stores the used receipt number for the
                    // login location, inside the same transaction as the payment.
                    if (sender == btnAdd8 && chkAuto8.Checked)
                    {
                        cmdW.CommandText = "update_entryNo_on_locationId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "receiptNo";
                        cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 25).Value = txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.ExecuteNonQuery();
                    }
                    saved = true;
                }
                catch (Exception ex1)
                {
                    saved = false;
                    // An exception whose text contains "UQ" gets the duplicate prompt. Any other
                    // error shows its message and the loop retries until three attempts are used.
                    if (ex1.ToString().Contains("UQ"))
                    {
                        s = "Duplicate Ref#:" + txtEntryNo8.Text.Trim() + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into Office]";
                        if (MessageBox.Show(s + "\nContinue to Save?", "Duplicate Bill No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            n = 3;
                    }
                    else
                    {
                        MessageBox.Show(ex1.Message.ToString());
                    }
                }
                if (saved)
                {
                    // Commits, then clears the amounts and the patient label, disables Add and
                    // Edit, re-checks automatic numbering, and puts the next receipt number in
                    // txtEntryNo.
                    tn.Commit();
                    MessageBox.Show("OK..");
                    txtPayment8.Text = txtDiscount8.Text = lblPayable8.Text = txtPayment8.Text = "0.00";
                    lblPatient8.Text = "";
                    btnAdd8.Enabled = btnEdit8.Enabled = false;
                    chkAuto8.Checked = true;
                    txtEntryNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                    break;
                }
                else
                    tn.Rollback();
            }//end of loop
           
        }

        /// <summary>
        /// Loads a receipt by its number into the date, discount and payment fields and switches
        /// the buttons to Edit and Remove mode. When no row is found the fields and buttons stay as
        /// they were.
        /// </summary>
        private void btnSearchEntryNo8_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            if (!txtEntryNo8.Text.Equals(""))
            {
                try
                {
                    cmdR.CommandText = "get_PaymentDetails_Collectionregister_on_entryNo_typeId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo8.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        dtpDate8.Value = DateTime.Parse(dr["collectionDate"].ToString());
                        txtDiscount8.Text = string.Format(fmtStr, float.Parse(dr["discount"].ToString()));
                        txtPayment8.Text = string.Format(fmtStr, float.Parse(dr["amount"].ToString()));
                        btnAdd8.Enabled = false;
                        btnEdit8.Enabled = true;
                        btnRemove8.Enabled = true;
                    }
                    dr.Close();
                }
                catch (System.Exception ex)
                {
                    if (dr != null)
                        dr.Close();
                }
            }
        }

        /// <summary>
        /// Removes a receipt only if it belongs to the patient in txtPatientNo8 and the user
        /// confirms twice. The call runs without a transaction and sends zero amount and discount
        /// for the receipt's crId.
        /// </summary>
        private void btnRemove8_Click(object sender, EventArgs e)
        {
            int patientId = 0, billPatientId = 0,  fId=0;
            SqlDataReader dr = null;
            bool confirmed = false;
            string s = "";
            if (!txtPatientNo8.Text.Equals("") && !txtEntryNo8.Text.Equals(""))
            {
                try
                {
                    patientId = int.Parse(DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo8.Text.Replace("'", "''") + "'"));
                    if (!txtEntryNo8.Text.Equals(""))
                    {
                        cmdR.CommandText = "get_PaymentDetails_Collectionregister_on_entryNo_typeId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo8.Text.Trim();
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            billPatientId = int.Parse(dr["patientId"].ToString());
                            fId = int.Parse(dr["crId"].ToString());
                        }
                        dr.Close();
                    }
                }
                catch (System.Exception ex)
                {
                }
                // Rejects an unknown patient, an unknown receipt, or a receipt of another patient;
                // for example, patient 12 and a receipt of patient 15. If the lookup threw, both
                // ids stay 0, and the removal is rejected.
                if (patientId == 0 || (!txtEntryNo8.Text.Equals("") && billPatientId != patientId) || billPatientId == 0)
                {
                    s = "Invalid Patient No/Receipt No..";
                    MessageBox.Show(s, "[Payment Removal]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                s = "Remove Payment Entry..";
                if (MessageBox.Show(s + ". Are you sure?", txtEntryNo8.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show(s + ".Are you absolutely sure?", txtEntryNo8.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    confirmed = true;
                }
                if (confirmed)
                {
                    try
                    {
                        cmdW.CommandText = "manage_collectionRegister_on_update_data";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pcrId", SqlDbType.Int).Value = fId;
                        cmdW.Parameters.Add("@pCollectionDate", SqlDbType.SmallDateTime).Value = dtpDate8.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = 0;
                        cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = 0;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pCollectionTime", SqlDbType.Float).Value = CModule.getNow();
                        cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = "Paid#:" + txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pPaymentModeId", SqlDbType.SmallInt).Value = 1;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo8.Text.Trim();
                        cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value = demandTypes.billPage;
                        // The scalar result is parsed into fId but not otherwise used. A
                        // non-numeric result throws into the catch below before "Removed" is
                        // shown.
                        fId = int.Parse(cmdW.ExecuteScalar().ToString());
                        MessageBox.Show("OK, Removed..");
                        txtPayment8.Text = txtDiscount8.Text = lblPayable8.Text = txtPayment8.Text = "0.00";
                        lblPatient8.Text = "";
                        btnAdd8.Enabled = btnEdit8.Enabled = btnRemove8.Enabled = false;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }

            }
        }

        /// <summary>
        /// Shows the three workflows as fixed text: add, edit and remove a payment.
        /// </summary>
        private void btnHelp8_Click(object sender, EventArgs e)
        {
            string s = "1.  Add New payment\n  Type MR No, Click Search, Type Payment, Finally Click [OK]\n\n2.  Edit payment\n  Type MR No, Click Search, Type Ref No, Click Search  make Changes, Finally Click [Edit]\n\n3.  Remove payment\n  Type MR No, Click Search, Type Ref No, Click Search  Finally Click [Remove]";
            MessageBox.Show(s, "[Help?]");
        }

        /// <summary>
        /// Shared Enter handler for the payment, discount and balance boxes. A value of zero is
        /// cleared so typing replaces it. Text that does not parse is left as it is.
        /// </summary>
        private void txtPayment8_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtPayment8)
                {
                    if (float.Parse(txtPayment8.Text) == 0f)
                        txtPayment8.Text = "";
                }
                else if (sender == txtDiscount8)
                {
                    if (float.Parse(txtDiscount8.Text) == 0f)
                        txtDiscount8.Text = "";
                }
                else if (sender == txtOsBalance)
                {
                    if (float.Parse(txtOsBalance.Text) == 0f)
                        txtOsBalance.Text = "";
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Lets through digits, backspace (character 8) and a single dot. The balance box also
        /// accepts '-' so it can hold a negative amount.
        /// </summary>
        private void txtPayment8_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtPayment8)
                {
                    if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtPayment8.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtDiscount8)
                {
                    if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtDiscount8.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtOsBalance)
                {
                    if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != "." && Convert.ToString(e.KeyChar) != "-")
                        e.Handled = true;
                    else if (txtOsBalance.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// On leaving a box, empty text becomes a formatted zero and other text is re-formatted
        /// with fmtStr; "12.5" becomes "12.50" under "{0:0.00}". Text that does not parse, such as
        /// a lone "-", stays as typed.
        /// </summary>
        private void txtPayment8_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtPayment8)
                {
                    if (txtPayment8.Text.Equals(""))
                        txtPayment8.Text = string.Format(fmtStr, 0);
                    else
                        txtPayment8.Text = string.Format(fmtStr, float.Parse(txtPayment8.Text));
                }
                else if (sender == txtDiscount8)
                {
                    if (txtDiscount8.Text.Equals(""))
                        txtDiscount8.Text = string.Format(fmtStr, 0);
                    else
                        txtDiscount8.Text = string.Format(fmtStr, float.Parse(txtDiscount8.Text));
                }
                else if (sender == txtOsBalance)
                {
                    if (txtOsBalance.Text.Equals(""))
                        txtOsBalance.Text = string.Format(fmtStr, 0);
                    else
                        txtOsBalance.Text = string.Format(fmtStr, float.Parse(txtOsBalance.Text));
                }
            }
            catch (System.Exception ex)
            {
            }
        }
        private void btnSearchToday_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgvr;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            int i = 0;

            try
            {
                cmdR.CommandText = "get_labMaster_on_sampledate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSampleDate", SqlDbType.SmallDateTime).Value = dtpToday.Value.ToLongDateString();
                cmdR.Parameters.Add("@pExternal", SqlDbType.Char).Value = (this.Tag.ToString().Contains("External")) ? "Y" : "N";
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g4.DataSource = ds.Tables[0];

                // Numbers the rows the same way as g8, stopping before the last grid row.
                for (i = 0; i < g4.RowCount - 1; i++)
                {
                    dgvr = g4.Rows[i];
                    dgvr.Cells[0].Value = (i + 1).ToString();
                }
                // The widths assume the result has at least eight columns; column 5 is hidden.
                g4.Columns[0].Width = 40;
                g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[1].Width = 70;
                g4.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[2].Width = 100;
                g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[3].Width = 300;
                g4.Columns[4].Width = 40;
                g4.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[5].Width = 100;
                g4.Columns[5].Visible = false;
                g4.Columns[6].Width = 100;
                g4.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.Columns[7].Width = 400;

            }
            catch (Exception ex1)
            {
            }


        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage1;
        }

        /// <summary>
        /// A click on a data row fills the patient number from column 2 and runs that search first.
        /// It then fills the bill number from column 1, runs the bill search and shows tabPage1.
        /// Header clicks (row -1) and the last grid row are ignored.
        /// </summary>
        private void g4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g4.RowCount - 1)
                {
                    txtPatientNo.Text = g4.CurrentRow.Cells[2].Value.ToString();
                    btnSearchPatientNo_Click(sender, e);
                    txtEntryNo.Text = g4.CurrentRow.Cells[1].Value.ToString();
                    btnSearchBill_Click(sender, e);
                    tabControl1.SelectedTab = tabPage1;
                }
            }
            catch (Exception ex1)
            {
            }
        }
    }//end of class
}//end of namespace
